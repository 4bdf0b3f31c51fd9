// Stand-in for the media's response time: slowlba.txt lists the slow spots, one "LBA ms" a line
// (LBA decimal, or hex with 0x); a READ VERIFY over such an LBA keeps the drive busy that long.
using System;

namespace Drive
{
    partial class Device
    {
        DateTime busyUntil;

        /// <summary>The longest time slowlba.txt gives an LBA in [lba, lba + count), 0 when none.</summary>
        int SlowMs(long lba, long count)
        {
            int ms = 0;
            foreach (long[] r in content.Rows("slowlba.txt"))
            {
                if (r.Length > 1 && r[0] >= lba && r[0] < lba + count) ms = Math.Max(ms, (int)r[1]);
            }
            return ms;
        }
    }
}
