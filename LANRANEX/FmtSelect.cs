using System;
using System.Runtime.InteropServices;

namespace LANRANEX
{
    public class FmtSelect
    {
        const UInt16  AC_FmtSelect = 0x30;

        private struct FormatSelectionCapacityGroupsTbl
        {
            public Int16 version;
            public Int16 numOptions;
        }

        public struct cur_TPI
        {
            public int cur_svo_TPI;
            public int cur_data_TPI_0;
            public int cur_data_TPI_1;
            public int cur_data_TPI_2;
            public int cur_data_TPI_3;
            public int cur_data_TPI_4;
            public int cur_data_TPI_5;
            public int cur_data_TPI_6;
            public int cur_data_TPI_7;
            public int cur_data_TPI_8;
            public int cur_data_TPI_9;
        }

        public struct Cur_KFCI
        {
            public Int16 cur_KFCI_0;
            public Int16 cur_KFCI_1;
            public Int16 cur_KFCI_2;
            public Int16 cur_KFCI_3;
            public Int16 cur_KFCI_4;
            public Int16 cur_KFCI_5;
            public Int16 cur_KFCI_6;
            public Int16 cur_KFCI_7;
            public Int16 cur_KFCI_8;
            public Int16 cur_KFCI_9;
        }

        public struct Max_LBA
        {
            public int max_LBA_for_head_0;
            public int max_LBA_for_head_1;
            public int max_LBA_for_head_2;
            public int max_LBA_for_head_3;
            public int max_LBA_for_head_4;
            public int max_LBA_for_head_5;
            public int max_LBA_for_head_6;
            public int max_LBA_for_head_7;
            public int max_LBA_for_head_8;
            public int max_LBA_for_head_9;
            //
            public int max_user_cyls_for_head_0;
            public int max_user_cyls_for_head_1;
            public int max_user_cyls_for_head_2;
            public int max_user_cyls_for_head_3;
            public int max_user_cyls_for_head_4;
            public int max_user_cyls_for_head_5;
            public int max_user_cyls_for_head_6;
            public int max_user_cyls_for_head_7;
            public int max_user_cyls_for_head_8;
            public int max_user_cyls_for_head_9;
            //
            public int max_virt_cyls_for_head_0;
            public int max_virt_cyls_for_head_1;
            public int max_virt_cyls_for_head_2;
            public int max_virt_cyls_for_head_3;
            public int max_virt_cyls_for_head_4;
            public int max_virt_cyls_for_head_5;
            public int max_virt_cyls_for_head_6;
            public int max_virt_cyls_for_head_7;
            public int max_virt_cyls_for_head_8;
            public int max_virt_cyls_for_head_9;
        }

        public struct Trks_Per_Clstr
        {
            public Int16 trks_per_clstr_svo;
            public Int16 trks_per_clstr_rsvd;
            public Int16 trks_per_clstr_for_head_0;
            public Int16 trks_per_clstr_for_head_1;
            public Int16 trks_per_clstr_for_head_2;
            public Int16 trks_per_clstr_for_head_3;
            public Int16 trks_per_clstr_for_head_4;
            public Int16 trks_per_clstr_for_head_5;
            public Int16 trks_per_clstr_for_head_6;
            public Int16 trks_per_clstr_for_head_7;
            public Int16 trks_per_clstr_for_head_8;
            public Int16 trks_per_clstr_for_head_9;
        }

        public struct reserved
        {
            public Int16 reserved1;
            public Int16 reserved2;
            public Int16 reserved3;
            public Int16 reserved4;
        }

        public struct FList2_Info
        {
            public Int16 format_version;
            public Int16 dcm_identifier;
            public Int16 cur_stroke;
            public Int16 phy_heads;
            public Int16 used_heads;
            public Int16 cur_capacity;
            public int max_fmt_LBAs;
        }

        public struct FList2_target_capacity
        {
            public Int16 target_capacity;
            public int max_target_LBAs;
        }

        public struct FList2_hq_capacity
        {
            public Int16 hq_capacity;
            public int max_HQ_LBAs;
        }

        public struct FList2_HeadMapTbl
        {
            public byte TPI_H0;
            public byte KFCI_H0;
            public byte TPI_H1;
            public byte KFCI_H1;
            public byte TPI_H2;
            public byte KFCI_H2;
            public byte TPI_H3;
            public byte KFCI_H3;
            public byte TPI_H4;
            public byte KFCI_H4;
            public byte TPI_H5;
            public byte KFCI_H5;
            public byte TPI_H6;
            public byte KFCI_H6;
            public byte TPI_H7;
            public byte KFCI_H7;
            public byte TPI_H8;
            public byte KFCI_H8;
            public byte TPI_H9;
            public byte KFCI_H9;
        }

        public struct FList2_hq_KFCI
        {
            public Int16 hq_KFCI_0;
            public Int16 hq_KFCI_1;
            public Int16 hq_KFCI_2;
            public Int16 hq_KFCI_3;
            public Int16 hq_KFCI_4;
            public Int16 hq_KFCI_5;
            public Int16 hq_KFCI_6;
            public Int16 hq_KFCI_7;
        }

        private struct FormatSelectionDCMTbl
        {
            private Int16 version;
            private Int16 numOptions;
        }

        public struct FormatSelectionDTPITbl
        {
            public Int16 version;
            public Int16 numOptions;
            public DTPITbl_OptCode[] OptCode;
        }

        public struct FormatSelectionKFCITbl
        {
            public Int16 version;
            public Int16 numOptions;
            public FCITbl_OptCode[] OptCode;
        }

        public struct FormatSelectionAvaDCM
        {
            public Int16 version;
            public Int16 numOptions;
            public DCM_OptCode[] OptCode;
        }

        public struct FList2
        {
            public FList2_Info              flist_info; 
            public FList2_target_capacity   flist_target_capacity;
            public FList2_hq_capacity       flist_hq_capacity;
            public FList2_HeadMapTbl        HeadMapTbl;
            public cur_TPI                  cur_tpi;
            public Cur_KFCI                 cur_kfci;
            public Max_LBA                  max_lba;    
            public FList2_hq_KFCI           flist_hq_KFCI; 
            public Int16                    final_capacity;
            public int                      z0_dtpi;
            public int                      z0_kfci;
            public Int16                    rsvd_svo_cyls;
            public Int16                    rsvd_data_cyls;
            public int                      max_user_svo_cyls;
            public int                      max_svo_cyls;
            public Trks_Per_Clstr           trks_per_clstr;
            public int                      dtpi_selection;
            public int                      kfci_selection;
            public byte                     heads;
            public byte                     sectors;
            public int                      cylinders;
            public int                      FW_Update_Security;
            public byte Res;
            string SerialNumberString;
            string alt_ver_string;
            string ext_model_string;
        } 

        public static FormatSelectionKFCITbl FCITbl;

        /// <summary>
        /// Sends subcommand 12 and keeps only the version and option count; version 0 means the
        /// command failed.
        /// </summary>
        private FormatSelectionCapacityGroupsTbl FmtSelect_Get_Capacity_Groups()
        {
            FormatSelectionCapacityGroupsTbl Capacity = new FormatSelectionCapacityGroupsTbl();

            if (BASE.Command(AC_FmtSelect, 12, 0, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN))
            {
                Capacity.version = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 0);
                Capacity.numOptions = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 2);
            }
            else
                Capacity.version = 0;

            return Capacity;
        }
        public static FormatSelectionDTPITbl TPI_TBL;
        /// <summary>
        /// Sends subcommand 3 and fills the static TPI_TBL; each option entry is 6 bytes (2-byte
        /// code, 4-byte value) from byte 4.
        /// </summary>
        public static void FmtSelect_Get_TPI()
        {
            TPI_TBL = new FormatSelectionDTPITbl();

            if (BASE.Command(AC_FmtSelect, 3, 0, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN))
            {
                {
                    TPI_TBL.version = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 0);
                    TPI_TBL.numOptions = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 2);

                    // A negative numOptions from the reply would throw here; no catch surrounds
                    // this read, unlike FmtSelect_Get_Capacity.
                    TPI_TBL.OptCode = new DTPITbl_OptCode[TPI_TBL.numOptions];

                    // Example: option 2 has its code at byte 16 and its value at byte 18.
                    for (int i = 0; i < TPI_TBL.numOptions; i++)
                    {
                        TPI_TBL.OptCode[i].optionCode = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 4 + i * 6);
                        TPI_TBL.OptCode[i].optionValue = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, 6 + i * 6);
                    }
                }
            }
            else
                TPI_TBL.version = 0;
        }
        public struct DTPITbl_OptCode
        {
            public Int16 optionCode;
            public int optionValue;
        }
        public struct FCITbl_OptCode
        {
            public Int16 optionCode;
            public int optionValue;
        }
        public struct DCM_OptCode
        {
            public Int16 optionCode;
            public int optionValue;
        }



        /// <summary>
        /// Sends subcommand 4 and fills the static FCITbl; any parse exception, such as a short
        /// buffer, leaves version 0.
        /// </summary>
        public static void FmtSelect_Get_Capacity()
        {
            FCITbl = new FormatSelectionKFCITbl();

            if (BASE.Command(AC_FmtSelect, 4, 0, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN))
            {
                try
                {
                    FCITbl.version = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 0);
                    FCITbl.numOptions = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 2);
                    FCITbl.OptCode = new FCITbl_OptCode[FCITbl.numOptions];

                    for (int i = 0; i < FCITbl.numOptions; i++)
                    {
                        FCITbl.OptCode[i].optionCode = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 4 + i * 6);
                        FCITbl.OptCode[i].optionValue = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, 6 + i * 6);
                    }
                }
                catch
                {
                    FCITbl.version = 0;
                }
            }
            else
               FCITbl.version = 0;
        }
        /// <summary>
        /// Sends subcommand 2 and reads the reply; each option entry is 6 bytes (2-byte code,
        /// 4-byte value) from byte 4.
        /// </summary>
        public static FormatSelectionAvaDCM FmtSelect_Get_DCM()
        {
            FormatSelectionAvaDCM AvaDCM = new FormatSelectionAvaDCM();
             
            if (BASE.Command(AC_FmtSelect, 2, 0, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN))
            {
                AvaDCM.version = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 0);
                AvaDCM.numOptions = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, 2);

                // When the count is zero or negative, OptCode stays null, so callers must check it
                // before indexing.
                if (AvaDCM.numOptions > 0)
                {
                    AvaDCM.OptCode = new DCM_OptCode[AvaDCM.numOptions];
                    for (int i = 0, ByteNum = 4; i < AvaDCM.numOptions; i++, ByteNum=ByteNum+6)
                    {
                        AvaDCM.OptCode[i].optionCode = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, ByteNum);
                        AvaDCM.OptCode[i].optionValue = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, ByteNum + 2);
                    }
                }
            }
            else
                AvaDCM.version = 0;

            return AvaDCM;
        }

        public static bool FmtSelect_Set_DCM(ushort DCM)
        {
            return BASE.Command(AC_FmtSelect, 5, DCM, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer);
        }
        private bool FmtSelect_Set_Target_Capacity(ushort Targ_Capacity)
        {
            return BASE.Command(AC_FmtSelect, 6, Targ_Capacity, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer);
        }
        private bool FmtSelect_Set_HQ_Capacity(ushort HQ_Capacity)
        {
            return BASE.Command(AC_FmtSelect, 7, HQ_Capacity, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer);
        }
        /// <summary>
        /// Sends subcommand 8 with one TPI value for each of heads 0 to 5, in that order.
        /// </summary>
        public static bool FmtSelect_Set_TPI(ushort TPI0, ushort TPI1, ushort TPI2, ushort TPI3, ushort TPI4, ushort TPI5)
        {
            return BASE.Command(AC_FmtSelect, 8, 0, 0, TPI0, TPI1, TPI2, TPI3, TPI4, TPI5, TaskFile.Base.DataTransfer.eNoTransfer);
        }
        /// <summary>
        /// Reads the current format first so heads not being changed keep their present TPI.
        /// Subcommand 8 carries heads 0 to 5 only, so head 6 or 7 returns false; heads outside 0 to
        /// 7 change nothing but still resend the current map.
        /// </summary>
        public static bool FmtSelect_Set_TPI(int Head, int TPI)
        {
            FList2 Format_FList = FmtSelect_Get_Current();

            // Only the low byte of TPI is kept; for example, 300 becomes 44.
            byte TPI_Value = (byte)TPI;

            if (Format_FList.flist_info.format_version != 0)
            {
                switch (Head)
                {
                    case 0:
                        Format_FList.HeadMapTbl.TPI_H0 = TPI_Value;
                        break;
                    case 1:
                        Format_FList.HeadMapTbl.TPI_H1 = TPI_Value;
                        break;
                    case 2:
                        Format_FList.HeadMapTbl.TPI_H2 = TPI_Value;
                        break;
                    case 3:
                        Format_FList.HeadMapTbl.TPI_H3 = TPI_Value;
                        break;
                    case 4:
                        Format_FList.HeadMapTbl.TPI_H4 = TPI_Value;
                        break;
                    case 5:
                        Format_FList.HeadMapTbl.TPI_H5 = TPI_Value;
                        break;
                    case 6:
                        Format_FList.HeadMapTbl.TPI_H6 = TPI_Value;
                        return false;
                    case 7:
                        Format_FList.HeadMapTbl.TPI_H7 = TPI_Value;
                        return false;
                }
                // Only heads 0 to 5 are sent.
                return BASE.Command(AC_FmtSelect, 8, 0, 0, Format_FList.HeadMapTbl.TPI_H0, Format_FList.HeadMapTbl.TPI_H1, Format_FList.HeadMapTbl.TPI_H2, Format_FList.HeadMapTbl.TPI_H3, Format_FList.HeadMapTbl.TPI_H4, Format_FList.HeadMapTbl.TPI_H5, TaskFile.Base.DataTransfer.eNoTransfer);
            }
            else
                return false;
        }

        /// <summary>
        /// The value goes in the first parameter, as in the private setter.
        /// </summary>
        public static bool FmtSelect_Set_Target_Cap(ushort Capacity)
        {
            return BASE.Command(AC_FmtSelect, 6, Capacity, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer);
        }
        /// <summary>
        /// Subcommand 7 with the value in the first parameter, as in the private setter.
        /// </summary>
        public static bool FmtSelect_Set_HQ_Cap(ushort HQ_Capacity)
        {
            return BASE.Command(AC_FmtSelect, 7, HQ_Capacity, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer);
        }
        /// <summary>
        /// This is the same read-modify-send pattern as FmtSelect_Set_TPI, applied to the KFCI
        /// bytes with subcommand 9; head 6 or 7 fails the same way.
        /// </summary>
        public static bool FmtSelect_Set_Capacity(int Head, int Cap)
        {
            FList2 Format_FList = FmtSelect_Get_Current();

            // Cap is cut to one byte, the same truncation as the TPI value.
            byte CAP_Value = (byte)Cap;

            if (Format_FList.flist_info.format_version != 0)
            {
                switch (Head)
                {
                    case 0:
                        Format_FList.HeadMapTbl.KFCI_H0 = CAP_Value;
                        break;
                    case 1:
                        Format_FList.HeadMapTbl.KFCI_H1 = CAP_Value;
                        break;
                    case 2:
                        Format_FList.HeadMapTbl.KFCI_H2 = CAP_Value;
                        break;
                    case 3:
                        Format_FList.HeadMapTbl.KFCI_H3 = CAP_Value;
                        break;
                    case 4:
                        Format_FList.HeadMapTbl.KFCI_H4 = CAP_Value;
                        break;
                    case 5:
                        Format_FList.HeadMapTbl.KFCI_H5 = CAP_Value;
                        break;
                    case 6:
                        Format_FList.HeadMapTbl.KFCI_H6 = CAP_Value;
                        return false;
                    case 7:
                        Format_FList.HeadMapTbl.KFCI_H7 = CAP_Value;
                        return false;
                }

                return BASE.Command(AC_FmtSelect, 9, 0, 0, Format_FList.HeadMapTbl.KFCI_H0, Format_FList.HeadMapTbl.KFCI_H1, Format_FList.HeadMapTbl.KFCI_H2, Format_FList.HeadMapTbl.KFCI_H3, Format_FList.HeadMapTbl.KFCI_H4, Format_FList.HeadMapTbl.KFCI_H5, TaskFile.Base.DataTransfer.eNoTransfer);
            }
            else
                return false;
        }
        public static bool  FmtSelect_Set_Capacity(ushort Cap0, ushort Cap1, ushort Cap2, ushort Cap3, ushort Cap4, ushort Cap5)
        {
            return BASE.Command(AC_FmtSelect, 9, 0, 0, Cap0, Cap1, Cap2, Cap3, Cap4, Cap5, TaskFile.Base.DataTransfer.eNoTransfer);
        }

        public static FList2 FmtSelect_Get_Current()
        {
            FList2 Fmt_List = new FList2();

            if (BASE.Command(AC_FmtSelect, 1, 0, 0, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eDATAIN))
            {

                // The reply is copied to unmanaged memory so fixed-layout structs can be read with
                // PtrToStructure at a byte offset; the buffer is freed below only on this path.
                IntPtr buffer = Marshal.AllocHGlobal(TaskFile.Base.ReadBuffer.Length);
                Marshal.Copy(TaskFile.Base.ReadBuffer, 0, buffer, TaskFile.Base.ReadBuffer.Length);

                // The offset starts at the struct's marshalled size, which includes padding after
                // cur_capacity, so it may exceed the 16 bytes of packed fields.
                int offset = Marshal.SizeOf(Fmt_List.flist_info);

                Fmt_List.flist_info = (FList2_Info)Marshal.PtrToStructure(buffer, typeof(FList2_Info));

                // The jumps below (+4, +8, +10, +20) skip reply bytes that this code keeps in no
                // field; each must match the reply layout, or every later field shifts.
                offset = offset + 4;

                // flist_target_capacity
                Fmt_List.flist_target_capacity.target_capacity = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, offset);

                offset = offset + 2;

                Fmt_List.flist_target_capacity.max_target_LBAs = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, offset);

                // After the 2-byte capacity and 4-byte LBA count, 8 more bytes are skipped before
                // the HQ capacity.
                offset = offset + 8;

                //flist_hq_capacity
                Fmt_List.flist_hq_capacity.hq_capacity = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, offset);

                offset = offset + 2;

                Fmt_List.flist_hq_capacity.max_HQ_LBAs = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, offset);

                offset = offset + 8;

                Fmt_List.final_capacity = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, offset);

                // final_capacity is 2 bytes, so 8 bytes after it are skipped before z0_dtpi.
                offset = offset + 10;

                Fmt_List.z0_dtpi = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, offset);

                offset = offset + 4;

                Fmt_List.z0_kfci = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, offset);

                offset = offset + 4;

                // Offsets here are added to buffer, the copy of the reply; reading past
                // ReadBuffer.Length would read outside the allocation.
                Fmt_List.cur_tpi = (cur_TPI)Marshal.PtrToStructure(buffer + offset, typeof(cur_TPI));

                offset = offset + Marshal.SizeOf(Fmt_List.cur_tpi);

                Fmt_List.cur_kfci = (Cur_KFCI)Marshal.PtrToStructure(buffer + offset, typeof(Cur_KFCI));

                offset = offset + Marshal.SizeOf(Fmt_List.cur_kfci);
                Fmt_List.max_lba = (Max_LBA)Marshal.PtrToStructure(buffer + offset, typeof(Max_LBA));

                offset = offset + Marshal.SizeOf(Fmt_List.max_lba);

                Fmt_List.rsvd_svo_cyls = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, offset);

                offset = offset + 2;

                Fmt_List.rsvd_data_cyls = BitConverter.ToInt16(TaskFile.Base.ReadBuffer, offset);

                offset = offset + 2;

                Fmt_List.max_user_svo_cyls = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, offset);

                offset = offset + 4;

                Fmt_List.max_svo_cyls = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, offset);

                offset = offset + 4;

                Fmt_List.trks_per_clstr = (Trks_Per_Clstr)Marshal.PtrToStructure(buffer + offset, typeof(Trks_Per_Clstr));

                offset = offset + Marshal.SizeOf(Fmt_List.trks_per_clstr);

                // 20 reply bytes after trks_per_clstr are skipped before the HQ KFCI values.
                offset = offset + 20;

                Fmt_List.flist_hq_KFCI = (FList2_hq_KFCI)Marshal.PtrToStructure(buffer + offset, typeof(FList2_hq_KFCI));

				offset = offset + Marshal.SizeOf(Fmt_List.flist_hq_KFCI);

                Fmt_List.dtpi_selection = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, offset);

                offset = offset + 4;

                Fmt_List.kfci_selection = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, offset);

                offset = offset + 4;

                Fmt_List.heads = TaskFile.Base.ReadBuffer[offset];

                offset = offset + 1;

                Fmt_List.sectors = TaskFile.Base.ReadBuffer[offset];

                offset = offset + 1;

                Fmt_List.cylinders = BitConverter.ToInt32(TaskFile.Base.ReadBuffer, offset);

                // The head map is read at a fixed byte position of 322, not at the running offset,
                // so it is independent of the walk above.
                Fmt_List.HeadMapTbl = (FList2_HeadMapTbl)Marshal.PtrToStructure(buffer + 322, typeof(FList2_HeadMapTbl));
                
                Marshal.FreeHGlobal(buffer);
            }
            else
                Fmt_List.flist_info.format_version = 0;

            return Fmt_List;
        }
    }
}
