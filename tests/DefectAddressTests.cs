using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using static NORVENOR.Tests.Reach;

namespace NORVENOR.Tests
{
    /// <summary>Defect list, format, address and table jobs from the main window's controls.</summary>
    public class DefectAddressTests
    {

        /// <summary>A defect list module (0x33/0x34/0x35): count at 0x30, 8-byte entries from 0x34, entry i on head i % 3, track first + i.</summary>
        static void List(DriveFolder drive, ushort id, int count, int first = 100)
        {
            drive.Module(id, m =>
            {
                BitConverter.GetBytes(count).CopyTo(m, 0x30);
                for (int i = 0; i < count; i++) BitConverter.GetBytes(i % 3 << 24 | first + i).CopyTo(m, 0x34 + 8 * i);
            });
        }

        /// <summary>Module 0x0A with the drive's head count at 0x22.</summary>
        static void Heads(DriveFolder drive, byte heads)
        {
            drive.Module(0x0A, m => m[0x22] = heads);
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


        [Fact]
        public void ShowsAndClearsTheDefectLists()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                List(drive, 0x34, 2);
                List(drive, 0x33, 3);
                List(drive, 0x35, 1);
                Heads(drive, 2);
                using (Form1 form = new Form1())
                {
                    RadGroupBox box = Field<RadGroupBox>(form, "radGroupBox60");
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
        public void MergesTheGListEntriesThePListLacksAndShowsTheEmptyGList()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                List(drive, 0x34, 3);
                List(drive, 0x33, 2);
                using (Form1 form = new Form1())
                {
                    RadGroupBox box = Field<RadGroupBox>(form, "radGroupBox60");
                    Dialogs.Run(() => Click(form, "radButton59"), f => f is Waiting);
                    Assert.True(Dialogs.Until(() => box.Text == "GList  Count:0"), box.Text);
                    Click(form, "radButton55");
                    Assert.True(Dialogs.Until(() => box.Text == "PList  Count:3"), box.Text);
                    Assert.Equal("2", Field<RadGridView>(form, "radGridView4").Rows[2].Cells[2].Value);
                }
            }
        }

        [Fact]
        public void ChartsTheShownListPerHeadLeavingOutHeadsBeyondTheCount()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                List(drive, 0x34, 4);
                Heads(drive, 2);
                using (Form1 form = new Form1())
                {
                    RadGroupBox box = Field<RadGroupBox>(form, "radGroupBox60");
                    Click(form, "radButton54");
                    Assert.True(Dialogs.Until(() => box.Text.EndsWith("Count:4")), box.Text);
                    Dialogs.Run(() => Click(form, "radButton64"), Dialogs.Window<Chart>(c =>
                    {
                        var chart = Reach.Field<System.Windows.Forms.DataVisualization.Charting.Chart>(c, "chart1");
                        Assert.Equal("Glist Count:4", chart.Titles[0].Text);
                        Assert.Equal(2, chart.Series.Count);
                        Assert.Equal(new[] { 100.0, 103.0 }, chart.Series[0].Points.Select(p => p.XValue));
                        Assert.Equal(new[] { 101.0 }, chart.Series[1].Points.Select(p => p.XValue));
                        Assert.Equal(1.0, chart.Series[1].Points[0].YValues[0]);
                    }));
                }
            }
        }

        [Fact]
        public void ComposesTheFormatOptionWord()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                RadLabel word = Field<RadLabel>(form, "radLabel375");
                word.Text = "0";
                Field<RadCheckBox>(form, "radCheckBox27").Checked = true;
                Field<RadCheckBox>(form, "radCheckBox25").Checked = true;
                Field<RadCheckBox>(form, "radCheckBox24").Checked = true;
                Field<RadCheckBox>(form, "radCheckBox25").Checked = false;
                Assert.Equal("41", word.Text);
                Click(form, "radButton57");
                Assert.Same(Field<RadPageViewPage>(form, "PST_PageView"), Field<RadPageView>(form, "radPageView1").SelectedPage);
                Click(form, "radButton11");
                Assert.Equal("0x18", Field<RadTextBox>(form, "radTextBox31").Text);
                Assert.Equal("0x0", Field<RadTextBox>(form, "radTextBox32").Text);
            }
        }

        [Fact]
        public void VerifiesAnLbaRangeAndReportsABadSector()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.Identify(0x100000000);
                drive.Text("badlba.txt", "0x120", "0x80000010");
                using (Form1 form = new Form1())
                {
                    TextBox log = Field<TextBox>(form, "textBox1");
                    Field<RadTextBox>(form, "radTextBox11").Text = "0x100";
                    Field<RadDropDownList>(form, "radDropDownList15").Text = "32";
                    Click(form, "radButton61");
                    Assert.Equal("", log.Text);
                    Field<RadDropDownList>(form, "radDropDownList15").Text = "33";
                    Click(form, "radButton61");
                    Assert.Contains("Error code - 0x3021", log.Text);
                    log.Clear();
                    Field<RadTextBox>(form, "radTextBox11").Text = "0x80000000";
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
                    Field<RadTextBox>(form, "radTextBox41").Text = "1020";
                    Click(form, "radButton62");
                    RadListView rows = Field<RadListView>(form, "radListView8");
                    Assert.Equal(12, rows.Items.Count);
                    Assert.Equal("0x33(51)", rows.Items[1][1]);
                    Assert.Equal("0x0", rows.Items[2][1]);
                    Assert.Equal("0x3(3)", rows.Items[3][1]);
                    Assert.Equal("0x1", rows.Items[5][1]);
                    Assert.Equal("0x2(2)", rows.Items[7][1]);
                    Field<RadTextBox>(form, "radTextBox41").Text = "1030";
                    Click(form, "radButton62");
                    Assert.Equal("0x1", rows.Items[2][1]);
                    Assert.Equal("0x4(4)", rows.Items[3][1]);

                    Field<RadTextBox>(form, "radTextBox42").Text = "33";
                    Field<RadTextBox>(form, "radTextBox43").Text = "0";
                    Field<RadTextBox>(form, "radTextBox45").Text = "3";
                    RadTextBox lba = Field<RadTextBox>(form, "radTextBox46");
                    Click(form, "radButton63");
                    Assert.StartsWith("LBA - 0x3FC (1020)", lba.Text);

                    Field<RadTextBox>(form, "radTextBox42").Text = "cyl";
                    Click(form, "radButton63");
                    Assert.Equal("", lba.Text);
                }
            }
        }

        [Fact]
        public void ShowsTheDriveTableAndThePhysicalAndLogicalZoneTables()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                byte[] table = new byte[512];
                System.Text.Encoding.ASCII.GetBytes("FW1").CopyTo(table, 2);
                BitConverter.GetBytes((ushort)7200).CopyTo(table, 38);
                drive.File("drivetable.bin", table);
                for (int head = 0; head < 2; head++)
                {
                    byte[] z = new byte[512];
                    z[0] = 1; z[2] = 2; z[3] = (byte)head;
                    for (int i = 0; i < 2; i++)
                    {
                        BitConverter.GetBytes(100 * i + head).CopyTo(z, 50 + 18 * i);
                        BitConverter.GetBytes((ushort)(300 - i)).CopyTo(z, 66 + 18 * i);
                    }
                    drive.File("physzones_" + head + ".bin", z);
                }
                Zones(drive);
                using (Form1 form = new Form1())
                {
                    Click(form, "PhysicalParmetersButton1");
                    RadListView rows = Field<RadListView>(form, "radListView6");
                    Assert.Equal(42, rows.Items.Count);
                    Assert.Equal("FW1", rows.Items[0][1]);
                    Assert.Equal("7200", rows.Items[14][1]);
                    Assert.Equal("", rows.Items[9][1]);

                    Field<RadDropDownList>(form, "radDropDownList5").SelectedIndex = 1;
                    Click(form, "radButton153");
                    Assert.Contains("Number Zones - 0x2", Field<RadTextBox>(form, "radTextBox215").Text);
                    RadGridView phys = Field<RadGridView>(form, "radGridView2");
                    Assert.Equal(2, phys.Rows.Count);
                    Assert.Equal("65", phys.Rows[1].Cells[1].Value);
                    Assert.Equal("12B", phys.Rows[1].Cells[5].Value);

                    Click(form, "radButton150");
                    Assert.Contains("No. of Zones - 0x2(2)", Field<RadTextBox>(form, "radTextBox50").Text);
                    RadGridView logical = Field<RadGridView>(form, "radGridView17");
                    Assert.Equal(2, logical.Rows.Count);
                    Assert.Equal("0x3E8(1000)", logical.Rows[1].Cells[1].Value);
                    Assert.Equal("0x9(9)", logical.Rows[1].Cells[4].Value);
                }
            }
        }
    }
}
