using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using static NORVENOR.Tests.Reach;

namespace NORVENOR.Tests
{
    /// <summary>Flash ROM and drive utility jobs from the main window's controls.</summary>
    public class FlashUtilityTests
    {

        static byte[] Image(int length, byte first)
        {
            byte[] b = new byte[length];
            for (int i = 0; i < b.Length; i++) b[i] = (byte)(i * 3 + first);
            b[0] = first;
            return b;
        }


        [Fact]
        public void ReadsErasesProgramsAndBacksUpTheFlash()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.File("flash.bin", Image(1024, 0x5A));
                drive.Module(0x0B, m => { m[0x1e] = 2; m[0x21] = 0x0A; });
                drive.Module(0x0A);
                using (Form1 form = new Form1())
                {
                    Click(form, "radButton41");
                    RadPageView pages = Field<RadPageView>(form, "radPageView4");
                    Assert.Equal(new[] { "Flash", "FlashFile 0xA" }, new[] { pages.Pages[0].Text, pages.Pages[1].Text });
                    Assert.Equal(2, Field<RadListView>(form, "radListView4").Items.Count);

                    Dialogs.Run(() => Click(form, "radButton132"), Dialogs.Button("Yes"));
                    Assert.True(LANRANEX.RWERASEFLASH.Flash(LANRANEX.RWERASEFLASH.function.eRdFlash, 0, 0));
                    Assert.All(TaskFile.Base.ReadBuffer, b => Assert.Equal(0xFF, b));

                    string rom = Path.Combine(drive.Dir, "Rom.bin");
                    File.WriteAllBytes(rom, Image(1024, 0x5A));
                    Dialogs.Run(() => Click(form, "radButton134"), Dialogs.File(rom));
                    LANRANEX.RWERASEFLASH.Flash(LANRANEX.RWERASEFLASH.function.eRdFlash, 0, 0);
                    Assert.Equal(File.ReadAllBytes(rom), TaskFile.Base.ReadBuffer);

                    string backup = Path.Combine(drive.Dir, "backup");
                    Directory.CreateDirectory(backup);
                    Dialogs.Run(() => Click(form, "radButton135"), Dialogs.Folder(backup));
                    Assert.Equal(File.ReadAllBytes(rom), File.ReadAllBytes(Path.Combine(backup, "Rom.bin")));
                    Assert.True(File.Exists(Path.Combine(backup, "0xA.bin")));
                }
            }
        }

        [Fact]
        public void ProgrammingRefusesAnImageThatIsNoFlashFile()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.File("flash.bin", Image(512, 0x5A));
                drive.Module(0x0B);
                string rom = Path.Combine(drive.Dir, "Rom.bin");
                File.WriteAllBytes(rom, Image(512, 0x11));
                using (Form1 form = new Form1())
                {
                    Dialogs.Run(() => Click(form, "radButton134"), Dialogs.File(rom), Dialogs.Button("OK"));
                    LANRANEX.RWERASEFLASH.Flash(LANRANEX.RWERASEFLASH.function.eRdFlash, 0, 0);
                    Assert.Equal(Image(512, 0x5A), TaskFile.Base.ReadBuffer);
                }
            }
        }

        [Fact]
        public void BuildsNewRomFromModuleFiles()
        {
            using (DriveFolder drive = new DriveFolder())
            {
                byte[] source = Image(0x200 + 0x400, 0x11);
                File.WriteAllBytes(Path.Combine(drive.Dir, "0x109.bin"), source);
                byte[] dir = new byte[0x200];
                dir[0x1e] = 2;
                dir[0x21] = 0x0A;
                BitConverter.GetBytes((short)0x100).CopyTo(dir, 0x1f + 4);
                BitConverter.GetBytes(0x80).CopyTo(dir, 0x1f + 10);
                // The G list has no module file: its slot keeps the image's own bytes.
                dir[0x1f + 18 + 2] = 0x34;
                BitConverter.GetBytes((short)0x100).CopyTo(dir, 0x1f + 18 + 4);
                BitConverter.GetBytes(0x200).CopyTo(dir, 0x1f + 18 + 10);
                File.WriteAllBytes(Path.Combine(drive.Dir, "0x107.bin"), dir);
                byte[] module = Image(0x100, 0x33);
                File.WriteAllBytes(Path.Combine(drive.Dir, "0x102.bin"), module);
                using (Form1 form = new Form1())
                {
                    Dialogs.Run(() => Click(form, "radButton148"), Dialogs.File(Path.Combine(drive.Dir, "0x109.bin")), Dialogs.Button("OK"));
                    byte[] rom = File.ReadAllBytes(Path.Combine(drive.Dir, "NewRom.bin"));
                    Assert.Equal(0x400, rom.Length);
                    Assert.Equal(0x0A, BitConverter.ToUInt16(rom, 0x80 + 8));
                    Assert.Equal(module[0x50], rom[0x80 + 0x50]);
                    Assert.Equal(new ArraySegment<byte>(source, 0x200 + 0x200, 0x100), new ArraySegment<byte>(rom, 0x200, 0x100));
                }
            }
        }

        [Fact]
        public void ServoOffStopsMediaAccessUntilOnAndVendorCommandsCanBeEnabled()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.Identify(1000);
                using (Form1 form = new Form1())
                {
                    Field<RadTextBox>(form, "radTextBox11").Text = "0";
                    Field<RadDropDownList>(form, "radDropDownList15").Text = "16";
                    TextBox log = Field<TextBox>(form, "textBox1");
                    Click(form, "radButton42");
                    Click(form, "radButton61");
                    Assert.Contains("Error code - 0x3020", log.Text);
                    // The drive takes the command that enables the vendor commands: its error is gone.
                    Click(form, "radButton46");
                    Assert.False(TaskFile.Base.ErrorBit());
                    log.Clear();
                    Click(form, "radButton43");
                    Click(form, "radButton61");
                    Assert.Equal("", log.Text);
                }
            }
        }

        [Fact]
        public void FormatSelectionShowsAndSetsTheFormat()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                byte[] cur = new byte[512];
                cur[0] = 1; cur[2] = 3; cur[6] = 7; cur[322] = 1; cur[324] = 1;
                drive.File("fmtselect.bin", cur);
                byte[] tpi = new byte[512];
                tpi[0] = 1; tpi[2] = 2; tpi[4] = 1; tpi[6] = 0x10; tpi[10] = 2; tpi[12] = 0x20;
                drive.File("fmt_tpi.bin", tpi);
                drive.File("fmt_kfci.bin", tpi);
                using (Form1 form = new Form1())
                {
                    Dialogs.Run(() => Click(form, "radButton45"), Dialogs.Window<FmtSelect>(f =>
                    {
                        RadTextBox info = Reach.Field<RadTextBox>(f, "radTextBox148");
                        Assert.Contains("DCM Selection - 3", info.Text);
                        Assert.Equal(7, Reach.Field<RadGridView>(f, "radGridView9").Rows.Count);
                        Assert.Equal(2, Reach.Field<RadListView>(f, "radListView1").Items.Count);
                        Reach.Field<RadTextBox>(f, "radTextBox188").Text = "0x5";
                        Reach.Field<RadMenuButtonItem>(f, "radMenuButtonItem1").PerformClick();
                        Reach.Field<RadTextBox>(f, "radTextBox188").Text = "0x7";
                        Reach.Field<RadMenuButtonItem>(f, "radMenuButtonItem2").PerformClick();
                        Reach.Field<RadTextBox>(f, "radTextBox188").Text = "0x9";
                        Reach.Field<RadMenuButtonItem>(f, "radMenuButtonItem3").PerformClick();
                        RadGridView grid = Reach.Field<RadGridView>(f, "radGridView9");
                        grid.CurrentRow = grid.Rows[1];
                        grid.Rows[1].Cells[7].Value = "2";
                        typeof(RadGridView).GetMethod("OnCellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(grid, new object[] { new GridViewCellEventArgs(grid.Columns[7], "2") });
                        Reach.Field<RadButton>(f, "radButton23").PerformClick();
                        // Seven heads: the head map is sent for heads 0 to 5, the ones the command carries.
                        grid.Rows[1].Cells[8].Value = "2";
                        typeof(RadGridView).GetMethod("OnCellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(grid, new object[] { new GridViewCellEventArgs(grid.Columns[8], "2") });
                        Reach.Field<RadButton>(f, "radButton39").PerformClick();
                        Reach.Field<RadButton>(f, "radButton75").PerformClick();
                        Assert.Contains("DCM Selection - 5", info.Text);
                        Assert.Contains("Target Capacity Selection - 7", info.Text);
                        Assert.Contains("HQ Capacity Selection - 9", info.Text);
                        Assert.Equal("2", grid.Rows[1].Cells[7].Value);
                        Assert.Equal("2", grid.Rows[1].Cells[8].Value);
                    }));
                }
            }
        }

        [Fact]
        public void LoadsAndStartsTheMiniIbiAndShowsItsStatus()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.Text("run_0x0000.txt", "0", "0x21 10000", "0x22");
                byte[] image = Image(1024, 0x10);
                image[8] = 0xDF;
                string ibi = Path.Combine(drive.Dir, "0xdf.bin");
                File.WriteAllBytes(ibi, image);
                using (Form1 form = new Form1())
                {
                    Dialogs.Run(() => Click(form, "radButton44"), Dialogs.File(ibi));
                    Assert.Same(Field<RadPageViewPage>(form, "PST_PageView"), Field<RadPageView>(form, "radPageView1").SelectedPage);
                    Assert.Equal("0x19", Field<RadTextBox>(form, "radTextBox31").Text);
                    Assert.Equal("0x1", Field<RadTextBox>(form, "radTextBox34").Text);
                    Assert.Equal("0x21", Field<RadTextBox>(form, "radTextBox192").Text);
                    LANRANEX.RDWRBUFEXT.Rbx_BufExt(LANRANEX.RDWRBUFEXT.function.eRBX_PST, 0, 2);
                    Assert.Equal(image, TaskFile.Base.ReadBuffer);
                }
            }
        }

        [Fact]
        public void StartsTheFileNameTransHelperFromTheProgramFolder()
        {
            using (Form1 form = new Form1())
            {
                Click(form, "radButton47");
                // Under Mono the helper runs as mono-sgen: it is found by its command line.
                Process helper = null;
                Assert.True(Dialogs.Until(() => (helper = Helper()) != null, 10000));
                try
                {
                    Assert.False(helper.HasExited);
                }
                finally
                {
                    helper.Kill();
                }
            }
        }

        static Process Helper()
        {
            string exe = Path.Combine(Form1.MainDir, "FileNameTrans.exe");
            foreach (Process p in Process.GetProcesses())
            {
                string cmd = Path.Combine("/proc", p.Id.ToString(), "cmdline");
                if (File.Exists(cmd) && File.ReadAllText(cmd).Replace('\\', '/').Contains(exe)) return p;
            }
            return null;
        }

        [Fact]
        public void ReadsAndSetsThePuisState()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.Text("feature_43.txt", "3");
                using (Form1 form = new Form1())
                {
                    RadDropDownList puis = Field<RadDropDownList>(form, "radDropDownList2");
                    Click(form, "radButton48");
                    Assert.Equal("PUIS Disabled", puis.Text);
                    puis.SelectedIndex = 1;
                    Click(form, "radButton50");
                    puis.Text = "";
                    Click(form, "radButton48");
                    Assert.Equal("PUIS Enabled", puis.Text);
                }
            }
        }

        [Fact]
        public void DestrokesToATypedCountAndLogsTextThatIsNoNumber()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.Identify(1000000);
                using (Form1 form = new Form1())
                {
                    RadTextBox lbas = Field<RadTextBox>(form, "radTextBox8");
                    Click(form, "ViewLBAs");
                    Assert.Equal("1000000", lbas.Text);
                    lbas.Text = "0x7A120";
                    Click(form, "DestrokeButton");
                    lbas.Text = "";
                    Click(form, "ViewLBAs");
                    Assert.Equal("500000", lbas.Text);
                    lbas.Text = "many";
                    Click(form, "DestrokeButton");
                    Assert.Contains("Destroke LBA Error", Field<TextBox>(form, "textBox1").Text);
                }
            }
        }

        [Fact]
        public void ReadsAndWritesSerialAndFirmware()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.Module(0x02, m =>
                {
                    m[50] = 200; m[114] = 44; m[115] = 1;
                    System.Text.Encoding.ASCII.GetBytes("SN-123").CopyTo(m, 202);
                    System.Text.Encoding.ASCII.GetBytes("FW01".PadRight(64)).CopyTo(m, 302);
                });
                using (Form1 form = new Form1())
                {
                    Click(form, "ViewSNButton");
                    Assert.Equal("SN-123", Field<RadTextBox>(form, "radTextBox9").Text);
                    Assert.Equal("FW01", Field<RadTextBox>(form, "radTextBox10").Text);
                    Field<RadTextBox>(form, "radTextBox9").Text = "NEW9";
                    Field<RadTextBox>(form, "radTextBox10").Text = "FW02";
                    Click(form, "radButton51");
                    Field<RadTextBox>(form, "radTextBox9").Text = "";
                    Click(form, "ViewSNButton");
                    Assert.Equal("NEW9", Field<RadTextBox>(form, "radTextBox9").Text);
                    Assert.Equal("FW02", Field<RadTextBox>(form, "radTextBox10").Text);
                }
            }
        }

        [Fact]
        public void ReadsTheHeadMaskAndDepopulatesAHead()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.Module(0x0A, m => { m[34] = 4; m[35] = 0x0F; });
                using (Form1 form = new Form1())
                {
                    Click(form, "radButton52");
                    RadDropDownList heads = Field<RadDropDownList>(form, "radDropDownList4");
                    Assert.Equal(4, heads.Items.Count);
                    Assert.True(Field<RadCheckBox>(form, "radCheckBox12").Checked);
                    heads.SelectedIndex = 2;
                    Click(form, "radButton53");
                    Assert.False(Field<RadCheckBox>(form, "radCheckBox12").Checked);
                    Assert.True(Field<RadCheckBox>(form, "radCheckBox13").Checked);
                }
            }
        }
    }
}
