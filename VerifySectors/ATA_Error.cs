/*
 * Names ATA error register bits by their bit position.
 */
namespace VerifySectors {
    public enum ATA_Error {
        /// <summary>
        /// Values match the bit index that ATA_ErrorRegister_Bit returns into ErrorBit.
        /// </summary>
        AMNF = 0, TONF = 1, ABRT = 2, IDNF = 4, CC = 5, UNC = 6, BBK = 7
    }
}
