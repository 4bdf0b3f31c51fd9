using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace TaskFile
{
    /// <summary>
    /// The task-file layer: ATA registers of the primary channel reached through the port driver,
    /// status polling with time-outs, PIO data phases of 256 words per sector and the key-sector
    /// exchange.
    /// </summary>
    public class Base
    {
        public enum DataTransfer { eNoTransfer = 0, eDATAIN = 1, eDataOut = 2 }

        public enum SCT_status { SCT_PASS, SCT_TIMEOUT }

        /// <summary>Bits of the status sector's StatusFlg1 (u32 at byte 34).</summary>
        public enum TestFlags : uint { eCmdTestEn = 0x00000001 }

        /// <summary>A task-file port and the value last read from it by taskFileReg.</summary>
        public class Register
        {
            public ushort PortAddr;
            public byte PortValue;
            Register(ushort addr) { PortAddr = addr; }

            public static Register FR = new Register(0x1F1);
            public static Register SC = new Register(0x1F2);
            public static Register SN = new Register(0x1F3);
            public static Register CL = new Register(0x1F4);
            public static Register CH = new Register(0x1F5);
            public static Register DH = new Register(0x1F6);
            public static Register CMD = new Register(0x1F7);
            /// <summary>Control block: alternate status on read, device control on write.</summary>
            public static Register RSTAT = new Register(0x3F6);
        }

        public static class iDent
        {
            public static string Lbas = "0";
            public static string Cap = "0";
        }

        const ushort DATA = 0x1F0;
        const int TimeOut = 1000;

        public static byte[] ReadBuffer;
        public static ushort[] KeySector = new ushort[256];
        public static int Device_Num = 0;

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);

        public static byte ReadPort(ushort addr)
        {
            return Drive.Port.Inp(addr);
        }

        public static void WritePort(ushort addr, byte value)
        {
            Drive.Port.Outp(addr, value);
        }

        /// <summary>Polls the alternate status until BSY clears or the time-out passes; returns the last status.</summary>
        static byte WaitNotBusy()
        {
            Stopwatch sw = Stopwatch.StartNew();
            byte status;
            while (((status = ReadPort(Register.RSTAT.PortAddr)) & 0x80) != 0 && sw.ElapsedMilliseconds < TimeOut)
                Thread.Sleep(1);
            return status;
        }

        /// <summary>Waits for DRQ; false when the drive ends without it (error) or stays busy.</summary>
        static bool WaitDRQ()
        {
            byte status = WaitNotBusy();
            return (status & 0x89) == 0x08;
        }

        public static void WriteTaskFile(byte fr, byte sc, byte sn, byte cl, byte ch, byte dh, byte cmd)
        {
            WritePort(Register.FR.PortAddr, fr);
            WritePort(Register.SC.PortAddr, sc);
            WritePort(Register.SN.PortAddr, sn);
            WritePort(Register.CL.PortAddr, cl);
            WritePort(Register.CH.PortAddr, ch);
            WritePort(Register.DH.PortAddr, dh);
            WritePort(Register.CMD.PortAddr, cmd);
        }

        public static void ATA(byte fr, byte sc, byte sn, byte cl, byte ch, byte dh, byte cmd)
        {
            ATA(fr, sc, sn, cl, ch, dh, cmd, DataTransfer.eNoTransfer, 0);
        }

        /// <summary>
        /// Writes FR, SC, SN, CL, CH, DH, then the command, and runs count sectors of data in the
        /// direction dt. A data-in replaces ReadBuffer with exactly the sectors that came back and
        /// leaves it as it was when none did.
        /// </summary>
        public static void ATA(byte fr, byte sc, byte sn, byte cl, byte ch, byte dh, byte cmd, DataTransfer dt, int count)
        {
            WriteTaskFile(fr, sc, sn, cl, ch, dh, cmd);
            if (dt == DataTransfer.eDATAIN)
            {
                byte[] data = ReadSectors(count);
                if (data != null) ReadBuffer = data;
            }
            else if (dt == DataTransfer.eDataOut)
            {
                WriteSectors(ReadBuffer, count);
            }
            WaitNotBusy();
            taskFileReg();
        }

        static byte[] ReadSectors(int count)
        {
            byte[] data = new byte[count * 512];
            int n = 0;
            for (; n < count && WaitDRQ(); n++)
            {
                for (int i = 0; i < 256; i++)
                {
                    ushort w = Drive.Port.InpW(DATA);
                    data[n * 512 + i * 2] = (byte)w;
                    data[n * 512 + i * 2 + 1] = (byte)(w >> 8);
                }
            }
            if (n == 0) return null;
            if (n < count) Array.Resize(ref data, n * 512);
            return data;
        }

        /// <summary>Sends count sectors from the start of data (zeros past its end); false if the drive stops asking.</summary>
        static bool WriteSectors(byte[] data, int count)
        {
            for (int n = 0; n < count; n++)
            {
                if (!WaitDRQ()) return false;
                for (int i = 0; i < 256; i++)
                {
                    int p = n * 512 + i * 2;
                    ushort w = 0;
                    if (data != null && p < data.Length) w = data[p];
                    if (data != null && p + 1 < data.Length) w |= (ushort)(data[p + 1] << 8);
                    Drive.Port.OutpW(DATA, w);
                }
            }
            return true;
        }

        /// <summary>Loads the 48-bit task file (lba little-endian, HOB bytes first) and issues cmd without waiting.</summary>
        public static void ATA_WriteLBA48(byte[] lba, int count, int feature, byte cmd)
        {
            WritePort(Register.FR.PortAddr, (byte)(feature >> 8));
            WritePort(Register.FR.PortAddr, (byte)feature);
            WritePort(Register.SC.PortAddr, (byte)(count >> 8));
            WritePort(Register.SC.PortAddr, (byte)count);
            WritePort(Register.SN.PortAddr, lba[3]);
            WritePort(Register.SN.PortAddr, lba[0]);
            WritePort(Register.CL.PortAddr, lba[4]);
            WritePort(Register.CL.PortAddr, lba[1]);
            WritePort(Register.CH.PortAddr, lba[5]);
            WritePort(Register.CH.PortAddr, lba[2]);
            WritePort(Register.DH.PortAddr, 0x40);
            WritePort(Register.CMD.PortAddr, cmd);
        }

        /// <summary>
        /// Sends KeySector by SMART WRITE LOG to logAddr, then, when dt asks for data, runs the data
        /// phase through the next log in the size in sectors the drive reports in SN:SC. Any end
        /// with ERR, or no answer, gives SCT_TIMEOUT.
        /// </summary>
        public static SCT_status SCT(byte feature, byte logAddr, DataTransfer dt)
        {
            SCT_status result = SCT_status.SCT_TIMEOUT;
            WriteTaskFile(feature, 1, logAddr, 0x4F, 0xC2, 0xA0, 0xB0);
            if (WaitDRQ())
            {
                foreach (ushort w in KeySector) Drive.Port.OutpW(DATA, w);
                if ((WaitNotBusy() & 0x81) == 0 && dt != DataTransfer.eNoTransfer)
                {
                    int sectors = ReadPort(Register.SN.PortAddr) << 8 | ReadPort(Register.SC.PortAddr);
                    byte[] data = new byte[sectors * 512];
                    bool ok = true;
                    for (int done = 0; ok && done < sectors; )
                    {
                        int n = Math.Min(255, sectors - done);
                        WriteTaskFile(dt == DataTransfer.eDATAIN ? (byte)0xD5 : (byte)0xD6, (byte)n, (byte)(logAddr + 1), 0x4F, 0xC2, 0xA0, 0xB0);
                        if (dt == DataTransfer.eDATAIN)
                        {
                            byte[] part = ReadSectors(n);
                            ok = part != null && part.Length == n * 512;
                            if (ok) Array.Copy(part, 0, data, done * 512, part.Length);
                        }
                        else
                        {
                            byte[] part = new byte[n * 512];
                            if (ReadBuffer != null) Array.Copy(ReadBuffer, done * 512, part, 0, Math.Max(0, Math.Min(part.Length, ReadBuffer.Length - done * 512)));
                            ok = WriteSectors(part, n);
                        }
                        WaitNotBusy();
                        done += n;
                    }
                    if (ok && sectors > 0 && dt == DataTransfer.eDATAIN) ReadBuffer = data;
                }
                if ((WaitNotBusy() & 0x81) == 0) result = SCT_status.SCT_PASS;
            }
            taskFileReg();
            return result;
        }

        /// <summary>PIO-writes one sector of words after DRQ and waits for completion.</summary>
        public static bool SCT_DATA(short[] words)
        {
            for (int i = 0; i < 256; i++) Drive.Port.OutpW(DATA, (ushort)(i < words.Length ? words[i] : 0));
            byte status = WaitNotBusy();
            taskFileReg();
            return (status & 0x81) == 0;
        }

        /// <summary>Reads every task-file register into Register.*.PortValue (CMD: status, FR: error).</summary>
        public static void taskFileReg()
        {
            foreach (Register r in new Register[] { Register.FR, Register.SC, Register.SN, Register.CL, Register.CH, Register.DH, Register.CMD, Register.RSTAT })
                r.PortValue = ReadPort(r.PortAddr);
        }

        public static bool ErrorBit()
        {
            return ErrorBit(ReadPort(Register.RSTAT.PortAddr));
        }

        public static bool ErrorBit(byte status)
        {
            return (status & 0x01) != 0;
        }

        public static bool BSY()
        {
            return (ReadPort(Register.RSTAT.PortAddr) & 0x80) != 0;
        }

        public static bool DRQ(byte status)
        {
            return (status & 0x08) != 0;
        }

        /// <summary>Abort bit of the error register as taskFileReg last read it.</summary>
        public static bool ABRT()
        {
            return (Register.FR.PortValue & 0x04) != 0;
        }

        /// <summary>The error register as eight entries, entry i = bit i (0 or 1).</summary>
        public static byte[] ErrorRegister()
        {
            byte value = ReadPort(Register.FR.PortAddr);
            byte[] bits = new byte[8];
            for (int i = 0; i < 8; i++) bits[i] = (byte)((value >> i) & 1);
            return bits;
        }

        /// <summary>SRST through device control, then waits until the drive is no longer busy.</summary>
        public static void SoftReset()
        {
            WritePort(Register.RSTAT.PortAddr, 0x06);
            Thread.Sleep(1);
            WritePort(Register.RSTAT.PortAddr, 0x02);
            WaitNotBusy();
        }

        public static bool DriverReady()
        {
            return Drive.Port.DriverOpen() && (ReadPort(Register.RSTAT.PortAddr) & 0xC0) == 0x40;
        }

        /// <summary>
        /// IDENTIFY DEVICE; fills iDent with the LBA count (words 100-103, or 60-61 without 48-bit
        /// support) and the capacity in decimal GB. 0 = ok.
        /// </summary>
        public static int Identify()
        {
            ReadBuffer = null;
            ATA(0, 0, 0, 0, 0, 0xA0, 0xEC, DataTransfer.eDATAIN, 1);
            Device_Num = 0;
            if (ReadBuffer == null || ErrorBit()) return -1;
            Device_Num = 1;
            ulong lbas = (ReadBuffer[167] & 0x04) != 0 ? BitConverter.ToUInt64(ReadBuffer, 200) & 0xFFFFFFFFFFFF : BitConverter.ToUInt32(ReadBuffer, 120);
            iDent.Lbas = lbas.ToString();
            iDent.Cap = (lbas * 512 / 1000000000).ToString();
            return 0;
        }
    }
}
