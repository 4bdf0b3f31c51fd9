// Stand-in for the drive firmware's format actions (AC 24): formatting the reserved area from an
// image (it becomes module 0x35, the reserved tracks are blank), the format itself, and merging
// the G-list (module 0x34) into the P-list (module 0x33).
using System;

namespace Drive
{
    partial class Device
    {
        // Status polls a format keeps the drive busy for.
        const int FormatBusyPolls = 200;

        /// <summary>AC 24: FC1 format reserved area (p2 sectors of image out), FC2 format (p1 options), FC3 merge G into P.</summary>
        Reply Format(ushort[] k)
        {
            switch (k[1])
            {
                case 1:
                    if (k[3] == 0) return Reply.Fail(BadRange);
                    return Reply.Out(k[3], d =>
                    {
                        PutModule(0x35, 1, d);
                        PutModule(0x35, 2, d);
                        for (int head = 0; content.Get("physzones_" + head + ".bin") != null; head++)
                        {
                            byte[] z = content.Get("physzones_" + head + ".bin");
                            if (z.Length < 58 || z[2] == 0) continue;
                            for (int cyl = BitConverter.ToInt32(z, 50); cyl < 0; cyl++) content.Remove(TrackName(head, cyl));
                        }
                        busyPolls = FormatBusyPolls;
                        return Reply.Ok(0);
                    });
                case 2:
                    if (k[2] > 0x7F) return Reply.Fail(BadRange);
                    busyPolls = FormatBusyPolls;
                    return Reply.Ok(0);
                case 3:
                    return MergeGList();
            }
            return Reply.Fail(BadFunction);
        }

        /// <summary>A copy of a defect-list module (u32@0x30 count, 8-byte entries @0x34), or null.</summary>
        byte[] DefectList(int id)
        {
            byte[] m = Module(id, 1) ?? Module(id, 2);
            return m == null || m.Length < 0x34 ? null : (byte[])Sectors(m).Clone();
        }

        /// <summary>Stores both copies of a module with the header checksum (u32@12) made good again.</summary>
        void PutChecked(int id, byte[] m)
        {
            BitConverter.GetBytes(0u).CopyTo(m, 12);
            uint sum = 0;
            for (int i = 0; i + 4 <= m.Length; i += 4) sum += BitConverter.ToUInt32(m, i);
            BitConverter.GetBytes(0u - sum).CopyTo(m, 12);
            PutModule(id, 1, m);
            PutModule(id, 2, m);
        }

        /// <summary>Adds the G-list entries the P-list lacks to it, then empties the G-list.</summary>
        Reply MergeGList()
        {
            byte[] p = DefectList(0x33), g = DefectList(0x34);
            if (p == null || g == null) return Reply.Fail(NoFile);
            int pn = (int)BitConverter.ToUInt32(p, 0x30), gn = (int)BitConverter.ToUInt32(g, 0x30);
            if (0x34 + 8L * pn > p.Length || 0x34 + 8L * gn > g.Length) return Reply.Fail(BadRange);
            for (int i = 0; i < gn; i++)
            {
                ulong entry = BitConverter.ToUInt64(g, 0x34 + 8 * i);
                bool known = false;
                for (int j = 0; j < pn && !known; j++) known = BitConverter.ToUInt64(p, 0x34 + 8 * j) == entry;
                if (known) continue;
                if (0x34 + 8 * (pn + 1) > p.Length) return Reply.Fail(BadRange);
                BitConverter.GetBytes(entry).CopyTo(p, 0x34 + 8 * pn++);
            }
            BitConverter.GetBytes((uint)pn).CopyTo(p, 0x30);
            PutChecked(0x33, p);
            Array.Clear(g, 0x30, g.Length - 0x30);
            PutChecked(0x34, g);
            return Reply.Ok(0);
        }
    }
}
