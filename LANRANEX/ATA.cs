using System.Windows.Forms;

namespace TaskFile
{
    /// <summary>The message and the answer of the last warning the main window showed.</summary>
    public static class ATA
    {
        public static string MsgString;
        public static DialogResult WarningReply;
    }
}
