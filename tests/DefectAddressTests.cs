using System;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace NORVENOR.Tests
{
    /// <summary>Defect list, format, address and table jobs (issue 9: D1–D6) from the main window's controls.</summary>
    public class DefectAddressTests
    {
        static T C<T>(Form1 form, string name) { return Reach.Field<T>(form, name); }
        static void Click(Form1 form, string name) { C<RadButton>(form, name).PerformClick(); }

        /// <summary>A defect list module (0x33/0x34/0x35): count at 0x30, 8-byte entries from 0x34.</summary>
        static void List(DriveFolder drive, ushort id, int count)
        {
            byte[] m = drive.Module(id, 1, -1, true);
            BitConverter.GetBytes(count).CopyTo(m, 0x30);
            for (int i = 0; i < count; i++) BitConverter.GetBytes(1 << 24 | 100 + i).CopyTo(m, 0x34 + 8 * i);
            LANRANEX.RDWRResFile.Chksum32(ref m);
            drive.Module(id, m);
        }

        /// <summary>zones.bin: two zones on two heads, LBAs 0-999 at 10 sectors a track, 1000-1899 at 9.</summary>
        static void Zones(DriveFolder drive)
        {
            byte[] t = new byte[96 + 56];
            t[0] = 1; t[2] = 2; t[4] = 2;
            long[] first = { 0, 1000 }, last = { 999, 1899 };
            for (int z = 0; z < 2; z++)
            {
                Array.Copy(BitConverter.GetBytes(first[z]), 0, t, 96 + 28 * z, 6);
                Array.Copy(BitConverter.GetBytes(last[z]), 0, t, 102 + 28 * z, 6);
                t[108 + 28 * z] = t[110 + 28 * z] = (byte)(10 - z);
            }
            drive.File("zones.bin", t);
        }

        static void Identify(DriveFolder drive, long lbas)
        {
            byte[] id = new byte[512];
            id[167] = 0x04;
            BitConverter.GetBytes(lbas).CopyTo(id, 200);
            drive.File("identify.bin", id);
        }

        [Fact]
        public void ShowsAndClearsTheDefectLists()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                List(drive, 0x34, 2);
                List(drive, 0x33, 3);
                List(drive, 0x35, 1);
                byte[] config = drive.Module(0x0A, 1, -1, true);
                config[0x22] = 2;
                LANRANEX.RDWRResFile.Chksum32(ref config);
                drive.Module(0x0A, config);
                using (Form1 form = new Form1())
                {
                    RadGroupBox box = C<RadGroupBox>(form, "radGroupBox60");
                    Click(form, "radButton54");
                    Assert.True(Dialogs.Until(() => box.Text.EndsWith("Count:2")), box.Text);
                    Click(form, "radButton55");
                    Assert.True(Dialogs.Until(() => box.Text.StartsWith("PList") && box.Text.EndsWith("Count:3")), box.Text);
                    Click(form, "radButton56");
                    Assert.True(Dialogs.Until(() => box.Text.EndsWith("Count:1")), box.Text);

                    Click(form, "radButton58");
                    Assert.True(Dialogs.Until(() => box.Text == "GList  Count:0"), box.Text);
                    Click(form, "radButton60");
                    Assert.True(Dialogs.Until(() => box.Text.StartsWith("PList") && box.Text.EndsWith("Count:0")), box.Text);
                }
            }
        }

        [Fact]
        public void ComposesTheFormatOptionWord()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                RadLabel word = C<RadLabel>(form, "radLabel375");
                word.Text = "0";
                C<RadCheckBox>(form, "radCheckBox27").Checked = true;
                C<RadCheckBox>(form, "radCheckBox25").Checked = true;
                C<RadCheckBox>(form, "radCheckBox24").Checked = true;
                C<RadCheckBox>(form, "radCheckBox25").Checked = false;
                Assert.Equal("41", word.Text);
                Click(form, "radButton57");
                Assert.Same(C<RadPageViewPage>(form, "PST_PageView"), C<RadPageView>(form, "radPageView1").SelectedPage);
            }
        }

        [Fact]
        public void VerifiesAnLbaRangeAndReportsABadSector()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                Identify(drive, 10000);
                drive.Text("badlba.txt", "0x120");
                using (Form1 form = new Form1())
                {
                    TextBox log = C<TextBox>(form, "textBox1");
                    C<RadTextBox>(form, "radTextBox11").Text = "0x100";
                    C<RadDropDownList>(form, "radDropDownList15").Text = "32";
                    Click(form, "radButton61");
                    Assert.Equal("", log.Text);
                    C<RadDropDownList>(form, "radDropDownList15").Text = "33";
                    Click(form, "radButton61");
                    Assert.Contains("Error code - 0x3021", log.Text);
                }
            }
        }

        [Fact]
        public void TranslatesBetweenLbaAndChsBothWays()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                Zones(drive);
                using (Form1 form = new Form1())
                {
                    C<RadTextBox>(form, "radTextBox41").Text = "1020";
                    Click(form, "radButton62");
                    RadListView rows = C<RadListView>(form, "radListView8");
                    Assert.Equal(12, rows.Items.Count);
                    Assert.Equal("0x33(51)", rows.Items[1][1]);
                    Assert.Equal("0x0", rows.Items[2][1]);
                    Assert.Equal("0x3(3)", rows.Items[3][1]);

                    C<RadTextBox>(form, "radTextBox42").Text = "33";
                    C<RadTextBox>(form, "radTextBox43").Text = "0";
                    C<RadTextBox>(form, "radTextBox45").Text = "3";
                    RadTextBox lba = C<RadTextBox>(form, "radTextBox46");
                    Click(form, "radButton63");
                    Assert.StartsWith("LBA - 0x3FC (1020)", lba.Text);

                    C<RadTextBox>(form, "radTextBox42").Text = "cyl";
                    Click(form, "radButton63");
                    Assert.Equal("", lba.Text);
                }
            }
        }
    }
}
