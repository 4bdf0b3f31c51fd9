using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace NORVENOR
{
    public partial class TPI_Calibration : Telerik.WinControls.UI.RadForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ListViewDetailColumn listViewDetailColumn1 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Head");
            ListViewDetailColumn listViewDetailColumn2 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "Average Before");
            ListViewDetailColumn listViewDetailColumn3 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 2", "Average After");
            GroupDescriptor groupDescriptor1 = new GroupDescriptor();
            SortDescriptor sortDescriptor1 = new SortDescriptor();
            ListViewDetailColumn listViewDetailColumn4 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Head");
            ListViewDetailColumn listViewDetailColumn5 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "Average Before");
            ListViewDetailColumn listViewDetailColumn6 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 2", "Average After");
            GroupDescriptor groupDescriptor2 = new GroupDescriptor();
            SortDescriptor sortDescriptor2 = new SortDescriptor();
            ListViewDetailColumn listViewDetailColumn7 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Head");
            ListViewDetailColumn listViewDetailColumn8 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "Average Before");
            ListViewDetailColumn listViewDetailColumn9 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 2", "Average After");
            GroupDescriptor groupDescriptor3 = new GroupDescriptor();
            SortDescriptor sortDescriptor3 = new SortDescriptor();
            ListViewDetailColumn listViewDetailColumn10 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "磁头");
            ListViewDetailColumn listViewDetailColumn11 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "结果");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TPI_Calibration));
            this.radListView1 = new Telerik.WinControls.UI.RadListView();
            this.radListView2 = new Telerik.WinControls.UI.RadListView();
            this.radListView3 = new Telerik.WinControls.UI.RadListView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.radListView4 = new Telerik.WinControls.UI.RadListView();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.radListView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radListView1
            // 
            listViewDetailColumn1.HeaderText = "Head";
            listViewDetailColumn1.Width = 50F;
            listViewDetailColumn2.HeaderText = "Average Before";
            listViewDetailColumn2.Width = 80F;
            listViewDetailColumn3.HeaderText = "Average After";
            listViewDetailColumn3.Width = 80F;
            this.radListView1.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn1,
            listViewDetailColumn2,
            listViewDetailColumn3});
            this.radListView1.EnableGrouping = true;
            sortDescriptor1.PropertyName = "Column 0";
            groupDescriptor1.GroupNames.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.radListView1.GroupDescriptors.AddRange(new Telerik.WinControls.Data.GroupDescriptor[] {
            groupDescriptor1});
            this.radListView1.GroupItemSize = new System.Drawing.Size(200, 20);
            this.radListView1.ItemSize = new System.Drawing.Size(200, 20);
            this.radListView1.Location = new System.Drawing.Point(5, 198);
            this.radListView1.Name = "radListView1";
            this.radListView1.ShowGroups = true;
            this.radListView1.Size = new System.Drawing.Size(222, 306);
            this.radListView1.TabIndex = 0;
            this.radListView1.Text = "radListView1";
            this.radListView1.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            // 
            // radListView2
            // 
            listViewDetailColumn4.HeaderText = "Head";
            listViewDetailColumn4.Width = 50F;
            listViewDetailColumn5.HeaderText = "Average Before";
            listViewDetailColumn5.Width = 80F;
            listViewDetailColumn6.HeaderText = "Average After";
            listViewDetailColumn6.Width = 80F;
            this.radListView2.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn4,
            listViewDetailColumn5,
            listViewDetailColumn6});
            this.radListView2.EnableGrouping = true;
            sortDescriptor2.PropertyName = "Column 0";
            groupDescriptor2.GroupNames.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor2});
            this.radListView2.GroupDescriptors.AddRange(new Telerik.WinControls.Data.GroupDescriptor[] {
            groupDescriptor2});
            this.radListView2.GroupItemSize = new System.Drawing.Size(200, 20);
            this.radListView2.ItemSize = new System.Drawing.Size(200, 20);
            this.radListView2.Location = new System.Drawing.Point(235, 198);
            this.radListView2.Name = "radListView2";
            this.radListView2.ShowGroups = true;
            this.radListView2.Size = new System.Drawing.Size(222, 306);
            this.radListView2.TabIndex = 2;
            this.radListView2.Text = "radListView2";
            this.radListView2.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            // 
            // radListView3
            // 
            listViewDetailColumn7.HeaderText = "Head";
            listViewDetailColumn7.Width = 50F;
            listViewDetailColumn8.HeaderText = "Average Before";
            listViewDetailColumn8.Width = 80F;
            listViewDetailColumn9.HeaderText = "Average After";
            listViewDetailColumn9.Width = 80F;
            this.radListView3.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn7,
            listViewDetailColumn8,
            listViewDetailColumn9});
            this.radListView3.EnableGrouping = true;
            sortDescriptor3.PropertyName = "Column 0";
            groupDescriptor3.GroupNames.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor3});
            this.radListView3.GroupDescriptors.AddRange(new Telerik.WinControls.Data.GroupDescriptor[] {
            groupDescriptor3});
            this.radListView3.GroupItemSize = new System.Drawing.Size(200, 20);
            this.radListView3.ItemSize = new System.Drawing.Size(200, 20);
            this.radListView3.Location = new System.Drawing.Point(465, 198);
            this.radListView3.Name = "radListView3";
            this.radListView3.ShowGroups = true;
            this.radListView3.Size = new System.Drawing.Size(222, 306);
            this.radListView3.TabIndex = 3;
            this.radListView3.Text = "radListView3";
            this.radListView3.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 182);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "OD SPT MMS Data";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(236, 184);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "MD SPT MMS Data";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(462, 182);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "ID SPT MMS Data";
            // 
            // radListView4
            // 
            listViewDetailColumn10.HeaderText = "磁头";
            listViewDetailColumn10.Width = 60F;
            listViewDetailColumn11.HeaderText = "结果";
            listViewDetailColumn11.Width = 100F;
            this.radListView4.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn10,
            listViewDetailColumn11});
            this.radListView4.GroupItemSize = new System.Drawing.Size(200, 20);
            this.radListView4.ItemSize = new System.Drawing.Size(200, 20);
            this.radListView4.Location = new System.Drawing.Point(389, 33);
            this.radListView4.Name = "radListView4";
            this.radListView4.Size = new System.Drawing.Size(298, 130);
            this.radListView4.TabIndex = 7;
            this.radListView4.Text = "radListView4";
            this.radListView4.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            // 
            // radTextBox1
            // 
            this.radTextBox1.Location = new System.Drawing.Point(5, 33);
            this.radTextBox1.Multiline = true;
            this.radTextBox1.Name = "radTextBox1";
            // 
            // 
            // 
            this.radTextBox1.RootElement.StretchVertically = true;
            this.radTextBox1.Size = new System.Drawing.Size(379, 130);
            this.radTextBox1.TabIndex = 8;
            this.radTextBox1.TabStop = false;
            // 
            // radButton1
            // 
            this.radButton1.Location = new System.Drawing.Point(7, 3);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(654, 24);
            this.radButton1.TabIndex = 9;
            this.radButton1.Text = "查看 TPI Calibration 结果";
            this.radButton1.ThemeName = "Office2007Silver";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(667, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // TPI_Calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 540);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radTextBox1);
            this.Controls.Add(this.radListView4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radListView3);
            this.Controls.Add(this.radListView2);
            this.Controls.Add(this.radListView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TPI_Calibration";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TPI_Calibration";
            this.ThemeName = "ControlDefault";
            ((System.ComponentModel.ISupportInitialize)(this.radListView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RadListView radListView1;
        private RadListView radListView2;
        private RadListView radListView3;
        private Label label1;
        private Label label2;
        private Label label3;
        private RadListView radListView4;
        private RadTextBox radTextBox1;
        private RadButton radButton1;
        private PictureBox pictureBox1;
    }
}
