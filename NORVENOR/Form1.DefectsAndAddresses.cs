/*
 * Event handlers for a drive service form. They build a hex format-option word from check boxes
 * and pass it to a format call, read, clear and merge defect resources and chart them, convert
 * between LBA and physical CHS, and show parameter, zone and SMART tables. Most steps talk to the
 * drive through static helpers and then parse the shared byte array TaskFile.Base.ReadBuffer at
 * fixed offsets. Any later helper call that refills that buffer replaces what an earlier one left
 * there, so the order of reads, in-place edits and RDWRResFile.wrfl write-backs matters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using TaskFile;
using LANRANEX;

namespace NORVENOR
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Parses the label's hex text as a 16-bit value, so text above FFFF or not hex throws
        /// before FmtUnit runs. Nothing here catches it.
        /// </summary>
        private void radButton57_Click(object sender, EventArgs e)
        {
            this.radPageView1.SelectedPage = this.PST_PageView;
            FMTUNIT.FmtUnit(Convert.ToUInt16(this.radLabel375.Text, 16));
        }

        #region defect_Management

        /// <summary>
        /// Each of these check boxes owns one bit of the hex word shown in radLabel375. This one
        /// owns bit 0, and the others own bits 1 to 6 in the order wired below.
        /// </summary>
        private void radCheckBox27_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.radLabel375.Text = SetHexBit(this.radCheckBox27.Checked, this.radLabel375.Text, 0);
        }

        private void radCheckBox26_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.radLabel375.Text = SetHexBit(this.radCheckBox26.Checked, this.radLabel375.Text, 1);
        }

        /// <summary>
        /// Parses Text as hex, sets or clears bit Position, and returns uppercase hex with no
        /// leading zeros, which parses again on the next toggle. For example, "5" with Position 1
        /// set gives 0x5 | 0x2 = "7". "5" with Position 0 cleared gives 0x5 &amp; ~0x1 = "4".
        /// </summary>
        private string SetHexBit(bool Check, string Text, byte Position)
        {
            ushort Result = 0;
            ushort FmtOpt = Convert.ToUInt16(Text, 16);
            if (Check == true)
            {
                Result = (ushort)(0x01 << Position);
                FmtOpt = (ushort)(FmtOpt | Result);
            }
            else
            {
                Result = (ushort)(0x01 << Position);
                // The ~ operator works on an int, so the cast back to ushort keeps the low 16
                // bits: a mask with only bit Position cleared.
                Result = (ushort)~Result;
                FmtOpt = (ushort)(FmtOpt & Result);
            }
            return FmtOpt.ToString("X");
        }

        /// <summary>
        /// This same check box is also passed as the flag argument of SECTCTRL.CHStoLBA in
        /// radButton63_Click, so toggling it affects both features.
        /// </summary>
        private void radCheckBox25_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.radLabel375.Text = SetHexBit(this.radCheckBox25.Checked, this.radLabel375.Text, 2);
        }

        private void radCheckBox21_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.radLabel375.Text = SetHexBit(this.radCheckBox21.Checked, this.radLabel375.Text, 3);
        }

        private void radCheckBox22_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.radLabel375.Text = SetHexBit(this.radCheckBox22.Checked, this.radLabel375.Text, 4);
        }

        private void radCheckBox23_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.radLabel375.Text = SetHexBit(this.radCheckBox23.Checked, this.radLabel375.Text, 5);
        }

        private void radCheckBox24_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.radLabel375.Text = SetHexBit(this.radCheckBox24.Checked, this.radLabel375.Text, 6);
        }

        /// <summary>
        /// Loads resource 10 and takes a track count from it. It then builds a Chart from one of
        /// two DataSet tables, chosen by the defect-list type stored in radGroupBox60.Tag. That Tag
        /// must hold a boxed Chart.DefectListType, or the cast throws.
        /// </summary>
        private void radButton64_Click(object sender, EventArgs e)
        {
            if (RDWRResFile.rdfl(10))
            {
                this.UseWaitCursor = true;
                this.Cursor = Cursors.WaitCursor;
                // A single byte, so the track count is always 0 to 255.
                int tracks = TaskFile.Base.ReadBuffer[0x22];
                Chart NewChart;
                if ((Chart.DefectListType)this.radGroupBox60.Tag == Chart.DefectListType.Glist)
                {
                    NewChart =
                    new Chart(this.dataSet1.Tables[1], tracks, (Chart.DefectListType)this.radGroupBox60.Tag);
                }
                else
                {
                    NewChart =
                  new Chart(this.dataSet1.Tables[2], tracks, (Chart.DefectListType)this.radGroupBox60.Tag);
                }
                // The chart is generated while the wait cursor is showing. The cursor is restored
                // before ShowDialog so the modal window does not inherit the busy cursor.
                NewChart.GenChart();
                this.UseWaitCursor = false;
                this.Cursor = Cursors.Default;
                NewChart.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here explicitly.
                NewChart.Dispose();
            }
        }

        /// <summary>
        /// Clears resource 52 and, only if that succeeds, clicks radButton54 so its view reloads
        /// the now-empty data.
        /// </summary>
        private void radButton58_Click(object sender, EventArgs e)
        {
            if (RDWRResFile.ClrFile(52))
            {
                this.radButton54.PerformClick();
            }
        }

        /// <summary>
        /// Same pattern for resource 51, refreshed through radButton55.
        /// </summary>
        private void radButton60_Click(object sender, EventArgs e)
        {
            if (RDWRResFile.ClrFile(51))
            {
                this.radButton55.PerformClick();
            }
        }

        /// <summary>
        /// Reads resource 52 and only merges when the signed 16-bit value at byte 48 is positive.
        /// Zero, or a value with the high bit set, skips the merge.
        /// </summary>
        private void radButton59_Click(object sender, EventArgs e)
        {
            if (RDWRResFile.rdfl(52))
            {
                if (BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 48) > 0)
                {
                    if (FMTUNIT.MerGlist())
                    {
                        // The static stop flag is reset before a new Waiting instance is created,
                        // so the wait loop starts fresh. Afterwards radButton54 reloads resource
                        // 52 to show the merged result.
                        Waiting.stop = false;
                        new Waiting(StatusType.VSCSTATUS, null, "硬盘正在执行G-P","");
                        this.radButton54.PerformClick();//重新读取
                    }
                }
            }
        }

        private void radButton61_Click(object sender, EventArgs e)
        {
            SectorCtr(SECTCTRL.function_code.VERIFY);
        }
        #endregion
        #region sector Operator
        
        /// <summary>
        /// Treats radTextBox11 as the start LBA and radDropDownList15 as a sector count. It turns
        /// them into an inclusive end LBA: start 0x1000 with count 0x10 gives end 0x100F. A -1 from
        /// BASE.ConvertText marks unparsable text, and the method throws to reach the shared error
        /// message. Any exception from SECTCTRL.SectorCtr itself is reported with the same text.
        /// </summary>
        private void SectorCtr(SECTCTRL.function_code fc)
        {
            try
            {
                //check text
                long StartLBA = BASE.ConvertText(this.radTextBox11.Text);
                // Count used only when the drop-down text is null.
                long EndLBA = 0xFF;
                if (this.radDropDownList15.Text != null)
                {
                    EndLBA = BASE.ConvertText(this.radDropDownList15.Text);
                }
                if (StartLBA != -1 && EndLBA != -1)
                {
                    EndLBA -= 1;
                    EndLBA = EndLBA + StartLBA;
                    SECTCTRL.SectorCtr(StartLBA, EndLBA, fc);
                }
                else throw new FormatException();
            }
            catch
            {
                this.textBox1.AppendText("\r\nSector LBA Error: illegal LBA or count");
            }
        }

        /// <summary>
        /// Converts cylinder, head and sector to LBA. The head is parsed as hex with uint.Parse,
        /// which throws on bad text and lands in the catch. An unparsable cylinder silently becomes
        /// 0 through TryParse, and an unparsable sector defaults to 1.
        /// </summary>
        private void radButton63_Click(object sender, EventArgs e)
        {
            try
            {
                ushort cy;
                ushort sp;
                this.radTextBox46.Clear();
                ushort.TryParse(this.radTextBox43.Text, out cy);
                if (!ushort.TryParse(this.radTextBox45.Text, out sp))
                {
                    sp = 1;
                }
                if (SECTCTRL.CHStoLBA(uint.Parse(this.radTextBox42.Text, System.Globalization.NumberStyles.HexNumber), cy, sp,
                    this.radCheckBox25.Checked))
                {
                    // The result starts at byte 2. The mask keeps 48 bits, so on a little-endian
                    // host only bytes 2 to 7 count.
                    ulong _lba = BitConverter.ToUInt64(TaskFile.Base.ReadBuffer, 2) & 0x00FFFFFFFFFFFF;
                    this.radTextBox46.AppendText("LBA - 0x" + _lba.ToString("X") + " (" + _lba.ToString() + ")" + "\r\n");
                    // A leading byte of 2 marks a reply with extra fields: a 16-bit value at byte
                    // 10 and another 48-bit value at byte 12.
                    if (TaskFile.Base.ReadBuffer[0] == 2)
                    {
                        this.radTextBox46.AppendText("RLBA - 0x" + BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 10).ToString("X") + "\r\n");
                        _lba = BitConverter.ToUInt64(TaskFile.Base.ReadBuffer, 12) & 0x00FFFFFFFFFFFF;
                        this.radTextBox46.AppendText("Region Number - 0x" + _lba.ToString("X") + " (" + _lba.ToString() + ")");
                    }
                }
            }
            catch
            {
                this.textBox1.AppendText("\r\nCHS to LBA Error: illegal cylinder, head or sector");
            }
        }


        /// <summary>
        /// Looks up the physical location of one LBA and fills the list view with name/value rows.
        /// Most values are shown both as hex and as decimal.
        /// </summary>
        private void radButton62_Click(object sender, EventArgs e)
        {
            try
            {
                this.radListView8.Items.Clear();
                long _lba = BASE.ConvertText(this.radTextBox41.Text.Trim());
                if (_lba != -1)
                {
                    SECTCTRL.LBATOCHS LBA = SECTCTRL.LBAtoCHS((ulong)_lba);
                    string SectorStatus = SECTCTRL.LbaFlag(LBA.lba_flags);
                    this.radListView8.Items.Add(new string[] { "Sector Status", SectorStatus });
                    this.radListView8.Items.Add(new string[] { "Cylinder", "0x" + LBA.Cyl.ToString("X") + "(" + LBA.Cyl.ToString() + ")" });
                    this.radListView8.Items.Add(new string[] { "Head", "0x" + LBA.hd.ToString("X") });
                    this.radListView8.Items.Add(new string[] { "Sector", "0x" + LBA.sect.ToString("X") + "(" + LBA.sect.ToString() + ")" });
                    this.radListView8.Items.Add(new string[] { "Wedge", "0x" + LBA.wedge.ToString("X") });
                    this.radListView8.Items.Add(new string[] { "Zone", "0x" + LBA.zone.ToString("X") });
                    this.radListView8.Items.Add(new string[] { "Cluster", "0x" + LBA.cluster.ToString("X") });
                    this.radListView8.Items.Add(new string[] { "PSN", "0x" + LBA.PSN.ToString("X") + "(" + LBA.PSN.ToString() + ")" });
                    this.radListView8.Items.Add(new string[] { "Wedge skew", "0x" + LBA.wedge_skew.ToString("X") + "(" + LBA.wedge_skew.ToString() + ")" });
                    this.radListView8.Items.Add(new string[] { "Sector skew", "0x" + LBA.sect_skew.ToString("X") + "(" + LBA.sect_skew.ToString() + ")" });
                    this.radListView8.Items.Add(new string[] { "Sector Size", "0x" + LBA.SSize.ToString("X") + "(" + LBA.SSize.ToString() + ")" });
                    // The spare LBA arrives as two 32-bit halves. For example, high 0x1 and low
                    // 0x2 combine to 0x100000002.
                    ulong lba_of_spare = LBA.lba_high;
                    lba_of_spare = lba_of_spare << 32;
                    lba_of_spare += LBA.lba_low;
                    this.radListView8.Items.Add(new string[] { "LBA of spare", "0x" + lba_of_spare.ToString("X") + "(" + lba_of_spare.ToString() + ")" });
                    this.radListView8.SelectedIndex = 0;
                }
            }
            catch
            {
                this.textBox1.AppendText("\r\nLBA to CHS Error: conversion failed");
            }
        }
        #endregion

        #region Physics parmeters

        /// <summary>
        /// 読取Physics parmeters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PhysicalParmetersButton1_Click(object sender, EventArgs e)
        {
            // Each returned entry has the form name:value and is split at its last colon.
            // "Heads:4" becomes "Heads" and "4", and a name may itself contain colons. An entry
            // with no colon makes Substring throw, and nothing here catches that. A null array
            // leaves the old list unchanged.
            string[] tblPnames = GETDRVTBL.idp();
            if (tblPnames != null)
            {
                this.radListView6.Items.Clear();
                int index = 0;
                int colonIndex = 0;
                foreach (string name in tblPnames)
                {
                    colonIndex = name.LastIndexOf(":");
                    ListViewDataItem listviewdoc = new ListViewDataItem(index.ToString(),
                        new string[] { name.Substring(0, colonIndex), name.Substring(colonIndex + 1) });
                    this.radListView6.Items.Add(listviewdoc);
                    index += 1;
                }
                this.radListView6.Items.BeginUpdate();
                this.radListView6.SelectedIndex = 0;
                this.radListView6.Items.EndUpdate();
            }
        }
        #endregion
        #region Zone
        /// <summary>
        /// The header is always printed. The grid is filled only when a drop-down item is selected,
        /// whose index goes to PhysZoneTbl. GetPhyZoneClstr passes a head number to the same call.
        /// </summary>
        private void radButton153_Click(object sender, EventArgs e)
        {
            int zone = this.radDropDownList5.SelectedIndex;
            GETDRVTBL.SectPhysZoneTblHdr PhysZonetblHdr = GETDRVTBL.PhyzoneHeader();
            this.radTextBox215.Clear();
            this.radTextBox215.AppendText("Format Version - 0x" + PhysZonetblHdr.ver.ToString("X") + "\r\n");
            this.radTextBox215.AppendText("Number Zones - 0x" + PhysZonetblHdr.numzones.ToString("X") + "\r\n");
            this.radTextBox215.AppendText("Current Head - 0x" + PhysZonetblHdr.currhead.ToString("X") + "\r\n");
            this.radTextBox215.AppendText("RsvdDataCyls - 0x" + PhysZonetblHdr.rsvdDataCyls.ToString("X") + "\r\n");
            this.radTextBox215.AppendText("Max Virtual Cyls - 0x" + PhysZonetblHdr.maxVirtCyls.ToString("X") + "\r\n");
            this.radTextBox215.AppendText("RsvdSvoCyls - 0x" + PhysZonetblHdr.rsvdSvoCyls.ToString("X") + "\r\n");
            this.radTextBox215.AppendText("MaxSvoCyls - 0x" + PhysZonetblHdr.maxSvoCyls.ToString("X"));
            if (zone != -1)
            {
                this.radGridView2.Rows.Clear();
                GETDRVTBL.SectPhysZoneTbl[] SectPhysZoneTbls = GETDRVTBL.PhysZoneTbl((ushort)zone);
                for (int i = 0; i < SectPhysZoneTbls.Length; i++)
                {
                    this.radGridView2.Rows.Add(i.ToString("X"), SectPhysZoneTbls[i].FirstCyl_Zn.ToString("X"), SectPhysZoneTbls[i].LastCyl_Zn.ToString("X"),
                        SectPhysZoneTbls[i].FirstServoCyl.ToString("X"), SectPhysZoneTbls[i].LastServoCyl.ToString("X"),
                        SectPhysZoneTbls[i].SPTHd0_Zn.ToString("X"));
                }
                this.radGridView2.BeginUpdate();
                // Rows[0] must exist, so this step relies on PhysZoneTbl returning at least one
                // entry.
                this.radGridView2.Rows[0].IsSelected = true;
                this.radGridView2.EndUpdate();
            }
        }
        #endregion
        #region Zone table

        /// <summary>
        /// read zone table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radButton150_Click(object sender, EventArgs e)
        {
            // Both outputs are cleared first, so a failed SectorZoneTBL read leaves them empty
            // rather than showing stale data.
            this.radTextBox50.Clear();
            this.radGridView17.Rows.Clear();
            if (LANRANEX.GETDRVTBL.SectorZoneTBL())
            {
                //write text
                int offset = 0;
                long lba = 0;
                int offset2 = 96;
                int offset3 = 12;
                // Only the low byte of the int at byte 2 is kept, so the zone count is byte 2
                // alone (0 to 255).
                int Zones = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, 2) & 0x000000FF;
                this.radTextBox50.AppendText("Format Version - 0x" + BitConverter.ToInt16(TaskFile.Base.ReadBuffer, offset).ToString("X") + "\r\n");
                this.radTextBox50.AppendText("No. of Zones - 0x" + Zones.ToString("X") + "(" + Zones.ToString() + ")" + "\r\n");
                // Header layout: version at bytes 0-1, zone count at byte 2, head count at bytes
                // 4-5. Seven 48-bit LBAs follow at bytes 6, 12, 18, 24, 30, 36 and 42, each one
                // six bytes after the last.
                offset = 4;
                this.radTextBox50.AppendText("No. of Heads - 0x" + BitConverter.ToInt16(TaskFile.Base.ReadBuffer, offset).ToString("X") + "\r\n");
                offset += 2;
                lba = BitConverter.ToInt64(TaskFile.Base.ReadBuffer, offset) & 0x00FFFFFFFFFFFF;
                this.radTextBox50.AppendText("Host Max Addr. lba - 0x" + lba.ToString("X") + "(" + lba.ToString() + ")" + "\r\n");
                offset += 6;
                lba = BitConverter.ToInt64(TaskFile.Base.ReadBuffer, offset) & 0x00FFFFFFFFFFFF;
                this.radTextBox50.AppendText("DCO Max Addr.lba - 0x" + lba.ToString("X") + "(" + lba.ToString() + ")" + "\r\n");
                offset += 6;
                lba = BitConverter.ToInt64(TaskFile.Base.ReadBuffer, offset) & 0x00FFFFFFFFFFFF;
                this.radTextBox50.AppendText("Destroke Max Addr. lba - 0x" + lba.ToString("X") + "(" + lba.ToString() + ")" + "\r\n");
                offset += 6;
                lba = BitConverter.ToInt64(TaskFile.Base.ReadBuffer, offset) & 0x00FFFFFFFFFFFF;
                this.radTextBox50.AppendText("Process Max Addr. lba - 0x" + lba.ToString("X") + "(" + lba.ToString() + ")" + "\r\n");
                offset += 6;
                lba = BitConverter.ToInt64(TaskFile.Base.ReadBuffer, offset) & 0x00FFFFFFFFFFFF;
                this.radTextBox50.AppendText("Format Max Addr. lba - 0x" + lba.ToString("X") + "(" + lba.ToString() + ")" + "\r\n");
                offset += 6;
                lba = BitConverter.ToInt64(TaskFile.Base.ReadBuffer, offset) & 0x00FFFFFFFFFFFF;
                this.radTextBox50.AppendText("First Spare lba - 0x" + lba.ToString("X") + "(" + lba.ToString() + ")" + "\r\n");
                offset += 6;
                lba = BitConverter.ToInt64(TaskFile.Base.ReadBuffer, offset) & 0x00FFFFFFFFFFFF;
                this.radTextBox50.AppendText("Last Spare lba - 0x" + lba.ToString("X") + "(" + lba.ToString() + ")" + "\r\n");

                //write grid
                for (int i = 0; i < Zones; i++)
                {
                    // Zone entries start at byte 96 and are 28 bytes long. Each holds a 6-byte
                    // start LBA, a 6-byte end LBA and eight 16-bit per-head values at +12 to +27.
                    // Zone 2, for example, starts at 152 and its values sit at 164 to 179.
                    GridViewRowInfo gridrow = this.radGridView17.Rows.NewRow();
                    gridrow.Cells[0].Value = i.ToString();
                    lba = BitConverter.ToInt64(TaskFile.Base.ReadBuffer, offset2) & 0x00FFFFFFFFFFFF;
                    gridrow.Cells[1].Value = "0x" + lba.ToString("X") + "(" + lba.ToString() + ")";
                    lba = BitConverter.ToInt64(TaskFile.Base.ReadBuffer, offset2 + 6) & 0x00FFFFFFFFFFFF;
                    gridrow.Cells[2].Value = "0x" + lba.ToString("X") + "(" + lba.ToString() + ")";
                    offset3 = offset2 + 12;
                    for (int j = 0, k = 3; j < 8; j++, k++)
                    {
                        // The offset variable is reused to hold each 16-bit value. ToInt16
                        // sign-extends, so values of 0x8000 or more print as negative ints such as
                        // FFFF8000.
                        offset = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, offset3 + j * 2);
                        gridrow.Cells[k].Value = "0x" + offset.ToString("X") + "(" + offset.ToString() + ")";
                    }
                    this.radGridView17.Rows.Add(gridrow);
                    offset2 += 28;
                }
                this.radGridView17.BeginUpdate();
                // Rows[0] exists only when Zones is at least 1.
                this.radGridView17.Rows[0].IsSelected = true;
                this.radGridView17.EndUpdate();
            }

        }

        #endregion

        /// <summary>
        /// Reads a zone-by-head byte map from ReadBuffer, which must already hold the matching
        /// resource. Each zone has an 8-byte row starting at byte 1368, and head j is byte j of
        /// that row. Zone 3, head 1 is byte 1368 + 24 + 1 = 1393. More than 8 heads would read into
        /// the next zone's row.
        /// </summary>
        private byte[,] GetZoneMap(int inusehead, int Zones)
        {
            byte[,] Zonemap = new byte[Zones, inusehead];
            int Offset = 0;
            for (int i = 0; i < Zones; i++)
            {
                Offset = 1368 + i * 8;
                for (int j = 0; j < inusehead; j++)
                {
                    Zonemap[i, j] = TaskFile.Base.ReadBuffer[j + Offset];
                }
            }
            return Zonemap;
        }

        /// <summary>
        /// Reads resource 2 and takes the 32-bit value at 0xC0 as the capacity. It stores capacity
        /// + 1 - LBAs, then writes the resource back. Capacity 0x1000 with LBAs 0x100 stores 0xF01.
        /// The arithmetic is unsigned, so LBAs above capacity + 1 wraps around.
        /// </summary>
        private bool EditCap(uint LBAs)
        {
            if (RDWRResFile.rdfl(2))
            {
                uint Cap = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, 0xc0);
                LBAs = Cap + 1 - LBAs;
                int offset = 0xc0;
                // The same little-endian value is written into four consecutive 4-byte slots at
                // 0xC0, 0xC4, 0xC8 and 0xCC.
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 4; k++)
                    {
                        TaskFile.Base.ReadBuffer[offset + k] = (byte)(LBAs >> (k * 8));

                    }
                    offset += 4;
                }
                return RDWRResFile.wrfl(2);
            }
            return false;
        }

        /// <summary>
        /// Reloads the zone table and fills EndLBA with one row per zone, skipping zone 0. The row
        /// holds the start LBA, the end LBA, the cluster of the end LBA from LBAtoCHS, and
        /// inuseHead per-head 16-bit values. If the read fails, EndLBA is left as passed in. A
        /// table with zero zones would request a negative array size, which throws.
        /// </summary>
        private void GetClstrLength(int inuseHead, ref long[,] EndLBA)
        {
            if (LANRANEX.GETDRVTBL.SectorZoneTBL())
            {
                long lba = 0;
                int offset = 0x7c;
                int offset2 = 12;
                int Zones = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, 2) & 0x000000FF;
                EndLBA = new long[Zones - 1, 3 + inuseHead];
                // Works from a snapshot copy, so whatever LBAtoCHS does to the shared buffer
                // during the loop cannot change the values still to be read.
                byte[] buffer = new byte[TaskFile.Base.ReadBuffer.Length];
                Array.Copy(TaskFile.Base.ReadBuffer, buffer, TaskFile.Base.ReadBuffer.Length);
                for (int i = 0; i < Zones - 1; i++)
                {
                    // 0x7C is 96 + 28, the entry of zone 1, so row i describes zone i + 1.
                    offset = 0x7c + i * 28;
                    lba = BitConverter.ToInt64(buffer, offset) & 0x00FFFFFFFFFFFF;
                    EndLBA[i, 0] = lba;
                    lba = BitConverter.ToInt64(buffer, offset + 6) & 0x00FFFFFFFFFFFF;
                    EndLBA[i, 1] = lba;
                    EndLBA[i, 2] = SECTCTRL.LBAtoCHS((ulong)EndLBA[i, 1]).cluster;
                    offset2 = offset + 12;
                    for (int j = 0, k = 3; j < inuseHead; j++, k++)
                    {
                        EndLBA[i, k] = BitConverter.ToInt16(buffer, offset2 + j * 2);
                    }
                }
            }
        }

        /// <summary>
        /// Returns inuseHead * phyZone + 1 values. Each is the low 16 bits of a 4-byte slot
        /// starting at Offset. With 2 heads and 3 zones, 7 values are read from Offset, Offset+4,
        /// …, Offset+24.
        /// </summary>
        private short[] STPList(int Offset, int inuseHead, int phyZone)
        {
            short[] result = new short[inuseHead * phyZone + 1];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, Offset + (i * 4));
            }
            return result;
        }

        /// <summary>
        /// Indexes the STPList result head-major: head 1, zone 2 with phyZoneSize 3 gives index 5.
        /// </summary>
        private short GetSTP(short Head, int phyZoneSize, short Zone, short[] STPList)
        {
            return STPList[Head * phyZoneSize + Zone];
        }

        /// <summary>
        /// Takes the zone count from byte 2 of the zone table, then reads resource 3, which
        /// replaces the buffer contents. For the given head, each zone's map byte equal to or above
        /// Zone is raised by one. With Zone 2, values 0,1,2,3 become 0,1,3,4. A byte of 255 would
        /// wrap to 0. The method returns false without writing when either read fails or the table
        /// reports no zones.
        /// </summary>
        private bool EditZoneMap(int Head, int Zone)
        {
            bool result = false;
            int Zones = LANRANEX.GETDRVTBL.SectorZoneTBL() ? TaskFile.Base.ReadBuffer[2] : 0;
            if (Zones > 0 && RDWRResFile.rdfl(3))
            {
                byte OldZone = 0;
                int Offset = 0;
                int j = 0;
                for (int i = 0; i < Zones; i++)
                {
                    Offset = Head + 1368 + j * 8;
                    OldZone = TaskFile.Base.ReadBuffer[Offset];
                    if (OldZone == Zone)
                        TaskFile.Base.ReadBuffer[Offset] = (byte)(Zone + 1);
                    else if (OldZone > Zone)
                        TaskFile.Base.ReadBuffer[Offset] = (byte)(OldZone + 1);
                    j++;
                }
                return RDWRResFile.wrfl(3);
            }
            return result;
        }


        /// <summary>
        /// Writes newSTPValue little-endian into four bytes of ReadBuffer at base + Head*ZoneSize +
        /// Zone*4. Here ZoneSize counts bytes per head, while zones step by 4-byte slots. Head 1,
        /// ZoneSize 0x40, Zone 2 and base 0x100 give 0x148. The short is sign-extended when
        /// shifted, so a negative value fills the top two bytes with 0xFF. Only the buffer changes;
        /// the other helpers here persist edits with RDWRResFile.wrfl.
        /// </summary>
        private void EditSTP(int Head, int Zone, int ZoneSize, int STPlistOffset, short newSTPValue)
        {
            STPlistOffset += (Head * ZoneSize + Zone * 4);
            for (int i = 0; i < 4; i++)
            {
                TaskFile.Base.ReadBuffer[STPlistOffset + i] = (byte)(newSTPValue >> (i * 8));
            }
        }

        /// <summary>
        /// Collects eight bytes, one from each 4-byte slot at offset +2. For Offset 0x1030 these
        /// are 0x1032, 0x1036, … 0x104E.
        /// </summary>
        private byte[] GetClstr(int Offset)
        {
            byte[] result = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                result[i] = TaskFile.Base.ReadBuffer[Offset + 2 + i * 4];
            }
            return result;
        }

        /// <summary>
        /// Returns null when resource 3 cannot be read. Otherwise each head gets, for physical
        /// zones 1 to phyZone-1, the cylinder span divided by that head's clusters-per-track byte.
        /// Cylinders 100 to 199 with 4 clusters give 100 / 4 = 25. A zero byte throws
        /// DivideByZeroException, and more than 8 heads runs past the 8-byte array.
        /// </summary>
        private int[,] GetPhyZoneClstr(int inuseHead, int phyZone)
        {
            int[,] phyzoneClstr = null;
            if (RDWRResFile.rdfl(3))
            {
                // Cluster counts are copied out before the loop, so the repeated PhysZoneTbl calls
                // cannot change them even if those calls reuse the buffer.
                byte[] ClusterPerTrk = GetClstr(0x1030);
                phyzoneClstr = new int[inuseHead, phyZone - 1];
                for (int i = 0; i < inuseHead; i++)
                {
                    LANRANEX.GETDRVTBL.SectPhysZoneTbl[] PhySZPList
                      = LANRANEX.GETDRVTBL.PhysZoneTbl((ushort)i);
                    for (int j = 1; j < phyZone; j++)
                    {
                        phyzoneClstr[i, j - 1] =
                            (int)(PhySZPList[j].LastCyl_Zn - PhySZPList[j].FirstCyl_Zn + 1) / ClusterPerTrk[i];
                    }
                }
            }
            return phyzoneClstr;
        }

        /// <summary>
        /// The cluster bytes come from whatever ReadBuffer holds at the call, before SectorZoneTBL
        /// reloads it, so the caller must have resource 3 loaded. For each zone, the per-head
        /// 16-bit values are multiplied by the head's cluster byte and summed: values 10,20 with
        /// clusters 3,4 give 30 + 80 = 110. Resource 3 is then reread, the sums are written as
        /// 4-byte little-endian values at Offset, and it is written back.
        /// </summary>
        private void CalcStrs(int Head, int Offset)
        {
            byte[] phyzoneClstr = GetClstr(0x1030);
            if (LANRANEX.GETDRVTBL.SectorZoneTBL())
            {
                // 136 is 96 + 28 + 12, the per-head values of the zone 1 entry. Each pass then
                // advances one 28-byte entry.
                int offset = 136;
                int EndLBA = 0;
                int Zones = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, 2) & 0x000000FF;
                int[] StrArray = new int[Zones];
                for (int i = 0; i < Zones; i++)
                {
                    for (int j = 0; j < Head; j++)
                    {
                        EndLBA += BitConverter.ToInt16(TaskFile.Base.ReadBuffer, offset + j * 2) * phyzoneClstr[j];
                    }
                    StrArray[i] = EndLBA;
                    EndLBA = 0;
                    offset += 28;
                }
                if (RDWRResFile.rdfl(3))
                {
                    for (int i = 0; i < StrArray.Length; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            TaskFile.Base.ReadBuffer[Offset + i * 4 + j] = (byte)(StrArray[i] >> (j * 8));
                        }
                    }
                    RDWRResFile.wrfl(3);
                }
            }
        }

        #region smart
        /// <summary>
        /// Refills the SMART list only when a table comes back. A null result keeps the previous
        /// rows. Attributes whose Critical string is exactly "1" are drawn in red.
        /// </summary>
        private void radButton74_Click(object sender, EventArgs e)
        {
            System.ComponentModel.BindingList<smart_value> SmartValues = Smart.SmartAttribTable();
            if (SmartValues != null)
            {
                this.radListView9.Items.Clear();
                for (int i = 0; i < SmartValues.Count; i++)
                {
                    ListViewDataItem dataItem = new ListViewDataItem(i.ToString(), new string[]{SmartValues[i].Id.ToString(),
                        SmartValues[i].AttribName,SmartValues[i].Value.ToString(),SmartValues[i].Threshold.ToString(),SmartValues[i].Worst.ToString(),
                        SmartValues[i].Raw.ToString(),SmartValues[i].Description});
                    if (SmartValues[i].Critical == "1")
                    {
                        dataItem.ForeColor = Color.Red;
                    }
                    this.radListView9.Items.Add(dataItem);
                }
            }
        }
        #endregion

    }
}
