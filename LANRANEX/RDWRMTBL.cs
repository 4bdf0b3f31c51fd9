using System;
using TaskFile;
namespace LANRANEX
{
    public class RDWRMTBL
    {
        public const UInt16 AC_RDWRMTBL = 0x0B;

        #region Structures

        public struct DramMap
        {
            public string DramMapName;
            public string OffsetAddress;
        }

        #endregion
        #region Enumerations

        private enum function_code : int
        {
            eUnknow = 0,
            eRDMEMTABLE,
            eWRMEMTABLE,
            eWRIMDMEMTABLE,
            eRDSTATICFILE,
            eWRSTATICFILE,
            eWRIMDSTATICFILE,
            eRDDRMGROUP,
            eWRDRMGROUP,
            eWRIMDDRMGROUP,
            ePERIODLOGSUM
        }

        public enum STATICFILE : int
        {
            RDSTATICFILE = (int)function_code.eRDSTATICFILE,
            WRSTATICFILE = (int)function_code.eWRSTATICFILE,
        }

        #endregion

        /// <summary>
        /// These are the file IDs that the static file functions expect.
        /// </summary>
        public static UInt16[] StaticFiles = new UInt16[] { 1, 2, 64, 73, 74, 77, 82, 83 };

        /// <summary>
        /// Any fc other than read is sent as a write using the data-out phase.
        /// </summary>
        public static bool WrRDSTATICFILE(UInt16 FileID, RDWRMTBL.STATICFILE fc, UInt16 OffsetByte, UInt16 ByteCount)
        {
            if (fc == STATICFILE.RDSTATICFILE)
                return BASE.Command(AC_RDWRMTBL, (ushort)fc, FileID, OffsetByte, ByteCount, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN);

            else
                return BASE.Command(AC_RDWRMTBL, (ushort)fc, FileID, OffsetByte, ByteCount, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDataOut);
        }
        public static bool RdRdmtbl(UInt16 TblNo, UInt16 offset, UInt16 lengh)
        {
            return BASE.Command(AC_RDWRMTBL, (ushort)function_code.eRDMEMTABLE, TblNo, offset, lengh, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN);
        }
        public static bool Wrmtbl(UInt16 TblNo, UInt16 offset, UInt16 lengh)
        {
            return BASE.Command(RDWRMTBL.AC_RDWRMTBL, (ushort)function_code.eWRMEMTABLE, TblNo, offset, lengh, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDataOut);
        }

        /// <summary>
        /// Reads table 250 and labels 30 consecutive 32-bit addresses; this returns null when the
        /// command fails.
        /// </summary>
        public static DramMap[] ShowDrammap()
        {
            DramMap[] o = null;

            if (RDWRMTBL.RdRdmtbl(250, 0, 0))
            {
                o = new DramMap[30];

                // The order of names must match the firmware's table order; the labels are tied to
                // position, not to data in the reply.
                for (int i = 0; i < 30; i++)
                {
                    switch (i)
                    {
                        case 0:
                            o[i].DramMapName = "CTLR_DATA";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 1:
                            o[i].DramMapName = "CTLR_CODE";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 2:
                            o[i].DramMapName = "SERVO_CODE";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 3:
                            o[i].DramMapName = "PERMOVL";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 4:
                            o[i].DramMapName = "RESERVED1";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 5:
                            o[i].DramMapName = "STATIC_FILES";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 6:
                            o[i].DramMapName = "AW_SEGMENT";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 7:
                            o[i].DramMapName = "LANRANEX_KEY_SECTORS";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 8:
                            o[i].DramMapName = "LANRANEX_STATUS";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 9:
                            o[i].DramMapName = "SMART_DATA_BUFFER";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 10:
                            o[i].DramMapName = "SELECTIVE_TEST_BUFFER";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 11:
                            o[i].DramMapName = "DIRECTORY";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 12:
                            o[i].DramMapName = "FLASH_DIR";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 13:
                            o[i].DramMapName = "CONFIG_FILE";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 14:
                            o[i].DramMapName = "DISK_SECTOR_SCREEN";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 15:
                            o[i].DramMapName = "DEBUGSTOP_DATA";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i * 4).ToString("X");
                            break;
                        case 16:
                            o[i].DramMapName = "SEEK_PROFILE_READ";
                            // From entry 16 on, the index is shifted by one, so the 4 bytes at
                            // offset 64 are skipped; entry 16 is read at offset 68.
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 17:
                            o[i].DramMapName = "SEEK_PROFILE_WRITE";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 18:
                            o[i].DramMapName = "DRM_LOG";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 19:
                            o[i].DramMapName = "CHANNEL_FILES";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 20:
                            o[i].DramMapName = "CHANNEL_FILE_DFH";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 21:
                            o[i].DramMapName = "SERVO_FILES";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 22:
                            o[i].DramMapName = "RPDLIST";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 23:
                            o[i].DramMapName = "RELOLIST";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 24:
                            o[i].DramMapName = "GLIST";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 25:
                            o[i].DramMapName = "FLSH_CFG";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 26:
                            o[i].DramMapName = "PDLIST";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 27:
                            o[i].DramMapName = "TRANSOVL";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 28:
                            o[i].DramMapName = "PST_OVL";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;
                        case 29:
                            o[i].DramMapName = "PST_OVL_DATA";
                            o[i].OffsetAddress = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, (i + 1) * 4).ToString("X");
                            break;

                    }
                }
            }
            return o;
        }
    }
}
