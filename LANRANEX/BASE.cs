/*
 * Helpers for sending vendor commands to a drive through TaskFile.Base, and for moving data
 * between files and the shared Base.ReadBuffer. Command is the central path. It checks the
 * hardware ID against the licensed one and clears a pending error with a soft reset. It then fills
 * a fresh key sector and issues an SCT command, sending it again when recovery after extended
 * error 12310 succeeds. Several methods read or replace Base.ReadBuffer, so its contents must be
 * used before the next command or file load overwrites it. The static flags PST and EncountError,
 * and the log box tx, carry state between calls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using License;
using ErrorCode;
using System.Threading;

namespace LANRANEX
{
    using Base = TaskFile.Base;

    public class BASE
    {
        /// <summary>
        /// CheckLoadPermovl compares this value with the little-endian Int32 at offset 0 of the
        /// returned buffer.
        /// </summary>
        public const int File_Head_II = 1280921426;
        /// <summary>
        /// Command writes its error lines here, so this must be assigned before a timeout with a
        /// nonzero extended error code can occur.
        /// </summary>
        public static TextBox tx = null;
        /// <summary>
        /// Command resets this to false on each attempt and sets it only when a timeout yields a
        /// nonzero extended error code, so read it right after Command returns.
        /// </summary>
        public static bool EncountError = false;

        public struct DeepTest_
        {
            public bool SMART;
            public bool GList;
            public bool PList;
            public bool Log;
            public bool AbortCode;
            public bool PWRCode;
        };
        public struct FirmWare_
        {
            public bool Module;
            public bool KeyModule;
        };

        public struct Health
        {
            public bool Abort;
            public bool DriverReady;
            public FirmWare_ FirmWare;
            public DeepTest_ DeepTest;
            public string AbortReson;
            public bool RebuildTranstor;
            public bool NeedRepaireModule;
        };


        /// <summary>
        /// LanranexStatus fills this struct. It first marshals it from offset 400 of the status
        /// block, then overwrites most fields from fixed offsets.
        /// </summary>
        public struct vscptmStatus
        {
            public ushort PTMId;
            public ushort TestId;
            public ushort ActionCode;
            public ushort ExtErrCode;
            public uint ActionStatus;
            public byte PTM;
            public byte CurrentStatu2;
            public ushort CurZone;
            public UInt64 CurLBA;
            public uint CurVirCyl;
            public byte CurVirHead;
            public ushort BGProgress;
            public uint StatusFlg1;
            public ushort CurTest;
            public uint LastLanranexCmdStatus;
            public uint Dbs;
            public uint DbsPar;
            public ushort CurCylOftSvo;
            public uint CurSvoCyl;
            public ushort CurSvoOft;
            public ushort CurWedgeStart;
            public ushort CurWedgeSize;
            public ushort CurTrkOft;
        }
        /// <summary>
        /// Holds the last status snapshot; it keeps its old contents when LanranexStatus gets no
        /// buffer.
        /// </summary>
        public static vscptmStatus sv = new vscptmStatus();

        /// <summary>
        /// When set, the next Command waits 200 ms before sending and clears the flag, so the delay
        /// happens once per setting.
        /// </summary>
        public static bool PST = false;
        public static bool FMT = false;
        public static bool ARCO = false;
        public static string ErrorString = "";

        /// <summary>
        /// Reads one unit with eRBX_PERMOVL and returns true only when a buffer came back with
        /// File_Head_II at offset 0 and the UInt16 17 at offset 8. ReadBuffer is nulled first so
        /// that a buffer left by an earlier command cannot pass the test.
        /// </summary>
        public static bool CheckLoadPermovl()
        {
            bool status = false;
            Base.ReadBuffer = null;
            RDWRBUFEXT.Rbx_BufExt(RDWRBUFEXT.function.eRBX_PERMOVL, 0, 1);
            if (Base.ReadBuffer != null)
            {
                if (BitConverter.ToInt32(Base.ReadBuffer, 0) == File_Head_II)
                {
                    if (BitConverter.ToUInt16(Base.ReadBuffer, 8) == 17)
                    {
                        status = true;
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Writes the first length bytes of Base.ReadBuffer to the file, replacing any existing
        /// file, so length must not exceed the buffer size. If the FileStream cannot be created,
        /// the writer stays null and the finally block has nothing to close.
        /// </summary>
        public static void SaveToFile(string strFileName, int length)
        {
            BinaryWriter binaryWriter = null;
            try
            {
                binaryWriter = new BinaryWriter(new FileStream(strFileName, FileMode.Create, FileAccess.Write));
                binaryWriter.Write(Base.ReadBuffer, 0, length);
            }
            finally
            {
                if (binaryWriter != null)
                {
                    binaryWriter.Close();
                    binaryWriter.Dispose();
                }
            }
        }
        /// <summary>
        /// Writes all of Data. The file is created before Data.Length is read, so a null Data
        /// leaves an empty file behind.
        /// </summary>
        public static void SaveToFile(string strFileName, byte[] Data)
        {
            BinaryWriter binaryWriter = null;
            try
            {
                binaryWriter = new BinaryWriter(new FileStream(strFileName, FileMode.Create, FileAccess.Write));
                binaryWriter.Write(Data, 0, Data.Length); 
            }
            finally
            {
                if (binaryWriter != null)
                {
                    binaryWriter.Close();
                    binaryWriter.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Replaces Base.ReadBuffer with the whole file and returns true. A missing file returns
        /// false and leaves the buffer untouched.
        /// </summary>
        public static bool ReadFileToReadBuffer(string fileName)
        {
            if (File.Exists(fileName))
            {
                FileStream FS = File.OpenRead(fileName);
                Base.ReadBuffer = new byte[FS.Length];
                FS.Read(Base.ReadBuffer, 0, Base.ReadBuffer.Length);
                FS.Close();
                FS.Dispose();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Loads into a new caller-owned array instead of the shared buffer; Buffer is null
        /// whenever the method returns false.
        /// </summary>
        public static bool ReadFileToReadBuffer(string fileName, out byte[] Buffer)
        {
            Buffer = null;
            if (File.Exists(fileName))
            {
                BinaryReader binaryReader = new BinaryReader(File.Open(fileName, FileMode.Open));
                Buffer = new byte[binaryReader.BaseStream.Length];
                binaryReader.Read(Buffer, 0, Buffer.Length);
                binaryReader.Close();
                binaryReader.Dispose();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends an ATA command whose first byte is 'E' when On is true and 'D' otherwise, waits 20
        /// ms, then returns false if the error bit is set. Command calls vscon(true) to recover
        /// before sending again.
        /// </summary>
        public static bool vscon(bool On)
        {
            byte code;
            if (On) code = (byte)'E'; else code = (byte)'D';
            Base.ATA(code, 11, 0, (byte)'D', (byte)'W', 0xa0, 0x80, TaskFile.Base.DataTransfer.eNoTransfer, 0);            
            Thread.Sleep(20);
            {
                if (Base.ErrorBit() == true)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Places ac_code, fc_code and p1..p8 in words 0 to 9 of a new 256-word key sector; the
        /// other words stay zero. Returns true only when the SCT command reports SCT_PASS.
        /// </summary>
        public static bool Command(ushort ac_code,
            ushort fc_code,
            ushort p1,
            ushort p2,
            ushort p3,
            ushort p4,
            ushort p5,
            ushort p6,
            ushort p7,
            ushort p8,
            TaskFile.Base.DataTransfer dt)
        {
            Error.ErrorStruct es;
            // The loop repeats only through the continue after a successful recovery from error
            // 12310; every other path returns.
            while (true)
            {
                // A hardware ID that differs from the licensed one stops the command before
                // anything is sent.
                if (Status.HardwareID != Status.License_HardwareID)
                {
                    return false;
                }
                EncountError = false;

                // A leftover error from an earlier command is cleared with a soft reset and a
                // one-second wait before the new command is sent.
                if (Base.ErrorBit())
                {
                    Base.SoftReset();
                    Thread.Sleep(1000);
                }

                if (PST)
                {
                    PST = false;
                    Thread.Sleep(200);                    
                }

                Base.KeySector = new ushort[256];
                Base.KeySector[0] = ac_code;
                Base.KeySector[1] = fc_code;
                Base.KeySector[2] = p1;
                Base.KeySector[3] = p2;
                Base.KeySector[4] = p3;
                Base.KeySector[5] = p4;
                Base.KeySector[6] = p5;
                Base.KeySector[7] = p6;
                Base.KeySector[8] = p7;
                Base.KeySector[9] = p8;

                // Statuses other than pass and timeout fall out of the switch and return false
                // without logging.
                switch (Base.SCT(0xD6, 0xBE, dt))
                {
                    case Base.SCT_status.SCT_PASS:
                        return true;
                    case Base.SCT_status.SCT_TIMEOUT:
                        {

                            // The extended error is fetched only when the register at FR.PortAddr
                            // reads 4. Any other value returns false with EncountError still
                            // false.
                            if (Base.ReadPort(Base.Register.FR.PortAddr) == 0x4)
                            {
                                es = ErrorCode.Error.ErrorExt();
                                // For code 12310 the drive is soft-reset and vscon(true) is tried.
                                // If that succeeds the whole command is sent again; otherwise the
                                // code is logged like any other.
                                if (es.ErrorCode == 12310)
                                {
                                    Base.SoftReset();
                                    if (vscon(true))
                                    {
                                        continue;
                                    }
                                }
                                if (es.ErrorCode != 0)
                                {
                                    EncountError = true;
                                    tx.AppendText(string.Format("\r\n{0:yyyy/d/M HH:mm:ss} Error code - 0x{1:X} *- {2}", DateTime.Now, es.ErrorCode, es.ErrorString));
                                }
                            }
                            break;
                        }
                }
                return false;
            }
        }

        /// <summary>
        /// Splits an int into low and high words, least significant first: 0x12345678 gives
        /// {0x5678, 0x1234}. Negative values keep their two's complement bits.
        /// </summary>
        public static ushort[] IntToUInt16(int p)
        {
            ushort[] words = new ushort[2];
            words[0] = (ushort)p;
            words[1] = (ushort)(p >> 16);
            return words;
        }

        /// <summary>
        /// Splits a long into four words, least significant first: 0x0001000200030004 gives {4, 3,
        /// 2, 1}.
        /// </summary>
        public static ushort[] IntToUInt16(long p)
        {
            ushort[] words = new ushort[4];
            words[0] = (ushort)p;
            words[1] = (ushort)(p >> 16);
            words[2] = (ushort)(p >> 32);
            words[3] = (ushort)(p >> 48);
            return words;
        }
        /// <summary>
        /// Gives the same low-then-high split as the int overload, for an unsigned value.
        /// </summary>
        public static ushort[] IntToUInt32(uint p)
        {
            ushort[] words = new ushort[2];
            words[0] = (ushort)p;
            words[1] = (ushort)(p >> 16);
            return words;
        }
        /// <summary>
        /// Issues a one-sector data-in ATA command and decodes the reply into sv. Returns false
        /// only when no buffer is present. The buffer must hold at least 512 bytes, since all 512
        /// are copied to unmanaged memory before the struct is marshalled from offset 400. The
        /// fixed offsets below then decide 17 of its 23 fields.
        /// </summary>
        public static bool LanranexStatus()
        {
            Base.ATA(0xD5, 1, 0xBE, (byte)'O', 0xC2, 0xA0, 0xB0, TaskFile.Base.DataTransfer.eDATAIN, 1);
            bool status = false;
            if (Base.ReadBuffer != null)
            {
                IntPtr ip = Marshal.AllocHGlobal(512);
                Marshal.Copy(Base.ReadBuffer, 0, ip, 512);
                sv = (vscptmStatus)Marshal.PtrToStructure(ip + 400, typeof(vscptmStatus));
                
                //---------- PTM Status------------------
                sv.PTM = Base.ReadBuffer[54];
                sv.CurrentStatu2 = Base.ReadBuffer[55];
                // The mask keeps the low 48 bits, so only bytes 56 to 61 count toward the LBA;
                // bytes 62 and 63 are read separately as CurTrkOft.
                sv.CurLBA = BitConverter.ToUInt64(Base.ReadBuffer, 56) & 0x0000ffffffffffff;
                sv.CurTrkOft = BitConverter.ToUInt16(Base.ReadBuffer, 62);
                sv.CurVirCyl = BitConverter.ToUInt32(Base.ReadBuffer, 64);
                sv.CurVirHead = Base.ReadBuffer[68];
                // Only the single byte at offset 69 is used for the zone, although the field is a
                // ushort.
                sv.CurZone = Base.ReadBuffer[69];
                sv.CurTest = BitConverter.ToUInt16(Base.ReadBuffer, 408);
                sv.BGProgress = BitConverter.ToUInt16(Base.ReadBuffer, 104);
                sv.StatusFlg1 = BitConverter.ToUInt32(Base.ReadBuffer, 34);
                sv.Dbs = BitConverter.ToUInt32(Base.ReadBuffer, 96);
                sv.DbsPar = BitConverter.ToUInt32(Base.ReadBuffer, 100);
                sv.CurSvoCyl = BitConverter.ToUInt32(Base.ReadBuffer, 116);
                sv.CurCylOftSvo = BitConverter.ToUInt16(Base.ReadBuffer, 114);
                sv.CurSvoOft = BitConverter.ToUInt16(Base.ReadBuffer, 120);
                sv.CurWedgeSize = BitConverter.ToUInt16(Base.ReadBuffer, 72);
                sv.CurWedgeStart = BitConverter.ToUInt16(Base.ReadBuffer, 70);
                Marshal.FreeHGlobal(ip);
                status = true;
            }
            return status;
        }
        /// <summary>
        /// Parses hex when the text contains "0x" and decimal otherwise, dropping the first two
        /// characters in the hex case. For example, "0x1F" gives 31. Any parse failure, including
        /// null text, returns -1, so a parsed -1 looks the same as an error.
        /// </summary>
        public static long ConvertText(string text)
        {
            long value = -1;
            try
            {
                text = text.ToLower();
                if (text.IndexOf("0x") != -1)
                {
                    text = text.Substring(2);
                    value = Int64.Parse(text, System.Globalization.NumberStyles.HexNumber);
                }
                else
                {
                    value = Int64.Parse(text, System.Globalization.NumberStyles.Number);
                }
            }
            catch
            {
                return -1;
            }
            return value;
        }
    }
}
