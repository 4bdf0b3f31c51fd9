using System;
using System.IO;
using System.Text;
using Telerik.WinControls.UI;
using Xunit;

namespace NORVENOR.Tests
{
    /// <summary>The ARCO page from the main window's controls: adding a command row and running it.</summary>
    public class ArcoTests
    {
        static readonly ushort[] Needed = { 0x0A, 0x1, 0x2, 0x11, 0xC3, 0x2402, 0x17, 0x1B, 0x1C, 0x1F, 0xC8, 0xA8, 0xB1, 0xB2, 0xC4, 0xC5, 0xDF };

        /// <summary>A host folder holding the files a run needs (0x11.bin a permanent-overlay image), less those left out.</summary>
        static string HostFolder(DriveFolder drive, params ushort[] leftOut)
        {
            string dir = Path.Combine(drive.Dir, "host");
            Directory.CreateDirectory(dir);
            foreach (ushort id in Needed)
            {
                if (Array.IndexOf(leftOut, id) >= 0) continue;
                byte[] b = new byte[1024];
                for (int i = 0; i < b.Length; i++) b[i] = (byte)(i + id);
                BitConverter.GetBytes(0x4C594F52).CopyTo(b, 0);
                BitConverter.GetBytes(id).CopyTo(b, 8);
                File.WriteAllBytes(Path.Combine(dir, "0x" + id.ToString("x") + ".bin"), b);
            }
            return dir;
        }

        static RadGridView AddRow(Form1 form)
        {
            Reach.Field<RadMenuButtonItem>(form, "radMenuButtonItem7").PerformClick();
            return Reach.Field<RadGridView>(form, "radGridView14");
        }

        static string Log(Form1 form)
        {
            return Reach.Field<System.Windows.Forms.TextBox>(form, "textBox1").Text;
        }

        [Fact]
        public void AddsACommandRowWithTheDcmOfModule47()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                byte[] m = drive.Module(0x47, 1, -1, true);
                Encoding.ASCII.GetBytes("DCM 5AB").CopyTo(m, 48);
                drive.Module(0x47, m);
                GridViewRowInfo row = AddRow(form).CurrentRow;
                Assert.Equal(new object[] { "C4", 1, 2, "FFFF", "44", "16", "DCM 5AB" },
                    new[] { row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value, row.Cells[4].Value, row.Cells[5].Value, row.Cells[6].Value, row.Cells[7].Value });
            }
        }

        [Fact]
        public void RunsTheRowFromAHostFolderAndLogsTheDrivesStatus()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                string host = HostFolder(drive);
                // The program looks at the status 8 s after the start, so the first step lasts longer.
                drive.Text("run_0x0044.txt", "0x81", "0 10000", "1 1000", "2 1000");
                RadGridView grid = AddRow(form);
                grid.CurrentRow.Cells[2].Value = "44";
                Dialogs.Run(() => Reach.Field<RadButton>(form, "radButton7").PerformClick(), Dialogs.Folder(host));

                string log = Log(form);
                Assert.Contains("OPTIMIZING RESERVED ZONE (0x44)", log);
                Assert.Contains("THRESH SWEEP", log);
                Assert.Contains("LPC CAL", log);
                Assert.Contains("CGAIN CAL", log);
                Assert.Contains("Error 0x81 - File 46h Checksum", log);
                LANRANEX.RDWRBUFEXT.Rbx_BufExt(LANRANEX.RDWRBUFEXT.function.eRBX_CACHE, 0, 2);
                Assert.Equal(File.ReadAllBytes(Path.Combine(host, "0xc4.bin")), TaskFile.Base.ReadBuffer);
            }
        }

        [Fact]
        public void AFolderLackingANeededFileIsReportedAndNothingIsSent()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                string host = HostFolder(drive, 0x1B);
                drive.Text("run_0x0001.txt", 0, 1);
                AddRow(form);
                Dialogs.Run(() => Reach.Field<RadButton>(form, "radButton7").PerformClick(), Dialogs.Folder(host));

                Assert.Contains("dvt1 0x1b.bin 不存在", Log(form));
                TaskFile.Base.ReadBuffer = null;
                LANRANEX.RDWRBUFEXT.Rbx_BufExt(LANRANEX.RDWRBUFEXT.function.eRBX_CACHE, 0, 1);
                Assert.Null(TaskFile.Base.ReadBuffer);
            }
        }
    }
}
