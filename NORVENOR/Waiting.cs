using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using LANRANEX;
using TaskFile;

namespace NORVENOR
{
    /// <summary>
    /// Modal progress window. The constructor shows it and returns only when it closes: when a
    /// worker sets stop (Define), when the drive's vendor command ends (VSCSTATUS), or on cancel.
    /// </summary>
    public class Waiting : Telerik.WinControls.UI.RadForm
    {
        private static volatile bool stop_;
        private static volatile int stopThread;
        private static volatile string info_ = "";
        private static volatile int number;
        private static int fileID;

        /// <summary>
        /// True ends the job: workers set it when done, the cancel button sets it to stop them.
        /// The thread that set it last is kept, so the window can tell a worker that has already
        /// finished from a hold set by the caller (Backup_Copy, Restore_all wait while it is true).
        /// </summary>
        public static bool stop
        {
            get { return stop_; }
            set
            {
                stopThread = Thread.CurrentThread.ManagedThreadId;
                stop_ = value;
            }
        }
        public static string Info_
        {
            get { return info_; }
            set { info_ = value; }
        }
        public static int Number
        {
            get { return number; }
            set { number = value; }
        }
        public static ushort FileID
        {
            get { return (ushort)Volatile.Read(ref fileID); }
            set { Volatile.Write(ref fileID, value); }
        }

        private StatusType type;
        private System.Windows.Forms.Timer timer1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Telerik.WinControls.UI.RadButton radButton1;

        public Waiting(StatusType type, Form owner, string title, string info)
        {
            this.type = type;
            Info_ = info;
            // A true left by this thread is the caller's hold or the end of the last job: clear it
            // so the worker runs. A true set by another thread means the worker is already done.
            if (!stop || stopThread == Thread.CurrentThread.ManagedThreadId)
            {
                stop = false;
            }
            InitializeComponent();
            label1.Text = title;
            ShowStatus();
            timer1.Start();
            this.ShowDialog(owner);
            timer1.Stop();
            timer1.Dispose();
            // Whatever closed the window, the job is over.
            stop = true;
        }

        private void InitializeComponent()
        {
            this.timer1 = new System.Windows.Forms.Timer();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            this.timer1.Interval = type == StatusType.VSCSTATUS ? 500 : 100;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.label1.Location = new Point(12, 12);
            this.label1.Size = new Size(296, 20);
            this.label1.Font = new Font(this.Font, FontStyle.Bold);
            this.label2.Location = new Point(12, 40);
            this.label2.Size = new Size(296, 20);
            this.label3.Location = new Point(12, 64);
            this.label3.Size = new Size(296, 20);
            this.radButton1.Location = new Point(228, 92);
            this.radButton1.Size = new Size(80, 24);
            this.radButton1.Text = "取消";
            this.radButton1.Click += new EventHandler(this.radButton1_Click);
            this.ClientSize = new Size(320, 126);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.radButton1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Waiting";
            this.ResumeLayout(false);
        }

        private void ShowStatus()
        {
            if (type == StatusType.VSCSTATUS)
            {
                label2.Text = Info_ + "Test 0x" + BASE.sv.CurTest.ToString("X") + "  LBA 0x" + BASE.sv.CurLBA.ToString("X");
                label3.Text = "Progress " + BASE.sv.BGProgress.ToString();
            }
            else
            {
                label2.Text = Info_ + "0x" + FileID.ToString("X");
                label3.Text = "剩余 " + Number.ToString();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (type == StatusType.VSCSTATUS && !stop)
            {
                // The drive runs the command on its own; it is done once the test-enable flag clears
                // or the status can no longer be read.
                if (!BASE.LanranexStatus() || (BASE.sv.StatusFlg1 & (uint)Base.TestFlags.eCmdTestEn) == 0)
                {
                    stop = true;
                }
            }
            if (stop)
            {
                timer1.Stop();
                this.Close();
                return;
            }
            ShowStatus();
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            stop = true;
        }
    }
}
