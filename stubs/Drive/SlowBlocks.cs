// Stand-in for the media's response time: slowlba.txt lists the slow spots, one "LBA ms" a line
// (LBA decimal, or hex with 0x); a READ VERIFY over such an LBA keeps the drive busy that long.
using System;
using System.Text;

namespace Drive
{
    partial class Device
    {
        DateTime busyUntil;

        /// <summary>The longest time slowlba.txt gives an LBA in [lba, lba + count), 0 when none.</summary>
        int SlowMs(long lba, long count)
        {
            byte[] data = content.Get("slowlba.txt");
            int ms = 0;
            if (data == null) return 0;
            foreach (string line in Encoding.ASCII.GetString(data).Split('\n'))
            {
                string[] f = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 2) continue;
                long at = f[0].StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt64(f[0].Substring(2), 16) : long.Parse(f[0]);
                if (at >= lba && at < lba + count) ms = Math.Max(ms, int.Parse(f[1]));
            }
            return ms;
        }
    }
}
