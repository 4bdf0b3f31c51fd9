/*
 * Sends FMTUNIT sub-functions, command code 24, through BASE.Command, returning whether the
 * command was accepted. ClrGlist pairs its command with WaitStatus, which polls
 * BASE.LanranexStatus until the test ends or reports an error. MiniIBI loads a file into the
 * shared read buffer, writes it with RDWRBUFEXT and then hands it to ExecFile.XMemFile.
 */
using System;
using System.IO;
using System.Windows.Forms;
namespace LANRANEX
{
    public class FMTUNIT
    {
        #region members and enums
        const ushort AC_FMTUNIT = 24;
        public enum function
        {

            eFMTRESERVED = 0x01,
            eFMTUNIT = 0x02,
            eMERGPG = 0x03,
            eCLRGLIST = 0x04,
            eREMERGPG = 0x05,
        };
        #endregion

        #region members and methods
        public static bool FmtRsv(ushort Option, ushort BLK, int TimeOut)
        {
            return BASE.Command(AC_FMTUNIT,
                     (ushort)function.eFMTRESERVED,             // sub
                     Option, 
                     BLK, 
                     0, 
                     0, 
                     0, 
                     0, 
                     0,
                     0, // parameter10
                     TaskFile.Base.DataTransfer.eDataOut);
        }
        /// <summary>
        /// Returns true only when four things hold: the file exists, byte 8 of the loaded data is
        /// 0xDF, the buffer write from offset 0 succeeds and XMemFile succeeds. The write covers
        /// Length / 512 whole blocks, so a trailing part shorter than 512 bytes is not counted.
        /// </summary>
        public static bool MiniIBI(string fileName)
        {
            if (File.Exists(fileName))
            {
                BASE.ReadFileToReadBuffer(fileName);
                if (TaskFile.Base.ReadBuffer[8] == 0xDF)
                {
                    if (RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.eWBX_PST, 0, TaskFile.Base.ReadBuffer.Length / 512))
                        return ExecFile.XMemFile(0xDF, 1);
                }                  
            }
            return false;
        }
        public static bool FmtUnit(ushort FmtOption)
        {
            return BASE.Command(AC_FMTUNIT,
                     (ushort)function.eFMTUNIT,             // sub
                     FmtOption,
                     0,
                     0,
                     0,
                     0,
                     0,
                     0,
                     0, // parameter10
                     TaskFile.Base.DataTransfer.eNoTransfer);
        }

        /// <summary>
        /// Polls every 100 ms and returns the 16-bit code at read-buffer offset 406 from the last
        /// successful status query. It stops when the query fails, when the eCmdTestEn bit in
        /// StatusFlg1 is clear, or when the CMD register shows an error. If the very first query
        /// fails, 0xFFFF comes back.
        /// </summary>
        public static ushort WaitStatus()
        {
            ushort eStatusCode = 0xFFFF;
            while (true)
            {
                if (BASE.LanranexStatus())
                {
                    eStatusCode = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 406);
                    if ((BASE.sv.StatusFlg1 & (uint)TaskFile.Base.TestFlags.eCmdTestEn) == 0)
                    {
                        break;
                    }
                    if (TaskFile.Base.ErrorBit(TaskFile.Base.Register.CMD.PortValue))
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(100);
                }
                else
                {
                    break;
                }

            }
            return eStatusCode;
        }
        /// <summary>
        /// Returns 0xFFFF without polling when the command is rejected, and otherwise whatever code
        /// WaitStatus ends with.
        /// </summary>
        public static ushort ClrGlist()
        {
            ushort eStatusCode = 0xFFFF;
            if (BASE.Command(AC_FMTUNIT,
                      (ushort)function.eCLRGLIST,             // sub
                      0,
                      0,
                      0,
                      0,
                      0,
                      0,
                      0,
                      0, // parameter10
                      TaskFile.Base.DataTransfer.eDataOut))
                eStatusCode = WaitStatus();
            return eStatusCode;
        }
        public static bool MerGlist()
        {
            return BASE.Command(AC_FMTUNIT,
                                 (ushort)function.eMERGPG,             // sub
                                 0,
                                 0,
                                 0,
                                 0,
                                 0,
                                 0,
                                 0,
                                 0, // parameter10
                                 TaskFile.Base.DataTransfer.eNoTransfer);
        }
        public static bool ReMerGlist(bool Wait)
        {
            return BASE.Command(AC_FMTUNIT,
                                 (ushort)function.eREMERGPG,             // sub
                                 0,
                                 0,
                                 0,
                                 0,
                                 0,
                                 0,
                                 0,
                                 0, // parameter10
                                 TaskFile.Base.DataTransfer.eNoTransfer);
        }
        /// <summary>
        /// The name of a ROM directory entry from its PEDEF.ReadLAT value, as six hex digits.
        /// </summary>
        public static string ExtrFileName(uint LAT)
        {
            // X6 pads to at least six digits, so 0x1A2B gives 001A2B, while values above 0xFFFFFF
            // give more than six digits.
            return LAT.ToString("X6");
        }
        #endregion
    }
}
