/*
 * Runs the main window of a Windows Forms tool built on Telerik controls. It shows ATA task-file
 * registers, lets the window be dragged by its title bar, styles its grids and shows yes/no and
 * self-test prompts. The constructor loads the shared FID tables once, builds the controls, points
 * BASE at the log box and starts a background thread. That thread reads the registers through Base
 * about every half second and pushes them onto labels through BeginInvoke, as hex text and as
 * single status bits. The thread pauses while the static StopPollStatus flag is set and ends after
 * the form is disposed. Each StyleGridView method gives one grid the same alternating rows and
 * gradient header.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FamilyID;
using TaskFile;
using LANRANEX;
using License;
using ErrorCode;
using Telerik.WinControls;
using VerifySectors;

namespace NORVENOR
{
    public partial class Form1 : Form
    {
        private static BackgroundWorker bw;
        public static Telerik.WinControls.RadMessageIcon messageIcon;
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private Telerik.WinControls.UI.Docking.RadDock radDock1;
        private Telerik.WinControls.UI.Docking.DocumentWindow documentWindow1;
        private Telerik.WinControls.UI.Docking.ToolTabStrip toolTabStrip1;
        private Telerik.WinControls.UI.Docking.ToolWindow toolWindow1;
        private Telerik.WinControls.UI.RadTreeView ATA_Controler_TreeView;
        private Telerik.WinControls.UI.Docking.DocumentContainer documentContainer1;
        private Telerik.WinControls.UI.Docking.DocumentTabStrip documentTabStrip1;
        private Telerik.WinControls.UI.RadLabel radLabel77;
        private Telerik.WinControls.UI.RadLabel radLabel78;
        private Telerik.WinControls.UI.RadLabel radLabel79;
        private Telerik.WinControls.UI.RadLabel radLabel80;
        private Telerik.WinControls.UI.RadLabel radLabel81;
        private Telerik.WinControls.UI.RadLabel radLabel82;
        private Telerik.WinControls.UI.RadLabel radLabel83;
        private Telerik.WinControls.UI.RadLabel radLabel84;
        private Telerik.WinControls.UI.RadLabel radLabel85;
        private Telerik.WinControls.UI.RadLabel radLabel86;
        private Telerik.WinControls.UI.RadLabel radLabel87;
        private Telerik.WinControls.UI.RadLabel radLabel88;
        private Telerik.WinControls.UI.RadLabel radLabel89;
        private Telerik.WinControls.UI.RadLabel radLabel90;
        private Telerik.WinControls.UI.RadLabel radLabel91;
        private Telerik.WinControls.UI.RadLabel radLabel92;
        private Telerik.WinControls.UI.RadLabel radLabel71;
        private Telerik.WinControls.UI.RadLabel radLabel72;
        private Telerik.WinControls.UI.RadLabel radLabel69;
        private Telerik.WinControls.UI.RadLabel radLabel70;
        /// <summary>
        /// Shows bit 3 of the status byte as "0" or "1". The poll thread rewrites it about twice a
        /// second, so any text other code puts here is replaced on the next pass.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel DRQLabel;
        private Telerik.WinControls.UI.RadLabel radLabel68;
        /// <summary>
        /// Shows bit 6 of the status byte as "0" or "1", taken from the same snapshot as the other
        /// status bit labels so all of them describe one read.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel DRDYLabel;
        private Telerik.WinControls.UI.RadLabel radLabel66;
        /// <summary>
        /// Shows bit 0 of the status byte as "0" or "1"; the poll thread masks it with "&amp; 1"
        /// and needs no shift.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel ErrLabel;
        private Telerik.WinControls.UI.RadLabel radLabel64;
        private Telerik.WinControls.UI.RadLabel radLabel61;
        private Telerik.WinControls.UI.RadLabel radLabel62;
        /// <summary>
        /// Shows bit 7 of the status byte, the highest bit, as "0" or "1"; a status of 0x80 or more
        /// makes it read "1".
        /// </summary>
        private Telerik.WinControls.UI.RadLabel BSYLabel;
        private Telerik.WinControls.UI.RadLabel radLabel60;
        private Telerik.WinControls.UI.RadLabel radLabel42;
        private Telerik.WinControls.UI.RadLabel radLabel43;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        /// <summary>
        /// L1 to L7 each show one bit of the FR byte, bit n on label Ln. Bit 0 of that byte has no
        /// label of its own and is seen only inside the hex text of FrLabel.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel L6;
        private Telerik.WinControls.UI.RadLabel radLabel74;
        /// <summary>
        /// FrLabel through CmdLabel show raw register bytes as "0x" plus upper-case hex without
        /// padding, so a byte of 5 reads "0x5" and 171 reads "0xAB".
        /// </summary>
        private Telerik.WinControls.UI.RadLabel FrLabel;
        private Telerik.WinControls.UI.RadLabel SCLabel;
        private Telerik.WinControls.UI.RadLabel SNLabel;
        private Telerik.WinControls.UI.RadLabel CLLabel;
        private Telerik.WinControls.UI.RadLabel CHLabel;
        private Telerik.WinControls.UI.RadLabel DHLabel;
        /// <summary>
        /// Shows the byte read from the CMD register. This is the same byte whose bits feed
        /// BSYLabel, DRDYLabel, DRQLabel and ErrLabel, so the text and the bit labels always agree.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel CmdLabel;
        private Telerik.WinControls.UI.RadLabel L7;
        private Telerik.WinControls.UI.RadLabel radLabel45;
        private Telerik.WinControls.UI.RadLabel L5;
        private Telerik.WinControls.UI.RadLabel radLabel41;
        private Telerik.WinControls.UI.RadLabel L4;
        private Telerik.WinControls.UI.RadLabel radLabel39;
        private Telerik.WinControls.UI.RadLabel L3;
        private Telerik.WinControls.UI.RadLabel radLabel37;
        private Telerik.WinControls.UI.RadLabel L2;
        private Telerik.WinControls.UI.RadLabel radLabel35;
        private Telerik.WinControls.UI.RadLabel L1;
        private Telerik.WinControls.UI.RadLabel radLabel33;
        private Telerik.WinControls.UI.RadLabel radLabel27;
        private Telerik.WinControls.UI.RadLabel radLabel31;
        /// <summary>
        /// The constructor replaces this worker with a new one. That worker is never started with
        /// RunWorkerAsync: it only carries the cancellation request that ends the polling thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker RefreshATA_TaskRegister;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.Docking.ToolTabStrip toolTabStrip2;
        private Telerik.WinControls.UI.Docking.ToolWindow toolWindow2;
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage PST_PageView;
        private System.Data.DataSet dataSet1;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataTable dataTable4;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataTable dataTable5;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn30;
        private System.Data.DataTable dataTable6;
        private System.Data.DataColumn dataColumn31;
        private System.Data.DataColumn dataColumn32;
        private System.Data.DataColumn dataColumn33;
        private System.Data.DataTable dataTable7;
        private System.Data.DataColumn dataColumn37;
        private System.Data.DataColumn dataColumn38;
        private System.Data.DataTable dataTable8;
        private System.Data.DataColumn dataColumn39;
        private System.Data.DataColumn dataColumn40;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox13;
        private Telerik.WinControls.UI.RadButton radButton71;
        private Telerik.WinControls.UI.RadButton radButton70;
        /// <summary>
        /// Eighth value written by the poll thread, from the RSTAT register, in the same "0x" hex
        /// form as the other register labels.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel RSTATLabel;
        private Telerik.WinControls.UI.RadListView radListView1;
        private Telerik.WinControls.UI.RadListView radListView2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Telerik.WinControls.UI.RadTitleBar radTitleBar1;
        private System.ComponentModel.BackgroundWorker SelfTest;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox18;
        private Telerik.WinControls.UI.RadButton radButton11;
        private Telerik.WinControls.UI.RadLabel radLabel390;
        private Telerik.WinControls.UI.RadTextBox radTextBox192;
        private Telerik.WinControls.UI.RadLabel radLabel57;
        private Telerik.WinControls.UI.RadLabel radLabel67;
        private Telerik.WinControls.UI.RadLabel radLabel389;
        private Telerik.WinControls.UI.RadLabel radLabel388;
        private Telerik.WinControls.UI.RadTextBox radTextBox37;
        private Telerik.WinControls.UI.RadTextBox radTextBox191;
        private Telerik.WinControls.UI.RadTextBox radTextBox190;
        private Telerik.WinControls.UI.RadTextBox radTextBox31;
        private Telerik.WinControls.UI.RadLabel radLabel395;
        private Telerik.WinControls.UI.RadLabel radLabel392;
        private Telerik.WinControls.UI.RadTextBox radTextBox194;
        private Telerik.WinControls.UI.RadTextBox radTextBox211;
        private Telerik.WinControls.UI.RadLabel radLabel58;
        private Telerik.WinControls.UI.RadTextBox radTextBox32;
        private Telerik.WinControls.UI.RadLabel radLabel59;
        private Telerik.WinControls.UI.RadTextBox radTextBox34;
        private Telerik.WinControls.UI.RadTextBox radTextBox195;
        private Telerik.WinControls.UI.RadLabel radLabel393;
        private Telerik.WinControls.UI.RadTextBox radTextBox193;
        private Telerik.WinControls.UI.RadLabel radLabel391;
        private Telerik.WinControls.UI.RadTextBox radTextBox189;
        private Telerik.WinControls.UI.RadLabel radLabel387;
        private Telerik.WinControls.UI.RadTextBox radTextBox185;
        private Telerik.WinControls.UI.RadLabel radLabel370;
        private Telerik.WinControls.UI.RadTextBox radTextBox36;
        private Telerik.WinControls.UI.RadLabel radLabel65;
        private Telerik.WinControls.UI.RadTextBox radTextBox35;
        private Telerik.WinControls.UI.RadLabel radLabel63;
        private Telerik.WinControls.UI.RadTextBox radTextBox33;
        private Telerik.WinControls.UI.RadLabel radLabel55;
        private Telerik.WinControls.UI.RadLabel radLabel54;
        private Telerik.WinControls.UI.RadLabel radLabel53;
        private Telerik.WinControls.UI.RadTextBox radTextBox28;
        private Telerik.WinControls.UI.RadTextBox radTextBox30;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private Telerik.WinControls.UI.RadButton radButton9;
        private Telerik.WinControls.UI.RadButton radButton8;
        private Telerik.WinControls.UI.RadListView radListView3;
        private Telerik.WinControls.UI.RadButton radButton7;
        private Telerik.WinControls.UI.RadButton radButton49;
        private Telerik.WinControls.UI.RadButton radButton12;
        private Telerik.WinControls.UI.RadButton radButton117;
        private Telerik.WinControls.UI.RadButton radButton115;
        private Telerik.WinControls.UI.RadButton radButton113;
        private Telerik.WinControls.UI.RadButton radButton119;
        private Telerik.WinControls.UI.RadGridView radGridView14;
        private Telerik.WinControls.UI.RadButton radButton19;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox5;
        private Telerik.WinControls.UI.RadButton radButton166;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox106;
        private Telerik.WinControls.UI.RadButton radButton3;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox3;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox1;
        private Telerik.WinControls.Themes.Office2007SilverTheme office2007SilverTheme1;
        private Telerik.WinControls.UI.RadButton radButton5;
        private Telerik.WinControls.UI.RadButton radButton4;
        private Telerik.WinControls.UI.RadButton radButton14;
        private Telerik.WinControls.UI.RadButton radButton13;
        private Telerik.WinControls.UI.RadButton radButton10;
        private Telerik.WinControls.UI.RadButton radButton6;
        private Telerik.WinControls.UI.RadButton radButton15;
        private Telerik.WinControls.UI.RadButton radButton16;
        private Telerik.WinControls.UI.RadSeparator radSeparator3;
        private Telerik.WinControls.UI.RadSeparator radSeparator2;
        private Telerik.WinControls.UI.RadSeparator radSeparator1;
        private Telerik.WinControls.UI.RadTextBox radTextBox3;
        private Telerik.WinControls.UI.RadTextBox radTextBox2;
        private Telerik.WinControls.UI.RadTextBox radTextBox4;
        private Telerik.WinControls.UI.RadLabel radLabel175;
        private Telerik.WinControls.UI.RadLabel radLabel176;
        private Telerik.WinControls.UI.RadLabel radLabel173;
        private Telerik.WinControls.UI.RadLabel radLabel174;
        /// <summary>
        /// Log box handed to BASE.tx in the constructor. Like every WinForms control it may only be
        /// changed on the UI thread, so writes from a worker thread have to be marshalled there.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadButton radButton21;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox8;
        private Telerik.WinControls.UI.RadSplitButton radSplitButton1;
        private Telerik.WinControls.UI.RadDropDownList radDropDownList1;
        private Telerik.WinControls.UI.RadDropDownList radDropDownList3;
        private Telerik.WinControls.UI.RadButton radButton22;
        private Telerik.WinControls.UI.RadSplitButton radSplitButton2;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem3;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem4;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem5;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem1;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem3;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadMultiColumnComboBox radMultiColumnComboBox1;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox5;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox4;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox6;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox7;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox6;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox81;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox82;
        private Telerik.WinControls.UI.RadButton radButton17;
        private Telerik.WinControls.UI.RadButton radButton20;
        private Telerik.WinControls.UI.RadButton radButton23;
        private Telerik.WinControls.UI.RadTextBox radTextBox212;
        private Telerik.WinControls.UI.RadTextBox radTextBox214;
        private Telerik.WinControls.UI.RadButton radButton24;
        private Telerik.WinControls.UI.RadTextBox radTextBox213;
        private Telerik.WinControls.UI.RadPageView radPageView9;
        private Telerik.WinControls.UI.RadGridView radGridView1;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn34;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox8;
        private System.Data.DataColumn dataColumn35;
        private System.Data.DataColumn dataColumn36;
        private System.Data.DataColumn dataColumn41;
        private Telerik.WinControls.UI.RadPageView radPageView2;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage2;
        private Telerik.WinControls.UI.RadSplitButton radSplitButton4;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage4;
        private System.Data.DataColumn dataColumn42;
        private System.Data.DataColumn dataColumn43;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem12;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem13;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem14;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox7;
        private Telerik.WinControls.UI.RadButton radButton26;
        private Telerik.WinControls.UI.RadButton radButton25;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton1;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton2;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox9;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton3;
        private Telerik.WinControls.UI.RadButton radButton27;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton5;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton4;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox9;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox10;
        private Telerik.WinControls.UI.RadButton radButton30;
        private Telerik.WinControls.UI.RadButton radButton28;
        private Telerik.WinControls.UI.RadButton radButton29;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton7;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton6;
        private Telerik.WinControls.UI.RadListView radListView7;
        private Telerik.WinControls.UI.RadTextBox radTextBox38;
        private Telerik.WinControls.UI.RadListView radListView5;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage5;
        private Telerik.WinControls.UI.RadButton radButton18;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox11;
        private Telerik.WinControls.UI.RadButton radButton33;
        private Telerik.WinControls.UI.RadButton radButton32;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Telerik.WinControls.UI.RadButton radButton31;
        private Telerik.WinControls.UI.RadContextMenu radContextMenu1;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem7;
        private Telerik.WinControls.UI.RadContextMenuManager radContextMenuManager1;
        private Telerik.WinControls.UI.RadButton radButton34;
        private Telerik.WinControls.UI.RadButton radButton35;
        private Telerik.WinControls.UI.RadPageView radPageView3;
        private Telerik.WinControls.UI.RadButton radButton36;
        private Telerik.WinControls.UI.RadTextBox radTextBox7;
        private Telerik.WinControls.UI.RadTextBox radTextBox6;
        private Telerik.WinControls.UI.RadTextBox radTextBox5;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private Telerik.WinControls.UI.RadButton radButton37;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox12;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox14;
        private Telerik.WinControls.UI.RadButton radButton38;
        private Telerik.WinControls.UI.RadButton radButton39;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton10;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton11;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton12;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox15;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Telerik.WinControls.UI.RadButton radButton40;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton9;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton8;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox2;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem6;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem8;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem9;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem10;
        private Telerik.WinControls.UI.RadButton radButton41;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox16;
        private Telerik.WinControls.UI.RadButton radButton148;
        private Telerik.WinControls.UI.RadButton radButton135;
        private Telerik.WinControls.UI.RadButton radButton134;
        private Telerik.WinControls.UI.RadButton radButton132;
        private Telerik.WinControls.UI.RadPageView radPageView4;
        private Telerik.WinControls.UI.RadListView radListView4;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox17;
        private Telerik.WinControls.UI.RadButton radButton42;
        private Telerik.WinControls.UI.RadButton radButton43;
        private Telerik.WinControls.UI.RadButton radButton44;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox19;
        private Telerik.WinControls.UI.RadButton radButton46;
        private Telerik.WinControls.UI.RadButton radButton45;
        private System.Windows.Forms.Timer timer1;
        private Telerik.WinControls.UI.RadButton radButton47;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage3;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox20;
        private Telerik.WinControls.UI.RadButton radButton50;
        private Telerik.WinControls.UI.RadButton radButton48;
        private Telerik.WinControls.UI.RadDropDownList radDropDownList2;
        private Telerik.WinControls.UI.RadTextBox radTextBox8;
        private Telerik.WinControls.UI.RadTextBox radTextBox10;
        private Telerik.WinControls.UI.RadTextBox radTextBox9;
        private Telerik.WinControls.UI.RadButton DestrokeButton;
        private Telerik.WinControls.UI.RadButton ViewLBAs;
        private Telerik.WinControls.UI.RadButton ViewSNButton;
        private Telerik.WinControls.UI.RadButton radButton51;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox23;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox20;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox19;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox18;
        private Telerik.WinControls.UI.RadButton radButton52;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox24;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox17;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox10;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox16;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox11;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox15;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox12;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox14;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox13;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox22;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox21;
        private Telerik.WinControls.UI.RadDropDownList radDropDownList4;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox25;
        private Telerik.WinControls.UI.RadButton radButton53;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage6;
        private Telerik.WinControls.UI.RadPageView radPageView5;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage7;
        private Telerik.WinControls.UI.RadButton radButton54;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox60;
        private Telerik.WinControls.UI.RadGridView radGridView11;
        private Telerik.WinControls.UI.RadGridView radGridView4;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage8;
        private Telerik.WinControls.UI.RadButton radButton55;
        private Telerik.WinControls.UI.RadButton radButton56;
        private Telerik.WinControls.UI.RadButton radButton57;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox61;
        private Telerik.WinControls.UI.RadLabel radLabel375;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox24;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox23;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox22;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox21;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox25;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox26;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox27;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox27;
        private Telerik.WinControls.UI.RadButton radButton60;
        private Telerik.WinControls.UI.RadButton radButton59;
        private Telerik.WinControls.UI.RadButton radButton58;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox26;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox29;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox64;
        private Telerik.WinControls.UI.RadTextBox radTextBox41;
        private Telerik.WinControls.UI.RadListView radListView8;
        private Telerik.WinControls.UI.RadButton radButton62;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox63;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox28;
        private Telerik.WinControls.UI.RadTextBox radTextBox46;
        private Telerik.WinControls.UI.RadTextBox radTextBox42;
        private Telerik.WinControls.UI.RadSeparator radSeparator5;
        private Telerik.WinControls.UI.RadTextBox radTextBox45;
        private Telerik.WinControls.UI.RadButton radButton63;
        private Telerik.WinControls.UI.RadTextBox radTextBox43;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox28;
        private Telerik.WinControls.UI.RadButton radButton61;
        private Telerik.WinControls.UI.RadDropDownList radDropDownList15;
        private Telerik.WinControls.UI.RadTextBox radTextBox11;
        private Telerik.WinControls.UI.RadButton radButton64;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage9;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage10;
        private Telerik.WinControls.UI.RadPageView radPageView6;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage11;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox31;
        private Telerik.WinControls.UI.RadButton PhysicalParmetersButton1;
        private Telerik.WinControls.UI.RadListView radListView6;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage12;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox96;
        private Telerik.WinControls.UI.RadDropDownList radDropDownList5;
        private Telerik.WinControls.UI.RadButton radButton153;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox98;
        private Telerik.WinControls.UI.RadGridView radGridView2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox32;
        private Telerik.WinControls.UI.RadTextBox radTextBox215;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage13;
        private Telerik.WinControls.UI.RadButton radButton150;
        private Telerik.WinControls.UI.RadGridView radGridView17;
        private Telerik.WinControls.UI.RadTextBox radTextBox50;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage14;
        private System.Windows.Forms.PictureBox pictureBox10;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox36;
        private Telerik.WinControls.UI.RadButton radButton81;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox37;
        private Telerik.WinControls.UI.RadLabel radLabel131;
        private Telerik.WinControls.UI.RadProgressBar radProgressBar3;
        private Telerik.WinControls.UI.RadLabel radLabel130;
        private Telerik.WinControls.UI.RadTextBox radTextBox14;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox93;
        private Telerik.WinControls.UI.RadLabel radLabel132;
        private Telerik.WinControls.UI.RadListView radListView9;
        private Telerik.WinControls.UI.RadButton radButton80;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox35;
        private Telerik.WinControls.UI.RadButton radButton72;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditor1;
        private Telerik.WinControls.UI.RadButton radButton73;
        private Telerik.WinControls.UI.RadButton radButton74;
        private Telerik.WinControls.UI.RadButton radButton75;
        private Telerik.WinControls.UI.RadButton radButton76;
        private Telerik.WinControls.UI.RadButton radButton77;
        private Telerik.WinControls.UI.RadButton radButton78;
        private Telerik.WinControls.UI.RadButton radButton79;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage15;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox90;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox33;
        private Telerik.WinControls.UI.RadButton radButton82;
        private Telerik.WinControls.UI.RadListView radListView10;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox34;
        private Telerik.WinControls.UI.RadButton radButton83;
        private Telerik.WinControls.UI.RadTextBox radTextBox15;
        private Telerik.WinControls.UI.RadTextBox radTextBox16;
        private Telerik.WinControls.UI.RadButton radButton84;
        private Telerik.WinControls.UI.RadButton radButton85;
        private HexEdit hexEdit3;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox38;
        private Telerik.WinControls.UI.RadMultiColumnComboBox radMultiColumnComboBox2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox39;
        private Telerik.WinControls.UI.RadButton radButton87;
        private Telerik.WinControls.UI.RadButton radButton86;
        private Telerik.WinControls.UI.RadDropDownList radDropDownList6;
        private Telerik.WinControls.UI.RadButton radButton89;
        private Telerik.WinControls.UI.RadButton radButton88;
        private Telerik.WinControls.UI.RadButton radButton66;
        private Telerik.WinControls.UI.RadButton radButton157;
        private Telerik.WinControls.UI.RadButton radButton156;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox101;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadTextBox radTextBox218;
        private Telerik.WinControls.UI.RadButton radButton65;
        private Telerik.WinControls.UI.RadTextBox radTextBox217;
        private Telerik.WinControls.UI.RadDropDownList radDropDownList13;
        private Telerik.WinControls.UI.RadLabel radLabel29;
        private Telerik.WinControls.UI.RadLabel radLabel399;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox99;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditor7;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditor6;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditor5;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditor4;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditor3;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditor2;
        private Telerik.WinControls.UI.RadTextBox radTextBox48;
        private Telerik.WinControls.UI.RadTextBox radTextBox225;
        private Telerik.WinControls.UI.RadLabel radLabel405;
        private Telerik.WinControls.UI.RadLabel radLabel400;
        private Telerik.WinControls.UI.RadTextBox radTextBox226;
        private Telerik.WinControls.UI.RadTextBox radTextBox230;
        private Telerik.WinControls.UI.RadLabel radLabel401;
        private Telerik.WinControls.UI.RadTextBox radTextBox224;
        private Telerik.WinControls.UI.RadLabel radLabel402;
        private Telerik.WinControls.UI.RadTextBox radTextBox227;
        private Telerik.WinControls.UI.RadLabel radLabel404;
        private Telerik.WinControls.UI.RadTextBox radTextBox223;
        private Telerik.WinControls.UI.RadLabel radLabel403;
        private Telerik.WinControls.UI.RadTextBox radTextBox222;
        private Telerik.WinControls.UI.RadTextBox radTextBox221;
        private Telerik.WinControls.UI.RadTextBox radTextBox220;
        private Telerik.WinControls.UI.RadTextBox radTextBox229;
        private Telerik.WinControls.UI.RadTextBox radTextBox228;
        private Telerik.WinControls.UI.RadSeparator radSeparator4;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox103;
        private Telerik.WinControls.UI.RadButton radButton161;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadProgressBar radProgressBar4;
        private Telerik.WinControls.UI.RadLabel radLabel407;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox104;
        private Telerik.WinControls.UI.RadButton radButton160;
        private Telerik.WinControls.UI.RadButton radButton159;
        private Telerik.WinControls.UI.RadGridView radGridView18;
        private Telerik.WinControls.UI.RadLabel radLabel408;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton14;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton13;
        private Telerik.WinControls.UI.RadSplitButton radSplitButton3;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem11;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem15;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem16;
        private Telerik.WinControls.UI.RadMenuButtonItem radMenuButtonItem17;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage16;
        private Telerik.WinControls.UI.RadListView radListView11;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadButton radButton68;
        private Telerik.WinControls.UI.RadButton radButton69;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage17;
        private Telerik.WinControls.UI.RadButton radButton90;
        private System.Data.DataTable dataTable9;
        private Telerik.WinControls.UI.RadButton radButton91;
        private Telerik.WinControls.UI.RadButton radButton67;
        private HexEdit hexEdit1;
        private Telerik.WinControls.UI.RadButton radButton92;
        private Telerik.WinControls.UI.RadMultiColumnComboBox radMultiColumnComboBox3;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox36;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox35;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox34;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox33;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox32;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox31;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox30;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox29;
        private Telerik.WinControls.UI.RadButton radButton94;
        private Telerik.WinControls.UI.RadButton radButton93;
        private Telerik.WinControls.UI.RadTextBox radTextBox13;
        private Telerik.WinControls.UI.RadTextBox radTextBox12;
        private System.Data.DataColumn dataColumn44;
        private System.Data.DataColumn dataColumn45;
        private System.Data.DataColumn dataColumn46;
        private System.Data.DataColumn dataColumn47;
        private System.Data.DataColumn dataColumn48;
        private System.Data.DataColumn dataColumn49;
        private System.Data.DataColumn dataColumn50;
        private System.Data.DataColumn dataColumn51;
        private Telerik.WinControls.UI.RadGridView radGridView3;
        private Telerik.WinControls.UI.RadButton radButton95;
        private Telerik.WinControls.UI.RadButton radButton96;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox30;
        private Telerik.WinControls.UI.RadDropDownList radDropDownList7;

        /// <summary>
        /// Set by the surface scan while it runs: the register poller pauses while this is true.
        /// </summary>
        private static volatile bool StopPollStatus;

        /// <summary>
        /// Icon of the self-test prompts.
        /// </summary>
        private Telerik.WinControls.RadMessageIcon InfoIcon
        {
            // Returns RadMessageIcon.Info on every read; BW_DoWork passes it to both of its
            // self-test prompts.
            get { return Telerik.WinControls.RadMessageIcon.Info; }
        }

        /// <summary>
        /// The steps run in a fixed order: program path, shared family data, controls, log hookup,
        /// then the poller. The poller starts last because it writes to labels that exist only
        /// after InitializeComponent. Until the window has a handle, its IsHandleCreated check
        /// makes it skip reads and just sleep.
        /// </summary>
        public Form1()
        {
            // Every path is built from the program's folder. The family table is static and loaded
            // once, before radMultiColumnComboBox3 binds to it during InitializeComponent.
            MainDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            // If the shared set already holds tables, a second Form1 reuses them and Init is not
            // called again. If Init were to leave the set empty, each new Form1 would call it once
            // more.
            if (FID.ID.Tables.Count == 0)
            {
                FID.Init();
            }
            // Every control field is null until this call returns, so no line above it may touch a
            // control, and every line below it may.
            InitializeComponent();
            // BASE.Command writes its errors to the log box.
            BASE.tx = textBox1;
            // Replaces whatever the field held after InitializeComponent. Cancellation has to be
            // enabled, because CancelAsync in the Disposed handler throws
            // InvalidOperationException on a worker that does not support it.
            RefreshATA_TaskRegister = new BackgroundWorker();
            RefreshATA_TaskRegister.WorkerSupportsCancellation = true;
            // Disposing only raises a flag. The thread sees it at its next loop test, so a read
            // already in progress finishes and one more sleep of up to 500 ms can pass before the
            // thread ends.
            this.Disposed += delegate { RefreshATA_TaskRegister.CancelAsync(); };
            // The poller runs for the window's whole life: on a thread of its own, not one of the pool's.
            new System.Threading.Thread(delegate () { RefreshATA_TaskRegister_DoWork(RefreshATA_TaskRegister, null); }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Reads the task-file registers about every 500 ms while StopPollStatus is false and
        /// shows them in the register panel. Runs until the form is disposed.
        /// </summary>
        private void RefreshATA_TaskRegister_DoWork(object sender, DoWorkEventArgs e)
        {
            // The cast only works because the constructor passes the worker as sender; called any
            // other way, this line throws InvalidCastException.
            BackgroundWorker worker = (BackgroundWorker)sender;
            // CancellationPending turns true once the Disposed handler calls CancelAsync; it is
            // the only normal way out of this loop.
            while (!worker.CancellationPending)
            {
                // StopPollStatus pauses the reads without ending the loop. IsHandleCreated keeps
                // BeginInvoke from being called before the window has a handle, which would throw.
                if (!StopPollStatus && IsHandleCreated)
                {
                    // Refreshes the register values first; all eight PortValue reads below come
                    // after this one call, so they belong to the same pass.
                    Base.taskFileReg();
                    // fr and status are copied into locals because the UI delegate runs later. It
                    // has to decode the same two bytes that were formatted here, not newer values
                    // from a later pass.
                    byte fr = Base.Register.FR.PortValue;
                    byte status = Base.Register.CMD.PortValue;
                    // The text is built on the poll thread so the UI delegate only assigns
                    // strings. "X" gives upper-case hex with no padding: 10 shows as "0xA" and 0
                    // as "0x0".
                    string[] values = {
                        "0x" + fr.ToString("X"),
                        "0x" + Base.Register.SC.PortValue.ToString("X"),
                        "0x" + Base.Register.SN.PortValue.ToString("X"),
                        "0x" + Base.Register.CL.PortValue.ToString("X"),
                        "0x" + Base.Register.CH.PortValue.ToString("X"),
                        "0x" + Base.Register.DH.PortValue.ToString("X"),
                        "0x" + status.ToString("X"),
                        "0x" + Base.Register.RSTAT.PortValue.ToString("X") };
                    // A BeginInvoke that fails because the window is gone ends this method, and
                    // with it the polling thread, for good. A new Form1 starts a thread of its
                    // own.
                    try
                    {
                        // BeginInvoke queues the update on the UI thread and returns at once, so
                        // the poller never waits for painting. If the UI thread is busy, several
                        // updates can queue up and are applied in order.
                        this.BeginInvoke((MethodInvoker)delegate
                        {
                            FrLabel.Text = values[0];
                            SCLabel.Text = values[1];
                            SNLabel.Text = values[2];
                            CLLabel.Text = values[3];
                            CHLabel.Text = values[4];
                            DHLabel.Text = values[5];
                            CmdLabel.Text = values[6];
                            RSTATLabel.Text = values[7];
                            // Status 0x58, binary 0101 1000, gives 0 for the bit-7 label, 1 for
                            // bit 6, 1 for bit 3 and 0 for bit 0. Each value is a right shift
                            // followed by "& 1".
                            BSYLabel.Text = ((status >> 7) & 1).ToString();
                            DRDYLabel.Text = ((status >> 6) & 1).ToString();
                            DRQLabel.Text = ((status >> 3) & 1).ToString();
                            ErrLabel.Text = (status & 1).ToString();
                            // Entry i of this array shows bit i+1 of fr. With fr equal to 0x04,
                            // only L2 reads "1", since (0x04 >> 2) & 1 is 1 and every other shift
                            // gives 0.
                            Telerik.WinControls.UI.RadLabel[] bits = { L1, L2, L3, L4, L5, L6, L7 };
                            // Exactly seven passes, for bits 1 through 7; the array and the loop
                            // bound must change together if a label is added or removed.
                            for (int i = 0; i < 7; i++)
                            {
                                bits[i].Text = ((fr >> (i + 1)) & 1).ToString();
                            }
                        });
                    }
                    catch (InvalidOperationException)
                    {
                        // The window went away between the check and the call.
                        return;
                    }
                }
                // The sleep runs on every pass, paused or not, so once StopPollStatus is cleared
                // the next read comes within about 500 ms. The real period is 500 ms plus the time
                // of the read itself.
                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Must run on the UI thread after the grid is built, since it writes to the grid's live
        /// table element. The "as" cast gives null if TableElement is some other type, and the next
        /// line would then throw NullReferenceException.
        /// </summary>
        public void StyleGridView1()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView1.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            // Every second row gets the light colour (240, 239, 249); the other rows keep the
            // theme's background.
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            // Control.DefaultBackColor is the system's standard control colour read at run time,
            // so the grid lines follow the Windows colour scheme instead of a fixed value.
            r1.GridLinesColor = Control.DefaultBackColor;
            r1.CellSpacing = 0;
            // Rows are a fixed 19 pixels high with no spacing between cells, so tall content in a
            // cell is clipped rather than growing the row.
            r1.RowHeight = 19;

            // These three lines turn on the header cell's own fill, so the four back colours below
            // are drawn, and turn off its border.
            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Four colour stops, from (127, 173, 227) through two whites to (164, 200, 255), make
            // a linear gradient. An angle of 90 degrees runs it vertically, top to bottom.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Clearing the local gradient percentages lets the stop positions fall back to their
            // inherited values, so this method fixes only the colours and the angle.
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Header text turns black column by column, by index from 0 to Columns.Count - 1. With
            // no columns the loop does nothing, and columns added later stay unstyled until the
            // method runs again.
            for (var lp = 0; lp < radGridView1.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView1.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Same styling as StyleGridView1, aimed at radGridView2. Each grid has its own copy of
        /// these steps, so a change of colour or row height must be made in every StyleGridView
        /// method to keep the grids alike.
        /// </summary>
        public void StyleGridView2()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView2.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            // The alternating colour matches the other grids, so lists on different pages look the
            // same.
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            // Grid lines use the system control colour here; the grids styled by StyleGridView4, 8
            // and 9 use plain white instead.
            r1.GridLinesColor = Control.DefaultBackColor;
            r1.CellSpacing = 0;
            // The 19-pixel row height is shared with every other styled grid.
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // The gradient stops are identical to StyleGridView1, so header bars look the same
            // across pages.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // The two resets clear only locally set percentages; values coming from the theme
            // still apply.
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // The bound is read from radGridView2's own template, so the loop covers exactly the
            // columns this grid has when the method runs.
            for (var lp = 0; lp < radGridView2.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView2.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Gives radGridView3 the shared look. Like the others it assumes its table element is a
        /// GridViewTableElement, or the first assignment throws.
        /// </summary>
        public void StyleGridView3()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView3.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            // Alternating rows use the same (240, 239, 249) as every other styled grid.
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            // System control colour for the grid lines, as in most of these methods.
            r1.GridLinesColor = Control.DefaultBackColor;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // First of the four colour stops; the order BackColor, BackColor2, BackColor3,
            // BackColor4 is the order they appear along the gradient.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Local percentages are cleared so inherited stop positions apply.
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Sets black header text on each of radGridView3's current columns, index 0 upward; an
            // empty grid is left as it is.
            for (var lp = 0; lp < radGridView3.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView3.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Styles radGridView4 like the others, except that its grid lines are white rather than
        /// the system control colour.
        /// </summary>
        public void StyleGridView4()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView4.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            // White grid lines instead of Control.DefaultBackColor; this is the only setting in
            // which this method differs from StyleGridView1.
            r1.GridLinesColor = Color.White;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Same four-stop vertical gradient as the other grids.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Resetting the local percentages keeps stop positions from any earlier local setting
            // out of the result.
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Black header text per column; it touches only header elements, not data cells.
            for (var lp = 0; lp < radGridView4.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView4.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Gives radGridView6 the shared look, with grid lines in the system control colour.
        /// </summary>
        public void StyleGridView6()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView6.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            // Same alternating row colour as the other grids.
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            r1.GridLinesColor = Control.DefaultBackColor;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // The header gradient matches the other grids, from mid blue through white to a
            // lighter blue.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Clears local gradient percentages so inherited positions apply.
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Header text of each current column is set to black.
            for (var lp = 0; lp < radGridView6.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView6.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Gives radGridView7 the shared look; it must run on the UI thread, like any change to a
        /// control.
        /// </summary>
        public void StyleGridView7()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView7.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            // System control colour for grid lines.
            r1.GridLinesColor = Control.DefaultBackColor;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Same colour stops as StyleGridView1.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Walks radGridView7's columns by index and sets each header text to black; zero
            // columns means no work.
            for (var lp = 0; lp < radGridView7.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView7.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Styles radGridView8 with white grid lines, like StyleGridView4 and StyleGridView9; all
        /// other values match StyleGridView1.
        /// </summary>
        public void StyleGridView8()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView8.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            // White grid lines, where most other grids use the system control colour.
            r1.GridLinesColor = Color.White;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Same header gradient stops as every other styled grid.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Header text per column turns black; columns added after this call keep their earlier
            // colour.
            for (var lp = 0; lp < radGridView8.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView8.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Styles radGridView9 with white grid lines; the rest matches the shared look.
        /// </summary>
        public void StyleGridView9()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView9.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            // White grid lines, as in StyleGridView4 and StyleGridView8.
            r1.GridLinesColor = Color.White;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Same four-stop header gradient.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Black header text per current column.
            for (var lp = 0; lp < radGridView9.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView9.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Gives radGridView11 the shared look, with system-coloured grid lines.
        /// </summary>
        public void StyleGridView11()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView11.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            // Same alternating row colour as the other grids.
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            r1.GridLinesColor = Control.DefaultBackColor;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Same header gradient stops.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Local gradient percentages are cleared so inherited stop positions apply.
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Sets black header text for each of radGridView11's current columns.
            for (var lp = 0; lp < radGridView11.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView11.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Gives radGridView12 the shared look; every value matches StyleGridView1.
        /// </summary>
        public void StyleGridView12()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView12.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            // Alternating row colour shared by all styled grids.
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            r1.GridLinesColor = Control.DefaultBackColor;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Header gradient stops shared by all styled grids.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Black header text per column, by index.
            for (var lp = 0; lp < radGridView12.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView12.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Gives radGridView13 the shared look; every value matches StyleGridView1.
        /// </summary>
        public void StyleGridView13()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView13.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            // Same alternating row colour.
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            r1.GridLinesColor = Control.DefaultBackColor;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Same header gradient stops.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Header text per current column turns black.
            for (var lp = 0; lp < radGridView13.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView13.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Gives radGridView14 the shared look, with system-coloured grid lines.
        /// </summary>
        public void StyleGridView14()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView14.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            // Same alternating row colour.
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            r1.GridLinesColor = Control.DefaultBackColor;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Same header gradient stops.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Black header text for each current column of radGridView14.
            for (var lp = 0; lp < radGridView14.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView14.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Gives radGridView17 the shared look; every value matches StyleGridView1.
        /// </summary>
        public void StyleGridView17()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView17.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            // Same alternating row colour.
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            r1.GridLinesColor = Control.DefaultBackColor;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Same header gradient stops.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Black header text per column.
            for (var lp = 0; lp < radGridView17.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView17.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Gives radGridView18 the shared look; every value matches StyleGridView1.
        /// </summary>
        public void StyleGridView18()
        {
            // Define the telerik style for the grid columns and headerrows
            Telerik.WinControls.UI.GridViewTableElement r1 = radGridView18.MasterGridViewTemplate.TableElement as Telerik.WinControls.UI.GridViewTableElement;
            // Same alternating row colour.
            r1.AlternatingRowColor = Color.FromArgb(240, 239, 249);
            r1.GridLinesColor = Control.DefaultBackColor;
            r1.CellSpacing = 0;
            r1.RowHeight = 19;

            r1.TableHeaderCellElement.DrawLocalFill = true;
            r1.TableHeaderCellElement.DrawFill = true;
            r1.TableHeaderCellElement.DrawBorder = false;
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            // Same header gradient stops.
            r1.TableHeaderCellElement.BackColor = Color.FromArgb(127, 173, 227);
            r1.TableHeaderCellElement.BackColor2 = Color.White;
            r1.TableHeaderCellElement.BackColor3 = Color.White;
            r1.TableHeaderCellElement.BackColor4 = Color.FromArgb(164, 200, 255);
            r1.TableHeaderCellElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            r1.TableHeaderCellElement.GradientAngle = 90f;
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentagePropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            r1.TableHeaderCellElement.ResetValue(Telerik.WinControls.RadProperty.Get(Telerik.WinControls.RadElement.GradientPercentage2PropertyKey, typeof(Telerik.WinControls.Primitives.FillPrimitive)), Telerik.WinControls.ValueResetFlags.Local);
            // Black header text per current column of radGridView18.
            for (var lp = 0; lp < radGridView18.MasterGridViewTemplate.Columns.Count; lp++)
            {
                radGridView18.MasterGridViewTemplate.TableElement.HeaderRowElement.GetColumnElement(lp).TextElement.ForeColor = Color.Black;
            }
        }
        #region Fields

        /// <summary>
        /// True from a press on the title bar until its release; while it is true, each mouse move
        /// drags the window.
        /// </summary>
        private bool mouseDown;
        /// <summary>
        /// Press point in title-bar coordinates. It stays fixed during a drag so that the same spot
        /// of the bar remains under the cursor.
        /// </summary>
        private Point lastLocation;

        #endregion

        #region Events Handlers

        /// <summary>
        /// Starts a drag by recording where on the bar the button went down. Any button counts,
        /// since e.Button is not checked.
        /// </summary>
        private void RadTitleBar1_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDown = true;
            this.lastLocation = e.Location;
        }

        /// <summary>
        /// Ends the drag; later moves leave the window where it is.
        /// </summary>
        private void RadTitleBar1_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouseDown = false;
        }

        /// <summary>
        /// Moves the window by the cursor's offset from the press point. e.Location is relative to
        /// the title bar, which moves with the window, so the offset is measured afresh on each
        /// move.
        /// </summary>
        private void RadTitleBar1_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDown)
            {
                // With the window at (100, 100) and a press at (10, 5), a move to (15, 8) gives
                // (100 - 10 + 15, 100 - 5 + 8) = (105, 103): the window follows the cursor by 5
                // and 3 pixels.
                this.Location = new Point(
                    (this.Location.X - this.lastLocation.X) + e.X, (this.Location.Y - this.lastLocation.Y) + e.Y);

                // Repaints at once so the window does not trail behind the cursor while it is
                // dragged.
                this.Update();
            }
        }

        #endregion

        // Exit Button
        private void RadButton1_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events first. Environment.Exit then ends the whole
            // process with exit code 1, whether or not other windows or foreground threads remain.
            Close();
            Environment.Exit(1);
        }

        private void radTextBox3_TextChanged(object sender, EventArgs e)
        {
        }

        // Minimize
        private void RadButton10_Click(object sender, EventArgs e)
        {
            // Minimizes the window; the poll thread keeps running while it is minimized.
            WindowState = FormWindowState.Minimized;
        }

        private void DocumentTabStrip_Selecting(object sender, TabControlCancelEventArgs e)
        {
        }

        private void Event_DevAddsys(object sender, EventArgs e)
        {

        }      

        private void Form1_Load(object sender, EventArgs e)
        {
        }

        public static void InitializeComponents()
        {
        }
        
        /// <summary>
        /// Asks a yes/no question and leaves the answer in ATA.WarningReply for code that reads it
        /// after this call returns. The call blocks until the user answers, and Yes (Button1) is
        /// the default.
        /// </summary>
        public void Showtimeout()
        {
            // The text is stored in ATA.MsgString as well as shown, replacing whatever message was
            // there before.
            ATA.MsgString = " the drive is not responding under test condition. Checking if the needed LBA is DUA or UA? ";
            ATA.WarningReply = MessageBox.Show(ATA.MsgString,
                    "Confirm",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Same yes/no pattern as Showtimeout, with its own text. The answer again goes to
        /// ATA.WarningReply, overwriting any earlier reply.
        /// </summary>
        public void Showtimeout2()
        {
            // Also replaces ATA.MsgString, so after this call that field holds this prompt's text.
            ATA.MsgString = " Please check power and make sure the drive is not spinning!";
            ATA.WarningReply = MessageBox.Show(ATA.MsgString,
                    "Confirm",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Invoke runs the prompt on the UI thread and blocks this worker until the delegate
        /// returns. The worker therefore continues only after the dialog inside the delegate has
        /// returned.
        /// </summary>
        private void BW_DoWork(object sender, DoWorkEventArgs e)
        {
                this.Invoke((MethodInvoker)delegate
                {
                    // At a count of 25 the power-off prompt is shown and the counter reset to 0,
                    // so a later run starts from zero. Any other value shows the jumper prompt and
                    // leaves the counter as it is.
                    if (Selftest.SelfTestInt == 25)
                    {
                        // ThemeName is a static setting of RadMessageBox, so it is set right
                        // before each dialog, whatever other code set it to last.
                        RadMessageBox.ThemeName = "Windows8";
                        RadMessageBox.ShowDialog2("Self Test", "    Unplug drive power.\n    Turn all test equipment off", this.InfoIcon);
                        // The reset happens after the dialog returns, so code reading SelfTestInt
                        // while the prompt is open still sees 25.
                        Selftest.SelfTestInt = 0;
                    }
                    else
                    {
                        RadMessageBox.ThemeName = "Windows8";
                        // The counter is not touched here; whatever advances it lies outside this
                        // method.
                        RadMessageBox.ShowDialog2("Self Test", "Close CID jumper.\n    Press any button to resume test.", this.InfoIcon);
                    }
                });
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
        }

        private void BW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void BW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void Form1_Load_1(object sender, EventArgs e)
        {
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void PowerControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void FlashToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void VersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void Form1_FormClosing(Object sender, FormClosingEventArgs e)
        {
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void BatchRunMgdStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void ReadDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    }
}
