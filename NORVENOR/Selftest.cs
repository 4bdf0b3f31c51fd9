namespace NORVENOR
{
    /// <summary>
    /// Step counter of the self-test operator prompts (Form1.BW_DoWork): 25 is the last step,
    /// after which it is reset to 0.
    /// </summary>
    public static class Selftest
    {
        public static int SelfTestInt = 0;
    }
}
