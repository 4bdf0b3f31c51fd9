using System;
using TaskFile;


namespace LANRANEX
{
    public class RWERASEFLASH
    {
        const ushort AC_RWERASEFLASH = 0x24;

        public enum function : int
        {
            eRdFlash = 1,
            eWrFlash = 2,
            eEraseFlash = 3,
        }
        /// <summary>
        /// Offset and byte count are each split into two 16-bit words by BASE.IntToUInt16; the data
        /// direction depends on the function: read in, write out, or erase with no data.
        /// </summary>
        public static bool Flash(RWERASEFLASH.function fc, int Offset, int NumberByte)
        {
            UInt16[] SO = BASE.IntToUInt16(Offset);
            UInt16[] L = BASE.IntToUInt16(NumberByte);
            switch (fc)
            {
                case function.eRdFlash:
                    return BASE.Command(RWERASEFLASH.AC_RWERASEFLASH, (ushort)fc, SO[0], SO[1], L[0], L[1], 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN); 
                case function.eWrFlash:
                    return BASE.Command(RWERASEFLASH.AC_RWERASEFLASH, (ushort)fc, SO[0], SO[1], L[0], L[1], 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDataOut);
                case function.eEraseFlash:
                    return BASE.Command(RWERASEFLASH.AC_RWERASEFLASH, (ushort)fc, SO[0], SO[1], L[0], L[1], 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer);
                // A value outside the enum sends no command.
                default:
                    return false;
            }
        }
    }
}
