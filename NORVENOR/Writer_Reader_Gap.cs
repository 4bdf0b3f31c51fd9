using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace NORVENOR
{
    /// <summary>
    /// Shows the writer/reader gap calibration result (module 156). Shows itself modally from the
    /// constructor, like TPI_Calibration.
    /// </summary>
    public class Writer_Reader_Gap : RadForm
    {
        private RadTextBox radTextBox1;
        private RadListView radListView1;

        public Writer_Reader_Gap(LANRANEX.ARCOLOG.Writer_Reader_Gap wr)
        {
            InitializeComponent();
            ShowInformation(wr);
            this.ShowDialog();
        }

        private void ShowInformation(LANRANEX.ARCOLOG.Writer_Reader_Gap wr)
        {
            radListView1.Items.Clear();
            radTextBox1.Clear();
            radTextBox1.AppendText("出错代码 - " + wr.Error_Code.ToString("X"));
            radTextBox1.AppendText("\r\nDrive temp - " + wr.Drive_temp.ToString());
            radTextBox1.AppendText("\r\n输入数据 - " + string.Format("{0:X4},{1:X4},{2:X4},{3:X4},{4:X4},{5:X4},{6:X4},{7:X4},{8:X4},{9:X4},{10:X4},{11:X4},{12:X4},{13:X4},{14:X4},{15:X4}",
                                                                    wr.inputdata.Parameter_1,
                                                                    wr.inputdata.Parameter_2,
                                                                    wr.inputdata.Parameter_3,
                                                                    wr.inputdata.Parameter_4,
                                                                    wr.inputdata.Parameter_5,
                                                                    wr.inputdata.Parameter_6,
                                                                    wr.inputdata.Parameter_7,
                                                                    wr.inputdata.Parameter_8,
                                                                    wr.inputdata.Parameter_9,
                                                                    wr.inputdata.Parameter_10,
                                                                    wr.inputdata.Parameter_11,
                                                                    wr.inputdata.Parameter_12,
                                                                    wr.inputdata.Parameter_13,
                                                                    wr.inputdata.Parameter_14,
                                                                    wr.inputdata.Parameter_15,
                                                                    wr.inputdata.Parameter_16));
            for (int h = 0; h < wr.Gap_Calibration.Length; h++)
            {
                radListView1.Items.Add(new string[] { h.ToString(),
                                                     wr.Gap_Calibration[h].Zone_calibrated_Head.ToString("X"),
                                                     wr.Gap_Calibration[h].Gap_value_Head.ToString("X")});
            }
        }

        private void InitializeComponent()
        {
            this.radTextBox1 = new RadTextBox();
            this.radListView1 = new RadListView();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radTextBox1
            // 
            this.radTextBox1.Location = new System.Drawing.Point(5, 5);
            this.radTextBox1.Multiline = true;
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.Size = new System.Drawing.Size(380, 80);
            this.radTextBox1.TabStop = false;
            // 
            // radListView1
            // 
            this.radListView1.Columns.AddRange(new ListViewDetailColumn[] {
            new ListViewDetailColumn("Column 0", "磁头"),
            new ListViewDetailColumn("Column 1", "Zone Calibrated"),
            new ListViewDetailColumn("Column 2", "Gap Value")});
            this.radListView1.Location = new System.Drawing.Point(5, 90);
            this.radListView1.Name = "radListView1";
            this.radListView1.Size = new System.Drawing.Size(380, 190);
            this.radListView1.ViewType = ListViewType.DetailsView;
            // 
            // Writer_Reader_Gap
            // 
            this.ClientSize = new System.Drawing.Size(390, 285);
            this.Controls.Add(this.radListView1);
            this.Controls.Add(this.radTextBox1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Writer_Reader_Gap";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Writer/Reader Gap Calibration";
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
