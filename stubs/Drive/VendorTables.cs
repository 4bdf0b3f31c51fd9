// Stand-in for the drive firmware's table actions: AC 11 memory tables (table_<id>.bin; tables
// 101-132 as long as module 0x40 says) and static files (static file N is module N), AC 13 drive
// tables (drivetable.bin, zones.bin, physzones_<head>.bin).
using System;

namespace Drive
{
    partial class Device
    {
        /// <summary>AC 11: FC1/2 read/write table p1, FC4/5 read/write static file p1; p2 = byte offset, p3 = byte count (0 = to the end).</summary>
        Reply Tables(ushort[] k)
        {
            int id = k[2], offset = k[3], count = k[4];
            switch (k[1])
            {
                case 1: return ReadBytes(Table(id), offset, count);
                case 2: return WriteBytes(Table(id), offset, count, d => content.Put("table_" + id + ".bin", d));
                case 4: return ReadBytes(Module(id, 1) ?? Module(id, 2), offset, count);
                case 5: return WriteBytes(Module(id, 1) ?? Module(id, 2), offset, count, d => { PutModule(id, 1, d); PutModule(id, 2, d); });
            }
            return Reply.Fail(BadFunction);
        }

        /// <summary>A memory table; tables 101-132 have the length their entry in module 0x40 gives (u16 at u16@30 + 4(id-101) + 2).</summary>
        byte[] Table(int id)
        {
            byte[] t = content.Get("table_" + id + ".bin");
            byte[] lengths = Module(0x40, 1);
            if (t == null || id < 101 || id > 132 || lengths == null || lengths.Length < 32) return t;
            int at = BitConverter.ToUInt16(lengths, 30) + (id - 101) * 4 + 2;
            if (at + 2 > lengths.Length) return t;
            byte[] sized = new byte[BitConverter.ToUInt16(lengths, at)];
            Array.Copy(t, sized, Math.Min(t.Length, sized.Length));
            return sized;
        }

        static Reply ReadBytes(byte[] data, int offset, int count)
        {
            if (data == null) return Reply.Fail(NoFile);
            if (count == 0) count = data.Length - offset;
            if (count <= 0 || offset + count > data.Length) return Reply.Fail(BadRange);
            byte[] part = new byte[count];
            Array.Copy(data, offset, part, 0, count);
            return Reply.In(part);
        }

        /// <summary>Takes ceil(count/512) sectors and puts their first count bytes at offset (the object grows if needed).</summary>
        static Reply WriteBytes(byte[] data, int offset, int count, Action<byte[]> put)
        {
            if (data == null) return Reply.Fail(NoFile);
            if (count == 0) count = data.Length - offset;
            if (count <= 0) return Reply.Fail(BadRange);
            return Reply.Out((count + 511) / 512, d =>
            {
                byte[] changed = new byte[Math.Max(data.Length, offset + count)];
                Array.Copy(data, changed, data.Length);
                Array.Copy(d, 0, changed, offset, count);
                put(changed);
                return Reply.Ok(0);
            });
        }

        /// <summary>AC 13: FC1 drive table, FC5 logical zone table, FC13 physical zone table of head p1.</summary>
        Reply DriveTables(ushort[] k)
        {
            string name = k[1] == 1 ? "drivetable.bin" : k[1] == 5 ? "zones.bin" : k[1] == 13 ? "physzones_" + k[2] + ".bin" : null;
            if (name == null) return Reply.Fail(BadFunction);
            byte[] t = content.Get(name);
            return t == null ? Reply.Fail(NoFile) : Reply.In(t);
        }
    }
}
