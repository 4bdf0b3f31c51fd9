// Stand-in for the hard drive on the primary ATA channel: a device state machine answering the
// register protocol (task file with HOB, status BSY/DRDY/DRQ/ERR, error register, PIO data phases
// of 256 words per sector, SRST through device control) and the plain ATA commands. Vendor key
// sectors go to Vendor.
using System;

namespace Drive
{
    partial class Device
    {
        public const ushort VendorOff = 12310, NoData = 0x3006;

        internal readonly Content content;
        // Index = port - 0x1F0; prev holds what was written before (the HOB bytes).
        readonly byte[] cur = new byte[6], prev = new byte[6];
        byte dh, status, error, devctl;
        int busyPolls;
        byte[] xfer;
        int xferPos;
        bool xferOut;
        Action<byte[]> xferDone;
        internal bool vendorMode, smart = true;
        DateTime selfTestStart;
        int selfTestSeconds = -1;
        internal ushort lastAction, lastCode;

        public Device(Content content)
        {
            this.content = content;
            Reset();
        }

        void Reset()
        {
            status = 0x50;
            error = 0x01;
            cur[2] = 1; cur[3] = 1; cur[4] = 0; cur[5] = 0;
            dh = 0;
            xfer = null;
            pending = null;
        }

        public byte Read(ushort port)
        {
            switch (port)
            {
                case 0x1F1: return error;
                case 0x1F2: case 0x1F3: case 0x1F4: case 0x1F5:
                    return (devctl & 0x80) != 0 ? prev[port - 0x1F0] : cur[port - 0x1F0];
                case 0x1F6: return dh;
                case 0x1F7: case 0x3F6:
                    if ((devctl & 0x04) != 0) return 0x80;
                    if (busyPolls > 0) { busyPolls--; return 0xD0; }
                    if (DateTime.Now < busyUntil) return 0xD0;
                    return status;
            }
            return 0xFF;
        }

        public void Write(ushort port, byte value)
        {
            switch (port)
            {
                case 0x1F1: case 0x1F2: case 0x1F3: case 0x1F4: case 0x1F5:
                    prev[port - 0x1F0] = cur[port - 0x1F0];
                    cur[port - 0x1F0] = value;
                    devctl &= 0x7F;
                    break;
                case 0x1F6: dh = value; break;
                case 0x1F7:
                    if ((devctl & 0x04) == 0 && busyPolls == 0 && DateTime.Now >= busyUntil) Command(value);
                    break;
                case 0x3F6:
                    if ((devctl & 0x04) != 0 && (value & 0x04) == 0)
                    {
                        Reset();
                        busyPolls = 1;
                    }
                    devctl = value;
                    break;
            }
        }

        public ushort ReadData()
        {
            if (xfer == null || xferOut) return 0;
            ushort w = (ushort)(xfer[xferPos] | xfer[xferPos + 1] << 8);
            xferPos += 2;
            if (xferPos == xfer.Length) EndTransfer();
            return w;
        }

        public void WriteData(ushort w)
        {
            if (xfer == null || !xferOut) return;
            xfer[xferPos++] = (byte)w;
            xfer[xferPos++] = (byte)(w >> 8);
            if (xferPos == xfer.Length) EndTransfer();
        }

        void EndTransfer()
        {
            byte[] data = xfer;
            xfer = null;
            status = 0x50;
            xferDone(data);
        }

        void SendIn(byte[] data, Action<byte[]> done)
        {
            xfer = Sectors(data);
            xferPos = 0;
            xferOut = false;
            xferDone = done;
            status = 0x58;
        }

        void TakeOut(int sectors, Action<byte[]> done)
        {
            xfer = new byte[sectors * 512];
            xferPos = 0;
            xferOut = true;
            xferDone = done;
            status = 0x58;
        }

        void Abort(byte err)
        {
            error = err;
            status = 0x51;
        }

        /// <summary>Key-sector failure: ABRT with the extended code in SN:SC.</summary>
        void Fail(ushort code)
        {
            lastCode = code;
            SetResult(code);
            Abort(0x04);
        }

        void SetResult(ushort value)
        {
            cur[2] = (byte)value;
            cur[3] = (byte)(value >> 8);
        }

        internal static byte[] Sectors(byte[] data)
        {
            if (data.Length % 512 == 0) return data;
            byte[] padded = new byte[(data.Length / 512 + 1) * 512];
            Array.Copy(data, padded, data.Length);
            return padded;
        }

        void Command(byte cmd)
        {
            error = 0;
            xfer = null;
            status = 0x50;
            if (cmd != 0xB0 || (cur[3] != 0xBF)) pending = null;
            switch (cmd)
            {
                case 0xEC:
                    byte[] id = content.Get("identify.bin");
                    if (id == null) Abort(0x04); else SendIn(id, d => { });
                    break;
                case 0xB0: Smart(); break;
                case 0x80:
                    if ((cur[1] == 'E' || cur[1] == 'D') && cur[2] == 0x0B && cur[4] == 'D' && cur[5] == 'W') vendorMode = cur[1] == 'E';
                    else Abort(0x04);
                    break;
                case 0x42: VerifyExt(); break;
                default: Abort(0x04); break;
            }
        }

        /// <summary>LBA count from IDENTIFY words 100-103 (or 60-61 without 48-bit support); -1 without identify.bin.</summary>
        long Capacity()
        {
            byte[] id = content.Get("identify.bin");
            if (id == null || id.Length < 512) return -1;
            if ((id[167] & 0x04) != 0) return (long)(BitConverter.ToUInt64(id, 200) & 0xFFFFFFFFFFFF);
            return BitConverter.ToUInt32(id, 120);
        }

        /// <summary>READ VERIFY EXT: busy for one status poll (or as long as slowlba.txt says), then done, or UNC/IDNF with the first failing LBA.</summary>
        void VerifyExt()
        {
            long lba = 0;
            for (int i = 5; i >= 3; i--) lba = lba << 8 | prev[i];
            for (int i = 5; i >= 3; i--) lba = lba << 8 | cur[i];
            long count = prev[2] << 8 | cur[2];
            if (count == 0) count = 65536;
            long fail = long.MaxValue;
            byte err = 0;
            foreach (long bad in content.Numbers("badlba.txt"))
                if (bad >= lba && bad < lba + count && bad < fail) { fail = bad; err = 0x40; }
            long cap = Capacity();
            if (cap >= 0 && lba + count > cap && Math.Max(lba, cap) < fail) { fail = Math.Max(lba, cap); err = 0x10; }
            if (err != 0)
            {
                for (int i = 3; i <= 5; i++)
                {
                    cur[i] = (byte)(fail >> (8 * (i - 3)));
                    prev[i] = (byte)(fail >> (8 * i));
                }
                Abort(err);
            }
            busyPolls = 1;
            busyUntil = DateTime.Now.AddMilliseconds(SlowMs(lba, count));
        }

        void Smart()
        {
            byte fr = cur[1];
            if (cur[4] != 0x4F || cur[5] != 0xC2 || (!smart && fr != 0xD8 && fr != 0xD5 && fr != 0xD6)) { Abort(0x04); return; }
            switch (fr)
            {
                case 0xD8: smart = true; break;
                case 0xD9: smart = false; break;
                case 0xD2: break;
                case 0xD0: SmartData(); break;
                case 0xD1:
                    byte[] t = content.Get("thresholds.bin");
                    if (t == null) Abort(0x04); else SendIn(t, d => { });
                    break;
                case 0xDA: ReturnStatus(); break;
                case 0xD4:
                    byte[] s = content.Get("smart.bin");
                    if (cur[3] != 0x01 || s == null) { Abort(0x04); break; }
                    selfTestStart = DateTime.Now;
                    selfTestSeconds = BitConverter.ToUInt16(Sectors(s), 364);
                    break;
                case 0xD5: ReadLog(cur[3], cur[2]); break;
                case 0xD6: WriteLog(cur[3], cur[2]); break;
                default: Abort(0x04); break;
            }
        }

        /// <summary>smart.bin with the self-test byte 363 and the checksum byte 511 brought up to date.</summary>
        void SmartData()
        {
            byte[] s = content.Get("smart.bin");
            if (s == null) { Abort(0x04); return; }
            s = (byte[])Sectors(s).Clone();
            if (selfTestSeconds >= 0)
            {
                double left = selfTestSeconds - (DateTime.Now - selfTestStart).TotalSeconds;
                s[363] = left <= 0 ? (byte)0 : (byte)(0xF0 | Math.Min(9, Math.Max(1, (int)Math.Ceiling(left * 10 / Math.Max(1, selfTestSeconds)))));
            }
            byte sum = 0;
            for (int i = 0; i < 511; i++) sum += s[i];
            s[511] = (byte)(0x100 - sum);
            SendIn(s, d => { });
        }

        /// <summary>RETURN STATUS: F4h/2Ch in CL/CH when an attribute value is at or below its threshold.</summary>
        void ReturnStatus()
        {
            byte[] s = content.Get("smart.bin"), t = content.Get("thresholds.bin");
            if (s == null || t == null) { Abort(0x04); return; }
            bool exceeded = false;
            for (int a = 2; a + 4 < s.Length && a < 362; a += 12)
                for (int b = 2; b + 1 < t.Length && b < 362 && s[a] != 0; b += 12)
                    if (t[b] == s[a] && t[b + 1] != 0 && s[a + 3] <= t[b + 1]) exceeded = true;
            cur[4] = exceeded ? (byte)0xF4 : (byte)0x4F;
            cur[5] = exceeded ? (byte)0x2C : (byte)0xC2;
        }
    }
}
