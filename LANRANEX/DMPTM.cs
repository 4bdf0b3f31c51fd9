using System;
using System.Runtime.InteropServices;

namespace LANRANEX
{
    public class DMPTM
    {
        const ushort PTM_FILE_ID = 0x0108;
        const ushort DMPTM_METHOD_GENERIC = 0;
        const ushort DMPTM_METHOD_FIX_EXT = 1;
        const ushort DMPTM_METHOD_FIX_FILE = 2;
        const ushort DMPTM_METHOD_MANUAL = 0x0108;
        /// <summary>
        /// Pack = 1 keeps the fields unpadded. The layout is 1+1+2+2+4+4+8, or 22 bytes, and it
        /// must match the firmware directory entry.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Director
        {
            public Byte Length;
            /*-----------------------------------------------------------------
            * File Copy Number defines whether the file gets written once
            * or in triplicates (Lossless Copy in LANRANEX-Spec). This is usually
            * used for critical files such as ARV and T2Q.
            * - Copies = 1: Write/Read transfer size is 512 Bytes.
            * - Copies = 3: Write/Read transfer size is 512 Bytes.
            *---------------------------------------------------------------*/
            public byte CopyNum;

            /*-----------------------------------------------------------------
            * File ID is a unique code to be used for each file. File ID
            * repetition is not allowed.
            *---------------------------------------------------------------*/
            [MarshalAs(UnmanagedType.U2)]
            public ushort FileID;

            /*-----------------------------------------------------------------
            * File size given in Bytes. It shouldn't exceed 256kB.
            *---------------------------------------------------------------*/
            [MarshalAs(UnmanagedType.U2)]
            public ushort FileSize;

            /*-----------------------------------------------------------------
            * Attribute field provides information on the file being stored.
            * Bit0: Reserved for implementation
            * Bit1: reserved
            * Bit2: 0 = Backup write disabled
            *       1 = Backup write enabled
            * Bit3: N/A; this bit does not affect modif capability
            * Bit4: Uploadable Patch file
            * Bit5: Reserved
            * Bit6: Code Download for Tester
            * Bit7: Code Download for From Media
            * Bit8: This flag is added to disable the translation of the
            *       global logical LBA. When bit8 is Set then the Global
            *       logical LBA Address will be directly used.
            * Bit9: VITERBI Normalization equation indicator
            *       0 = VITERBI Normalization equation Sqrt of (256 * Mu)
            *       1 = VITERBI Normalization equation Sqrt of (256)
            *       Please reference M11-1247 for detail for defining the new bit.
            * Bit10: Gap Calibration
            *       0=> Gap Calibration (Single writer)
            *       1=> Gap Calibration (dual writer)
            * Bit11: Head Assignment Algorithm
            *       0=>Head Assignment (after TPI Calibration)
            *       1=>Determine Head Assignment (by algorithm)
            * Bit12: Skip zone
            *       0=>Should be skipped
            *       1=>Should be written
            * Bit13: Auto Transfer
            *       0=>Autotransfer From Flash Memory
            *       1=>Autotransfer to Flash Memory
            * Bit14: Tester Data Download
            * Bit15: RFU
            *---------------------------------------------------------------*/
            [MarshalAs(UnmanagedType.U4)]
            public uint Attrib;

            /*-----------------------------------------------------------------
            * This offset in the MicroCode Block represents the location
            * of this file. The Starting address of file has to be 512
            * Bytes aligned.
            *---------------------------------------------------------------*/
            public uint Offset;

            /*-----------------------------------------------------------------
            * Version allows 8-digit version control on each file.
            * Firmware ignores this field - it's for human use only.
            *---------------------------------------------------------------*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Version;
        };
        /// <summary>
        /// Sends the PTM file ID with the number of whole 512-byte blocks in ReadBuffer. Any
        /// remainder smaller than a block is not counted.
        /// </summary>
        public static void DMPtm()
        {
            ExecFile.InitDownloadCodePTM(PTM_FILE_ID, (uint)TaskFile.Base.ReadBuffer.Length / 512);
        }
    }
}
