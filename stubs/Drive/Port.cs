// Stand-in for the port I/O driver that TaskFile.Base uses on a real machine to reach the drive's
// ATA registers (byte registers at port addresses, the 16-bit data register). Behind it sits a
// simulated drive on the primary channel whose content comes from the folder named by DRIVE_DIR.
using System;
using System.IO;

namespace Drive
{
    public static class Port
    {
        static readonly object sync = new object();
        static Device device;
        static string loaded;

        /// <summary>
        /// The drive is (re)powered whenever DRIVE_DIR names another folder than the one loaded;
        /// with no such folder nothing answers on the ports.
        /// </summary>
        static Device Current()
        {
            string dir = Environment.GetEnvironmentVariable("DRIVE_DIR");
            if (dir != loaded)
            {
                loaded = dir;
                device = dir != null && Directory.Exists(dir) ? new Device(new Content(dir)) : null;
            }
            return device;
        }

        /// <summary>The driver itself is always loaded; whether a drive answers shows in its registers.</summary>
        public static bool DriverOpen()
        {
            return true;
        }

        public static byte Inp(ushort port)
        {
            lock (sync)
            {
                Device d = Current();
                return d == null ? (byte)0xFF : d.Read(port);
            }
        }

        public static void Outp(ushort port, byte value)
        {
            lock (sync)
            {
                Device d = Current();
                if (d != null) d.Write(port, value);
            }
        }

        public static ushort InpW(ushort port)
        {
            lock (sync)
            {
                Device d = Current();
                return d == null ? (ushort)0xFFFF : d.ReadData();
            }
        }

        public static void OutpW(ushort port, ushort value)
        {
            lock (sync)
            {
                Device d = Current();
                if (d != null) d.WriteData(value);
            }
        }
    }
}
