/*
 * Reads or writes drive memory through action code 19 of BASE.Command. A 32-bit offset and byte
 * count are each split into a low and a high word. Rdmem uses a data-in transfer and Wrmem a
 * data-out transfer.
 */
namespace LANRANEX
{
  
    public class RDWRMEM
    {


        private enum function_code
        {
            eRDMEM = 1,     // data in
            eWRMEM = 2,
        };

        

        const ushort AC_RDWRMEM = 19;


        /// <summary>
        /// Offset 0x00021000 gives a high word of 0x0002 and, after masking, a low word of 0x1000.
        /// The high words are taken before the masks overwrite the parameters.
        /// </summary>
        public static bool Rdmem(int Offset, int NumByte)
        {
            ushort start_offset_msw = (ushort)(Offset >> 16);
            ushort num_bytes_msw = (ushort)(NumByte >> 16);
            Offset = Offset & 0xffff;
            NumByte = NumByte & 0xffff;

            if (BASE.Command(AC_RDWRMEM, (ushort)function_code.eRDMEM,
                    (ushort)Offset,
                    start_offset_msw,
                    (ushort)NumByte,
                    num_bytes_msw,
                    0,
                    0,
                    0,
                    0, TaskFile.Base.DataTransfer.eDATAIN))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Uses BASE.IntToUInt16 for the same low-then-high split that Rdmem does by hand.
        /// </summary>
        public static bool Wrmem(int StartOffset, int NumByte)
        {
            ushort[] Start_offset = BASE.IntToUInt16(StartOffset);
            ushort[] Num_bytes = BASE.IntToUInt16(NumByte);
            if (BASE.Command(AC_RDWRMEM, (ushort)function_code.eWRMEM,
                Start_offset[0],
                Start_offset[1],
                Num_bytes[0],
                Num_bytes[1],
                0,
                0,
                0,
                0, TaskFile.Base.DataTransfer.eDataOut))
            {
                return true;
            }
            return false;
        }
    } 
}
