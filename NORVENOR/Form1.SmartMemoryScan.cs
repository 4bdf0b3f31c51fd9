/*
 * Handlers for a drive service tab that send SMART commands through Base.ATA, move drive memory,
 * buffers and tables in and out of the hexEdit3 editor, and run a threaded sector verify scan. The
 * memory, buffer and table handlers exchange data through the shared Base.ReadBuffer. A read call
 * fills it and the handler loads it into hexEdit3, and a write first copies hexEdit3 back into it.
 * The scan starts three BackgroundWorkers that share VerifySec state: VerifySectorsBK runs the
 * scan, SetInformation wakes on autoResetEvent for each result to update the response-time
 * counters, and VerifySectorSetErrorGrid wakes on autoResetEvent_1 to count errors and list the
 * failing LBAs. timer2 samples progress to show speed, remaining time and a chart of the last 30
 * seconds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Telerik.WinControls;
using Telerik.WinControls.UI;

using TaskFile;
using LANRANEX;
using VerifySectors;

namespace NORVENOR
{
    public partial class Form1 : Form
    {
        private void radButton75_Click(object sender, EventArgs e)
        {
            // FindFile returns null when a file is absent, so both files must exist before
            // anything is deleted.
            RDWRResFile.FileInformation[] fileInfo33 = RDWRResFile.FindFile(33);
            RDWRResFile.FileInformation[] fileInfo34 = RDWRResFile.FindFile(34);

            if (fileInfo33 != null && fileInfo34 != null)
            {
                // Both files are deleted and then recreated with the attribute and size from their
                // first entry, with a warm start after each step. The result is empty files of the
                // same shape.
                RDWRResFile.DeleteFile(33);
                RDWRResFile.DeleteFile(34);
                RESET.Reset(RESET.function_code.eWARMSTART);
                RDWRResFile.CreateFile(33, fileInfo33[0].FileAttrib, fileInfo33[0].FileSize);
                RDWRResFile.CreateFile(34, fileInfo34[0].FileAttrib, fileInfo34[0].FileSize);
                RESET.Reset(RESET.function_code.eWARMSTART);
            }
            // The log clear runs whether or not the files were found.
            FEATCTRL.ClrLanranexLog(1);
        }

        private void radButton77_Click(object sender, EventArgs e)
        {
            #region SMART - Enable Operations

            // All four SMART setting handlers send the same last four bytes and differ only in the
            // first two.
            Base.ATA(0xD8, 0x00, 0x00, 0x4F, 0xC2, 0xA0, 0xB0);

            #endregion
        }

        private void radButton79_Click(object sender, EventArgs e)
        {
            #region SMART - Disable Operations

            Base.ATA(0xD9, 0x00, 0x00, 0x4F, 0xC2, 0xA0, 0xB0);

            #endregion
        }

        private void radButton78_Click(object sender, EventArgs e)
        {
            #region SMART - Enable Attribute Autosave

            Base.ATA(0xD2, 0xF1, 0x00, 0x4F, 0xC2, 0xA0, 0xB0);

            #endregion
        }

        private void radButton76_Click(object sender, EventArgs e)
        {
            #region SMART - Disable Attribute Autosave

            Base.ATA(0xD2, 0x00, 0x00, 0x4F, 0xC2, 0xA0, 0xB0);

            #endregion
        }

        private void radButton81_Click(object sender, EventArgs e)
        {
            #region SMART - Start Self Device Test

            // The self test is started before the data read below, so the read reports this test's
            // state.
            Base.ATA(0xD4, 0x01, 0x01, 0x4F, 0xC2, 0xA0, 0xB0);//Execute Status

            UInt16 ExeTime;
            // One sector is read into Base.ReadBuffer. The execute time is taken from bytes
            // 364–365, but this handler does not use it.
            Base.ATA(0xD0, 0x01, 0x01, 0x4F, 0xC2, 0xA0, 0xB0, Base.DataTransfer.eDATAIN, 1);
            ExeTime = BitConverter.ToUInt16(Base.ReadBuffer, 364);//Execute time

            // The bar runs from 0 to 100 because the progress handler converts the remaining
            // tenths into a percentage.
            radProgressBar3.Maximum = 100;
            BackgroundWorker SmartShortTestBW = new BackgroundWorker();
            SmartShortTestBW.WorkerReportsProgress = true;
            SmartShortTestBW.WorkerSupportsCancellation = true;
            SmartShortTestBW.DoWork += new DoWorkEventHandler(SmartShortTestBW_DoWork);
            SmartShortTestBW.ProgressChanged += new ProgressChangedEventHandler(SmartShortTestBW_ProgressChanged);
            SmartShortTestBW.RunWorkerAsync();

            #endregion
        }

        /// <summary>
        /// Polls the status sector roughly every 930 ms until the execution status nibble drops
        /// below 10, and reports each sample to SmartShortTestBW_ProgressChanged.
        /// </summary>
        private void SmartShortTestBW_DoWork(object sender, DoWorkEventArgs e)
        {
            // The array holds the collection status byte, the execution status (high nibble of
            // byte 363) and the remaining tenths (low nibble). The same array is reused and
            // reported on every pass.
            Byte[] bw0Status = new Byte[3];
            while (true)
            {
                Thread.Sleep(900);
                if (((BackgroundWorker)sender).CancellationPending == true)
                {
                    // On cancellation the drive is soft reset before the worker returns.
                    Base.SoftReset();
                    return;
                }
                Base.ATA(0xD0, 0x01, 0x01, 0x4F, 0xC2, 0xA0, 0xB0, Base.DataTransfer.eDATAIN, 1);
                Thread.Sleep(30);
                bw0Status[0] = Base.ReadBuffer[362];
                // For example, byte 363 = 0xF3 gives status 15, so polling continues, and 3 tenths
                // remaining.
                bw0Status[1] = (byte)(Base.ReadBuffer[363] >> 4);
                bw0Status[2] = (byte)(Base.ReadBuffer[363] & 0x0F);

                ((BackgroundWorker)sender).ReportProgress(1, bw0Status);

                // Check the progress.

                if (bw0Status[1] < 10)
                {
                    // A status below 10 ends the loop, so the last sample reported is the one that
                    // ended it.
                    break;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread and turns the three status values into text.
        /// </summary>
        private void SmartShortTestBW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            radLabel131.Text = "Data collection status - " + Smart.SmartDataColl(((byte[])e.UserState)[0]);
            radLabel130.Text = "Exec Status - " + Smart.SmartStatus(((byte[])e.UserState)[1]);
            // The remaining tenths are shown as a percentage by appending "0%". A value of 3 shows
            // "Remaining 30%" and sets the bar to 70.
            radProgressBar3.Text = "Remaining " + ((byte[])e.UserState)[2].ToString() + "0%";
            radProgressBar3.Value1 = 100 - (((byte[])e.UserState)[2] * 10);
        }

        private void radButton80_Click(object sender, EventArgs e)
        {
            String SmartReports = "";

            // After a short wait, the task file registers are read back because the result comes
            // in the registers and not in a data transfer.
            Base.ATA(0xDA, 0x00, 0x01, 0x4f, 0xc2, 0xa0, 0xb0);
            Thread.Sleep(50);
            Base.taskFileReg();

            // An aborted command is taken to mean SMART is off. Otherwise the CL register decides:
            // 0x4F reads as Good and any other value as Bad.
            if (Base.ABRT())
            {
                SmartReports = "SMART is not enabled.";
                radLabel132.Image = global::NORVENOR.Properties.Resources.Diske;
            }
            else
            {
                if (Base.Register.CL.PortValue == 0x4F)
                {
                    SmartReports = "Good";
                    radLabel132.Image = global::NORVENOR.Properties.Resources.Disk;

                }
                else
                {
                    SmartReports = "Bad";
                    radLabel132.Image = global::NORVENOR.Properties.Resources.Diske;
                }
            }
            radLabel132.Text = "SMART status - " + SmartReports;
        }

        private void radListView9_ItemMouseClick(object sender, ListViewItemEventArgs e)
        {
            try
            {
                // Any failure, such as no selection or fewer than seven subitems, falls to the
                // catch and clears the box.
                radTextBox14.Text = radListView9.SelectedItem.SubItems[6].ToString();
            }
            catch
            {
                radTextBox14.Text = "";
            }

        }

        private void radMultiColumnComboBox2_Initialized(object sender, EventArgs e)
        {
            // Each row pairs a display name with the numeric data type in column 1. radButton88
            // and radButton89 read that column as a ushort.
            this.radMultiColumnComboBox2.EditorControl.MasterTemplate.Rows.Add(new string[] { "Servo WCS", "101" });
            this.radMultiColumnComboBox2.EditorControl.MasterTemplate.Rows.Add(new string[] { "Servo Parameters", "102" });
            this.radMultiColumnComboBox2.EditorControl.MasterTemplate.Rows.Add(new string[] { "Data Parameters", "103" });
            this.radMultiColumnComboBox2.EditorControl.MasterTemplate.Rows.Add(new string[] { "Preamp Parameters", "104" });
            this.radMultiColumnComboBox2.EditorControl.MasterTemplate.Rows.Add(new string[] { "MR Jog", "105" });
            this.radMultiColumnComboBox2.EditorControl.MasterTemplate.Rows.Add(new string[] { "Tonescan", "106" });
            this.radMultiColumnComboBox2.EditorControl.MasterTemplate.Rows.Add(new string[] { "MNP parameter", "107" });
            this.radMultiColumnComboBox2.EditorControl.MasterTemplate.Rows.Add(new string[] { "DFH parameter", "108" });
            this.radMultiColumnComboBox2.EditorControl.MasterTemplate.Rows.Add(new string[] { "Memory table", "250" });
        }

        private void radButton85_Click(object sender, EventArgs e)
        {
            // ConvertText signals an unparseable entry with -1, which skips the read. Any
            // exception is swallowed.
            int length = 0;
            int address = 0;
            try
            {
                length = (int)(BASE.ConvertText(radTextBox16.Text));
                address = (int)(BASE.ConvertText(radTextBox15.Text));
                if (!((length == -1) || (address == -1)))
                {
                    // Rdmem fills Base.ReadBuffer, and only the first length bytes are shown.
                    if (RDWRMEM.Rdmem(address, length))
                    {
                        hexEdit3.LoadFromByte(Base.ReadBuffer, length);
                    }
                }
            }
            catch
            {
            }
        }

        private void radButton82_Click(object sender, EventArgs e)
        {
            // Each entry becomes a row with name and offset subitems. The entry itself is kept in
            // Tag.
            RDWRMTBL.DramMap[] AssmapInf = RDWRMTBL.ShowDrammap();
            if (AssmapInf != null)
            {
                radListView10.Items.Clear();
                for (int i = 0; i < AssmapInf.Length; i++)
                {
                    ListViewDataItem ListViewItem = null;
                    ListViewItem = new ListViewDataItem(AssmapInf[i].ToString(), new[] { AssmapInf[i].DramMapName, AssmapInf[i].OffsetAddress });
                    ListViewItem.Tag = AssmapInf[i];
                    radListView10.Items.Add(ListViewItem);
                }
                radListView10.Items.BeginUpdate();
                radListView10.SelectedIndex = 0;
                radListView10.Items.EndUpdate();
            }
        }

        private void radListView10_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            // Subitem 1 holds the offset as hex digits without a prefix, so "0x" is added before
            // ConvertText parses it.
            radTextBox15.Text = "0x" + radListView10.CurrentItem.SubItems[1];
            int sadr = (int)(BASE.ConvertText(radTextBox15.Text));
            int length = 0x200;
            // The first 0x200 bytes are read to check for a file header. If one is found, the
            // block count is read from the header and the whole file is read again.
            if (RDWRMEM.Rdmem(sadr, length))
            {
                if ((Convert.ToInt32(RDWRResFile.GetFileInfo(Base.ReadBuffer, RDWRResFile.FileInfo.File_Head), 16)) == BASE.File_Head_II)
                {
                    // The size field is a hex count of 0x200-byte blocks. For example, "0A" gives
                    // 10 × 0x200 = 0x1400 bytes.
                    length = Convert.ToInt16(RDWRResFile.GetFileInfo(Base.ReadBuffer, RDWRResFile.FileInfo.File_Size), 16) * 0x200;
                    RDWRMEM.Rdmem(sadr, length);
                }
            }
            // The length box is updated even if a read fails, and the editor then shows the
            // current buffer contents.
            radTextBox16.Text = "0x" + length.ToString("X");
            hexEdit3.LoadFromByte(Base.ReadBuffer, length);
        }

        private void radButton84_Click(object sender, EventArgs e)
        {
            int length = 0;
            int address = 0;
            try
            {
                length = (int)(BASE.ConvertText(radTextBox16.Text));
                address = (int)(BASE.ConvertText(radTextBox15.Text));
                if (!((length == -1) || (address == -1)))
                {
                    // Wrmem takes its data from Base.ReadBuffer, so the edited bytes are copied
                    // there before the write.
                    Base.ReadBuffer = hexEdit3.CopyToArray();
                    if (RDWRMEM.Wrmem(address, length))
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse or write exceptions are written to the log box, not shown in a dialog.
                textBox1.AppendText("\r\n写内存出错 - " + ex.Message);
            }
        }

        private void radListView10_ItemMouseDown(object sender, Telerik.WinControls.UI.ListViewItemMouseEventArgs e)
        {
            if (radListView10.CurrentItem != null)
            {
                // The start address box follows the row under the mouse, in the same form the
                // double-click handler uses.
                radTextBox15.Text = "0x" + radListView10.CurrentItem.SubItems[1];
            }
        }

        private void radButton83_Click(object sender, EventArgs e)
        {
            // Sets the length box to the editor's current size in hex, for use by the memory
            // write.
            radTextBox16.Text = "0x" + hexEdit3.Length.ToString("X");
        }

        private void radButton86_Click(object sender, EventArgs e)
        {
            // Dropdown indexes 0–6 map to the buffer write kinds. With no selection, nothing
            // happens.
            RDWRBUFEXT.function function = RDWRBUFEXT.function.Mem_WriteCmd_RamBin;
            if (radDropDownList6.SelectedIndex != -1)
            {
                switch (radDropDownList6.SelectedIndex)
                {
                    case 0: function = RDWRBUFEXT.function.Mem_WriteCmd_RamBin; break;
                    case 1: function = RDWRBUFEXT.function.Mem_WriteCmd_AffBin; break;
                    case 2: function = RDWRBUFEXT.function.Mem_WriteCmd_FlashImage; break;
                    case 3: function = RDWRBUFEXT.function.Mem_WriteCmd_EventLog; break;
                    case 4: function = RDWRBUFEXT.function.Mem_WriteCmd_RamImage; break;
                    case 5: function = RDWRBUFEXT.function.Mem_WriteCmd_NandFlashImage; break;
                    case 6: function = RDWRBUFEXT.function.Mem_WriteCmd_FELogTrace; break;
                }
                openFileDialog1.FileName = "";
                // The file dialog opens in the FirmWare folder under MainDir.
                openFileDialog1.InitialDirectory = MainDir + "\\FirmWare";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        if (BASE.ReadFileToReadBuffer(openFileDialog1.FileName))
                        {
                            hexEdit3.LoadFromByte(Base.ReadBuffer, Base.ReadBuffer.Length);
                            // The count is whole 0x200-byte blocks by integer division. For
                            // example, a 0x1300-byte file gives 9.
                            RDWRBUFEXT.Wbx_BufExt(function, 0, Base.ReadBuffer.Length / 0x200);
                        }
                    }
                    catch (Exception ex)
                    {
                        textBox1.AppendText("\r\n写缓冲区出错 - " + ex.Message);
                    }
                }
            }
        }

        private void radButton87_Click(object sender, EventArgs e)
        {
            // Indexes 4 and 5 have no read case here, so they keep the RamBin default.
            RDWRBUFEXT.function function = RDWRBUFEXT.function.Mem_ReadCmd_RamBin;

            if (radDropDownList6.SelectedIndex != -1)
            {
                switch (radDropDownList6.SelectedIndex)
                {
                    case 0: function = RDWRBUFEXT.function.Mem_ReadCmd_RamBin; break;
                    case 1: function = RDWRBUFEXT.function.Mem_ReadCmd_AffBin; break;
                    case 2: function = RDWRBUFEXT.function.Mem_ReadCmd_FlashImage; break;
                    case 3: function = RDWRBUFEXT.function.Mem_ReadCmd_EventLog; break;
                    case 6: function = RDWRBUFEXT.function.Mem_ReadCmd_FELogTrace; break;
                }
                // ReadBuffer is cleared so a failed read can be detected as null afterwards.
                Base.ReadBuffer = null;
                ushort reads = 1;
                // A one-block read shows whether the data starts with the file header. If it does,
                // the UInt16 at offset 10 gives the full block count and the data is read again
                // with that count.
                RDWRBUFEXT.Rbx_BufExt(function, 0, reads);
                if (Base.ReadBuffer != null)
                {
                    if ((BitConverter.ToInt32(Base.ReadBuffer, 0) == BASE.File_Head_II))
                    {
                        reads = BitConverter.ToUInt16(Base.ReadBuffer, 10);
                        RDWRBUFEXT.Rbx_BufExt(function, 0, reads);
                    }
                    hexEdit3.LoadFromByte(Base.ReadBuffer, Base.ReadBuffer.Length);
                }
            }
        }

        private void radButton88_Click(object sender, EventArgs e)
        {
            // The data type is the numeric code from column 1 of the selected combo row.
            ushort dataType = Convert.ToUInt16(radMultiColumnComboBox2.EditorControl.MasterTemplate.SelectedRows[0].Cells[1].Value);
            Base.ReadBuffer = null;
            RDWRMTBL.RdRdmtbl(dataType, 0, 0);
            if (Base.ReadBuffer != null)
            {
                hexEdit3.LoadFromByte(Base.ReadBuffer, Base.ReadBuffer.Length);
                int rev = 0;
                // The editor is already loaded at this point. The resource file read replaces
                // Base.ReadBuffer and is used only to find the table's real length.
                if (RDWRResFile.rdfl(0x40))
                {
                    rev = BitConverter.ToInt16(Base.ReadBuffer, 30);
                    // The Int16 at offset 30 is a base offset, and each type from 101 upward has a
                    // 4-byte entry after it. The length sits 2 bytes into that entry. For example,
                    // type 103 with base 0x100 reads the length at 0x10A. Type 250 fails the < 32
                    // test, so the editor length stays as read.
                    if ((dataType - 101) < 32)
                    {
                        rev += ((dataType - 101) * 4) + 2;
                        rev = BitConverter.ToInt16(Base.ReadBuffer, rev);
                        hexEdit3.Length = rev;
                    }

                }
            }
        }

        private void radButton89_Click(object sender, EventArgs e)
        {
            ushort dataType = Convert.ToUInt16(radMultiColumnComboBox2.EditorControl.MasterTemplate.SelectedRows[0].Cells[1].Value);
            // Wrmtbl takes its data from Base.ReadBuffer, and the editor's current length is the
            // byte count.
            Base.ReadBuffer = hexEdit3.CopyToArray();
            RDWRMTBL.Wrmtbl(dataType, 0, (ushort)hexEdit3.Length);
        }

        private void radButton156_Click(object sender, EventArgs e)
        {
            // Setting Stop first ends any scan already running before the shared state is set up
            // again.
            StopPollStatus = true;
            VerifySec.Stop = true;
            chart1.Series[0].Points.Clear();

            long startLBA = BASE.ConvertText(this.radTextBox217.Text);

            // An unparseable start LBA ends the handler.
            if (startLBA == -1) return;
            if (radTextBox218.Text == "" || radTextBox218.Text == "0")//if LBA MAX value empty, then get LBA max
            {
                // An empty or zero end LBA triggers radButton65, which fills the box from the
                // drive's identify data before it is parsed.
                radButton65.PerformClick();
            }
            long endLBA = BASE.ConvertText(radTextBox218.Text);
            if (endLBA == -1) return;
            if ((endLBA - startLBA) < 0) return;

            // timer2.Tag holds the start LBA at the last tick, and each tick subtracts it to find
            // the progress made.
            timer2.Tag = startLBA;
            // TimeLine[0..4] are the upper bounds of the response-time buckets counted in
            // SetInformation. TimeLine[5] is also used as the scan timeout.
            VerifySec.TimeLine[0] = (int)radSpinEditor2.Value;
            VerifySec.TimeLine[1] = (int)radSpinEditor3.Value;
            VerifySec.TimeLine[2] = (int)radSpinEditor4.Value;
            VerifySec.TimeLine[3] = (int)radSpinEditor5.Value;
            VerifySec.TimeLine[4] = (int)radSpinEditor6.Value;
            VerifySec.TimeLine[5] = (int)radSpinEditor7.Value;
            VerifySec.scanOption.TimeOut = VerifySec.TimeLine[5];
            VerifySec.scanOption.StartLBA = startLBA;
            VerifySec.scanOption.EndLBA = endLBA;
            if (radDropDownList13.Text != "")
            {
                VerifySec.scanOption.BlockSize = Convert.ToInt32(radDropDownList13.Text);
            }
            else
            {
                // With no block size chosen, 255 is used.
                VerifySec.scanOption.BlockSize = 255;
            }
            radButton156.Enabled = false;
            // The progress bar takes int values, so LBAs past the int range are divided down to
            // fit; timer2_Tick divides the same way.
            long scale = endLBA / int.MaxValue + 1;
            // For example, an end LBA of 3,000,000,000 gives a scale of 2 and a bar maximum of
            // 1,500,000,000.
            radProgressBar4.Minimum = (int)(startLBA / scale);
            radProgressBar4.Value1 = (int)(startLBA / scale);
            radProgressBar4.Maximum = (int)(endLBA / scale);
            radTextBox220.Text = "";
            radTextBox221.Text = "";
            radTextBox222.Text = "";
            radTextBox223.Text = "";
            radTextBox224.Text = "";
            radTextBox48.Text = "";
            radTextBox230.Text = "";
            radTextBox229.Text = "";
            radTextBox228.Text = "";
            radTextBox227.Text = "";
            radTextBox226.Text = "";
            radTextBox225.Text = "";
            // Table 6 holds the error LBAs shown in radGridView18, so earlier results are cleared.
            this.dataSet1.Tables[6].Clear();

            radProgressBar4.Step = (radProgressBar4.Maximum - radProgressBar4.Minimum) / 100;
            BackgroundWorker VerifySectorsBKW = new BackgroundWorker();
            VerifySectorsBKW.WorkerReportsProgress = true;
            VerifySectorsBKW.DoWork += VerifySectorsBK;
            VerifySectorsBKW.WorkerSupportsCancellation = true;
            VerifySec.Continue = true;

            BackgroundWorker SetInformationBKW = new BackgroundWorker();
            SetInformationBKW.WorkerReportsProgress = true;
            SetInformationBKW.DoWork += SetInformation;
            SetInformationBKW.WorkerSupportsCancellation = true;
            // Both events must exist before any worker starts. The verify loop signals
            // autoResetEvent for each result, and SetInformation forwards error results to the grid
            // worker through autoResetEvent_1.
            VerifySec.autoResetEvent = new AutoResetEvent(false);
            VerifySec.autoResetEvent_1 = new AutoResetEvent(false);
            BackgroundWorker SetErrorGridBKW = new BackgroundWorker();
            SetErrorGridBKW.WorkerReportsProgress = true;
            SetErrorGridBKW.DoWork += VerifySectorSetErrorGrid;
            SetErrorGridBKW.WorkerSupportsCancellation = true;
            // The timer starts before the workers, so its first tick measures from the start LBA
            // stored in Tag.
            timer2.Enabled = true;
            VerifySec.Stop = false;
            // SetInformation starts first so it can wait on autoResetEvent before the scan signals
            // its first result.
            SetInformationBKW.RunWorkerAsync();
            VerifySectorsBKW.RunWorkerAsync();
            SetErrorGridBKW.RunWorkerAsync();
            radButton66.Text = "暂停";
            radButton66.Enabled = true;
        }

        /// <summary>
        /// Keeps per-type error counts for the whole scan. Each error LBA is added to table 6 once,
        /// while repeated LBAs still raise the counters.
        /// </summary>
        private void VerifySectorSetErrorGrid(object sender, DoWorkEventArgs e)
        {
            int Index = 0;
            int UNCNT = 0;
            int icCNT = 0;
            int abrtCNT = 0;
            int idnfCNT = 0;
            int amnfCNT = 0;
            int ccCNT = 0;
            bool stop = false;
            while (!stop)
            {
                // This waits for SetInformation to pass on an error result or a stop, then takes every
                // slot still marked Error, each once. The pass that follows the stop takes the last ones.
                VerifySec.autoResetEvent_1.WaitOne();
                stop = VerifySec.Stop;
                // Error is cleared as each slot is handled, so a slot is counted again only if it
                // is marked again.
                for (Index = 0; Index < VerifySec.VSR.Length; Index++)
                if (VerifySec.VSR[Index].Error == true)
                {
                    VerifySec.VSR[Index].Error = false;
                    switch (VerifySec.VSR[Index].ErrorBit)
                    {
                        case (byte)ATA_Error.UNC: //UNC
                            UNCNT++;
                            radTextBox230.Text = UNCNT.ToString();
                            break;
                        case (byte)ATA_Error.IDNF: //IDNF
                            idnfCNT++;
                            radTextBox229.Text = idnfCNT.ToString();
                            break;
                        case (byte)ATA_Error.CC:
                            ccCNT++;
                            radTextBox227.Text = ccCNT.ToString();
                            break;
                        case (byte)ATA_Error.AMNF:
                            amnfCNT++;
                            radTextBox225.Text = amnfCNT.ToString();
                            break;
                        case (byte)ATA_Error.ABRT: //ABRT
                            abrtCNT++;
                            radTextBox228.Text = abrtCNT.ToString();
                            break;
                        // Errors that match no case are not counted, but their LBA is still added
                        // to the grid.
                        case (byte)ATA_Error.BBK://ICRC
                            icCNT++;
                            radTextBox226.Text = icCNT.ToString();
                            break;
                        default:
                            break;
                    }
                    this.dataSet1.Tables[6].BeginLoadData();
                    try
                    {
                        DataRow DR = this.dataSet1.Tables[6].NewRow();
                        // Rows.Find looks up the LBA by the table's primary key. A row is added
                        // only when the LBA is not already listed. Any exception here is
                        // swallowed.
                        DataRow DRBADSET = this.dataSet1.Tables[6].Rows.Find(VerifySec.VSR[Index].ErrorLBA);
                        DR[0] = VerifySec.VSR[Index].ErrorLBA;
                        if (DRBADSET == null)
                        {
                            radGridView18.BeginUpdate();
                            this.dataSet1.Tables[6].Rows.Add(DR);
                            this.dataSet1.Tables[6].EndLoadData();
                            radGridView18.EndUpdate();
                        }
                    }
                    catch
                    { }
                }
            }
        }

        private void VerifySectorsBK(object sender, DoWorkEventArgs e)
        {
            // StopPollStatus stays set for the whole scan and is cleared in the finally block.
            StopPollStatus = true;
            try
            {
                // VerifySectors blocks until the scan ends.
                VerifySec.VerifySectors();
            }
            finally
            {
                // Cleanup runs even if the scan throws. After the 500 ms pause Stop is set before
                // the final Set on autoResetEvent, so SetInformation wakes to see Stop and releases the
                // grid worker in turn.
                timer2.Enabled = false;
                System.Threading.Thread.Sleep(500);
                VerifySec.Stop = true;
                VerifySec.autoResetEvent.Set();
                StopPollStatus = false;
                // The start button is enabled again and the pause button disabled only after
                // cleanup has finished.
                radButton156.Enabled = true;
                radButton66.Enabled = false;
            }
        }

        /// <summary>
        /// Handles one result per signal. It reads the latest slot from VerifySec.Index, forwards
        /// errors to the grid worker, and counts the response time into one of six buckets.
        /// </summary>
        private void SetInformation(object sender, DoWorkEventArgs e)
        {
            int Index = 0;
            long progresslab = 0;
            arco.startTime = System.DateTime.Now.ToLocalTime();
            int respond0CNT = 0;
            int respond1CNT = 0;
            int respond2CNT = 0;
            int respond3CNT = 0;
            int respond4CNT = 0;
            int respond5CNT = 0;
            while (true)
            {
                lock (lockObject)
                {
                    // A stop seen before waiting releases the grid worker and exits without
                    // blocking on autoResetEvent.
                    if (VerifySec.Stop)
                    {
                        VerifySec.autoResetEvent_1.Set();
                        return;
                    }
                    VerifySec.autoResetEvent.WaitOne();

                    Index = VerifySec.Index;
                    if (VerifySec.VSR[Index].Error == true)
                    {
                        VerifySec.autoResetEvent_1.Set();
                    }
                    progresslab = VerifySec.VSR[Index].StartLBA;
                    label3.Text = progresslab.ToString();
                    label4.Text = VerifySec.VSR[Index].ReMaLBA.ToString();
                    label2.Text = System.DateTime.Now.Subtract(arco.startTime).ToString("d\\.hh\\:mm\\:ss\\.f");
                    try
                    {
                        // Buckets are tested in order, so each result falls into the first bucket
                        // whose bound it is below. With bounds 10, 50, 150, 500 and 1000, a time
                        // of 120 counts in radTextBox222, and a time of 1000 or more counts in
                        // radTextBox48.
                        if (VerifySec.VSR[Index].RespondTime < VerifySec.TimeLine[0])
                        {
                            respond0CNT++;
                            radTextBox220.Text = respond0CNT.ToString();
                        }
                        else if (VerifySec.VSR[Index].RespondTime < VerifySec.TimeLine[1])
                        {
                            respond1CNT++;
                            radTextBox221.Text = respond1CNT.ToString();
                        }
                        else if (VerifySec.VSR[Index].RespondTime < VerifySec.TimeLine[2])
                        {
                            respond2CNT++;
                            radTextBox222.Text = respond2CNT.ToString();
                        }
                        else if (VerifySec.VSR[Index].RespondTime < VerifySec.TimeLine[3])
                        {
                            respond3CNT++;
                            radTextBox223.Text = respond3CNT.ToString();
                        }
                        else if (VerifySec.VSR[Index].RespondTime < VerifySec.TimeLine[4])
                        {
                            respond4CNT++;
                            radTextBox224.Text = respond4CNT.ToString();
                        }
                        else
                        {
                            respond5CNT++;
                            radTextBox48.Text = respond5CNT.ToString();
                        }
                    }
                    catch
                    {
                    }
                }
                // The final Set from VerifySectorsBK wakes the wait with Stop already true. This
                // check then ends the loop and wakes the grid worker for its last pass.
                if (VerifySec.Stop)
                {
                    VerifySec.autoResetEvent_1.Set();
                    return;
                }
            }
        }

        private void radButton157_Click(object sender, EventArgs e)
        {
            // Stop is the shared flag that the workers check. The buttons and timer are reset here
            // without waiting for them.
            VerifySec.Stop = true;
            radButton66.Enabled = false;
            radButton156.Enabled = true;
            timer2.Enabled = false;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            long startLBA = VerifySec.scanOption.StartLBA;
            // doneLBA is the number of LBAs scanned since the last tick. Multiplying by 512 and
            // dividing by 1,024,000 gives a speed figure. For example, 200,000 LBAs gives 100. The
            // integer division runs before the float conversion.
            long LBA = (long)timer2.Tag;
            long doneLBA = startLBA - LBA;
            timer2.Tag = startLBA;
            float speed = ((doneLBA) * 512 / 1024000);
            // Uses the same scale as the one set when the scan started, so the value stays within
            // the bar's range.
            radProgressBar4.Value1 = (int)(startLBA / (VerifySec.scanOption.EndLBA / int.MaxValue + 1));
            long remainingLBA = VerifySec.scanOption.EndLBA - startLBA;
            System.DateTime pointTime = System.DateTime.Now;
            System.DateTime dt = System.DateTime.Now;
            try
            {
                // Remaining LBAs divided by LBAs per tick gives the number of ticks left, shown as
                // seconds. When no progress was made, doneLBA is 0, the integer division throws, and
                // the label shows dashes.
                label5.Text = dt.AddSeconds(remainingLBA / doneLBA).Subtract(dt).ToString("d\\.hh\\:mm\\:ss\\.f");
            }
            catch
            {
                label5.Text = "------";
            }
            // The new point is added before old points are trimmed, so the series is never empty
            // when Points[0] is read.
            chart1.Series[0].Points.AddXY(pointTime.ToOADate(), speed);
            double d = pointTime.AddSeconds(-29).ToOADate();
            // Points older than 29 seconds are removed, and the X axis spans 30 seconds from the
            // oldest point left.
            while (chart1.Series[0].Points[0].XValue < d)
            {
                chart1.Series[0].Points.RemoveAt(0);
            }
            chart1.ChartAreas[0].AxisX.Minimum = chart1.Series[0].Points[0].XValue;
            chart1.ChartAreas[0].AxisX.Maximum = DateTime.FromOADate(chart1.Series[0].Points[0].XValue).AddSeconds(30).ToOADate();
            chart1.Invalidate();
        }

        private void radButton65_Click(object sender, EventArgs e)
        {
            // Lbas is set to "0" before Identify, so the box shows "0" rather than an earlier
            // drive's value if Identify does not set it.
            Base.iDent.Lbas = "0";
            Base.Identify();
            this.radTextBox218.Text = Base.iDent.Lbas;
        }

        /// <summary>
        /// Thresholds can be changed during a scan, and SetInformation reads them for each result.
        /// </summary>
        private void radSpinEditor2_ValueChanged(object sender, EventArgs e)
        {
            VerifySec.TimeLine[0] = (int)radSpinEditor2.Value;
        }

        private void radSpinEditor3_ValueChanged(object sender, EventArgs e)
        {
            // Sets the second bucket's upper bound. A response at or above TimeLine[0] but below
            // this bound counts in radTextBox221.
            VerifySec.TimeLine[1] = (int)radSpinEditor3.Value;
        }

        private void radSpinEditor4_ValueChanged(object sender, EventArgs e)
        {
            // Sets the third bucket's upper bound, which counts in radTextBox222.
            VerifySec.TimeLine[2] = (int)radSpinEditor4.Value;
        }

        private void radSpinEditor5_ValueChanged(object sender, EventArgs e)
        {
            // Sets the fourth bucket's upper bound, which counts in radTextBox223.
            VerifySec.TimeLine[3] = (int)radSpinEditor5.Value;
        }

        private void radSpinEditor6_ValueChanged(object sender, EventArgs e)
        {
            // Sets the last bound. Responses below it fall in radTextBox224, and those at or above
            // it fall in radTextBox48.
            VerifySec.TimeLine[4] = (int)radSpinEditor6.Value;
        }
    }
}
