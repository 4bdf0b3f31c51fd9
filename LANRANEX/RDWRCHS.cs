/*
 * Builds cylinder-head-sector read and write commands with access code 12 and sends them through
 * BASE.Command. Each method picks its sub-function from the relocation flag and splits the
 * cylinder and block count into 16-bit word pairs. RdCHS requests a data-in phase and WrCHS a
 * data-out phase; otherwise the two share one parameter layout.
 */
using System;

namespace LANRANEX
{
    public class RDWRCHS
    {
        #region members and enumerations
        /// <summary>
        /// This access code is the first argument of every command this class sends.
        /// </summary>
        const ushort AC_RDWRCHS = 12;
        /// <summary>
        /// These values are the sub-function numbers, sent as the second argument to BASE.Command.
        /// </summary>
        private enum function_code
        {
            eRDCHS_WITHRELO = 0x01,
            eWRCHS_WITHRELO = 0x02,
            eRVCHS = 0x03,
            eRepWRCHS = 0x04,
            eRDCHS_WITHOUTRELO = 0x05,
            eWRCHS_WITHOUTRELO = 0x06,
            eRDCHS_RAW = 0x07,
            eWRCHS_RAW = 0x08,
            eVCHS_LOSSY = 0x09,
            eWRCHS_PATR = 0x0A,
        };
        #endregion

        #region methods
        /// <summary>
        /// Mode 1 reads with relocation and mode 5 without, matching eRDCHS_WITHRELO and
        /// eRDCHS_WITHOUTRELO. Head and Offset are truncated to 16 bits.
        /// </summary>
        public static bool RdCHS(UInt32 Cyl, int Head, int Offset, int Blk, bool WithRell)
        {
            ushort[] Cyln = BASE.IntToUInt32(Cyl);
            // The block count goes out as two 16-bit words, placed after head and offset.
            ushort[] block = BASE.IntToUInt16(Blk);
            ushort mode;
            if (WithRell)
                mode = (ushort)function_code.eRDCHS_WITHRELO;
            else
                mode = (ushort)function_code.eRDCHS_WITHOUTRELO;
            // Parameter order is cylinder words, head, offset, block words, then two zeros, then
            // the transfer direction. The result of Command is returned unchanged.
            return BASE.Command(AC_RDWRCHS,
                         mode,
                         Cyln[0],     // cyl
                         Cyln[1],
                         (ushort)Head,          // head
                         (ushort)Offset,          // offset
                         block[0],
                         block[1],
                         0,
                         0,
                         TaskFile.Base.DataTransfer.eDATAIN);
        }

        /// <summary>
        /// Mode 2 writes with relocation and mode 6 without. The data to write has to be ready for
        /// the dataout phase.
        /// </summary>
        public static bool WrCHS(UInt32 Cyl, int Head, int Offset, int Blk, bool WithRell)
        {
            ushort[] Cyln = BASE.IntToUInt32(Cyl);
            ushort[] block = BASE.IntToUInt16(Blk);
            ushort mode;
            if (WithRell)
                mode = (ushort)function_code.eWRCHS_WITHRELO;
            else
                mode = (ushort)function_code.eWRCHS_WITHOUTRELO;
            // Same layout as in RdCHS. Only the mode values (2 or 6) and the eDataOut direction
            // differ.
            return BASE.Command(AC_RDWRCHS,
                         mode,
                         Cyln[0],         // cyl
                         Cyln[1],
                         (ushort)Head,       // head
                         (ushort)Offset,     // offset
                         block[0],
                         block[1],
                         0,
                         0,
                         TaskFile.Base.DataTransfer.eDataOut);
        }
        #endregion
    }
}
