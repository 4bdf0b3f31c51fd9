// Stand-in for the drive firmware's format selection commands (action 30h): the current format
// is fmtselect.bin, the TPI and KFCI (capacity) option tables fmt_tpi.bin and fmt_kfci.bin; the
// setters change the drive's copy of fmtselect.bin.
using System;

namespace Drive
{
    partial class Device
    {
        /// <summary>
        /// AC 30h: FC1 current format, FC3 TPI options, FC4 KFCI options (in); FC5 DCM (i16@2), FC6 target
        /// capacity (i16@20), FC7 HQ capacity (i16@30), all from p1; FC8/FC9 TPI/KFCI of heads 0-5 from p3..p8
        /// into the head map at 322 (TPI, KFCI byte pairs).
        /// </summary>
        Reply FormatSelection(ushort[] k)
        {
            switch (k[1])
            {
                case 3: case 4:
                    byte[] table = content.Get(k[1] == 3 ? "fmt_tpi.bin" : "fmt_kfci.bin");
                    return table == null ? Reply.Fail(NoFile) : Reply.In(table);
            }
            byte[] cur = content.Get("fmtselect.bin");
            if (cur == null) return Reply.Fail(NoFile);
            if (k[1] == 1) return Reply.In(cur);
            cur = (byte[])Sectors(cur).Clone();
            switch (k[1])
            {
                case 5: BitConverter.GetBytes(k[2]).CopyTo(cur, 2); break;
                case 6: BitConverter.GetBytes(k[2]).CopyTo(cur, 20); break;
                case 7: BitConverter.GetBytes(k[2]).CopyTo(cur, 30); break;
                case 8: case 9:
                    for (int h = 0; h < 6; h++) cur[322 + 2 * h + k[1] - 8] = (byte)k[4 + h];
                    break;
                default: return Reply.Fail(BadFunction);
            }
            content.Put("fmtselect.bin", cur);
            return Reply.Ok(0);
        }
    }
}
