/*
 * Decodes calibration results for up to eight heads from the shared TaskFile.Base.ReadBuffer into
 * managed structures: TPI calibration, writer/reader gap calibration and VKFCI head qualification.
 * Each static result method reads fixed byte offsets starting at 48. Flat blocks are copied
 * through unmanaged memory with Marshal, and single values are read with BitConverter in the
 * machine's byte order. None of these methods issues a command, so each must run only after the
 * buffer holds the matching result data.
 */
using System;
using System.Runtime.InteropServices;

namespace LANRANEX
{
    public class ARCOLOG
    {
        /// <summary>
        /// Sixteen consecutive 32-bit values, 64 bytes when marshalled. Both TPICal_Result and
        /// Writer_Reader_Gap_Calibration_Result copy them from buffer offset 52, so they cover
        /// bytes 52 through 115.
        /// </summary>
        public struct InputData
        {
            public UInt32 Parameter_1;
            public UInt32 Parameter_2;
            public UInt32 Parameter_3;
            public UInt32 Parameter_4;
            public UInt32 Parameter_5;
            public UInt32 Parameter_6;
            public UInt32 Parameter_7;
            public UInt32 Parameter_8;
            public UInt32 Parameter_9;
            public UInt32 Parameter_10;
            public UInt32 Parameter_11;
            public UInt32 Parameter_12;
            public UInt32 Parameter_13;
            public UInt32 Parameter_14;
            public UInt32 Parameter_15;
            public UInt32 Parameter_16;
        }

        // TPI Calibration for Heads
        //interallyDATA -------------------------
        UInt32 TestStatus = 0x434F4D50;     //PMOC
        UInt16 TpiResult = 200 - 2;
        /// <summary>
        /// OD, MD and ID are filled by FillTPIMMsHead rather than by marshalling, with eight heads
        /// each.
        /// </summary>
        public struct TPI_Calibration_Result
        {
            public UInt32 ErrorCode;
            public InputData inputdata;
            public TPI_Result_DATA TPIresult;
            public TpiMMSHead[] OD;
            public TpiMMSHead[] MD;
            public TpiMMSHead[] ID;

        };

        /// <summary>
        /// Eight 16-bit head values plus two bytes, 18 bytes when marshalled. It is read from
        /// offset 116, so it ends at 134, exactly where SPT_MMS_DATA_OFFSET starts the per-head
        /// zone data.
        /// </summary>
        public struct TPI_Result_DATA
        {
            public UInt16 Head_0;
            public UInt16 Head_1;
            public UInt16 Head_2;
            public UInt16 Head_3;
            public UInt16 Head_4;
            public UInt16 Head_5;
            public UInt16 Head_6;
            public UInt16 Head_7;
            public byte Measured_temp;
            public byte ZoneCnt;
        };

        /// <summary>
        /// Takes 58 bytes of the buffer: Iwrite and Overshoot, then TPICAL_TPI_COUNT pairs of
        /// 32-bit averages, 7 × 8 = 56 bytes.
        /// </summary>
        public struct TpiMMSHead
        {
            public Byte Iwrite;		//byte
            public Byte Overshoot;	//byte
            public TpiMMSAverage[] TPIMMSDATA;//uint8_t reserved[2]; no need to copy variable
        }

        public struct TpiMMSAverage
        {
            public UInt32 AverageBefore;    // Before TPI Arve for center slice		
            public UInt32 AverageAfter;     // Before TPI Arve for center slice
        };

        public const int TPI_RESULT_DATA_OFFSET = 116;
        public const int TPICAL_TPI_COUNT = 7;
        /// <summary>
        /// The layout follows from the offsets used: error code at 48, InputData at 52–115 and
        /// TPI_Result_DATA at 116–133. Then come the OD, MD and ID blocks of 8 × 58 = 464 bytes
        /// each, at 134, 598 and 1062, ending at 1526. A buffer shorter than any of these ranges
        /// makes Marshal.Copy or BitConverter throw.
        /// </summary>
        public static TPI_Calibration_Result TPICal_Result()
        {
            TPI_Calibration_Result tpicalresult = new TPI_Calibration_Result();
            int size, offset;
            IntPtr buffer;
            tpicalresult.ErrorCode = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, 48);
            tpicalresult.inputdata = new InputData();
            size = Marshal.SizeOf(tpicalresult.inputdata);
            buffer = Marshal.AllocHGlobal(size);
            Marshal.Copy(TaskFile.Base.ReadBuffer, 52, buffer, size);
            tpicalresult.inputdata = (InputData)Marshal.PtrToStructure(buffer, typeof(InputData));
            Marshal.FreeHGlobal(buffer);
            tpicalresult.TPIresult = new TPI_Result_DATA();
            size = Marshal.SizeOf(tpicalresult.TPIresult);
            buffer = Marshal.AllocHGlobal(size);
            Marshal.Copy(TaskFile.Base.ReadBuffer, TPI_RESULT_DATA_OFFSET, buffer, size);
            tpicalresult.TPIresult = (TPI_Result_DATA)Marshal.PtrToStructure(buffer, typeof(TPI_Result_DATA));
            tpicalresult.OD = new TpiMMSHead[8];
            tpicalresult.ID = new TpiMMSHead[8];
            tpicalresult.MD = new TpiMMSHead[8];
            offset = SPT_MMS_DATA_OFFSET;
            // Each call returns the offset where the next zone starts, so the calls must stay in
            // OD, MD, ID order.
            offset = FillTPIMMsHead(offset, ref tpicalresult.OD);
            offset = FillTPIMMsHead(offset, ref tpicalresult.MD);
            offset = FillTPIMMsHead(offset, ref tpicalresult.ID);
            Marshal.FreeHGlobal(buffer);
            return tpicalresult;
        }
        public const int SPT_MMS_DATA_OFFSET = 134; // SPT_MMS_DATA_OFFSET = 134

        /// <summary>
        /// Fills eight entries of tpi starting at Offset and returns the offset just past them, so
        /// tpi must already hold at least eight elements. TpiMMSHead is a struct, so the writes go
        /// straight into the array elements.
        /// </summary>
        private static int FillTPIMMsHead(int Offset, ref TpiMMSHead[] tpi)
        {
            for (int i = 0; i < 8; i++)
            {
                // Heads loops
                tpi[i].TPIMMSDATA = new TpiMMSAverage[TPICAL_TPI_COUNT];
                tpi[i].Iwrite = TaskFile.Base.ReadBuffer[Offset];
                // The pre-increment reads Overshoot from the byte after Iwrite, and the next
                // increment moves past it to the first average.
                tpi[i].Overshoot = TaskFile.Base.ReadBuffer[++Offset];
                Offset++;
                for (int j = 0; j < TPICAL_TPI_COUNT; j++)
                {
                    // TPI Track Loops
                    tpi[i].TPIMMSDATA[j].AverageBefore = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, Offset);
                    Offset += 4;
                    tpi[i].TPIMMSDATA[j].AverageAfter = BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, Offset);
                    Offset += 4;
                }
            }
            return Offset;
        }

        //  -------------------------
        // Writer Gap Calibration 
        public struct Writer_Reader_Gap
        {
            public UInt32 Error_Code;
            public Int16 Drive_temp;
            public Writer_Reader_Gap_Calibration[] Gap_Calibration;
            public InputData inputdata;
        }

        public struct Writer_Reader_Gap_Calibration
        {
            public UInt16 Zone_calibrated_Head;
            public UInt16 Gap_value_Head;
        };
        /// <summary>
        /// Reads eight 4-byte head entries starting at offset 118, each a zone word followed by a
        /// gap word. Head i sits at 118 + 4i, so head 7 covers bytes 146–149.
        /// </summary>
        public static Writer_Reader_Gap Writer_Reader_Gap_Calibration_Result()
        {
            Writer_Reader_Gap writerreadergap = new Writer_Reader_Gap();
            writerreadergap.Gap_Calibration = new Writer_Reader_Gap_Calibration[8];
            int size, offset;
            IntPtr buffer;
            offset = 118; //48+52+8+8+2 =Total 118 bytes
            for (int i = 0; i < 8; i++)
            {
                offset = 118 + i * 4;
                writerreadergap.Gap_Calibration[i].Zone_calibrated_Head = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, offset);
                writerreadergap.Gap_Calibration[i].Gap_value_Head = BitConverter.ToUInt16(TaskFile.Base.ReadBuffer, offset + 2);
            }
            // The temperature is the signed 16-bit word at 116, the two bytes just before the gap
            // table.
            writerreadergap.Drive_temp = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, TPI_RESULT_DATA_OFFSET);
            writerreadergap.inputdata = new InputData();
            size = Marshal.SizeOf(writerreadergap.inputdata);
            buffer = Marshal.AllocHGlobal(size);
            Marshal.Copy(TaskFile.Base.ReadBuffer, 52, buffer, size);
            writerreadergap.inputdata = (InputData)Marshal.PtrToStructure(buffer, typeof(InputData));
            Marshal.FreeHGlobal(buffer);
            return writerreadergap;
        }
        //  -------------------------
        // VKFCI Calibration for Heads
        public struct VKFCI_Head_Qualification
        {
            public UInt32 Test_Status;
            public UInt32 Error_Code;
            public UInt32 Selected_Capacity;
            public UInt32 Format_Code_head_0;
            public UInt32 Format_Code_head_1;
            public UInt32 Format_Code_head_2;
            public UInt32 Format_Code_head_3;
            public UInt32 Format_Code_head_4;
            public UInt32 Format_Code_head_5;
            public UInt32 Format_Code_head_6;
            public UInt32 Format_Code_head_7;
            public UInt32 Error_count_head_0;
            public UInt32 Error_count_head_1;
            public UInt32 Error_count_head_2;
            public UInt32 Error_count_head_3;
            public UInt32 Error_count_head_4;
            public UInt32 Error_count_head_5;
            public UInt32 Error_count_head_6;
            public UInt32 Error_count_head_7;
        }
        /// <summary>
        /// Marshals nineteen consecutive 32-bit fields, 76 bytes, straight from offset 48, so the
        /// struct's field order must match the buffer layout exactly.
        /// </summary>
        public static VKFCI_Head_Qualification VKFCI_Result()
        {
            VKFCI_Head_Qualification vkfciresult = new VKFCI_Head_Qualification();
            int size;
            IntPtr buffer;
            size = Marshal.SizeOf(vkfciresult);
            buffer = Marshal.AllocHGlobal(size);
            Marshal.Copy(TaskFile.Base.ReadBuffer, 48, buffer, size);
            vkfciresult = (VKFCI_Head_Qualification)Marshal.PtrToStructure(buffer, typeof(VKFCI_Head_Qualification));
            Marshal.FreeHGlobal(buffer);
            return vkfciresult;
        }

    }
}
