/*
 * Windows Forms handlers for a drive's reserved (firmware) area. They load an overlay, format the
 * area and restore its modules from a folder, and run ARCO rows from a grid. They also read and
 * write raw CHS sectors and single modules through hex-editor tabs, and back up, restore or zero
 * reserved tracks. Almost every step passes data through the shared Base.ReadBuffer: reads leave
 * their bytes there and writes take theirs from it, so a step that loads something else in between
 * must copy the buffer first and put it back. Long jobs run on a BackgroundWorker while Waiting
 * shows progress, and the workers report through Waiting's static stop, FileID, Number and Info_
 * fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using LANRANEX;
using TaskFile;

namespace NORVENOR
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sends a chosen file to the drive as the eWBX_PERMOVL buffer, but only when byte 8 equals
        /// 0x11. Byte 8 is the low byte of the file ID that radButton31 reads at offset 8. The
        /// length goes in 512-byte sectors, so a 65536-byte file gives 128, and integer division
        /// drops any partial last sector.
        /// </summary>
        private void radButton32_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "0x11.bin";
            openFileDialog1.InitialDirectory = MainDir + "\\FirmWare";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (BASE.ReadFileToReadBuffer(openFileDialog1.FileName))
                {
                    if (Base.ReadBuffer[8] == 0x11)
                    {
                        LANRANEX.RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.eWBX_PERMOVL, 0, Base.ReadBuffer.Length / 512);
                    }
                }
            }
        }

        /// <summary>
        /// Formats the reserved area to the size of the chosen 0x35 file and then, if the user
        /// agrees, rebuilds modules from the folder that file came from.
        /// </summary>
        private void radButton33_Click(object sender, EventArgs e)
        {
            string Dir="";
            openFileDialog1.FileName = "0x35.bin";
            openFileDialog1.InitialDirectory = MainDir + "\\FirmWare";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The folder is kept because both the 0x1 load and the background restore below
                // read their files from it.
                Dir = System.IO.Directory.GetParent(openFileDialog1.FileName).ToString();

                if (BASE.ReadFileToReadBuffer(openFileDialog1.FileName))
                {
                    if (Base.ReadBuffer[8] == 0x35)
                    {
                        // Formatting runs on a worker thread (FmtrsdBW_DoWork), which takes its
                        // sector count from the ReadBuffer loaded just above. The Waiting call
                        // that follows shows progress while it runs.
                        BackgroundWorker FmtRSd = new BackgroundWorker();
                        FmtRSd.WorkerSupportsCancellation = true;
                        FmtRSd.DoWork += new DoWorkEventHandler(FmtrsdBW_DoWork);
                        FmtRSd.RunWorkerAsync();
                        
                        Waiting.Info_ = "";
                        new Waiting(StatusType.Define, null, "程序正在执行格式固件区", "");

                        string MessageText = "";
                        bool Status = true;
                        System.Windows.Forms.MessageBoxButtons MessageBoxButtons;
                        // An error bit, or the drive still busy after the wait, counts as a failed
                        // format. The prompt then offers only OK, and Status stays true.
                        if (Base.ErrorBit() | Base.BSY())
                        {
                            MessageText = "格式固件区失败";
                            MessageBoxButtons = System.Windows.Forms.MessageBoxButtons.OK;
                        }
                        else
                        {
                            // Only this branch clears Status and offers Yes/No, so the restore
                            // below can start only after a successful format.
                            MessageText = "完成格式固件区，是否现在回写固件";
                            MessageBoxButtons = System.Windows.Forms.MessageBoxButtons.YesNo;
                            Status = false;
                        }
                        FmtRSd.Dispose();

                        // Both operands are bool, so the non-short-circuit & just requires both a
                        // Yes answer and a successful format.
                        if (Telerik.WinControls.RadMessageBox.Show(MessageText, "格式固件区", MessageBoxButtons) == DialogResult.Yes & !Status)
                        {
                            // The drive's module 0x35 is copied out of ReadBuffer here because the
                            // 0x1 load and the restore worker overwrite that shared buffer. If the
                            // read fails, data stays null and nothing is written back at the end.
                            byte[] data = null;
                            if (RDWRResFile.rdfl(0x35))
                            {
                                data = new byte[Base.ReadBuffer.Length];
                                Array.Copy(Base.ReadBuffer, 0, data, 0, data.Length);
                            }

                            BackgroundWorker Restore = new BackgroundWorker();
                            Restore.WorkerReportsProgress = true;
                            Restore.WorkerSupportsCancellation = true;
                            Restore.DoWork += new DoWorkEventHandler(Restore_all);

                            // Module 0x1 is loaded from the folder of the chosen 0x35 file and
                            // written first, before the background restore of the other modules
                            // starts. Without a readable 0x1 file nothing is written as module 0x1.
                            if (LANRANEX.BASE.ReadFileToReadBuffer(Dir + @"\0x1.bin"))
                                RDWRMTBL.WrRDSTATICFILE(0x1, RDWRMTBL.STATICFILE.WRSTATICFILE, 0, (ushort)(Base.ReadBuffer.Length));

                            // The restore worker gets the folder and the module ID table from
                            // GetFileID.
                            BackupParam ReStoreParam = new BackupParam();
                            ReStoreParam.path = Dir;
                            ReStoreParam.FileID = RDWRResFile.GetFileID();
                            Waiting.FileID = ReStoreParam.FileID[0, 0];
                            // Length of a two-dimensional array counts every element, so a 40-by-2
                            // table gives 80 and Number becomes 40.
                            Waiting.Number = ReStoreParam.FileID.Length / 2;
                            Restore.RunWorkerAsync(ReStoreParam);
                            new Waiting(StatusType.Define, null, "程序正在恢复固件", "恢复模块");

                            // After the restore, the saved copy of module 0x35 is put back into
                            // ReadBuffer and written to the drive.
                            if (data != null)
                            {
                                Base.ReadBuffer = data;
                                RDWRResFile.wrfl(0x35);
                            }
                            Restore.Dispose();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Worker for radButton33. It formats the reserved area with the sector count of the file
        /// still in ReadBuffer, e.g. 131072 bytes gives 256 sectors.
        /// </summary>
        private void FmtrsdBW_DoWork(object sender, DoWorkEventArgs e)
        {
            FMTUNIT.FmtRsv(0, (ushort)(Base.ReadBuffer.Length / 512), 0);//格式固件区

            // Polls until the drive reports an error, Waiting.stop is set elsewhere, or the drive
            // is no longer busy. Only the not-busy case sets stop itself.
            while (!Base.ErrorBit() & !Waiting.stop)
            {
                if (!Base.BSY()) { Waiting.stop = true; break; }
            }

        }

        /// <summary>
        /// Adds a grid row with a preset ARCO call: file ID C4, command 1, and parameters 2, FFFF,
        /// 44 and 16. It then fills the DCM column from module 0x47.
        /// </summary>
        private void radMenuButtonItem7_Click(object sender, EventArgs e)
        {
            GridAdd(true, radGridView14);

            radGridView14.CurrentRow.Cells[1].Value = "C4";
            // Plain integers are fine here: RunARCO parses every cell's text as hex, and "1" and
            // "2" give the same values.
            radGridView14.CurrentRow.Cells[2].Value = 1;
            radGridView14.CurrentRow.Cells[3].Value = 2;
            radGridView14.CurrentRow.Cells[4].Value = "FFFF";
            radGridView14.CurrentRow.Cells[5].Value = "44";
            radGridView14.CurrentRow.Cells[6].Value = "16";

            FillDCM(FindDCM.by47, radGridView14);
        }

        // Adds an empty row to the grid; with Current it becomes the row the caller fills.
        private void GridAdd(bool Current, Telerik.WinControls.UI.RadGridView grid)
        {
            // The row starts empty; callers fill its cells through CurrentRow, so Current must be
            // true for them.
            Telerik.WinControls.UI.GridViewRowInfo row = grid.Rows.Add();
            if (Current)
            {
                grid.CurrentRow = row;
            }
        }

        // Fills the DCM cell of the current row from the DCM table of module 0x47, 0x02 or 0xC1.
        private void FillDCM(FindDCM by, Telerik.WinControls.UI.RadGridView grid)
        {
            // The enum's numeric value indexes this array, so only 0, 1 and 2 are valid; any other
            // value throws IndexOutOfRangeException.
            ushort[] module = { 0x47, 0x02, 0xC1 };
            if (RDWRResFile.rdfl(module[(int)by]))
            {
                // The pieces DisplayDCM returns are joined, and trailing or leading NUL characters
                // and spaces are trimmed before the text goes into cell 7.
                grid.CurrentRow.Cells[7].Value = string.Join("", arco.DisplayDCM(Base.ReadBuffer)).Trim('\0', ' ');
            }
        }

        /// <summary>
        /// Adds a row from a menu item whose Tag holds XML attributes. Attribute i goes into cell
        /// i+1 in document order, so there must be no more attributes than cells after cell 0.
        /// </summary>
        private void radExtenButtonClick(object sender, EventArgs e)
        {
            GridAdd(true, radGridView14);
            for (int i = 0; i < ((sender as Telerik.WinControls.UI.RadMenuButtonItem).Tag as XmlAttributeCollection).Count; i++)
            {
                radGridView14.CurrentRow.Cells[i + 1].Value = ((sender as Telerik.WinControls.UI.RadMenuButtonItem).Tag as XmlAttributeCollection)[i].Value;
            }
        }

        // Runs the selected ARCO row with the files of a host folder.
        private void radButton7_Click(object sender, EventArgs e)
        {
            // The folder chosen here becomes the place arco loads its needed files from.
            folderBrowserDialog1.SelectedPath = MainDir;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                arco.ArcoFilesDirectory_ = folderBrowserDialog1.SelectedPath;
                RunARCO(true);
            }
        }

        // Runs the selected ARCO row with the drive's own modules.
        private void radButton8_Click(object sender, EventArgs e)
        {
            RunARCO(false);
        }

        // Cells 1-6 of the row are the file ID, the command and parameters 2-5, in hex.
        private void RunARCO(bool Host)
        {
            // Nothing runs without a selected row.
            if (radGridView14.CurrentRow == null) return;
            // Host decides whether files come from the chosen folder or from the drive. The same
            // flag decides whether the overlay is loaded too.
            arco.LoadFromHost = Host;
            arco.LoadPermovl_ = Host;
            // When a needed file is missing, every missing entry of arco.coBin is listed in the
            // log and nothing is executed.
            if (!arco.CheckNeedFileExists(!Host))
            {
                foreach (arco.coBinFile f in arco.coBin)
                {
                    if (!f.Exists) textBox1.AppendText("\r\n" + f.FileName + " 0x" + f.FileID.ToString("x") + ".bin 不存在");
                }
                return;
            }
            arco.ReInitXkey();
            arco a = new arco();
            // Each cell is parsed as hex, e.g. "FFFF" gives 65535. An empty or non-hex cell
            // throws, and this method does not catch it.
            a.ARCOExecFileID = Convert.ToUInt16(radGridView14.CurrentRow.Cells[1].Value.ToString(), 16);
            a.ARCOCommand = Convert.ToUInt32(radGridView14.CurrentRow.Cells[2].Value.ToString(), 16);
            a.TestParm2 = Convert.ToUInt32(radGridView14.CurrentRow.Cells[3].Value.ToString(), 16);
            a.TestParm3 = Convert.ToUInt32(radGridView14.CurrentRow.Cells[4].Value.ToString(), 16);
            a.TestParm4 = Convert.ToUInt32(radGridView14.CurrentRow.Cells[5].Value.ToString(), 16);
            a.TestParm5 = Convert.ToUInt32(radGridView14.CurrentRow.Cells[6].Value.ToString(), 16);
            // A failure to load or run is logged with the file ID in hex.
            if (!arco.LANRANEXExecRco(false))
            {
                textBox1.AppendText("\r\nARCO 0x" + a.ARCOExecFileID.ToString("X") + " 加载或执行失败");
            }
        }

        /// <summary>
        /// When a tooltip is asked for over a data cell, cells 1, 3 and 4 of that row are copied
        /// into three text boxes. Header cells have RowIndex -1 and are skipped.
        /// </summary>
        private void radGridView1_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            try
            {
                Telerik.WinControls.UI.GridDataCellElement element = sender as Telerik.WinControls.UI.GridDataCellElement;
                if (element != null)
                {
                    if (element.RowIndex != -1)
                    {
                        radTextBox212.Text = element.RowInfo.Cells[1].Value.ToString();
                        radTextBox214.Text = element.RowInfo.Cells[3].Value.ToString();
                        radTextBox213.Text = element.RowInfo.Cells[4].Value.ToString();
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Writes the bytes of the selected hex tab back to the drive as a module.
        /// </summary>
        private void radButton31_Click(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadPageViewPage Page = radPageView9.SelectedPage;
            try
            {
                if (Page != null)
                {
                    Base.ReadBuffer = (Page.Tag as HexEdit).CopyToArray();
                    // The bytes go out only when they start with the File_Head_II signature. The
                    // module ID comes from the 16-bit field at offset 8, so other data is ignored
                    // without a message.
                    if (BitConverter.ToInt32(Base.ReadBuffer, 0) == BASE.File_Head_II)
                    {
                        ushort FileID = BitConverter.ToUInt16(Base.ReadBuffer, 8);
                        RDWRResFile.wrfl(FileID);
                    }
                }
            }
            catch (Exception ex) { textBox1.AppendText("\r\n写模块出错 - " + ex.Message); }

        }

        /// <summary>
        /// Recomputes the module checksum of the selected hex tab in place (Chksum32 takes the
        /// buffer by ref) and reloads the editor with the result.
        /// </summary>
        private void radButton34_Click(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadPageViewPage Page = radPageView9.SelectedPage;
            try
            {
                if (Page != null)
                {
                    // A tab whose Tag is not a HexEdit gives a null reference here; the catch
                    // below logs that as a checksum error.
                    Base.ReadBuffer = (Page.Tag as HexEdit).CopyToArray();
                    RDWRResFile.Chksum32(ref Base.ReadBuffer);
                    (Page.Tag as HexEdit).LoadFromByte(Base.ReadBuffer, Base.ReadBuffer.Length);
                }
            }
            catch (Exception ex) { textBox1.AppendText("\r\n计算模块校验和出错 - " + ex.Message); }
        }

        /// <summary>
        /// Lists the reserved cylinders of the head chosen by radRadioButton7 (head 1 if checked,
        /// else head 0).
        /// </summary>
        private void radButton35_Click(object sender, EventArgs e)
        {
            radListView5.Items.Clear();
            radListView5.CheckedItems.Clear();
            bool Status = true;
            if (Status)
            {
                ushort Head = 0;
                if (radRadioButton7.IsChecked) Head = 1;
                ResidentCHS(Head);
            }
        }

        /// <summary>
        /// Fills radListView5 with the head's reserved cylinders and stores what a later track read
        /// needs in its Tag.
        /// </summary>
        private void ResidentCHS(ushort Head)
        {
            try
            {
                Telerik.WinControls.UI.ListViewDataItem item;
                LANRANEX.GETDRVTBL.SectPhysZoneTbl[] Zone = GETDRVTBL.PhysZoneTbl(Head);

                // The first cylinder of zone 0 is read as a signed 16-bit value, so reserved
                // cylinders appear negative. The loop lists them up to -1; a value of -5 gives
                // rows 0 to 4 for cylinders -5 to -1.
                short Cyl = (short)Zone[0].FirstCyl_Zn;
                // The list's Tag holds the head and zone 0's sectors per track. The double-click
                // handler uses these to read a whole track.
                ushort[] Param = { Head, Zone[0].SPTHd0_Zn };
                radListView5.Items.BeginUpdate();
                for (int i = 0; Cyl < 0; Cyl++, i++)
                {
                    item = new Telerik.WinControls.UI.ListViewDataItem("canny",
                        new string[] { string.Format("{0:d}", i), string.Format("0x{0:X}({0:d})", Cyl) });
                    radListView5.Items.Add(item);
                }

                radListView5.Tag = Param;
                radListView5.SelectedIndex = 0;
                radListView5.Items.EndUpdate();
            }
            catch
            { textBox1.AppendText("\r\n读取磁头" + Head.ToString() + "的物理区表失败"); }
        }

        /// <summary>
        /// Reads the double-clicked reserved track into a new hex tab, then lists every module
        /// header found in it.
        /// </summary>
        private void radListView5_ItemMouseDoubleClick(object sender, Telerik.WinControls.UI.ListViewItemEventArgs e)
        {
            ushort[] Param = radListView5.Tag as ushort[];
            string Item = radListView5.CurrentItem.SubItems[1].ToString();
            // Takes the hex digits between "0x" and "(", e.g. "FFFB" from "0xFFFB(-5)".
            Item = Item.Substring(2, Item.IndexOf("(") - 2);

            uint Cyl = System.Convert.ToUInt32(Item, 16);
            // Setting the upper 16 bits turns the 16-bit cylinder into the 32-bit negative form:
            // 0xFFFB becomes 0xFFFFFFFB, which is -5.
            Cyl |= 0xFFFF0000;
            // Reads from sector 1 for the number of sectors in the track that ResidentCHS stored
            // in Param[1].
            if (RDWRCHS.RdCHS(Cyl, Param[0], 1, Param[1], false))
            {
                Telerik.WinControls.UI.RadPageViewPage Page = new Telerik.WinControls.UI.RadPageViewPage();
                HexEdit ctl = new HexEdit();
                Page.Tag = ctl;
                ctl.LoadFromByte(Base.ReadBuffer, Base.ReadBuffer.Length);

                // The cylinder is shown signed in the title, e.g. "T:-5".
                Page.Text = "H-" + Param[0].ToString() + " T:" + string.Format("{0:d}", (short)Cyl);

                PageAddControl(Page, ctl);
                radPageView3.Pages.Add(Page);
                radPageView3.SelectedPage = Page;

                radTextBox38.Text = "";
                // The buffer is scanned in 4-byte steps, so headers are found only at offsets that
                // are multiples of 4. Any 1 to 3 trailing bytes are never tested.
                int WordCount = Base.ReadBuffer.Length / 4;
                radListView7.Items.Clear();
                #region 列出备份信息块
                radListView7.Items.BeginUpdate();
                for (int i = 0; i < WordCount; i++)
                {
                    // For each File_Head_II signature, the list gets its byte offset and the
                    // 16-bit module ID 8 bytes further on, both in hex.
                    if (BitConverter.ToInt32(Base.ReadBuffer, i * 4) == BASE.File_Head_II)
                    {
                        Telerik.WinControls.UI.ListViewDataItem item = new Telerik.WinControls.UI.ListViewDataItem("canny",
                            new string[] { 
                            (i * 4).ToString("X"), 
                            BitConverter.ToInt16(Base.ReadBuffer, i * 4 + 8).ToString("X")
                        });
                        radListView7.Items.Add(item);
                    }
                }
                radListView7.SelectedIndex = 0;
                radListView7.Items.EndUpdate();
                #endregion
            }

        }

        /// <summary>
        /// Reads the cylinder, head, start sector and sector count typed in the text boxes into a
        /// new hex tab titled with signed values.
        /// </summary>
        private void radButton36_Click(object sender, EventArgs e)
        {
            uint Cyl = (uint)BASE.ConvertText(radTextBox1.Text);
            ushort Head = (ushort)BASE.ConvertText(radTextBox7.Text);
            ushort Sec = (ushort)BASE.ConvertText(radTextBox5.Text);
            ushort SecCount = (ushort)BASE.ConvertText(radTextBox6.Text);

            if (RDWRCHS.RdCHS(Cyl, Head, Sec, SecCount, false))
            {
                Telerik.WinControls.UI.RadPageViewPage Page = new Telerik.WinControls.UI.RadPageViewPage();
                HexEdit ctl = new HexEdit();
                Page.Tag = ctl;
                ctl.LoadFromByte(Base.ReadBuffer, Base.ReadBuffer.Length);


                Page.Text = "H-" + Head.ToString() + " T:" + string.Format("{0:d}", (short)Cyl) + " S:" + string.Format("{0:d}", (short)Sec);

                PageAddControl(Page, ctl);
                radPageView3.Pages.Add(Page);
                radPageView3.SelectedPage = Page;
            }

        }

        /// <summary>
        /// Writes the selected tab's bytes to the address now typed in the text boxes, not to the
        /// address in the tab's title. The tab's byte count should match the sector count.
        /// </summary>
        private void radButton37_Click(object sender, EventArgs e)
        {
            uint Cyl = (uint)BASE.ConvertText(radTextBox1.Text);
            ushort Head = (ushort)BASE.ConvertText(radTextBox7.Text);
            ushort Sec = (ushort)BASE.ConvertText(radTextBox5.Text);
            ushort SecCount = (ushort)BASE.ConvertText(radTextBox6.Text);

            Base.ReadBuffer = (radPageView3.SelectedPage.Tag as HexEdit).CopyToArray();
            RDWRCHS.WrCHS(Cyl, Head, Sec, SecCount, false);
        }

        /// <summary>
        /// Worker that saves each listed reserved track of one head, or of both heads, to a file.
        /// </summary>
        private void BackupTrack(object sender, DoWorkEventArgs e)
        {
            bool repeat = true;
            ushort Head = ((BackUPChs)e.Argument).Head;
            // Head 15 means both heads: the first pass uses head 0, and the check after the loop
            // runs a second pass for head 1.
            if (Head == 15) Head = 0;
            ushort Length = ((BackUPChs)e.Argument).Length;
            uint cyl = 0xFFFFffff;
            Waiting.stop = false;
            while (repeat)
            {
                // Files go under path\Rscyl\<head>, the layout RestoreTrack reads from the Rscyl
                // folder the user chooses.
                string subpath = ((BackUPChs)e.Argument).path + @"\Rscyl\" + Head.ToString();
                if (!Directory.Exists(subpath))
                {
                    Directory.CreateDirectory(subpath);
                }
                for (int TrackIndex = 0; TrackIndex < ((BackUPChs)e.Argument).TrackID.Length; TrackIndex++)
                {
                    // Both the shared stop flag and a worker cancellation end the job between
                    // tracks.
                    if (Waiting.stop) return;
                    if (((BackgroundWorker)sender).CancellationPending == true) return;

                    Waiting.FileID = ((BackUPChs)e.Argument).TrackID[TrackIndex];
                    Waiting.Number = ((BackUPChs)e.Argument).TrackID.Length - TrackIndex;
                    // A 16-bit ID such as 0xFFFB becomes 0xFFFFFFFB, the signed form of cylinder
                    // -5.
                    cyl = ((BackUPChs)e.Argument).TrackID[TrackIndex] | 0xFFFF0000;

                    if (RDWRCHS.RdCHS(cyl, Head, 1, Length, true))
                    {
                        // Each track is saved as e.g. 0xfffb.trk. A track that fails to read gets
                        // no file and the loop goes on.
                        LANRANEX.BASE.SaveToFile(subpath + string.Format(@"\0x{0:x4}.trk", ((BackUPChs)e.Argument).TrackID[TrackIndex]), Base.ReadBuffer.Length);
                    }
                }
                if (((BackUPChs)e.Argument).Head == 15 & Head == 0)
                {
                    Head = 1; Waiting.Info_ = "读取 - " + Head.ToString() + ",";
                    repeat = true;
                }
                else repeat = false;
            }

            // Setting stop after both passes marks the job as done.
            Waiting.stop = true;
        }
        /// <summary>
        /// Lets the user back up reserved tracks into a folder. The folder defaults to FirmWare
        /// under the drive's serial, or under "UnknowID" when the serial is empty, and is created
        /// first if missing.
        /// </summary>
        private void radButton39_Click(object sender, EventArgs e)
        {
            string FoundID = RDWRResFile.GetSN();
            if (FoundID == "") { FoundID = "UnknowID"; }
            folderBrowserDialog1.SelectedPath = MainDir + "\\FirmWare\\" + FoundID;
            if (System.IO.Directory.Exists(folderBrowserDialog1.SelectedPath).Equals(false))
            {
                System.IO.Directory.CreateDirectory(folderBrowserDialog1.SelectedPath);
            }

            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LANRANEX.GETDRVTBL.SectPhysZoneTbl[] Zone = GETDRVTBL.PhysZoneTbl(0);

                BackUPChs param = new BackUPChs();
                // radRadioButton10 picks both heads (15), radRadioButton11 picks head 0, and
                // anything else picks head 1.
                if (radRadioButton10.IsChecked) { param.Head = 0x0f; }
                else
                {
                    if (radRadioButton11.IsChecked) param.Head = 0; else param.Head = 1;
                }
                if (radRadioButton8.IsChecked)
                {
                    // All-tracks mode covers every cylinder from zone 0's first one to -1. A first
                    // cylinder of -5 gives a count of 5 and IDs 0xFFFB to 0xFFFF.
                    int cyl = 0 - (short)Zone[0].FirstCyl_Zn;
                    param.TrackID = new ushort[cyl];
                    for (int i = 0; i < cyl; i++)
                    {
                        param.TrackID[i] = (ushort)(Zone[0].FirstCyl_Zn + i);
                    }
                }
                else
                {
                    if (radListView5.CheckedItems.Count > 0)
                    {
                        int i = 0;
                        param.TrackID = new ushort[radListView5.CheckedItems.Count];
                        foreach (Telerik.WinControls.UI.ListViewDataItem item in radListView5.CheckedItems)
                        {
                            // Each checked row's cylinder is parsed back from its "0x....(..)"
                            // text.
                            string Cyl = item[1].ToString();
                            Cyl = Cyl.Substring(2, Cyl.IndexOf("(") - 2);
                            param.TrackID[i] = System.Convert.ToUInt16(Cyl, 16);
                            i++;
                        }
                    }
                }
                // Selected-tracks mode with nothing checked leaves TrackID null, and then nothing starts.
                if (param.TrackID == null) return;
                // Every track is read from sector 1 with the sectors-per-track count of zone 0 on
                // head 0.
                param.Length = Zone[0].SPTHd0_Zn;
                param.Start = 1;
                param.path = folderBrowserDialog1.SelectedPath;
                BackgroundWorker Backup_Track = new BackgroundWorker();
                Backup_Track.WorkerReportsProgress = true;
                Backup_Track.WorkerSupportsCancellation = true;
                Backup_Track.DoWork += new DoWorkEventHandler(BackupTrack);
                Backup_Track.RunWorkerAsync(param);

                Waiting.Number = param.TrackID.Length;
                new Waiting(StatusType.Define, null, "备份固件磁道", "读取 - " + param.Head.ToString() + ",");
            }
        }

        /// <summary>
        /// Reads module 0x01 and sets byte 1 of each of its table entries to 1, then writes the
        /// module back.
        /// </summary>
        private void radMenuButtonItem10_Click(object sender, EventArgs e)
        {
            if (RDWRResFile.rdfl(0x01))
            {
                // The entry count is the 16-bit value at offset 48. Entries are 0x12 bytes long
                // and start at 0x32, so a count of 3 sets bytes 0x33, 0x45 and 0x57.
                int num0 = BitConverter.ToInt16(Base.ReadBuffer, 48);
                for (int i = 0; i < num0; i++)
                {
                    int num = 0x32 + i * 0x12;
                    Base.ReadBuffer[num + 1] = 1;
                }
                RDWRResFile.wrfl(0x01);
            }
        }

        /// <summary>
        /// Builds the track list and head choice from the same controls as radButton39, for the
        /// restore and zero handlers.
        /// </summary>
        private BackUPChs BuildBackupParam()
        {
            BackUPChs Param = new BackUPChs();
            bool chkfileseed = true;
            if (!chkfileseed.Equals(true))
            {
                if (Telerik.WinControls.RadMessageBox.Show("硬盘还没装载 Permovl，现在是否马上装载？", "固件磁道", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    openFileDialog1.InitialDirectory = MainDir + "\\FirmWare";
                    openFileDialog1.FileName = "0x11.bin";
                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (BASE.ReadFileToReadBuffer(openFileDialog1.FileName))
                        {
                            chkfileseed = RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.eWBX_PERMOVL, 0, Base.ReadBuffer.Length);
                        }
                    }
                }
            }
            if (chkfileseed)
            {
                LANRANEX.GETDRVTBL.SectPhysZoneTbl[] Zone = GETDRVTBL.PhysZoneTbl(0);

                if (radRadioButton10.IsChecked) { Param.Head = 0x0f; }
                else
                {
                    if (radRadioButton11.IsChecked) Param.Head = 0; else Param.Head = 1;
                }
                if (radRadioButton8.IsChecked)
                {
                    int cyl = 0 - (short)Zone[0].FirstCyl_Zn;
                    Param.TrackID = new ushort[cyl];
                    for (int i = 0; i < cyl; i++)
                    {
                        Param.TrackID[i] = (ushort)(Zone[0].FirstCyl_Zn + i);
                    }
                }
                else
                {
                    // With selected tracks chosen and nothing checked, TrackID stays null. Callers
                    // check for that before starting.
                    if (radListView5.CheckedItems.Count > 0)
                    {
                        int i = 0;
                        Param.TrackID = new ushort[radListView5.CheckedItems.Count];
                        foreach (Telerik.WinControls.UI.ListViewDataItem item in radListView5.CheckedItems)
                        {
                            string Cyl = item[1].ToString();
                            Cyl = Cyl.Substring(2, Cyl.IndexOf("(") - 2);
                            Param.TrackID[i] = System.Convert.ToUInt16(Cyl, 16);
                            i++;
                        }
                    }
                }
                Param.Length = Zone[0].SPTHd0_Zn;
                Param.Start = 1;
            }
            return Param;
        }
        /// <summary>
        /// Writes reserved tracks back from .trk files in a folder the user chooses. The folder
        /// defaults to the drive's Rscyl backup folder when that exists.
        /// </summary>
        private void radButton38_Click(object sender, EventArgs e)
        {
            BackUPChs Param = BuildBackupParam();
            if (Param.TrackID != null)
            {
                // Zero false makes RestoreTrack load each track from its file instead of writing
                // zeros.
                Param.Zero = false;
                folderBrowserDialog1.SelectedPath = MainDir + "\\FirmWare";
                string FoundID = RDWRResFile.GetSN();
                if (FoundID != "")
                {
                    string subpath = folderBrowserDialog1.SelectedPath + @"\" + FoundID + @"\Rscyl";
                    if (Directory.Exists(subpath))
                    {
                        folderBrowserDialog1.SelectedPath = subpath;
                    }
                }
                if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Param.path = folderBrowserDialog1.SelectedPath;
                    BackgroundWorker Restore_Track = new BackgroundWorker();
                    Restore_Track.WorkerReportsProgress = true;
                    Restore_Track.WorkerSupportsCancellation = true;
                    Restore_Track.DoWork += new DoWorkEventHandler(RestoreTrack);
                    Restore_Track.RunWorkerAsync(Param);

                    Waiting.Number = Param.TrackID.Length;
                    new Waiting(StatusType.Define, null, "回写固件磁道", " - " + Param.Head.ToString() + ",");

                }
            }
        }

        /// <summary>
        /// Worker that writes each listed reserved track of one head or both heads, either from its
        /// backup file or as all zeros.
        /// </summary>
        private void RestoreTrack(object sender, DoWorkEventArgs e)
        {
            bool repeat = true;
            ushort Head = ((BackUPChs)e.Argument).Head;
            // As in BackupTrack, head 15 runs head 0 first and then head 1.
            if (Head == 15) Head = 0;
            ushort Length = ((BackUPChs)e.Argument).Length;
            uint cyl = 0xFFFFffff;
            Waiting.stop = false;

            string fname = "";
            while (repeat)
            {
                // Each head's files are in its own subfolder of the chosen Rscyl folder, as the backup writes them.
                string subpath = ((BackUPChs)e.Argument).path + @"\" + Head.ToString();
                if (((BackUPChs)e.Argument).Zero)
                {
                    // In zero mode a fresh zero-filled buffer of Length sectors, e.g. 1024 bytes
                    // for 2 sectors, is made once per head pass and written to every track.
                    TaskFile.Base.ReadBuffer = new byte[((BackUPChs)e.Argument).Length * 512];
                }
                for (int TrackIndex = 0; TrackIndex < ((BackUPChs)e.Argument).TrackID.Length; TrackIndex++)
                {
                    if (Waiting.stop) return;
                    if (((BackgroundWorker)sender).CancellationPending == true) return;

                    Waiting.FileID = ((BackUPChs)e.Argument).TrackID[TrackIndex];
                    Waiting.Number = ((BackUPChs)e.Argument).TrackID.Length - TrackIndex;
                    cyl = ((BackUPChs)e.Argument).TrackID[TrackIndex] | 0xFFFF0000;
                    bool read = ((BackUPChs)e.Argument).Zero;
                    if (((BackUPChs)e.Argument).Zero)
                    {
                        Waiting.Info_ = "写入硬盘磁道(清零)-";
                    }
                    else
                    {
                        fname = subpath + @"\0x" + ((BackUPChs)e.Argument).TrackID[TrackIndex].ToString("x4") + ".trk";
                        if (File.Exists(fname))
                        {
                            if (LANRANEX.BASE.ReadFileToReadBuffer(fname))
                            {
                                Waiting.Info_ = "写入硬盘磁道 -";
                                read = true;
                            }
                        }
                        else
                        {
                            // Messages go through Invoke because this runs on the worker thread,
                            // not the thread that owns textBox1.
                            this.Invoke((MethodInvoker)delegate { textBox1.AppendText("\r\n" + "找不到磁道文件 - 0x" + ((BackUPChs)e.Argument).TrackID[TrackIndex].ToString("X") + ".trk"); });
                        }
                    }
                    // A track is written only when ReadBuffer holds its data: the zero buffer, or its
                    // file was read. A missing or unreadable track file leaves the track as it is.
                    if (read && RDWRCHS.WrCHS(cyl, Head, 1, Length, true))
                    {
                        this.Invoke((MethodInvoker)delegate { textBox1.AppendText("\r\n" + "写入固件磁道 - 0x" + ((BackUPChs)e.Argument).TrackID[TrackIndex].ToString("X")); });
                    }
                }
                // After the head 0 pass of a two-head job, the loop runs again for head 1.
                if (((BackUPChs)e.Argument).Head == 15 & Head == 0)
                {
                    Head = 1; Waiting.Info_ = "读取 - " + Head.ToString() + ",";
                    repeat = true;
                }
                else repeat = false;
            }

            Waiting.stop = true;
        }

        /// <summary>
        /// Keeps the mode radios in step with the list: checking any cylinder selects
        /// selected-tracks mode, and unchecking all of them goes back to all-tracks mode.
        /// </summary>
        private void radListView5_ItemCheckedChanged(object sender, Telerik.WinControls.UI.ListViewItemEventArgs e)
        {
            if (radListView5.CheckedItems.Count > 0)
            {
                radRadioButton9.IsChecked = true;
            }
            else
            {
                radRadioButton8.IsChecked = true;
            }
        }

        /// <summary>
        /// Writes zeros over the chosen reserved tracks without asking for a folder; RestoreTrack
        /// makes the zero buffer itself.
        /// </summary>
        private void radButton40_Click(object sender, EventArgs e)
        {
            BackUPChs Param = BuildBackupParam();
            if (Param.TrackID != null)
            {
                Param.Zero = true;
                BackgroundWorker Restore_Track = new BackgroundWorker();
                Restore_Track.WorkerReportsProgress = true;
                Restore_Track.WorkerSupportsCancellation = true;
                Restore_Track.DoWork += new DoWorkEventHandler(RestoreTrack);
                Restore_Track.RunWorkerAsync(Param);

                Waiting.Number = Param.TrackID.Length;
                new Waiting(StatusType.Define, null, "固件磁道清零", " - " + Param.Head.ToString() + ",");

            }
        }
    }


}
