using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANRANEX;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;
using static NORVENOR.Tests.Reach;
using Base = TaskFile.Base;

namespace NORVENOR.Tests
{
    /// <summary>Module directory, module editor, firmware backup, restore and repair from the main window's controls.</summary>
    public class ModuleFirmwareTests
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        const string Serial = "MODTESTSN";


        /// <summary>Module 1: the directory, one-sector entries with attribute 3.</summary>
        static byte[] Directory(byte type, params ushort[] ids)
        {
            return DriveFolder.Royl(1, m =>
            {
                BitConverter.GetBytes((short)ids.Length).CopyTo(m, 48);
                for (int i = 0; i < ids.Length; i++)
                {
                    m[50 + 18 * i] = 3;
                    m[51 + 18 * i] = type;
                    BitConverter.GetBytes(ids[i]).CopyTo(m, 52 + 18 * i);
                    m[54 + 18 * i] = 1;
                }
            });
        }

        /// <summary>A drive listing modules 1, 0x20, 0x21 and 0x22 (0x22 is missing), with its serial in module 2.</summary>
        static DriveFolder Drive()
        {
            DriveFolder drive = DriveFolder.Licensed();
            drive.Module(1, Directory(0, 1, 0x20, 0x21, 0x22));
            drive.Module(2, m => { m[50] = 0x40; System.Text.Encoding.ASCII.GetBytes(Serial).CopyTo(m, 0x42); });
            drive.Module(0x20);
            drive.Module(0x21);
            return drive;
        }

        static byte[] Read(ushort id)
        {
            Assert.True(RDWRResFile.rdfl(id));
            return Base.ReadBuffer;
        }

        static string Cell(RadGridView grid, int row, int column)
        {
            return grid.Rows[row].Cells[column].Value.ToString();
        }

        static void Cleanup()
        {
            string sn = Path.Combine(Form1.MainDir, "FirmWare", Serial);
            if (System.IO.Directory.Exists(sn)) System.IO.Directory.Delete(sn, true);
        }

        [Fact]
        public void ShowsTheDirectoryFromTheDriveWithItsFileCheckAndFromAFile()
        {
            using (DriveFolder drive = Drive())
            using (Form1 form = new Form1())
            {
                RadGridView grid = Field<RadGridView>(form, "radGridView1");
                Click(form, "radButton29");
                Assert.Equal(4, grid.Rows.Count);
                Assert.Equal(new[] { "0x22", "0x1", "0x3", "" }, new[] { Cell(grid, 3, 1), Cell(grid, 3, 3), Cell(grid, 3, 4), Cell(grid, 3, 9) });

                Field<RadCheckBox>(form, "radCheckBox8").Checked = true;
                Click(form, "radButton29");
                Assert.Equal("读取失败", Cell(grid, 3, 9));
                Assert.Equal("", Cell(grid, 2, 9));

                string file = Path.Combine(drive.Dir, "0x1.bin");
                File.WriteAllBytes(file, Directory(0, 1, 0x40));
                Dialogs.Run(() => Click(form, "radButton30"), Dialogs.File(file));
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("0x40", Cell(grid, 1, 1));
            }
        }

        [Fact]
        public void PickingAModuleInTheGridFillsItsIdSizeAndAttribute()
        {
            using (DriveFolder drive = Drive())
            using (Form1 form = new Form1())
            {
                RadGridView grid = Field<RadGridView>(form, "radGridView1");
                Click(form, "radButton29");
                typeof(RadGridView).GetMethod("OnToolTipTextNeeded", Private).Invoke(grid,
                    new object[] { new GridDataCellElement(grid.Rows[2], grid.Columns[1]), new ToolTipTextNeededEventArgs() });
                Assert.Equal(new[] { "0x21", "0x3", "0x1" }, new[] { Field<RadTextBox>(form, "radTextBox212").Text, Field<RadTextBox>(form, "radTextBox213").Text, Field<RadTextBox>(form, "radTextBox214").Text });
            }
        }

        [Fact]
        public void ReadsEditsChecksumsAndWritesAModuleInHexTabs()
        {
            using (DriveFolder drive = Drive())
            using (Form1 form = new Form1())
            {
                RadPageView pages = Field<RadPageView>(form, "radPageView9");
                RadTextBox id = Field<RadTextBox>(form, "radTextBox212");
                id.Text = "0x20";
                typeof(Control).GetMethod("OnKeyUp", Private).Invoke(id, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.Equal("Module 0x20", pages.Pages[0].Text);
                HexEdit hex = (HexEdit)pages.Pages[0].Tag;
                Assert.Equal(Read(0x20), hex.CopyToArray());

                typeof(RadPageView).GetMethod("OnNewPageRequested", Private).Invoke(pages, new object[] { EventArgs.Empty });
                Assert.Equal("Untitle 2", pages.SelectedPage.Text);
                Assert.Equal(0, ((HexEdit)pages.SelectedPage.Tag).Length);

                pages.SelectedPage = pages.Pages[0];
                byte[] edited = hex.CopyToArray();
                edited[100] ^= 0xFF;
                hex.LoadFromByte(edited, edited.Length);
                Click(form, "radButton34");
                RDWRResFile.Chksum32(ref edited);
                Assert.Equal(edited, hex.CopyToArray());
                Click(form, "radButton31");
                Assert.Equal(edited, Read(0x20));
            }
        }

        [Fact]
        public void CreatesDeletesAndClearsModules()
        {
            using (DriveFolder drive = Drive())
            using (Form1 form = new Form1())
            {
                Field<RadTextBox>(form, "radTextBox212").Text = "0x30";
                Field<RadTextBox>(form, "radTextBox213").Text = "0x0";
                Field<RadTextBox>(form, "radTextBox214").Text = "2";
                RadGridView grid = Field<RadGridView>(form, "radGridView1");
                Assert.False(RDWRResFile.prdfl(0x30, 0, 1));
                Click(form, "radButton23");
                Assert.True(RDWRResFile.prdfl(0x30, 1, 1));
                Click(form, "radButton29");
                Assert.Equal(new[] { "0x30", "0x2" }, new[] { Cell(grid, 4, 1), Cell(grid, 4, 3) });
                Click(form, "radButton24");
                Assert.False(RDWRResFile.prdfl(0x30, 0, 1));
                Click(form, "radButton29");
                Assert.Equal(4, grid.Rows.Count);

                Field<RadTextBox>(form, "radTextBox212").Text = "0x21";
                Click(form, "radButton17");
                Click(form, "radButton20");
                byte[] shown = ((HexEdit)Field<RadPageView>(form, "radPageView9").SelectedPage.Tag).CopyToArray();
                Assert.Equal(0x4C594F52, BitConverter.ToInt32(shown, 0));
                Assert.All(new ArraySegment<byte>(shown, 48, shown.Length - 48), b => Assert.Equal(0, b));
            }
        }

        [Fact]
        public void SetsTheTypeOfEveryDirectoryEntry()
        {
            using (DriveFolder drive = Drive())
            using (Form1 form = new Form1())
            {
                Field<RadMenuButtonItem>(form, "radMenuButtonItem10").PerformClick();
                byte[] dir = Read(1);
                for (int i = 0; i < 4; i++) Assert.Equal(1, dir[51 + 18 * i]);
            }
        }

        [Fact]
        public void BacksUpAllModulesACopyFromKeyModuleXmlAndTheFilteredRows()
        {
            using (DriveFolder drive = Drive())
            using (Form1 form = new Form1())
            {
                try
                {
                    string fw = Path.Combine(drive.Dir, "fw");
                    drive.Module(0x0B);
                    byte[] copy2 = DriveFolder.Royl(0x0B, m => m[60] = 0x99);
                    drive.File("module_0x000B.copy2.bin", copy2);
                    Field<RadCheckBox>(form, "radCheckBox9").Checked = true;
                    Field<RadRadioButton>(form, "radRadioButton1").IsChecked = true;
                    Dialogs.Run(() => Click(form, "radButton25"), Dialogs.Folder(fw));
                    Assert.Equal(Read(0x20), File.ReadAllBytes(Path.Combine(fw, "0", "0x20.bin")));
                    Assert.True(File.Exists(Path.Combine(fw, "0", "0x1.bin")));
                    Assert.False(File.Exists(Path.Combine(fw, "0", "0x22.bin")));

                    Field<RadCheckBox>(form, "radCheckBox9").Checked = false;
                    Field<RadRadioButton>(form, "radRadioButton3").IsChecked = true;
                    Field<RadRadioButton>(form, "radRadioButton4").IsChecked = true;
                    Dialogs.Run(() => Click(form, "radButton25"), Dialogs.Folder(fw));
                    Assert.Equal(copy2, File.ReadAllBytes(Path.Combine(fw, "2", "KeyModule", "0xB.bin")));

                    RadGridView grid = Field<RadGridView>(form, "radGridView1");
                    Click(form, "radButton29");
                    grid.Controls.OfType<TextBox>().ElementAt(1).Text = "0x21";
                    Field<RadRadioButton>(form, "radRadioButton2").IsChecked = true;
                    Field<RadRadioButton>(form, "radRadioButton5").IsChecked = true;
                    Dialogs.Run(() => Click(form, "radButton25"), Dialogs.Folder(fw));
                    Assert.Equal(new[] { "0x21.bin" }, Array.ConvertAll(System.IO.Directory.GetFiles(Path.Combine(fw, "1", "Filter")), Path.GetFileName));
                    Assert.Equal(Read(0x21), File.ReadAllBytes(Path.Combine(fw, "1", "Filter", "0x21.bin")));
                }
                finally
                {
                    Cleanup();
                }
            }
        }

        [Fact]
        public void RestoresModulesTheirDirectoryAndCopiesFromAFolder()
        {
            using (DriveFolder drive = Drive())
            using (Form1 form = new Form1())
            {
                form.Show();
                string fw = Path.Combine(drive.Dir, "fw");
                System.IO.Directory.CreateDirectory(fw);
                byte[] dir = Directory(2, 1, 0x20, 0x21, 0x22), m20 = DriveFolder.Royl(0x20, m => m[70] = 0x20), m21 = DriveFolder.Royl(0x21, m => m[70] = 0x21);
                File.WriteAllBytes(Path.Combine(fw, "0x1.bin"), dir);
                File.WriteAllBytes(Path.Combine(fw, "0x20.bin"), m20);
                Field<RadCheckBox>(form, "radCheckBox9").Checked = true;
                Field<RadRadioButton>(form, "radRadioButton1").IsChecked = true;
                Field<RadRadioButton>(form, "radRadioButton5").IsChecked = true;
                // The worker may write to the log box only through the window's thread; a worker
                // that fails leaves the waiting window open, so it is closed after a while.
                bool check = Control.CheckForIllegalCrossThreadCalls;
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    using (System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer { Interval = 10000 })
                    {
                        guard.Tick += delegate { guard.Stop(); Waiting.stop = true; };
                        guard.Start();
                        Dialogs.Run(() => Click(form, "radButton26"), Dialogs.Folder(fw));
                    }
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = check;
                }
                Assert.Equal(dir, Read(1));
                Assert.Equal(m20, Read(0x20));
                Assert.Contains("模块文件 0x21,不存在", Field<TextBox>(form, "textBox1").Text);
                Assert.Contains("模块文件 0x22,不存在", Field<TextBox>(form, "textBox1").Text);

                File.WriteAllBytes(Path.Combine(fw, "0x21.bin"), m21);
                Field<RadRadioButton>(form, "radRadioButton2").IsChecked = true;
                Dialogs.Run(() => Click(form, "radButton26"), Dialogs.Folder(fw));
                Assert.True(RDWRResFile.psrdfl(0x21, 1, 0, 1));
                Assert.Equal(m21, Base.ReadBuffer);

                // Filter mode restores the rows the filter leaves.
                byte[] m21b = DriveFolder.Royl(0x21, m => m[70] = 0x5A);
                File.WriteAllBytes(Path.Combine(fw, "0x21.bin"), m21b);
                Field<RadCheckBox>(form, "radCheckBox9").Checked = false;
                Click(form, "radButton29");
                Field<RadGridView>(form, "radGridView1").Controls.OfType<TextBox>().ElementAt(1).Text = "0x21";
                Field<RadRadioButton>(form, "radRadioButton1").IsChecked = true;
                Dialogs.Run(() => Click(form, "radButton26"), Dialogs.Folder(fw));
                Assert.Equal(m21b, Read(0x21));

                string other = Path.Combine(fw, "dir.bin");
                File.WriteAllBytes(other, Directory(0, 1, 0x20));
                Dialogs.Run(() => Click(form, "radButton18"), Dialogs.File(other));
                Assert.Equal(File.ReadAllBytes(other), Read(1));
            }
        }

        [Fact]
        public void RewritesEveryModuleAndRepairsUnreadableOnesFromAFolder()
        {
            using (DriveFolder drive = Drive())
            using (Form1 form = new Form1())
            {
                form.Show();
                drive.File("module_0x0020.copy2.bin", DriveFolder.Royl(0x20, m => m[80] = 1));
                drive.Module(0x21, 1, 0x99);
                Dialogs.Run(() => Field<RadMenuButtonItem>(form, "radMenuButtonItem12").PerformClick());
                byte[] m20 = Read(0x20);
                Assert.True(RDWRResFile.psrdfl(0x20, 2, 0, 1));
                Assert.Equal(m20, Base.ReadBuffer);

                Field<RadCheckBox>(form, "radCheckBox8").Checked = true;
                Click(form, "radButton29");
                string fw = Path.Combine(drive.Dir, "fw");
                System.IO.Directory.CreateDirectory(fw);
                byte[] m21 = DriveFolder.Royl(0x21, m => m[90] = 7);
                File.WriteAllBytes(Path.Combine(fw, "0x1.bin"), Directory(0, 1));
                File.WriteAllBytes(Path.Combine(fw, "0x21.bin"), m21);
                Dialogs.Run(() => Field<RadMenuButtonItem>(form, "radMenuButtonItem13").PerformClick(), Dialogs.Folder(fw));
                Assert.Equal(m21, Read(0x21));
                Assert.EndsWith("不能修复模块 - 0x22", Field<TextBox>(form, "textBox1").Text);
            }
        }
    }
}
