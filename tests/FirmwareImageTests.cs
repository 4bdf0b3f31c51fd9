using System;
using System.Data;
using System.IO;
using Telerik.WinControls.UI;
using Xunit;
using static NORVENOR.Tests.Reach;

namespace NORVENOR.Tests
{
    /// <summary>The firmware image and template tools from the main window's controls.</summary>
    public class FirmwareImageTests
    {
        static byte[] Module(ushort id)
        {
            byte[] m = new byte[512];
            for (int i = 0; i < m.Length; i++) m[i] = (byte)(i + id);
            BitConverter.GetBytes(0x4C594F52).CopyTo(m, 0);
            BitConverter.GetBytes(id).CopyTo(m, 8);
            System.Text.Encoding.ASCII.GetBytes("VER" + id.ToString("X5")).CopyTo(m, 16);
            return m;
        }

        /// <summary>A factory image: one header sector at 1024, entries (22 bytes) from 1074, a sector per module from 1536.</summary>
        static string Image(string dir, params ushort[] ids)
        {
            byte[] img = new byte[1536 + ids.Length * 512];
            img[1034] = 1;
            img[1072] = (byte)ids.Length;
            for (int i = 0; i < ids.Length; i++)
            {
                int e = 1074 + i * 22;
                BitConverter.GetBytes(ids[i]).CopyTo(img, e + 2);
                img[e + 4] = 1;
                BitConverter.GetBytes(512).CopyTo(img, e + 6);
                img[e + 10] = (byte)i;
                Module(ids[i]).CopyTo(img, 1536 + i * 512);
            }
            string path = Path.Combine(dir, "image.bin");
            File.WriteAllBytes(path, img);
            return path;
        }

        /// <summary>A module folder: 0x1.bin lists the ids (18-byte entries from 50), one file per id, named as the program names them.</summary>
        static string ModuleFolder(string dir, params ushort[] ids)
        {
            string folder = Path.Combine(dir, "modules");
            Directory.CreateDirectory(folder);
            byte[] d = new byte[512];
            d[48] = (byte)ids.Length;
            for (int i = 0; i < ids.Length; i++)
            {
                BitConverter.GetBytes(ids[i]).CopyTo(d, 50 + i * 18 + 2);
                d[50 + i * 18 + 4] = 1;
                File.WriteAllBytes(Path.Combine(folder, "0x" + ids[i].ToString("X") + ".bin"), Module(ids[i]));
            }
            File.WriteAllBytes(Path.Combine(folder, "0x1.bin"), d);
            return folder;
        }

        /// <summary>A template listing the ids under CF, each with its data.</summary>
        static string Template(string dir, params ushort[] ids)
        {
            string path = Path.Combine(dir, "t.xml");
            File.WriteAllText(path, "<Root><CF>" + string.Concat(Array.ConvertAll(ids, id => "<Module ID=\"0x" + id.ToString("X") + "\" Length=\"1\" Zero=\"0\" />")) + "</CF></Root>");
            return path;
        }

        [Fact]
        public void ListsAndExtractsTheModulesOfACfImage()
        {
            using (DriveFolder drive = new DriveFolder())
            using (Form1 form = new Form1())
            {
                string image = Image(drive.Dir, 0x108, 0x20);
                Dialogs.Run(() => Click(form, "radButton2"), Dialogs.File(image));
                Assert.Equal(2, Reach.Field<RadListView>(form, "radListView11").Items.Count);
                Assert.Equal(Module(0x20), File.ReadAllBytes(Path.Combine(drive.Dir, "cf", "0x20.bin")));
            }
        }

        [Fact]
        public void BuildsACfImageFromAModuleFolderAndATemplate()
        {
            using (DriveFolder drive = new DriveFolder())
            using (Form1 form = new Form1())
            {
                string folder = ModuleFolder(drive.Dir, 0x108, 0x20);
                Reach.Field<RadTextBox>(form, "radTextBox13").Text = Template(drive.Dir, 0x20);
                Dialogs.Run(() => Click(form, "radButton67"), Dialogs.Folder(folder));
                HexEdit hex = Reach.Field<HexEdit>(form, "hexEdit1");
                Assert.Equal(2560, hex.Length);
                Assert.Equal(Module(0x20), hex.CopyToArray(2048, 512));

                // A folder without its directory 0x1.bin can't be built: the user is told so.
                File.Delete(Path.Combine(folder, "0x1.bin"));
                Dialogs.Run(() => Click(form, "radButton67"), Dialogs.Folder(folder), Dialogs.Button("OK"));
            }
        }

        [Fact]
        public void DownloadsAFileToTheDriveAsThePtmCode()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                drive.Module(0x108);
                string file = Path.Combine(drive.Dir, "ptm.bin");
                File.WriteAllBytes(file, Module(0x108));
                Dialogs.Run(() => Click(form, "radButton69"), Dialogs.File(file));
                Assert.True(LANRANEX.RDWRResFile.rdfl(0x108));
                Assert.Equal(Module(0x108), TaskFile.Base.ReadBuffer);
            }
        }

        [Fact]
        public void ChecksAFolderAgainstATemplateSavesItAndLoadsItBack()
        {
            using (DriveFolder drive = new DriveFolder())
            using (Form1 form = new Form1())
            {
                string saved = Path.Combine(drive.Dir, "saved.xml");
                string folder = ModuleFolder(drive.Dir, 0x2A, 0x21);
                File.Delete(Path.Combine(folder, "0x21.bin"));
                Dialogs.Run(() => Click(form, "radButton93"), Dialogs.Folder(folder));
                Dialogs.Run(() => Click(form, "radButton94"), Dialogs.File(Template(drive.Dir, 0x2A, 0x21)));
                Click(form, "radButton90");
                DataTable t = Reach.Field<DataSet>(form, "dataSet1").Tables[8];
                Assert.Equal(new object[] { "0x2A", "VER0002A", "CF", true }, new[] { t.Rows[0][1], t.Rows[0][3], t.Rows[0][5], t.Rows[0][7] });
                Dialogs.Run(() => Click(form, "radButton91"), Dialogs.File(saved));
                string xml = File.ReadAllText(saved);
                Assert.Contains("<Module ID=\"0x2A\" Zero=\"0\" Length=\"1\" Size=\"0x1\" Version=\"VER0002A\"", xml);
                Assert.Contains("<Module ID=\"0x21\" Zero=\"0\" Length=\"1\" Size=\"0x1\" Version=\"\"", xml);

                Click(form, "radButton92");
                Assert.Equal(new object[] { "0x2", "CF", true }, new[] { t.Rows[0][1], t.Rows[0][5], t.Rows[0][6] });
            }
        }

        [Fact]
        public void ListsAFirmwareImageAndExtractsItsModules()
        {
            using (DriveFolder drive = new DriveFolder())
            using (Form1 form = new Form1())
            {
                string image = Image(drive.Dir, 0x108, 0x20);
                Dialogs.Run(() => Click(form, "radButton95"), Dialogs.File(image));
                Assert.Equal("0x20", Reach.Field<DataSet>(form, "dataSet1").Tables[8].Rows[1][1]);
                string outDir = Directory.CreateDirectory(Path.Combine(drive.Dir, "out")).FullName;
                Dialogs.Run(() => Click(form, "radButton96"), Dialogs.Folder(outDir));
                Assert.Equal(Module(0x108), File.ReadAllBytes(Path.Combine(outDir, "0x108.bin")));
            }
        }
    }
}
