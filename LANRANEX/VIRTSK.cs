/*
 * Sends a virtual seek, command code 18, to a cylinder and head with no data transfer.
 */
namespace LANRANEX
{
    public class VIRTSK
    {
        #region virtsk
        const ushort VirTSK = 18;
        public enum function
        {
            eSK_RDLMT,
            eSK_WRLMT,
            eSK_RDLMT_NSC,
            eSK_WRLMT_NSC,
            eSK_RDLMT_NxTrks,
            eSK_WRLMT_NxTrks,
            eSK_RDASYNC,
            eSK_WRASYNC,
            eSK_SRDLMT,
            eSK_SWRLMT,
        };

        /// <summary>
        /// The 32-bit cylinder is split into two words, so 0x12345 gives 0x2345 and then 0x0001.
        /// Here the sub-function goes in the fourth slot, after the head, rather than right after
        /// the command code. Its enum values run from 0 in declaration order.
        /// </summary>
        public static void vsk(function function_code, uint VirCyl, ushort Head)
        {
            BASE.Command(VirTSK,
                      (ushort)(VirCyl & 0xFFFF), // low word
                      (ushort)(VirCyl >> 16),    // high word
                      Head,
                      (ushort)function_code, // sub
                      0, // reserved1
                      0, // reserved2
                      0, // reserved3
                      0, // reserved4
                      0, // parameter5
                      TaskFile.Base.DataTransfer.eNoTransfer);
        }
        #endregion
    }
}
