// Stand-in for the drive firmware's vendor ("key sector") commands: the key sector arrives by SMART
// WRITE LOG to log BEh, the status sector is SMART READ LOG BEh, and a data phase runs through log
// BFh after the drive has put its size in sectors into SN:SC. Each action code has one handler.
using System;
using System.Collections.Generic;

namespace Drive
{
    /// <summary>What a vendor action answers: a result or a failure code, or a data phase to run first.</summary>
    class Reply
    {
        public bool Failed;
        public ushort Code;
        public byte[] DataIn;
        public int OutSectors;
        public Func<byte[], Reply> OnData;

        public static Reply Ok(ushort result) { return new Reply { Code = result }; }
        public static Reply Fail(ushort code) { return new Reply { Failed = true, Code = code }; }
        public static Reply In(byte[] data) { return new Reply { DataIn = Device.Sectors(data) }; }
        public static Reply Out(int sectors, Func<byte[], Reply> onData) { return new Reply { OutSectors = sectors, OnData = onData }; }
    }

    partial class Device
    {
        public const ushort BadAction = 0x3001, BadFunction = 0x3002, NoFile = 0x3003, FileExists = 0x3004, BadRange = 0x3005;

        static readonly Dictionary<int, Func<Device, ushort[], Reply>> actions = new Dictionary<int, Func<Device, ushort[], Reply>>
        {
            { 8, (d, k) => d.ResidentFile(k) },
            { 9, (d, k) => d.CheckFile(k) },
            { 25, (d, k) => d.ExecFile(k) },
            { 0x10, (d, k) => d.ExecDvt(k) },
            { 19, (d, k) => d.Memory(k) },
            { 20, (d, k) => d.Buffers(k) },
            { 28, (d, k) => d.Restart(k) },
            { 11, (d, k) => d.Tables(k) },
            { 12, (d, k) => d.Chs(k) },
            { 13, (d, k) => d.DriveTables(k) },
            { 24, (d, k) => d.Format(k) },
            { 0x24, (d, k) => d.Flash(k) },
            { 23, (d, k) => d.Servo(k) },
            { 14, (d, k) => d.Feature(k) },
            { 0x27, (d, k) => d.Depopulate(k) },
            { 0x30, (d, k) => d.FormatSelection(k) },
            { 21, (d, k) => d.LbaToChs(k) },
            { 22, (d, k) => d.ChsToLba(k) },
            { 27, (d, k) => d.SectorControl(k) },
        };

        Reply pending;
        byte[] pendingOut;
        int pendingPos;

        void WriteLog(byte log, byte count)
        {
            if (log == 0xBE && count == 1)
            {
                if (!vendorMode) Fail(VendorOff);
                else TakeOut(1, RunKeySector);
            }
            else if (log == 0xBF && pending != null && pending.OnData != null)
            {
                TakeOut(Math.Min(count == 0 ? 256 : count, pending.OutSectors - pendingPos / 512), d =>
                {
                    Array.Copy(d, 0, pendingOut, pendingPos, d.Length);
                    pendingPos += d.Length;
                    if (pendingPos == pendingOut.Length) Finish(pending.OnData(pendingOut));
                });
            }
            else if (log == 0xBF) Fail(NoData);
            else Abort(0x04);
        }

        void ReadLog(byte log, byte count)
        {
            if (log == 0xBE) SendIn(StatusSector(), d => { });
            else if (log == 0xBF && pending != null && pending.DataIn != null)
            {
                int n = Math.Min(count == 0 ? 256 : count, (pending.DataIn.Length - pendingPos) / 512);
                byte[] part = new byte[n * 512];
                Array.Copy(pending.DataIn, pendingPos, part, 0, part.Length);
                SendIn(part, d =>
                {
                    pendingPos += d.Length;
                    if (pendingPos == pending.DataIn.Length) Finish(Reply.Ok(pending.Code));
                });
            }
            else if (log == 0xBF) Fail(NoData);
            else Abort(0x04);
        }

        void RunKeySector(byte[] sector)
        {
            ushort[] k = new ushort[256];
            Buffer.BlockCopy(sector, 0, k, 0, 512);
            lastAction = k[0];
            Func<Device, ushort[], Reply> action;
            Finish(actions.TryGetValue(k[0], out action) ? action(this, k) : Reply.Fail(BadAction));
        }

        /// <summary>Ends a vendor action, or opens its data phase with the size in sectors in SN:SC.</summary>
        void Finish(Reply r)
        {
            pending = null;
            pendingPos = 0;
            if (r.Failed) { Fail(r.Code); return; }
            lastCode = 0;
            if (r.DataIn != null && r.DataIn.Length > 0)
            {
                pending = r;
                SetResult((ushort)(r.DataIn.Length / 512));
            }
            else if (r.OnData != null && r.OutSectors > 0)
            {
                pending = r;
                pendingOut = new byte[r.OutSectors * 512];
                SetResult((ushort)r.OutSectors);
            }
            else if (r.OnData != null) Finish(r.OnData(new byte[0]));
            else SetResult(r.Code);
        }

        /// <summary>The vendor status sector: StatusFlg1 @34, status @54, last action @404, extended error @406.</summary>
        byte[] StatusSector()
        {
            byte[] s = new byte[512];
            BitConverter.GetBytes(lastAction).CopyTo(s, 404);
            BitConverter.GetBytes(lastCode).CopyTo(s, 406);
            RunStatus(s);
            return s;
        }

        byte[] Module(int id, int copy)
        {
            return content.Get(Content.ModuleName(id, copy)) ?? content.Get(Content.ModuleName(id, 0));
        }

        void PutModule(int id, int copy, byte[] data)
        {
            content.Put(Content.ModuleName(id, copy), data);
        }

        Reply ReadPart(int id, int copy, int offset, int count)
        {
            byte[] m = Module(id, copy);
            if (m == null) return Reply.Fail(NoFile);
            m = Sectors(m);
            if (copy < 1 || copy > 2 || count == 0 || (offset + count) * 512 > m.Length) return Reply.Fail(BadRange);
            byte[] part = new byte[count * 512];
            Array.Copy(m, offset * 512, part, 0, part.Length);
            return Reply.In(part);
        }

        /// <summary>AC 8: resident modules, copy 1 and 2 (module_0xIIII.bin, or .copy1.bin/.copy2.bin where they differ).</summary>
        Reply ResidentFile(ushort[] k)
        {
            int id = k[2];
            byte[] m = Module(id, 1) ?? Module(id, 2);
            switch (k[1])
            {
                case 1:
                    return m == null ? Reply.Fail(NoFile) : Reply.In(m);
                case 2:
                    if (m == null) return Reply.Fail(NoFile);
                    return Reply.Out(Sectors(m).Length / 512, d => { PutModule(id, 1, d); PutModule(id, 2, d); return Reply.Ok(0); });
                case 5:
                    if (m != null) return Reply.Fail(FileExists);
                    if (k[7] == 0) return Reply.Fail(BadRange);
                    PutModule(id, 1, new byte[k[7] * 512]);
                    PutModule(id, 2, new byte[k[7] * 512]);
                    ListInDirectory(id, k[4], k[7]);
                    return Reply.Ok(0);
                case 6:
                    if (m == null) return Reply.Fail(NoFile);
                    for (int c = 0; c <= 2; c++) content.Remove(Content.ModuleName(id, c));
                    ListInDirectory(id, 0, 0);
                    return Reply.Ok(0);
                case 13:
                    return ReadPart(id, 1, k[3], k[7]);
                case 17:
                    return ReadPart(id, k[6], k[3], k[7]);
                case 18:
                    int copy = k[6], offset = k[3], count = k[7];
                    byte[] target = Module(id, copy);
                    if (target == null) return Reply.Fail(NoFile);
                    if (copy < 1 || copy > 2 || (offset + count) * 512 > Sectors(target).Length) return Reply.Fail(BadRange);
                    return Reply.Out(count, d =>
                    {
                        byte[] changed = (byte[])Sectors(target).Clone();
                        Array.Copy(d, 0, changed, offset * 512, d.Length);
                        PutModule(id, copy, changed);
                        return Reply.Ok(0);
                    });
            }
            return Reply.Fail(BadFunction);
        }

        /// <summary>
        /// Module 1, the directory (count at 48, 18-byte entries from 50: +0 attribute, +2 ID, +4 sectors,
        /// +6 size): drops the module's entry, then lists it again when it has sectors; the checksum is kept good.
        /// </summary>
        void ListInDirectory(int id, ushort attrib, int sectors)
        {
            byte[] dir = Module(1, 1);
            if (dir == null || dir.Length < 50) return;
            int count = BitConverter.ToInt16(dir, 48), kept = 0;
            byte[] changed = new byte[Math.Max(dir.Length, (50 + (count + 1) * 18 + 511) / 512 * 512)];
            Array.Copy(dir, changed, 50);
            for (int i = 0; i < count; i++)
            {
                if (BitConverter.ToUInt16(dir, 52 + i * 18) != id) Array.Copy(dir, 50 + i * 18, changed, 50 + kept++ * 18, 18);
            }
            if (sectors > 0)
            {
                int e = 50 + kept++ * 18;
                changed[e] = (byte)attrib;
                BitConverter.GetBytes((ushort)id).CopyTo(changed, e + 2);
                BitConverter.GetBytes((ushort)sectors).CopyTo(changed, e + 4);
                BitConverter.GetBytes(sectors * 512).CopyTo(changed, e + 6);
            }
            BitConverter.GetBytes((short)kept).CopyTo(changed, 48);
            BitConverter.GetBytes((ushort)(changed.Length / 512)).CopyTo(changed, 10);
            PutChecked(1, changed);
        }

        /// <summary>AC 9: checks both copies of module w1; SN = copy 1, SC = copy 2 (0 good, 1 bad header, 6 bad checksum).</summary>
        Reply CheckFile(ushort[] k)
        {
            int id = k[1];
            if (Module(id, 1) == null && Module(id, 2) == null) return Reply.Fail(NoFile);
            int[] res = new int[3];
            for (int c = 1; c <= 2; c++)
            {
                byte[] m = Module(id, c);
                if (m == null || m.Length < 16 || BitConverter.ToUInt32(m, 0) != 0x4C594F52 || BitConverter.ToUInt16(m, 8) != id) { res[c] = 1; continue; }
                uint sum = 0;
                for (int i = 0; i + 4 <= m.Length; i += 4) sum += BitConverter.ToUInt32(m, i);
                res[c] = sum == 0 ? 0 : 6;
            }
            return Reply.Ok((ushort)(res[1] << 8 | res[2]));
        }
    }
}
