/*
 * Holds the Form1 handlers for the drive's flash image and its resource files: reading, erasing
 * and reprogramming flash, exporting images, assembling a new ROM from module files, and showing
 * firmware info, defect lists and serial, PUIS and vendor status fields. Nearly every LANRANEX
 * call leaves its result in the shared TaskFile.Base.ReadBuffer, so a handler copies that buffer
 * before a later call overwrites it. Several handlers walk the same directory layout: a count byte
 * at 0x1e, then 18-byte entries from 0x1f whose UInt16 at entry+2 is a file id. Slow work (flash
 * programming, defect-list loading) runs on BackgroundWorker threads.
 */
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using System;
using System.Text;

namespace NORVENOR
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the whole flash into a "Flash" hex page and a "ROM" list row. If resource 0x0b can
        /// be read, its directory entries become list rows, and each listed file that reads back
        /// gets its own hex page.
        /// </summary>
        private void radButton41_Click(object sender, EventArgs e)
        {
            radPageView4.Pages.Clear();

            // Pages are cleared first, so a failed read leaves the view empty instead of showing
            // stale pages.
            if (LANRANEX.RWERASEFLASH.Flash(LANRANEX.RWERASEFLASH.function.eRdFlash, 0, 0))
            {
                radListView4.Items.Clear();

                RadPageViewPage p = new RadPageViewPage();
                HexEdit h = new HexEdit();
                p.Tag = h;
                h.LoadFromByte(TaskFile.Base.ReadBuffer, TaskFile.Base.ReadBuffer.Length);
                p.Text = "Flash";
                PageAddControl(p, h);
                radPageView4.Pages.Add(p);
                radPageView4.SelectedPage = p;
                //rom
                ListViewDataItem it = new ListViewDataItem("ROM", new string[]{
                    "rom",
                    TaskFile.Base.ReadBuffer.Length.ToString("X")
                });
                radListView4.Items.Add(it);

                // Resource 0x0b is parsed as the directory and overwrites the flash image in
                // ReadBuffer; the flash page above already holds its own load of the data.
                if (LANRANEX.RDWRResFile.rdfl(0x0b))
                {

                    //Make SectorList 00 Data Index

                    byte[] b = new byte[TaskFile.Base.ReadBuffer.Length];
                    // The directory is copied because rdfl(x) in the loop replaces ReadBuffer with
                    // each listed file, which would corrupt the directory while it is still being
                    // walked.
                    Array.Copy(TaskFile.Base.ReadBuffer, b, b.Length);

                    // Entry i starts at 0x1f + 18*i. For example, i = 2 starts at 0x43, so its id
                    // is read at 0x45, the +4 and +6 words at 0x47 and 0x49, and the Int32 at
                    // 0x4D.
                    int Num = b[0x1e];
                    int temp = 0;
                    UInt16 x = 0;

                    for (int i = 0; i < Num; i++)
                    {
                        temp = 0x1f + i * 18;
                        x = (UInt16)(BitConverter.ToInt16(b, temp + 2));

                        // An id of 0 ends the listing early even if the count byte promises more
                        // entries; id 1 is skipped without a row.
                        if (x == 0) break;

                        if (x != 1)
                        {
                            string slot = i.ToString();
                            string[] items = {  
                                x.ToString("X"), 
                                BitConverter.ToInt16(b, temp + 4).ToString("X"),
                                BitConverter.ToInt16(b, temp + 6).ToString("X"),
                                BitConverter.ToInt32(b, temp + 10).ToString("X") };

                            it = new ListViewDataItem(slot, items);
                            // The row's Tag keeps the numeric id so later handlers can use it
                            // without reparsing the hex text.
                            it.Tag = x;

                            if (LANRANEX.RDWRResFile.rdfl(x))
                            {
                                p = new RadPageViewPage();
                                h = new HexEdit();
                                p.Tag = h;
                                h.LoadFromByte(TaskFile.Base.ReadBuffer, TaskFile.Base.ReadBuffer.Length);
                                // The page title uses the UInt16 at offset 8 of the file just
                                // read, not the directory id.
                                p.Text = "FlashFile 0x" + BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 8).ToString("X");
                                PageAddControl(p, h);
                                radPageView4.Pages.Add(p);
                            }

                            radListView4.Items.Add(it);

                        }
                    }
                    // The flash page is always Pages[0], so this returns the view to the whole
                    // image after the loop has added file pages.
                    radPageView4.SelectedPage = radPageView4.Pages[0];
                }
            }
        }

        private void radButton132_Click(object sender, EventArgs e)
        {
            // Nothing is erased while the drive reports an error or busy state.
            if (TaskFile.Base.ErrorBit()) return;
            if (TaskFile.Base.BSY()) return;
            if (RadMessageBox.Show("是否真的要擦除Flash！", "擦除Flash", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
            {
                // The erase call is synchronous on the UI thread, so the wait cursor shows only
                // until Flash returns.
                radButton132.UseWaitCursor = true;
                this.Cursor = Cursors.WaitCursor;
                LANRANEX.RWERASEFLASH.Flash(LANRANEX.RWERASEFLASH.function.eEraseFlash, 0, 0);
                radButton132.UseWaitCursor = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads a flash image from disk and programs it on a background worker while a Waiting
        /// dialog tracks progress.
        /// </summary>
        private void radButton134_Click(object sender, EventArgs e)
        {
            if (TaskFile.Base.ErrorBit()) return;
            if (TaskFile.Base.BSY()) return;
            // A failed read of resource 0x0b aborts before any file is chosen. The data read here
            // is then replaced by the file load below.
            if (!LANRANEX.RDWRResFile.rdfl(0x0b)) return;

            openFileDialog1.FileName = "Rom.bin";
            openFileDialog1.InitialDirectory = MainDir + @"\FirmWare";
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            if (!LANRANEX.BASE.ReadFileToReadBuffer(openFileDialog1.FileName))
            {
                return;
            }
            // An image whose first byte is not 0x5A is rejected with an error box before anything
            // touches the flash.
            if (TaskFile.Base.ReadBuffer[0] != 0x5A)
            {
                RadMessageBox.Show("不是合法的Flash文件", "Error", MessageBoxButtons.OK);
                return;
            }
            // The worker reads the image from ReadBuffer, so nothing else may load into that
            // buffer between here and flashRomBW's copy.
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

            // set the flags to true
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(flashRomBW);

            bw.RunWorkerAsync();

            // The Waiting dialog is built after the worker starts and is driven through its static
            // Info_ and stop fields, which flashRomBW writes.
            Waiting.FileID = 0;
            new Waiting(StatusType.Define, null, "程序正在执行Flash编程","");
        }

        /// <summary>
        /// Runs the erase, write and read-back steps in order, updating Waiting.Info_ after each
        /// one. The readback must match the file copy byte for byte for the result to count as a
        /// success.
        /// </summary>
        private void flashRomBW(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Waiting.Info_ = "执行Flash擦除";

            byte[] b = new byte[TaskFile.Base.ReadBuffer.Length];
            // This copy is the reference for verification, because the read-back step below
            // replaces ReadBuffer with what the flash now holds.
            Array.Copy(TaskFile.Base.ReadBuffer, b, b.Length);

            bool check = true;

            if (LANRANEX.RWERASEFLASH.Flash(LANRANEX.RWERASEFLASH.function.eEraseFlash, 0, 0))
            {
                Waiting.Info_ = "Flash擦除OK";
                // A fixed 3-second pause separates a successful erase from programming.
                System.Threading.Thread.Sleep(3000);
                Waiting.Info_ = "执行Flash编程";

                //Flash Write
                LANRANEX.RWERASEFLASH.Flash(LANRANEX.RWERASEFLASH.function.eWrFlash, 0, TaskFile.Base.ReadBuffer.Length);
                // The write's return value is not checked; success is judged only by
                // TaskFile.Base.ErrorBit afterwards.
                if (TaskFile.Base.ErrorBit())
                {
                    Waiting.Info_ = "Flash 编程出错";
                    check = false;
                }
                else
                {
                    //Flash Read back
                    LANRANEX.RWERASEFLASH.Flash(LANRANEX.RWERASEFLASH.function.eRdFlash, 0, 0);
                    // A different read-back length fails at once, without a byte comparison.
                    if (TaskFile.Base.ReadBuffer.Length != b.Length)
                    {
                        Waiting.Info_ = "Flash 编程出错,读出长度不匹配";
                        check = false;
                    }
                    else
                        for (int i = 0; i < b.Length; i++)
                        {
                            // The first differing byte stops the scan and marks the run as failed.
                            if (b[i] != TaskFile.Base.ReadBuffer[i])
                            {
                                Waiting.Info_ = "Flash 编程出错: Flash 数据不符";
                                check = false;
                                break;
                            }
                        }
                }
            }
            else
            {
                Waiting.Info_ = "Flash 擦除出错";
                check = false;
            }

            //Flash 编程结束
            if (check)
            {
                // On success the worker sets Waiting.stop itself and ends at once.
                Waiting.stop = true;
                return;
            }

            // On failure the worker stays alive, polling every 100 ms, until something else sets
            // Waiting.stop; the error text in Info_ stays on screen until then.
            while (true)
            {
                //监视器线程的 DoWork 事件结束
                if (Waiting.stop == true) return;
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Saves the flash as Rom.bin, plus every directory file that reads, as 0x&lt;id&gt;.bin
        /// into a folder the user picks. The default folder is FirmWare\&lt;serial&gt;\Flash under
        /// MainDir.
        /// </summary>
        private void radButton135_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = MainDir + @"\FirmWare\";
            string SN = @"";
            // An empty serial from GetSN becomes "UnknowID", so the default path always has a
            // named folder.
            if ((SN = LANRANEX.RDWRResFile.GetSN()) == "")
            {
                SN = "UnknowID";
            }

            SN += @"\Flash";

            string path = folderBrowserDialog1.SelectedPath + SN;
            folderBrowserDialog1.SelectedPath = path;

            // The default folder is created beforehand so the browse dialog can open inside it.
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }

            // The flash is read only after the dialog returns OK; cancelling skips all device
            // access.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK
                && LANRANEX.RWERASEFLASH.Flash(LANRANEX.RWERASEFLASH.function.eRdFlash, 0, 0))
            {
                LANRANEX.BASE.SaveToFile(folderBrowserDialog1.SelectedPath + @"\Rom.bin", TaskFile.Base.ReadBuffer);

                if (LANRANEX.RDWRResFile.rdfl(0x0b))
                {
                    //Make SectorList 00 Data Index
                    byte[] b = new byte[TaskFile.Base.ReadBuffer.Length];
                    Array.Copy(TaskFile.Base.ReadBuffer, b, b.Length);

                    // The same directory walk as radButton41: the count sits at 0x1e and 18-byte
                    // entries start at 0x1f. An id of 0 stops the loop, and files that fail to
                    // read are skipped.
                    int Num = b[0x1e];
                    int temp = 0;
                    UInt16 x = 0;

                    for (int i = 0; i < Num; i++)
                    {
                        temp = 0x1f + i * 18;
                        x = (UInt16)(BitConverter.ToInt16(b, temp + 2));
                        if (x == 0) break;
                        if (!LANRANEX.RDWRResFile.rdfl(x))
                            continue;
                        LANRANEX.BASE.SaveToFile(folderBrowserDialog1.SelectedPath + @"\0x" + x.ToString("X") + ".bin", TaskFile.Base.ReadBuffer.Length);
                    }
                }
            }


            try
            {
                // Directory.Delete without the recursive flag removes the pre-created default
                // folder only if it is still empty, for example when the user saved elsewhere. A
                // non-empty folder throws, and the empty catch keeps it.
                System.IO.Directory.Delete(path);
            }
            catch { }
        }

        /// <summary>
        /// Builds NewRom.bin from a chosen image, which defaults to 0x109.bin. Unless a marker is
        /// found, each known directory entry's area is overwritten with the matching 0x10N.bin
        /// module from the same folder, using the directory in 0x107.bin.
        /// </summary>
        private void radButton148_Click(object sender, EventArgs e)
        {
            bool fileNeedChange = false;
            openFileDialog1.InitialDirectory = MainDir + @"\FirmWare";
            openFileDialog1.FileName = "0x109.bin";
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

            string path = "";

            bool flag = true;
            path = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);

            if (!LANRANEX.BASE.ReadFileToReadBuffer(openFileDialog1.FileName))
            {
                RadMessageBox.Show("ROM生成失败！！！", "", MessageBoxButtons.OK);
                return;
            }

            // The first 0x200 bytes of the loaded file are dropped. All later offsets, and the
            // saved NewRom.bin, refer to the remaining data.
            byte[] b = new byte[TaskFile.Base.ReadBuffer.Length - 0x200];
            Array.Copy(TaskFile.Base.ReadBuffer, 0x200, b, 0, b.Length);


            int file_Count = b.Length / 4;
            int temp2 = 0;
            // Every 4-byte-aligned offset is tested for the Int32 0x4C415352 followed 8 bytes
            // later by the UInt16 0x20B. A match means the image is kept as loaded and saved
            // unchanged.
            for (int i = 0; i < file_Count; i++)
            {
                temp2 = i * 4;
                if (BitConverter.ToInt32(b, temp2) == 0x4C415352)
                    if (BitConverter.ToUInt16(b, temp2 + 8) == 0x20B)
                    {
                        flag = false;
                        fileNeedChange = true;
                        break;
                    }
            }

            // Without the marker, the image can only be saved if 0x107.bin loads; otherwise
            // fileNeedChange stays false and the failure box appears.
            if (flag)
            {
                if (LANRANEX.BASE.ReadFileToReadBuffer(path + @"\0x107.bin"))
                {
                    fileNeedChange = true;
                }


                if (fileNeedChange)
                {
                    byte[] b2 = new byte[TaskFile.Base.ReadBuffer.Length];
                    Array.Copy(TaskFile.Base.ReadBuffer, b2, TaskFile.Base.ReadBuffer.Length);

                    // The directory read from 0x107.bin is copied to b2, because each module load
                    // inside the loop replaces ReadBuffer.
                    int Num = TaskFile.Base.ReadBuffer[0x1e];
                    int temp = 0;
                    UInt16 File = 0;
                    for (int i = 0; i < Num; i++)
                    {
                        temp = 0x1f + i * 18;
                        string fileName = "";
                        File = (UInt16)(BitConverter.ToInt16(b2, temp + 2));
                        // Each known file id maps to one module file in the same folder. Any
                        // other id, 0x0B among them, has no module file and keeps the image's bytes.
                        switch (File)
                        {
                            case 0x0A:
                                fileNeedChange = LANRANEX.BASE.ReadFileToReadBuffer(path + @"\0x102.bin");
                                fileName = "0x102.bin";
                                break;

                            case 0x47:
                                fileNeedChange = LANRANEX.BASE.ReadFileToReadBuffer(path + @"\0x103.bin");
                                fileName = "0x103.bin";
                                break;
                            case 0x0D:
                                fileNeedChange = LANRANEX.BASE.ReadFileToReadBuffer(path + @"\0x104.bin");
                                fileName = "0x104.bin";
                                break;
                            case 0x30:
                                fileNeedChange = LANRANEX.BASE.ReadFileToReadBuffer(path + @"\0x105.bin");
                                fileName = "0x105.bin";
                                break;
                            case 0x4F:
                                fileNeedChange = LANRANEX.BASE.ReadFileToReadBuffer(path + @"\0x106.bin");
                                fileName = "0x106.bin";
                                break;
                            case 0x0B:
                            default:
                                continue;
                        }

                        if (fileNeedChange)
                        {
                            // The entry's id is stamped little-endian into bytes 8 and 9 of the
                            // module, e.g. id 0x47 gives 0x47, 0x00, before Chksum32 recomputes
                            // the module's checksum in place.
                            TaskFile.Base.ReadBuffer[8] = (byte)File;
                            TaskFile.Base.ReadBuffer[9] = (byte)(File >> 8);

                            // The start address (Int32 at entry+0xa) and length (Int16 at entry+4)
                            // place the module. For example, start 0x4000 and length 0x800 replace
                            // b[0x4000..0x47FF] with the module's first 0x800 bytes.
                            int file_StartAddr = BitConverter.ToInt32(b2, temp + 0xa);
                            int file_length = BitConverter.ToInt16(b2, temp + 0x4);
                            LANRANEX.RDWRResFile.Chksum32(ref TaskFile.Base.ReadBuffer);
                            // Offsets are into b, which is the image without its first 0x200
                            // bytes.
                            Array.Copy(TaskFile.Base.ReadBuffer, 0, b, file_StartAddr, file_length);
                        }
                        else
                        {
                            // Any known module that fails to load aborts the whole build, and no
                            // file is written.
                            RadMessageBox.Show("ROM生成失败！" + fileName + "打开错误", "", MessageBoxButtons.OK);
                            return;
                        }
                    }
                }
            }

            // fileNeedChange is true either when the marker was found or when every known module
            // loaded. The result is written next to the chosen file.
            if (fileNeedChange)
            {
                RadMessageBox.Show("ROM已生成，文件名：NewROM.bin", "", MessageBoxButtons.OK);
                string newPath = System.IO.Directory.GetParent(openFileDialog1.FileName).ToString();
                LANRANEX.BASE.SaveToFile(newPath + @"\NewRom.bin", b);
                return;
            }
            RadMessageBox.Show("ROM生成失败！！！", "", MessageBoxButtons.OK);
        }

        /// <summary>
        /// On double-click, jumps the hex view of the selected radPageView3 page to the row's
        /// address, given in hex in its first column, and selects the block described there.
        /// </summary>
        private void radListView7_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            int Startaddr = System.Convert.ToInt32(radListView7.CurrentItem.SubItems[0].ToString(), 16);
            // An address at or past the end of the hex data does nothing.
            if (((HexEdit)radPageView3.SelectedPage.Tag).Length <= Startaddr) return;
            // The selection length is the UInt16 at offset 0xa of the 0x30 bytes copied at that
            // address, times 512. For example, 0x0010 selects 8192 bytes.
            byte[] b = ((HexEdit)radPageView3.SelectedPage.Tag).CopyToArray(Startaddr, 0x30);

            ((HexEdit)radPageView3.SelectedPage.Tag).Goto(Startaddr);
            ((HexEdit)radPageView3.SelectedPage.Tag).SelectionStart = Startaddr;
            ((HexEdit)radPageView3.SelectedPage.Tag).SelectionLength = BitConverter.ToUInt16(b, 0xa) * 512;
        }

        private void radButton42_Click(object sender, EventArgs e)
        {
            LANRANEX.SERVOCTRL.ServoContror(LANRANEX.SERVOCTRL.ServoControl.ServoSpinDn);
        }

        private void radButton43_Click(object sender, EventArgs e)
        {
            LANRANEX.SERVOCTRL.ServoContror(LANRANEX.SERVOCTRL.ServoControl.ServoSpinUp);
        }

        private void radButton46_Click(object sender, EventArgs e)
        {
            LANRANEX.BASE.vscon(true);
        }

        private void radButton45_Click(object sender, EventArgs e)
        {
            new FmtSelect();
        }

        /// <summary>
        /// For each id in the list, reads the flash and that resource file. It checks the file's
        /// checksum, fills radTreeView1 with one node per directory entry, saves the file once
        /// under iniConfig's folder, and records its MD5 in the ini. The loop ends after the first
        /// file that passes all steps, or at the first file that fails to read.
        /// </summary>
        private void ReadRom()
        {
            string oneFile;
            System.IO.FileStream fs;
            byte[] fileBytes;

            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] hash;
            DateTime dt1;
            // Ids are tried in this order; only a failed checksum moves on to the next one.
            byte[] files = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x71, 0x0d };
            //需要读取的文件
            for (int j = 0; j < files.Length; j++)
            {
                dt1=DateTime.Now;
                byte[] datas;
                bool checksumOk = false;
                // The flash read result is ignored; only rdfl decides whether the id is usable.
                LANRANEX.RWERASEFLASH.Flash(LANRANEX.RWERASEFLASH.function.eRdFlash, 0, 0);
                //读取ROM
                if (LANRANEX.RDWRResFile.rdfl(files[j]))
                {
                    datas = new byte[TaskFile.Base.ReadBuffer.Length];
                    Array.Copy(TaskFile.Base.ReadBuffer, datas, TaskFile.Base.ReadBuffer.Length);
                    checksumOk = true;
                }
                else
                    break;


                //检查每一个文件的CRC正确性
                LANRANEX.RDWRResFile.rdfl(files[j]);
                // The file is read again and Chksum32 recomputes its checksum. If that changes any
                // byte compared with the saved copy, the stored checksum was wrong and the id is
                // skipped.
                LANRANEX.RDWRResFile.Chksum32(ref TaskFile.Base.ReadBuffer);
                for (int i = 0; i < TaskFile.Base.ReadBuffer.Length; i++)
                {
                    if (TaskFile.Base.ReadBuffer[i] != datas[i])
                    {
                        checksumOk = false;
                        break;
                    }
                }
                if (!checksumOk)
                {
                    continue;
                }

                //执行内存信息及特征数据输出
                int Num = datas[0x1e];
                // The read file is walked with the same directory layout (count at 0x1e, 18-byte
                // entries from 0x1f). Id 0 ends the walk and id 1 is skipped.
                int temp;
                UInt16 File;

                for (int i = 0; i < Num; i++)
                {
                    temp = 0x1f + i * 18;
                    File = (UInt16)(BitConverter.ToInt16(datas, temp + 2));

                    if (File == 0) break;
                    if (File == 1) continue;

                    oneFile = "";
                    string nextLine = "";
                    bool isCodeSector = false;

                    switch (File)
                    {
                        case 0x6d:
                            oneFile = "SectorList 0x" + File.ToString("X2");
                            break;

                        //代码
                        case 0x4:
                            isCodeSector = true;
                            // Code and core entries show the version words at entry+6 and +8, the
                            // checksum at +0xc, and a name derived from the three bytes at
                            // entry+0x12..0x14 through ReadLAT and ExtrFileName. For code entries
                            // the servo version and checksum go to the tooltip; for core entries
                            // they stay in the node text.
                            oneFile += 
                               "@ Code_" +
                               LANRANEX.FMTUNIT.ExtrFileName(LANRANEX.PEDEF.ReadLAT(datas[temp + 0x12], datas[temp + 0x13], datas[temp + 0x14])) +
                               "\r\n" + 
                               "@ Code Ainvier Version:0x" + BitConverter.ToInt16(datas, temp + 0x06).ToString("X4");
                            nextLine = "@ Code Servo Version:0x" + 
                                BitConverter.ToInt16(datas, temp + 0x08).ToString("X4") + 
                                "  Checksum:0x" + 
                                BitConverter.ToUInt32(datas, temp + 0x0c).ToString("X8");
                                break;
                        case 0x5:
                            oneFile += "VarRom";
                            break;
                        //G LIST
                        case 0x34:
                            oneFile += "G LIST";
                            break;
                        //P LIST
                        case 0x33:
                            oneFile += "P LIST";
                            break;
                        //Resident P LIST
                        case 0x4b:
                            oneFile += "R_P_LIST";
                            break;
                        case 0x4c:
                            oneFile += "SDBP Apm";
                            break;
                        //TC
                        case 0x32:
                            oneFile += "TCM";
                            break;
                        //SMART
                        case 0x6:
                            oneFile += "Track test results";
                            break;

                        case 0x40:
                            oneFile += "SSOC Primary";
                            break;
                        case 0x41:
                            oneFile += "SSOC Service";
                            break;
                        case 0x2D:
                            oneFile += "SelfTestResult";
                            break;
                        case 0x2E:
                            oneFile += "SelfTestSegment";
                            break;

                        //Core程序
                        case 0x8:
                            oneFile +=
                               "@ Core Ainvier Version:0x" + BitConverter.ToInt16(datas, temp + 0x06).ToString("X4") +" _"+
                                LANRANEX.FMTUNIT.ExtrFileName(LANRANEX.PEDEF.ReadLAT(datas[temp + 0x12], datas[temp + 0x13], datas[temp + 0x14])) +
                               "\r\n" + 
                               "@ Core Servo Version:0x" + 
                               BitConverter.ToInt16(datas, temp + 0x08).ToString("X4") + 
                               "  Checksum:0x" + 
                               BitConverter.ToUInt32(datas, temp + 0x0c).ToString("X8");
                            break;
                        default:
                            oneFile = "File" + File.ToString("X2");
                            break;
                    }

                    RadTreeNode node = new RadTreeNode();
                    node.Text = oneFile;
                    node.ToolTipText = nextLine;

                    node.SelectedBackColor = System.Drawing.Color.Yellow;
                    node.SelectedForeColor = System.Drawing.Color.Blue;

                    // The node for id 6 gets one red child per TaskFile.Base.Device_Num, labelled
                    // from 1, and starts expanded.
                    if (File == 6)
                    {
                        for (int ii = 0; ii < TaskFile.Base.Device_Num; ii++)
                        {
                            oneFile = "Device Number" + (ii+1);
                            RadTreeNode node1 = new RadTreeNode();
                            node1.Text = oneFile;
                            node1.DataBoundItem = File;
                            node1.BackColor = System.Drawing.Color.Red;
                            node1.SelectedBackColor = System.Drawing.Color.Yellow;
                            node1.SelectedForeColor = System.Drawing.Color.Blue;
                            node.Nodes.Add(node1);
                        }
                        node.Expanded = true;
                    }
                    else if (isCodeSector & j == 0)
                    {
                        // Code entries are blue only for the first id in the list; every other
                        // node is red.
                        node.BackColor = System.Drawing.Color.Blue;
                    }
                    else
                        node.BackColor = System.Drawing.Color.Red;

                    radTreeView1.Nodes.Add(node);

                    // Each node's text is written to the ini under the "RomNode" key.
                    iniConfig.IniWriteValue("RomNode", oneFile, "RomBaseInfo");
               }

                // The file is written only if it does not exist yet, so an existing file is kept
                // and its MD5 is computed from that file, not from datas.
                if (!System.IO.Directory.Exists(iniConfig.SectionFileDir)) System.IO.Directory.CreateDirectory(iniConfig.SectionFileDir);
                if (!System.IO.File.Exists(iniConfig.SectionFileDir + iniConfig.FirWareFileName))
                {
                    fs = new System.IO.FileStream(iniConfig.SectionFileDir + iniConfig.FirWareFileName, System.IO.FileMode.CreateNew);
                    fs.Write(datas, 0, datas.Length);
                    fs.Close();
                    // A 500 ms pause follows the write, before the existence check below.
                    System.Threading.Thread.Sleep(500);
                }

                if (!System.IO.File.Exists(iniConfig.SectionFileDir + iniConfig.FirWareFileName))
                {
                    RadMessageBox.Show(this, String.Format("文件【{0}.ID02.bin】没能成功建立！", "ROM"), "错误", MessageBoxButtons.OK, RadMessageIcon.Error);
                    break;
                }

                // The whole file is read back from disk so the MD5 reflects the bytes stored
                // there.
                fs = new System.IO.FileStream(iniConfig.SectionFileDir + iniConfig.FirWareFileName, System.IO.FileMode.Open);
                fileBytes = new byte[fs.Length];

                fs.Position = 0;
                fs.Read(fileBytes, 0, (int)fs.Length);
                fs.Close();

                //计算MD5值
                hash = md5.ComputeHash(fileBytes);//使用MD5方法计算哈希值

                StringBuilder md5Str = new StringBuilder(32);
                // The 16 MD5 bytes become a 32-character uppercase hex string.
                for (int i = 0; i < 16; i++)
                {
                    md5Str.Append(hash[i].ToString("X2"));//溢出时会引起异常，利用16进制（X2）格式化进行修正
                }

                iniConfig.IniWriteValue("MD5", md5Str.ToString(), "RomBaseInfo");

                iniConfig.IniWriteValue("FirWareFileName", iniConfig.FirWareFileName, "FimWareInfo");
                iniConfig.IniWriteValue("Folder", iniConfig.SectionFileDir, "FimWareInfo");


                TimeSpan ts3 = DateTime.Now - dt1;
                RadMessageBox.Show(this, "执行固件信息解析共用时:" + ts3.TotalMilliseconds + "毫秒", "信息",
                    MessageBoxButtons.OK, RadMessageIcon.Info);
                RadMessageBox.Show(this, "恭喜，【" + iniConfig.FirWareFileName + "】固件固件信息解析成功！", "信息",MessageBoxButtons.OK, RadMessageIcon.Info);
                // The loop ends after the first fully processed file, so later ids in the list are
                // never reached.
                break;
            }
            
        }

        /// <summary>
        /// Each timer tick reruns the full ReadRom pass, including its message boxes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ReadRom();            
        }

        private void radButton44_Click(object sender, EventArgs e)
        {

            openFileDialog1.InitialDirectory = MainDir + @"\FirmWare";
            openFileDialog1.FileName = "0xdf.bin";
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

            // If MiniIBI accepts the chosen file, the PST flag is set, the PST page is selected,
            // and its status fields are refreshed by clicking radButton11.
            if (LANRANEX.FMTUNIT.MiniIBI(openFileDialog1.FileName))
            {
                LANRANEX.BASE.PST = true;

                radPageView1.SelectedPage = PST_PageView;
                radButton11.PerformClick();
            }
        }

        // PST page: the drive's vendor status, one field of BASE.sv per text box.
        private void radButton11_Click(object sender, EventArgs e)
        {
            // The text boxes change only when LanranexStatus succeeds; otherwise they keep their
            // old values.
            if (LANRANEX.BASE.LanranexStatus())
            {
                LANRANEX.BASE.vscptmStatus sv = LANRANEX.BASE.sv;
                radTextBox28.Text = "0x" + sv.PTMId.ToString("X");
                radTextBox30.Text = "0x" + sv.TestId.ToString("X");
                radTextBox31.Text = "0x" + sv.ActionCode.ToString("X");
                radTextBox32.Text = "0x" + sv.ExtErrCode.ToString("X");
                radTextBox33.Text = "0x" + sv.ActionStatus.ToString("X");
                radTextBox34.Text = "0x" + sv.PTM.ToString("X");
                radTextBox35.Text = "0x" + sv.CurrentStatu2.ToString("X");
                radTextBox36.Text = "0x" + sv.CurZone.ToString("X");
                radTextBox37.Text = "0x" + sv.CurLBA.ToString("X");
                radTextBox185.Text = "0x" + sv.CurVirCyl.ToString("X");
                radTextBox189.Text = "0x" + sv.CurVirHead.ToString("X");
                radTextBox190.Text = "0x" + sv.BGProgress.ToString("X");
                radTextBox191.Text = "0x" + sv.StatusFlg1.ToString("X");
                radTextBox192.Text = "0x" + sv.CurTest.ToString("X");
                radTextBox193.Text = "0x" + sv.LastLanranexCmdStatus.ToString("X");
                radTextBox194.Text = "0x" + sv.Dbs.ToString("X");
                radTextBox195.Text = "0x" + sv.DbsPar.ToString("X");
                radTextBox211.Text = "0x" + sv.CurSvoCyl.ToString("X");
            }
        }

        private void radButton47_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts FileNameTrans.exe from MainDir if no process with that name is running.
                // Otherwise it passes the first match's main window to TaskFile.Base.SetWindowPos,
                // so no second copy starts.
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("FileNameTrans");
                if (processes.Length == 0)
                {
                    System.Diagnostics.Process.Start(MainDir + @"\FileNameTrans.exe");
                    
                }
                else
                {
                    TaskFile.Base.SetWindowPos(processes[0].MainWindowHandle, -1, 0, 0, 0, 0, 3);
                }
            }
            catch { }
        }

        private void radButton48_Click(object sender, EventArgs e)
        {
            LANRANEX.FEATCTRL.PUIS();

            // After PUIS() the result is read from the SC register port. Values 1 to 4 set the
            // dropdown text; any other value leaves it unchanged.
            switch (TaskFile.Base.ReadPort(TaskFile.Base.Register.SC.PortAddr))
            {
                case 1:
                    radDropDownList2.Text = @"PUIS Jumper Controlled ";
                    break;
                case 2:
                    radDropDownList2.Text = @"PUIS Enabled";
                    break;
                case 3:
                    radDropDownList2.Text = @"PUIS Disabled";
                    break;
                case 4:
                    radDropDownList2.Text = @"Enable PATA PUIS";
                    break;
            }
        }

        private void radButton50_Click(object sender, EventArgs e)
        {
            // Dropdown index 0 maps to PUISSTATUS value 1, so item order must follow the enum
            // values from 1 upward.
            if (radDropDownList2.SelectedIndex != -1)
                LANRANEX.FEATCTRL.PUIS((LANRANEX.FEATCTRL.PUISSTATUS)radDropDownList2.SelectedIndex + 1);
        }

        private void Destroke_Click(object sender, EventArgs e)
        {
            long lba = 0;
            bool t = false;
            try
            {
                lba = LANRANEX.BASE.ConvertText(radTextBox8.Text.Trim());
                // Negative results (ConvertText's -1 for text that is no number) are bad input:
                // they are logged and nothing is sent to the drive.
                if (lba > -1) t = true; else throw new FormatException();
            }
            catch
            {
                textBox1.AppendText("\r\nDestroke LBA Error: Enter the number of illegal");
            }
            if (t)
            {
                if (LANRANEX.FEATCTRL.Destroke((UInt32)lba))
                {
                    // A successful destroke to LBA 0 is followed by a fresh identify through
                    // ViewLBAs, which refills radTextBox8.
                    if (lba == 0)
                    {
                        ViewLBAs.PerformClick();
                    }
                }
            }
        }

        private void ViewSNButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing ReadBuffer first means the null check below passes only if rdfl(0x02)
                // has filled it.
                TaskFile.Base.ReadBuffer = null;
                LANRANEX.RDWRResFile.rdfl(0x02);
                if (TaskFile.Base.ReadBuffer != null)
                {
                    // The serial starts at the UInt16 at offset 50 plus 2 (0x100 gives 0x102) and
                    // runs up to the first zero byte.
                    radTextBox9.Text = "";
                    radTextBox10.Text = "";
                    // GetSN
                    UInt16 x = (UInt16)(BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 50) + 2);
                    string g = "";
                    while (TaskFile.Base.ReadBuffer[x] != 0)
                    {
                        g += (char)TaskFile.Base.ReadBuffer[x];
                        x++;
                    }
                    radTextBox9.Text = g.Trim();

                    // GetFirm
                    x = (UInt16)(BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 114) + 2);

                    g = "";
                    // The firmware text is a fixed 40 bytes, starting at the UInt16 at offset 114
                    // plus 2, with no stop at zero.
                    for (int i = 0; i < 10* 4 ; i++) g += (char)TaskFile.Base.ReadBuffer[x + i];
                    radTextBox10.Text = g.Trim();
                }
            }
            catch
            { }
        }

        private void radButton51_Click(object sender, EventArgs e)
        {
            // Writes the edited serial and firmware strings back into resource 0x02, at the same
            // offsets ViewSNButton reads from.
            if (!LANRANEX.RDWRResFile.rdfl(0x02)) return;
            UInt16 x = 0;
            
            if (TaskFile.Base.ReadBuffer != null)
            {
                //写序列号
                char[] ts = radTextBox9.Text.Trim().ToCharArray();
                char[] y = new char[20];
                // A serial of 1 to 19 characters is written as 20 bytes, with the unused tail left
                // as zero chars. Empty or longer text leaves the stored serial untouched.
                if (ts.Length > 0 && ts.Length < 20) 
                {
                    Array.Copy(ts, y,ts.Length);
                    x = (UInt16)(BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 50) + 2);
                    for (int i = 0; i < y.Length; i++)
                    {
                         TaskFile.Base.ReadBuffer[x + i] = (byte)y[i];
                    }
                }

                //写固件版本
                char[] ts2 = radTextBox10.Text.Trim().ToCharArray();
                // Firmware text of 1 to 63 characters is padded with spaces to 64 bytes. Each char
                // is cast to byte, which keeps only its low 8 bits.
                if (ts2.Length > 0 && ts2.Length < 64) 
                {
                    y = new char[64];
                    for (int i = 0; i < 64; i++) y[i] = ' ';

                    x = (UInt16)(BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 114) + 2);
                    Array.Copy(ts2, y, ts2.Length);
                    for (int i = 0; i < 64; i++) TaskFile.Base.ReadBuffer[x + i] = (byte)y[i];
                }
                // The file is written back even when neither field qualified, and then holds the
                // bytes as read.
                LANRANEX.RDWRResFile.wrfl(0x02);
            }
        }

        private void radButton52_Click(object sender, EventArgs e)//查询磨合
        {
            radDropDownList4.Items.Clear();
            byte count;

            if (LANRANEX.RDWRResFile.rdfl(0x0a))
            {
                // Byte 34 gives how many indices the dropdown offers, from 0 to count-1.
                count = TaskFile.Base.ReadBuffer[34];

                for (int i = 0; i < count; i++)
                {
                    radDropDownList4.Items.Add(i.ToString());
                }

                byte IntValue = TaskFile.Base.ReadBuffer[35];

                for (int i = 0; i < 8; i++)
                {
                    bool SelValue = false;
                    // Bit i of byte 35 checks radCheckBox(10+i). For example, 0x05 checks boxes 10
                    // and 12 and clears the rest.
                    if ((IntValue >> i & 1) == 1) SelValue = true;

                    switch (i)
                    {
                        case 0:
                            radCheckBox10.Checked=SelValue;
                            break;
                        case 1:
                            radCheckBox11.Checked=SelValue;
                            break;
                        case 2:
                            radCheckBox12.Checked=SelValue;
                            break;
                        case 3:
                            radCheckBox13.Checked=SelValue;
                            break;
                        case 4:
                            radCheckBox14.Checked=SelValue;
                            break;
                        case 5:
                            radCheckBox15.Checked=SelValue;
                            break;
                        case 6:
                            radCheckBox16.Checked=SelValue;
                            break;
                        case 7:
                            radCheckBox17.Checked=SelValue;
                            break;
                    }

                }
                
            }
        }

        /// <summary>
        /// Before depopulating the selected index, clears the files ticked in the checkboxes: 0x34,
        /// 0x33, or both 0x32 and 0x31. A successful DepopHD refreshes the view through
        /// radButton52.
        /// </summary>
        private void radButton53_Click(object sender, EventArgs e)
        {
           
            if (radDropDownList4.SelectedIndex!=-1)
            {
                if (radCheckBox18.Checked)
                    LANRANEX.RDWRResFile.ClrFile(0x34);

                if (radCheckBox19.Checked)
                    LANRANEX.RDWRResFile.ClrFile(0x33);

                if (radCheckBox20.Checked)
                {
                    LANRANEX.RDWRResFile.ClrFile(0x32);
                    LANRANEX.RDWRResFile.ClrFile(0x31);
                }


                if(LANRANEX.HDDEPOPCTRL.DepopHD((UInt16)radDropDownList4.SelectedIndex)) radButton52.PerformClick();
            }
        }





        private void ViewLBAs_Click(object sender, EventArgs e)
        {
            float cap;
            if (TaskFile.Base.Identify() == 0)
            {
                try
                {

                    // Cap is parsed as a whole number. If it does not parse, the catch leaves Cap
                    // and radTextBox8 unchanged.
                    cap = Convert.ToUInt32(TaskFile.Base.iDent.Cap);

                    // Values of 1000 or more are shown with a "T" suffix, so 2000 becomes "2.00T";
                    // smaller values get "G" appended as they are.
                    if (cap >= 1000)
                    {
                        cap = cap / 1000.0f;
                        TaskFile.Base.iDent.Cap = cap.ToString("F") + "T";
                    }
                    else
                        TaskFile.Base.iDent.Cap = TaskFile.Base.iDent.Cap + "G";

                    radTextBox8.Text= TaskFile.Base.iDent.Lbas;
                }
                catch
                {
                }
            }
        }

        private void radButton54_Click(object sender, EventArgs e)//G LIST
        {
            try
            {
                dataSet1.Tables[1].Clear();
                radGroupBox60.Text = "GList ";
                radGroupBox60.Tag = Chart.DefectListType.Glist;
                radGridView11.Show();
                radGridView4.Hide();
                this.UseWaitCursor = true;
                this.Cursor = Cursors.WaitCursor;
                // The file is read here only to test that it is available; Show_GList reads it
                // again on the worker thread. A failed read resets the cursor at once.
                if (LANRANEX.RDWRResFile.rdfl(0x34))
                {
                    dataSet1.Tables[1].BeginLoadData();

                    System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(Show_GList);
                    bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Show_GList_Finish);
                    bw.WorkerSupportsCancellation = true;
                    bw.RunWorkerAsync();
                }
                else
                {
                    this.UseWaitCursor = false;
                    this.Cursor = Cursors.Default;
                }
            }
            catch
            {

            }
          
        }

        /// <summary>
        /// Fills table 1 with one row per G-list record.
        /// </summary>
        private void Show_GList(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int tmp_j = 0x34;

            uint tmp = 0;
 
            uint head = 0;
            uint track_begin = 0;
            uint sector_begin = 0;
            uint track_end = 0;
            uint Block_Total = 0;

 
            if (LANRANEX.RDWRResFile.rdfl(0x34))//GList
            {

                // The record count is the UInt32 at 0x30, and 8-byte records start at 0x34.
                Block_Total = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, 0x30);
          
                for (int i = 0; i < Block_Total; i++)
                {
                    System.Data.DataRow Row = dataSet1.Tables[1].NewRow();

                    tmp_j = i * 8 + 0x34;
                    tmp = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, tmp_j);
                    // In the first dword, the low 24 bits are the track and the top byte is the
                    // head. For example, 0x02001234 gives head 2 and track 0x1234.
                    track_begin = tmp & 0x00ffffff;
                    head = tmp >> 24;

                    tmp = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, tmp_j + 4);
                    // In the second dword, the low 16 bits are the begin sector and the high 16
                    // bits the end value.
                    sector_begin = tmp & 0xffff;
                    track_end = tmp >> 16;

                    Row[0] = i;
                    Row[1] = track_begin;
                    Row[2] = head.ToString("X");
                    Row[3] = sector_begin.ToString("X");
                    Row[4] = track_end.ToString("X");
                    dataSet1.Tables[1].Rows.Add(Row);
                }
            }

        }
        /// <summary>
        /// Runs on the UI thread after the worker. It ends the bulk load, appends the row count to
        /// the group title and restores the cursor.
        /// </summary>
        private void Show_GList_Finish(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            
            dataSet1.Tables[1].EndLoadData();
            radGroupBox60.Text = radGroupBox60.Text + " Count:" + dataSet1.Tables[1].Rows.Count.ToString();
            this.UseWaitCursor = false;
            this.Cursor = Cursors.Default;
        }

        private void radButton55_Click(object sender, EventArgs e)//P LIST
        {
            try
            {
                radGridView4.Show();
                radGridView11.Hide();
                dataSet1.Tables[2].Clear();
                dataSet1.Tables[2].BeginLoadData();
                radGroupBox60.Text = "PList ";
                radGroupBox60.Tag = Chart.DefectListType.Plist;
            
                // Show_RPList parses ReadBuffer as left by this rdfl(0x33) call, because it reads
                // no file itself.
                if (LANRANEX.RDWRResFile.rdfl(0x33))//PList
                {
                    this.UseWaitCursor = true;
                    this.Cursor = Cursors.WaitCursor;
                    System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(Show_RPList);
                    bw.WorkerSupportsCancellation = true; 
                    bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Show_RPList_Finish);
                    bw.RunWorkerAsync();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills table 2 from whatever ReadBuffer holds, using the G-list record layout plus a
        /// block-length column; any exception ends the fill silently.
        /// </summary>
        private void Show_RPList(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
            int tmp_j = 0x34;
            uint tmp = 0;

            uint head = 0;
            uint track_begin = 0;
            uint sector_begin = 0;
            uint track_end = 0;
            uint Block_Total = 0;
            int Block_len = 0;
            Block_Total = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, 0x30);
            for (int i = 0; i < Block_Total; i++)
            {
                System.Data.DataRow Row = dataSet1.Tables[2].NewRow();

                tmp_j = i * 8 + 0x34;
                tmp = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, tmp_j);
                track_begin = tmp & 0x00ffffff;
                head = tmp >> 24;

                tmp = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, tmp_j + 4);
                sector_begin = tmp & 0xffff;
                track_end = tmp >> 16;
                // The length counts both ends: begin 0x10 and end 0x1F give 16. The special case
                // of both being 0xFFFF is stored as 0xFFFF instead of 1.
                Block_len = (int)(track_end - sector_begin);
                if (Block_len == 0 && track_end == 0xffff)
                {
                    Block_len = 0xffff;
                }
                else Block_len++;

                Row[0] = i;
                Row[1] = track_begin;
                Row[2] = head.ToString("X");
                Row[3] = sector_begin.ToString("X");
                Row[4] = track_end.ToString("X");
                Row[5] = Block_len;
                dataSet1.Tables[2].Rows.Add(Row);
            }
             
            }
            catch { }
            
        }
        /// <summary>
        /// Shared completion for the P-list and resident P-list loads: it ends the bulk load on
        /// table 2, shows the row count and restores the cursor.
        /// </summary>
        private void Show_RPList_Finish(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            dataSet1.Tables[2].EndLoadData();
            radGroupBox60.Text = radGroupBox60.Text + " Count:" + dataSet1.Tables[2].Rows.Count.ToString();
            this.UseWaitCursor = false;
            this.Cursor = Cursors.Default;
        }

        private void radButton56_Click(object sender, EventArgs e)//Resident P LIST
        {
            try
            {
                radGridView4.Show();
                radGridView11.Hide();
                dataSet1.Tables[2].Clear();

                radGroupBox60.Text = "RPList ";
                radGroupBox60.Tag = Chart.DefectListType.Rlist;
            
                // Same flow as the P-list button, but with file 0x35, so Show_RPList parses that
                // file's contents from ReadBuffer.
                if (LANRANEX.RDWRResFile.rdfl(0x35))
                {
                    this.UseWaitCursor = true;
                    this.Cursor = Cursors.WaitCursor;
                     dataSet1.Tables[2].BeginLoadData();
                    System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(Show_RPList);
                    bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Show_RPList_Finish);
                    bw.WorkerSupportsCancellation = true;
                    bw.RunWorkerAsync();

                }
            }
            catch
            {

            }
        }
    }
}
