/*
 * Wraps the buffer read/write command, code 20, whose sub-function picks the memory area. The
 * offset and block count are split into 16-bit words for BASE.Command.
 */
using System;
using System.Linq;

namespace LANRANEX
{
    public class RDWRBUFEXT
    {
        #region members and enumerations
        public const ushort AC_RDWRBUFEXT = 20;
        public enum function
        {
            eRBX_CACHE = 0x01,
            eWBX_CACHE = 0x02,
            eRBX_DRAM = 0x03,
            eWBX_DRAM = 0x04,
            eRBX_TRANSOVL = 0x05,
            eWBX_TRANSOVL = 0x06,
            eRBX_PERMOVL = 0x07,
            eWBX_PERMOVL = 0x08,
            eRBX_PST = 0x09,
            eWBX_PST = 0x0A,
            eRBX_PST_DATA = 0x0B,
            eWBX_PST_DATA = 0x0C,
            eWBX_SOVL = 0x0D,
            eWBX_COVL = 0x0E,
            FC_BUFWTOSAREA = 0x10,
            FC_COPYBUFTOSAREA = 0x12,
            Mem_ReadCmd_RamBin = 0x21,
            Mem_WriteCmd_RamBin = 0x22,
            Mem_ReadCmd_AffBin = 0x23,
            Mem_WriteCmd_AffBin = 0x24,
            Mem_ReadCmd_FlashImage = 0x25,
            Mem_WriteCmd_FlashImage = 0x26,
            Mem_ReadCmd_EventLog = 0x27,
            Mem_WriteCmd_EventLog = 0x28,
            Mem_WriteCmd_RamImage = 0x2A,
            Mem_WriteCmd_NandFlashImage = 0x2C,
            Mem_ReadCmd_FELogTrace = 0x2D,
            Mem_WriteCmd_FELogTrace = 0x2E,
        };
        #endregion

        #region members and methods

        /// <summary>
        /// Keeps the low 24 bits of a byte offset, then converts it to 512-byte sectors. For
        /// example, 0x12345600 becomes 0x345600, then 0x1A2B sectors, sent as low word 0x1A2B and
        /// high byte 0. The result of BASE.Command is discarded, and the transfer is data in.
        /// </summary>
        public static void Rbx_BufExt(function fc, uint startOffset, ushort BlkCnt)
        {
            startOffset = startOffset & 0x00FFFFFF; // cut high byte exceed 24bits
            startOffset = startOffset / 512;      // modify unit from byte to sector.
            uint tmpOffHigh = (startOffset >> 16);
            ushort startOffsetHi = (ushort)tmpOffHigh;
            startOffsetHi = (ushort)(startOffsetHi & 0xFF);
            ushort startOffsetLo = (ushort)(startOffset & 0xFFFF);
            // A 16-bit count has no high word, so this is always 0.
            ushort BlkCntHi = (ushort)(BlkCnt >> 16);
            BlkCnt = (ushort)(BlkCnt & 0xFFFF);
            BASE.Command(AC_RDWRBUFEXT,
                         (ushort)fc,        // sub
                         startOffsetLo, 
                         startOffsetHi, 
                         BlkCnt, 
                         BlkCntHi, 
                         0, 
                         0,
                         0, // reserved6
                         0, // reserved7
                         TaskFile.Base.DataTransfer.eDATAIN);
        }

        /// <summary>
        /// Unlike Rbx_BufExt, the offset and count go out as given, with no byte-to-sector
        /// conversion. BASE.IntToUInt16 splits each value, and the words are sent in index order.
        /// MiniIBI, for example, passes offset 0 and the buffer length divided by 512.
        /// </summary>
        public static bool Wbx_BufExt(function fc, int StartOffset, int BLK)
        {
            ushort[] startOffset = BASE.IntToUInt16(StartOffset);
            ushort[] blk = BASE.IntToUInt16(BLK);
            return BASE.Command(AC_RDWRBUFEXT, (ushort)fc, startOffset[0], startOffset[1],
                                                           blk[0], blk[1], 0, 0, 0, 0,
                                                           TaskFile.Base.DataTransfer.eDataOut);
        }
        #endregion members and methods
    }
}
