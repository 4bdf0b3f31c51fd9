using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace NORVENOR.Tests
{
    /// <summary>The main window's own jobs (open, minimise, drag, log, register panel, licence), each on a Form1 created as Program creates it.</summary>
    public class MainWindowTests
    {
        static void Raise(Control control, string method, MouseEventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }


        [Fact]
        public void OpensWithItsPagesWithoutADrive()
        {
            Environment.SetEnvironmentVariable("DRIVE_DIR", null);
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.True(form.Visible);
                // No drive answers on the port: the register panel shows an empty bus.
                RadLabel status = Reach.Field<RadLabel>(form, "CmdLabel");
                Assert.True(Dialogs.Until(() => status.Text == "0xFF", 3000), status.Text);
            }
        }

        [Fact]
        public void MinimisesAndDragsByTheTitleBar()
        {
            using (Form1 form = new Form1())
            {
                // Xvfb runs no window manager to iconify a shown window, so this is tried before Show.
                Reach.Field<RadButton>(form, "radButton10").PerformClick();
                Assert.Equal(FormWindowState.Minimized, form.WindowState);

                form.WindowState = FormWindowState.Normal;
                form.Show();
                form.Location = new Point(100, 50);
                RadTitleBar bar = Reach.Field<RadTitleBar>(form, "radTitleBar1");
                Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
                Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 14, 8, 0));
                Assert.Equal(new Point(104, 53), form.Location);
                Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 14, 8, 0));
                Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 40, 40, 0));
                Assert.Equal(new Point(104, 53), form.Location);
            }
        }

        [Fact]
        public void ClearsTheLog()
        {
            using (Form1 form = new Form1())
            {
                TextBox log = Reach.Field<TextBox>(form, "textBox1");
                log.AppendText("line\r\n");
                Reach.Field<RadButton>(form, "radButton27").PerformClick();
                Assert.Equal("", log.Text);
            }
        }

        [Fact]
        public void RegisterPanelShowsTheDriveAndStopsDuringAScan()
        {
            using (new DriveFolder())
            using (Form1 form = new Form1())
            {
                form.Show();
                RadLabel status = Reach.Field<RadLabel>(form, "CmdLabel");
                // A fresh drive is ready: DRDY and DSC set, nothing else.
                Assert.True(Dialogs.Until(() => status.Text == "0x50", 3000), status.Text);
                Assert.Equal("1", Reach.Field<RadLabel>(form, "DRDYLabel").Text);
                Assert.Equal("0", Reach.Field<RadLabel>(form, "BSYLabel").Text);
                Assert.Equal("0", Reach.Field<RadLabel>(form, "L2").Text);

                // The scan sets StopPollStatus while it runs; the panel then keeps what it shows.
                FieldInfo stop = typeof(Form1).GetField("StopPollStatus", BindingFlags.Static | BindingFlags.NonPublic);
                stop.SetValue(null, true);
                try
                {
                    System.Threading.Thread.Sleep(600);
                    Application.DoEvents();
                    status.Text = "";
                    Assert.False(Dialogs.Until(() => status.Text != "", 1500));
                }
                finally
                {
                    stop.SetValue(null, false);
                }
            }
        }

        [Fact]
        public void PstPageShowsTheVendorStatus()
        {
            using (DriveFolder drive = DriveFolder.Licensed())
            using (Form1 form = new Form1())
            {
                Reach.Field<RadButton>(form, "radButton46").PerformClick();
                // Reading a module the drive lacks leaves its error in the vendor status.
                Reach.Field<RadTextBox>(form, "radTextBox212").Text = "0x55";
                Reach.Field<RadButton>(form, "radButton17").PerformClick();
                Reach.Field<RadButton>(form, "radButton11").PerformClick();
                Assert.Equal("0x3003", Reach.Field<RadTextBox>(form, "radTextBox32").Text);
            }
        }

        [Fact]
        public void WithoutLicenceReadingAModuleTellsTheUserAndChangesNothing()
        {
            using (DriveFolder drive = new DriveFolder())
            using (Form1 form = new Form1())
            {
                drive.Module(0x0A);
                string told = null;
                Timer answer = new Timer();
                answer.Interval = 50;
                answer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f != form && f.Visible)
                        {
                            answer.Stop();
                            foreach (Control c in f.Controls)
                                if (c is Label) told = c.Text;
                            f.AcceptButton.PerformClick();
                            return;
                        }
                    }
                };
                answer.Start();
                Reach.Field<RadTextBox>(form, "radTextBox212").Text = "0xA";
                Reach.Field<RadButton>(form, "radButton17").PerformClick();
                answer.Stop();
                Assert.Contains("许可证", told);
                Assert.Equal(0, Reach.Field<RadPageView>(form, "radPageView9").Pages.Count);
            }
        }
    }
}
