// Stand-in for the drive firmware's address translation (actions 15h LBA to CHS, 16h CHS to LBA)
// and sector control (1Bh). Both translations follow the logical zone table zones.bin: zone z at
// 96+28z holds its first and last LBA and the sectors per track of each head; its cylinders hold
// every head's track in turn, and cylinders are counted on from zone 0. Sectors are 1-based.
using System;

namespace Drive
{
    partial class Device
    {
        /// <summary>The zone table's zones as first LBA, last LBA, first cylinder, cylinders and sectors per track of each head.</summary>
        struct Zone { public long First, Last, FirstCyl, Cyls, PerCyl; public int[] Spt; }

        Zone[] Zones()
        {
            byte[] t = content.Get("zones.bin");
            if (t == null || t.Length < 96) return null;
            int heads = Math.Min(8, (int)BitConverter.ToInt16(t, 4));
            Zone[] zones = new Zone[t[2]];
            long cyl = 0;
            for (int z = 0; z < zones.Length && 96 + 28 * z + 28 <= t.Length; z++)
            {
                int at = 96 + 28 * z;
                Zone zn = new Zone { First = BitConverter.ToInt64(t, at) & 0xFFFFFFFFFFFF, Spt = new int[heads], FirstCyl = cyl };
                zn.Last = BitConverter.ToInt64(t, at + 6) & 0xFFFFFFFFFFFF;
                for (int h = 0; h < heads; h++) zn.PerCyl += zn.Spt[h] = BitConverter.ToInt16(t, at + 12 + 2 * h);
                zn.Cyls = zn.PerCyl == 0 ? 0 : (zn.Last - zn.First + zn.PerCyl) / zn.PerCyl;
                cyl += zn.Cyls;
                zones[z] = zn;
            }
            return zones;
        }

        /// <summary>AC 15h: w1..w3 = LBA; in, the LBATOCHS record (48-bit cyl@4, head@10, sector@12, zone@16, PSN@20, size@22).</summary>
        Reply LbaToChs(ushort[] k)
        {
            Zone[] zones = Zones();
            if (zones == null) return Reply.Fail(NoFile);
            long lba = k[1] | (long)k[2] << 16 | (long)k[3] << 32;
            for (int z = 0; z < zones.Length; z++)
            {
                Zone zn = zones[z];
                if (zn.PerCyl == 0 || lba < zn.First || lba > zn.Last) continue;
                long r = (lba - zn.First) % zn.PerCyl;
                int h = 0;
                while (r >= zn.Spt[h]) r -= zn.Spt[h++];
                byte[] a = new byte[512];
                BitConverter.GetBytes((ushort)1).CopyTo(a, 0);
                BitConverter.GetBytes((uint)(zn.FirstCyl + (lba - zn.First) / zn.PerCyl)).CopyTo(a, 4);
                BitConverter.GetBytes((ushort)h).CopyTo(a, 10);
                BitConverter.GetBytes((ushort)(r + 1)).CopyTo(a, 12);
                BitConverter.GetBytes((ushort)z).CopyTo(a, 16);
                BitConverter.GetBytes((ushort)r).CopyTo(a, 20);
                BitConverter.GetBytes((ushort)512).CopyTo(a, 22);
                return Reply.In(a);
            }
            return Reply.Fail(BadRange);
        }

        /// <summary>AC 16h: w1:w2 = cylinder, w3 = head, w4 = sector; in, version 1 and the 48-bit LBA at 2.</summary>
        Reply ChsToLba(ushort[] k)
        {
            Zone[] zones = Zones();
            if (zones == null) return Reply.Fail(NoFile);
            long cyl = k[1] | (long)k[2] << 16;
            int head = k[3], sector = k[4];
            foreach (Zone zn in zones)
            {
                if (cyl < zn.FirstCyl || cyl >= zn.FirstCyl + zn.Cyls) continue;
                if (head >= zn.Spt.Length || sector < 1 || sector > zn.Spt[head]) break;
                long lba = zn.First + (cyl - zn.FirstCyl) * zn.PerCyl + sector - 1;
                for (int h = 0; h < head; h++) lba += zn.Spt[h];
                if (lba > zn.Last) break;
                byte[] a = new byte[512];
                a[0] = 1;
                Array.Copy(BitConverter.GetBytes(lba), 0, a, 2, 6);
                return Reply.In(a);
            }
            return Reply.Fail(BadRange);
        }

        /// <summary>AC 1Bh: FC 0Fh verifies LBAs p1..p3 to p4..p6; it fails on a badlba.txt LBA, past the end or while spun down.</summary>
        Reply SectorControl(ushort[] k)
        {
            if (k[1] != 0x0F) return Reply.Fail(BadFunction);
            long start = k[2] | (long)k[3] << 16 | (long)k[4] << 32, end = k[5] | (long)k[6] << 16 | (long)k[7] << 32;
            if (spunDown) return Reply.Fail(SpunDown);
            if (end < start || (Capacity() >= 0 && end >= Capacity())) return Reply.Fail(BadRange);
            foreach (long bad in content.Numbers("badlba.txt"))
                if (bad >= start && bad <= end) return Reply.Fail(SectorFailed);
            return Reply.Ok(0);
        }
    }
}
