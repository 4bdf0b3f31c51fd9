/*
 * Shows a borderless modal dialog that reads the drive's common log through Adv and lets the user
 * edit the abort and power-recovery records. The constructor builds the controls, runs the reload
 * handler through the "Get Common Log" button and then blocks in ShowDialog. That handler fills
 * two lists and two groups of text boxes. The Set handlers parse those same boxes back with
 * BASE.ConvertText and write them through Adv. The Clr handlers write zeros, and "Clear Common
 * Log" clears the file through RDWRResFile and then reloads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LANRANEX;

namespace NORVENOR
{
    /// <summary>
    /// Dialog over the drive's common test log: per-test counts and times, defects per head, and
    /// the last abort error and power-loss recovery values.
    /// </summary>
    public class CommLogView : Telerik.WinControls.UI.RadForm
    {
        #region Initialize()

        public CommLogView()
        {
            // Both cursor settings cover InitializeComponent and the first load. They are reset
            // before ShowDialog so the open dialog shows the normal cursor.
            UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            InitializeComponent();
            // The first load runs before the dialog is shown, so the lists are already filled when
            // it opens.
            this.radButton82.PerformClick();
            UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
            // ShowDialog blocks inside the constructor, so creating this form returns only after
            // the user closes it.
            ShowDialog();
        }

        #endregion

        #region UI Event control

        /// <summary>
        /// Reloads everything from the drive. The lists are emptied first so repeated loads don't
        /// stack rows.
        /// </summary>
        private void radButton82_Click(object sender, EventArgs e)
        {
            radListView13.Items.Clear();
            radListView14.Items.Clear();

            // Common Log
            var cmlog = Adv.PTMLogStep();
            // A null result from PTMLogStep skips only the test rows; the defect, abort and
            // recovery sections still load.
            if (cmlog != null)
            {
                for (int i = 0; i < cmlog.Length; i++)
                {
                    // The descriptor is looked up for each row's TestID and becomes the sixth
                    // column.
                    string func = IBI.GetFunctionDescriptors(cmlog[i].TestID);
                    try
                    {
                        // A descriptor that parses as a whole number is shown as "Unknow". Any
                        // other text, or a number beyond Int32, throws and is kept. A null
                        // descriptor converts to 0 and also becomes "Unknow".
                        Convert.ToInt32(func);
                        func = "Unknow";
                    }
                    catch { }
                    // Times are in seconds, shown as days.hh:mm:ss, e.g. 90061 becomes
                    // "1.01:01:01".
                    this.radListView13.Items.Add("0x" + cmlog[i].TestID.ToString("X"),
                        "0x" + cmlog[i].TotalCount.ToString("X"),
                        "0x" + cmlog[i].OKCount.ToString("X"),
                        TimeSpan.FromSeconds(cmlog[i].TotalTime).ToString("d\\.hh\\:mm\\:ss"),
                        TimeSpan.FromSeconds(cmlog[i].OKTime).ToString("d\\.hh\\:mm\\:ss"), func);
                }
            }

            // Defect Count
            var dftc = Adv.DefectCount();
            // Row i shows Head[i] for heads 0 to HeadCount - 1.
            if (dftc.HeadCount > 0)
            {
                // Head must hold at least HeadCount entries, or indexing Head[i] throws.
                for (int i = 0; i < dftc.HeadCount; i++)
                    this.radListView14.Items.Add(i.ToString(), dftc.Head[i].ToString());
            }

            // AbCode, TestID and TestStatus are shown as uppercase hex with a 0x prefix, e.g. an
            // AbCode of 26 shows as "0x1A".
            LANRANEX.Adv.AbortCode abc = LANRANEX.Adv.GetAbortCode();
            if (abc.Ava)
            {
                radTextBox200.Text = "0x" + abc.AbCode.ToString("X");
                radTextBox201.Text = "0x" + abc.TestID.ToString("X");
                radTextBox202.Text = "0x" + abc.TestStatus.ToString("X");
            }
            else
            {
                // The boxes are blanked when no abort code is available, so values from an earlier
                // load don't remain.
                radTextBox200.Text = "";
                radTextBox201.Text = "";
                radTextBox202.Text = "";
            }

            // pwr is passed by ref, so GetPWRCode fills this instance in place.
            LANRANEX.Adv.PWRecovery pwr = new LANRANEX.Adv.PWRecovery();
            // The pwr fields are shown only when GetPWRCode returns true.
            if (LANRANEX.Adv.GetPWRCode(ref pwr))
            {
                // Each recovery field is shown as 0x plus uppercase hex, e.g. a Head of 3 shows as
                // "0x3".
                radTextBox29.Text = "0x" + pwr.PrmTestID.ToString("X");
                radTextBox196.Text = "0x" + pwr.Head.ToString("X");
                radTextBox197.Text = "0x" + pwr.PrmClusterID.ToString("X");
                radTextBox198.Text = "0x" + pwr.PrmCylID.ToString("X");
                radTextBox199.Text = "0x" + pwr.PrmLastLBA.ToString("X");
            }
            else
            {
                radTextBox29.Text = "";
                radTextBox196.Text = "";
                radTextBox197.Text = "";
                radTextBox198.Text = "";
                radTextBox199.Text = "";
            }
        }

        /// <summary>
        /// The form has no border, so this image is its close control.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Closing ends the modal loop, so the constructor's ShowDialog call returns.
            this.Close();
        }

        private void radButton131_Click(object sender, EventArgs e)
        {
            // The CommLog flag is cast to ushort. It is the same flag the abort Set handler checks
            // with rdfl.
            RDWRResFile.ClrFile((ushort)RDWRResFile.BasicFlag.CommLog);
            // Reloads so the lists match the cleared file.
            this.radButton82.PerformClick();
        }

        private void radButton129_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the call, which runs on the UI thread.
            this.radButton129.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
            // All three abort fields are written as zero. The text boxes keep their old text until
            // the next load.
            LANRANEX.Adv.SetAbortCode(0, 0, 0);
            this.radButton129.UseWaitCursor = false;
            this.Cursor = Cursors.Default;
        }

        private void radButton17_Click(object sender, EventArgs e)
        {
            // When rdfl returns false the handler does nothing and shows no message.
            try
            {
                // The abort code is written only when rdfl returns true for the CommLog flag.
                if (LANRANEX.RDWRResFile.rdfl((ushort)LANRANEX.RDWRResFile.BasicFlag.CommLog))
                {
                    byte abortCode = checked((byte)LANRANEX.BASE.ConvertText(this.radTextBox200.Text));
                    byte testID = checked((byte)LANRANEX.BASE.ConvertText(this.radTextBox201.Text));
                    // The outer cast to short sits outside checked, so in the default unchecked
                    // context a status of 65535 becomes -1. The values 0 to 32767 pass through
                    // unchanged.
                    short testStatus = (short)checked((ushort)LANRANEX.BASE.ConvertText(this.radTextBox202.Text));
                    // If any of the three fields fails to parse (-1) or does not fit, the cast
                    // throws, SetAbortCode is never reached and the user is told.
                    LANRANEX.Adv.SetAbortCode(abortCode, testID, testStatus);
                }
            }
            catch
            {
                // The bare catch also catches exceptions from rdfl or SetAbortCode, and they show
                // this same message.
                Telerik.WinControls.RadMessageBox.Show("Invalid value, nothing was written.", "Error", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
        }

        private void radButton130_Click(object sender, EventArgs e)
        {
            this.radButton130.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
            // All five recovery fields are written as zero on the drive. The boxes are not
            // refreshed, so a reload is needed to see the zeros.
            LANRANEX.Adv.SetPWRecovery(0, 0, 0, 0, 0);
            this.radButton130.UseWaitCursor = false;
            this.Cursor = Cursors.Default;
        }

        private void radButton89_Click(object sender, EventArgs e)
        {
            try
            {
                // The fields are narrowed to byte, byte, UInt16, UInt32 and UInt32 before the
                // write. A field that fails to parse (-1) or does not fit skips SetPWRecovery and
                // the user is told.
                byte testID = checked((byte)LANRANEX.BASE.ConvertText(this.radTextBox29.Text));
                // Head, like TestID, must be 0 to 255. ClusterID must be 0 to 65535, so 70000
                // throws. CylID and LastLBA must be 0 to 4294967295, and a negative value throws
                // for all of them.
                byte head = checked((byte)LANRANEX.BASE.ConvertText(this.radTextBox196.Text));
                UInt16 clusterID = checked((UInt16)LANRANEX.BASE.ConvertText(this.radTextBox197.Text));
                UInt32 cylID = checked((UInt32)LANRANEX.BASE.ConvertText(this.radTextBox198.Text));
                UInt32 lastLBA = checked((UInt32)LANRANEX.BASE.ConvertText(this.radTextBox199.Text));
                // This line is reached only after all five conversions succeed, so a partial
                // record is never written.
                LANRANEX.Adv.SetPWRecovery(testID, head, clusterID, cylID, lastLBA);
            }
            catch
            {
                // Exceptions from SetPWRecovery land here too, and they show the same message as a
                // bad field.
                Telerik.WinControls.RadMessageBox.Show("Invalid value, nothing was written.", "Error", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose with a container
            // present; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommLogView));
            this.radButton89 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox58 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButton130 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox199 = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox198 = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox197 = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox196 = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox29 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel380 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel381 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel379 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel378 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel377 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox56 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButton129 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox202 = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox201 = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox200 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton17 = new Telerik.WinControls.UI.RadButton();
            this.radLabel398 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel396 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel394 = new Telerik.WinControls.UI.RadLabel();
            this.radButton131 = new Telerik.WinControls.UI.RadButton();
            this.radButton82 = new Telerik.WinControls.UI.RadButton();
            this.radListView14 = new Telerik.WinControls.UI.RadListView();
            this.radListView13 = new Telerik.WinControls.UI.RadListView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.radButton89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox58)).BeginInit();
            this.radGroupBox58.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox199)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox198)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox197)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox196)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel380)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel381)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel379)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel378)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel377)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox56)).BeginInit();
            this.radGroupBox56.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox202)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox201)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel398)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel396)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel394)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton131)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton89
            // 
            this.radButton89.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radButton89.Location = new System.Drawing.Point(129, 0);
            this.radButton89.Name = "radButton89";
            this.radButton89.Size = new System.Drawing.Size(65, 16);
            this.radButton89.TabIndex = 47;
            this.radButton89.Text = "Set Value";
            this.radButton89.ThemeName = "Office2010Silver";
            this.radButton89.Click += new System.EventHandler(this.radButton89_Click);
            // 
            // radGroupBox58
            // 
            this.radGroupBox58.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox58.Controls.Add(this.radButton130);
            this.radGroupBox58.Controls.Add(this.radButton89);
            this.radGroupBox58.Controls.Add(this.radTextBox199);
            this.radGroupBox58.Controls.Add(this.radTextBox198);
            this.radGroupBox58.Controls.Add(this.radTextBox197);
            this.radGroupBox58.Controls.Add(this.radTextBox196);
            this.radGroupBox58.Controls.Add(this.radTextBox29);
            this.radGroupBox58.Controls.Add(this.radLabel380);
            this.radGroupBox58.Controls.Add(this.radLabel381);
            this.radGroupBox58.Controls.Add(this.radLabel379);
            this.radGroupBox58.Controls.Add(this.radLabel378);
            this.radGroupBox58.Controls.Add(this.radLabel377);
            this.radGroupBox58.FooterImageIndex = -1;
            this.radGroupBox58.FooterImageKey = "";
            this.radGroupBox58.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox58.HeaderImageIndex = -1;
            this.radGroupBox58.HeaderImageKey = "";
            this.radGroupBox58.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox58.HeaderText = "IBIPwrRec";
            this.radGroupBox58.Location = new System.Drawing.Point(679, 201);
            this.radGroupBox58.Name = "radGroupBox58";
            this.radGroupBox58.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            // 
            // 
            // 
            this.radGroupBox58.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox58.Size = new System.Drawing.Size(194, 137);
            this.radGroupBox58.TabIndex = 46;
            this.radGroupBox58.Text = "IBIPwrRec";
            // 
            // radButton130
            // 
            this.radButton130.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radButton130.Location = new System.Drawing.Point(63, 0);
            this.radButton130.Name = "radButton130";
            this.radButton130.Size = new System.Drawing.Size(65, 16);
            this.radButton130.TabIndex = 42;
            this.radButton130.Text = "Clr Value";
            this.radButton130.ThemeName = "Office2010Silver";
            this.radButton130.Click += new System.EventHandler(this.radButton130_Click);
            // 
            // radTextBox199
            // 
            this.radTextBox199.Location = new System.Drawing.Point(103, 104);
            this.radTextBox199.Name = "radTextBox199";
            this.radTextBox199.Size = new System.Drawing.Size(74, 18);
            this.radTextBox199.TabIndex = 37;
            this.radTextBox199.TabStop = false;
            // 
            // radTextBox198
            // 
            this.radTextBox198.Location = new System.Drawing.Point(103, 84);
            this.radTextBox198.Name = "radTextBox198";
            this.radTextBox198.Size = new System.Drawing.Size(74, 18);
            this.radTextBox198.TabIndex = 36;
            this.radTextBox198.TabStop = false;
            // 
            // radTextBox197
            // 
            this.radTextBox197.Location = new System.Drawing.Point(103, 64);
            this.radTextBox197.Name = "radTextBox197";
            this.radTextBox197.Size = new System.Drawing.Size(74, 18);
            this.radTextBox197.TabIndex = 35;
            this.radTextBox197.TabStop = false;
            // 
            // radTextBox196
            // 
            this.radTextBox196.Location = new System.Drawing.Point(103, 44);
            this.radTextBox196.Name = "radTextBox196";
            this.radTextBox196.Size = new System.Drawing.Size(74, 18);
            this.radTextBox196.TabIndex = 34;
            this.radTextBox196.TabStop = false;
            // 
            // radTextBox29
            // 
            this.radTextBox29.Location = new System.Drawing.Point(103, 24);
            this.radTextBox29.Name = "radTextBox29";
            this.radTextBox29.Size = new System.Drawing.Size(74, 18);
            this.radTextBox29.TabIndex = 33;
            this.radTextBox29.TabStop = false;
            // 
            // radLabel380
            // 
            this.radLabel380.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel380.Location = new System.Drawing.Point(49, 85);
            this.radLabel380.Name = "radLabel380";
            this.radLabel380.Size = new System.Drawing.Size(37, 17);
            this.radLabel380.TabIndex = 31;
            this.radLabel380.Text = "CylID";
            // 
            // radLabel381
            // 
            this.radLabel381.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel381.Location = new System.Drawing.Point(33, 105);
            this.radLabel381.Name = "radLabel381";
            this.radLabel381.Size = new System.Drawing.Size(53, 17);
            this.radLabel381.TabIndex = 32;
            this.radLabel381.Text = "LastLBA";
            // 
            // radLabel379
            // 
            this.radLabel379.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel379.Location = new System.Drawing.Point(28, 65);
            this.radLabel379.Name = "radLabel379";
            this.radLabel379.Size = new System.Drawing.Size(58, 17);
            this.radLabel379.TabIndex = 30;
            this.radLabel379.Text = "ClusterID";
            // 
            // radLabel378
            // 
            this.radLabel378.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel378.Location = new System.Drawing.Point(50, 45);
            this.radLabel378.Name = "radLabel378";
            this.radLabel378.Size = new System.Drawing.Size(36, 17);
            this.radLabel378.TabIndex = 29;
            this.radLabel378.Text = "Head";
            // 
            // radLabel377
            // 
            this.radLabel377.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel377.Location = new System.Drawing.Point(43, 25);
            this.radLabel377.Name = "radLabel377";
            this.radLabel377.Size = new System.Drawing.Size(43, 17);
            this.radLabel377.TabIndex = 28;
            this.radLabel377.Text = "TestID";
            // 
            // radGroupBox56
            // 
            this.radGroupBox56.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox56.Controls.Add(this.radButton129);
            this.radGroupBox56.Controls.Add(this.radTextBox202);
            this.radGroupBox56.Controls.Add(this.radTextBox201);
            this.radGroupBox56.Controls.Add(this.radTextBox200);
            this.radGroupBox56.Controls.Add(this.radButton17);
            this.radGroupBox56.Controls.Add(this.radLabel398);
            this.radGroupBox56.Controls.Add(this.radLabel396);
            this.radGroupBox56.Controls.Add(this.radLabel394);
            this.radGroupBox56.FooterImageIndex = -1;
            this.radGroupBox56.FooterImageKey = "";
            this.radGroupBox56.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox56.HeaderImageIndex = -1;
            this.radGroupBox56.HeaderImageKey = "";
            this.radGroupBox56.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox56.HeaderText = "IBI Abort Err";
            this.radGroupBox56.Location = new System.Drawing.Point(679, 60);
            this.radGroupBox56.Name = "radGroupBox56";
            this.radGroupBox56.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            // 
            // 
            // 
            this.radGroupBox56.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox56.Size = new System.Drawing.Size(194, 105);
            this.radGroupBox56.TabIndex = 45;
            this.radGroupBox56.Text = "IBI Abort Err";
            // 
            // radButton129
            // 
            this.radButton129.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radButton129.Location = new System.Drawing.Point(63, 0);
            this.radButton129.Name = "radButton129";
            this.radButton129.Size = new System.Drawing.Size(65, 16);
            this.radButton129.TabIndex = 44;
            this.radButton129.Text = "Clr Value";
            this.radButton129.ThemeName = "Office2010Silver";
            this.radButton129.Click += new System.EventHandler(this.radButton129_Click);
            // 
            // radTextBox202
            // 
            this.radTextBox202.Location = new System.Drawing.Point(103, 70);
            this.radTextBox202.Name = "radTextBox202";
            this.radTextBox202.Size = new System.Drawing.Size(74, 18);
            this.radTextBox202.TabIndex = 43;
            this.radTextBox202.TabStop = false;
            // 
            // radTextBox201
            // 
            this.radTextBox201.Location = new System.Drawing.Point(103, 50);
            this.radTextBox201.Name = "radTextBox201";
            this.radTextBox201.Size = new System.Drawing.Size(74, 18);
            this.radTextBox201.TabIndex = 42;
            this.radTextBox201.TabStop = false;
            // 
            // radTextBox200
            // 
            this.radTextBox200.Location = new System.Drawing.Point(103, 30);
            this.radTextBox200.Name = "radTextBox200";
            this.radTextBox200.Size = new System.Drawing.Size(74, 18);
            this.radTextBox200.TabIndex = 41;
            this.radTextBox200.TabStop = false;
            // 
            // radButton17
            // 
            this.radButton17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radButton17.Location = new System.Drawing.Point(129, 0);
            this.radButton17.Name = "radButton17";
            this.radButton17.Size = new System.Drawing.Size(65, 16);
            this.radButton17.TabIndex = 40;
            this.radButton17.Text = "Set Value";
            this.radButton17.ThemeName = "Office2010Silver";
            this.radButton17.Click += new System.EventHandler(this.radButton17_Click);
            // 
            // radLabel398
            // 
            this.radLabel398.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel398.Location = new System.Drawing.Point(19, 71);
            this.radLabel398.Name = "radLabel398";
            this.radLabel398.Size = new System.Drawing.Size(67, 17);
            this.radLabel398.TabIndex = 38;
            this.radLabel398.Text = "Test status";
            // 
            // radLabel396
            // 
            this.radLabel396.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel396.Location = new System.Drawing.Point(40, 51);
            this.radLabel396.Name = "radLabel396";
            this.radLabel396.Size = new System.Drawing.Size(46, 17);
            this.radLabel396.TabIndex = 36;
            this.radLabel396.Text = "Test ID";
            // 
            // radLabel394
            // 
            this.radLabel394.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel394.Location = new System.Drawing.Point(20, 31);
            this.radLabel394.Name = "radLabel394";
            this.radLabel394.Size = new System.Drawing.Size(66, 17);
            this.radLabel394.TabIndex = 34;
            this.radLabel394.Text = "Abort code";
            // 
            // radButton131
            // 
            this.radButton131.Location = new System.Drawing.Point(418, 6);
            this.radButton131.Name = "radButton131";
            this.radButton131.Size = new System.Drawing.Size(255, 24);
            this.radButton131.TabIndex = 48;
            this.radButton131.Text = "Clear Common Log";
            this.radButton131.ThemeName = "Office2010Silver";
            this.radButton131.Click += new System.EventHandler(this.radButton131_Click);
            // 
            // radButton82
            // 
            this.radButton82.Location = new System.Drawing.Point(7, 6);
            this.radButton82.Name = "radButton82";
            this.radButton82.Size = new System.Drawing.Size(405, 24);
            this.radButton82.TabIndex = 47;
            this.radButton82.Text = "Get Common Log";
            this.radButton82.ThemeName = "Office2010Silver";
            this.radButton82.Click += new System.EventHandler(this.radButton82_Click);
            // 
            // radListView14
            // 
            this.radListView14.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Head"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "Defect Count")});
            this.radListView14.GroupItemSize = new System.Drawing.Size(200, 20);
            this.radListView14.ItemSize = new System.Drawing.Size(200, 20);
            this.radListView14.Location = new System.Drawing.Point(7, 270);
            this.radListView14.Name = "radListView14";
            this.radListView14.Size = new System.Drawing.Size(666, 109);
            this.radListView14.TabIndex = 5;
            this.radListView14.Text = "radListView14";
            this.radListView14.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            // 
            // radListView13
            // 
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn1 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Test ID");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn2 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "Total Count");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn3 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 2", "OK Count");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn4 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 3", "Total Time");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn5 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 4", "OK Time");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn6 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 5", "Test Descriptor ");
            listViewDetailColumn1.Width = 100F;
            listViewDetailColumn2.Width = 100F;
            listViewDetailColumn3.Width = 100F;
            listViewDetailColumn4.Width = 100F;
            listViewDetailColumn5.Width = 100F;
            listViewDetailColumn6.MaxWidth = 160F;
            listViewDetailColumn6.Width = 160F;
            this.radListView13.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn1,
            listViewDetailColumn2,
            listViewDetailColumn3,
            listViewDetailColumn4,
            listViewDetailColumn5,
            listViewDetailColumn6});
            this.radListView13.GroupItemSize = new System.Drawing.Size(200, 20);
            this.radListView13.ItemSize = new System.Drawing.Size(200, 20);
            this.radListView13.Location = new System.Drawing.Point(7, 36);
            this.radListView13.Name = "radListView13";
            this.radListView13.Size = new System.Drawing.Size(666, 230);
            this.radListView13.TabIndex = 3;
            this.radListView13.Text = "radListView13";
            this.radListView13.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(851, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 49;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = global::NORVENOR.Properties.Resources.ObsaVioLogo;
            this.pictureBox2.Location = new System.Drawing.Point(679, 344);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(194, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 50;
            this.pictureBox2.TabStop = false;
            // 
            // CommLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(879, 386);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.radListView14);
            this.Controls.Add(this.radListView13);
            this.Controls.Add(this.radButton131);
            this.Controls.Add(this.radButton82);
            this.Controls.Add(this.radGroupBox58);
            this.Controls.Add(this.radGroupBox56);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CommLogView";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CommLogView";
            this.ThemeName = "ControlDefault";
            ((System.ComponentModel.ISupportInitialize)(this.radButton89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox58)).EndInit();
            this.radGroupBox58.ResumeLayout(false);
            this.radGroupBox58.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton130)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox199)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox198)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox197)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox196)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel380)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel381)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel379)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel378)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel377)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox56)).EndInit();
            this.radGroupBox56.ResumeLayout(false);
            this.radGroupBox56.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox202)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox201)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox200)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel398)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel396)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel394)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton131)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.UI.RadButton radButton89;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox58;
        private Telerik.WinControls.UI.RadButton radButton130;
        private Telerik.WinControls.UI.RadTextBox radTextBox199;
        private Telerik.WinControls.UI.RadTextBox radTextBox198;
        private Telerik.WinControls.UI.RadTextBox radTextBox197;
        private Telerik.WinControls.UI.RadTextBox radTextBox196;
        /// <summary>
        /// radTextBox29 and radTextBox196 to radTextBox199 hold the recovery TestID, Head,
        /// ClusterID, CylID and LastLBA, in that order. Load and Set both use these boxes.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radTextBox29;
        private Telerik.WinControls.UI.RadLabel radLabel380;
        private Telerik.WinControls.UI.RadLabel radLabel381;
        private Telerik.WinControls.UI.RadLabel radLabel379;
        private Telerik.WinControls.UI.RadLabel radLabel378;
        private Telerik.WinControls.UI.RadLabel radLabel377;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox56;
        private Telerik.WinControls.UI.RadButton radButton129;
        private Telerik.WinControls.UI.RadTextBox radTextBox202;
        private Telerik.WinControls.UI.RadTextBox radTextBox201;
        /// <summary>
        /// radTextBox200 to radTextBox202 hold the abort code, test ID and test status. The abort
        /// Set handler reads them back.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radTextBox200;
        private Telerik.WinControls.UI.RadButton radButton17;
        private Telerik.WinControls.UI.RadLabel radLabel398;
        private Telerik.WinControls.UI.RadLabel radLabel396;
        private Telerik.WinControls.UI.RadLabel radLabel394;
        private Telerik.WinControls.UI.RadButton radButton131;
        /// <summary>
        /// The constructor and the clear handler both call PerformClick on this button, so its
        /// Click handler is the single reload path.
        /// </summary>
        private Telerik.WinControls.UI.RadButton radButton82;
        private Telerik.WinControls.UI.RadListView radListView14;
        /// <summary>
        /// One row is added here per log step, with six columns. radListView14 gets one row per
        /// head.
        /// </summary>
        private Telerik.WinControls.UI.RadListView radListView13;
        /// <summary>
        /// The form has no border, so this image's click handler is what closes it.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;

        #endregion

    }
}
