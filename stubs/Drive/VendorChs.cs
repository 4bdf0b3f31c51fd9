// Stand-in for the drive firmware's cylinder/head/sector access (AC 12): a track is
// track_<head>_<cylinder>.bin (signed decimal cylinder, so reserved tracks read track_0_-16.bin);
// sectors never written read as zeros. A track exists where physzones_<head>.bin has a zone for it.
using System;

namespace Drive
{
    partial class Device
    {
        /// <summary>Sectors per track of a cylinder of a head from its physical zone table (zone i at 50+18i: i32 first, i32 last, ..., u16 SPT at +16); 0 when none.</summary>
        int TrackSectors(int head, int cyl)
        {
            byte[] z = content.Get("physzones_" + head + ".bin");
            if (z == null || z.Length < 50) return 0;
            for (int i = 0; i < z[2] && 50 + 18 * i + 18 <= z.Length; i++)
            {
                int at = 50 + 18 * i;
                if (cyl >= BitConverter.ToInt32(z, at) && cyl <= BitConverter.ToInt32(z, at + 4)) return BitConverter.ToUInt16(z, at + 16);
            }
            return 0;
        }

        static string TrackName(int head, int cyl)
        {
            return "track_" + head + "_" + cyl + ".bin";
        }

        /// <summary>AC 12: FC1/5 read, FC2/6 write (with/without relocation, alike here); p1/p2 cylinder, p3 head, p4 first sector (1-based), p5/p6 count.</summary>
        Reply Chs(ushort[] k)
        {
            int cyl = k[2] | k[3] << 16, head = k[4], sector = k[5], count = k[6] | k[7] << 16;
            int spt = TrackSectors(head, cyl);
            if (k[1] != 1 && k[1] != 2 && k[1] != 5 && k[1] != 6) return Reply.Fail(BadFunction);
            if (spt == 0 || sector < 1 || count < 1 || sector - 1 + count > spt) return Reply.Fail(BadRange);
            string name = TrackName(head, cyl);
            byte[] track = new byte[spt * 512];
            byte[] old = content.Get(name);
            if (old != null) Array.Copy(old, track, Math.Min(old.Length, track.Length));
            if (k[1] == 1 || k[1] == 5)
            {
                byte[] part = new byte[count * 512];
                Array.Copy(track, (sector - 1) * 512, part, 0, part.Length);
                return Reply.In(part);
            }
            return Reply.Out(count, d =>
            {
                Array.Copy(d, 0, track, (sector - 1) * 512, d.Length);
                content.Put(name, track);
                return Reply.Ok(0);
            });
        }
    }
}
