using System;
using System.IO;

namespace NORVENOR.Tests
{
    /// <summary>
    /// A temporary DRIVE_DIR for the simulated drive (a fresh drive, vendor mode off); Licensed() also
    /// sets the licence's hardware ID to this machine's. Dispose removes the folder and puts both back.
    /// </summary>
    sealed class DriveFolder : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "drive_" + Guid.NewGuid().ToString("N"));
        readonly string licence = License.Status.License_HardwareID;

        /// <summary>A drive folder with the licence left as the program found it (refused).</summary>
        public DriveFolder()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("DRIVE_DIR", Dir);
        }

        /// <summary>A drive folder with License_HardwareID set equal to HardwareID.</summary>
        public static DriveFolder Licensed()
        {
            DriveFolder drive = new DriveFolder();
            License.Status.License_HardwareID = License.Status.HardwareID;
            return drive;
        }

        /// <summary>One object of the drive's content, named as the README lists.</summary>
        public void File(string name, byte[] data)
        {
            System.IO.File.WriteAllBytes(Path.Combine(Dir, name), data);
        }

        public void Text(string name, params object[] lines)
        {
            System.IO.File.WriteAllText(Path.Combine(Dir, name), string.Join("\n", lines));
        }

        /// <summary>
        /// A module image: a ROYL header holding headerId (the module's own ID unless given), the
        /// size in sectors and a good checksum; the body is a pattern, or zeros when blank.
        /// </summary>
        public static byte[] Royl(ushort id, int sectors = 1, int headerId = -1, bool blank = false)
        {
            byte[] m = new byte[sectors * 512];
            for (int i = 48; i < m.Length && !blank; i++) m[i] = (byte)(i * 7 + id);
            BitConverter.GetBytes(0x4C594F52).CopyTo(m, 0);
            m[4] = 1;
            BitConverter.GetBytes((ushort)(headerId < 0 ? id : headerId)).CopyTo(m, 8);
            BitConverter.GetBytes((ushort)sectors).CopyTo(m, 10);
            LANRANEX.RDWRResFile.Chksum32(ref m);
            return m;
        }

        /// <summary>A blank module of that many sectors that edit fills, with its checksum set again.</summary>
        public static byte[] Royl(ushort id, Action<byte[]> edit, int sectors = 1)
        {
            byte[] m = Royl(id, sectors, blank: true);
            edit(m);
            LANRANEX.RDWRResFile.Chksum32(ref m);
            return m;
        }

        /// <summary>module_0xIIII.bin holding Royl(id, edit, sectors); returns it.</summary>
        public byte[] Module(ushort id, Action<byte[]> edit, int sectors = 1)
        {
            byte[] m = Royl(id, edit, sectors);
            Module(id, m);
            return m;
        }

        /// <summary>module_0xIIII.bin holding Royl(id, sectors, headerId, blank); returns it.</summary>
        public byte[] Module(ushort id, int sectors = 1, int headerId = -1, bool blank = false)
        {
            byte[] m = Royl(id, sectors, headerId, blank);
            Module(id, m);
            return m;
        }

        /// <summary>module_0xIIII.bin holding exactly data.</summary>
        public void Module(int id, byte[] data)
        {
            File("module_0x" + id.ToString("X4") + ".bin", data);
        }

        /// <summary>identify.bin: an IDENTIFY sector giving the drive lbas sectors (48-bit count).</summary>
        public void Identify(long lbas)
        {
            byte[] id = new byte[512];
            id[167] = 0x04;
            BitConverter.GetBytes(lbas).CopyTo(id, 200);
            File("identify.bin", id);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DRIVE_DIR", null);
            License.Status.License_HardwareID = licence;
            Directory.Delete(Dir, true);
        }
    }
}
