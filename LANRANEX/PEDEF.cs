namespace LANRANEX
{
    public class PEDEF
    {
        /// <summary>
        /// The three name bytes of a ROM directory entry (+0x12..+0x14) as one little-endian
        /// 24-bit value.
        /// </summary>
        public static uint ReadLAT(byte b0, byte b1, byte b2)
        {
            return (uint)(b0 | b1 << 8 | b2 << 16);
        }
    }
}
