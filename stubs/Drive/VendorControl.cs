// Stand-in for the drive firmware's servo (action 17h), feature control (0Eh) and head
// depopulation (27h) commands. A feature's value is feature_<code>.txt until a set changes it;
// the destroke (feature 22) changes the LBA count IDENTIFY reports.
using System;

namespace Drive
{
    partial class Device
    {
        public const ushort SpunDown = 0x3020, SectorFailed = 0x3021;
        const int DestrokeFeature = 22;

        bool spunDown;
        long nativeLbas = -1;

        /// <summary>AC 17h: FC1 spin up, FC2 spin down.</summary>
        Reply Servo(ushort[] k)
        {
            switch (k[1])
            {
                case 1: spunDown = false; return Reply.Ok(0);
                case 2: spunDown = true; return Reply.Ok(0);
            }
            return Reply.Fail(BadFunction);
        }

        /// <summary>AC 0Eh: FC1 set feature p1 to p2 (destroke: LBA count p2:p3, 0 = native), FC2 read it into SN:SC.</summary>
        Reply Feature(ushort[] k)
        {
            string name = "feature_" + k[2] + ".txt";
            if (k[1] == 2)
            {
                var value = content.Numbers(name);
                return value.Count == 0 ? Reply.Fail(NoFile) : Reply.Ok((ushort)value[0]);
            }
            if (k[1] != 1) return Reply.Fail(BadFunction);
            if (k[2] == DestrokeFeature) return Destroke(k[3] | (long)k[4] << 16);
            content.Put(name, System.Text.Encoding.ASCII.GetBytes(k[3].ToString()));
            return Reply.Ok(0);
        }

        /// <summary>Sets IDENTIFY's LBA count (words 60-61 and 100-103) to lbas, or back to the native count for 0.</summary>
        Reply Destroke(long lbas)
        {
            if (Capacity() < 0) return Reply.Fail(NoFile);
            if (nativeLbas < 0) nativeLbas = Capacity();
            if (lbas == 0) lbas = nativeLbas;
            if (lbas > nativeLbas) return Reply.Fail(BadRange);
            byte[] id = (byte[])Sectors(content.Get("identify.bin")).Clone();
            BitConverter.GetBytes((uint)Math.Min(lbas, 0x0FFFFFFF)).CopyTo(id, 120);
            BitConverter.GetBytes((ulong)lbas).CopyTo(id, 200);
            content.Put("identify.bin", id);
            return Reply.Ok(0);
        }

        /// <summary>AC 27h FC1: clears head p1's bit in module 0Ah's head mask (byte 35; byte 34 = heads).</summary>
        Reply Depopulate(ushort[] k)
        {
            if (k[1] != 1) return Reply.Fail(BadFunction);
            byte[] m = Module(0x0A, 1);
            if (m == null) return Reply.Fail(NoFile);
            if (k[2] >= m[34] || k[2] > 7) return Reply.Fail(BadRange);
            m = (byte[])Sectors(m).Clone();
            m[35] &= (byte)~(1 << k[2]);
            PutChecked(0x0A, m);
            return Reply.Ok(0);
        }
    }
}
