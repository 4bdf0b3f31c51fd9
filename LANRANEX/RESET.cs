/*
 * Issues the reset command, code 28, with the chosen reset type and no data transfer.
 */
namespace LANRANEX
{
    public class RESET
    {
        const ushort AC_RESET = 28;
        public enum function_code
        {
            eIMMEDPOR = 0x01,
            eSPINDOWNPOR = 0x02,
            eWARMSTART = 0x03,
        };

        /// <summary>
        /// The result of BASE.Command is not returned, so callers cannot tell whether the reset was
        /// accepted.
        /// </summary>
        public static void Reset(function_code fc)
        {
            BASE.Command(AC_RESET,
                     (ushort)fc,             // sub
                     0, // reserved1
                     0, // reserved2
                     0, // reserved3
                     0, // reserved4
                     0, // reserved5
                     0, // reserved6
                     0, // reserved7
                     0, // parameter10
                     TaskFile.Base.DataTransfer.eNoTransfer);
        }

    }
}
