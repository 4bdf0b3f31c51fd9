/*
 * Shows the drive's current format selection and lets the user choose a TPI and a capacity option
 * for each head, then send the choices back through LANRANEX.FmtSelect. Constructing the form
 * builds the controls, runs the "FMT Get Curren" click handler, and then shows the form modally,
 * so the constructor does not return until the dialog closes. The get-current handler fetches an
 * FList2 snapshot and writes it as hex text and as one grid row per head. It then reads the static
 * TPI_TBL and FCITbl option tables, which feed the grid's two combo columns and the two side
 * lists. Editing a combo cell previews the chosen option's value in the row and enables the
 * matching set button. That button parses the grid back from hex and sends values for six heads.
 * The split-button items each send a single value typed into the small text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using LANRANEX;

using System.Drawing.Imaging;
using System.Data.SqlTypes;
using System.Xml.Xsl;

namespace NORVENOR
{
    /// <summary>
    /// Represents the Dialog Form for running Format selecting functions.
    /// </summary>
    public class FmtSelect : RadForm
    {
        public static bool Active = false;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the check in
        /// Dispose skips it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Releases the unmanaged resources used by the Control and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region bFmtListView
        /// <summary>
        /// Get-current button; the constructor clicks it once, so the form opens already filled.
        /// </summary>
        private RadButton radButton75;
        /// <summary>
        /// Set TPI button, placed inside the grid. It starts disabled and is enabled only by an
        /// edit of the HdMap TPI column.
        /// </summary>
        private RadButton radButton23;
        /// <summary>
        /// Multiline read-only summary of the FList2 fields, one "Name - HEX" line each.
        /// </summary>
        private RadTextBox radTextBox148;
        /// <summary>
        /// Set Capacity button, also inside the grid. It is enabled only by an edit of the HdMap
        /// Cap column.
        /// </summary>
        private RadButton radButton39;
        /// <summary>
        /// Per-head grid: columns 0–6 are read-only values, column 7 is the HdMap TPI combo and
        /// column 8 is the HdMap Cap combo; the handlers address columns by these indexes.
        /// </summary>
        private RadGridView radGridView9;
        private RadGroupBox radGroupBox66;
        /// <summary>
        /// Value sent by the three split-button items; it is parsed by BASE.ConvertText.
        /// </summary>
        private RadTextBox radTextBox188;
        private RadSplitButton radSplitButton1;
        private PictureBox pictureBox1;
        private RadMenuButtonItem radMenuButtonItem1;
        private RadMenuButtonItem radMenuButtonItem2;
        private RadMenuButtonItem radMenuButtonItem3;
        /// <summary>
        /// Lists the TPI table options as "0x" code / "0x" value pairs.
        /// </summary>
        private RadListView radListView1;
        private RadGroupBox radGroupBox1;
        private RadGroupBox radGroupBox2;
        /// <summary>
        /// Lists the capacity (FCITbl) options in the same "0x" code / value form.
        /// </summary>
        private RadListView radListView2;
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn3 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn4 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmtSelect));
            this.radButton75 = new Telerik.WinControls.UI.RadButton();
            this.radButton23 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox148 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton39 = new Telerik.WinControls.UI.RadButton();
            this.radGridView9 = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox66 = new Telerik.WinControls.UI.RadGroupBox();
            this.radSplitButton1 = new Telerik.WinControls.UI.RadSplitButton();
            this.radMenuButtonItem1 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radMenuButtonItem2 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radMenuButtonItem3 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radTextBox188 = new Telerik.WinControls.UI.RadTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radListView1 = new Telerik.WinControls.UI.RadListView();
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn3 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Index");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn4 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "Value");
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radListView2 = new Telerik.WinControls.UI.RadListView();
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn1 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Index");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn2 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "Value");
            ((System.ComponentModel.ISupportInitialize)(this.radButton75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox148)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView9)).BeginInit();
            this.radGridView9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox66)).BeginInit();
            this.radGroupBox66.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox188)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton75
            // 
            this.radButton75.Location = new System.Drawing.Point(7, 8);
            this.radButton75.Name = "radButton75";
            this.radButton75.Size = new System.Drawing.Size(319, 25);
            this.radButton75.TabIndex = 24;
            this.radButton75.Text = "FMT Get Curren";
            this.radButton75.ThemeName = "Office2010Silver";
            this.radButton75.Click += new System.EventHandler(this.radButton75_Click);
            // 
            // radButton23
            // 
            this.radButton23.Enabled = false;
            this.radButton23.Location = new System.Drawing.Point(508, 178);
            this.radButton23.Name = "radButton23";
            // 
            // 
            // 
            this.radButton23.RootElement.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton23.Size = new System.Drawing.Size(62, 19);
            this.radButton23.TabIndex = 20;
            this.radButton23.Text = "FmtSetTPI";
            this.radButton23.Click += new System.EventHandler(this.radButton23_Click);
            // 
            // radTextBox148
            // 
            this.radTextBox148.Location = new System.Drawing.Point(4, 41);
            this.radTextBox148.Multiline = true;
            this.radTextBox148.Name = "radTextBox148";
            this.radTextBox148.RootElement.StretchVertically = true;
            this.radTextBox148.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.radTextBox148.Size = new System.Drawing.Size(657, 264);
            this.radTextBox148.TabIndex = 23;
            this.radTextBox148.TabStop = false;
            // 
            // radButton39
            // 
            this.radButton39.Enabled = false;
            this.radButton39.Location = new System.Drawing.Point(576, 178);
            this.radButton39.Name = "radButton39";
            // 
            // 
            // 
            this.radButton39.RootElement.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton39.Size = new System.Drawing.Size(63, 19);
            this.radButton39.TabIndex = 21;
            this.radButton39.Text = "FmtSetCap";
            this.radButton39.Click += new System.EventHandler(this.radButton39_Click);
            // 
            // radGridView9
            // 
            this.radGridView9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(254)))), ((int)(((byte)(255)))));
            this.radGridView9.Controls.Add(this.radButton23);
            this.radGridView9.Controls.Add(this.radButton39);
            this.radGridView9.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGridView9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radGridView9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radGridView9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridView9.Location = new System.Drawing.Point(4, 311);
            // 
            // 
            // 
            this.radGridView9.MasterTemplate.AllowAddNewRow = false;
            this.radGridView9.MasterTemplate.AllowDeleteRow = false;
            this.radGridView9.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.HeaderText = "Head";
            gridViewTextBoxColumn1.Name = "Current_data_TPI";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            gridViewTextBoxColumn1.Width = 46;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.HeaderText = "Cur Data TPI";
            gridViewTextBoxColumn2.Name = "column1";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 106;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.HeaderText = "Cur KFCI";
            gridViewTextBoxColumn3.Name = "column2";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 57;
            gridViewTextBoxColumn4.EnableExpressionEditor = false;
            gridViewTextBoxColumn4.HeaderText = "Max LBA";
            gridViewTextBoxColumn4.Name = "column3";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 73;
            gridViewTextBoxColumn5.EnableExpressionEditor = false;
            gridViewTextBoxColumn5.HeaderText = "Max user cyls";
            gridViewTextBoxColumn5.Name = "column4";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 94;
            gridViewTextBoxColumn6.EnableExpressionEditor = false;
            gridViewTextBoxColumn6.HeaderText = "Max virt cyls";
            gridViewTextBoxColumn6.Name = "column5";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 81;
            gridViewTextBoxColumn7.EnableExpressionEditor = false;
            gridViewTextBoxColumn7.HeaderText = "Trks per clstr";
            gridViewTextBoxColumn7.Name = "column6";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 57;
            gridViewComboBoxColumn3.DisplayMember = null;
            gridViewComboBoxColumn3.EnableExpressionEditor = false;
            gridViewComboBoxColumn3.FieldName = "TPI";
            gridViewComboBoxColumn3.HeaderText = "HdMap TPI";
            gridViewComboBoxColumn3.Name = "column9";
            gridViewComboBoxColumn3.ValueMember = null;
            gridViewComboBoxColumn3.Width = 68;
            gridViewComboBoxColumn4.DisplayMember = null;
            gridViewComboBoxColumn4.EnableExpressionEditor = false;
            gridViewComboBoxColumn4.HeaderText = "HdMap Cap";
            gridViewComboBoxColumn4.Name = "column7";
            gridViewComboBoxColumn4.ValueMember = null;
            gridViewComboBoxColumn4.Width = 67;
            this.radGridView9.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewComboBoxColumn3,
            gridViewComboBoxColumn4});
            this.radGridView9.MasterTemplate.EnableAlternatingRowColor = true;
            this.radGridView9.MasterTemplate.ShowRowHeaderColumn = false;
            this.radGridView9.Name = "radGridView9";
            this.radGridView9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGridView9.ShowGroupPanel = false;
            this.radGridView9.Size = new System.Drawing.Size(660, 200);
            this.radGridView9.TabIndex = 22;
            this.radGridView9.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridView9_CellEndEdit);
            // 
            // radGroupBox66
            // 
            this.radGroupBox66.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox66.Controls.Add(this.radSplitButton1);
            this.radGroupBox66.Controls.Add(this.radTextBox188);
            this.radGroupBox66.FooterImageIndex = -1;
            this.radGroupBox66.FooterImageKey = "";
            this.radGroupBox66.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox66.HeaderImageIndex = -1;
            this.radGroupBox66.HeaderImageKey = "";
            this.radGroupBox66.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox66.HeaderText = "";
            this.radGroupBox66.Location = new System.Drawing.Point(332, 6);
            this.radGroupBox66.Name = "radGroupBox66";
            this.radGroupBox66.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            // 
            // 
            // 
            this.radGroupBox66.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox66.Size = new System.Drawing.Size(183, 29);
            this.radGroupBox66.TabIndex = 25;
            // 
            // radSplitButton1
            // 
            this.radSplitButton1.DefaultItem = null;
            this.radSplitButton1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuButtonItem1,
            this.radMenuButtonItem2,
            this.radMenuButtonItem3});
            this.radSplitButton1.Location = new System.Drawing.Point(74, 7);
            this.radSplitButton1.Name = "radSplitButton1";
            this.radSplitButton1.Size = new System.Drawing.Size(104, 17);
            this.radSplitButton1.TabIndex = 28;
            this.radSplitButton1.Text = "FmtSele Set";
            // 
            // radMenuButtonItem1
            // 
            this.radMenuButtonItem1.AccessibleDescription = "Set DCM";
            this.radMenuButtonItem1.AccessibleName = "Set DCM";
            this.radMenuButtonItem1.ButtonElement.AccessibleDescription = "Set DCM";
            this.radMenuButtonItem1.ButtonElement.AccessibleName = "Set DCM";
            this.radMenuButtonItem1.Name = "radMenuButtonItem1";
            this.radMenuButtonItem1.Text = "Set DCM";
            this.radMenuButtonItem1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radMenuButtonItem1.Click += new System.EventHandler(this.radMenuButtonItem1_Click);
            // 
            // radMenuButtonItem2
            // 
            this.radMenuButtonItem2.AccessibleDescription = "Set Target Capacity";
            this.radMenuButtonItem2.AccessibleName = "Set Target Capacity";
            this.radMenuButtonItem2.ButtonElement.AccessibleDescription = "Set Target Capacity";
            this.radMenuButtonItem2.ButtonElement.AccessibleName = "Set Target Capacity";
            this.radMenuButtonItem2.Name = "radMenuButtonItem2";
            this.radMenuButtonItem2.Text = "Set Target Capacity";
            this.radMenuButtonItem2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radMenuButtonItem2.Click += new System.EventHandler(this.radMenuButtonItem2_Click);
            // 
            // radMenuButtonItem3
            // 
            this.radMenuButtonItem3.AccessibleDescription = "Set HQ Capacity";
            this.radMenuButtonItem3.AccessibleName = "Set HQ Capacity";
            this.radMenuButtonItem3.ButtonElement.AccessibleDescription = "Set HQ Capacity";
            this.radMenuButtonItem3.ButtonElement.AccessibleName = "Set HQ Capacity";
            this.radMenuButtonItem3.Name = "radMenuButtonItem3";
            this.radMenuButtonItem3.Text = "Set HQ Capacity";
            this.radMenuButtonItem3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radMenuButtonItem3.Click += new System.EventHandler(this.radMenuButtonItem3_Click);
            // 
            // radTextBox188
            // 
            this.radTextBox188.Location = new System.Drawing.Point(5, 7);
            this.radTextBox188.Name = "radTextBox188";
            this.radTextBox188.Size = new System.Drawing.Size(63, 18);
            this.radTextBox188.TabIndex = 27;
            this.radTextBox188.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(836, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // radListView1
            // 
            this.radListView1.AutoSize = true;
            listViewDetailColumn3.HeaderText = "Index";
            listViewDetailColumn3.Width = 50F;
            listViewDetailColumn4.HeaderText = "Value";
            listViewDetailColumn4.Width = 100F;
            this.radListView1.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn3,
            listViewDetailColumn4});
            this.radListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radListView1.GroupItemSize = new System.Drawing.Size(200, 20);
            this.radListView1.ItemSize = new System.Drawing.Size(200, 20);
            this.radListView1.Location = new System.Drawing.Point(2, 18);
            this.radListView1.Name = "radListView1";
            this.radListView1.Size = new System.Drawing.Size(187, 244);
            this.radListView1.TabIndex = 27;
            this.radListView1.Text = "radListView1";
            this.radListView1.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radListView1);
            this.radGroupBox1.FooterImageIndex = -1;
            this.radGroupBox1.FooterImageKey = "";
            this.radGroupBox1.HeaderImageIndex = -1;
            this.radGroupBox1.HeaderImageKey = "";
            this.radGroupBox1.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox1.HeaderText = "可用TPI";
            this.radGroupBox1.Location = new System.Drawing.Point(670, 41);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            // 
            // 
            // 
            this.radGroupBox1.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox1.Size = new System.Drawing.Size(191, 264);
            this.radGroupBox1.TabIndex = 28;
            this.radGroupBox1.Text = "可用TPI";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.radListView2);
            this.radGroupBox2.FooterImageIndex = -1;
            this.radGroupBox2.FooterImageKey = "";
            this.radGroupBox2.HeaderImageIndex = -1;
            this.radGroupBox2.HeaderImageKey = "";
            this.radGroupBox2.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox2.HeaderText = "可用Capacity";
            this.radGroupBox2.Location = new System.Drawing.Point(670, 311);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            // 
            // 
            // 
            this.radGroupBox2.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox2.Size = new System.Drawing.Size(191, 200);
            this.radGroupBox2.TabIndex = 29;
            this.radGroupBox2.Text = "可用Capacity";
            // 
            // radListView2
            // 
            this.radListView2.AutoSize = true;
            listViewDetailColumn1.HeaderText = "Index";
            listViewDetailColumn1.Width = 50F;
            listViewDetailColumn2.HeaderText = "Value";
            listViewDetailColumn2.Width = 100F;
            this.radListView2.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn1,
            listViewDetailColumn2});
            this.radListView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radListView2.GroupItemSize = new System.Drawing.Size(200, 20);
            this.radListView2.ItemSize = new System.Drawing.Size(200, 20);
            this.radListView2.Location = new System.Drawing.Point(2, 18);
            this.radListView2.Name = "radListView2";
            this.radListView2.Size = new System.Drawing.Size(187, 180);
            this.radListView2.TabIndex = 27;
            this.radListView2.Text = "radListView2";
            this.radListView2.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            // 
            // FmtSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 515);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.radGroupBox66);
            this.Controls.Add(this.radButton75);
            this.Controls.Add(this.radTextBox148);
            this.Controls.Add(this.radGridView9);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FmtSelect";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FmtSelect";
            this.ThemeName = "ControlDefault";
            ((System.ComponentModel.ISupportInitialize)(this.radButton75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox148)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView9)).EndInit();
            this.radGridView9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox66)).EndInit();
            this.radGroupBox66.ResumeLayout(false);
            this.radGroupBox66.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox188)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// The Constructor of FmtSelect Form.
        /// </summary>
        public FmtSelect()
        {
            // The wait cursor is set before the controls are built and the first device read runs,
            // so the busy state covers the read.
            this.UseWaitCursor = true; this.Cursor = Cursors.WaitCursor;
            
            InitializeComponent();
            // Runs radButton75_Click right away, filling the text box, grid and lists before the
            // form is first shown.
            radButton75.PerformClick();
            
            // The cursor is reset before ShowDialog. Otherwise the modal dialog would open, and
            // stay, busy.
            this.UseWaitCursor = false; this.Cursor = Cursors.Default;
            // Blocks inside the constructor until the form closes, so a caller's "new FmtSelect()"
            // is itself the whole modal session.
            this.ShowDialog();
        }
        /// <summary>
        /// Handles the end of a cell edit in the grid. Fills in the value of the chosen option.
        /// </summary>
        private void radGridView9_CellEndEdit(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            // Column 7 is the HdMap TPI combo, whose items are hex option-code strings built in
            // radButton75_Click.
            if (e.Column.Index == 7)
            {
                // With no TPI options loaded, nothing is previewed and Set TPI stays disabled.
                if (LANRANEX.FmtSelect.TPI_TBL.numOptions != 0)
                {
                    radButton23.Enabled = true;
                // The chosen code is parsed from hex, and code minus one is used as the OptCode
                // index. For example, code "A" gives 10 − 1 = 9, which selects OptCode[9]. That
                // option's value, in hex, replaces the row's "Cur Data TPI" cell (column 1) as a
                // preview.
                radGridView9.CurrentRow.Cells[1].Value = LANRANEX.FmtSelect.TPI_TBL.OptCode[Convert.ToInt16((string)e.Value, 16) - 1].optionValue.ToString("X");
                } 
            }
            // Column 8 is the HdMap Cap combo, built from FCITbl option codes.
            if (e.Column.Index == 8)
            {
                if (LANRANEX.FmtSelect.FCITbl.numOptions != 0)
                {
                    radButton39.Enabled = true;
                    // Same code-minus-one lookup into FCITbl. The option value is written into the
                    // row's "Cur KFCI" cell (column 2).
                    radGridView9.CurrentRow.Cells[2].Value = LANRANEX.FmtSelect.FCITbl.OptCode[Convert.ToInt16((string)e.Value, 16) - 1].optionValue.ToString("X");
                }
            }
           
        }

        /// <summary>
        /// Handles Event of button-"FMT Get Current". Get the current information.
        /// </summary>
        private void radButton75_Click(object sender, EventArgs e)
        {
            // The snapshot is fetched before anything is cleared, so the old display stays up
            // while the call runs.
            LANRANEX.FmtSelect.FList2 FFData = LANRANEX.FmtSelect.FmtSelect_Get_Current();
            radTextBox148.Clear();
            // Both set buttons are disabled on every refresh, so a selection made before the
            // reload cannot be sent until a combo is edited again.
            radButton23.Enabled = false;
            radButton39.Enabled = false;
            radGridView9.Rows.Clear();
            radListView1.Items.Clear();
            radListView2.Items.Clear();
            
                // A zero format_version is treated as "no data": every control stays cleared, and
                // the option tables are not read.
                if (FFData.flist_info.format_version != 0)
                {
                    // Every value is written as uppercase hex without a "0x" prefix, unlike the
                    // side lists.
                    this.radTextBox148.AppendText("Format Version - " +
                        FFData.flist_info.format_version.ToString("X") +

                        "\r\nDCM Selection - " +
                        FFData.flist_info.dcm_identifier.ToString("X") +

                        "\r\nCurrent Stroke - " +
                        FFData.flist_info.cur_stroke.ToString("X") +

                        "\r\nPhysical Heads - " +
                        FFData.flist_info.phy_heads.ToString("X") +

                        "\r\nUsed Heads - " +
                        FFData.flist_info.used_heads.ToString("X") +

                        "\r\nCurrent Capacity - " +
                        FFData.flist_info.cur_capacity.ToString("X") +

                        "\r\nFinal Capacity Selection - " +
                        FFData.final_capacity.ToString("X") +

                        "\r\nMax FMT LBAs - " +
                        FFData.flist_info.max_fmt_LBAs.ToString("X") +

                        "\r\nTarget Capacity Selection - " +
                        FFData.flist_target_capacity.target_capacity.ToString("X") +

                        "\r\nTarget Max FMT LBAs - " +
                        FFData.flist_target_capacity.max_target_LBAs.ToString("X") +

                        "\r\nHQ Capacity Selection - " +
                        FFData.flist_hq_capacity.hq_capacity.ToString("X") +

                        "\r\nHQ Max FMT LBAs - " +
                        FFData.flist_hq_capacity.max_HQ_LBAs.ToString("X") +

                        "\r\nZone 0 DTPI - " +
                        FFData.z0_dtpi.ToString("X") +

                        "\r\nZone 0 KFCI - " +
                        FFData.z0_kfci.ToString("X") +

                        "\r\nCurrent Svo TPI - " +
                        FFData.cur_tpi.cur_svo_TPI.ToString("X") +

                        "\r\nRsvd Svo Cyls - " +
                        FFData.rsvd_svo_cyls.ToString("X") +

                        "\r\nRsvd Data Cyls - " +
                        FFData.rsvd_data_cyls.ToString("X") +

                        "\r\nTrks Per Clstr Svo - " +
                        FFData.trks_per_clstr.trks_per_clstr_svo.ToString("X") +

                        "\r\nTrks Per Clstr Rsvd - " +
                        FFData.trks_per_clstr.trks_per_clstr_rsvd.ToString("X"));

                    // Counts the head slots already considered; it decides which of the eight
                    // fixed head rows are added.
                    int head_no = 0;
                    // These two calls come before the option tables are read below. Both the combo
                    // sources and the side lists read TPI_TBL and FCITbl afterwards.
                    LANRANEX.FmtSelect.FmtSelect_Get_TPI();
                    LANRANEX.FmtSelect.FmtSelect_Get_Capacity();
                    // With zero physical heads, no grid rows or combo sources are set, but the
                    // side lists below are still filled.
                    if (FFData.flist_info.phy_heads > 0)
                    {
                        // The combo sources are arrays of hex code strings. Cell values are
                        // therefore strings, which matches the (string) casts in CellEndEdit and
                        // the set buttons.
                        string[] Opts1 = new string[LANRANEX.FmtSelect.TPI_TBL.numOptions];
                        string[] Opts2 = new string[LANRANEX.FmtSelect.FCITbl.numOptions];
                        for (int i = 0; i < LANRANEX.FmtSelect.TPI_TBL.numOptions; i++)
                        {
                            Opts1[i] = LANRANEX.FmtSelect.TPI_TBL.OptCode[i].optionCode.ToString("X");
                        }
                        for (int i = 0; i < LANRANEX.FmtSelect.FCITbl.numOptions; i++)
                        {
                            Opts2[i] = LANRANEX.FmtSelect.FCITbl.OptCode[i].optionCode.ToString("X");
                        }
                        ((GridViewComboBoxColumn)radGridView9.Columns[7]).DataSource = Opts1;
                        ((GridViewComboBoxColumn)radGridView9.Columns[8]).DataSource = Opts2;
                        // Head 0's row is added whenever any head exists. Its cells follow the
                        // grid's column order, ending with the head-map TPI and KFCI codes as the
                        // initial combo values.
                        radGridView9.Rows.Add("0",
                            FFData.cur_tpi.cur_data_TPI_0.ToString("X"),
                            FFData.cur_kfci.cur_KFCI_0.ToString("X"),
                            FFData.max_lba.max_LBA_for_head_0.ToString("X"),
                            FFData.max_lba.max_user_cyls_for_head_0.ToString("X"),
                            FFData.max_lba.max_virt_cyls_for_head_0.ToString("X"),
                            FFData.trks_per_clstr.trks_per_clstr_for_head_0.ToString("X"),
                            FFData.HeadMapTbl.TPI_H0.ToString("X"),
                            FFData.HeadMapTbl.KFCI_H0.ToString("X"));

                        // After each row, head_no is advanced, and the next head's row is added
                        // only while phy_heads exceeds it. For example, phy_heads = 3 yields rows
                        // 0, 1 and 2.
                        head_no++;

                        // Head 1 is added only when at least two physical heads are reported.
                        if (FFData.flist_info.phy_heads > head_no)
                            radGridView9.Rows.Add("1",
                                FFData.cur_tpi.cur_data_TPI_1.ToString("X"),
                                FFData.cur_kfci.cur_KFCI_1.ToString("X"),
                                FFData.max_lba.max_LBA_for_head_1.ToString("X"),
                                FFData.max_lba.max_user_cyls_for_head_1.ToString("X"),
                                FFData.max_lba.max_virt_cyls_for_head_1.ToString("X"),
                                FFData.trks_per_clstr.trks_per_clstr_for_head_1.ToString("X"),
                                FFData.HeadMapTbl.TPI_H1.ToString("X"),
                                FFData.HeadMapTbl.KFCI_H1.ToString("X"));
                        head_no++;

                        if (FFData.flist_info.phy_heads > head_no)
                            radGridView9.Rows.Add("2",
                                FFData.cur_tpi.cur_data_TPI_2.ToString("X"),
                                FFData.cur_kfci.cur_KFCI_2.ToString("X"),
                                FFData.max_lba.max_LBA_for_head_2.ToString("X"),
                                FFData.max_lba.max_user_cyls_for_head_2.ToString("X"),
                                FFData.max_lba.max_virt_cyls_for_head_2.ToString("X"),
                                FFData.trks_per_clstr.trks_per_clstr_for_head_2.ToString("X"),
                                FFData.HeadMapTbl.TPI_H2.ToString("X"),
                                FFData.HeadMapTbl.KFCI_H2.ToString("X"));
                        head_no++;

                        if (FFData.flist_info.phy_heads > head_no)
                            radGridView9.Rows.Add("3",
                                FFData.cur_tpi.cur_data_TPI_3.ToString("X"),
                                FFData.cur_kfci.cur_KFCI_3.ToString("X"),
                                FFData.max_lba.max_LBA_for_head_3.ToString("X"),
                                FFData.max_lba.max_user_cyls_for_head_3.ToString("X"),
                                FFData.max_lba.max_virt_cyls_for_head_3.ToString("X"),
                                FFData.trks_per_clstr.trks_per_clstr_for_head_3.ToString("X"),
                                FFData.HeadMapTbl.TPI_H3.ToString("X"),
                                FFData.HeadMapTbl.KFCI_H3.ToString("X"));
                        head_no++;

                        if (FFData.flist_info.phy_heads > head_no)
                            radGridView9.Rows.Add("4",
                                FFData.cur_tpi.cur_data_TPI_4.ToString("X"),
                                FFData.cur_kfci.cur_KFCI_4.ToString("X"),
                                FFData.max_lba.max_LBA_for_head_4.ToString("X"),
                                FFData.max_lba.max_user_cyls_for_head_4.ToString("X"),
                                FFData.max_lba.max_virt_cyls_for_head_4.ToString("X"),
                                FFData.trks_per_clstr.trks_per_clstr_for_head_4.ToString("X"),
                                FFData.HeadMapTbl.TPI_H4.ToString("X"),
                                FFData.HeadMapTbl.KFCI_H4.ToString("X"));
                        head_no++;

                        if (FFData.flist_info.phy_heads > head_no)
                            radGridView9.Rows.Add("5",
                                FFData.cur_tpi.cur_data_TPI_5.ToString("X"),
                                FFData.cur_kfci.cur_KFCI_5.ToString("X"),
                                FFData.max_lba.max_LBA_for_head_5.ToString("X"),
                                FFData.max_lba.max_user_cyls_for_head_5.ToString("X"),
                                FFData.max_lba.max_virt_cyls_for_head_5.ToString("X"),
                                FFData.trks_per_clstr.trks_per_clstr_for_head_5.ToString("X"),
                                FFData.HeadMapTbl.TPI_H5.ToString("X"),
                                FFData.HeadMapTbl.KFCI_H5.ToString("X"));
                        head_no++;

                        if (FFData.flist_info.phy_heads > head_no)
                            radGridView9.Rows.Add("6",
                                FFData.cur_tpi.cur_data_TPI_6.ToString("X"),
                                FFData.cur_kfci.cur_KFCI_6.ToString("X"),
                                FFData.max_lba.max_LBA_for_head_6.ToString("X"),
                                FFData.max_lba.max_user_cyls_for_head_6.ToString("X"),
                                FFData.max_lba.max_virt_cyls_for_head_6.ToString("X"),
                                FFData.trks_per_clstr.trks_per_clstr_for_head_6.ToString("X"),
                                FFData.HeadMapTbl.TPI_H6.ToString("X"),
                                   FFData.HeadMapTbl.KFCI_H6.ToString("X"));
                        head_no++;

                        // Head 7 is the last fixed row, so at most eight rows appear even if
                        // phy_heads is larger.
                        if (FFData.flist_info.phy_heads > head_no)
                            radGridView9.Rows.Add("7",
                                FFData.cur_tpi.cur_data_TPI_7.ToString("X"),
                                FFData.cur_kfci.cur_KFCI_7.ToString("X"),
                                FFData.max_lba.max_LBA_for_head_7.ToString("X"),
                                FFData.max_lba.max_user_cyls_for_head_7.ToString("X"),
                                FFData.max_lba.max_virt_cyls_for_head_7.ToString("X"),
                                FFData.trks_per_clstr.trks_per_clstr_for_head_7.ToString("X"),
                                FFData.HeadMapTbl.TPI_H7.ToString("X"),
                                FFData.HeadMapTbl.KFCI_H7.ToString("X"));

                    }
                    // A zero FCITbl version leaves the capacity list empty. Otherwise each option
                    // appears as a "0x" code and "0x" value pair.
                    if (LANRANEX.FmtSelect.FCITbl.version != 0)
                    {
                        for (int i = 0; i < LANRANEX.FmtSelect.FCITbl.numOptions; i++)
                        {
                            radListView2.Items.Add("0x" + LANRANEX.FmtSelect.FCITbl.OptCode[i].optionCode.ToString("X"), "0x" + LANRANEX.FmtSelect.FCITbl.OptCode[i].optionValue.ToString("X"));
                        }
                        radListView2.SelectedIndex = 0;
                    }


                    // The same fill is done for the TPI list from TPI_TBL, gated on its version.
                    if (LANRANEX.FmtSelect.TPI_TBL.version != 0)
                    {
                        for (int i = 0; i < LANRANEX.FmtSelect.TPI_TBL.numOptions; i++)
                        {
                            radListView1.Items.Add("0x" + LANRANEX.FmtSelect.TPI_TBL.OptCode[i].optionCode.ToString("X"), "0x" + LANRANEX.FmtSelect.TPI_TBL.OptCode[i].optionValue.ToString("X"));
                        }
                        radListView1.SelectedIndex = 0;
                    }
                }
            

        }
        /// <summary>
        /// Handles Event of clicking button-"picture". close the "FmtSelect" form.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The form was shown with ShowDialog, so closing it ends the modal session and lets
            // the constructor return.
            this.Close();
        }
        #region// clicked event methods of "radSlitButton"
        /// <summary>
        /// Handles Event of clicking button-"radMenuButtonItem"-"set Target Capacity".  
        /// </summary>
        private void radMenuButtonItem2_Click(object sender, EventArgs e)
        {
            // This path passes the text box contents as typed. The DCM and HQ items trim them
            // first.
            long para = -1;
            string str = radTextBox188.Text;

            // ConvertText returning -1 means the text was not accepted, and nothing is sent. The
            // cast keeps only the low 16 bits, so 0x12345 would be sent as 0x2345.
            if ((para = BASE.ConvertText(str)) != -1)
                LANRANEX.FmtSelect.FmtSelect_Set_Target_Cap((ushort)para);
        }
        /// <summary>
        /// Handles Event of clicking button-"radMenuButtonItem"-"Set HQ Capacity".  
        /// </summary>
        private void radMenuButtonItem3_Click(object sender, EventArgs e)
        {
            // Same parse-and-send path as Set Target Capacity. The value goes to
            // FmtSelect_Set_HQ_Cap, truncated to 16 bits, and -1 from ConvertText sends nothing.
            long para = -1;
            string str = radTextBox188.Text.Trim();

            if ((para = BASE.ConvertText(str)) != -1)
                LANRANEX.FmtSelect.FmtSelect_Set_HQ_Cap((ushort)para);
        }
        /// <summary>
        /// Handles Event of clicking button-"radMenuButtonItem"-"Set DCM". 
        /// </summary>
        private void radMenuButtonItem1_Click(object sender, EventArgs e)
        {
            // The trimmed text is parsed by ConvertText. A result of -1 sends nothing; any other
            // result is cast to ushort and sent as the DCM selection.
            long para = -1;
            string str = radTextBox188.Text.Trim();
            if ((para = BASE.ConvertText(str)) != -1)
                LANRANEX.FmtSelect.FmtSelect_Set_DCM((ushort)para);
        }
        #endregion
     
        private void radButton23_Click(object sender, EventArgs e)// ( Commands button for 'Set TPI')
        {
            // The button is disabled before sending, so another edit of the HdMap TPI column is
            // needed before it can be used again.
            radButton23.Enabled = false;
            // Six slots default to 0. A grid with fewer rows therefore sends 0 for the missing
            // heads.
            ushort[] DTPIs = new ushort[6];
            for (int i = 0; i < radGridView9.Rows.Count && i < DTPIs.Length; i++)
            {
                // Each row's HdMap TPI cell is parsed back from hex, and the set call always takes
                // six values, heads 0 to 5; rows for heads 6 and 7 are not sent. Slots with no
                // matching row stay 0.
                DTPIs[i] = Convert.ToUInt16((string)radGridView9.Rows[i].Cells[7].Value, 16);
            }
            // All six values go out in one call, ordered head 0 through head 5.
            LANRANEX.FmtSelect.FmtSelect_Set_TPI(DTPIs[0], DTPIs[1], DTPIs[2], DTPIs[3], DTPIs[4], DTPIs[5]);
        }

        private void radButton39_Click(object sender, EventArgs e) // ( Commands button for 'Set Capacity')
        {
            // The button is disabled first, so another HdMap Cap edit is needed to re-enable it.
            radButton39.Enabled = false;
            // Six slots default to 0 for heads that have no grid row.
            ushort[] Capacity = new ushort[6];
            for (int i = 0; i < radGridView9.Rows.Count && i < Capacity.Length; i++)
            {
                // Each row's HdMap Cap cell is parsed back from hex and sent as six values, heads 0
                // to 5; rows for heads 6 and 7 are not sent. Slots with no matching row stay 0.
                Capacity[i] = Convert.ToUInt16((string)radGridView9.Rows[i].Cells[8].Value, 16);
            }
            // Sends the six capacity codes in one call, ordered head 0 through head 5.
            LANRANEX.FmtSelect.FmtSelect_Set_Capacity(Capacity[0], Capacity[1], Capacity[2], Capacity[3], Capacity[4], Capacity[5]);
        }
    }
}
