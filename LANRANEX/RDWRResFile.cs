/*
 * Reads, writes, clears and inspects numbered modules on a device through BASE.Command. SECTCTRL
 * sends sector-control and LBA/CHS translation commands and walks the list tables held in module
 * 0x31. Nearly every method shares TaskFile.Base.ReadBuffer: read commands leave their data there
 * and the parsers index into it, while wrfl and pswrfl send whatever the caller has put there. A
 * caller must therefore load the buffer before a write, and use a result before the next command
 * replaces it. Module headers are read at fixed offsets: type byte at 4, ID word at 8, size word
 * at 10 in 512-byte blocks, checksum at 12 and version text at 16. Module 1 holds a directory of
 * 18-byte entries starting at 50, with the entry count at 48.
 */
using System;
using TaskFile;
using System.Runtime.InteropServices;


namespace LANRANEX
{
    /// <summary>
    /// All members are static and work only through BASE and TaskFile.Base state, so each call can
    /// replace the buffer contents another call left behind.
    /// </summary>
    public class RDWRResFile
    {
        /// <summary>
        ///  I/O 读写模块
        /// </summary>
        public const UInt16 iRDWRResFile = 0x8;


        /// <summary>
        /// 模块检查
        /// </summary>
        public const UInt16 CHKFILEID = 0x9;

        /// <summary>
        /// A member's position is the function code sent as the second BASE.Command argument with
        /// iRDWRResFile as the command code; for example, eReadPartialFile is 13 and
        /// eWriteSinglePartialFile is 18.
        /// </summary>
        private enum Function_Code
        {
            /// <summary>
            /// 0
            /// </summary>
            unknow,
            /// <summary>
            /// 1
            /// </summary>
            eRDRESFILE,
            /// <summary>
            /// 2
            /// </summary>
            eWRRESFILE,
            /// <summary>
            /// 3
            /// </summary>
            eDNSTATICFILE,
            /// <summary>
            /// 4
            /// </summary>
            eUPSTATICFILE,
            /// <summary>
            /// 5
            /// </summary>
            eCreateFile,
            /// <summary>
            /// 6
            /// </summary>
            eDeleteRemoveFile,
            /// <summary>
            /// 7
            /// </summary>
            eMarkFileBad,
            /// <summary>
            /// 8
            /// </summary>
            eReturnAttribs,
            /// <summary>
            /// eSetAttribs  9
            /// </summary>
            eSetAttribs,
            /// <summary>
            /// eReadSingleCopy 10
            /// </summary>
            eReadSingleCopy,
            /// <summary>
            /// eWriteSingleCopy    11
            /// </summary>
            eWriteSingleCopy,
            /// <summary>
            /// eReturnFileInfo     12
            /// </summary>
            eReturnFileInfo,
            /// <summary>
            /// eReadPartialFile    13
            /// </summary>
            eReadPartialFile,
            /// <summary>
            /// eWritePartialFile   14
            /// </summary>
            eWritePartialFile,
            /// <summary>
            /// eReadPartialByte    15
            /// </summary>
            eReadPartialByte,
            /// <summary>
            /// eWritePartialByte   16
            /// </summary>
            eWritePartialByte,
            /// <summary>
            /// eReadSinglePartialFile  17
            /// </summary>
            eReadSinglePartialFile,
            /// <summary>
            /// eWriteSinglePartialFile 18
            /// </summary>
            eWriteSinglePartialFile,
        };

        /// <summary>
        /// 基本模块
        /// </summary>
        public enum BasicFlag
        {
            CommLog = 0xE6,
        };

        #region 模块头信息
        /// <summary>
        /// 模块(File)头信息
        /// </summary>
        public enum FileInfo
        {
            /// <summary>
            /// GetFileInfo answers only File_Head, File_ID and File_Size; any other member gives an
            /// empty string.
            /// </summary>
            File_Head,
            File_Header_Size,
            File_ID,
            File_Size,
            File_Type,
            File_CheckSum,
            File_Ver
        };
        #endregion
        /// <summary>
        /// 计算模块CheckSum值
        /// </summary>
        /// <param name="Data">模块数据</param>
        /// <returns>模块CheckSum</returns>
        public static UInt32 Chksum32(ref byte[] Data)
        {
            UInt32 FileSum = 0, md5 = 0;
            // Only whole 4-byte words are summed, so the 1 to 3 bytes after the last full word
            // (RemSize) never affect the result.
            Int32 QuoSize = Data.Length / 4, RemSize = Data.Length % 4;
            // Reads the word already sitting in the checksum slot, bytes 12 to 15, so it can be
            // taken back out of the total below; Data must be at least 16 bytes long.
            md5 = BitConverter.ToUInt32(Data, 3 * 4);
            try
            {
                // Words are read in the machine's byte order, and the sum wraps modulo 2^32.
                for (int i = 0; i < QuoSize; i++) FileSum += BitConverter.ToUInt32(Data, i * 4);
            }
            catch { return 0; }
            // Removes the old checksum and negates the rest, so the words, with the new value in
            // the slot, sum to zero. Example: words 1, 2, 3 and a stored 5 sum to 11; 11 - 5 = 6,
            // and ~6 + 1 = 0xFFFFFFFA, which makes 1 + 2 + 3 + 0xFFFFFFFA wrap to 0.
            FileSum -= md5; FileSum = ~FileSum + 1;
            // Data is changed in place: the new checksum overwrites bytes 12 to 15 low byte first,
            // as n steps through 0, 8, 16 and 24.
            for (int i = 0, m = 3 * 4, n = 0; i < 4; i++, m++)
            {
                Data[m] = (byte)(FileSum >> n);
                n += 8;
            }
            return FileSum;
        } //End Chksum32


        /// <summary>
        /// 清除模块
        /// </summary>
        /// <param name="fileID">模块号</param>
        /// <returns>模块号</returns>
        public static bool ClrFile(ushort fileID)
        {
            // Reads the module, keeps its 24-byte header, zeroes everything else at the module's
            // own size, and writes it back under the same ID.
            if (rdfl(fileID))
            {
                // The size word at 10 counts 512-byte blocks; for example, 0x20 gives a buffer of
                // 16,384 bytes.
                Int32 FileSize = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 5 * 2);
                // The saved 24 bytes cover the type byte at 4, the ID at 8, the size at 10, the
                // checksum at 12 and the version bytes at 16 to 23. All of these reach the device
                // unchanged.
                byte[] IDtmp = new byte[24];
                Array.Copy(TaskFile.Base.ReadBuffer, IDtmp, 24);
                // ReadBuffer is replaced rather than cleared in place, so the length wrfl sends is
                // exactly FileSize * 512.
                TaskFile.Base.ReadBuffer = new byte[FileSize * 512];
                Array.Copy(IDtmp, TaskFile.Base.ReadBuffer, 24);
                if (wrfl(fileID)) return true;
            }
            return false;
        }//End ClrFile

        /// <summary>
        /// 清除模块
        /// </summary>
        /// <param name="Data">buffer</param>
        /// <param name="FileID">模块号</param>
        /// <returns></returns>
        public static bool ClrFile(byte[] Data, UInt16 FileID)
        {
            // Arrays shorter than 48 bytes give false without any command being sent.
            if (Data.Length >= 48)
            {
                // The ID takes a round trip through GetFileInfo's hex text: bytes 0x34, 0x00 at 8
                // become "34" and parse back to 0x34. The clear goes ahead only if this equals
                // FileID.
                UInt16 fileID = Convert.ToUInt16(RDWRResFile.GetFileInfo(Data, RDWRResFile.FileInfo.File_ID), 16);
                if (fileID == FileID)
                {
                    string val = RDWRResFile.GetFileInfo(Data, RDWRResFile.FileInfo.File_Size);
                    // Size in blocks, parsed from hex; for example, "10" gives 16 blocks, so the
                    // new array is 8,192 bytes.
                    Int32 FileSize = Convert.ToInt32(val, 16);
                    byte[] IDtmp = new byte[24];
                    Array.Copy(Data, IDtmp, 24);
                    // The caller's array is left as it was; the zeroed module goes into the shared
                    // read buffer, which is what wrfl sends.
                    Data = new byte[FileSize * 512];
                    Array.Copy(IDtmp, Data, 24);
                    TaskFile.Base.ReadBuffer = Data;
                    if (wrfl(fileID)) { return true; }
                }
            }
            return false;
        }//ClrFile
        /// <summary>
        /// 清除模块
        /// </summary>
        /// <param name="Data">ref buffer</param>
        /// <param name="FileID">模块号</param>
        /// <param name="WriteFile">写入模块 true/false</param>
        /// <returns></returns>
        public static bool ClrFile(ref byte[] Data, UInt16 FileID, bool WriteFile)
        {
            // Unlike the overload above, the zeroed array is handed back to the caller through
            // ref, whether or not it is written.
            if (Data.Length >= 48)
            {
                UInt16 fileID = Convert.ToUInt16(RDWRResFile.GetFileInfo(Data, RDWRResFile.FileInfo.File_ID), 16);
                if (fileID == FileID)
                {
                    string val = RDWRResFile.GetFileInfo(Data, RDWRResFile.FileInfo.File_Size);
                    Int32 FileSize = Convert.ToInt32(val, 16);
                    byte[] IDtmp = new byte[24];
                    Array.Copy(Data, IDtmp, 24);
                    Data = new byte[FileSize * 512];
                    Array.Copy(IDtmp, Data, 24);

                    // With WriteFile false, nothing is sent and the result is false, even though
                    // Data has already been replaced; only a successful wrfl returns true.
                    if (WriteFile) { TaskFile.Base.ReadBuffer = Data; if (wrfl(fileID)) { return true; } }
                }
            }
            return false;
        }

        /// <summary>
        /// 清除接口模块
        /// </summary>
        /// <returns>清除接口模块</returns>
        public static bool ClrGList()
        {
            // Module 0x34 keeps its first 48 bytes as read; every byte after them is set to zero
            // before the module is written back.
            if (rdfl(0x34))
            {
                byte[] DataTmp = new byte[TaskFile.Base.ReadBuffer.Length - 48];
                // DataTmp is a new array of zeros, ReadBuffer.Length - 48 bytes long; copying it
                // in at 48 zeroes from there to the end.
                Array.Copy(DataTmp, 0, TaskFile.Base.ReadBuffer, 48, DataTmp.Length);
                if (wrfl(0x34)) return true;
            }
            return false;
        }//End ClrGList
        /// <summary>
        /// 清除Primary List模块
        /// </summary>
        /// <returns>清除Primary List模块</returns>
        public static bool ClrPList()
        {
            // Same as ClrGList, applied to module 0x33.
            if (rdfl(0x33))
            {
                byte[] DataTmp = new byte[TaskFile.Base.ReadBuffer.Length - 48];
                Array.Copy(DataTmp, 0, TaskFile.Base.ReadBuffer, 48, DataTmp.Length);
                if (wrfl(0x33)) return true;
            }
            return false;
        }//End ClrPList

        /// <summary>
        /// 读模块
        /// </summary>
        /// <param name="fileID">模块号</param>
        /// <returns>true/false</returns>
        public static bool rdfl(ushort fileID)
        {
            // Success is judged from the returned data, not from Command's result: the buffer must
            // be non-null and must carry the requested ID.
            BASE.Command(iRDWRResFile, (ushort)Function_Code.eRDRESFILE, fileID, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN);
            if (TaskFile.Base.ReadBuffer != null)
            {
                // With a type II header, the full ID word at 8 must match. Otherwise only byte 4
                // is compared with the low byte of fileID, so a fileID of 0x134 is compared with
                // 0x34.
                if (RDWRResFile.GetFileType(TaskFile.Base.ReadBuffer))
                {
                    if (BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 8) == fileID) return true;
                }
                else
                    if (TaskFile.Base.ReadBuffer[4] == (byte)fileID) return true;
            }
            // An ID mismatch still returns false, but text is appended to BASE.tx only when
            // BASE.EncountError is set.
            if (BASE.EncountError)
            {
                BASE.tx.AppendText(" - 读取模块0x" + fileID.ToString("X") + "发生错误");
            }

            return false;
        } // End rdfl
        /// <summary>
        /// Partial read: Offset goes in the third parameter slot and Count in the sixth. Unlike
        /// rdfl, the result is Command's own return value, and the returned data is not checked
        /// against fileID. Callers pass Offset 0 and Count 1 to fetch just the header.
        /// </summary>
        public static bool prdfl(ushort fileID, UInt16 Offset, ushort Count)
        {
            bool StusFlag = false;
            StusFlag = BASE.Command(iRDWRResFile, (ushort)Function_Code.eReadPartialFile, fileID, Offset, 0, 0, 0, Count, 0, 0, TaskFile.Base.DataTransfer.eDATAIN);
            if (BASE.EncountError)
            {
                BASE.tx.AppendText(" - 读取模块0x" + fileID.ToString("X") + "发生错误");
            }
            return StusFlag;
        } // End prdfl

        /// <summary>
        /// 写模块(大于128K)
        /// </summary>
        /// <param name="fileID">模块号</param>
        /// <param name="CopyNumber">模块Copy数</param>
        /// <param name="BLK">模块Size</param>
        /// <returns></returns>
        public static bool pswrfl(ushort fileID, ushort CopyNumber, UInt16 BLK)
        {

            // BLK is split into chunks of at most 256 blocks per command. For example, BLK 600
            // gives quo 2 and rem 88, written at block offsets 0, 256 and 512.
            int quo = 0, rem = 0;
            quo = BLK / 256;
            rem = BLK % 256;
            UInt16 tmpBLK = 0;
            // The whole buffer is copied first, because each chunk is staged at the front of
            // ReadBuffer itself, which would overwrite data not yet sent. ReadBuffer must hold at
            // least BLK * 512 bytes.
            byte[] buf = new byte[TaskFile.Base.ReadBuffer.Length]; Array.Copy(TaskFile.Base.ReadBuffer, buf, buf.Length);
            int i = 0;
            for (; i < quo; i++)
            {
                tmpBLK = 256;
                Array.Copy(buf, (i * 256 * 512), TaskFile.Base.ReadBuffer, 0, tmpBLK * 512);
                // A failed full chunk stops at once with false; the block offset i * 256 goes in
                // the parameter slot where reads put their offset.
                if (!BASE.Command(iRDWRResFile, (ushort)Function_Code.eWriteSinglePartialFile, fileID, (ushort)(i * 256), 0, 0, CopyNumber, tmpBLK, 0, 0, TaskFile.Base.DataTransfer.eDataOut)) return false;
            }
            // When BLK is a multiple of 256, rem is 0 and a final command with a count of 0 is
            // still sent.
            Array.Copy(buf, (i * 256 * 512), TaskFile.Base.ReadBuffer, 0, rem * 512);
            // This last command's return value is ignored; the method's result depends on
            // BASE.EncountError. Afterwards ReadBuffer keeps its length, and its front holds the
            // last chunk sent.
            BASE.Command(iRDWRResFile, (ushort)Function_Code.eWriteSinglePartialFile, fileID, (ushort)(i * 256), 0, 0, CopyNumber, (UInt16)rem, 0, 0, TaskFile.Base.DataTransfer.eDataOut);
            if (BASE.EncountError)
            {
                BASE.tx.AppendText(" - 写模块0x" + fileID.ToString("X") + "出错");
                return false;
            }
            return true;
        }//End pswrfl
        /// <summary>
        /// 读大于128K模块
        /// </summary>
        /// <param name="fileID">模块号</param>
        /// <param name="CopyNumber">Copy数</param>
        /// <param name="Offset">模块偏移</param>
        /// <param name="Count">模块Size</param>
        /// <returns></returns>
        public static bool psrdfl(ushort fileID, ushort CopyNumber, ushort Offset, ushort Count)
        {
            try
            {
                // A Count of 0 means the whole module: the size word at 10 of the header fetched
                // by prdfl becomes Count.
                if (Count == 0)
                {
                    if (prdfl(fileID, 0, 1))
                    {
                        Count = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 10);
                    }
                    else return false;
                }
                // Count works as an end block, not a length. Offset 100 with Count 600 leaves 500
                // blocks to read.
                int SectorsLeft = Count - Offset;
                UInt16 Chunk = 0;
                // 256 blocks or fewer go in one command whose result is returned, leaving
                // ReadBuffer just as the command filled it.
                if (SectorsLeft > 256)
                {
                    ushort StartOffset = Offset;
                    byte[] buf = new byte[SectorsLeft * 512];
                    while (SectorsLeft > 0)
                    {
                        // For example, 600 blocks from offset 0 are read as 256 at 0, 256 at 256,
                        // then 88 at 512.
                        if (SectorsLeft > 256) Chunk = 256; else Chunk = (ushort)SectorsLeft;
                        BASE.Command(iRDWRResFile, (ushort)Function_Code.eReadSinglePartialFile, fileID, (Offset), 0, 0, CopyNumber, Chunk, 0, 0, TaskFile.Base.DataTransfer.eDATAIN);
                        // Each chunk lands at its block position relative to StartOffset. The copy
                        // length is the whole of ReadBuffer, so each reply must be exactly Chunk *
                        // 512 bytes. Chunk command results are not checked.
                        Array.Copy(TaskFile.Base.ReadBuffer, 0, buf, (Offset - StartOffset) * 512, TaskFile.Base.ReadBuffer.LongLength);
                        // SectorsLeft drops by 256 even after a short last chunk, which ends the
                        // loop by taking it to zero or below: 600, 344, 88, then -168.
                        Offset += Chunk; SectorsLeft -= 256;
                    }
                    // Only after every chunk is read is ReadBuffer replaced with the assembled
                    // copy, which callers then parse as one module.
                    TaskFile.Base.ReadBuffer = new byte[buf.Length];
                    Array.Copy(buf, TaskFile.Base.ReadBuffer, buf.Length);
                }
                else return BASE.Command(iRDWRResFile, (ushort)Function_Code.eReadSinglePartialFile, fileID, Offset, 0, 0, CopyNumber, Count, 0, 0, TaskFile.Base.DataTransfer.eDATAIN);
            }
            catch { return false; }
            // Any exception thrown while reading or copying is turned into false by the catch
            // above.
            return true;
        }//End psrdfl

        /// <summary>
        /// 创建模块
        /// </summary>
        /// <param name="fileID">模块号</param>
        /// <param name="attrib">属性</param>
        /// <param name="SectorCount">模块Size</param>
        /// <returns></returns>
        public static bool CreateFile(ushort fileID, UInt32 attrib, ushort SectorCount)
        {
            // The 32-bit attrib is sent as two words, low then high; for example, 0x00012345 goes
            // as 0x2345 and 0x0001.
            return BASE.Command(iRDWRResFile, (ushort)Function_Code.eCreateFile, fileID, 0, (ushort)attrib, (ushort)(attrib >> 0x10), 0, SectorCount, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer);
        }//End CreateFile

        /// <summary>
        /// Delete Model
        /// </summary>
        /// <param name="fileID">模块号</param>
        /// <returns>true/false</returns>
        public static bool DeleteFile(ushort fileID)
        {
            // No data phase; the result is Command's return value only.
            return BASE.Command(iRDWRResFile, (ushort)Function_Code.eDeleteRemoveFile, fileID, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer);
        }//End DeleteFile

        /// <summary>
        /// 从Buffer中读取模块信息
        /// </summary>
        /// <param name="fi">FileInfo</param>
        /// <returns>FileInfo</returns>
        public static string GetFileInfo(byte[] Data, FileInfo fi)
        {
            string result = "";
            switch (fi)
            {
                case FileInfo.File_ID:
                    // IDs and sizes come back as hex text without a prefix; bytes 0x34, 0x00 at 8
                    // give "34". Callers parse the text with base 16.
                    result = BitConverter.ToInt16(Data, 4 * 2).ToString("X");
                    break;
                case FileInfo.File_Head:
                    // File_Head reads four bytes at 0; the ID and size are words at 8 and 10.
                    result = BitConverter.ToInt32(Data, 0 * 2).ToString("X");
                    break;
                case FileInfo.File_Size:
                    result = BitConverter.ToInt16(Data, 5 * 2).ToString("X");
                    break;
            }
            return result;
        }//End GetFileInfo

        /// <summary>
        /// 取模块信息
        /// </summary>
        /// <param name="FileID">模块号</param>
        /// <returns>true/false</returns>
        public static bool ReturnFileInfo_(ushort FileID)
        {
            // Sends function code 12, eReturnFileInfo, and reads back a data block.
            return BASE.Command(iRDWRResFile, (ushort)Function_Code.eReturnFileInfo, FileID, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN);
        }//End ReturnFileInfo

        /// <summary>
        /// 确认模块类型 True/False
        /// </summary>
        /// <param name="Data">模块数据</param>
        /// <returns>Type</returns>
        public static bool GetFileType(byte[] Data)
        {
            // True only when the first four bytes, read as Int32, equal BASE.File_Head_II. rdfl
            // uses this to choose between the ID word at 8 and the type byte at 4.
            if (BASE.File_Head_II == BitConverter.ToInt32(Data, 0 * 4)) { return true; }
            return false;
        }

        /// <summary>
        /// 获取模块信息
        /// </summary>
        /// <param name="FileID">模块号</param>
        /// <returns>模块信息</returns>
        public static string[] ReturnFileInfo(ushort FileID)
        {
            // The result stays null when the header read fails. On success the array has seven
            // slots, and index 6 is never filled.
            string[] Value = null;
            if (prdfl(FileID, 0, 1))
            {
                string FileType = "";
                Value = new string[7] { string.Format("Module ID - 0x{0:X}", BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 8)), string.Format("Module Size - 0x{0:X}", BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 10)), null, null, null, null, null };
                Value[3] = "Module Type - ";
                // The type byte at 4 is mapped through FileType; any other value leaves the text
                // after "Module Type -" empty.
                switch (TaskFile.Base.ReadBuffer[4])
                {
                    case (int)RDWRResFile.FileType.generic: FileType = "Generic"; break;
                    case (int)RDWRResFile.FileType.PST: FileType = "PST"; break;
                    case (int)RDWRResFile.FileType.Overlay: FileType = "Overlay"; break;
                    case (int)RDWRResFile.FileType.Flash: FileType = "Flash"; break;
                }
                Value[3] = "Module Type -" + FileType;
                // The header-type line is fixed text; GetFileType is not consulted here.
                Value[2] = "Module Header Type - II";
                Value[4] = "Module Version - ";
                // Eight bytes from 16 become one char each, zero bytes included, and are then
                // upper-cased.
                for (int i = 0; i < 8; i++) { Value[4] += (char)TaskFile.Base.ReadBuffer[16 + i]; }
                Value[4] = Value[4].ToUpper();
                // This is the same slot, bytes 12 to 15, that Chksum32 fills.
                Value[5] = string.Format("Module Chksum - 0x{0:X}", BitConverter.ToInt32(TaskFile.Base.ReadBuffer, 3 * 4));
            }
            return Value;
        }//End ReturnFileInfo

        /// <summary>
        /// One 18-byte directory entry of module 1, as parsed by AllFileInfo and FindFile; only
        /// AllFileInfo fills Offset.
        /// </summary>
        public struct FileInformation
        {
            /// <summary>
            /// Copy Number
            /// </summary>
            public byte CopyNumber;
            /// <summary>
            /// FileID
            /// </summary>
            public UInt16 FileID;
            /// <summary>
            /// FileSize
            /// </summary>
            public UInt16 FileSize;
            /// <summary>
            /// FileAttrib
            /// </summary>
            public UInt32 FileAttrib;
            /// <summary>
            /// FileOffset
            /// </summary>
            public UInt32 Offset;
        };



        /// <summary>
        /// Setup所有模块信息
        /// </summary>
        /// <returns>模块信息</returns>
        public static FileInformation[] AllFileInfo()
        {
            FileInformation[] Value = null;
            // Module 1 is the directory: a count word at 48, then one 18-byte entry per module
            // from 50. Returns null if the read fails.
            if (rdfl(1))
            {
                int ItemCount = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 48);
                Value = new FileInformation[ItemCount];
                int ptr = 0;
                UInt16 FileID = 0x0;
                for (int i = 0; i < ItemCount; i++)
                {
                    // Entry i starts at 50 + i * 18; entry 2, for example, is at 86. Within an
                    // entry, the copy number is at +1, ID at +2, size at +4, attrib at +6 and
                    // offset at +10.
                    ptr = 50 + (i * 18);
                    FileID = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, ptr + 2);
                    {
                        Value[i].FileID = FileID;
                        Value[i].CopyNumber = TaskFile.Base.ReadBuffer[ptr + 1];
                        Value[i].FileSize = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, ptr + 4);
                        Value[i].FileAttrib = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, ptr + 6);
                        Value[i].Offset = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, ptr + 10);
                    }

                }
            }
            return Value;
        }//End AllFileInfo

        /// <summary>
        /// Setup 特定模块信息
        /// </summary>
        /// <param name="FileID">模块号</param>
        /// <returns></returns>
        public static FileInformation[] FindFile(UInt16 FileID)
        {
            FileInformation[] Value = null;
            if (rdfl(1))
            {
                int ItemCount = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 48);
                // Until a match is found, Value holds ItemCount zeroed entries, and that array is
                // returned if nothing matches. A match replaces it with one element, and with
                // several matches the last one wins.
                Value = new FileInformation[ItemCount];
                int ptr = 0;
                UInt16 fileID = 0x0;
                for (int i = 0; i < ItemCount; i++)
                {
                    ptr = 50 + (i * 18);
                    fileID = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, ptr + 2);
                    if (fileID == FileID)
                    {
                        Value = new FileInformation[1];
                        Value[0].FileID = fileID;
                        Value[0].CopyNumber = TaskFile.Base.ReadBuffer[ptr + 1];
                        Value[0].FileSize = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, ptr + 4);
                        // Offset is not read here and stays 0.
                        Value[0].FileAttrib = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, ptr + 6);
                    }

                }
            }
            return Value;
        }//End FindFile
        /// <summary>
        /// Setup 特定模块信息
        /// </summary>
        /// <param name="FileID">模块号</param>
        /// <param name="DirectSec">Direct Sec Buffer</param>
        /// <returns>FileID</returns>
        public static FileInformation[] FindFile(UInt16 FileID, byte[] DirectSec)
        {
            // Same search as the overload above, but over a directory buffer the caller supplies,
            // so no command is sent. DirectSec must hold at least 50 + count * 18 bytes.
            FileInformation[] Value = null;
            int ItemCount = BitConverter.ToInt16(DirectSec, 48);
            Value = new FileInformation[ItemCount];
            int ptr = 0;
            UInt16 fileID = 0x0;
            for (int i = 0; i < ItemCount; i++)
            {
                ptr = 50 + (i * 18);
                fileID = BitConverter.ToUInt16(DirectSec, ptr + 2);
                if (fileID == FileID)
                {
                    Value = new FileInformation[1];
                    Value[0].FileID = fileID;
                    Value[0].CopyNumber = DirectSec[ptr + 1];
                    Value[0].FileSize = BitConverter.ToUInt16(DirectSec, ptr + 4);
                    Value[0].FileAttrib = BitConverter.ToUInt32(DirectSec, ptr + 6);
                }

            }
            return Value;
        }//End FindFile

        /// <summary>
        /// 取设备SN号
        /// </summary>
        /// <returns>设备SN号</returns>
        public static string GetSN()
        {
            string SNVal = "";
            try
            {
                // Clearing the buffer first means a read that returns no data leaves null, rather
                // than an earlier module that the parser would misread.
                TaskFile.Base.ReadBuffer = null;
                rdfl(0x2);
                if (TaskFile.Base.ReadBuffer != null)
                {
                    // The word at 50, plus 2, is where the text starts in the buffer; a word of
                    // 0x40 starts the text at byte 66.
                    UInt16 st = (UInt16)(BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 50) + 2);
                    string val = "";
                    // Bytes are taken as chars up to the first zero byte. Running past the end
                    // throws IndexOutOfRangeException, which the empty catch turns into an empty
                    // string.
                    while (TaskFile.Base.ReadBuffer[st] != 0x0)
                    {
                        val += (char)TaskFile.Base.ReadBuffer[st]; st++;
                    };
                    SNVal = val.Trim();
                }
            }
            catch
            {
            }
            return SNVal;
        }//End GetSN
        /// <summary>
        /// 取设备Modle
        /// </summary>
        /// <returns>设备Mode</returns>
        public static string GetModel()
        {
            string Value = "";

            try
            {
                TaskFile.Base.ReadBuffer = null;
                rdfl(0x2);
                // The word at 114, plus 2, gives the start of the model text. A null buffer throws
                // here, and the catch returns an empty string.
                UInt16 st = (UInt16)(BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 114) + 2);
                // Exactly 40 bytes are taken, with no stop at a zero byte, and then surrounding
                // whitespace is trimmed.
                for (int i = 0; i < 40; i++) { Value += (char)TaskFile.Base.ReadBuffer[st + i]; }
                Value = Value.Trim();
            }
            catch { }
            return Value;
        }//End GetModel

        /// <summary>
        /// 报告模块下载错误
        /// </summary>
        /// <param name="Error">错误类型</param>
        /// <returns>备注</returns>
        public static string FileErrorDescription(Int32 Error)
        {
            string str = "";
            // Codes 0 to 6 have texts; any other value gives " Unknown Error !!!".
            switch (Error)
            {
                case 0: str = "Good"; break;
                case 1: str = " Invalid Header !!!"; break;
                case 2: str = " Data Reading File !!!"; break;
                case 3: str = " Servo Error Reading File !!!"; break;
                case 4: str = " Compatible file !!!"; break;
                case 5: str = " Checksums Different !!!"; break;
                case 6: str = " Checksum Error !!!"; break;
                default: str = " Unknown Error !!!"; break;
            }
            return str;
        }//End FileErrorDescription

        /// <summary>
        /// 写模块到磁盘
        /// </summary>
        /// <param name="fileID">模块号</param>
        /// <returns>true/false</returns>
        public static bool wrfl(ushort fileID)
        {
            bool StusFlag = false;
            // Sends the current ReadBuffer as the module, so the caller must have placed the
            // complete module there. The result is Command's return value.
            StusFlag = BASE.Command(iRDWRResFile, (ushort)Function_Code.eWRRESFILE, fileID, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDataOut);
            if (BASE.EncountError) { BASE.tx.AppendText(" - 读取模块0x" + fileID.ToString("X") + "发生错误"); }
            return StusFlag;
        }//End wrfl

        /// <summary>
        /// 检查模块
        /// </summary>
        /// <param name="FileID">模块号</param>
        /// <returns>SN/SC寄存器值</returns>
        public static Int32[] CheckFile(UInt16 FileID)
        {
            Int32[] res = new Int32[] { 0xff, 0xff };
            // CHKFILEID is the command code here, and FileID goes in the function-code slot rather
            // than the one after it. The result stays {0xff, 0xff} if the command fails.
            if (BASE.Command(CHKFILEID, FileID, 0, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer))
            {
                // After success, the SN and SC register values are returned in that order.
                res = new Int32[] { TaskFile.Base.ReadPort(TaskFile.Base.Register.SN.PortAddr), TaskFile.Base.ReadPort(TaskFile.Base.Register.SC.PortAddr) };
            }
            // The soft reset and 40 ms pause happen whenever the error bit is set, whether or not
            // the command returned true.
            if (TaskFile.Base.ErrorBit()) { TaskFile.Base.SoftReset(); System.Threading.Thread.Sleep(40); }
            return res;
        }//End CheckFile
        /// <summary>
        /// 恢复固件包
        /// </summary>
        /// <param name="FWdir"></param>
        /// <returns></returns>
        public static bool RestorFW(string FWdir)
        {
            if (rdfl(0x1))
            {
                int ItemCount = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 48);
                // The directory is copied to abuf so that entries can be read without relying on
                // ReadBuffer staying the same across the loop.
                byte[] abuf = new byte[TaskFile.Base.ReadBuffer.Length];
                Array.Copy(TaskFile.Base.ReadBuffer, abuf, TaskFile.Base.ReadBuffer.Length);
                int ptr = 0;
                UInt16 FileID = 0x0;
                string val = "", filename = "";
                for (int i = 0; i < ItemCount; i++)
                {
                    ptr = 50 + (i * 18);
                    FileID = BitConverter.ToUInt16(abuf, ptr + 2);
                    // File names are built from the ID in hex with a 0x prefix; ID 0x2A gives
                    // FWdir\0x2A.bin.
                    val = "0x" + FileID.ToString("X"); filename = FWdir + "\\" + val + ".bin";
                    if (System.IO.File.Exists(filename))
                    {

                    }
                }
                // True means only that module 1 was read; it does not depend on which files exist.
                return true;
            }
            return false;
        }//End RestorFW


        /// <summary>
        /// Type模块类型
        /// </summary>
        public enum FileType
        {
            /// <summary>
            /// 1
            /// </summary>
            generic = 1,
            /// <summary>
            /// 2
            /// </summary>
            PST = 2,
            /// <summary>
            /// 3
            /// </summary>
            Overlay = 3,
            /// <summary>
            /// 4
            /// </summary>
            Flash = 4,
        };
        /// <summary>
        /// 检查模块类型
        /// </summary>
        /// <param name="FileID">模块号</param>
        /// <param name="FileType">模块类型</param>
        /// <returns></returns>
        public static bool CheckModuleType(ushort FileID, FileType FileType)
        {
            bool result = false;
            if (prdfl(FileID, 0, 1))
            {
                // The type byte at 4 of the header is compared with the enum value; Overlay, for
                // example, matches 3.
                if (TaskFile.Base.ReadBuffer[4] == (int)FileType) result = true;
            }
            return result;
        }

        public static UInt16[,] GetFileID()
        {
            UInt16[,] ReadBuf = null;
            // After WrRDSTATICFILE reports success for module 1, ReadBuffer is parsed with the
            // same 18-byte entry layout as AllFileInfo.
            if (RDWRMTBL.WrRDSTATICFILE(1, RDWRMTBL.STATICFILE.RDSTATICFILE, 0, 0))
            {
                int ItemCount = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 48);
                // Row i holds entry i's ID in column 0 and its size in column 1; the result is
                // null if the read fails.
                ReadBuf = new UInt16[ItemCount, 2];
                int ptr = 0;
                for (int i = 0; i < ItemCount; i++)
                {
                    ptr = 50 + (i * 18);
                    ReadBuf[i, 0] = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, ptr + 2);
                    ReadBuf[i, 1] = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, ptr + 4);
                }
            }
            return ReadBuf;
        }


    }//End RDWRResFile

    /// <summary>
    /// Sends sector-control, LBA/CHS translation and write-with-IDs commands, and maps an LBA to an
    /// ABA by walking the hash and linear tables of module 0x31.
    /// </summary>
    public class SECTCTRL
    {
        #region function code

        /// <summary>
        /// With sequential layout and natural alignment, the fields fall at 0x0, 0x4, 0x8, 0xC,
        /// 0x10, 0x14, 0x18 (UInt16), 0x1a and 0x1b (bytes) and 0x1c. These are the same offsets as
        /// the private constants below, so marshaling and direct offset reads agree.
        /// </summary>
        public struct PDListHdr
        {
            public UInt32 hash_offset;
            public UInt32 lin_offset;
            public UInt32 lin_entries;
            public UInt32 hash_entries;
            public UInt32 FDT_ver;
            public UInt32 bufferbase;
            public UInt16 numbuffers;
            public byte scalingfactor;
            public byte tierlevel;
            public UInt32 pushdowncount;
        };
        /// <summary>
        /// Filled by RELOListHead from the first bytes of the array it is given; fields follow in
        /// sequential layout.
        /// </summary>
        public struct RELOListHdr
        {
            public UInt32 hashstart;
            public UInt32 linearstart;
            public UInt32 offsetstart;
            public UInt32 nextoffsetstart;
            public UInt32 sparesleft;
            public UInt16 hashentries;
            public UInt16 posslinentries;
            public UInt32 offsetstack;
            public UInt16 totalcount;
            public UInt16 relocount;
            public UInt16 tarecount;
            public UInt16 forcedtarecount;
            public UInt16 numberoftares;
            public UInt16 numberofftares;
            public UInt32 startspareaba;
            public UInt32 startsparelba;
            public UInt32 startsparecyl;
            public byte startsparehead;
            public byte rsvdcylinders;
            public UInt16 PAD;
            public UInt32 sparesavailable;
            public UInt32 sparesondisk;
            public UInt32 lastsparelba;
        };
        /// <summary>
        /// Sequential layout puts Cyl at 4, hd at 10, PSN at 20, lba_low at 28 and lba_high at 32,
        /// matching the offset constants used by LBAto4CHS_None.
        /// </summary>
        public struct LBATOCHS
        {
            public UInt16 Ver;
            public UInt16 lba_flags;
            public UInt32 Cyl;
            public UInt16 Cyl_high;
            public UInt16 hd;
            public UInt16 sect;
            public UInt16 wedge;
            public UInt16 zone;
            public UInt16 cluster;
            public UInt16 PSN;
            public UInt16 SSize;
            public UInt16 wedge_skew;
            public UInt16 sect_skew;
            public UInt32 lba_low;
            public UInt16 lba_high;
        };
        #endregion
        public const Int32 RSVD_LOGICAL_HEADS = 8;
        public const Int32 RSVD_LOGICAL_SPT = 4096;

        #region PDL&RELO LIST

        /// <summary>
        /// Byte offsets of the PDListHdr fields within the list header; LBA2ABA adds 48 because the
        /// header starts at byte 48 of module 0x31.
        /// </summary>
        private const Int32 hash_offset = 0x00;
        private const Int32 lin_offset = 0x4;
        private const Int32 lin_entries = 0x8;
        private const Int32 hash_entries = 0xC;
        private const Int32 FDT_Ver = 0x10;
        private const Int32 bufferbase = 0x14;
        private const Int32 numbuffers = 0x18;
        private const Int32 scalingfactor = 0x1a;
        private const Int32 tierlevel = 0x1b;
        private const Int32 pushdowncount = 0x1c;

        /// <summary>
        /// Linear entries are 3 bytes apart but are read as 4-byte words and masked: bit 23
        /// (0x800000) marks a count entry, and the low 18 bits (0x3ffff) are a position.
        /// </summary>
        public const UInt16 LIN_ENTRY_SIZE = 0x3;
        public const UInt16 LIN_SE_OFFSET = 0x2;
        public const UInt16 LIN_SE_MASK = 0x80;
        public const byte LIN_SSE_CLEAR = 0x7f;
        public const byte LIN_NSE_CLEAR = 0x3;
        public const byte LIN_MSB_SHIFT = 0x10;

        /// <summary>
        /// Hash entries are HASH_INDEX_SIZE (6) bytes: a 16-bit linear index at 0, a flag byte at 2
        /// and a redirect index word at 4. In the flag byte, the 0x8 bit marks a redirected entry
        /// and the low two bits extend the index.
        /// </summary>
        private const UInt16 HASH_ENTRY_SIZE = 0x3;
        public const UInt16 HASH_INDEX_SIZE = 0x6;
        private const UInt16 HASH_SE_OFFSET = 0x2;
        private const UInt16 HASH_NEXT_INX = 0x4;
        private const byte HASH_SE_MASK = 0x8;
        private const UInt16 HASH_SE_CLEAR = 0x3;
        private const UInt16 HASH_MSB_SHIFT = 0x10;
        private const byte HASH_PDC_SHIFT = 0x4;

        private const UInt16 HMSB_SHIFT = 0x12;
        /// <summary>
        /// Command codes passed as BASE.Command's first argument.
        /// </summary>
        private const UInt16 AC_SECTCTRL = 27;
        private const UInt16 AC_LBATOCHS = 21;
        private const UInt16 AC_CHSTOLBA = 22;
        private const UInt16 AC_WRALLWITHIDS = 30;
        /// <summary>
        /// The input must hold at least 100 bytes; all of them are copied to unmanaged memory, and
        /// the structure is read from the start of that block.
        /// </summary>
        public static PDListHdr PDListHead(byte[] PDListHead)
        {
            PDListHdr PDL;
            IntPtr buffer = Marshal.AllocHGlobal(100);
            Marshal.Copy(PDListHead, 0, buffer, 100);
            PDL = (PDListHdr)Marshal.PtrToStructure(buffer, typeof(PDListHdr));
            Marshal.FreeHGlobal(buffer);
            return PDL;
        }

        /// <summary>
        /// Byte offsets within the LBA-to-CHS reply, matching LBATOCHS. Cyl is four bytes, so hd
        /// follows at 10. The constant cluster (18) also serves as a shift count in LBA2ABA.
        /// </summary>
        private const Int32 Ver = 0 * 2;
        private const Int32 lba_flags = 1 * 2;
        private const Int32 Cyl = 2 * 2;
        private const Int32 hd = 5 * 2;
        private const Int32 sect = 6 * 2;
        private const Int32 wedge = 7 * 2;
        private const Int32 zone = 8 * 2;
        private const Int32 cluster = 9 * 2;
        private const Int32 PSN = 10 * 2;
        private const Int32 SSize = 11 * 2;
        private const Int32 wedge_skew = 12 * 2;
        private const Int32 sect_skew = 13 * 2;
        private const Int32 lba_low = 14 * 2;
        private const Int32 lba_high = 16 * 2;

        /// <summary>
        /// Same copy-and-marshal steps as PDListHead, for the list header of the other layout; the
        /// input also needs 100 bytes.
        /// </summary>
        public static RELOListHdr RELOListHead(byte[] ReListHead)
        {
            RELOListHdr PDL;
            IntPtr buffer = Marshal.AllocHGlobal(100);
            Marshal.Copy(ReListHead, 0, buffer, 100);
            PDL = (RELOListHdr)Marshal.PtrToStructure(buffer, typeof(RELOListHdr));
            Marshal.FreeHGlobal(buffer);
            return PDL;
        }

        /// <summary>
        /// 转成ABA
        /// </summary>
        /// <param name="LBA">LBA</param>
        /// <returns>值</returns>
        public static UInt32 LBA2ABA(UInt64 LBA)
        {
            UInt32 ABADelta = 0; //ABA 跟 LBA 的差偏影
            UInt32 ABACurrent = 0;
            // The shift count is the constant cluster, 18, matching the 0x3ffff mask, so this is
            // LBA / 262144. For example, LBA 0x50123 gives 1.
            UInt64 WedgeForLBA = (LBA - (LBA & 0x3ffff)) >> cluster;

            // The read's result is not checked; the tables are taken from whatever ReadBuffer
            // holds afterwards.
            RDWRResFile.rdfl(0x31);
            byte[] Hdr = new byte[100];
            // The 100 header bytes from 48 are marshaled here to get scalingfactor, the count used
            // for plain linear entries.
            Array.Copy(TaskFile.Base.ReadBuffer, 48, Hdr, 0, Hdr.Length);
            PDListHdr HD = PDListHead(Hdr);
            // The hash and linear table offsets are read from the list header that starts at byte
            // 48 of module 0x31.
            UInt32 Hash_Offst = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, 48 + hash_offset);
            UInt32 Lin_Off = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, 48 + lin_offset); //Lin的起始位置
            UInt32 nxt_Hash = 0x0, Have_Hash = 0x0;
            // The hash entry's flag byte is at Hash_Offst + index * 6 + 2; the table offsets are
            // positions from the start of ReadBuffer.
            nxt_Hash = TaskFile.Base.ReadBuffer[WedgeForLBA * HASH_INDEX_SIZE + HASH_SE_OFFSET + (Hash_Offst)];
            if (((Byte)(nxt_Hash) & HASH_SE_MASK) == HASH_SE_MASK)
            {
                // A redirected entry replaces the index with the word at the start of that entry,
                // and the flag is then checked again.
                WedgeForLBA = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, (int)(Hash_Offst + WedgeForLBA * HASH_INDEX_SIZE));
            }
            
            
            nxt_Hash = TaskFile.Base.ReadBuffer[WedgeForLBA * HASH_INDEX_SIZE + HASH_SE_OFFSET + (Hash_Offst)];
            if ((nxt_Hash & HASH_SE_MASK) == HASH_SE_MASK) //判断是不是SPare
            {
                // An entry still flagged after one redirect is not translated, and the LBA itself
                // is returned.
                return (uint)LBA;
            }
            else
            {
                UInt32 Acc_PDC = GetAccPDC((uint)(WedgeForLBA * HASH_INDEX_SIZE), Hash_Offst);
                // The linear-table index where this hash entry's records begin.
                UInt32 Wedge_LIN = GetLinInx((UInt32)(WedgeForLBA * HASH_INDEX_SIZE), Hash_Offst);

                nxt_Hash = (UInt32)(WedgeForLBA + 1);
                // The next hash entry, followed through one redirect, bounds the walk. GetHashInx
                // returns a byte offset, hence the division by 6.
                nxt_Hash = GetHashInx((UInt32)(nxt_Hash * HASH_INDEX_SIZE), Hash_Offst) / HASH_INDEX_SIZE; //取的下一个Hash
                uint nxt_LIN = GetLinInx((UInt32)(nxt_Hash * HASH_INDEX_SIZE), Hash_Offst); //取的下一个扇区的LBA


                UInt32 DConvert_LINValue = 0;
                // The walk runs while the record's position, added to the base WedgeForLBA << 18,
                // is still at or below LBA, and the index has not passed the next entry's start.
                while (((WedgeForLBA << cluster) + DConvert_LINValue) <= LBA && !(Wedge_LIN > nxt_LIN))
                {
                    // The count from the previous record is added at the top of each pass, so the
                    // record whose position first passes LBA is never counted.
                    ABADelta += ABACurrent;
                    DConvert_LINValue = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (int)Lin_Off + ((int)Wedge_LIN * LIN_ENTRY_SIZE));
                    // A set bit 23 makes a two-entry record: its low 23 bits are the count, and
                    // the following entry's low 18 bits are the position.
                    if ((DConvert_LINValue & 0x800000) == 0x800000)
                    {
                        ABACurrent = DConvert_LINValue & 0x7fffff;
                        Wedge_LIN++;
                        DConvert_LINValue = (BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (int)Lin_Off + ((int)Wedge_LIN * LIN_ENTRY_SIZE))) & 0x3ffff;
                    }
                    else
                    {
                        DConvert_LINValue &= 0x3ffff;
                        // A plain entry's low 18 bits are the position, and its count is the
                        // header's scalingfactor.
                        ABACurrent = HD.scalingfactor;
                    }
                    Wedge_LIN = Wedge_LIN + 1;
                }
            }
            UInt32 LBA_32 = (UInt32)LBA;
            // Example: base 0x40000, LBA 0x40100, scalingfactor 1, records at positions 0x80 then
            // 0x200. The first pass adds 0 and reads 0x80; the second adds 1 and reads 0x200,
            // which ends the loop, so 0x40101 is returned. The result is cut to 32 bits.
            return (LBA_32 + ABADelta);
        }
        /// <summary>
        /// 扇区标志分析
        /// </summary>
        /// <param name="flag">标志值</param>
        /// <returns>标志描述</returns>
        public static string LbaFlag(UInt16 flag)
        {
            string LBA_flag = "";
            // Bit 0 picks whole or split. Bits 1 and 2 together, or 1 and 3 together, give the
            // combined relocated texts; otherwise bits 1, 2 and 3 add their own texts. For
            // example, 0x23 gives "split sector, Relocated Sector- Sector is in SPARE POOL.".
            if ((flag & 0x1) == 0x0)
            {
                LBA_flag = @"whole";
            }
            else
            {
                LBA_flag = @"split sector";
            }
            if (((flag & 0x2) == 0x2) && ((flag & 0x4) == 0x4))
            {
                LBA_flag += @", Relocated Tare";
            }
            else if (((flag & 0x2) == 0x2) && ((flag & 0x8) == 0x8))
            {
                LBA_flag += @", Relocated FTare";
            }
            else
            {
                if ((flag & 0x2) == 0x2) LBA_flag += @", Relocated Sector";
                if ((flag & 0x4) == 0x4) LBA_flag += @", Tare";
                if ((flag & 0x8) == 0x8) LBA_flag += @", FTare";
            }

            if ((flag & 0x10) == 0x10)
                LBA_flag += @"- UNUSED Sector. (Sect is between Format LBA and first spare )";
            if ((flag & 0x20) == 0x20)
                LBA_flag += @"- Sector is in SPARE POOL.";
            return LBA_flag;
        }

        /// <summary>
        /// 获取扇区Hash值
        /// </summary>
        /// <param name="offset">偏移</param>
        /// <param name="HashTable">Hash</param>
        /// <returns></returns>
        public static UInt32 GetHashInx(UInt32 offset, UInt32 HashTable)
        {
            // Returns a byte offset into the hash table, not an index. For a redirected entry,
            // this is the word at +4 times 6, so 0x0010 gives 0x60; otherwise it is the offset
            // passed in.
            UInt32 HashTableInx = 0x0;
            byte nxt_Hash = TaskFile.Base.ReadBuffer[HashTable + offset + HASH_SE_OFFSET];
            if ((nxt_Hash & HASH_SE_MASK) == HASH_SE_MASK)
            {
                HashTableInx = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, (int)(HashTable + offset) + 4);
                HashTableInx *= HASH_INDEX_SIZE;
            }
            else
                HashTableInx = offset;
            return HashTableInx;
        }

        /// <summary>   
        /// 获取扇区ACC_PDC值
        /// </summary>
        /// <param name="offset">偏移</param>
        /// <param name="HashTable">Hash</param>
        /// <returns>ACC_PDC值</returns>
        public static UInt32 GetAccPDC(UInt32 offset, UInt32 HashTable)
        {
            // Example: flag byte 0xA5, bytes 0x34 and 0x12 at +3 and +4, and 0x01 at +5 give
            // 0x12340 + 0xA + 0x100000 = 0x11234A.
            byte nxt_Hash = TaskFile.Base.ReadBuffer[HashTable + offset + (HASH_SE_OFFSET)];


            // The accumulated count is assembled from the high nibble of the flag byte, the 16
            // bits after it shifted up by 4, and a further byte shifted up by 20.
            nxt_Hash = (byte)((nxt_Hash & 240) >> HASH_PDC_SHIFT);
            UInt32 ACC_PDC = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, (int)(HashTable + offset) + (HASH_SE_OFFSET) + 1);
            ACC_PDC = ACC_PDC << HASH_PDC_SHIFT;
            ACC_PDC += nxt_Hash;
            nxt_Hash = TaskFile.Base.ReadBuffer[HashTable + offset + HASH_SE_OFFSET + 3];
            ACC_PDC = (UInt32)((nxt_Hash << 20) + ACC_PDC);
            return ACC_PDC;
        }

        /// <summary>
        /// 析取扇区Lin的值
        /// </summary>
        /// <param name="offset">扇区的Lin偏移</param>
        /// <returns>扇区的Lin</returns>
        public static UInt32 GetLinInx(UInt32 offset, UInt32 HashTable)
        {
            // Example: a word of 0x1234 at the entry start with flag byte 0x02 gives 0x21234.
            byte LBA_high = TaskFile.Base.ReadBuffer[HashTable + offset + (HASH_SE_OFFSET)];
            UInt32 HTableValue = 0;
            // The low two bits of the flag byte are bits 16 and 17 of the linear index.
            LBA_high &= (byte)HASH_SE_CLEAR;
            HTableValue = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, (int)(HashTable + offset));
            HTableValue = (UInt32)(HTableValue + (LBA_high << HASH_MSB_SHIFT));

            return HTableValue;
        }
        /// <summary>
        /// Setup
        /// </summary>
        /// <param name="StartLBA">StartLBA</param>
        /// <param name="EndLBA">EndLBA</param>
        /// <returns>true/false</returns>
        public static bool MGlist(Int32 StartLBA, Int32 EndLBA)
        {
            // Both LBAs are Int32; only the first two words of each split are sent, with the third
            // slot of each set to 0.
            UInt16[] StartLBA_2 = BASE.IntToUInt16(StartLBA);
            UInt16[] EndLBA_2 = BASE.IntToUInt16(EndLBA);
            // Sends AC_SECTCTRL (0x1b) as the command code and eInsertGlist (14) as the
            // function code, taking the LBA halves from BASE.IntToUInt16.
            return BASE.Command(AC_SECTCTRL, (UInt16)function_code.eInsertGlist, StartLBA_2[0], StartLBA_2[1], 0, EndLBA_2[0], EndLBA_2[1], 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer);
        }
        #endregion

        #region 扇区控制
        /// <summary>
        /// 扇区操作码
        /// </summary>
        public enum function_code
        {
            /// <summary>
            /// eReloWithData 1
            /// </summary>
            eReloWithData = 1,
            /// <summary>
            /// eReloWithZero 2
            /// </summary>
            eReloWithZero = 2,
            /// <summary>
            /// eUnRelo 3
            /// </summary>
            eUnRelo = 3,
            /// <summary>
            /// eInsertTare. 4
            /// </summary>
            eInsertTare = 4,
            /// <summary>
            /// eRemoveTareFTare 5
            /// </summary>
            eRemoveTareFTare = 5,
            /// <summary>
            /// eResetSectZero 6
            /// </summary>
            eResetSectZero = 6,
            /// <summary>
            /// eClearSector 7
            /// </summary>
            eClearSector = 7,
            /// <summary>
            /// eCreateOTF 8
            /// </summary>
            eCreateOTF = 8,
            /// <summary>
            /// eCreateFWCorr 9
            /// </summary>
            eCreateFWCorr = 9,
            /// <summary>
            /// eCreateFWUnCorr. 10
            /// </summary>
            eCreateFWUnCorr = 0xa,
            /// <summary>
            /// eInsertFtare 11
            /// </summary>
            eInsertFtare = 0xb,
            /// <summary>
            /// eReloNoWrite 12
            /// </summary>
            eReloNoWrite = 0xc,
            /// <summary>
            /// eCreateECCMe 13
            /// </summary>
            eCreateECCMe = 0xd,
            /// <summary>
            /// eInsertGlist 14
            /// </summary>
            eInsertGlist = 0xe,
            /// <summary>
            /// VERIFY 15
            /// </summary>
            VERIFY = 0xf,
        };
        /// <summary>
        /// 根据LBA，取得扇区的CHS信息
        /// </summary>
        /// <param name="LBA">LBA号</param>
        /// <returns>CHS信息</returns>
        public static LBATOCHS LBAtoCHS(ulong LBA)
        {
            // A 512-byte unmanaged block receives the reply. It is freed in the finally block, and
            // any failure returns a zeroed LBATOCHS.
            IntPtr buffer = Marshal.AllocHGlobal(512);
            LBATOCHS LBA2CHS = new LBATOCHS();
            try
            {
                // The LBA goes as three 16-bit words, low first, so bits above 47 are dropped;
                // 0x123456789A is sent as 0x789A, 0x3456 and 0x0012.
                UInt16 LBA_loW = (UInt16)(LBA);
                LBA >>= 0x10;
                UInt16 LBA_mid = (UInt16)(LBA);
                LBA >>= 0x10;
                UInt16 LBA_hif = (UInt16)(LBA);
                if (BASE.Command(AC_LBATOCHS, LBA_loW, LBA_mid, LBA_hif, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN))
                {
                    // ReadBuffer must hold at least 512 bytes, or Marshal.Copy throws and the
                    // zeroed result is returned.
                    Marshal.Copy(TaskFile.Base.ReadBuffer, 0, buffer, 512);
                    LBA2CHS = (LBATOCHS)Marshal.PtrToStructure(buffer, typeof(LBATOCHS));
                }
            }
            catch { }
            finally { Marshal.FreeHGlobal(buffer); }
            return LBA2CHS;
        }//End LBAtoCHS


        /// <summary>
        /// Same command as LBAtoCHS, but the reply is read field by field at the offset constants;
        /// the Command result is not checked, and exceptions are not caught.
        /// </summary>
        public static LBATOCHS LBAto4CHS_None(ulong LBA)
        {
            LBATOCHS LBA2CHS = new LBATOCHS();
            UInt16 LBA_loW = (UInt16)(LBA); LBA >>= 0x10;
            UInt16 LBA_mid = (UInt16)(LBA); LBA >>= 0x10;
            UInt16 LBA_hif = (UInt16)(LBA);
            BASE.Command(AC_LBATOCHS, LBA_loW, LBA_mid, LBA_hif, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN);
            // Only PSN, wedge, wedge_skew, sect, the LBA words and lba_flags are filled; Cyl, hd,
            // zone and the rest stay 0.
            LBA2CHS.PSN = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, PSN);
            LBA2CHS.wedge = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, wedge);
            LBA2CHS.wedge_skew = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, wedge_skew);
            LBA2CHS.sect = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, sect);
            LBA2CHS.lba_low = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, lba_low);
            LBA2CHS.lba_high = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, lba_high);
            LBA2CHS.lba_flags = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, lba_flags);
            return LBA2CHS;
        }//End LBAto4CHS_None

        /// <summary>
        /// 根据CHS，取得扇区的LBA信息
        /// </summary>
        /// <param name="VirCyl">Cyl</param>
        /// <param name="VirHead">Head</param>
        /// <param name="VirSector">Sect</param>
        /// <param name="DMDisable">Set true Sect 63 is not accessible & Set false Sect 63 is accesibile</param>
        /// <returns>true/false</returns>
        public static bool CHStoLBA(UInt32 VirCyl, UInt16 VirHead, UInt16 VirSector, bool DMDisable)
        {
            // 0xff55 goes in the fifth parameter slot when DMDisable is true, and 0 otherwise. The
            // reply stays in ReadBuffer for the caller to read.
            UInt16 DM_INV = 0;
            if (DMDisable) DM_INV = 0xff55;
            // Sends AC_CHSTOLBA (22) as the command code, the cylinder split into low and high words.
            return BASE.Command(AC_CHSTOLBA, (UInt16)(VirCyl & 0xffff), (UInt16)(VirCyl >> 0x10), VirHead, VirSector, DM_INV, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN);
        }//End CHStoLBA

        public static bool WRALLWITHIDS(Int64 StartLBA, Int64 EndLBA)
        {
            // The value 2 goes in the function-code slot, and each LBA is sent as three 16-bit
            // words, low first, so bits above 47 are dropped.
            return BASE.Command(AC_WRALLWITHIDS, 2, (UInt16)StartLBA, (UInt16)(StartLBA >> 16), (UInt16)(StartLBA >> 32), (UInt16)EndLBA, (UInt16)(EndLBA >> 16), (UInt16)(EndLBA >> 32), 0, 0, TaskFile.Base.DataTransfer.eNoTransfer);
        }//End WRALLWITHIDS
        /// <summary>
        /// 根据起始LBA和结束LBA控制扇区，包括数据的处理(包括空PSN)
        /// </summary>
        /// <param name="StartLBA">扇区号</param>
        /// <param name="EndLBA">扇区号</param>
        /// <param name="fc">操作</param>
        /// <returns>true/false</returns>
        public static bool SectorCtr(Int64 StartLBA, Int64 EndLBA, function_code fc)
        {
            // Unlike MGlist, all three words of each LBA are sent, and fc selects the operation
            // within AC_SECTCTRL.
            UInt16[] StartLBA_2 = BASE.IntToUInt16(StartLBA);
            UInt16[] EndLBA_2 = BASE.IntToUInt16(EndLBA);
            return BASE.Command(AC_SECTCTRL, (UInt16)fc, StartLBA_2[0], StartLBA_2[1], StartLBA_2[2], EndLBA_2[0], EndLBA_2[1], EndLBA_2[2], 0, 0, TaskFile.Base.DataTransfer.eNoTransfer);
        }
        #endregion
    }//End SECTCTRL
}
