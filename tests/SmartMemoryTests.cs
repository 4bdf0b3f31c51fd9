using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using TaskFile;
using Xunit;
using static NORVENOR.Tests.Reach;

namespace NORVENOR.Tests
{
    /// <summary>SMART, memory, buffer and table jobs from the main window's controls.</summary>
    public class SmartMemoryTests
    {

        /// <summary>smart.bin and thresholds.bin: one {id, value, worst, raw, threshold} per attribute; self-test time at 364.</summary>
        static void Smart(DriveFolder drive, int seconds, params int[][] attributes)
        {
            byte[] s = new byte[512], t = new byte[512];
            for (int k = 0; k < attributes.Length; k++)
            {
                int at = 2 + 12 * k;
                s[at] = t[at] = (byte)attributes[k][0];
                s[at + 3] = (byte)attributes[k][1];
                s[at + 4] = (byte)attributes[k][2];
                BitConverter.GetBytes(attributes[k][3]).CopyTo(s, at + 5);
                t[at + 1] = (byte)attributes[k][4];
            }
            s[362] = 0x02;
            BitConverter.GetBytes((ushort)seconds).CopyTo(s, 364);
            drive.File("smart.bin", s);
            drive.File("thresholds.bin", t);
        }

        static byte[] Pattern(int length, int seed)
        {
            byte[] b = new byte[length];
            for (int i = 0; i < length; i++) b[i] = (byte)(i * 13 + seed);
            return b;
        }

        static byte[] Shown(Form1 form)
        {
            return Field<HexEdit>(form, "hexEdit3").CopyToArray();
        }

        static byte[] Part(byte[] b, int at, int length)
        {
            byte[] p = new byte[length];
            Array.Copy(b, at, p, 0, length);
            return p;
        }

        [Fact]
        public void AttributeTableListsTheAttributesAndShowsADescriptionOnClick()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                Smart(drive, 0, new[] { 1, 100, 99, 7, 6 }, new[] { 5, 30, 28, 12, 36 }, new[] { 250, 90, 80, 0, 0 });
                Click(form, "radButton74");
                RadListView list = Field<RadListView>(form, "radListView9");
                Assert.Equal(3, list.Items.Count);
                Assert.Equal(new object[] { "5", "Reallocated Sectors Count", "30", "36", "28", "12" },
                    new[] { list.Items[1][0], list.Items[1][1], list.Items[1][2], list.Items[1][3], list.Items[1][4], list.Items[1][5] });
                Assert.Equal("Unknow", list.Items[2][1]);
                Assert.Equal(System.Drawing.Color.Red, list.Items[1].ForeColor);
                Assert.NotEqual(System.Drawing.Color.Red, list.Items[0].ForeColor);

                typeof(RadListView).GetMethod("OnItemMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { new ListViewItemEventArgs(list.Items[1]) });
                Assert.Equal("Count of sectors that were reallocated to the spare area.", Field<RadTextBox>(form, "radTextBox14").Text);

                // A full table: its 30 entries end where the data collection status (362) begins.
                using (DriveFolder full = DriveFolder.Licensed())
                {
                    int[][] all = new int[30][];
                    for (int k = 0; k < 30; k++) all[k] = new[] { k + 1, 100, 100, k, 0 };
                    Smart(full, 0, all);
                    Click(form, "radButton74");
                    Assert.Equal(30, list.Items.Count);
                    Assert.Equal(new object[] { "30", "29" }, new[] { list.Items[29][0], list.Items[29][5] });
                }
            }
        }

        [Fact]
        public void SmartAndAttributeAutosaveAreSwitchedOffAndOn()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                Smart(drive, 0, new[] { 9, 100, 100, 1200, 0 });
                RadListView list = Field<RadListView>(form, "radListView9");
                Click(form, "radButton79");
                Click(form, "radButton74");
                Assert.Equal(0, list.Items.Count);

                Click(form, "radButton77");
                Click(form, "radButton78");
                Assert.False(Base.ErrorBit(Base.Register.CMD.PortValue));
                Click(form, "radButton76");
                Assert.False(Base.ErrorBit(Base.Register.CMD.PortValue));
                Click(form, "radButton74");
                Assert.Equal("Power-On Hours", list.Items[0][1]);
            }
        }

        [Fact]
        public void ShortSelfTestShowsItsProgressUntilDone()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                Smart(drive, 3, new[] { 1, 100, 100, 0, 6 });
                RadLabel exec = Field<RadLabel>(form, "radLabel130");
                RadProgressBar bar = Field<RadProgressBar>(form, "radProgressBar3");
                Click(form, "radButton81");
                Assert.True(Dialogs.Until(() => exec.Text.Contains("in progress"), 5000), exec.Text);
                Assert.InRange(bar.Value1, 10, 90);
                Assert.True(Dialogs.Until(() => exec.Text.Contains("completed without error"), 6000), exec.Text);
                Assert.Equal(100, bar.Value1);
                Assert.Equal("Remaining 00%", bar.Text);
                Assert.Contains("completed without error", Field<RadLabel>(form, "radLabel131").Text);
            }
        }

        [Fact]
        public void ReturnStatusShowsGoodExceededAndSmartOff()
        {
            using (Form1 form = new Form1())
            {
                RadLabel label = Field<RadLabel>(form, "radLabel132");
                int[][] cases = { new[] { 5, 100, 100, 0, 36 }, new[] { 5, 36, 36, 9, 36 } };
                string[] shown = { "SMART status - Good", "SMART status - Bad" };
                for (int i = 0; i < 2; i++)
                {
                    using (DriveFolder drive = DriveFolder.Licensed())
                    {
                        Smart(drive, 0, new[] { 1, 100, 100, 0, 6 }, cases[i]);
                        Click(form, "radButton80");
                        Assert.Equal(shown[i], label.Text);
                        Assert.NotNull(label.Image);
                        if (i == 1)
                        {
                            Click(form, "radButton79");
                            Click(form, "radButton80");
                            Assert.Equal("SMART status - SMART is not enabled.", label.Text);
                        }
                    }
                }
            }
        }

        [Fact]
        public void ResetLogsRecreatesModules33And34Empty()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                drive.Module(1, dir =>
                {
                    BitConverter.GetBytes((short)2).CopyTo(dir, 48);
                    for (int i = 0; i < 2; i++)
                    {
                        BitConverter.GetBytes((ushort)(33 + i)).CopyTo(dir, 50 + 18 * i + 2);
                        BitConverter.GetBytes((ushort)(2 + i)).CopyTo(dir, 50 + 18 * i + 4);
                        BitConverter.GetBytes(0x10u).CopyTo(dir, 50 + 18 * i + 6);
                        drive.Module((ushort)(33 + i), 2 + i);
                    }
                });
                Click(form, "radButton75");
                for (int i = 0; i < 2; i++)
                {
                    Base.ReadBuffer = null;
                    LANRANEX.RDWRResFile.rdfl((ushort)(33 + i));
                    Assert.Equal(new byte[(2 + i) * 512], Base.ReadBuffer);
                }
                Assert.DoesNotContain("Error", Field<TextBox>(form, "textBox1").Text);
            }
        }

        /// <summary>memory.bin of 8 KB; table 250 puts CTLR_DATA at 0x400, where a ROYL object of 2 sectors sits.</summary>
        static byte[] Memory(DriveFolder drive)
        {
            byte[] mem = Pattern(0x2000, 1);
            BitConverter.GetBytes(0x4C594F52).CopyTo(mem, 0x400);
            BitConverter.GetBytes((ushort)2).CopyTo(mem, 0x40A);
            drive.File("memory.bin", mem);
            byte[] map = new byte[31 * 4];
            for (int i = 0; i < 31; i++) BitConverter.GetBytes(0x400 + i * 0x100).CopyTo(map, i * 4);
            drive.File("table_250.bin", map);
            return mem;
        }

        [Fact]
        public void DramMapIsListedAndAnEntryOpensTheObjectAtItsAddress()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                byte[] mem = Memory(drive);
                Click(form, "radButton82");
                RadListView list = Field<RadListView>(form, "radListView10");
                Assert.Equal(30, list.Items.Count);
                Assert.Equal(new object[] { "SEEK_PROFILE_READ", "1500" }, new[] { list.Items[16][0], list.Items[16][1] });

                typeof(RadListView).GetMethod("OnItemMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { new ListViewItemEventArgs(list.Items[0]) });
                Assert.Equal("0x400", Field<RadTextBox>(form, "radTextBox15").Text);
                Assert.Equal("0x400", Field<RadTextBox>(form, "radTextBox16").Text);
                Assert.Equal(Part(mem, 0x400, 0x400), Shown(form));
            }
        }

        [Fact]
        public void MemoryRangeIsReadAndWrittenBack()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                byte[] mem = Memory(drive);
                Field<RadTextBox>(form, "radTextBox15").Text = "0x1F00";
                Field<RadTextBox>(form, "radTextBox16").Text = "0x40";
                Click(form, "radButton85");
                Assert.Equal(Part(mem, 0x1F00, 0x40), Shown(form));

                byte[] edit = Pattern(0x30, 99);
                Field<HexEdit>(form, "hexEdit3").LoadFromByte(edit, edit.Length);
                Click(form, "radButton83");
                Assert.Equal("0x30", Field<RadTextBox>(form, "radTextBox16").Text);
                Click(form, "radButton84");
                Field<RadTextBox>(form, "radTextBox16").Text = "0x40";
                Click(form, "radButton85");
                byte[] expected = Part(mem, 0x1F00, 0x40);
                edit.CopyTo(expected, 0);
                Assert.Equal(expected, Shown(form));
            }
        }

        [Fact]
        public void EachBufferKindTakesAFileAndIsReadBack()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                RadDropDownList kind = Field<RadDropDownList>(form, "radDropDownList6");
                byte[][] sent = new byte[7][];
                for (int i = 0; i < 7; i++)
                {
                    // A tagged object of 2 sectors is read back whole; an untagged one by its first sector.
                    sent[i] = Pattern(1024, i);
                    if (i != 3)
                    {
                        BitConverter.GetBytes(0x4C594F52).CopyTo(sent[i], 0);
                        BitConverter.GetBytes((ushort)2).CopyTo(sent[i], 10);
                    }
                    string file = Path.Combine(drive.Dir, "buf" + i + ".bin");
                    File.WriteAllBytes(file, sent[i]);
                    kind.SelectedIndex = i;
                    Dialogs.Run(() => Click(form, "radButton86"), Dialogs.File(file));
                    Assert.Equal(sent[i], Shown(form));
                }
                for (int i = 0; i < 7; i++)
                {
                    kind.SelectedIndex = i;
                    Field<HexEdit>(form, "hexEdit3").Clear();
                    Click(form, "radButton87");
                    // RamImage and NandFlashImage have no read command: the list reads RamBin for them.
                    byte[] expected = sent[i == 4 || i == 5 ? 0 : i];
                    Assert.Equal(i == 3 ? Part(expected, 0, 512) : expected, Shown(form));
                }
            }
        }

        [Fact]
        public void ParameterTableIsReadToItsLengthAndWritten()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                drive.Module(0x40, lengths =>
                {
                    BitConverter.GetBytes((short)0x40).CopyTo(lengths, 30);
                    BitConverter.GetBytes((short)0x64).CopyTo(lengths, 0x40 + 2 * 4 + 2);
                });
                byte[] table = Pattern(0x64, 5);
                drive.File("table_103.bin", table);

                RadMultiColumnComboBox combo = Field<RadMultiColumnComboBox>(form, "radMultiColumnComboBox2");
                combo.SelectedIndex = 2;
                Click(form, "radButton88");
                Assert.Equal(table, Shown(form));

                byte[] edit = Pattern(0x64, 77);
                Field<HexEdit>(form, "hexEdit3").LoadFromByte(edit, edit.Length);
                Click(form, "radButton89");
                Field<HexEdit>(form, "hexEdit3").Clear();
                Click(form, "radButton88");
                Assert.Equal(edit, Shown(form));
            }
        }
    }
}
