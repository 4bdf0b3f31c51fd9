/*
 * Shows one TPI calibration result in a modal, borderless form. The constructor builds the
 * controls, fills them through ShowInformation, then blocks in ShowDialog until the picture box is
 * clicked. ShowInformation clears the text box and all four list views before writing, so the
 * button handler can call it again to replace what is shown with a newly read result. Summary
 * values go to the text box and per-head results to the small list. The OD, MD and ID tables each
 * get 8 heads by 7 rows.
 */
using System;
using System.Windows.Forms;
using LANRANEX;

namespace NORVENOR
{
    public partial class TPI_Calibration
    {
        /// <summary>
        /// Because ShowDialog runs inside the constructor, the new expression that creates this
        /// form returns only after the form is closed. InitializeComponent must run before
        /// ShowInformation, since the controls are null until then.
        /// </summary>
        public TPI_Calibration(LANRANEX.ARCOLOG.TPI_Calibration_Result tcr)
        {
            InitializeComponent();
            ShowInformation(tcr);
            this.ShowDialog();
        }

        /// <summary>
        /// The result must hold at least 8 entries in OD, MD and ID, each with at least 7
        /// TPIMMSDATA rows, or the loops throw IndexOutOfRangeException.
        /// </summary>
        private void ShowInformation(LANRANEX.ARCOLOG.TPI_Calibration_Result tcr)
        {
            radListView4.Items.Clear();
            radListView3.Items.Clear();
            radListView2.Items.Clear();
            radListView1.Items.Clear();
            radTextBox1.Clear();

            // Format "X" prints hex with no padding, so 26 shows as "1A".
            radTextBox1.AppendText("出错代码 - " + tcr.ErrorCode.ToString("X"));
            radTextBox1.AppendText("\r\nMeasured temp - " + tcr.TPIresult.Measured_temp.ToString("X"));
            // ZoneCnt is printed in decimal, followed by fixed legend text.
            radTextBox1.AppendText("\r\nZone count - " + tcr.TPIresult.ZoneCnt.ToString() + " 0: 1 Zone,3: 3 Zone");
            // {n:X4} pads each parameter to at least four hex digits, so 26 shows as "001A".
            radTextBox1.AppendText("\r\n输入数据 - " + string.Format("{0:X4},{1:X4},{2:X4},{3:X4},{4:X4},{5:X4},{6:X4},{7:X4},{8:X4},{9:X4},{10:X4},{11:X4},{12:X4},{13:X4},{14:X4},{15:X4}",
                                                                    tcr.inputdata.Parameter_1,
                                                                    tcr.inputdata.Parameter_2,
                                                                    tcr.inputdata.Parameter_3,
                                                                    tcr.inputdata.Parameter_4,
                                                                    tcr.inputdata.Parameter_5,
                                                                    tcr.inputdata.Parameter_6,
                                                                    tcr.inputdata.Parameter_7,
                                                                    tcr.inputdata.Parameter_8,
                                                                    tcr.inputdata.Parameter_9,
                                                                    tcr.inputdata.Parameter_10,
                                                                    tcr.inputdata.Parameter_11,
                                                                    tcr.inputdata.Parameter_12,
                                                                    tcr.inputdata.Parameter_13,
                                                                    tcr.inputdata.Parameter_14,
                                                                    tcr.inputdata.Parameter_15,
                                                                    tcr.inputdata.Parameter_16));

            // Each row pairs the head index with that head's result in unpadded hex.
            radListView4.Items.Add(new string[] { "0", tcr.TPIresult.Head_0.ToString("X") });
            radListView4.Items.Add(new string[] { "1", tcr.TPIresult.Head_1.ToString("X") });
            radListView4.Items.Add(new string[] { "2", tcr.TPIresult.Head_2.ToString("X") });
            radListView4.Items.Add(new string[] { "3", tcr.TPIresult.Head_3.ToString("X") });
            radListView4.Items.Add(new string[] { "4", tcr.TPIresult.Head_4.ToString("X") });
            radListView4.Items.Add(new string[] { "5", tcr.TPIresult.Head_5.ToString("X") });
            radListView4.Items.Add(new string[] { "6", tcr.TPIresult.Head_6.ToString("X") });
            radListView4.Items.Add(new string[] { "7", tcr.TPIresult.Head_7.ToString("X") });

            // Column 0 holds the head number, and the designer groups this list on "Column 0". The
            // 56 rows therefore form one group of 7 per head.
            for (int h = 0; h < 8; h++)
            {
                for (int i = 0; i < 7; i++)
                {
                    radListView1.Items.Add(new string[] { h.ToString(),
                                                         tcr.OD[h].TPIMMSDATA[i].AverageBefore.ToString("X"),
                                                         tcr.OD[h].TPIMMSDATA[i].AverageAfter.ToString("X")});
                }
            }

            for (int h = 0; h < 8; h++)
            {
                for (int i = 0; i < 7; i++)
                {
                    radListView2.Items.Add(new string[] { h.ToString(),
                                                         tcr.MD[h].TPIMMSDATA[i].AverageBefore.ToString("X"),
                                                         tcr.MD[h].TPIMMSDATA[i].AverageAfter.ToString("X")});
                }
            }

            for (int h = 0; h < 8; h++)
            {
                for (int i = 0; i < 7; i++)
                {
                    radListView3.Items.Add(new string[] { h.ToString(),
                                                         tcr.ID[h].TPIMMSDATA[i].AverageBefore.ToString("X"),
                                                         tcr.ID[h].TPIMMSDATA[i].AverageAfter.ToString("X")});
                }
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Closing ends ShowDialog, which lets the constructor return.
            this.Close();
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            // The display is re-read and replaced only when rdfl returns true. Otherwise the
            // current contents stay as they are.
            if (RDWRResFile.rdfl(arco.ARCO_RESULT))
            {
                ShowInformation(LANRANEX.ARCOLOG.TPICal_Result());
            }
        }
    }
}
