using System;
using System.Threading;

namespace VerifySectors {
    /// <summary>
    /// Results for one block, filled in by VerifySectors at the slot given by its block counter.
    /// </summary>
    public struct VerifySectorsResult {
        // 操作延迟时间
        public int RespondTime;

        // 是否发生硬盘错误
        public bool Error;

        // 操作是否超时
        public bool TimeOut;

        // 操作开始的LBA值
        public long StartLBA;

        // 处理操作错误
        public bool Break;

        // 错误位
        public byte ErrorBit;

        // 剩余未扫描区域
        public long ReMaLBA;

        // 当错误时的LBA值
        public long ErrorLBA;
    }

    /// <summary>
    /// 对硬盘创建读扇区命令并返回结果集的机制
    /// 用于检测硬盘坏道与状态
    /// </summary>
    public class VerifySec {
        /// <summary>
        /// 线程终止事件
        /// </summary>
        public static AutoResetEvent autoResetEvent = null;

        /// <summary>
        /// 一个扇区组处理完成
        /// </summary>
        public static AutoResetEvent autoResetEvent_1 = null;

        /// <summary>
        /// 最后一组扇区
        /// </summary>
        public static bool last = false;

        /// <summary>
        /// 时间哨位
        /// </summary>
        public static int[] TimeLine = new int[6];

        /// <summary>
        /// 终止扫描工作
        /// </summary>
        public static bool Stop = false;

        /// <summary>
        /// 线程锁定
        /// </summary>
        public static object LockObject = new object();

        /// <summary>
        /// 继续扫描工作
        /// </summary>
        public static bool Continue = false;

        /// <summary>
        /// 在结果集数组中存储的位置
        /// </summary>
        public static int Index = 0;

        /// <summary>
        /// 返回的详细信息
        /// </summary>
        public static VerifySectorsResult[] VSR;

        /// <summary>
        /// 存储结果集
        /// </summary>
        public static VerifySectorsResult VSD = new VerifySectorsResult();

        /// <summary>
        /// 存储状态寄存器的值
        /// </summary>
        private static byte result = 0x51;

        /// <summary>
        /// 扫描选项
        /// </summary>
        public static ScanOption scanOption;

        /// <summary>
        /// 扫描选项
        /// </summary>
        public struct ScanOption {
            /// <summary>
            /// StartLBA moves forward by BlockSize after each command, so it always points at the
            /// next block to issue.
            /// </summary>
            public long StartLBA;
            public long EndLBA;
            public int BlockSize;
            public int TimeOut;
        }

        /// <summary>
        /// 在扫描期间
        /// 对要扫描的扇区集进行逐扇区循环
        /// 将扫描得到的结果存储到结果集中
        /// </summary>
        public static void VerifySectors() {
            // The lock is held for the whole scan, so a second caller blocks until this scan
            // returns before it resets the shared state.
            lock(LockObject) {
                // 初始化参数
                Index = 0;
                last = false;
                Stop = false;

                // 256个扇区为单位
                VSR = new VerifySectorsResult[256];
                // Runs in batches of 256 blocks, and each batch overwrites the VSR slots from 0;
                // only Stop or the last block ends the loop.
                for(; ; ) { // 无限循环
                    // 每个扇区组使用该变量计数循环
                    int index = 0;
                    Index = 0;

                    // 循环256次
                    for(; index < 256; index++) {
                        // While Continue is false the scan stays paused, polling every 200 ms;
                        // Stop is honoured here even while paused.
                        do { // 循环等待
                            Thread.Sleep(200);
                            if(Stop) {
                                autoResetEvent.Set();
                                return; // 退出
                            }
                        } while(!Continue);

                        // 处理数据
                        VSR[index].Error = false;

                        // 超时标志
                        VSR[index].TimeOut = false;

                        // If no more than BlockSize sectors remain, this command is shortened to the
                        // remainder (232 in the example below) and becomes the final block.
                        if(scanOption.EndLBA - scanOption.StartLBA <= scanOption.BlockSize) {
                            scanOption.BlockSize = (int) (scanOption.EndLBA - scanOption.StartLBA);
                            last = true;
                        }

                        // 将LBA地址转换为6字节地址
                        byte[] data = SplitLBA(scanOption.StartLBA);

                        // 状态寄存器默认值
                        result = 0x51;

                        // 操作之前的时间
                        DateTime dt = DateTime.Now;

                        // 根据指定的扇区数读取地址
                        TaskFile.Base.ATA_WriteLBA48(data, scanOption.BlockSize, 0, 0x42);

                        // 记录起始值
                        VSR[index].StartLBA = scanOption.StartLBA;
                        // Remaining count example: StartLBA 0, EndLBA 1000, BlockSize 256 gives
                        // 744, then 488, then 232 after the third block.
                        scanOption.StartLBA += scanOption.BlockSize;
                        VSR[index].ReMaLBA = scanOption.EndLBA - scanOption.StartLBA;
                        for(; ; ) { // 等待
                            // 读取状态寄存器值
                            result = TaskFile.Base.ReadPort(TaskFile.Base.Register.RSTAT.PortAddr);
                            // 0x50 and 0x51 are the two completion values; they differ only in bit
                            // 0, which marks an error.
                            if(result == 0x50 || result == 0x51) {
                                if(result == 0x51)
                                // 保存错误详情
                                {
                                    VSR[index].ErrorBit = (byte) ATA_ErrorRegister_Bit();// 错误位
                                    VSR[index].ErrorLBA = ATA_GetLBAs();
                                    // Marked last, so a slot marked Error holds its details.
                                    VSR[index].Error = true;
                                }

                                // 记录操作延迟时间
                                VSR[index].RespondTime = (int) (DateTime.Now - dt).TotalMilliseconds;
                                break;
                            }

                            // 当长时间硬盘不响应时的安全性操作
                            VSR[index].RespondTime = (int) (DateTime.Now - dt).TotalMilliseconds;
                            // TimeOut is compared in milliseconds, the same unit as RespondTime.
                            if(VSR[index].RespondTime > scanOption.TimeOut) {
                                VSR[index].TimeOut = true;
                                break;
                            }
                        }

                        // Once the block has finished, its slot is published and the waiting thread
                        // signalled once; after the last block Stop is set before that signal.
                        Index = index;

                        // 根据标志终止操作
                        if(Stop || last) {
                            Stop = true;
                            autoResetEvent.Set();
                            return;
                        }
                        autoResetEvent.Set();
                    }
                }
            }
        }

        /// <summary>
        /// 将LBA值拆分为6个字节地址
        /// </summary>
        public static byte[] SplitLBA(long LBA) {
            // Bytes are little-endian, so 0x0102 gives 02 01 00 00 00 00; bits above 48 are
            // dropped.
            byte[] addr = new byte[6];
            for(int index = 0; index < 6; index++) {
                addr[index] = (byte) LBA;
                LBA >>= 8;
            }
            return addr;
        }

        /// <summary>
        /// 返回错误比特位
        /// </summary>
        public static int ATA_ErrorRegister_Bit() {
            // Gives the index of the first element equal to 1; if none is set it gives 0, the same
            // as a set bit 0.
            byte[] result = TaskFile.Base.ErrorRegister();
            int bit = 0;
            int index = 0;

            // 循环检查错误
            for(; index < 8; index++) {
                if(result[index] == 0x1) {
                    bit = index;
                    break;
                }
            }

            return bit;
        }

        /// <summary>
        /// 获取当前LBA值
        /// </summary>
        public static long ATA_GetLBAs() {
            long lba = 0;
            byte[] LBAs = new byte[6];
            // The first three reads fill the low bytes 5..3; after 0x80 is written, the same
            // registers are read again for bytes 2..0.
            LBAs[5] = TaskFile.Base.ReadPort(TaskFile.Base.Register.SN.PortAddr);
            LBAs[4] = TaskFile.Base.ReadPort(TaskFile.Base.Register.CL.PortAddr);
            LBAs[3] = TaskFile.Base.ReadPort(TaskFile.Base.Register.CH.PortAddr);
            TaskFile.Base.WritePort(TaskFile.Base.Register.RSTAT.PortAddr, 0x80);
            LBAs[2] = TaskFile.Base.ReadPort(TaskFile.Base.Register.SN.PortAddr);
            LBAs[1] = TaskFile.Base.ReadPort(TaskFile.Base.Register.CL.PortAddr);
            LBAs[0] = TaskFile.Base.ReadPort(TaskFile.Base.Register.CH.PortAddr);

            // 合成为一个LBA值
            for(int i = 0; i < 5; i++) {
                lba += LBAs[i];
                lba <<= 8;
            }
            return lba + LBAs[5];
        }
    }
}
