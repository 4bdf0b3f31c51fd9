using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using VerifySectors;
using Xunit;
using static NORVENOR.Tests.Reach;

namespace NORVENOR.Tests
{
    /// <summary>The surface scan page against a drive whose bad and slow LBAs are listed in DRIVE_DIR.</summary>
    public class SurfaceScanTests
    {
        static string Text(Form1 form, string name) { return Field<Control>(form, name).Text; }


        static DataTable Errors(Form1 form)
        {
            return Field<DataSet>(form, "dataSet1").Tables[6];
        }

        /// <summary>Sets the range and block size, starts the scan and, unless told not to, waits for its end.</summary>
        static void Scan(Form1 form, string start, string end, string block, bool wait = true)
        {
            Field<RadTextBox>(form, "radTextBox217").Text = start;
            Field<RadTextBox>(form, "radTextBox218").Text = end;
            Field<RadDropDownList>(form, "radDropDownList13").Text = block;
            Click(form, "radButton156");
            Assert.False(Field<RadButton>(form, "radButton156").Enabled);
            if (wait) Assert.True(Dialogs.Until(() => Field<RadButton>(form, "radButton156").Enabled, 20000));
        }

        [Fact]
        public void ScanFillsTimesProgressAndListsEachBadBlock()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                drive.Text("badlba.txt", 1, 300, 1000, "0xB54");
                drive.Text("slowlba.txt", "2000 100");
                form.Show();
                Field<RadSpinEditor>(form, "radSpinEditor5").Value = 1000;
                Scan(form, "0", "3000", "255");
                Dialogs.Until(() => Errors(form).Rows.Count == 4, 2000);
                Assert.Equal(new object[] { 1L, 300L, 1000L, 2900L }, Errors(form).Rows.Cast<DataRow>().Select(r => r[0]).OrderBy(l => l));
                Assert.Equal("4", Text(form, "radTextBox230"));
                // The slow block counts in its bucket; a busy machine may slow others into it too.
                Assert.InRange(int.Parse(Text(form, "radTextBox223")), 1, 12);
                int blocks = 0;
                foreach (string box in new[] { "radTextBox220", "radTextBox221", "radTextBox222", "radTextBox223", "radTextBox224", "radTextBox48" })
                    blocks += Text(form, box) == "" ? 0 : int.Parse(Text(form, box));
                Assert.Equal(12, blocks);
                Assert.Equal("2805", Text(form, "label3"));
                Assert.Equal("0", Text(form, "label4"));
                Assert.NotEqual("", Text(form, "label2"));
                Assert.NotEqual("", Text(form, "label5"));
                object chart = Field<Control>(form, "chart1");
                object series = ((System.Collections.IList)chart.GetType().GetProperty("Series").GetValue(chart))[0];
                Assert.NotEmpty((System.Collections.IEnumerable)series.GetType().GetProperty("Points").GetValue(series));
                Assert.InRange(Field<RadProgressBar>(form, "radProgressBar4").Value1, 1, 3000);
            }
        }

        [Fact]
        public void ScanPausesResumesAndStops()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                form.Show();
                Scan(form, "0", "100000", "16", false);
                RadButton pause = Field<RadButton>(form, "radButton66");
                Assert.True(Dialogs.Until(() => Text(form, "label3") != "" && Text(form, "label3") != "0", 3000));
                Click(form, "radButton66");
                Assert.Equal("继续", pause.Text);
                Dialogs.Until(() => false, 400);
                string paused = Text(form, "label3");
                Dialogs.Until(() => false, 800);
                Assert.Equal(paused, Text(form, "label3"));

                Click(form, "radButton66");
                Assert.Equal("暂停", pause.Text);
                Assert.True(Dialogs.Until(() => Text(form, "label3") != paused, 3000));

                Click(form, "radButton157");
                Assert.True(Field<RadButton>(form, "radButton156").Enabled);
                Assert.False(pause.Enabled);
                Dialogs.Until(() => false, 600);
                string stopped = Text(form, "label3");
                Dialogs.Until(() => false, 800);
                Assert.Equal(stopped, Text(form, "label3"));
                Assert.True(long.Parse(stopped) < 100000);
            }
        }

        [Fact]
        public void EmptyEndTakesTheDrivesMaxLbaAndScansToItsEnd()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                drive.Identify(2048);
                form.Show();
                Scan(form, "0", "", "256");
                Assert.Equal("2048", Text(form, "radTextBox218"));
                Assert.Equal("1792", Text(form, "label3"));
                Assert.Equal("0", Text(form, "label4"));
                // The range ends at the last LBA: nothing past it is verified, so no error shows.
                Dialogs.Until(() => false, 300);
                Assert.Equal(0, Errors(form).Rows.Count);
                Assert.Equal("", Text(form, "radTextBox229"));

                // The end of a 2 TB drive, whose LBAs are past the int range the progress bar takes.
                using (DriveFolder big = DriveFolder.Licensed())
                {
                    big.Identify(3907029168);
                    Field<RadTextBox>(form, "radTextBox218").Text = "";
                    Scan(form, "3907027120", "", "256");
                    Assert.Equal("3907029168", Text(form, "radTextBox218"));
                    Assert.Equal("3907028912", Text(form, "label3"));
                    RadProgressBar bar = Field<RadProgressBar>(form, "radProgressBar4");
                    Assert.True(bar.Minimum < bar.Maximum);
                    Assert.InRange(bar.Value1, bar.Minimum, bar.Maximum);
                }
            }
        }

        [Fact]
        public void VerifyPublishesEachFinishedBlockOnceAndStopsAtTheEnd()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            {
                drive.Identify(1024);
                drive.Text("badlba.txt", 1000);
                VerifySec.scanOption = new VerifySec.ScanOption { StartLBA = 0, EndLBA = 1024, BlockSize = 256, TimeOut = 3000 };
                VerifySec.autoResetEvent = new AutoResetEvent(false);
                VerifySec.Continue = true;
                List<VerifySectorsResult> results = new List<VerifySectorsResult>();
                Thread scan = new Thread(VerifySec.VerifySectors) { IsBackground = true };
                scan.Start();
                do
                {
                    Assert.True(VerifySec.autoResetEvent.WaitOne(3000));
                    results.Add(VerifySec.VSR[VerifySec.Index]);
                }
                while (!VerifySec.Stop);
                scan.Join();
                // Four whole blocks: the bad LBA shows in the last one, and nothing is verified past LBA 1023.
                Assert.Equal(new long[] { 0, 256, 512, 768 }, results.Select(r => r.StartLBA));
                Assert.Equal(new[] { false, false, false, true }, results.Select(r => r.Error));
                Assert.Equal(1000, results[3].ErrorLBA);
                Assert.Equal((byte)ATA_Error.UNC, results[3].ErrorBit);
            }
        }
    }
}
