using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace NORVENOR
{
    /// <summary>
    /// Shows the VKFCI head-qualification result (module 201). Shows itself modally from the
    /// constructor, like TPI_Calibration.
    /// </summary>
    public class ARCOLOG_cs : RadForm
    {
        private RadTextBox radTextBox1;
        private RadListView radListView1;

        public ARCOLOG_cs(LANRANEX.ARCOLOG.VKFCI_Head_Qualification vr)
        {
            InitializeComponent();
            ShowInformation(vr);
            this.ShowDialog();
        }

        private void ShowInformation(LANRANEX.ARCOLOG.VKFCI_Head_Qualification vr)
        {
            radListView1.Items.Clear();
            radTextBox1.Clear();
            radTextBox1.AppendText("Test Status - " + vr.Test_Status.ToString("X"));
            radTextBox1.AppendText("\r\n出错代码 - " + vr.Error_Code.ToString("X"));
            radTextBox1.AppendText("\r\nSelected Capacity - " + vr.Selected_Capacity.ToString("X"));

            uint[] format = { vr.Format_Code_head_0, vr.Format_Code_head_1, vr.Format_Code_head_2, vr.Format_Code_head_3,
                              vr.Format_Code_head_4, vr.Format_Code_head_5, vr.Format_Code_head_6, vr.Format_Code_head_7 };
            uint[] error = { vr.Error_count_head_0, vr.Error_count_head_1, vr.Error_count_head_2, vr.Error_count_head_3,
                             vr.Error_count_head_4, vr.Error_count_head_5, vr.Error_count_head_6, vr.Error_count_head_7 };
            for (int h = 0; h < 8; h++)
            {
                radListView1.Items.Add(new string[] { h.ToString(), format[h].ToString("X"), error[h].ToString("X") });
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
            this.radTextBox1.Size = new System.Drawing.Size(330, 60);
            this.radTextBox1.TabStop = false;
            // 
            // radListView1
            // 
            this.radListView1.Columns.AddRange(new ListViewDetailColumn[] {
            new ListViewDetailColumn("Column 0", "磁头"),
            new ListViewDetailColumn("Column 1", "Format Code"),
            new ListViewDetailColumn("Column 2", "Error Count")});
            this.radListView1.Location = new System.Drawing.Point(5, 70);
            this.radListView1.Name = "radListView1";
            this.radListView1.Size = new System.Drawing.Size(330, 190);
            this.radListView1.ViewType = ListViewType.DetailsView;
            // 
            // ARCOLOG_cs
            // 
            this.ClientSize = new System.Drawing.Size(340, 265);
            this.Controls.Add(this.radListView1);
            this.Controls.Add(this.radTextBox1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ARCOLOG_cs";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "VKFCI Head Qualification";
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
