// Stand-in for the drive firmware's memory access (action 19): the controller's address space is
// memory.bin (address 0 = its first byte); reads come from it, writes change the drive's copy.
using System;

namespace Drive
{
    partial class Device
    {
        /// <summary>AC 19: FC1 reads p3/p4 bytes at address p1/p2 (rounded up to whole sectors), FC2 writes them.</summary>
        Reply Memory(ushort[] k)
        {
            byte[] mem = content.Get("memory.bin");
            long address = k[2] | (long)k[3] << 16, count = k[4] | (long)k[5] << 16;
            if (k[1] != 1 && k[1] != 2) return Reply.Fail(BadFunction);
            if (mem == null) return Reply.Fail(NoFile);
            if (count == 0 || address + count > mem.Length) return Reply.Fail(BadRange);
            if (k[1] == 1)
            {
                byte[] part = new byte[count];
                Array.Copy(mem, address, part, 0, count);
                return Reply.In(part);
            }
            return Reply.Out((int)((count + 511) / 512), d =>
            {
                byte[] changed = (byte[])mem.Clone();
                Array.Copy(d, 0, changed, address, count);
                content.Put("memory.bin", changed);
                return Reply.Ok(0);
            });
        }
    }
}
