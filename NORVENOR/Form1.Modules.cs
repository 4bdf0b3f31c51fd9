/*
 * Copies firmware modules between a device and disk folders, lists a device's module directory in
 * a grid, and opens single modules in hex editor tabs. The backup and restore handlers first read
 * static file 1. They then build a ushort[n,2] table of module IDs and second values, taken from
 * the device list, KeyModule.xml or the filtered grid, and hand it to a BackgroundWorker whose
 * DoWork handler walks the table. The click handler and the worker share the static Waiting
 * fields: stop gates the start and acts as the cancel flag, while FileID and Number report
 * progress. Module files are named "0x" plus the hex ID plus ".bin", except for Repair's ".RPM"
 * fallback. DisplayDirectory fills the table behind radGridView1, and Filter mode and Repair read
 * their values back from that grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

using LANRANEX;
using TaskFile;

using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using System.Xml;

namespace NORVENOR
{
    public partial class Form1 : Form
    {
        // 修正列標題
        private void radGridView1_Initialized(object sender, EventArgs e)
        {
            // Columns 0–8 go in one "General" row. Columns 9 and 10 are stacked in two rows under
            // "File Check". Repair reads cells 9 and 10 as the file-check values, so keep these
            // indices in line with it.
            ColumnGroupsViewDefinition viewDefinition = new ColumnGroupsViewDefinition();
            viewDefinition.ColumnGroups.Add(new GridViewColumnGroup("General"));
            viewDefinition.ColumnGroups.Add(new GridViewColumnGroup("File Check"));
            viewDefinition.ColumnGroups[0].Rows.Add(new GridViewColumnGroupRow());
            viewDefinition.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView1.Columns[0]);
            viewDefinition.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView1.Columns[1]);
            viewDefinition.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView1.Columns[2]);
            viewDefinition.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView1.Columns[3]);
            viewDefinition.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView1.Columns[4]);
            viewDefinition.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView1.Columns[5]);
            viewDefinition.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView1.Columns[6]);
            viewDefinition.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView1.Columns[7]);
            viewDefinition.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView1.Columns[8]);
            viewDefinition.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());
            viewDefinition.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());
            viewDefinition.ColumnGroups[1].Rows[0].Columns.Add(this.radGridView1.Columns[9]);
            viewDefinition.ColumnGroups[1].Rows[1].Columns.Add(this.radGridView1.Columns[10]);            
            // The grouped layout takes effect only once it is assigned as the grid's view
            // definition.
            this.radGridView1.ViewDefinition = viewDefinition;
        }
        
        // 備份固件
        private void radMenuButtonItem15_Click(object sender, EventArgs e)
        {
            // Every backup starts by reading static file 1 from the device. If that read fails,
            // nothing else happens.
            if (RDWRMTBL.WrRDSTATICFILE(1, RDWRMTBL.STATICFILE.RDSTATICFILE, 0, 0))
            {
                bool flag = false;
                Form1.BackupParam argument = new Form1.BackupParam();
                string SerialNumber;
                // An empty serial number stops the backup. The serial also names the default
                // folder under MainDir\FirmWare.
                if ((SerialNumber = RDWRResFile.GetSN()) != "")
                {
                    // The subfolder follows the copy mode: "\0" for radRadioButton1 (whole
                    // modules, Copy 0), "\1" or "\2" for the two direct-copy modes. "\KeyModule"
                    // or "\Filter" may be appended later, so radRadioButton3 with a filter gives
                    // "\2\Filter".
                    string FileDir = "\\0";
                    if (radRadioButton2.IsChecked) FileDir = "\\1";
                    if (radRadioButton3.IsChecked) FileDir = "\\2";
                    this.folderBrowserDialog1.SelectedPath = Form1.MainDir + "\\FirmWare\\" + SerialNumber;
                    // When radCheckBox9 is checked, the device's own module list is used and the
                    // KeyModule and Filter choices are ignored. FileDir then gets no suffix.
                    if (radCheckBox9.Checked)
                    {
                        argument.FileID = RDWRResFile.GetFileID();
                        flag = true;
                    }
                    else
                    {
                        if (radRadioButton4.IsChecked)
                        {
                            DataSet ds = new DataSet();
                            XmlReader xml = XmlReader.Create(Form1.MainDir + "\\KeyModule.xml", new XmlReaderSettings());
                            ds.ReadXml(xml);
                            xml.Close();
                            DataColumn[] keys = new DataColumn[1];
                            keys[0] = ds.Tables[0].Columns[0];
                            ds.Tables[0].PrimaryKey = keys;
                            // Column 0 holds the module ID. Column 1 holds the value passed as the
                            // last argument to psrdfl or pswrfl in the copy modes. It stays 0 in
                            // whole-module mode or when prdfl fails.
                            argument.FileID = new ushort[ds.Tables[0].Rows.Count, 2];
                            // Length of a two-dimensional array counts every element, so Length /
                            // 2 is the row count. For example, 7 XML rows give Length 14 and the
                            // loop runs 7 times.
                            for (int i = 0; i < argument.FileID.Length / 2; i++)
                            {
                                // The first XML column holds text such as "0x2A". Substring(2)
                                // drops the "0x" prefix and the hex parse yields 42.
                                argument.FileID[i, 0] = Convert.ToUInt16(ds.Tables[0].Rows[i].ItemArray[0].ToString().Substring(2), 16);
                                if (radRadioButton1.IsChecked.Equals(false))
                                {
                                    if (RDWRResFile.prdfl(argument.FileID[i, 0], 0, 1)){
                                        // prdfl(id, 0, 1) fills Base.ReadBuffer, and the UInt16 at
                                        // byte 10 of that data becomes the second value for the
                                        // copy modes.
                                        argument.FileID[i, 1] = BitConverter.ToUInt16(Base.ReadBuffer, 10);
                                    }                                
                                }
                            }
                            FileDir += "\\KeyModule";
                            flag = true;
                        }
                        // Filter mode applies only when the grid has at least one filter
                        // descriptor. Without one, and with neither of the other sources chosen,
                        // flag stays false and the click does nothing.
                        if (radRadioButton5.IsChecked && radGridView1.FilterDescriptors.Count > 0)
                        {
                            // ChildRows holds only the rows that pass the filter. Cell 1 is the
                            // module ID and cell 3 the value DisplayDirectory read at entry offset
                            // +4, both stored as "0x" hex text.
                            argument.FileID = new ushort[this.radGridView1.MasterView.ChildRows.Count, 2];
                            for (int i = 0; i < this.radGridView1.MasterView.ChildRows.Count; i++)
                            {
                                argument.FileID[i, 0] = Convert.ToUInt16(this.radGridView1.MasterView.ChildRows[i].Cells[1].Value.ToString().Substring(2), 16);
                                argument.FileID[i, 1] = Convert.ToUInt16(this.radGridView1.MasterView.ChildRows[i].Cells[3].Value.ToString().Substring(2), 16);
                            }
                            FileDir += "\\Filter";
                            flag = true;
                        }
                    }
                    if (flag)
                    {
                        // The serial-number folder is created before the dialog opens so that the
                        // dialog can start inside it.
                        if (!Directory.Exists(this.folderBrowserDialog1.SelectedPath))
                        {
                            Directory.CreateDirectory(this.folderBrowserDialog1.SelectedPath);
                        }
                        if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                        {
                            // FileDir is appended to whatever folder the user picked. Backup_Copy
                            // later reads this same SelectedPath to build its file names.
                            this.folderBrowserDialog1.SelectedPath = this.folderBrowserDialog1.SelectedPath + FileDir;
                            if (!Directory.Exists(this.folderBrowserDialog1.SelectedPath))
                            {
                                Directory.CreateDirectory(this.folderBrowserDialog1.SelectedPath);
                            }
                            argument.path = this.folderBrowserDialog1.SelectedPath;

                            // Number starts at the module count and FileID at the first ID, so the
                            // Waiting display has values before the worker updates them.
                            Waiting.Number = argument.FileID.Length / 2;
                            Waiting.FileID = argument.FileID[0, 0];

                            BackgroundWorker backgroundWorker1 = new BackgroundWorker();
                            if (radRadioButton1.IsChecked)
                            {
                                backgroundWorker1.DoWork += new DoWorkEventHandler(Backup_All);
                                argument.Copy = 0;
                            }
                            else
                            {
                                backgroundWorker1.DoWork += new DoWorkEventHandler(Backup_Copy);
                                // Copy 1 or 2 follows radRadioButton2 versus radRadioButton3 and
                                // is passed unchanged to psrdfl.
                                argument.Copy = radRadioButton2.IsChecked ? (ushort)1 : (ushort)2;
                            }
                            // 背景執行工作，啟動支援取消功能
                            backgroundWorker1.WorkerSupportsCancellation = true;
                            // Setting stop to true before RunWorkerAsync holds the worker in its
                            // wait loop. It cannot start until stop is set back to false
                            // elsewhere.
                            Waiting.stop = true;
                            // 背景執行啟動
                            backgroundWorker1.RunWorkerAsync(argument);
                            new Waiting(StatusType.Define, null, "程序正在备份固件", "备份模块");
                            backgroundWorker1.Dispose();
                        }
                    }
                }
            }
        }

        // 備份全部模塊
        private void Backup_All(object sender, DoWorkEventArgs e)
        {
            // The worker pauses briefly, then spins until Waiting.stop turns false. Only after
            // that does it read the module table.
            System.Threading.Thread.Sleep(50);
            while (Waiting.stop) { }
            ushort[,] FileID = ((Form1.BackupParam)e.Argument).FileID;
            int FileIDMax = FileID.Length / 2;
            for (int i = 0; i < FileIDMax; i++)
            {
                // The worker stops on either the worker's own cancel request or Waiting.stop being
                // set again. In both cases it leaves stop true, which marks the work as over.
                if (((BackgroundWorker)sender).CancellationPending | Waiting.stop)
                {
                    // 強制停止備份
                    Waiting.stop = true;
                    break;
                }
                Waiting.FileID = FileID[i, 0];
                // Number counts down the modules still to do: with 5 modules it shows 5, 4, 3, 2,
                // 1.
                Waiting.Number = FileIDMax - i;
                // Same file names as Backup_Copy and Restore_all, such as "0x2A.bin".
                if (RDWRResFile.rdfl(FileID[i, 0]))
                {
                    // SaveToFile is called only when rdfl succeeds. It writes the length of
                    // Base.ReadBuffer, so a module that fails to read leaves no file and is not
                    // reported.
                    BASE.SaveToFile(((Form1.BackupParam)e.Argument).path + "\\0x" + FileID[i, 0].ToString("X") + ".bin", Base.ReadBuffer.Length);
                }
            }
            // stop is set to true on every exit from the loop, whether the loop finished or was
            // cancelled.
            Waiting.stop = true;
        }

        // 直接複製模塊
        private void Backup_Copy(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(50);
            string FileName, FileID_String;
            while (Waiting.stop) { }
            ushort[,] FileID = ((Form1.BackupParam)e.Argument).FileID;
            ushort copy = ((Form1.BackupParam)e.Argument).Copy;

            int FileIDMax = FileID.Length / 2;
            FileID_String = "";
            for (int i = 0; i < FileIDMax; i++)
            {
                if (((BackgroundWorker)sender).CancellationPending | Waiting.stop)
                {
                    // 強制停止備份
                    Waiting.stop = true;
                    break;
                }

                FileID_String = FileID[i, 0].ToString("X");
                Waiting.FileID = FileID[i, 0];
                Waiting.Number = FileIDMax - i;

                // 複製固件
                if (RDWRResFile.psrdfl(FileID[i, 0], copy,0, FileID[i, 1]))
                {
                    // The folder comes from folderBrowserDialog1.SelectedPath rather than
                    // argument.path. The click handler set both to the same value before starting
                    // the worker.
                    FileName = folderBrowserDialog1.SelectedPath +"\\0x"+ FileID_String + ".bin";
                    BASE.SaveToFile(FileName, Base.ReadBuffer.Length);
                }
            }
            Waiting.stop = true;
        }

        #region 恢復固件
        // 不使用原始的SN_ID
        private void radCheckBox9_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // While radCheckBox9 is checked, radGroupBox9 is disabled, because backup and restore
            // then take the device's module list instead of the KeyModule or Filter choice.
            radGroupBox9.Enabled = !radCheckBox9.Checked;
        }

        // 恢復固件
        private void Restore_all(object sender, DoWorkEventArgs e)
        {
            // Same start handshake as the backup workers: wait briefly, then spin until the click
            // handler's true value for Waiting.stop has been cleared.
            System.Threading.Thread.Sleep(50);
            while (Waiting.stop) { }
            ushort[,] FileID = ((Form1.BackupParam)e.Argument).FileID;
            int FileIDMax = FileID.Length / 2;
            if (FileID != null)
            {
                for (int i = 0; i < FileIDMax; i++)
                {
                    if (((BackgroundWorker)sender).CancellationPending | Waiting.stop)
                    {
                        // 強制停止
                        Waiting.stop = true;
                        break;
                    }
                    Waiting.FileID = FileID[i, 0];
                    Waiting.Number = FileIDMax - i;
                    // The file name matches Backup_All, so a folder written by a whole-module
                    // backup can be restored here module by module.
                    string File_String = ((Form1.BackupParam)e.Argument).path + "\\0x" + FileID[i, 0].ToString("X") + ".bin";
                    if (File.Exists(File_String))
                    {
                        try
                        {
                            // 存在固件
                            if (BASE.ReadFileToReadBuffer(File_String))
                            {
                                RDWRResFile.wrfl(FileID[i, 0]);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The worker runs off the UI thread, so log lines go through Invoke. A
                            // failure on one module is logged and the loop moves on to the next
                            // ID.
                            this.Invoke((MethodInvoker)delegate { textBox1.AppendText("\r\n模块文件 0x" + FileID[i, 0].ToString("X") + "," + ex.Message); });
                        }
                    }
                    else
                    {
                        // A module with no file in the folder is logged as missing and skipped.
                        // The restore does not stop.
                        this.Invoke((MethodInvoker)delegate { textBox1.AppendText("\r\n模块文件 0x" + FileID[i, 0].ToString("X") + ",不存在"); });
                    }
                }
            }
            Waiting.stop = true;
        }

        // 檢查IDCheck.xml格式
        private string CheckFormat(string Path)
        {
            // Each row of DS's first table names a file. The first name that exists under Path is
            // returned in upper case, and "" is returned if none exists.
            for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
            {
                string File_String = DS.Tables[0].Rows[i].ItemArray[0].ToString();
                if (System.IO.File.Exists(Path + "\\" + File_String))
                {
                    return File_String.ToUpper();
                }
            }
            return "";
        }

        // 固件恢复
        private void radButton26_Click(object sender, EventArgs e)
        {
            // Static file 1 is restored from 0x1.bin, the same name Backup_All gives module ID 1.
            string FilePath = "\\0x1.bin";

            if (RDWRMTBL.WrRDSTATICFILE(1, RDWRMTBL.STATICFILE.RDSTATICFILE, 0, 0))
            {
                // APP
                if (Base.ReadBuffer[8] == 0x01)
                {           
                    this.folderBrowserDialog1.SelectedPath = Form1.MainDir + "\\FirmWare";
                    if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // 重寫固件
                        if (BASE.ReadFileToReadBuffer(this.folderBrowserDialog1.SelectedPath + FilePath))
                            RDWRMTBL.WrRDSTATICFILE(1, RDWRMTBL.STATICFILE.WRSTATICFILE, 0, (ushort)Base.ReadBuffer.Length);

                        Form1.BackupParam argument = new Form1.BackupParam();
                        argument.path = folderBrowserDialog1.SelectedPath;

                        if (radCheckBox9.Checked)
                        {
                            // Module sources are checked in this order: the device list, then
                            // KeyModule.xml, then the filtered grid. Unlike in backup, Filter mode
                            // here does not require an active filter.
                            argument.FileID = RDWRResFile.GetFileID();
                        }
                        else if (radRadioButton4.IsChecked)
                        {
                            DataSet ds = new DataSet();
                            XmlReader xml = XmlReader.Create(Form1.MainDir + "\\KeyModule.xml", new XmlReaderSettings());
                            ds.ReadXml(xml);
                            xml.Close();
                            DataColumn[] keys = new DataColumn[1];
                            keys[0] = ds.Tables[0].Columns[0];
                            ds.Tables[0].PrimaryKey = keys;
                            // module ID and Length
                            argument.FileID = new ushort[ds.Tables[0].Rows.Count, 2];
                            for (int i = 0; i < argument.FileID.Length / 2; i++)
                            {
                                argument.FileID[i, 0] = Convert.ToUInt16(ds.Tables[0].Rows[i].ItemArray[0].ToString().Substring(2), 16);
                                if (radRadioButton1.IsChecked.Equals(false))
                                {
                                    if (RDWRResFile.prdfl(argument.FileID[i, 0], 0, 1))
                                    {
                                        argument.FileID[i, 1] = BitConverter.ToUInt16(Base.ReadBuffer, 10);
                                    }
                                }
                            }
                        }
                        // Filter
                        else if (radRadioButton5.IsChecked)
                        {
                            argument.FileID = new ushort[this.radGridView1.MasterView.ChildRows.Count, 2];
                            for (int i = 0; i < this.radGridView1.MasterView.ChildRows.Count; i++)
                            {
                                argument.FileID[i, 0] = Convert.ToUInt16(this.radGridView1.MasterView.ChildRows[i].Cells[1].Value.ToString().Substring(2), 16);
                                argument.FileID[i, 1] = Convert.ToUInt16(this.radGridView1.MasterView.ChildRows[i].Cells[3].Value.ToString().Substring(2), 16);
                            }
                        }
                        BackgroundWorker backgroundWorker1 = new BackgroundWorker();
                        // radRadioButton1 selects Restore_all. radRadioButton2 and radRadioButton3
                        // select Restore_Copy with copy 1 or 2, mirroring the backup subfolders
                        // "\0", "\1" and "\2".
                        if (radRadioButton1.IsChecked)
                        {
                            backgroundWorker1.DoWork += new DoWorkEventHandler(Restore_all);
                        }
                        if (radRadioButton2.IsChecked)
                        {
                            backgroundWorker1.DoWork += new DoWorkEventHandler(Restore_Copy);
                            argument.Copy = 1;
                        }
                        if (radRadioButton3.IsChecked)
                        {
                            backgroundWorker1.DoWork += new DoWorkEventHandler(Restore_Copy);
                            argument.Copy = 2;
                        }

                        Waiting.FileID = argument.FileID[0, 0];
                        Waiting.Number = argument.FileID.Length / 2;
                        // 背景執行工作，啟動支援取消功能
                        backgroundWorker1.WorkerSupportsCancellation = true;
                        // As in backup, stop is set to true before the worker starts, and the
                        // worker waits for it to be cleared.
                        Waiting.stop = true;
                        // 背景執行啟動
                        backgroundWorker1.RunWorkerAsync(argument);
                        new Waiting(StatusType.Define, null, "程序正在恢复固件", "恢复模块");
                        backgroundWorker1.Dispose();
                    }
                }
            }
        }

        // 直接複製的模式
        private void Restore_Copy(object sender, DoWorkEventArgs e)
        {
            ushort[,] FileID = ((Form1.BackupParam)e.Argument).FileID;
            ushort copy = ((Form1.BackupParam)e.Argument).Copy;
            int FileIDMax = FileID.Length / 2;
            string File_String = "";
            // This worker spins without the initial pause used by the other workers. The braced
            // block after the loop is just a scope.
            while (Waiting.stop) { }
            {
                if (FileID != null)
                {
                    for (int i = 0; i < FileIDMax; i++)
                    {
                        if (((BackgroundWorker)sender).CancellationPending | Waiting.stop)
                        {
                            // 強制停止
                            Waiting.stop = true;
                            // On cancel it returns at once but still sets stop to true first, the
                            // same end state as the loop finishing.
                            return;
                        }
                        Waiting.FileID = FileID[i, 0];
                        Waiting.Number = FileIDMax - i;
                        File_String = ((Form1.BackupParam)e.Argument).path + "\\0x" + FileID[i, 0].ToString("X") + ".bin";
                        if (File.Exists(File_String))
                        {
                            // pswrfl writes the loaded file into the chosen copy using the table's
                            // second value. Missing or unreadable files are skipped without a log
                            // line.
                            if (BASE.ReadFileToReadBuffer(File_String))
                            {
                                RDWRResFile.pswrfl(FileID[i, 0], copy, FileID[i, 1]);
                            }
                        }
                    }
                }
                Waiting.stop = true;
            }
        }
        #endregion
        // 清除textBox
        private void radButton27_Click(object sender, EventArgs e)
        {
            this.textBox1.Clear();
        }
        
        // 查看APP 模塊列表
        private void radButton29_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the directory read and, when radCheckBox8 is checked, the
            // per-module read check inside DisplayDirectory.
            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
            if (RDWRMTBL.WrRDSTATICFILE(1, RDWRMTBL.STATICFILE.RDSTATICFILE, 0, 0))
            {
                // The checkbox value is passed through to DisplayDirectory. The read from the
                // device happens only when the static-file call succeeds.
                DisplayDirectory(radCheckBox8.Checked);
            }
            this.UseWaitCursor = false;
            this.Cursor = Cursors.Default;
        }

        // 查看FRM 模塊列表
        private void radButton30_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.InitialDirectory = MainDir;
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A module directory saved on disk is shown from the file itself. The check is off
                // because the modules are not read from the device.
                if (BASE.ReadFileToReadBuffer(this.openFileDialog1.FileName))
                {
                    this.UseWaitCursor = true;
                    this.Cursor = Cursors.WaitCursor;
                    DisplayDirectory(false);
                }
            }
            // The cursor is reset even when the dialog is cancelled or the file cannot be read.
            this.UseWaitCursor = false;
            this.Cursor = Cursors.Default;
        }

        // 模塊目錄: count at 48, 18-byte entries from 50 (+0 attribute, +1 type, +2 ID, +4 sectors,
        // +6 size, +10 offset, +14/+16 copies). With Check, every module is read and the ones
        // that cannot be read are marked in the "File Check" cells, which Repair restores from
        // files.
        private void DisplayDirectory(bool Check)
        {
            // dir keeps the buffer holding the directory. All rows are built before any rdfl call,
            // since rdfl loads each module into Base.ReadBuffer.
            byte[] dir = Base.ReadBuffer;
            DataTable table = this.dataSet1.Tables[0];
            table.Rows.Clear();
            // The count is read as a signed 16-bit value, so a negative count adds no rows.
            int Count = BitConverter.ToInt16(dir, 48);
            for (int i = 0; i < Count; i++)
            {
                // Each entry is 18 bytes from offset 50: entry 0 starts at 50, entry 1 at 68,
                // entry 2 at 86.
                int entry = 50 + i * 18;
                DataRow row = table.NewRow();
                row[0] = i;
                // Grid columns hold the ID (1), type (2), sectors (3), attribute (4), size (5),
                // offset (6) and the two copies (7, 8), all as "0x" hex text. BitConverter reads
                // them in the machine's byte order.
                row[1] = "0x" + BitConverter.ToUInt16(dir, entry + 2).ToString("X");
                row[2] = "0x" + dir[entry + 1].ToString("X");
                row[3] = "0x" + BitConverter.ToUInt16(dir, entry + 4).ToString("X");
                row[4] = "0x" + dir[entry].ToString("X");
                row[5] = "0x" + BitConverter.ToUInt32(dir, entry + 6).ToString("X");
                row[6] = "0x" + BitConverter.ToUInt32(dir, entry + 10).ToString("X");
                row[7] = "0x" + BitConverter.ToUInt16(dir, entry + 14).ToString("X");
                row[8] = "0x" + BitConverter.ToUInt16(dir, entry + 16).ToString("X");
                // Empty check cells mean the module has not failed. Repair treats a row as failed
                // only when both cells are non-empty.
                row[9] = "";
                row[10] = "";
                table.Rows.Add(row);
            }
            if (Check)
            {
                foreach (DataRow row in table.Rows)
                {
                    // Column 1 is parsed back from its "0x" text to get the module ID. When rdfl
                    // fails, both File Check cells are marked with the read-failure text.
                    if (!RDWRResFile.rdfl(Convert.ToUInt16(row[1].ToString().Substring(2), 16)))
                    {
                        row[9] = "读取失败";
                        row[10] = "读取失败";
                    }
                }
            }
        }

        private void ReadWriteModule_Click(object sender, EventArgs e)
        {
            this.radSplitButton4.HideDropDown();

            BackgroundWorker backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += new DoWorkEventHandler(ReadWrite);
            backgroundWorker1.WorkerSupportsCancellation = true;
            // stop is set to false before the start here, so ReadWrite runs at once without
            // waiting.
            Waiting.stop = false;
            backgroundWorker1.RunWorkerAsync();
            new Waiting(StatusType.Define, null, "程序正在执行读写模块", "");
        }

        // 讀取並重寫模塊，模塊ID為0時跳過
        private void ReadWrite(object sender, DoWorkEventArgs e)
        {
            // The module list comes straight from the device. A null result skips the loop, and
            // stop is still set to true at the end.
            ushort[,] FileID = RDWRResFile.GetFileID();
            if (FileID != null)
            {
                int FileIDMax = FileID.Length / 2;
                for (int i = 0; i < FileIDMax; i++)
                {
                    if (((BackgroundWorker)sender).CancellationPending)
                    {
                        Waiting.stop = true;
                        break;
                    }
                    if (Waiting.stop) break;
                    // Entries with ID 0 are skipped and do not update the progress values.
                    if (FileID[i, 0] == 0) continue;
                    else
                    {
                        Waiting.FileID = FileID[i, 0];
                        Waiting.Number = FileIDMax - i;
                        // Info_ switches from the read label to the write label once rdfl
                        // succeeds, so the display shows which step each module is on. A module
                        // that cannot be read is not rewritten.
                        Waiting.Info_ = "读模块 - ";

                        if (RDWRResFile.rdfl(FileID[i, 0]))
                        {
                            Waiting.Info_ = "写模块 - ";
                            RDWRResFile.wrfl(FileID[i, 0]);
                        }
                    }
                }
            }
            Waiting.stop = true;
        }

        //由用戶選擇修復路徑，里邊一定要是固件
        private void RepairModule_Click(object sender, EventArgs e)
        {
            this.radSplitButton4.HideDropDown();
            // The dialog opens at MainDir. The folder picked here is read again by Repair through
            // folderBrowserDialog1.SelectedPath.
            this.folderBrowserDialog1.SelectedPath = MainDir;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                BackgroundWorker backgroundWorker1 = new BackgroundWorker();
                backgroundWorker1.DoWork += new DoWorkEventHandler(Repair);
                // 背景執行工作，啟動支援取消功能
                backgroundWorker1.WorkerSupportsCancellation = true;
                // 背景執行啟動
                Waiting.stop = false;
                // As in ReadWrite, stop is already false, so Repair starts without the wait loop.
                backgroundWorker1.RunWorkerAsync();
                new Waiting(StatusType.Define, null, "程序正在执行固件修复", "");
            }
        }

        private void Repair(object sender, DoWorkEventArgs e)
        {
            ushort FileID;
            bool flag1 = false, flag2 = false;
            string str1 = "", str2 = "";
            bool is64 = false;
            string File_String = "";

            // 以0x1.bin 的32/64 來判斷全部的固件
            if (System.IO.File.Exists(this.folderBrowserDialog1.SelectedPath + "\\0x1.bin"))
            {
                is64 = true;
            }

            // Every row in the grid's MasterView.Rows is processed, in the layout DisplayDirectory
            // built.
            for (int i = 0; i < this.radGridView1.MasterView.Rows.Count; i++)
            {
                if (((BackgroundWorker)sender).CancellationPending | Waiting.stop)
                {
                    Waiting.stop = true;
                    break;
                }
                // FileID
                FileID = Convert.ToUInt16(this.radGridView1.MasterView.Rows[i].Cells[1].Value.ToString().Substring(2), 16);
                str1 = this.radGridView1.MasterView.Rows[i].Cells[9].Value.ToString();
                str2 = this.radGridView1.MasterView.Rows[i].Cells[10].Value.ToString();

                flag2 = false;
                // flag1 starts true only for rows whose File Check cells are both filled, which
                // DisplayDirectory does when a read fails.
                flag1 = !str1.Equals("") && !str2.Equals("");
                // Rows not marked as failed are first read and rewritten on the device. If that
                // read fails, flag1 falls through to the file restore.
                if (!flag1)
                {
                    if (RDWRResFile.rdfl(FileID))
                    {
                        flag2 = RDWRResFile.wrfl(FileID);
                    }
                    else flag1 = true;
                }
                if (flag1)
                {
                    // 選定路徑是不是固件資料夾，如果是就使用HEX 檔案命名
                    if (is64)
                    {
                        File_String = this.folderBrowserDialog1.SelectedPath + "\\0x" + FileID.ToString("X") + ".bin";
                    }
                    else
                    {
                        // {0:X4} pads the ID to four upper-case hex digits, so ID 42 gives
                        // "002A.RPM".
                        File_String = this.folderBrowserDialog1.SelectedPath + string.Format("\\{0:X4}.RPM", FileID);
                    }
                    if (BASE.ReadFileToReadBuffer(File_String))
                    {
                        flag2 = RDWRResFile.wrfl(FileID);
                    }
                }
                // flag2 is true only after a successful wrfl, whether from the device copy or from
                // the file. Any other result logs the module ID as not repaired.
                if (!flag2)
                {
                    this.Invoke((MethodInvoker)delegate { this.textBox1.AppendText("不能修复模块 - 0x" + FileID.ToString("X")); });
                }
            }
            Waiting.stop = true;
        }

        #region 自定義模塊
        // 讀模塊
        private void radButton17_Click_1(object sender, EventArgs e)
        {
            try
            {
                // CompareHardwareID shows an error box on a licence mismatch. The module read
                // below runs either way.
                CompareHardwareID(true);

                // ConvertText's result is cast to ushort, so a result of -1 becomes 0xFFFF and no
                // read is made.
                ushort FileID = (ushort)BASE.ConvertText(this.radTextBox212.Text);
                // 讀固件
                if (FileID != 0xFFFF)
                {
                    if (RDWRResFile.rdfl(FileID))
                    {
                        RadPageViewPage page = new RadPageViewPage();
                        HexEdit hexEditer = new HexEdit();
                        page.Tag = hexEditer;
                        hexEditer.LoadFromByte(Base.ReadBuffer, Base.ReadBuffer.Length);
                        // The tab title takes the ID from bytes 8–9 of the data read, not from the
                        // typed text.
                        page.Text = "Module 0x" + BitConverter.ToUInt16(Base.ReadBuffer, 8).ToString("X");
                        // The HexEdit is stored in the page's Tag so that the clear-module handler
                        // can find it again through the selected page.
                        PageAddControl(page, hexEditer);
                        this.radPageView9.Pages.Add(page);
                        this.radPageView9.SelectedPage = page;
                    }
                }
            }
            catch (Exception ex)
            {
                this.textBox1.AppendText("\r\n读模块失败 - " + ex.Message);
            }
        }

        // 許可證檢查: false when the licence's hardware ID is not this machine's; with Show, the user is told so.
        private bool CompareHardwareID(bool Show)
        {
            // Mismatch is judged only by comparing the two hardware ID values held in
            // License.Status.
            if (License.Status.HardwareID != License.Status.License_HardwareID)
            {
                if (Show)
                {
                    Telerik.WinControls.RadMessageBox.Show("许可证与本机硬件不符，无法操作硬盘", "错误", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                }
                return false;
            }
            return true;
        }

        private void PageAddControl(RadPageViewPage page, Control ctl)
        {
            // DockStyle.Fill makes the control fill the whole tab.
            ctl.Dock = DockStyle.Fill;
            page.Controls.Add(ctl);
        }

        // 回車執行讀模塊
        private void radTextBox212_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the module ID box runs the same read as clicking the read button.
                this.radButton17.PerformClick();
            }
        }

        // 新增模塊段空間
        private void radButton23_Click(object sender, EventArgs e)
        {
            short FileID = 0;
            short Step = 0;
            uint Length = 0;
            try
            {
                // The values are cast to short, so an ID or step above 0x7FFF turns negative
                // (0x8000 becomes -32768) and fails the greater-than-zero check. A zero ID or step
                // creates nothing.
                FileID = (short)BASE.ConvertText(this.radTextBox212.Text.Trim());
                Length = (uint)BASE.ConvertText(this.radTextBox213.Text.Trim());
                Step = (short)BASE.ConvertText(this.radTextBox214.Text.Trim());
                if (FileID > 0 && Step>0)
                    RDWRResFile.CreateFile((ushort)FileID, Length, (ushort)Step);
            }
            catch (Exception ex)
            {
                this.textBox1.AppendText("\r\n新增模块失败 - " + ex.Message);
            }
        }

        // 刪除模塊段空間
        private void radButton24_Click(object sender, EventArgs e)
        {
            try
            {
                short FileID = (short)BASE.ConvertText(this.radTextBox212.Text.Trim());
                // The same short cast and positive check as in create apply here, so IDs 0 and
                // above 0x7FFF are not deleted.
                if (FileID > 0)
                    RDWRResFile.DeleteFile((ushort)FileID);
            }
            catch (Exception ex)
            {
                this.textBox1.AppendText("\r\n删除模块失败 - " + ex.Message);
            }
        }

        // 清除模塊內容
        private void radButton20_Click(object sender, EventArgs e)
        {
            try
            {
                long FileID = BASE.ConvertText(this.radTextBox212.Text);
                // Only -1 from ConvertText is rejected. Other values are cast to ushort.
                if (FileID != -1)
                {
                    // After a successful clear the module is read again and reloaded into the
                    // HexEdit of the selected tab. If no tab is selected, the exception is caught
                    // and logged.
                    if (RDWRResFile.ClrFile((ushort)FileID))
                    {
                        if (RDWRResFile.rdfl((ushort)FileID))
                        {
                            ((HexEdit)this.radPageView9.SelectedPage.Tag).LoadFromByte(Base.ReadBuffer, Base.ReadBuffer.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.textBox1.AppendText("\r\n清除模块失败 - " + ex.Message);
            }
        }
        #endregion

        private void radPageView9_NewPageRequested(object sender, EventArgs e)
        {
            RadPageViewPage page = new RadPageViewPage();
            // New blank tabs are numbered from the page count, so with two tabs open the next one
            // is titled "Untitle 3".
            page.Text = "Untitle " + (this.radPageView9.Pages.Count + 1);
            HexEdit hexEditer = new HexEdit();
            // Blank tabs also keep their HexEdit in Tag, so the clear handler's cast works on them
            // too.
            page.Tag = hexEditer;
            PageAddControl(page, hexEditer);
            this.radPageView9.Pages.Add(page);
            this.radPageView9.SelectedPage = page;
        }

        // 固件恢復選擇
        private void radButton18_Click(object sender, EventArgs e)
        {
            // The dialog proposes 0x1.bin in the FirmWare folder, the file the firmware restore
            // uses for static file 1.
            this.openFileDialog1.FileName = "0x1.bin";
            this.openFileDialog1.InitialDirectory = Form1.MainDir+"\\FirmWare";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (BASE.ReadFileToReadBuffer(this.openFileDialog1.FileName))
                {
                    // The file is written as static file 1 only when byte 8 of its data is 0x01,
                    // the same marker the firmware restore checks on the device. This call passes
                    // 0 as the length argument.
                    if (Base.ReadBuffer[8] == 0x01)
                    {
                        RDWRMTBL.WrRDSTATICFILE(1, RDWRMTBL.STATICFILE.WRSTATICFILE, 0, 0);
                    }
                }
            }
        }
    }
}
