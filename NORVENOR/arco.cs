/*
 * Loads test code, data and overlay files into the LANRANEX controller, starts a run by sending a
 * key section through ATA task-file commands, and turns the status it reads back into progress and
 * error text. Shared settings are static: the directory and load flags, the xfileKeySec and
 * dvtKeySec key sections, and the coBin table of needed files, while the instance properties write
 * through to xfileKeySec. The expected order is ReInitXkey, then the properties or ExecDVT, then
 * LANRANEXExecRco, which loads the files and sends one 512-byte sector of key words. On the Run
 * Services path it then polls status in ShowLANRANEXStatus, which picks step names and error
 * tables through ShowHeader, ShowTest and DisplayErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;

using TaskFile;
using FamilyID;
using ErrorCode;
using LANRANEX;

namespace NORVENOR
{
    /// <summary>
    /// Most members are static and share one key section. An instance is needed only for the
    /// write-through properties, ShowFunction and ValidateRcoDataFile, and ShowLANRANEXStatus
    /// creates its own instance to reach ShowFunction.
    /// </summary>
    class arco
    {
        #region ARCO Constants

        /// <summary>
        /// Command codes are read from Testparm[0] and matched by ShowHeader, ShowTest and
        /// DisplayErrorMessage. Each debug form is its base code plus 0x100: VGADVT 0x40 becomes
        /// VGADVTDBG 0x140, and WTR_DVT 0x74 becomes 0x174. Wherever a dispatcher lists a debug
        /// form, it returns the same text as the base form.
        /// </summary>
        public const ushort VGADVT = 0x40;
        public const ushort VGADVTDBG = 0x140;
        public const ushort MRADVT = 0x41;
        public const ushort MRADVTDBG = 0x141;
        public const ushort JOG_2T = 0x42;
        public const ushort MINIARCO = 0x44;
        public const ushort ARCO = 0x46;
        public const ushort HOTARCO = 0x4A;
        public const ushort FINALARCO = 0x4B;
        public const ushort HDQUAL = 0x4F;
        public const ushort VKFCI = 0x4E;
        public const ushort DOWDVT = 0x60;
        public const ushort DOWDVTDBG = 0x160;
        public const ushort ATIDVT = 0x61;
        /// <summary>
        /// ShowTest sends this code to the ATI step names, but ShowHeader has no case for it, so
        /// the header line for it is empty.
        /// </summary>
        public const ushort ATIDebDVT = 0x161;
        public const ushort PBERT_DVT = 0x62;
        public const ushort OTCDVT = 0x63;
        public const ushort OTCDebDVT = 0x163;
        /// <summary>
        /// This value equals OTCDVT's, so ShowHeader reports 0x63 as "OTC DVT" and gives "MOD DVT"
        /// only for the literal 0x64.
        /// </summary>
        public const ushort MOD_DVT = 0x63;
        public const ushort OW_DVT = 0x68;
        public const ushort OWDVT_DBG = 0x168;
        public const ushort VDTHQ_DVT = 0x69;
        public const ushort RWGAP_CAL = 0x6A;
        public const ushort TPICAL_DVT = 0x6B;
        public const ushort WARP_DVT = 0x6C;
        public const ushort DFH_TD = 0x6F;
        public const ushort WTR_DVT = 0x74;
        public const ushort WTR_DVTDBG = 0x174;
        public const ushort TARGET_SEARCH = 0x70;
        public const ushort SNAP_DVT = 0x72;
        public const ushort SVGADVT = 0x73;
        public const ushort DLU_DVT = 0x77;
        public const ushort DLU_DVTDBG = 0x177;
        public const ushort HMS_DVT = 0x78;
        public const ushort HMS_DVTDBG = 0x178;
        public const ushort EQIWOPT = 0x80;
        public const ushort TD_DVT = 0x71;
        public const ushort AVALON_PLATFORM = 1;
        public const ushort OTHER_PLATFORM = 2;
        /// <summary>
        /// CodeVersion and DataFileVersion store one of these values. They pick FILEHDR_ONE when
        /// the first byte of the buffer is 12 or less and FILEHDR_TWO otherwise.
        /// </summary>
        public const ushort FILEHDR_ONE = 1;
        public const ushort FILEHDR_TWO = 2;

        /// <summary>
        /// InitCobin gives this ID to the CoCode entry, so CheckNeedFileExists looks for that entry
        /// on the host as 0xc4.bin.
        /// </summary>
        public const ushort ARCO_BIN = 0xC4; //196 Constant for code for Arco external ID 
        public const ushort RCODVT1_BIN = 0xA2; //162 Constant for code for Arco internal ID
        /// <summary>
        /// LoadARCOData(bool) opens 0xc5.bin, which is this ID in lowercase hex.
        /// ValidateRcoDataFile accepts a buffer only when its header word equals this value.
        /// </summary>
        public const ushort ARCO_DATA = 0xC5; //Constant code for Arco Data
        public const ushort ARCO_RESULT = 0xC6; //198 Constant for code for Arco Result Tracking
        public const ushort TPICAL_FILEID = 0xC3;
        public const ushort VDTHQ_FILEID = 0xC8;

        #endregion

        #region Needed Files DataTable
        /// <summary>
        /// The table is 7 rows of 54 characters, 378 bytes in all. DisplayDCM reads it from byte
        /// 48, so it spans bytes 48 to 425. DataFileVersion uses the size itself, 378, as an
        /// absolute offset for the product name.
        /// </summary>
        public const int RDF_DCM_DISPLAY_TBL_NUMROWS = 7;
        public const int RDF_DCM_DISPLAY_TBL_NUMCOLS = 54;
        public const int RDF_DCM_DISPLAY_TBL_SIZE = RDF_DCM_DISPLAY_TBL_NUMROWS
                                                  * RDF_DCM_DISPLAY_TBL_NUMCOLS;
        /// <summary>
        /// These offsets are relative. ValidateRcoDataFile adds 24, so month, day and year sit at
        /// bytes 24, 25 and 26.
        /// </summary>
        public const int RDF_MONTH_BYTE_OFFSET = 0;
        public const int RDF_DAY_BYTE_OFFSET = 1;
        public const int RDF_YEAR_BYTE_OFFSET = 2;
        #endregion

        #region ARCO


        /// <summary>
        /// Both fields before the first uint are ushorts, so the sequential layout has no padding
        /// and Marshal.SizeOf gives 28 bytes. That is 14 16-bit words: action, function, selector
        /// low and high, then five parameters as low/high pairs.
        /// </summary>
        public struct KeysectSrvDVT
        {
            public ushort ActionCode;
            public ushort FunctionCode;
            public uint UInt32DVTSelCode;
            public uint UInt32parm1;
            public uint UInt32parm2;
            public uint UInt32parm3;
            public uint UInt32parm4;
            public uint UInt32parm5;
        }
        /// <summary>
        /// ExecDVT fills this struct and LANRANEXExecRco copies it into the sector when
        /// ExecDVTCommand is true. Any values set earlier stay in it until ExecDVT overwrites them.
        /// </summary>
        public static KeysectSrvDVT dvtKeySec = new KeysectSrvDVT();

        /// <summary>
        /// This struct holds an array reference, so LANRANEXExecRco packs it by hand instead of
        /// marshalling it. Words 0 to 3 take the four ushorts and words 4 to 35 take the 16
        /// parameters, low half first.
        /// </summary>
        public struct XFileKeySect
        {
            public ushort ActionCode;
            public ushort FuncCode;
            public ushort FileID;
            public ushort TestID;
            /// <summary>
            /// Testparm is null until ReInitXkey allocates it. ARCOCommand and every TestParm
            /// setter write into it, so setting any of them before ReInitXkey throws
            /// NullReferenceException.
            /// </summary>
            public uint[] Testparm;
        }
        /// <summary>
        /// This is a static struct field, so the property setters and ReInitXkey change its members
        /// in place and every instance sees the same values.
        /// </summary>
        public static XFileKeySect xfileKeySec = new XFileKeySect();

        #endregion

        #region Variables

        /// <summary>
        /// Each backing field keeps a copy of what its setter also wrote into xfileKeySec. The
        /// getters return these per-instance copies, which can differ from the shared key section
        /// after another instance or ReInitXkey has changed it.
        /// </summary>
        private ushort FileID_;
        private uint Command_;
        private uint TestParm2_;
        private uint TestParm3_;
        private uint TestParm4_;
        private uint TestParm5_;
        private uint TestParm6_;
        private uint TestParm7_;
        private uint TestParm8_;
        private uint TestParm9_;
        private uint TestParm10_;
        private uint TestParm11_;
        private uint TestParm12_;
        private uint TestParm13_;
        private uint TestParm14_;
        private uint TestParm15_;
        private uint TestParm16_;
        /// <summary>
        /// Every host file path joins this directory and a file name with a backslash. An empty
        /// value gives a path such as "\0x11.bin".
        /// </summary>
        public static string ArcoFilesDirectory_ = "";
        /// <summary>
        /// LANRANEXExecRco uses this flag to choose between sending files from the host directory
        /// and loading a resident file by ID.
        /// </summary>
        public static bool LoadFromHost = false;
        /// <summary>
        /// This flag matters only when LoadFromHost is true, where it adds the permovl load before
        /// the code file.
        /// </summary>
        public static bool LoadPermovl_ = false;

        /// <summary>
        /// LANRANEXExecRco sets this from xfileKeySec.FileID just before LoadARCOBIN() reads it.
        /// Calling LoadARCOBIN() directly uses whatever name was set last.
        /// </summary>
        public static string CodeFileName;
        public static string ProductName;

        /// <summary>
        /// DataFileVersion sets DataFileHdrType and CodeVersion sets CodeFileHdrType, each from the
        /// first byte of the buffer it is given.
        /// </summary>
        public static int DataFileHdrType;
        public static int CodeFileHdrType;

        /// <summary>
        /// Both CodeVersion and DataFileVersion reset and rebuild this string, so it holds the
        /// result of whichever ran last.
        /// </summary>
        public static string Co_Data_Ver;

        public static DateTime startTime;

        /// <summary>
        /// InitCobin rebuilds this table, and CheckNeedFileExists then fills in each entry's Exists
        /// flag.
        /// </summary>
        public static coBinFile[] coBin;
        #endregion

        #region Properties
        public string ArcoFilesDirectory
        {
            // The setter writes the static field, so setting it through any instance changes the
            // path used by every static loader.
            set { ArcoFilesDirectory_ = value; }
        }

        public ushort ARCOExecFileID
        {
            get { return FileID_; }
            // The same value goes into xfileKeySec.FileID. LANRANEXExecRco uses it to build the
            // host code file name or to pick the resident file, and sends it as word 2 of the key
            // section.
            set { FileID_ = value; xfileKeySec.FileID = value; }
        }
        public uint ARCOCommand
        {
            get { return Command_; }
            // Testparm[0] is also the command that ShowLANRANEXStatus reads back. Only its low 16
            // bits are used there, so 0x10046 is treated as 0x46.
            set { Command_ = value; xfileKeySec.Testparm[0] = value; }
        }
        //fifteen more test paramters
        public uint TestParm2
        {
            // Each TestParmN setter writes Testparm[N-1], which is sent in words 4+2(N-1) and
            // 5+2(N-1). TestParm2 therefore lands in words 6 and 7.
            get { return TestParm2_; }
            set { TestParm2_ = value; xfileKeySec.Testparm[1] = value; }
        }
        public uint TestParm3
        {
            get { return TestParm3_; }
            set { TestParm3_ = value; xfileKeySec.Testparm[2] = value; }
        }
        public uint TestParm4
        {
            get { return TestParm4_; }
            set { TestParm4_ = value; xfileKeySec.Testparm[3] = value; }
        }
        public uint TestParm5
        {
            get { return TestParm5_; }
            set { TestParm5_ = value; xfileKeySec.Testparm[4] = value; }
        }
        public uint TestParm6
        {
            get { return TestParm6_; }
            set { TestParm6_ = value; xfileKeySec.Testparm[5] = value; }
        }
        public uint TestParm7
        {
            get { return TestParm7_; }
            set { TestParm7_ = value; xfileKeySec.Testparm[6] = value; }
        }
        public uint TestParm8
        {
            get { return TestParm8_; }
            set { TestParm8_ = value; xfileKeySec.Testparm[7] = value; }
        }
        public uint TestParm9
        {
            get { return TestParm9_; }
            set { TestParm9_ = value; xfileKeySec.Testparm[8] = value; }
        }
        public uint TestParm10
        {
            get { return TestParm10_; }
            set { TestParm10_ = value; xfileKeySec.Testparm[9] = value; }
        }
        public uint TestParm11
        {
            get { return TestParm11_; }
            set { TestParm11_ = value; xfileKeySec.Testparm[10] = value; }
        }
        public uint TestParm12
        {
            get { return TestParm12_; }
            set { TestParm12_ = value; xfileKeySec.Testparm[11] = value; }
        }
        public uint TestParm13
        {
            get { return TestParm13_; }
            set { TestParm13_ = value; xfileKeySec.Testparm[12] = value; }
        }
        public uint TestParm14
        {
            get { return TestParm14_; }
            set { TestParm14_ = value; xfileKeySec.Testparm[13] = value; }
        }
        public uint TestParm15
        {
            get { return TestParm15_; }
            set { TestParm15_ = value; xfileKeySec.Testparm[14] = value; }
        }
        public uint TestParm16
        {
            get { return TestParm16_; }
            // Index 15 is the last slot ReInitXkey allocates, and it lands in words 34 and 35 of
            // the key section.
            set { TestParm16_ = value; xfileKeySec.Testparm[15] = value; }
        }

        #endregion

        #region init codata

        /// <summary>
        /// The file checks build names from FileID alone. FileName is only a label, and Exists is
        /// written by CheckNeedFileExists.
        /// </summary>
        public struct coBinFile
        {
            public string FileName;
            public ushort FileID;
            public bool Exists;
        }

        /// <summary>
        /// A new 17-entry array is allocated on every call, so any Exists flags from an earlier
        /// check are discarded and start as false.
        /// </summary>
        public static void InitCobin()
        {
            // Entries 4, 10, 14 and 15 take their IDs from TPICAL_FILEID, VDTHQ_FILEID, ARCO_BIN and
            // ARCO_DATA. If one of these changes, any hard-coded file name has to change with it.
            coBin = new coBinFile[17];
            // The host file name is the ID in unpadded lowercase hex: entry 0 with ID 0x0A is
            // looked for as "0xa.bin".
            coBin[0].FileName = "apb_file";
            coBin[0].FileID = 0x0A;
            coBin[1].FileName = "dirsec";
            coBin[1].FileID = 0x1;
            coBin[2].FileName = "config";
            coBin[2].FileID = 0x2;
            coBin[3].FileName = "permovl";
            coBin[3].FileID = 0x11;
            coBin[4].FileName = "TpiCal";
            coBin[4].FileID = TPICAL_FILEID;
            coBin[5].FileName = "arco1";
            // This is the only ID wider than one byte, and it gives the host file name
            // "0x2402.bin".
            coBin[5].FileID = 0x2402;
            coBin[6].FileName = "dm";
            coBin[6].FileID = 0x17;
            coBin[7].FileName = "dvt1";
            coBin[7].FileID = 0x1B;
            coBin[8].FileName = "lanranex";
            coBin[8].FileID = 0x1C;
            coBin[9].FileName = "vdt";
            coBin[9].FileID = 0x1F;
            coBin[10].FileName = "vdthq";
            coBin[10].FileID = VDTHQ_FILEID;
            coBin[11].FileName = "CoCode2";
            coBin[11].FileID = 0xA8;
            coBin[12].FileName = "pscal";
            coBin[12].FileID = 0xB1;
            coBin[13].FileName = "pswrro";
            coBin[13].FileID = 0xB2;
            coBin[14].FileName = "CoCode";
            coBin[14].FileID = ARCO_BIN;
            coBin[15].FileName = "CoData";
            coBin[15].FileID = ARCO_DATA;
            coBin[16].FileName = "TestMini";
            coBin[16].FileID = 0xDF;
        }

        /// <summary>
        /// The result is true only when every one of the 17 entries is found. The loop runs through
        /// all entries even after a miss, so each Exists flag is set and a caller can list
        /// everything that is missing.
        /// </summary>
        public static bool CheckNeedFileExists(bool Device)
        {
            bool ret = true;
            InitCobin();
            if (!Device)
            {
                for (int i = 0; i < coBin.Length; i++)
                {
                    // ToString("x") adds no leading zeros, so ID 0x1 gives "0x1.bin" and 0x1B
                    // gives "0x1b.bin". These names match the literal names the loaders use, such
                    // as "0x11.bin" and "0x1b.bin".
                    coBin[i].Exists = File.Exists(ArcoFilesDirectory_+"\\0x"+coBin[i].FileID.ToString("x") + ".bin");
                    if (!coBin[i].Exists)
                        ret = false;
                }
            }
            else
            {
                for (int i = 0; i < coBin.Length; i++)
                {
                    // In device mode Exists tells whether the resident file could be read.
                    if(!(coBin[i].Exists = RDWRResFile.rdfl(coBin[i].FileID)))
                        ret = false;
                }
            }
            // With Device false nothing is read from the controller; with Device true each file is
            // read with rdfl in table order.
            return ret;
        }
        #endregion

        #region Code Data
        /// <summary>
        /// Returns 7 strings of 54 characters, taken one byte per character from the table in Data.
        /// Data must hold at least 426 bytes, because the last row ends at byte 425.
        /// </summary>
        public static string[] DisplayDCM(byte[] Data)
        {
            byte DCMType = Data[16];

            // Row i starts at byte 48 + 54*i, so row 1 starts at 102 and row 6 at 372.
            int m = 48;
            string[] displayDCM = new string[RDF_DCM_DISPLAY_TBL_NUMROWS];
            for (int i = 0; i < RDF_DCM_DISPLAY_TBL_NUMROWS; i++)
            {
                for (int j = 0; j < RDF_DCM_DISPLAY_TBL_NUMCOLS; j++)
                {
                    // Each entry starts as null, and concatenation treats null as empty, so the
                    // first character starts the string. Each byte becomes the char with the same
                    // code, 0 to 255.
                    displayDCM[i] += (char)Data[m];
                    m++;
                }
            }
            return displayDCM;
        }

        #endregion

        #region Load Files
        /// <summary>
        /// The host file must exist, or the result is false and nothing is sent. A failed cache
        /// write stops the load only when the SC or SN register is nonzero; otherwise it goes on to
        /// the DVT overlay. The final result is the overlay load's result.
        /// </summary>
        public static bool LoadARCOBIN()
        {

            // Read the ARCO executable file.
            string ArcofileName = ArcoFilesDirectory_ + @"\" + CodeFileName;
            bool ret = false;

            if (File.Exists(ArcofileName))
                ret = true;
            
            if(ret)
            {
                // Read and send ARCO .BIN File to the controller buffer.
                BASE.ReadFileToReadBuffer(ArcofileName);
                // The sector count is ReadBuffer.Length / 512 with integer division, so a
                // 1300-byte buffer is sent as 2 sectors.
                ret = RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.eWBX_CACHE,
                0, //No SCA Command Parameter.
                TaskFile.Base.ReadBuffer.Length / 512); //Buffer size, in sectors.
                if (!ret)
                {
                    // When both registers read zero after a failed write, the failure is not
                    // treated as fatal and the overlay is still loaded.
                    if (Base.Register.SC.PortValue != 0 || Base.Register.SN.PortValue != 0)
                    {
                        return false;
                    }
                }
                // The overlay comes from the fixed file 0x1b.bin, which is the dvt1 entry's ID in
                // InitCobin, whatever CodeFileName is.
                ret = loadDVTovl();
                if (ret)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The resident counterpart of LoadARCOBIN(). It loads no DVT overlay, and it returns true
        /// when the cache write succeeds, or when it fails while SC and SN both read zero.
        /// </summary>
        public static bool LoadARCOBIN(ushort binFile)
        {
            // If the resident file cannot be read, nothing is written and the result is false.
            bool ret = RDWRResFile.rdfl(binFile);

            if (ret)
            {
                ret = RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.eWBX_CACHE,
                                          0, //No SCA Command Parameter.
                                          TaskFile.Base.ReadBuffer.Length / 512); //Buffer size, in sectors.
                // This is the same register test as the host version: a failed write counts as a
                // failure only when SC or SN is nonzero.
                if (!ret)
                {
                    if (Base.Register.SC.PortValue != 0 || Base.Register.SN.PortValue != 0)
                    {
                        return false;
                    }
                    else return true;
                }
                else return true;
            }
            else return false;
        }
        /// <summary>
        /// A missing 0xc5.bin gives false with nothing sent. LANRANEXExecRco always passes false,
        /// so from there the data goes through the cache write at 0x100 with FC_BUFWTOSAREA as the
        /// second attempt.
        /// </summary>
        public static bool LoadARCOData(bool avalonPlatform)
        {
            bool ret = false;
            // This is the fixed name for ARCO_DATA and does not depend on CodeFileName or
            // xfileKeySec.FileID.
            string dataFile = ArcoFilesDirectory_ + "\\0xc5.bin";
            if (File.Exists(dataFile))
            {
                BASE.ReadFileToReadBuffer(dataFile);
                // avalonPlatform is a bool that selects the direct write with parameter 0x10.
                if (avalonPlatform)
                {
                    // On this branch no fallback is tried, and the result of this single write is
                    // returned.
                    ret = RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.FC_BUFWTOSAREA,
                   0x10,         //DST Command parameter.
                   TaskFile.Base.ReadBuffer.Length / 512); //Buffer size, in sectors.
                    return ret;
                }
                else
                {
                    //All other commands, sCMD write buffer at LBA256 and sCMD04 to copy buffer to LBA0.
                    //
                    ret = RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.eWBX_CACHE,
                                              0x100,               //SCA Command Parameter.
                                              TaskFile.Base.ReadBuffer.Length / 512); //Buffer size, in sectors.

                    // When the cache write succeeds, the second write is skipped.
                    if (ret) return true;

                    // The fallback returns its own result, so the method fails only when both
                    // writes fail.
                    return RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.FC_BUFWTOSAREA,
                                              0,               //SCA Command Parameter.
                                              TaskFile.Base.ReadBuffer.Length / 512);
                }
                
            }
            return ret;
        }
        /// <summary>
        /// The resident counterpart of LoadARCOData. It first tries the cache write at 0x100 and
        /// falls back to FC_COPYBUFTOSAREA, where the host version uses FC_BUFWTOSAREA.
        /// </summary>
        public static bool LoadARCOData(ushort DataFile)
        {
            bool ret = RDWRResFile.rdfl(DataFile);
            if (ret)
            {
                ret = RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.eWBX_CACHE,
                                          0x100, //SCA Command Parameter.
                                          TaskFile.Base.ReadBuffer.Length / 512); //Buffer size, in sectors.

                if (ret)
                    return true;

                // This result decides the method's return value when the first write has failed.
                return RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.FC_COPYBUFTOSAREA,
                                          0,               //SCA Command Parameter.
                                          TaskFile.Base.ReadBuffer.Length / 512);

            }
            else return false;
        }
        /// <summary>
        /// Returns true only when 0x11.bin exists, the eWBX_PERMOVL write succeeds, and the
        /// controller then reports file ID 0x3041 in SN and SC. A missing file or a failed write
        /// gives false without the ID check.
        /// </summary>
        public static bool LoadPermovl()
        {
            bool ret = false;
            string permovlFile = ArcoFilesDirectory_ + "\\0x11.bin";
            // Read and send permovl.bin File to the controller buffer.

            if (File.Exists(permovlFile))
            {
                ushort fileID = 0;
                BASE.ReadFileToReadBuffer(permovlFile);
                // The sector count uses the same ReadBuffer.Length / 512 rule as the other
                // loaders.
                ret = RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.eWBX_PERMOVL,
                                             0, //No SCA Command Parameter.
                                             TaskFile.Base.ReadBuffer.Length / 512);

                if (ret)
                {

                        // Check File ID to know if PermOvl are valid.
                        fileID = TaskFile.Base.Register.SN.PortValue;
                    // The file ID is rebuilt from two 8-bit registers with SN as the high byte: SN
                    // 0x30 and SC 0x41 give 0x3041.
                    fileID <<= 8;
                    fileID += TaskFile.Base.Register.SC.PortValue;
                    // Any other register pair, including 0x0000, rejects the overlay even though
                    // the write itself succeeded.
                    ret = fileID == 0x3041; //0x3041 = 12353.
                }
            }
            return ret;
        }

        /// <summary>
        /// This host-side overlay load is used by LoadARCOBIN(). A missing 0x1b.bin gives false,
        /// which makes the whole code-file load fail.
        /// </summary>
        private static bool loadDVTovl()
        {
            bool ret = false;
            string dvtOvlFile = ArcoFilesDirectory_ + "\\0x1b.bin";
            if (File.Exists(dvtOvlFile))
            {
                BASE.ReadFileToReadBuffer(dvtOvlFile);
                ret = RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.eWBX_TRANSOVL,
                                              0, //No SCA Command Parameter.
                                              TaskFile.Base.ReadBuffer.Length / 512);
            }
            return ret;
        }
        /// <summary>
        /// The resident form of the overlay load: the file is read by ID with rdfl and sent with
        /// eWBX_TRANSOVL only if that read succeeds.
        /// </summary>
        public static bool LoadDVTovl(ushort FileID)
        {
            if (RDWRResFile.rdfl(FileID))
            {
                return RDWRBUFEXT.Wbx_BufExt(RDWRBUFEXT.function.eWBX_TRANSOVL,
                                            0, //No SCA Command Parameter.
                                            TaskFile.Base.ReadBuffer.Length / 512);
            }
            else return false;
        }
        #endregion
        #region Validate File
        /// <summary>
        /// Checks that a data-file buffer has a plausible date at bytes 24 to 26 and the ARCO_DATA
        /// ID in its header word. Data must hold at least 27 bytes.
        /// </summary>
        private bool ValidateRcoDataFile(byte[] Data)
        {
            // Each flag starts false and only its own check can set it, so a single out-of-range
            // byte makes the result false.
            bool MonthOk = false;
            bool DayOk = false;
            bool YearOk = false;
            bool HeadOk = false;
            bool Valid_Ok = false;

            // Check if byte is between 1 & 12
            if (Data[RDF_MONTH_BYTE_OFFSET + 24] >= 0x01 && Data[RDF_MONTH_BYTE_OFFSET + 24] <= 12)
            {
                MonthOk = true;
            }

            // Check if byte is between 1 & 31
            if (Data[RDF_DAY_BYTE_OFFSET + 24] >= 0x01 && Data[RDF_DAY_BYTE_OFFSET + 24] <= 31)
            {
                // The day is checked on its own and not against the month, so month 2 with day 31
                // passes.
                DayOk = true;
            }

            // Check if year byte is not zero.
            if (Data[RDF_YEAR_BYTE_OFFSET + 24] > 0x00)
            {
                YearOk = true;
            }

            // If the file is truly a data file, it will contain 
            // 00c5h in the word at byte offset 8 of the header area.
            if (BitConverter.ToUInt16(Data, ((3 * 2) + 2)) == ARCO_DATA)
            {
                // ToUInt16 reads in the machine's byte order; on a little-endian host this branch
                // needs byte 8 to be 0xC5 and byte 9 to be 0x00.
                HeadOk = true;
            }

            // Do we have good month, day, year, and header?
            if ((MonthOk && DayOk && YearOk) && HeadOk)
            {
                Valid_Ok = true;
            }
            return Valid_Ok;
        }


        #endregion
        #region Error Message

        /// <summary>
        /// Used for HMS_DVT and HMS_DVTDBG. Every text, including the default, starts with a
        /// newline, which the other tables do not add.
        /// </summary>
        private static string HMS_DisplayErrorMessage(ushort ErrorCode)
        {
            string displayErrMsg = "";
            switch (ErrorCode)
            {
                case 0XB0:
                    displayErrMsg = "\n"+"EC_HMS_READ_HMS_RESULTS_FILE_ERROR";
                    break;
                case 0XB1:
                    displayErrMsg = "\n"+"EC_HMS_READ_FILE_47_ERROR";	
                    break;
                case 0XB2:
                    displayErrMsg = "\n"+"EC_HMS_READ_DATA_FILE_ERROR";	
                    break;
                case 0XB3:
                    displayErrMsg = "\n"+"EC_HMS_INCOMPATIBLE_DATA_FILE_ERROR";
                    break;
                case 0XB4:
                    displayErrMsg = "\n"+"EC_HMS_BAD_DCM_ERROR";	
                    break;
               case 0XB5:
                    displayErrMsg = "\n"+"EC_HMS_LANRANEX_OR_MISC_ERROR";
                    break;
                case 0XB6:
                    displayErrMsg = "\n"+"EC_HMS_UNSUPPORTED_PREAMP_ERROR";
                    break;
               case 0XB7:
                    displayErrMsg = "\n"+"EC_HMS_READ_TD_RESULTS_FILE_ERROR";	
                    break;
                case 0XB8:
                    displayErrMsg = "\n"+"EC_HMS_INVALID_INPUT_ERROR";	
                    break;
                case 0XC0:
                 displayErrMsg = "\n"+"EC_HMS_FIND_GOOD_CYLS_ERROR";	
                    break;
                 case 0XC1:
                 displayErrMsg = "\n"+"EC_HMS_FIND_END_DAC_ERROR";
                    break;
                 case 0XC2:
                 displayErrMsg = "\n"+"EC_HMS_INVALID_WAVELENGTH_ERROR";
                    break;
                 case 0XC3:
                 displayErrMsg = "\n"+"EC_HMS_CURVE_FIT_HMS_VALUES_ERROR";
                    break;
                 case 0XC4:
                 displayErrMsg = "\n"+"EC_HMS_GET_XMMS_DATA_ERROR";
                    break;
                 case 0XC5:
                 displayErrMsg = "\n"+"EC_HMS_NORMALIZE_HMS_ERROR";
                    break;
                 case 0XC6:
                 displayErrMsg = "\n"+"EC_HMS_FIND_BACKOFF_HMS_ERROR";
                    break;
                 case 0XC7:
                    displayErrMsg = "\n"+"EC_HMS_PERFORM_BACKOFF_ERROR";
                    break;
                default:
                 // Codes outside 0xB0 to 0xB8 and 0xC0 to 0xC7, such as 0xB9, get this text.
                 displayErrMsg = "\n"+"Unknown Error - refer to cdhms.h";
                    break;
            }
            return displayErrMsg;
        }
        /// <summary>
        /// This function takes in a RCO Error Code and displays a 
        /// user friendly Error Message description.
        /// </summary>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        private static string RCO_DisplayErrorMessage(ushort ErrorCode)
        {
            // This is the table for every command not routed to WTR, DLU or HMS, including ATI and
            // PBERT. Codes with no case, such as 0x93 or 0xB2, map to "Error code unknown."
            string displayErrMsg = "";
            switch (ErrorCode)
            {
                case 0x80:
                    displayErrMsg = "Directory Sector read";
                    break;
                case 0x81:
                    displayErrMsg = "File 46h Checksum";
                    break;
                case 0x82:
                    displayErrMsg = "Invalid Command in CO Buffer";
                    break;
                case 0x83:
                    displayErrMsg = "Checksum Error";
                    break;
                case 0x84:
                    displayErrMsg = "Incompatible PST version";
                    break;
                case 0x85:
                    displayErrMsg = "Incompatible Channel Firmware version";
                    break;
                case 0x86:
                    displayErrMsg = "Incompatible LANRANEX Firmware version";
                    break;
                case 0x90:
                    displayErrMsg = "Setup Error";
                    break;
                case 0x91:
                    displayErrMsg = "FileID Error";
                    break;
                case 0x92:
                    displayErrMsg = "File Read Error";
                    break;
                case 0x95:
                    displayErrMsg = "File Write Error";
                    break;
                case 0x97:
                    displayErrMsg = "Too Many Zones Error";
                    break;
                case 0x98:
                    displayErrMsg = "Too Many Heads Error";
                    break;
                case 0x99:
                    displayErrMsg = "Test time exceed limit";	//0x99h
                    break;
                case 0x9A:                                      //0x9Ah
                    displayErrMsg = "Invalid Input";
                    break;
                case 0x9B:
                    displayErrMsg = "Failed to read codata file";	//0x9Bh
                    break;
                case 0x9C:
                    displayErrMsg = "Failed to create file";		//0x9Ch
                    break;
                case 0x9D:
                    displayErrMsg = "Failed to switch WCS";         //0x9Dh
                    break;
                case 0xB0:
                    displayErrMsg = "Standby Command Failed";	//0xB0h
                    break;
                case 0xB1:
                    displayErrMsg = "Recal Command Failed";		//0xB1h
                    break;
                case 0xB7:
                    displayErrMsg = "CurveFit order out of bound Error";	//0xB7h
                    break;
                case 0xB8:
                    displayErrMsg = "Not enough Data Point for CurveFit";	//0xB8h
                    break;
                case 0xC0:
                    displayErrMsg = "TDCal Same Flex Min Max Error.Same Flex Mi" +
                    "n Max for 3 consecutive sequences";			//0xC0h
                    break;
                case 0xC4:
                    displayErrMsg = "Recovery register list too small";	//0xC4h
                    break;
                case 0xD0:
                    displayErrMsg = "LANRANEX xlation Error";	//0xD0h
                    break;
                case 0xD1:
                    displayErrMsg = "LANRANEX Get drive data Error";	//0xD1h
                    break;
                case 0xD2:
                    displayErrMsg = "LANRANEX Read Write memory file46 Error";	//0xD2h
                    break;
                case 0xD3:
                    displayErrMsg = "LANRANEX Exception control Error during on/off MRR Cycling";	//0xD3h
                    break;
                case 0xD4:
                    displayErrMsg = "LANRANEX Exception control Error during on/off Jog Interpolation";	//0xD4h
                    break;
                case 0xD5:
                    displayErrMsg = "LANRANEX Exception control Error during select Channel Update mode";	//0xD5h
                    break;
                case 0xD6:
                    displayErrMsg = "LANRANEX Exception Handling Command Error";	//0xD6h
                    break;
                case 0xD7:
                    displayErrMsg = "LANRANEX Read error rate table Command Error";	//0xD7h
                    break;
                case 0xD8:
                    displayErrMsg = "LANRANEX MNP Access Command Error";	//0xD8h
                    break;
                case 0xD9:
                    displayErrMsg = "LANRANEX Spin down Command Error";	//0xD9h
                    break;
                case 0xDA:
                    displayErrMsg = "LANRANEX Spin up Command Error";	//0xDAh
                    break;
                case 0xDB:
                    displayErrMsg = "Read/Write Field Command Error";	//0xDBh
                    break;
                case 0xDC:
                    displayErrMsg = "Format Select Command Error";	//0xDCh
                    break;
                case 0xDF:
                    displayErrMsg = "LANRANEX Command event pending Error";	//0xDFh
                    break;
                case 0xE0:
                    displayErrMsg = "LANRANEX Switch format Command Error";	//0xE0h
                    break;
                case 0xE1:
                    displayErrMsg = "Initialize Defect list Error";	//0xE1h
                    break;
                case 0xE2:
                    displayErrMsg = "Initialize Good cylinder list Error";	//0xE2h
                    break;
                case 0xE3:
                    displayErrMsg = "Can't find a Good cylinder";	//0xE3h
                    break;
                case 0xE4:
                    displayErrMsg = "Invalid Zone";	//0xE4
                    break;
                case 0xE5:
                    displayErrMsg = "Delta greater than threshold"; //0xE5h
                    break;
                case 0xE6:
                    displayErrMsg = "Prep Test Track Error";	//0xE6
                    break;
                case 0xE7:
                    displayErrMsg = "Dtemp Cal Error";	//0xE7h
                    break;
                case 0xE8:
                    displayErrMsg = "Invalid Preamp Gain Value";	//0xE8h
                    break;
                case 0xE9:
                    displayErrMsg = "Preamp gain cal error";//0xE9h
                    break;
                case 0xEF:
                    displayErrMsg = "PBERT DVT write error";   //0xEFh
                    break;
                case 0xF0:
                    displayErrMsg = "Illegal optimization number requested";//0xF0h
                    break;
                case 0xF1:
                    displayErrMsg = "Illegal SPT requested";//0xF1h
                    break;
                case 0xF2:
                    displayErrMsg = "Invalid DCM";//0xF2h
                    break;
                case 0xF3:
                    displayErrMsg = "Bad Checksum in data file";//0xF3h
                    break;
                case 0xF4:
                    displayErrMsg = "Invalid buffer";//0xF4h
                    break;
                case 0xF5:
                    displayErrMsg = "Unsupported Preamp ID";//0xF5h
                    break;
                case 0xF6:
                    displayErrMsg = "Bad/Invalid log info Error";//0xF6h
                    break;
                case 0xF7:
                    displayErrMsg = "Invalid Entry";//0xF7h
                    break;
                case 0xF8:
                    displayErrMsg = "Too many format code";//0xF8h
                    break;
                case 0xF9:
                    displayErrMsg = "Failed to access full stroke";//0xF9h
                    break;
                default:
                    displayErrMsg = "Error code unknown.";
                    break;
            }
            return displayErrMsg;
        }

        /// <summary>
        /// Code 0 gives an explicit "No Errors" text. Any code without a case, such as 0xBB or
        /// 0xC0, returns "OK" instead of an unknown-code message.
        /// </summary>
        private static string WTR_DisplayErrorMessage(ushort ErrorCode)
        {
            string displayErrMsg = "";
            switch (ErrorCode)
            {
                case 0x0000:
                    displayErrMsg = "WTR: No Errors";
                    break;
                case 0x00B0:
                    displayErrMsg = "WTR: Init Results File Error (File 0x97)";
                    break;
                case 0x00B1:
                    displayErrMsg = "WTR: Invalid Inputs (check RunIndex, SideBandTrackCnt limits";
                    break;
                case 0x00B2:
                    displayErrMsg = "WTR: Cannot find good tracks - returned by Process Defect List";
                    break;
                case 0x00B3:
                    displayErrMsg = "WTR: Miscelleneous Error during reading of Center Track";
                    break;
                case 0x00B4:
                    displayErrMsg = "WTR: Miscelleneous Error during reading of OD SideBand tracks";
                    break;
                case 0x00B5:
                    displayErrMsg = "WTR: Miscelleneous Error during reading of ID SideBand tracks";
                    break;
                case 0x00B6:
                    displayErrMsg = "WTR: Ran out of good cyls before retries exhausted";
                    break;
                case 0x00B7:
                    displayErrMsg = "WTR: scan tracks found too many errors; no more retries left";
                    break;
                case 0x00B8:
                    displayErrMsg = "WTR: Unexpected Error";
                    break;
                case 0x00B9:
                    displayErrMsg = "WTR: Miscellaneous Error during Read";
                    break;
                case 0x00BA:
                    displayErrMsg = "WTR: Miscellaneous Error during Write";
                    break;
                // In 0xC1 to 0xC7 the low three bits mark which later stage failed: bit 0 Restore,
                // bit 1 ClnUp, bit 2 UpdRes. So 0xC5 is 0xC0 + 4 + 1, UpdRes and Restore in error.
                case 0x00C1:
                    displayErrMsg = "WTR: WtrLp: no_err, UpdRes (File0x97): no_err, ClnUp: no_err, Restore:    err";
                    break;
                case 0x00C2:
                    displayErrMsg = "WTR: WtrLp: no_err, UpdRes (File0x97): no_err, ClnUp:    err, Restore: no_err";
                    break;
                case 0x00C3:
                    displayErrMsg = "WTR: WtrLp: no_err, UpdRes (File0x97): no_err, ClnUp:    err, Restore:    err";
                    break;
                case 0x00C4:
                    displayErrMsg = "WTR: WtrLp: no_err, UpdRes (File0x97):    err, ClnUp: no_err, Restore: no_err";
                    break;
                case 0x00C5:
                    displayErrMsg = "WTR: WtrLp: no_err, UpdRes (File0x97):    err, ClnUp: no_err, Restore:    err";
                    break;
                case 0x00C6:
                    displayErrMsg = "WTR: WtrLp: no_err, UpdRes (File0x97):    err, ClnUp:    err, Restore: no_err";
                    break;
                case 0x00C7:
                    displayErrMsg = "WTR: WtrLp: no_err, UpdRes (File0x97):    err, ClnUp:    err, Restore:    err";
                    break;
                // The ShowLANRANEXStatus path never shows this text, because it prints "passed"
                // for FailCode 0 and calls DisplayErrorMessage only for nonzero codes.
                default:
                    displayErrMsg = "OK";
                    break;
            }
            return displayErrMsg;
        }

        /// <summary>
        /// Used for DLU_DVT and DLU_DVTDBG. As in the WTR table, unlisted codes return "OK".
        /// </summary>
        private static string DLU_DisplayErrorMessage(ushort ErrorCode)
        {
            string displayErrMsg;
            switch (ErrorCode)
            {
                case 0x0000:
                    displayErrMsg = "DLU: No Errors / (No Pass Fail Check in Debug Mode)";
                    break;
                case 0x00B0:
                    displayErrMsg = "DLU: Init/Read Results File Error (File 0xA5)";
                    break;
                case 0x00B1:
                    displayErrMsg = "DLU: Invalid Inputs";
                    // The hint is appended to the same string, so 0xB1 returns one line naming the
                    // inputs to check.
                    displayErrMsg += " (check runindex, zone, sideband tracks cnt, stress option, BER exponent, BER Ratio Limit)";
                    break;
                case 0x00B2:
                    displayErrMsg = "DLU: Cannot find good tracks - returned by Process Defect List";
                    break;
                case 0x00B3:
                    displayErrMsg = "DLU: Compute Wedge Parameters Error";
                    break;
                case 0x00B4:
                    displayErrMsg = "DLU: Scan and Init Tracks Error";
                    break;
                case 0x00B5:
                    displayErrMsg = "DLU: Condition Adjacent Tracks Error";
                    break;
                case 0x00B6:
                    displayErrMsg = "DLU: Collect Stats Error (Pre-DL Writes)";
                    break;
                case 0x00B7:
                    displayErrMsg = "DLU: Domain Lock-Up Write Error";
                    break;
                case 0x00B8:
                    displayErrMsg = "DLU: Collect Stats Error (Post-DL Writes)";
                    break;
                case 0x00B9:
                    displayErrMsg = "DLU: Unexpected Error";
                    break;
                case 0x00BA:
                    displayErrMsg = "DLU: Unexpected LANRANEX Error";
                    break;
                case 0x00BB:
                    displayErrMsg = "DLU: BER Ratio exceeded limit";
                    break;
                case 0x00BC:
                    displayErrMsg = "DLU: Write Results File Error (File 0xA5)";
                    break;
                case 0x00BD:
                    displayErrMsg = "DLU: NumWedges to test > 256 Error (need to be modify DVT to support this)";
                    break;
                // Codes above 0xBD or between 0x01 and 0xAF land here.
                default:
                    displayErrMsg = "OK";
                    break;
            }
            return displayErrMsg;
        }

        /// <summary>
        /// Picks the error table by command. Only the WTR, DLU and HMS families have their own
        /// tables; every other command, including unlisted ones, uses the RCO table.
        /// </summary>
        public static string DisplayErrorMessage(ushort ErrorCode, ushort Command)
        {
            switch (Command)
            {
                case WTR_DVT:
                case WTR_DVTDBG:
                    return WTR_DisplayErrorMessage(ErrorCode);

                case DLU_DVT:
                case DLU_DVTDBG:
                    return DLU_DisplayErrorMessage(ErrorCode);
                case HMS_DVT:
                case HMS_DVTDBG:
                    return HMS_DisplayErrorMessage(ErrorCode);

            }
            // This is reached for any command the switch does not list, so the RCO table is the
            // default.
            return RCO_DisplayErrorMessage(ErrorCode);
        }
        #endregion
        #region ATI
        /// <summary>
        /// The step number comes from the word at offset 408 of the status sector. Values outside 1
        /// to 4, including 0, give the generic DVT title.
        /// </summary>
        public static string DLU_ShowTest(ushort CurTest)
        {
            switch (CurTest)
            {
                case 1:
                    return "DLU: Scan Tracks";
 
                case 2:
                    return "DLU: Collect Stats (pre-DL Stress Writes)";
  
                case 3:
                    return "DLU: DL Stress Writes";
                case 4:
                    return "DLU: Collect Stats (post-DL Stress Writes)";
                default:
                    return "Domain Lock-Up DVT";
            }
        }

        /// <summary>
        /// Used for ATIDVT and ATIDebDVT. Values outside 1 to 5 give "ATI DVT".
        /// </summary>
        public static string ATI_ShowTest(ushort CurTest)
        {
            switch (CurTest)
            {
                case 1:
                    return "ATI: Process Defect List";

                case 2:
                    return "ATI: Write Test Tracks";

                case 3:
                    return "ATI: Write OD Adjacent Tracks";

                case 4:
                    return "ATI: Write ID Adjacent Tracks";

                case 5:
                    return "ATI: ATI Read";
                default:
                    return "ATI DVT";
            }
        }

        /// <summary>
        /// Used for both HMS codes. Steps 1 to 6 follow the same order as the 0xC0 to 0xC5 HMS
        /// error texts, and any other value gives "HMS DVT".
        /// </summary>
        public static string HMS_ShowTest(ushort CurTest)
        {
            switch (CurTest)
            {
                case 1:
                    return "HMS: Find Good Tracks";
                case 2:
                    return "HMS: HMS Compute ending DAC for DFH DAC Sweep";

                case 3:
                    return "HMS: Sweep DFH DACs to get DFH Power vs HMS curve";

                case 4:
                    return "HMS: Curve Fit DFH Power vs HMS curve";

                case 5:
                    return "HMS: Normalize HMS value";
                case 6:
                    return "HMS: Perform HMS Backoff";
                default:
                    return "HMS DVT";
            }
        }
        #endregion
        #region PBERT DVT
        /// <summary>
        /// Only PBERT_DVT reaches this table, because the dispatcher lists no debug form for it.
        /// </summary>
        public static string PBERT_ShowTest(ushort CurTest)
        {
            switch (CurTest)
            {
                case 1:
                    return "PBERT: Write Test Tracks ONCE with Pattern 0x78";

                case 2:
                    return "PBERT: Read Test Tracks / Measure Error Rate";

                default:
                    return "PBERT DVT";
            }
        }
        #endregion
        #region RCO Show Test
        /// <summary>
        /// Maps an RCO step number to its display name. Any number without a returning case gives
        /// "(UNKNOWN)".
        /// </summary>
        private static string RCO_ShowTest(ushort CurTest)
        {
            switch (CurTest)
            {
                case 0x0:
                    return "THRESH SWEEP";
                case 0x1:
                    return "LPC CAL";
                case 0x2:
                    return "CGAIN CAL";
                case 0x3:
                    return "DATA FIRCAL1";
                case 0x4:
                    return "DATA FIRCAL2";
                case 0x5:
                    return "DATA FIRCAL3";
                case 0x6:
                    return "DATA FIRCAL4";
                case 0x7:
                    return "SERVO FIR";
                case 0x8:
                    return "DATA FIRCAL5";
                case 0x10:
                    return "VM JOG COARSE";

                case 0x11:
                    return "MRBIAS1";

                case 0x12:
                    return "WRITE CURRENT";
                case 0x14:
                    return "VM JOG FINE";
                case 0x17:
                    return "2T JOG COARSE";
                case 0x18:
                    return "2T JOG MEDIUM";
                case 0x19:
                    return "2T JOG FINE";
                case 0x1A:
                    return "MRA ADAPTATION ";
                case 0x1B:
                    return "WPC 111";
                case 0x1D:
                    return "ATI CHECK";
                case 0x1E:
                    return "BASELINE POP";
                case 0x1F:
                    return "WPC 011";
                case 0x20:
                    return "WPC 101";
                case 0x21:
                    return "DATA COARSE TUNE";
                case 0x22:
                    return "BOOST LEFT";

                case 0x23:
                    return "BOOST RIGHT";

                case 0x24:
                    return "BOOST BOTH";
                case 0x25:
                    return "WPC BOTH ";
                case 0x26:
                    return "HQ TEST";
                case 0x28:
                    return "KFCI TEST BEGIN";
                case 0x29:
                    return "KFCI TEST END";

                case 0x2A:
                    return "WRRO CALIBRATION ";
  
                case 0x2C:
                    return "BER TEST BEGIN ";
                case 0x2D:
                    return "BER TEST END";
                case 0x30:
                    return "VGA GAIN ";
                case 0x31:
                    return "VERIFY TEST CYL";
                case 0x32:
                    return "DTEMP";
                case 0x33:
                    return "CURVE FIT";
                case 0x34:
                    return "MRAADPT";
                case 0x35:
                    return "FIRAD1";
                case 0x36:
                    return "FIRAD2";
                case 0x37:
                    return "FIRAD3";
                case 0x38:
                    return "FIRAD4";
                case 0x39:
                    return "FIRSWP";

                case 0x3A:
                    return "WPCOO1";
                case 0x3B:
                    return "BOOST";
                case 0x3C:
                    return "ABOOST";
                case 0x3D:
                    return "CUTOFF";
                case 0x3E:
                    return "AVG BIAS";
                case 0x3F:
                    return "AVG DGAIN";

                case 0x41:
                    return "CURVTFIT IW";
                case 0x42:
                    return "CURVEFIT VGA";
                case 0x43:
                    return "OVERSHOOT DURATION";

                case 0x44:
                    return "PREAMP GAIN CALIBRATION";
                case 0x45:
                    return "MRA AVERAGING";
                case 0x46:
                    return "IW SATURATION SWEEP";
   
                case 0x47:
                    return "OS SMOOTH";
                case 0x48:
                    return "WRRO CURVEFIT";


                case 0x49:
                    return "TPI CAL START";
                case 0x4A:
                    return "TPI CALIBRATION TEST";
                case 0x4B:
                    return "TPI CAL R2";
                case 0x4C:
                    return "TPI CAL S2";
                case 0x4D:
                    return "TPI CAL S2";
                case 0x4E:
                    return "TPI CAL END";
                case 0x4F:
                    return "3 ZONE HEAD QUAL";
                case 0x50:
                    return "FULL STROKE SCREEN";
                case 0x6F:
                    return "TOUCH-DOWN CAL";
                case 0x70:
                    return "TARGET SEARCH CALIBRATION";
                case 0x74:
                    return "WATER DVT";
                case 0xC0:
                    return "MRA DVT";
 
                case 0xC1:
                    return "VGA DVT";
 
                case 0xC2:
                    return "DOW DVT";
 
                case 0xC3:
                    return "ATI DVT";
 
                case 0xC4:
                    return "PBERT DVT";
 
                case 0xC5:
                    return "OTC DVT";
 
                case 0xC6:
                    return "MOD DVT";
 
                case 0xC7:
                    return "HDDEG DVT";
 
                case 0xC8:
                    return "SPIN DVT";
 
                case 0xC9:
                    return "STANDBY DVT";
 
                case 0xCA:
                    return "OVERWRITE DVT";
                case 0x73:
                    return "SVGA DVT";

                default:
                    return "(UNKNOWN)";
                // These cases only break and fall to the final return, so they give the same
                // "(UNKNOWN)" as the default label above.
                case 0x9: break;
                case 0xa: break;
                case 0xb: break;
                case 0xc: break;
                case 0xd: break;
                case 0xe: break;
                case 0xf: break;
                case 0x13: break;
                case 0x15: break;
                case 0x16: break;
                case 0x1C: break;
                case 0x27: break;
                case 0x2B: break;
                case 0x2e: break;
                case 0x2f: break;
                case 0x40: break;
                case 0x51: break;
                case 0x52: break;
                case 0x53: break;
                case 0x54: break;
                case 0x55: break;
                case 0x56: break;
                case 0x57: break;
                case 0x58: break;
                case 0x59: break;
                case 0x5A: break;
                case 0x5B: break;
                case 0x5C: break;
                case 0x5D: break;
                case 0x5E: break;
                case 0x5F: break;
                case 0x60: break;
                case 0x61: break;
                case 0x62: break;
                case 0x63: break;
                case 0x64: break;
                case 0x65: break;
                case 0x66: break;
                case 0x67: break;
                case 0x68: break;
                case 0x69: break;
                case 0x6A: break;
                case 0x6B: break;
                case 0x6C: break;
                case 0x6D: break;
                case 0x6E: break;
                case 0x71: break;
                case 0x72: break;
            }
            // This return is reached only from the break-only cases listed above.
            return "(UNKNOWN)";
        }
        #endregion
        #region Show Function

        /// <summary>
        /// The result depends only on the last status sector in ReadBuffer, not on Command or
        /// CurTest. Items[0] stays null, and ShowLANRANEXStatus prints Items[1] to Items[3] as
        /// cylinder, head and zone.
        /// </summary>
        private string[] ShowFunction(ushort Command, ushort CurTest)
        {
            string[] Items = new string[4];
            // The four bytes at 64 are read as one uint and shown in hex without 0x. Bytes 10 27
            // 00 00 on a little-endian host give "2710".
            Items[1] = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, 64).ToString("X"); //TestStartCylH
            // Bytes 68 and 69 are shown as decimal text, so 0x0A appears as "10".
            Items[2] = TaskFile.Base.ReadBuffer[68].ToString();
            Items[3] = TaskFile.Base.ReadBuffer[69].ToString();
            return Items;
        }
        #endregion
        #region DisplayCo_data
        /// <summary>
        /// Data decides only the header type; the version is taken from ReadBuffer. The caller must
        /// therefore pass the same contents that ReadBuffer holds, or the two can disagree.
        /// </summary>
        public static void CodeVersion(byte[] Data)
        {
            int start = 0;
            // A first byte of 12 or less selects FILEHDR_ONE; 13 to 255 selects FILEHDR_TWO.
            if (Data[0] <= 12)
            {
                CodeFileHdrType = FILEHDR_ONE;

            }
            else
            {
                CodeFileHdrType = FILEHDR_TWO;
            }

            Co_Data_Ver = "";
            for (int j = 0; j < 5; j++)
            {
                // Since start is 0, the five version characters are ReadBuffer bytes 16 to 20, one
                // char per byte.
                Co_Data_Ver += (char)TaskFile.Base.ReadBuffer[start + j + 16];
            }
        }

        /// <summary>
        /// The header type picks where the version is read: bytes 5 to 9 for FILEHDR_ONE and bytes
        /// 16 to 20 for FILEHDR_TWO. ProductName is read at the same place for both types.
        /// </summary>
        public static void DataFileVersion(byte[] Data)
        {
            ushort HDCNT = 0;            // Data file ID# for product identification.
            int versionStart;
            // A first byte of 12 or less selects the first header type; 13 to 255 selects the
            // second.
            if (Data[0] <= 12)
            {
                versionStart = 5;
                HDCNT = 24;
                DataFileHdrType = FILEHDR_ONE;
            }
            else
            {
                versionStart = 16;
                // In the second header type HDCNT comes from byte 6, for example 0x18 gives 24,
                // which matches the fixed value of the first type.
                HDCNT = Data[6];
                DataFileHdrType = FILEHDR_TWO;

            }

            // The three product name characters come from offset 378, which is 7*54, and Data must
            // hold at least 381 bytes.
            ProductName = "";
            for (int k = 0; k < 3; k++)
            {
                ProductName += (char)Data[RDF_DCM_DISPLAY_TBL_SIZE + k];
            }

            Co_Data_Ver = "";
            for (int j = 0; j < 5; j++)
            {
                // For a type-one header this reads Data[5] to Data[9]; for a type-two header,
                // Data[16] to Data[20].
                Co_Data_Ver += (char)Data[versionStart + j];
            }
        }
        #endregion
        #region ARCO Exec

        /// <summary>
        /// Picks the step-name table by command: ATI (both codes), DLU and HMS (both forms each)
        /// and PBERT. Everything else, including WTR_DVT, uses the RCO names.
        /// </summary>
        public static string ShowTest(ushort Command, ushort CurTest)
        {
            switch (Command)
            {
                case ATIDVT:
                case ATIDebDVT:
                    return ATI_ShowTest(CurTest);
                case DLU_DVT:
                case DLU_DVTDBG:
                    return DLU_ShowTest(CurTest);
                case HMS_DVT:
                case HMS_DVTDBG:
                    return HMS_ShowTest(CurTest);
                case PBERT_DVT:
                    return PBERT_ShowTest(CurTest);
            }
            // Any command not listed in the switch, including unknown codes, falls back to the RCO
            // step names.
            return RCO_ShowTest(CurTest);
        }


        /// <summary>
        /// Returns the title printed before the status lines. A command without a case, such as
        /// JOG_2T 0x42 or ATIDebDVT, returns an empty string, so only the code in parentheses is
        /// printed.
        /// </summary>
        public static string ShowHeader(ushort Command)
        {

            string header = "";
            switch (Command)
            {
                case arco.VGADVT:
                    header = "VGA DVT";
                    break;
                case arco.MRADVT:
                    header = "MRA DVT";
                    break;
                case DOWDVT:
                    header = "DOW DVT";
                    break;
                case ATIDVT:
                    header = "ATI DVT";
                    break;
                case PBERT_DVT:
                    header = "PBERT DVT";
                    break;
                case OTCDVT:
                    header = "OTC DVT";
                    break;
                // MOD DVT and CSS STANDBY DVT are matched by literal codes 0x64 and 0x67, not by
                // the named constants.
                case 0x64:
                    header = "MOD DVT";
                    break;
                case 0x67:
                    header = "CSS STANDBY DVT";
                    break;
                case TPICAL_DVT:
                    header = "TPICAL DVT";
                    break;
                case WTR_DVT:
                case WTR_DVTDBG:
                    header = "WATER DVT";
                    break;
                case DLU_DVT:
                case DLU_DVTDBG:
                    header = "Domain Lockup DVT";
                    break;
                case SVGADVT:
                    header = "SVGA DVT";
                    break;
                case HMS_DVT:
                    header = "MS DVT";
                    break;
                case HMS_DVTDBG:
                    header = "MS DVT";
                    break;
                case arco.MINIARCO:
                    header = " OPTIMIZING RESERVED ZONE";
                    break;
                case arco.ARCO:
                    header = " OPTIMIZING USER ZONES";
                    break;
                case arco.VKFCI:
                    header = "KFCI TESTING";
                    break;
                case arco.HDQUAL:
                    header = "EAD QUALIFICATION";

                    break;
            }
            return header;
        }

        /// <summary>
        /// Prints the header, then polls one status sector about every 500 ms until the status byte
        /// at 0x36 has read zero three times in a row, or 30 polls have been used. It then prints
        /// exactly one result line: time out, error text or passed.
        /// </summary>
        private static void ShowLANRANEXStatus()
        { 
            // This is to allow a little time to act for the LANRANEX to finish executing routine.
            // Max allowed polling count is currently 30.
            //
            int MaxDelay = 30;
            int loopCount = 0;
            int PffCount = 0;
            int FailCount = 0;

            // These hold the latest values read from a status sector whose command word matches,
            // and they keep their last values after the loop for the final report.
            ushort CurTest = 0;
            ushort CritFailData = 0;
            ushort DispFail = 0;
            ushort StackPrb = 0;
            ushort Code_Override = 0;
            ushort FailCode = 0;
            
            // Lets get the current LANRANEX status for polling.
            //
            byte VSCstatus = 99;
            // ShowFunction is an instance method, so a throwaway instance is made just to reach
            // it.
            arco arco_ = new arco();
            // Only the low 16 bits of Testparm[0] are kept, and they must equal the word at offset
            // 400 for a sector's status to be used.
            ushort Command = (ushort)xfileKeySec.Testparm[0];
            // 0xFFFF serves as "nothing printed yet", so the first step is printed unless it reads
            // 0xFFFF itself.
            ushort LastTest = 0xFFFF;
            BASE.tx.AppendText("\r\n" + ShowHeader(Command) + " (0x" + Command.ToString("X") + ")");
            // If the first check sees status 6 the body never runs, and the header is the only
            // output. Because the body always returns, it runs at most once.
            while (VSCstatus != 6 && loopCount < MaxDelay)
            {
                // Read the LANRANEX status code.
                TaskFile.Base.ATA(0xD5, 0x01, 0xBE, 0x4f, 0xc2, 0xA0, 0xB0, TaskFile.Base.DataTransfer.eDATAIN, 1);//tested
                // The first read takes the status byte without checking the command word; the
                // inner loop then refreshes it only from matching sectors.
                VSCstatus = TaskFile.Base.ReadBuffer[0x36];                                                   //tested

                // The first poll counts as 1 of the 30. The inner loop's post-increment then
                // allows 29 more, so there are at most 30 reads and about 15 s of sleep.
                Thread.Sleep(500);
                loopCount++;

                if (loopCount > MaxDelay)
                    return;

                // The inner loop ends after the status word has read zero on three reads in a row;
                // any nonzero reading resets the count. The status is refreshed only when FailCount
                // is zero and the reported command matches ARCOCommand; the polls are counted
                // against MaxDelay with the outer ones.
                while ((VSCstatus != 0 || PffCount < 3) && loopCount++ < MaxDelay)
                {
                    Thread.Sleep(500);
                    // Read the data fields for current LANRANEX execution status.
                    TaskFile.Base.ATA(0xD5, 0x01, 0xBE, 0x4f, 0xc2, 0xA0, 0xB0, TaskFile.Base.DataTransfer.eDATAIN, 1);//tested
                    // The word at 400 is compared with Command; the words at 404 and 406 are read
                    // into locals here.
                    CritFailData = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 400);
                    DispFail = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 404);
                    StackPrb = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 406);

                    // Display current routine and test status.
                    if (FailCount == 0 && CritFailData == Command)
                    {
                        // A new status, step, override and fail code are taken only from a
                        // matching sector, so a mismatched sector leaves the previous values in
                        // place.
                        VSCstatus = TaskFile.Base.ReadBuffer[0x36];
                        CurTest = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 408);
                        Code_Override = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 428);
                        FailCode = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, 410);

                        // For example, statuses 0, 0, 5, 0, 0, 0 leave PffCount at 3 only after
                        // the final three zeros.
                        if (VSCstatus == 0) PffCount++;
                        else PffCount = 0;
                        // A line is printed only when the step changes, so repeated polls within
                        // one step add no output.
                        if (CurTest != LastTest)
                        {
                            string[] Items = arco_.ShowFunction(CritFailData, CurTest);
                            BASE.tx.AppendText("\r\n" + ShowTest(Command, CurTest) + "  Cyl 0x" + Items[1] + " Head " + Items[2] + " Zone " + Items[3]);
                            LastTest = CurTest;
                        }
                    }
                }
                // PffCount below 3 means the poll budget ran out first. A nonzero FailCode is
                // shown with the table for Command; otherwise the run is reported as passed.
                if (PffCount < 3)
                    BASE.tx.AppendText("\r\n" + ShowHeader(Command) + " time out");
                else if (FailCode != 0)
                    BASE.tx.AppendText("\r\nError 0x" + FailCode.ToString("X") + " - " + DisplayErrorMessage(FailCode, Command));
                else
                    BASE.tx.AppendText("\r\n" + ShowHeader(Command) + " passed");
                return;
            }
        }
        /// <summary>
        /// Returns true only when every required file loaded and the key section was sent and
        /// taken. On the Run Services path the call also waits 8 s and then runs the status poll,
        /// so it can take more than 20 s to return.
        /// </summary>
        public static bool LANRANEXExecRco(bool ExecDVTCommand)
        {
            bool ret = false;
           
            // With LoadFromHost set, files are sent from the host directory in this order:
            // optional permovl, then the code file with its DVT overlay, then the data file.
            // Otherwise a single resident file is loaded by its internal ID.
            if (LoadFromHost)
            {
                // The code file name is built from the external file ID in lowercase hex, as
                // CheckNeedFileExists names it: FileID 0xC4 gives "0xc4.bin".
                CodeFileName = "0x" + xfileKeySec.FileID.ToString("x") + ".bin"; //External ID
                // When LoadPermovl_ is false the permovl step is skipped and counts as success.
                bool permovlOk = true;
                if (LoadPermovl_)
                {
                    permovlOk = LoadPermovl();
                }
                if (permovlOk) //Send DVT Code
                {
                    // A 500 ms pause comes before the code-file load and another before the
                    // data-file load, and a failure at any step skips the steps after it.
                    Thread.Sleep(500);
                    if (LoadARCOBIN()) //Send RCODVTBIN
                    {
                        Thread.Sleep(500);
                        if (LoadARCOData(false)) //Send RcoData
                        {
                            ret = true;
                        }
                    }
                }
            }
            else
            {
                // May have a timeout here, as LANRANEX may appear not ready.
                //
                if (LoadARCOBIN(xfileKeySec.FileID)) // internal fileID
                {
                    ret = true;
                }
            }
            // run 
            if (ret)
            {
                // 256 words make one 512-byte sector. Words the packing does not set stay zero:
                // past word 35 on the Run Services path and past word 13 on the DVT path.
                short[] MyArray = new short[256];
                if (!ExecDVTCommand)
                {
                    // These two values overwrite whatever ActionCode and FuncCode held, so only
                    // FileID, TestID and Testparm come from earlier setup.
                    xfileKeySec.ActionCode = 25; // Execute from LANRANEX
                    xfileKeySec.FuncCode = 3; //Run Services
                    MyArray[0] = (short)xfileKeySec.ActionCode;
                    MyArray[1] = (short)xfileKeySec.FuncCode;
                    MyArray[2] = (short)xfileKeySec.FileID;
                    MyArray[3] = (short)xfileKeySec.TestID;

                    // j is incremented both in the loop header and in the body, so parameter i
                    // lands in words 4+2i and 5+2i; Testparm[0] = 0x00010046 gives word 4 = 0x0046
                    // and word 5 = 0x0001.
                    for (int i = 0, j = 4; i < 16; i++, j++)
                    {
                        MyArray[j] = (short)xfileKeySec.Testparm[i];
                        // In the default unchecked context these casts keep the low 16 bits, so a
                        // half above 0x7FFF is stored as a negative short with the same bits.
                        MyArray[(j + 1)] = (short)(xfileKeySec.Testparm[i] >> 16);
                        j++;
                    }
                }
                else
                {
                    // On this path the 28-byte struct becomes 14 words in its declared field
                    // order: P1 lands in words 4 and 5, P5 in words 12 and 13.
                    int keySecSize = Marshal.SizeOf(dvtKeySec);
                    IntPtr p = Marshal.AllocHGlobal(keySecSize);
                    Marshal.StructureToPtr(dvtKeySec, p, false);
                    // keySecSize / 2 counts 16-bit words; Marshal.Copy's count is in elements of
                    // MyArray, which are shorts.
                    Marshal.Copy(p, MyArray, 0, keySecSize / 2);
                    Marshal.FreeHGlobal(p);
                }

                // This pause comes after the last file load and before the task-file write.
                System.Threading.Thread.Sleep(500);

                // Set maxDelay time per DVT routine.
                int maxDelay = 1000;

                // Send first part of key section to find out if Write DMA is ready.
                TaskFile.Base.WriteTaskFile(0xd6, 0x01, 0xbe, 0x4f, 0xc2, 0xa0, 0xb0);

                // The status register is read once, right after the task-file write, and a single
                // read without DRQ set gives false.
                byte status = TaskFile.Base.ReadPort(TaskFile.Base.Register.RSTAT.PortAddr);



                // The key section is sent only when the status register shows DRQ after the task
                // file write; the result is true only when it was sent and taken.
                ret = false;
                // ret is reset to false here, so successful file loads alone do not make the
                // method return true.
                if (TaskFile.Base.DRQ(status))
                {
                    if (ret = TaskFile.Base.SCT_DATA(MyArray))
                    {
                        // Give some time for the Run Services to execute.
                        if (!ExecDVTCommand) 
                            maxDelay = 8000;

                        // The DVT path waits 1000 ms and returns without polling. The Run Services
                        // path waits 8000 ms and then polls status.
                        System.Threading.Thread.Sleep(maxDelay);
                        if (!ExecDVTCommand)
                            ShowLANRANEXStatus();
                    }
                }
            }
            
            // On the Run Services path the printed pass or fail result does not affect this value;
            // only the loads and the sector transfer do.
            return ret;
        }

        /// <summary>
        /// Copies the arguments straight into dvtKeySec without checking them, and fixes the action
        /// code at 0x10. The values persist until the next call, so LANRANEXExecRco(true) sends
        /// whatever was stored last.
        /// </summary>
        public static void ExecDVT(ushort FunctionCode, uint DVTSelCode,
                                 uint P1, uint P2, uint P3, uint P4, uint P5)
        {
            // This only fills the static key section. Nothing is sent until LANRANEXExecRco runs with
            // ExecDVTCommand set to true.
            dvtKeySec.ActionCode = 0x10;                 // Exec DVT action code.
            dvtKeySec.FunctionCode = FunctionCode;       // PERF_VERIFY_TEST
            dvtKeySec.UInt32DVTSelCode = DVTSelCode;     //DVT Code
            dvtKeySec.UInt32parm1 = P1;                  //0xXXXX,        
            dvtKeySec.UInt32parm2 = P2;                  //0xXXXX
            dvtKeySec.UInt32parm3 = P3;                  //0xXXXX
            dvtKeySec.UInt32parm4 = P4;                  //0xXXXX
            dvtKeySec.UInt32parm5 = P5;                  //0xXXXX
        }

        /// <summary>
        /// Must run before ARCOCommand or any TestParm setter is used. It does not clear the
        /// instance backing fields, so their getters can still return older values.
        /// </summary>
        public static  void ReInitXkey()
        {
            // Testparm is reallocated here, and LANRANEXExecRco's parameter packing depends on it
            // holding 16 entries. TestID ends up as 1 and not 0.
            xfileKeySec.Testparm = new uint[16];
            xfileKeySec.ActionCode = 0;
            xfileKeySec.FuncCode = 0;
            xfileKeySec.FileID = 0;
            xfileKeySec.TestID = 0;
            xfileKeySec.Testparm[0] = 0;
            xfileKeySec.Testparm[1] = 0;
            xfileKeySec.Testparm[2] = 0;
            xfileKeySec.Testparm[3] = 0;
            xfileKeySec.Testparm[4] = 0;
            xfileKeySec.Testparm[5] = 0;
            xfileKeySec.Testparm[6] = 0;
            xfileKeySec.Testparm[7] = 0;
            xfileKeySec.Testparm[8] = 0;
            xfileKeySec.Testparm[9] = 0;
            xfileKeySec.Testparm[10] = 0;
            xfileKeySec.Testparm[11] = 0;
            xfileKeySec.Testparm[12] = 0;
            xfileKeySec.Testparm[13] = 0;
            xfileKeySec.Testparm[14] = 0;
            xfileKeySec.Testparm[15] = 0;
            // This runs after the zeroing above, so the first run after a reset sends TestID 1 in
            // word 3.
            xfileKeySec.TestID = 1;
        }
        #endregion
    }
}
