/*
 * Issues vendor-specific drive commands through BASE.Command and standard ATA commands through
 * TaskFile.Base.ATA, and parses or patches records inside resident files. Adv reads resident files
 * with RDWRResFile.rdfl and then takes every field from the shared TaskFile.Base.ReadBuffer. Its
 * getters follow 32-bit pointers stored at fixed offsets of file 0xE6 to abort, power-recovery,
 * defect and test-log records. SetAbortCode and SetPWRecovery patch that same buffer in place and
 * write it back with wrfl(0xE6), so the buffer has to hold file 0xE6 before they run. SERVOCTRL,
 * HDDEPOPCTRL and FEATCTRL send commands that each carry one fixed action code plus function and
 * parameter words, and a few methods read reply values from the task file registers after
 * refreshing them with taskFileReg.
 */
using System;
using System.Resources;
using System.Threading;
using System.Reflection;
using TaskFile;

namespace LANRANEX
{
    /// <summary>
    /// Static helpers for drive checks and for the records in resident file 0xE6. The getters call
    /// rdfl first and read from TaskFile.Base.ReadBuffer, so each later rdfl replaces what an
    /// earlier call saw.
    /// </summary>
    public class Adv
    {
        // ----- I/O structure --------------------------

        /// <summary>
        /// Virtual Supplement Command - Vendor specific command structure. Define a 10 byte command descriptor block (CDB).
        /// Byte # | Bit # :     
        ///         7   6   5   4   3   2   1   0
        ///         |   |   |   |   |   |   |   |
        ///   0     |_________________________|  Operation code (C0h)
        ///   1       _________________________  Action code
        ///   2      |_________________________|
        ///   3      |_________________________|
        ///   4      |_________________________|
        ///   5      |_________________________|
        ///   6      |_________________________|
        ///   7      |_________________________|  Transfer length 0
        ///   8      |_________________________|  Transfer length 1
        ///   9      |_________________________|  Control
        /// </summary>
        #region data structure
        //members is public on structure.
        public enum FMT_function
        {
            /// <summary>
            /// These values go in the word after the action code; FmtUnit sends eFMTUNIT, which is
            /// 2.
            /// </summary>
            eFMTRESERVED = 1,
            eFMTUNIT = 2,
            eMERGPG = 3,
            eCLRGLIST = 4,
            eREMERGPG = 5
        }

        /// <summary>
        /// Filled by DefectCount. Head has HeadCount entries when resident file 0x0A was read; when
        /// that read fails, Head stays null and HeadCount stays 0.
        /// </summary>
        public struct DefectCountStruct
        {
            public byte HeadCount;
            public int[] Head;
        }
        /// <summary>
        /// Filled by GetPWRCode from the layout SetPWRecovery writes. Ava is set to true only when
        /// a record pointer is found.
        /// </summary>
        public struct PWRecovery
        {
            public byte Head;
            public uint PrmTestID;
            public uint PrmClusterID;
            public uint PrmCylID;
            public uint PrmLastLBA;
            public bool Ava;
        }
        /// <summary>
        /// One 16-byte record as PTMLogStep decodes it: TestID at +0, TotalCount at +6, OKCount at
        /// +7, TotalTime at +8 and OKTime at +12. Bytes +2 to +5 are skipped.
        /// </summary>
        public struct PTMLog
        {
            public short TestID;
            public byte TotalCount;
            public byte OKCount;
            public int TotalTime;
            public int OKTime;
        }

        /// <summary>
        /// Filled by GetAbortCode from the 4-byte record SetAbortCode writes: the code, the test
        /// ID, then a 16-bit status. Ava tells whether a record was found.
        /// </summary>
        public struct AbortCode
        {
            public byte AbCode;
            public byte TestID;
            public ushort TestStatus;
            public bool Ava;
        }

        /// <summary>
        /// Action code 18h = 24, which LanranexActionDescription lists as Format Unit/Reserved.
        /// </summary>
        private const ushort AC_FMTUNIT = 0x18;
        /// <summary>
        /// Offsets into the image of resident file 0xE6. Each holds a 32-bit offset, read with
        /// BitConverter, to where a record starts in the same buffer. A zero value means no record
        /// is present.
        /// </summary>
        private const int AbortCodeOffsetAddress = 0x48;
        private const int PWRcoverOffsetAddress = 0x4c;
        private const int DefectCountOffsetAddress = 0x5c;
        private const int SoftErrorOffsetAddress = 0x64;

        #endregion
        
        /// <summary>
        /// Returns true only when DriverReady reports ready and resident file 53 is then read
        /// successfully. vscon(true) is called between the two, and its result is not checked.
        /// </summary>
        public static bool CheckDriverReady()
        {
            if (TaskFile.Base.DriverReady() == true)
            {
                BASE.vscon(true);

                if (RDWRResFile.rdfl(53) == true)
                    return true;
            }

            return false;
        }

        /**
         * <summary>Execute SMART status check.</summary>
         * <returns>Task File Board Ports Value: SMART status.</returns>
         */
        public static string GetSMART()
        {
            string result = "";
            // Standard ATA SMART RETURN STATUS: command B0h with feature DAh and 4Fh/C2h in the
            // low and high cylinder registers. Under the ATA standard, the drive leaves 4Fh in the
            // low cylinder register while no threshold is exceeded.
            TaskFile.Base.ATA(0xda, 0, 1, 0x4f, 0xc2, 0xa0, 0xb0, TaskFile.Base.DataTransfer.eNoTransfer, 0);
            // The 50 ms pause comes before taskFileReg so that the registers are read after the
            // command has run. Nothing here checks BSY.
            Thread.Sleep(50);
            TaskFile.Base.taskFileReg();
            // An aborted command is reported as SMART not enabled, and the cylinder register is
            // not examined.
            if (TaskFile.Base.ABRT() == true)
            {
                result = "SMART is not enabled.";
                return result;
            }

            // Only the low cylinder register is compared. 4Fh gives "Good", and any other value,
            // for example F4h, gives "Bad".
            if (TaskFile.Base.Register.CL.PortValue == 0x4f)
            {
                result = "Good";
            }
            else
            {
                result = "Bad";
            }

            return result;
        }

        /**
         * <summary>Get Drive Number of defect.</summary>
         */
        public static DefectCountStruct DefectCount()
        {
            DefectCountStruct dcs = new DefectCountStruct();
            //Read resident file 10h "VUCRLL???0010"

            if (RDWRResFile.rdfl(0x0a) == true)
            {
                // Byte 34 of resident file 0x0A gives both the head count and the array size.
                // ClrIBILog reads the same byte as its section count.
                dcs.HeadCount = TaskFile.Base.ReadBuffer[34];
                dcs.Head = new int[dcs.HeadCount];
                //Read resident file E6h "ServoArray?????253"
                if (RDWRResFile.rdfl(230) == true)
                {
                    // pdhl is the offset of a table of 32-bit per-head values. For example,
                    // HeadCount 4 and pdhl 0x700 read entries at 0x700, 0x704, 0x708 and 0x70C.
                    // When the pointer is zero or file 0xE6 can't be read, Head keeps HeadCount
                    // zeros.
                    int pdhl = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, DefectCountOffsetAddress);
                    if (pdhl != 0)
                    {
                        for (int i = 0, sptr = 0; i < dcs.Head.Length; i++, sptr += 4)
                        {
                            dcs.Head[i] = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, pdhl + sptr);
                        }
                    }
                }
            }

            return dcs;
        }

        /// <summary>
        /// Get PTM Log step.
        /// </summary>
        /// <returns></returns>
        public static PTMLog[] PTMLogStep()
        {
            // p is the base of a block of pointers in file 0xE6. The word at 0x34 points at the
            // record count, and the word at 0x3C is the offset of the first record.
            int p = 0x30;
            PTMLog[] ptms = null;
            //Read resident file E6h "ServoArray?????253"
            if (RDWRResFile.rdfl(230) == true)
            {
                //count of log.
                int n = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, p + 4);
                // A zero count pointer leaves ptms null.
                if (n != 0)
                {
                    // n is replaced by the 32-bit value stored at the offset it held, which is the
                    // record count.
                    n = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, n);
                    //pointer to test existance table.
                    int pTT = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, p + 8);
                    pTT = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, pTT);
                    //pointer to log.
                    int prec = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, p + 12);
                    // Only a positive count builds the array; zero or negative leaves ptms null,
                    // so callers get null in every failure case. For example, n = 3 and prec =
                    // 0x800 decode records at 0x800, 0x810 and 0x820.
                    if (n > 0)
                    {
                        ptms = new PTMLog[n];
                        for (int i = 0; i < n; i++)
                        {
                            ptms[i].TestID = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, prec);
                            ptms[i].TotalCount = TaskFile.Base.ReadBuffer[prec + 6];
                            ptms[i].OKCount = TaskFile.Base.ReadBuffer[prec + 7];
                            ptms[i].TotalTime = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, prec + 8);
                            ptms[i].OKTime = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, prec + 12);
                            // Records lie 16 bytes apart.
                            prec += 16;
                        }
                    }
                }
            }
            return ptms;
        }

        /**
         * <summary>Get Abort Code from Buffer.</summary>
         */
        public static AbortCode GetAbortCode()
        {
            AbortCode ac = new AbortCode();
            // Ava starts false, so a failed read or a zero pointer returns a record marked
            // unavailable with all other fields zero.
            ac.Ava = false;

            //Read resident file E6h "ServoArray?????253"
            if (RDWRResFile.rdfl(230) == true)
            {
                // abc is the offset stored at 0x48. With 0x600, which SetAbortCode writes first,
                // the code is read from 0x600, the test ID from 0x601, and the status from 0x602
                // and 0x603, low byte first.
                int abc = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, AbortCodeOffsetAddress);
                if (abc != 0)
                {                    
                    ac.AbCode = TaskFile.Base.ReadBuffer[abc];
                    ac.TestID = TaskFile.Base.ReadBuffer[abc + 1];
                    ac.TestStatus = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, abc + 2);
                    ac.Ava = true;
                }
            }
            return ac;
        }

        /// <summary>
        /// Fills the caller's struct and returns true only when a record pointer is found. When it
        /// returns false, every field, Ava included, keeps the value the caller passed in.
        /// </summary>
        public static bool GetPWRCode(ref PWRecovery pwr)
        {
            bool ret = false;

            //Read resident file E6h "ServoArray?????253"
            if (RDWRResFile.rdfl(230) == true)
            {
                int pv = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, PWRcoverOffsetAddress);
                if (pv != 0)
                {
                    pwr.Ava = true;
                    // Only the single byte at pv becomes PrmTestID, matching SetPWRecovery, which
                    // writes one byte there. Bytes +1 and +2 are not read.
                    pwr.PrmTestID = Convert.ToUInt32(TaskFile.Base.ReadBuffer[pv]) &0x00ffffff;
                    pwr.Head = TaskFile.Base.ReadBuffer[pv + 3];
                    // With pv = 0x608, the cluster is read at 0x60C, the cylinder at 0x610 and the
                    // last LBA at 0x614.
                    pv += 4;
                    pwr.PrmClusterID = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, pv);
                    pv += 4;
                    pwr.PrmCylID = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, pv);
                    pv += 4;
                    pwr.PrmLastLBA = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, pv);

                    ret = true;
                }
            }

            return ret;
        }

        public static bool FmtUnit(ushort FmtOption)
        {
            // Sends action code 18h with function eFMTUNIT and FmtOption as the next word. All
            // remaining words are zero, no data phase is requested, and BASE.Command's result is
            // returned as is.
            return (BASE.Command(AC_FMTUNIT, (ushort)FMT_function.eFMTUNIT
                    , FmtOption, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer));
        }

        /// <summary>
        /// Self test by power on reset. Default is to exercise the TCM including head stack assembly.
        /// Off-line balls, servo arm hold down, reverse micro-actuator movement, off-track write/read offset test,
        /// spinup without calibration test
        /// </summary>
        /// <param name="type">mask type says which test to be remove.</param>
        public static void SelfTest(ushort type)
        {
            // Polling starts only when SetPSTmode succeeds; otherwise the method returns at once.
            // The void return gives the caller no sign of either outcome.
            if (FEATCTRL.SetPSTmode(type) == true)
            {
                TaskFile.Base.taskFileReg();
                // Re-reads the task file every 100 ms for as long as BSY stays set, so the method
                // returns only after BSY clears.
                while (TaskFile.Base.BSY() == true)
                {
                    Thread.Sleep(100);
                    TaskFile.Base.taskFileReg();
                }
            }
        }

        /**
         * <summary>Clear IBI Log.</summary>
         */
        public static void ClrIBILog()
        {
            bool ClrDone = false;
            ushort NextFileID = 0;
            ushort FileID = 0;
            // Chain i starts at this base plus i, which gives 0xE0 to 0xE5 for i from 0 to 5;
            // chains 6 and 7 switch the base below.
            ushort ClrFirstIBIFileID = 0xe0;

            if (RDWRResFile.rdfl(0x0a) == true)
            {
                // This is the same byte 34 of file 0x0A that DefectCount uses as the head count.
                byte IBIsections = TaskFile.Base.ReadBuffer[34];
                for (int i = 0; i < IBIsections; i++)
                {
                    // One file is cleared per section, starting at 0x2050; for example, 3 sections
                    // clear 0x2050, 0x2051 and 0x2052, and then file 0x6F is cleared.
                    RDWRResFile.ClrFile((ushort)(0x2050 + i));
                }
                RDWRResFile.ClrFile(0x6f);

                NextFileID = 0xe0;
                for (int i = 0; i < 8; i++)
                {
                    // The loop stops before chain IBIsections - 1, so a count S from 1 to 8 clears
                    // chains 0 to S-2; for example, S = 3 clears the chains starting at 0xE0 and
                    // 0xE1. A count of 0, or one above 8, never matches, so all 8 chains are
                    // walked.
                    if (IBIsections == i + 1)
                        break;

                    // Chains 6 and 7 start from other bases: 0xF0 + 6 = 0xF6 and 0xF1 + 7 = 0xF8.
                    if (i == 6)
                        ClrFirstIBIFileID = 0xf0;

                    if (i == 7)
                        ClrFirstIBIFileID = 0xf1;

                    FileID = (ushort)(ClrFirstIBIFileID + i);
                    ClrDone = false;
                    while (ClrDone== false)
                    {
                        if (RDWRResFile.rdfl(FileID) == true)
                        {
                            // Bytes 30–31 of each file hold the next file ID and are read before
                            // the file is cleared. The walk ends on a zero link or when a file
                            // can't be read.
                            NextFileID = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 30);
                            RDWRResFile.ClrFile(FileID);
                            if (NextFileID != 0)
                            {
                                FileID = NextFileID;
                            }
                            else
                            {
                                ClrDone = true;
                            }
                        }
                        else
                        {
                            ClrDone = true;
                        }
                    }
                }
            }
        }

        /**
         * <summary>Set Abort Code to Buffer.</summary>
         * <parma name="AbortCode">AbortCode value.</parma>
         * <parma name="TestID">AbortTestID value.</parma>
         * <parma name="TestStatus">TestStatus value.</parma>
         */
        public static bool SetAbortCode(byte AbortCode, byte TestID, short TestStatus)
        {
            // Works on ReadBuffer as it stands: no rdfl is done, and wrfl(0xE6) writes the whole
            // buffer back, so it has to hold file 0xE6 already, for example after GetAbortCode.
            // Any exception, such as an offset beyond the buffer, ends in false.
            try
            {
                int p = 0;
                //Abort code value is empty.
                p = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, AbortCodeOffsetAddress);
                //Not set Abort Code yet.
                if (p == 0)
                {
                    //starting @ 1536
                    p = 0x600;
                    //Abort Code Pointer.
                    TaskFile.Base.ReadBuffer[AbortCodeOffsetAddress + 1] = 0x06;
                }
                // When the pointer at 0x48 was zero, only byte 0x49 was set to 06h, so the stored
                // pointer reads as 0x600 and GetAbortCode finds this record. The four bytes are
                // code, test ID, status low byte, then status high byte.
                TaskFile.Base.ReadBuffer[p] = AbortCode;
                p += 1;
                TaskFile.Base.ReadBuffer[p] = TestID;
                p += 1;
                TaskFile.Base.ReadBuffer[p] = (byte)(TestStatus);
                p += 1;
                TaskFile.Base.ReadBuffer[p] = (byte)(TestStatus >> 8);

                // Returns the result of writing the patched buffer back as file 0xE6.
                return RDWRResFile.wrfl(0xe6);
            }
            catch
            {
            }

            return false;
        }

        public static bool SetPWRecovery(byte TestID, byte Head, ushort ClusterID, uint CylID, uint LastLBA)
        {
            // Checks the error and BSY bits as the task file registers currently hold them; if
            // either is set, the method returns false with nothing written.
            if (TaskFile.Base.ErrorBit() == true || TaskFile.Base.BSY() == true)
                return false;

            // Has the same precondition as SetAbortCode: ReadBuffer has to hold file 0xE6, because
            // it is written back whole. Any exception ends in false.
            try
            {
                int p = 0;
                //PWR value is empty.
                p = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, PWRcoverOffsetAddress);
                //Not set Abort Code yet.
                if (p == 0)
                {
                    //starting @ 1544
                    p = 0x608;
                    //PWR Pointer.
                    TaskFile.Base.ReadBuffer[PWRcoverOffsetAddress] = 0x08;
                    // Bytes 0x4C = 08h and 0x4D = 06h make the pointer 0x608, eight bytes after
                    // the abort record at 0x600, so the 4-byte abort record and this 16-byte
                    // record don't overlap.
                    TaskFile.Base.ReadBuffer[PWRcoverOffsetAddress + 1] = 0x06;
                }
                // Written in the layout GetPWRCode reads: TestID at +0, Head at +3, then ClusterID,
                // CylID and LastLBA as 32-bit little-endian values at +4, +8 and +12. With p = 0x608
                // they end at 0x617.
                TaskFile.Base.ReadBuffer[p] = TestID;
                // Bytes +1 and +2 are left as they were; GetPWRCode reads only the byte at +0 as
                // the test ID.
                p += 3;
                TaskFile.Base.ReadBuffer[p] = Head;
                p += 1;
                for (int i = 0; i < 4; i++)
                {
                    // ClusterID is 16 bits wide, so the shifts by 16 and 24 put zeros in bytes +6
                    // and +7.
                    TaskFile.Base.ReadBuffer[p + i] = (byte)(ClusterID >> (i * 8));
                }
                p += 4;
                for (int i = 0; i < 4; i++)
                {
                    TaskFile.Base.ReadBuffer[p + i] = (byte)(CylID >> (i * 8));
                }
                p += 4;
                for (int i = 0; i < 4; i++)
                {
                    TaskFile.Base.ReadBuffer[p + i] = (byte)(LastLBA >> (i * 8));
                }
                // Returns the result of writing the patched buffer back as file 0xE6.
                return RDWRResFile.wrfl(0xe6);
            }
            catch
            {
            }

            return false;
        }

        /**
         * <summary>List LANRANEX action</summary>
         * <returns>description.</returns>
         */
        public static string LanranexActionDescription(ushort actionCode)
        {
            string result = "";
            // Codes 56–58, 61, 63 and any value above 64 fall through to "-Not Valid", while 1–7,
            // 43–45 and 49 give "-Not Supported on This Drive". Codes sent elsewhere in this file
            // are 14 (0Eh), 23 (17h), 24 (18h) and 39 (27h).
            switch (actionCode)
            {
                case 0:
                    result = "-Disable LANRANEX Cmd Set";
                    break;
                case 1:
                    result = "-Not Supported on This Drive";
                    break;
                case 2:
                    result = "-Not Supported on This Drive";
                    break;
                case 3:
                    result = "-Not Supported on This Drive";
                    break;
                case 4:
                    result = "-Not Supported on This Drive";
                    break;
                case 5:
                    result = "-Not Supported on This Drive";
                    break;
                case 6:
                    result = "-Not Supported on This Drive";
                    break;
                case 7:
                    result = "-Not Supported on This Drive";
                    break;
                case 8:
                    result = "-Resident File Control";
                    break;
                case 9:
                    result = "-Check Resident File";
                    break;
                case 10:
                    result = "-File Edit";
                    break;
                case 11:
                    result = "-Read/Write Memory Table";
                    break;
                case 12:
                    result = "-Read/Write CHS Segment";
                    break;
                case 13:
                    result = "-get Drive Data Table";
                    break;
                case 14:
                    result = "-Feautre Control (Init/Clr/Tog/Set)";
                    break;
                case 15:
                    result = "-Read/Reset Error Rate Table";
                    break;
                case 16:
                    result = "-Execute DVT";
                    break;
                case 17:
                    result = "-Read/Write Wedge";
                    break;
                case 18:
                    result = "-Seek To Track (Virtual CH)";
                    break;
                case 19:
                    result = "-Read/Write Memory Location";
                    break;
                case 20:
                    result = "-Read/Write Buffer(Etended)";
                    break;
                case 21:
                    result = "-Translate LBA to Virtual CHS";
                    break;
                case 22:
                    result = "-Translate Virtual CHS to LBA";
                    break;
                case 23:
                    result = "-Servo Control";
                    break;
                case 24:
                    result = "-Format Unit/Reserved";
                    break;
                case 25:
                    result = "-Execute File";
                    break;
                case 26:
                    result = "-Read/Write Long";
                    break;
                case 27:
                    result = "-Sector Control";
                    break;
                case 28:
                    result = "-Initiate Power-on Reset";
                    break;
                case 29:
                    result = "-Read/Write/Verify LBA Segment";
                    break;
                case 30:
                    result = "-Write All with Id's";
                    break;
                case 31:
                    result = "-Exception Handling Control";
                    break;
                case 32:
                    result = "-Set/Return Track Offset";
                    break;
                case 33:
                    result = "-Read/Write Device";
                    break;
                case 34:
                    result = "-Error Injection Control";
                    break;
                case 35:
                    result = "-Logical Seek To Track";
                    break;
                case 36:
                    result = "-Read/Write/Erase Flash Memory";
                    break;
                case 37:
                    result = "-Write Track";
                    break;
                case 38:
                    result = "-Read/Write TPI Parameters";
                    break;
                case 39:
                    result = "-Head Depopulation";
                    break;
                case 40:
                    result = "-File System Manager";
                    break;
                case 41:
                    result = "-Execute Command in PST Mode (SOC Only)";
                    break;
                case 42:
                    result = "-Read/Write Field (of Section)";
                    break;
                case 43:
                    result = "-Not Supported on This Drive";
                    break;
                case 44:
                    result = "-Not Supported on This Drive";
                    break;
                case 45:
                    result = "-Not Supported on This Drive";
                    break;
                case 46:
                    result = "-Execute a diagnostic";
                    break;
                case 47:
                    result = "-LANRANEX Gain Cal Control";
                    break;
                case 48:
                    result = "-LANRANEX Format Selection";
                    break;
                case 49:
                    result = "-Not Supported on This Drive";
                    break;
                case 50:
                    result = "-LANRANEX Read/Write Reseved LBA";
                    break;
                case 51:
                    result = "-Translate Resrved RLBA to Virtual CHS";
                    break;
                case 52:
                    result = "-Control of DFH DAC parameters";
                    break;
                case 53:
                    result = "-PWL Monitor Feature Control";
                    break;
                case 54:
                    result = "-Translate Track Address";
                    break;
                case 55:
                    result = "-UCCM Drive Configuration";
                    break;
                case 59:
                    result = "-dlg 2 refresher exercisor";
                    break;
                case 60:
                    result = "-dlg 2 zip code table values";
                    break;
                case 62:
                    result = "-RASP SPTT";
                    break;
                case 64:
                    result = "-LANRANEX passthru action code for other group specific LANRANEX ops";
                    break;
                default:
                    result = "-Not Valid";
                    break;
            }
            return result;
        }
    }

    /// <summary>
    /// Servo commands under action code 17h, where the first word after the action code selects the
    /// operation.
    /// </summary>
    public class SERVOCTRL
    {
        #region data structure
        //members is public on structure.
        public enum ServoControl
        {
            /// <summary>
            /// ServoContror puts these values straight into the function word. ServoActInit here
            /// and function_code.ServoActInit share the value 3.
            /// </summary>
            ServoSpinUp = 1,
            ServoSpinDn = 2,
            ServoActInit = 3,
            ServoPark = 5
        }
        public enum function_code
        {
            ServoActInit = 3,
            ServoCal = 4,
            ServoTrace = 6,
            ServoTableId = 7
        }
        #endregion

        /// <summary>
        /// Action code 17h = 23, which LanranexActionDescription lists as Servo Control.
        /// </summary>
        private const ushort AC_SERVOCTRL = 0x17;
        
        /// <summary>
        /// Each read of the property sends a trace-read command to the drive and stores its result
        /// in trc_state before returning it, so reading the property has a side effect on the
        /// drive.
        /// </summary>
        public static bool Servo_Trace
        {
            get { return trc_state = GetServoTraceDynData(); }
        }
        private static bool trc_state = false;

        /**
         * <summary>Control Servo operation</summary>
         * <param name="fc">spin up/down, move arm off media.</param>
         */
        public static bool ServoContror(ServoControl fc)
        {
            return (BASE.Command(AC_SERVOCTRL, (ushort)fc, 0, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer));
        }

        public static bool ServoActInit(ushort Head, ushort trkDelta)
        {
            // Sends function 3 with trkDelta in the second word and Head in the third.
            return (BASE.Command(AC_SERVOCTRL, (ushort)function_code.ServoActInit, trkDelta, Head, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer));
        }

        public static bool GetServoTraceDynData()
        {
            // Sends function ServoTrace with sub-value 3 and a data-in phase. The method reads no
            // data itself and returns only BASE.Command's result.
            return (BASE.Command(AC_SERVOCTRL, (ushort)function_code.ServoTrace,3, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN));
        }

        public static bool EnableServoDynTrace(ushort TraceBuffers)
        {
            // Sends the same ServoTrace function with sub-value 1 and TraceBuffers in the third
            // word, with no data phase.
            return (BASE.Command(AC_SERVOCTRL, (ushort)function_code.ServoTrace, 1, TraceBuffers, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer));
        }
    }

    public class HDDEPOPCTRL
    {
        /// <summary>
        /// Action code 27h = 39, which LanranexActionDescription lists as Head Depopulation.
        /// DepopHD sends function 1 and the head number.
        /// </summary>
        private const ushort AC_HDDEPOPCTRL = 0x27;
        public static bool DepopHD(ushort Head)
        {
            return (BASE.Command(AC_HDDEPOPCTRL, 1, Head, 0, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer));
        }
    }

    /// <summary>
    /// Feature-control commands under action code 0Eh. Each sends a function (SET_FEATURE = 1 or
    /// RD_FEATURE = 2), then a featureControlCode value, then parameter words.
    /// </summary>
    public class FEATCTRL
    {
        #region data structure
        //members is public on structure.
        public enum DBStop
        {
            /// <summary>
            /// eClrDBSall takes the value 2 implicitly. ClrDBS sends 1, and ClrDBSAll sends 2.
            /// </summary>
            eClrDBSram = 1,
            eClrDBSall
        }
        public enum SmartTModel
        {
            Enable = 1,
            Disable = 2,
            UnKnow = 3
        }
        public enum PUISSTATUS
        {
            EnablePUIS = 2,
            DisablePUIS = 3,
            EnablePATAPUIS = 4
        }

        /// <summary>
        /// Values are implicit and count up from 1 in declaration order, and that number is what
        /// goes to the drive: eInitODTAAWS = 3, eInitRRO = 4, eCalibDrvTemp = 6, eClrDebugstop =
        /// 11, eDtempSampling = 16, ePSTMode = 18, eDestrokeUpstroke = 22, eDriveFormat = 23,
        /// eSmartTestMode = 24, eSmartAttributeIdNewValue = 37, ePowerUpInStandby = 43. Inserting,
        /// removing or reordering a member changes the code sent for every member after it.
        /// </summary>
        private enum featureControlCode
        {
            eClearDRMLog = 1,
            eClearFactoryFile,
            eInitODTAAWS,
            eInitRRO,
            eSetDRM,
            eCalibDrvTemp,
            eRdChannelCourseTune,
            eWearLeveling,
            eSetOLIdleTime,
            eSetOLSpinTime,
            eClrDebugstop,
            eDRMPeriodLogShift,
            eDRMFlush,
            eSmartBackDoor,
            eBackgroundActivity,
            eDtempSampling,
            eMeasureMRResistance,
            ePSTMode,
            eFlashCode,
            eSetDebugStop,
            eClrDRMSection,
            eDestrokeUpstroke,
            eDriveFormat,
            eSmartTestMode,
            eStdbyTmr10MinMinimum,
            eSeekLatencyData,
            eEmulatorBreak,
            eAutoFlushTimer,
            eEnableExtLBA,
            eIdle1Time,
            eIdle2Time,
            eIdle3Time,
            ePowerManagementState,
            eMINUS4_CYL_EMUL,
            eAdvancedPowerManagementLevel,
            eTestID,
            eSmartAttributeIdNewValue,
            eSmartAttributeIdSetMask,
            eSmartAttributeIdClrMask,
            eSscState,
            eSataStaggeredSpinupState,
            eSataInterfaceSpeedState,
            ePowerUpInStandby,
            eServoFlexBiasFilter,
            eOscillatorState,
            eDFHCalibration,
            ePhyConfiguration,
            eSmartSetAttrStatus,
            eSmartSetAttrThreshold,
            eCFConfigSettings,
            eAltComresetHandler
        }
        public enum function_code
        {
            SET_FEATURE = 1,
            RD_FEATURE = 2
        }
        # endregion

        private const ushort AC_FEATCTRL = 0x0e;
        
        /// <summary>
        /// Holds the same values as function_code; the methods below use function_code.
        /// </summary>
        private enum Function_
        {
            SET_FEATURE = 1,
            READ_FEATURE
        }

        /*
         * Get Drive Format. Spin-up with drive format will enable to restore drive format automatically after running LANRANEX commands.
         * return: Value of drive format.
         */
        public static int GetDriveFmt()
        {
            // Returns -1 when the command fails. Otherwise the reply is taken from the sector
            // count register after taskFileReg refreshes it.
            int DFvalue = -1;
            if (BASE.Command(AC_FEATCTRL, (ushort)function_code.RD_FEATURE, (ushort)featureControlCode.eDriveFormat, 0, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer) == true)
            {
                TaskFile.Base.taskFileReg();
                DFvalue = TaskFile.Base.Register.SC.PortValue;
            }

            return DFvalue;
        }

        /*
         * Set Drive Format. Spin-up with drive format will enable to restore drive format automatically after running LANRANEX commands.
         */
        public static bool SetDriveFmt(ushort DrvFmt)
        {
            // The format value goes in the parameter word after eDriveFormat.
            return (BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.eDriveFormat, DrvFmt, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer));
        }

        /*
         * SMART Test Mode.
         */
        public static SmartTModel SmartTestMod()
        {
            // This sends RD_FEATURE and takes the reply from SN:SC as a 16-bit value. For
            // example, SN = 0 and SC = 2 gives Disable.
            BASE.Command(AC_FEATCTRL, (ushort)function_code.RD_FEATURE, (ushort)featureControlCode.eSmartTestMode, 0, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer);
            TaskFile.Base.taskFileReg();

            // The registers are read only when the error bit is clear. BASE.Command's return value
            // is not used; the error bit decides instead. An error, or any combined value other
            // than 1 or 2, gives UnKnow.
            if (TaskFile.Base.ErrorBit() == false)
            {
                switch ((TaskFile.Base.Register.SN.PortValue << 8) + TaskFile.Base.Register.SC.PortValue)
                {
                    case 1:
                        return SmartTModel.Enable;
                    case 2:
                        return SmartTModel.Disable;
                    default:
                        break;
                }
            }
            return SmartTModel.UnKnow;
        }

        /*
        * Set SMART Test Mode.
        */
        public static bool SmartTest(SmartTModel stm)
        {
            // Sends the enum's number, 1, 2 or 3, as the parameter.
            return (BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.eSmartTestMode, (ushort)stm, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer));
        }

        /**
         * <summary>Enable 12h to change drive internal temperature.</summary>
         */
        public static bool DtTempState()
        {
            // RD_FEATURE form: returns only whether the command succeeded and reads no register.
            return BASE.Command(AC_FEATCTRL, (ushort)function_code.RD_FEATURE, (ushort)featureControlCode.eDtempSampling, 0, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer);
        }
        public static bool DtTempState(ushort DtempSamplingCode)
        {
            // SET_FEATURE form, with the sampling code as the parameter.
            return BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.eDtempSampling, DtempSamplingCode, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer);
        }

        /**
         * <summary>Clear Drive error rate statistics file.</summary>
         */
        public static void ClrLanranexLog(ushort LogType)
        {
            // The command's result is discarded, so the caller can't tell whether the clear
            // succeeded.
            BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.eClearDRMLog, LogType, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer);
        }

        /**
         * <summary>Control Power Self-Test function.</summary>
         */
        public static bool SetPSTmode(ushort mode)
        {
            // Adv.SelfTest calls this and polls BSY only after it returns true.
            return BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.ePSTMode, mode, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer);
        }

        /**
         * <summary>Clear SRAM ram file.</summary>
         */
        public static void ClrDBS()
        {
            // Sends 1 under eClrDebugstop and discards the result; ClrDBSAll sends 2 and returns
            // it.
            BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.eClrDebugstop, (ushort)DBStop.eClrDBSram, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer);
        }
        public static bool ClrDBSAll()
        {
            return BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.eClrDebugstop, (ushort)DBStop.eClrDBSall, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer);
        }

        /**
         * <summary>Get PUIS mode of drive.</summary>
         */
        public static void PUIS()
        {
            // Sends the read request only; no register is read and the result is discarded, so
            // nothing about the state reaches the caller.
            BASE.Command(AC_FEATCTRL, (ushort)function_code.RD_FEATURE, (ushort)featureControlCode.ePowerUpInStandby, 0, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer);
        }
        public static void PUIS(PUISSTATUS PUISParam)
        {
            // Sends 2, 3 or 4 from PUISSTATUS as the parameter, and discards the result.
            BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.ePowerUpInStandby, (ushort)PUISParam, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer);
        }

        /**
         * <summary>Destroke the HDD to lead arm to center then unload HDD.</summary>
         */
        public static bool Destroke(uint LBA)
        {
            // Destroke, CalibDrvTemp, SetSMARTStatus and SetAPMLevel all send nothing and return
            // false unless the CMD register value is 0x50. None of them calls taskFileReg before
            // this check.
            if (TaskFile.Base.Register.CMD.PortValue != 0x50)
                return false;
            ushort[] LBAHL;
            // IntToUInt32 returns a ushort array, and its first two elements go out as the two
            // parameter words after eDestrokeUpstroke.
            LBAHL = BASE.IntToUInt32(LBA);
            return (BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.eDestrokeUpstroke, LBAHL[0], LBAHL[1], 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer));
        }

        /**
         * <summary>Calibrate drive internal temperature.</summary>
         */
        public static bool CalibDrvTemp()
        {
            if (TaskFile.Base.Register.CMD.PortValue != 0x50)
                return false;
            // Sends RD_FEATURE for the calibration code with no parameters; only the command's
            // success comes back.
            return (BASE.Command(AC_FEATCTRL, (ushort)function_code.RD_FEATURE, (ushort)featureControlCode.eCalibDrvTemp, 0, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer));
        }

        /**
         * <summary>Queries or changes the value of media preamble detection attributes.</summary>
         */
        public static bool SetSMARTStatus(ushort AttribID, ushort NewAttribValue)
        {
            if (TaskFile.Base.Register.CMD.PortValue != 0x50)
                return false;
            // The attribute ID and the new value go in the two parameter words after
            // eSmartAttributeIdNewValue.
            return (BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.eSmartAttributeIdNewValue, AttribID, NewAttribValue, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer));
        }

        /**
         * <summary>Sets the current APM level.</summary>
         */
        public static bool SetAPMLevel(ushort Level)
        {
            if (TaskFile.Base.Register.CMD.PortValue != 0x50)
                return false;
            // Standard ATA SET FEATURES (EFh) with subcommand 05h, enable APM. Only the low byte
            // of Level is sent as the level. The method returns true without checking the drive's
            // response.
            TaskFile.Base.ATA(0x05, (byte)Level, 0x00, 0x00, 0x00, 0xa0, 0xef, TaskFile.Base.DataTransfer.eNoTransfer, 0);
            return true;
        }

        /**
         * <summary>Supports RRO Check for PushPack and Swap step on line.</summary>
         */
        public static bool InitRRO()
        {
            // SET_FEATURE with eInitRRO and no parameters; returns BASE.Command's result.
            return (BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.eInitRRO, 0, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer));
        }

        /**
         * <summary>Enable On Demand Thermal Asperity disable function.</summary>
         */
        public static bool InitODTAAWS()
        {
            // SET_FEATURE with eInitODTAAWS and no parameters; returns BASE.Command's result.
            return (BASE.Command(AC_FEATCTRL, (ushort)function_code.SET_FEATURE, (ushort)featureControlCode.eInitODTAAWS, 0, 0, 0, 0, 0, 0, 0,TaskFile.Base.DataTransfer.eNoTransfer));
        }
    }
}
