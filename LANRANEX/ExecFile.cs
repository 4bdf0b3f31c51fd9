/*
 * Wrappers that send action code 25 through BASE.Command with a function code and parameter words,
 * returning Command's result. All four Xfile and XMemFile overloads send eExecPST, and the shorter
 * overloads zero the six extra words. InitDownloadCodePTM sends eInitDownloadCodePTM with a 32-bit
 * size split over two words and a data-out phase.
 */
namespace LANRANEX
{
    public class ExecFile
    {
        private enum Function_Code
        {
            eDnloadExec = 1,
            eExecFileInMemory = 2,
            eExecPST = 3,
            eExecCaptive = 4,
            eInitDownloadCodePTM = 5,

        };

        const ushort AC_ExecFile = 25;
        /// <summary>
        /// FileID and TestID become key-sector words 2 and 3, and p1 to p6 fill words 4 to 9.
        /// </summary>
        public static bool Xfile(ushort FileID, ushort TestID,
            ushort p1, ushort p2, ushort p3, ushort p4, ushort p5, ushort p6)
        {
            if (BASE.Command(AC_ExecFile, 
                                (ushort)Function_Code.eExecPST,
                                FileID, TestID, p1, p2, p3, p4, p5, p6, TaskFile.Base.DataTransfer.eNoTransfer))
            {
                return true;
            }
            return false;
        }
        public static bool Xfile(ushort FileID, ushort TestID)
        {
            if (BASE.Command(AC_ExecFile,
                                (ushort)Function_Code.eExecPST,
                                FileID, TestID, 0, 0, 0,0,0,0, TaskFile.Base.DataTransfer.eNoTransfer))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends the same eExecPST command as the two-argument Xfile.
        /// </summary>
        public static bool XMemFile(ushort FileID, ushort TestID)
        {
            if (BASE.Command(AC_ExecFile, (ushort)Function_Code.eExecPST,
                                FileID, TestID, 0, 0, 0, 0, 0, 0, TaskFile.Base.DataTransfer.eNoTransfer))
            {
                return true;
            }
            return false;
        }
        public static bool XMemFile(ushort FileID, ushort TestID, 
                    ushort p1, ushort p2, ushort p3, ushort p4, ushort p5, ushort p6)
        {
            if (BASE.Command(AC_ExecFile, (ushort)Function_Code.eExecPST,
                                FileID, TestID, p1, p2, p3, p4, p5, p6, TaskFile.Base.DataTransfer.eNoTransfer))
            {
                return true;
            }
            return false;
        }

        public static bool InitDownloadCodePTM(ushort FileID, uint PackSize)
        {
            // A PackSize of 0x00012345 splits into Size_Low 0x2345 and Size_High 0x0001. These are
            // sent as key-sector words 4 and 5 after FileID in word 2 and a zero in word 3.
            ushort Size_Low = (ushort)PackSize;
            ushort Size_High = (ushort)(PackSize >> 16);
            if (BASE.Command(AC_ExecFile, (ushort)Function_Code.eInitDownloadCodePTM,
                            FileID, 0, Size_Low, Size_High, 0,0,0,0, TaskFile.Base.DataTransfer.eDataOut))
            {
                return true;
            }
            return false;
        }
        
    }
}
