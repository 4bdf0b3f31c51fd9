using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace NORVENOR
{
    /// <summary>
    /// Defect distribution: one point series per head, each defect entry of the list drawn at its
    /// track (column 1) on the head (column 2, hex text) it belongs to.
    /// </summary>
    public class Chart : Telerik.WinControls.UI.RadForm
    {
        public enum DefectListType
        {
            Glist,
            Plist,
            Rlist,
        }

        private DataTable table;
        private int heads;
        private DefectListType type;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;

        public Chart(DataTable table, int heads, DefectListType type)
        {
            this.table = table;
            this.heads = heads;
            this.type = type;
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart1.Dock = DockStyle.Fill;
            this.chart1.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.Controls.Add(this.chart1);
            this.ClientSize = new Size(800, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = type.ToString() + " Defect Distribution";
        }

        public void GenChart()
        {
            chart1.Series.Clear();
            chart1.Titles.Clear();
            chart1.Titles.Add(type.ToString() + " Count:" + table.Rows.Count.ToString());
            chart1.ChartAreas[0].AxisX.Title = "Track";
            chart1.ChartAreas[0].AxisY.Title = "Head";
            chart1.ChartAreas[0].AxisY.Minimum = -1;
            chart1.ChartAreas[0].AxisY.Maximum = heads;
            chart1.ChartAreas[0].AxisY.Interval = 1;
            for (int h = 0; h < heads; h++)
            {
                Series s = new Series("Head " + h.ToString());
                s.ChartType = SeriesChartType.Point;
                chart1.Series.Add(s);
            }
            foreach (DataRow row in table.Rows)
            {
                int head = Convert.ToInt32(row[2].ToString(), 16);
                // Entries on a head beyond the drive's head count are not drawn.
                if (head < heads)
                {
                    chart1.Series[head].Points.AddXY(Convert.ToDouble(row[1]), head);
                }
            }
        }
    }
}
