using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace NORVENOR.Tests
{
    /// <summary>
    /// The ARCO result logs and the communication log, each opened from Form1's menu as the
    /// program opens it: read the module from the simulated drive, then show the modal viewer.
    /// </summary>
    public class LogViewerTests
    {
        static void Put(byte[] b, int at, uint value)
        {
            BitConverter.GetBytes(value).CopyTo(b, at);
        }

        /// <summary>Clicks the menu item on a real Form1 and hands the viewer T it opens to look.</summary>
        static void OpenViewer<T>(string menuItem, Action<T> look) where T : Form
        {
            using (Form1 form = new Form1())
            {
                Dialogs.Run(() => Reach.Field<RadMenuButtonItem>(form, menuItem).PerformClick(), Dialogs.Window(look));
            }
        }

        static string Cell(RadListView list, int row, int col)
        {
            return Convert.ToString(list.Items[row][col]);
        }

        [Fact]
        public void VkfciResultIsShown()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.Module(201, m =>
                {
                    Put(m, 52, 0x1234);                    // Error_Code
                    Put(m, 60 + 3 * 4, 0xAB);              // Format_Code_head_3
                    Put(m, 92 + 3 * 4, 7);                 // Error_count_head_3
                });
                OpenViewer<ARCOLOG_cs>("radMenuButtonItem11", v =>
                {
                    Assert.Contains("出错代码 - 1234", Reach.Field<RadTextBox>(v, "radTextBox1").Text);
                    RadListView list = Reach.Field<RadListView>(v, "radListView1");
                    Assert.Equal(8, list.Items.Count);
                    Assert.Equal("AB", Cell(list, 3, 1));
                    Assert.Equal("7", Cell(list, 3, 2));
                });
            }
        }

        [Fact]
        public void WriterReaderGapResultIsShown()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.Module(156, m =>
                {
                    BitConverter.GetBytes((short)-5).CopyTo(m, 116);
                    BitConverter.GetBytes((ushort)0x0C).CopyTo(m, 118 + 5 * 4);
                    BitConverter.GetBytes((ushort)0x3F).CopyTo(m, 118 + 5 * 4 + 2);
                });
                OpenViewer<Writer_Reader_Gap>("radMenuButtonItem15", v =>
                {
                    string text = Reach.Field<RadTextBox>(v, "radTextBox1").Text;
                    Assert.Contains("Drive temp - -5", text);
                    RadListView list = Reach.Field<RadListView>(v, "radListView1");
                    Assert.Equal("C", Cell(list, 5, 1));
                    Assert.Equal("3F", Cell(list, 5, 2));
                });
            }
        }

        [Fact]
        public void TpiResultIsShownAndReadAgain()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                byte[] m = drive.Module(198, b => BitConverter.GetBytes((ushort)0x55).CopyTo(b, 116 + 2 * 2), 3);   // Head_2
                OpenViewer<TPI_Calibration>("radMenuButtonItem16", v =>
                {
                    RadListView heads = Reach.Field<RadListView>(v, "radListView4");
                    Assert.Equal("55", Cell(heads, 2, 1));
                    Assert.Equal(56, Reach.Field<RadListView>(v, "radListView1").Items.Count);

                    // The drive's copy changes; the button shows the new result.
                    BitConverter.GetBytes((ushort)0x66).CopyTo(m, 116 + 2 * 2);
                    LANRANEX.RDWRResFile.Chksum32(ref m);
                    TaskFile.Base.ReadBuffer = m;
                    Assert.True(LANRANEX.RDWRResFile.wrfl(198));
                    Reach.Field<RadButton>(v, "radButton1").PerformClick();
                    Assert.Equal("66", Cell(heads, 2, 1));
                });
            }
        }

        [Fact]
        public void CommLogShowsAndSetsItsRecords()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.Module(0x0A, m => m[34] = 2);
                drive.Module(0xE6, log =>
                {
                    Put(log, 0x34, 0x100);                 // pointer to the record count
                    Put(log, 0x100, 1);
                    Put(log, 0x38, 0x104);
                    Put(log, 0x3C, 0x200);                 // the records
                    BitConverter.GetBytes((short)0x21).CopyTo(log, 0x200);
                    log[0x206] = 3;
                    log[0x207] = 2;
                    Put(log, 0x208, 90061);
                    Put(log, 0x5C, 0x300);                 // defects per head
                    Put(log, 0x300, 5);
                    Put(log, 0x304, 9);
                }, 4);
                OpenViewer<CommLogView>("radMenuButtonItem17", v =>
                {
                    RadListView ptm = Reach.Field<RadListView>(v, "radListView13");
                    Assert.Equal("0x21", Cell(ptm, 0, 0));
                    Assert.Equal("0x3", Cell(ptm, 0, 1));
                    Assert.Equal("1.01:01:01", Cell(ptm, 0, 3));
                    RadListView defects = Reach.Field<RadListView>(v, "radListView14");
                    Assert.Equal("9", Cell(defects, 1, 1));
                    Assert.Equal("", Reach.Field<RadTextBox>(v, "radTextBox200").Text);

                    // Set the abort code and the power-loss record, then read the log back.
                    Reach.Field<RadTextBox>(v, "radTextBox200").Text = "0x5A";
                    Reach.Field<RadTextBox>(v, "radTextBox201").Text = "0x12";
                    Reach.Field<RadTextBox>(v, "radTextBox202").Text = "0x3456";
                    Reach.Field<RadButton>(v, "radButton17").PerformClick();
                    string[] pwr = { "0x7", "0x1", "0x1234", "0x56789", "0xABCDEF" };
                    string[] boxes = { "radTextBox29", "radTextBox196", "radTextBox197", "radTextBox198", "radTextBox199" };
                    for (int i = 0; i < 5; i++) Reach.Field<RadTextBox>(v, boxes[i]).Text = pwr[i];
                    Reach.Field<RadButton>(v, "radButton89").PerformClick();
                    for (int i = 0; i < 5; i++) Reach.Field<RadTextBox>(v, boxes[i]).Text = "";
                    Reach.Field<RadButton>(v, "radButton82").PerformClick();
                    Assert.Equal("0x5A", Reach.Field<RadTextBox>(v, "radTextBox200").Text);
                    Assert.Equal("0x3456", Reach.Field<RadTextBox>(v, "radTextBox202").Text);
                    for (int i = 0; i < 5; i++) Assert.Equal(pwr[i], Reach.Field<RadTextBox>(v, boxes[i]).Text);

                    // Clearing the log empties it on the drive.
                    Reach.Field<RadButton>(v, "radButton131").PerformClick();
                    Assert.Equal(0, ptm.Items.Count);
                    Assert.Equal("", Reach.Field<RadTextBox>(v, "radTextBox200").Text);
                });
            }
        }
    }
}
