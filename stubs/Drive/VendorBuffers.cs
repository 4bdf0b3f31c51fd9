// Stand-in for the drive firmware's buffer access (action 20): one buffer per kind, named by its
// function pair (odd = read, even = write): buffer_<read fc>_<write fc>.bin in hex, e.g.
// buffer_21_22.bin. The permanent overlay (7/8) starts as module 0x11 and takes only an image of it.
using System;

namespace Drive
{
    partial class Device
    {
        public const ushort NotOverlay = 0x3021, OverlayLoaded = 0x3041;

        /// <summary>AC 20: p1/p2 = start sector, p3/p4 = sectors; reads give what the buffer holds, writes change it.</summary>
        Reply Buffers(ushort[] k)
        {
            int fc = k[1], read = (fc & 1) != 0 ? fc : fc - 1;
            long start = k[2] | (long)k[3] << 16, count = k[4] | (long)k[5] << 16;
            string name = "buffer_" + read.ToString("X2") + "_" + (read + 1).ToString("X2") + ".bin";
            byte[] buf = content.Get(name);
            if (buf == null && read == 7) buf = Module(0x11, 0);
            if (fc == 0) return Reply.Fail(BadFunction);
            if (count == 0) return Reply.Fail(BadRange);
            if (fc == read)
            {
                if (buf == null) return Reply.Fail(NoFile);
                buf = Sectors(buf);
                if ((start + count) * 512 > buf.Length) return Reply.Fail(BadRange);
                byte[] part = new byte[count * 512];
                Array.Copy(buf, start * 512, part, 0, part.Length);
                return Reply.In(part);
            }
            return Reply.Out((int)count, d =>
            {
                if (fc == 8 && (BitConverter.ToUInt32(d, 0) != 0x4C594F52 || BitConverter.ToUInt16(d, 8) != 0x11)) return Reply.Fail(NotOverlay);
                byte[] changed = new byte[Math.Max(buf == null ? 0 : Sectors(buf).Length, (start + count) * 512)];
                if (buf != null) Array.Copy(buf, changed, buf.Length);
                Array.Copy(d, 0, changed, start * 512, d.Length);
                content.Put(name, changed);
                return Reply.Ok(fc == 8 ? OverlayLoaded : (ushort)0);
            });
        }
    }
}
