/*
 * Fetches drive tables by sending action code 0x000D with a table-selecting function code through
 * BASE.Command, then reads the bytes the transfer leaves in the shared Base.ReadBuffer. idp turns
 * the drive table into labelled text lines. PhyzoneHeader and PhysZoneTbl decode the physical zone
 * table, the first from hand-picked byte offsets and the second by marshalling the buffer into
 * sequential structs. SectorZoneTBL and GetSeamTBL send their request, and GetSeamTBL then reads
 * only the first byte. Every parser reads Base.ReadBuffer right after its own command, so no other
 * command may run in between or the parse sees another table's bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace LANRANEX
{

    using Base = TaskFile.Base;

    /// <summary>
    /// Has only static members, and every request goes through BASE.Command, so the hardware-ID
    /// check, the error-bit soft reset, the retry on error 12310 and the error logging there apply
    /// to each table read.
    /// </summary>
    public class GETDRVTBL
    {
        /// <summary>
        /// BASE.Command places this in word 0 of the key sector, and the chosen Function_Code value
        /// goes in word 1.
        /// </summary>
        public const ushort AC_GETDRVTBL = 0x000D;
        

        /// <summary>
        /// Each value is cast to ushort and sent as the function code that picks which table the
        /// drive returns.
        /// </summary>
        enum Function_Code
        {
            eDrvTbl = 1,  //data in
            eTAATbl = 2,
            eWrSenseTbl = 3,
            eRROTbl = 4,
            eZoneTbl = 5,  //data in
            eWedZoneTbl = 6,
            eDrvRdyTbl = 7,
            eMRRTbl = 8,
            eLANRANEXTbl = 9,
            eCRTbl = 10,
            eSkLatTbl = 11,
            eMmsCritParm = 12,
            ePhysZoneTbl = 13,  //data in
            eDummy = 14,
            eMmsDFHParm = 15,
            eMmsDFHLiveParm = 16,
            eSeamCylTbl = 19 //data in
        };
        #region ---------- struct defintion ------------
        /// <summary>
        /// Field order matches one zone entry: first and last data cylinder, first and last servo
        /// cylinder, then the sectors-per-track value for head 0.
        /// </summary>
        public struct SectPhysZoneTbl
        {
            public uint FirstCyl_Zn;
            public uint LastCyl_Zn;
            public uint FirstServoCyl;
            public uint LastServoCyl;
            public ushort SPTHd0_Zn;
        };

        /// <summary>
        /// Filled in two ways: PhyzoneHeader copies each field from a fixed byte offset, and
        /// PhysZoneTbl marshals the start of the buffer using this struct's sequential layout.
        /// </summary>
        public struct SectPhysZoneTblHdr
        {
            public ushort ver;
            public byte numzones;
            public byte currhead;
            public ushort rsvdDataCyls;
            public uint maxVirtCyls;
            public ushort rsvdSvoCyls;
            public uint maxSvoCyls;
        };
        #endregion
        #region ------------ Drive Information --------------
        /// <summary>
        /// Each zone entry is 28 bytes long.
        /// </summary>
        public const int LogicalSectorZoneItemSize = 28;
        public const int LogicalSectorSPTOffset = 96;
        /// <summary>
        /// Asks for the zone table with 1 as the first parameter and returns only Command's result.
        /// The zone data stays in Base.ReadBuffer for the caller to parse.
        /// </summary>
        public static bool SectorZoneTBL()
        {
            return BASE.Command(AC_GETDRVTBL, (ushort)Function_Code.eZoneTbl, 1, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN);
        }

        /// <summary>
        /// Returns 42 label-and-value lines, or null when the drive table read fails. The offsets
        /// below are fixed positions within the returned buffer.
        /// </summary>
        public static string[] idp()
        {
            // All eight parameters are zero. On a false result nothing is parsed and the method
            // returns null.
            if (BASE.Command(AC_GETDRVTBL, (ushort)Function_Code.eDrvTbl, 0, 0, 0, 0, 0, 0, 0, 0, Base.DataTransfer.eDATAIN))
            {
                // All 42 slots are filled below, so a field whose value is not recognised still
                // gets its label.
                string[] value = new string[42];

                value[0] = "Controller firmware version:";
                // Each version field is at most 8 bytes and ends at the first zero byte, so a full
                // 8-byte field has no terminator.
                for (int i = 0; i < 8; i++)
                {
                    if (Base.ReadBuffer[i + 2] == 0) break;
                    // Each byte is cast straight to char, so byte 0x41 becomes 'A'; no text
                    // encoding is applied.
                    value[0] += (char)Base.ReadBuffer[i + 2];
                }
                value[1] = "Servo firmware version:";
                for (int i = 0; i < 8; i++)
                {
                    if (Base.ReadBuffer[i + 10] == 0) break;
                    value[1] += (char)Base.ReadBuffer[i + 10];
                }
                // The first three version fields sit back to back at offsets 2, 10 and 18; the
                // format and channel versions follow later at 78 and 86.
                value[2] = "Overlay firmware version:";
                for (int i = 0; i < 8; i++)
                {
                    if (Base.ReadBuffer[i + 18] == 0) break;
                    value[2] += (char)Base.ReadBuffer[i + 18];
                }
                value[3] = "Format firmware version:";
                for (int i = 0; i < 8; i++)
                {
                    if (Base.ReadBuffer[i + 78] == 0) break;
                    value[3] += (char)Base.ReadBuffer[i + 78];
                }
                value[4] = "Channel firmware version:";
                for (int i = 0; i < 8; i++)
                {
                    if (Base.ReadBuffer[i + 86] == 0) break;
                    value[4] += (char)Base.ReadBuffer[i + 86];
                }               
                // ToString("X") gives uppercase hex with no padding, so byte 0x0A shows as "A" and
                // 0 shows as "0".
                value[5] = "Product ID:0x" + Base.ReadBuffer[22].ToString("X");                                                       
                value[6] = "Drive platter count:0x" + Base.ReadBuffer[28].ToString("X");
                value[7] = "Physical head count:0x" + Base.ReadBuffer[29].ToString("X");
                value[8] = "Virtual head count:0x" + Base.ReadBuffer[30].ToString("X");

                value[9] = "Depop Head:";
                // Only the single-bit values 1, 2, 4 and 8 are named; any other value (0: no
                // depopulated head) leaves the label with no suffix.
                if (Base.ReadBuffer[31] == 1)
                {
                    value[9] += "H0";
                }
                else if (Base.ReadBuffer[31] == 2)
                {
                    value[9] += "H1";
                }
                else if (Base.ReadBuffer[31] == 4)
                {
                    value[9] += "H2";
                }
                else if (Base.ReadBuffer[31] == 8)
                {
                    value[9] += "H3";
                }

               
                value[10] = "Drive type:";
                // Values above 3 leave the drive type with no suffix.
                if (Base.ReadBuffer[32] == 0)
                {
                    value[10] += "Desktop 3 1/2 inch";
                }
                else if (Base.ReadBuffer[32] == 1)
                {
                    value[10] += "Enterprise 3 1/2 inch";
                }
                else if (Base.ReadBuffer[32] == 2)
                {
                    value[10] += "Desktop 2 1/2 inch";
                }
                else if (Base.ReadBuffer[32] == 3)
                {
                    value[10] += "Mobile 2 1/2 inch";
                }
                                 
                value[11] = "Servo Zone count: 0x" + Base.ReadBuffer[33].ToString("X");                
                // BitConverter reads bytes 34 and 35 in machine byte order, little-endian on x86,
                // so bytes 0x20, 0x01 give 0x120.
                value[12] = "Servo wedges per track:0x" + BitConverter.ToUInt16(Base.ReadBuffer, 34).ToString("X");
                value[13] = "Number of negative cylinders:0x" + BitConverter.ToUInt16(Base.ReadBuffer, 36).ToString("X");
                // This is the only numeric field here shown in decimal, so a stored 0x1C20 prints
                // as 7200.
                value[14] = "Spindle RPM:" + BitConverter.ToUInt16(Base.ReadBuffer, 38).ToString();
                value[15] = "Physical number of user cylinders:0x" + BitConverter.ToUInt32(Base.ReadBuffer, 40).ToString("X");
                value[16] = "Cylinder wedge skew:0x" + Base.ReadBuffer[44].ToString("X");
                value[17] = "Head wedge skew:0x" + Base.ReadBuffer[45].ToString("X");
                value[18] = "Cluster wedge skew:0x" + Base.ReadBuffer[46].ToString("X");

                value[19] = "Code Residence: ";
                // Values 0 and above 5 hit default, leaving "Code Residence: " with only its
                // trailing space.
                switch (Base.ReadBuffer[47])
                {
                    case 1:
                        value[19]  = value[19] + "ROM (OTP)";
                        break;
                    case 2:
                        value[19] = value[19] + "ROM (Custom OTP).";
                        break;
                    case 3:
                        value[19] = value[19] + "Flash.";
                        break;
                    case 4:
                        value[19] = value[19] + "Custom Flash.";
                        break;
                    case 5:
                        value[19] = value[19] + "Serial Flash.";
                        break;
                    default:
                        break;
                }

                value[20] = "PCBA Type: ";
                // Any value other than 1 is reported as Non-Entek.
                if (Base.ReadBuffer[48] == 1)
                {
                    value[20] = value[20] + "Entek";
                }
                else
                {
                    value[20] = value[20] + "Non-Entek";                    
                }

                // Unlike most lines, labels 21 to 25 and 37 carry no "0x" prefix even though their
                // values are formatted as hex.
                value[21] = "Interface type:" + Base.ReadBuffer[49].ToString("X");
                value[22] = "Controller chip vendor ID:" + BitConverter.ToUInt16(Base.ReadBuffer, 50).ToString("X");
                value[23] = "Controller chip revision No.:" + BitConverter.ToUInt16(Base.ReadBuffer, 52).ToString("X");
                value[24] = "Microprocessor vendor ID:" + BitConverter.ToUInt16(Base.ReadBuffer, 54).ToString("X");
                value[25] = "Microprocessor revision No.: " + BitConverter.ToUInt16(Base.ReadBuffer, 56).ToString("X");
                value[26] = "Channel chip vendor ID:0x" + BitConverter.ToUInt16(Base.ReadBuffer, 58).ToString("X");
                value[27] = "Channel chip revision No.:0x" + BitConverter.ToUInt16(Base.ReadBuffer, 60).ToString("X");
                value[28] = "PreAmp chip vendor ID:0x" + BitConverter.ToUInt16(Base.ReadBuffer, 62).ToString("X");
                value[29] = "Preamp revision No.:0x" + BitConverter.ToUInt16(Base.ReadBuffer, 64).ToString("X");
                value[30] = "Power IC vendor ID:0x" + BitConverter.ToUInt16(Base.ReadBuffer, 66).ToString("X");
                value[31] = "Power IC revision No.: 0x" + BitConverter.ToUInt16(Base.ReadBuffer, 68).ToString("X");
                value[32] = "#Interleaves in OTF ECC correction:0x" + Base.ReadBuffer[70].ToString("X");
                value[33] = "Bytes per Interleave OTF correction:0x" + Base.ReadBuffer[71].ToString("X");
                value[34] = "F/W Burst correction count:0x" + BitConverter.ToUInt16(Base.ReadBuffer, 72).ToString("X");
                value[35] = "Correction Bytes in Read Long:0x" + Base.ReadBuffer[74].ToString("X");
                value[36] = "Max LANRANEX Transfer block count:0x" + BitConverter.ToUInt16(Base.ReadBuffer, 76).ToString("X");
                value[37] = "Jumper Settings:" + BitConverter.ToUInt16(Base.ReadBuffer, 118).ToString("X");
                value[38] = "Remaining Relocation sectors:0x" + BitConverter.ToUInt16(Base.ReadBuffer, 126).ToString("X");
                value[39] = "DCM String:";
                // Reads up to 32 bytes from offset 256. With the two build-date fields after it, a
                // buffer with no early terminators is read up to byte 313, so it must hold at
                // least 314 bytes.
                for (int i = 0; i < 32; i++)
                {
                    if (Base.ReadBuffer[i + 256] == 0) break;
                    value[39] += (char)Base.ReadBuffer[i + 256];
                }
                // The 12-byte date field ends at 303, so the next field starts right after it at
                // 304.
                value[40] = "Original FTS build date:";
                for (int i = 0; i < 12; i++)
                {
                    if (Base.ReadBuffer[i + 292] == 0) break;
                    value[40] += (char)Base.ReadBuffer[i + 292];
                }
                value[41] = "Reconfiguration FTS build date:";
                for (int i = 0; i < 10; i++)
                {
                    if (Base.ReadBuffer[i + 304] == 0) break;
                    value[41] += (char)Base.ReadBuffer[i + 304];
                }
                
                return value;
            }
            return null;
        }
        #endregion
        #region ------------ Physical Zone Table Information --------------

        /// <summary>
        /// The command result is not checked, so the header is parsed from whatever ReadBuffer
        /// holds, and a failed read can throw here.
        /// </summary>
        public static SectPhysZoneTblHdr PhyzoneHeader()
        {
            // Sends 0 as the head option, where PhysZoneTbl passes its HeadOpt argument. The
            // header fields are read as if packed: for example maxVirtCyls spans bytes 6 to 9 and
            // maxSvoCyls bytes 12 to 15.
            BASE.Command(AC_GETDRVTBL, (ushort)Function_Code.ePhysZoneTbl, 0, 0, 0, 0, 0, 0, 0, 0, Base.DataTransfer.eDATAIN);
            return new SectPhysZoneTblHdr()
            {
                ver = BitConverter.ToUInt16(Base.ReadBuffer, 0),
                numzones = Base.ReadBuffer[2],
                currhead = Base.ReadBuffer[3],
                rsvdDataCyls = BitConverter.ToUInt16(Base.ReadBuffer, 4),
                maxVirtCyls = BitConverter.ToUInt32(Base.ReadBuffer, 6),
                rsvdSvoCyls = BitConverter.ToUInt16(Base.ReadBuffer, 10),
                maxSvoCyls = BitConverter.ToUInt32(Base.ReadBuffer, 12),
            };
        }
        /// <summary>
        /// Returns null when the command fails. Otherwise it returns an array sized by the header's
        /// numzones, which is empty when numzones is 0. HeadOpt goes in as the first parameter.
        /// </summary>
        public static SectPhysZoneTbl[] PhysZoneTbl(ushort HeadOpt)
        {
            SectPhysZoneTblHdr hdr;
            SectPhysZoneTbl[] dataList = null;
            if (BASE.Command(AC_GETDRVTBL, (ushort)Function_Code.ePhysZoneTbl, HeadOpt, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN))
            {
                hdr = new SectPhysZoneTblHdr();
                // SizeOf measures the marshalled layout, alignment padding included, so the number
                // of header bytes copied comes from the struct definition rather than a fixed
                // constant.
                int HDRSIZE = Marshal.SizeOf(hdr);
                IntPtr ip = Marshal.AllocHGlobal(HDRSIZE);
                Marshal.Copy(Base.ReadBuffer, 0, ip, HDRSIZE);
                hdr = (SectPhysZoneTblHdr)Marshal.PtrToStructure(ip, typeof(SectPhysZoneTblHdr));
                // The unmanaged block is freed right after the header is copied out of it, so ip
                // can be reused for the zone data below.
                Marshal.FreeHGlobal(ip);

                // Zone entries start at byte 50 and are 18 bytes apart: four uints plus one
                // ushort, with no padding. Entry i is read from 50 + i * 18.
                dataList = new SectPhysZoneTbl[hdr.numzones];
                // Copies everything after the header block so that numzones entries fit. A buffer
                // shorter than 50 + numzones * 18 bytes makes the reads run past the data.
                ip = Marshal.AllocHGlobal(Base.ReadBuffer.Length - 50);
                Marshal.Copy(Base.ReadBuffer, 50, ip, Base.ReadBuffer.Length - 50);                
                // Offsets count from the start of the copied block, which is byte 50 of
                // ReadBuffer. Zone 2, for example, is read at block offset 36, which is buffer
                // byte 86.
                for (int i = 0; i < hdr.numzones; i++)
                {
                    dataList[i] = (SectPhysZoneTbl)Marshal.PtrToStructure(ip + i * 18, typeof(SectPhysZoneTbl));
                }
                // Freed only after every entry has been copied into managed structs, because each
                // PtrToStructure call reads from this block.
                Marshal.FreeHGlobal(ip);
            }
            return dataList;
        }

        #endregion

        #region ----------------------------- Seam Skip Table ----------------------------------
        /// <summary>
        /// Reads the seam table and picks out only its version byte.
        /// </summary>
        public static void GetSeamTBL()
        {
            // Sends all-zero parameters and does not check the result, as PhyzoneHeader does not.
            BASE.Command(AC_GETDRVTBL, (ushort)Function_Code.eSeamCylTbl, 0, 0, 0, 0, 0, 0, 0, 0, Base.DataTransfer.eDATAIN);
            // The byte is read from whatever ReadBuffer holds, whether or not the command
            // succeeded.
            byte g_Version = Base.ReadBuffer[0];            
        }

        #endregion


    }


            

}
