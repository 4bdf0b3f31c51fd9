// Stand-in for the drive firmware's flash ROM commands (action 24h): the serial flash is flash.bin;
// programming can only clear bits, as on a real flash, so an image is written over an erased one.
using System;

namespace Drive
{
    partial class Device
    {
        /// <summary>AC 24h: FC1 read, FC2 program, FC3 erase; p1:p2 byte offset, p3:p4 byte count (0 = to the end).</summary>
        Reply Flash(ushort[] k)
        {
            byte[] rom = content.Get("flash.bin");
            if (rom == null) return Reply.Fail(NoFile);
            int offset = k[2] | k[3] << 16, count = k[4] | k[5] << 16;
            if (count == 0) count = rom.Length - offset;
            if (offset < 0 || count <= 0 || offset + count > rom.Length) return Reply.Fail(BadRange);
            switch (k[1])
            {
                case 1:
                    byte[] part = new byte[count];
                    Array.Copy(rom, offset, part, 0, count);
                    return Reply.In(part);
                case 2:
                    return Reply.Out((count + 511) / 512, d =>
                    {
                        byte[] programmed = (byte[])rom.Clone();
                        for (int i = 0; i < count; i++) programmed[offset + i] &= d[i];
                        content.Put("flash.bin", programmed);
                        return Reply.Ok(0);
                    });
                case 3:
                    byte[] erased = (byte[])rom.Clone();
                    for (int i = 0; i < count; i++) erased[offset + i] = 0xFF;
                    content.Put("flash.bin", erased);
                    return Reply.Ok(0);
            }
            return Reply.Fail(BadFunction);
        }
    }
}
