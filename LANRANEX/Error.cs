using TaskFile;

namespace ErrorCode
{
    public class Error
    {
        public struct ErrorStruct
        {
            public int ErrorCode;
            public string ErrorString;
        }

        static readonly string[] bitNames = { "AMNF", "TK0NF", "ABRT", "MCR", "IDNF", "MC", "UNC", "ICRC" };

        /// <summary>
        /// The drive's extended error code after an aborted command, SN (high) : SC (low), and the
        /// names of the error register's bits.
        /// </summary>
        public static ErrorStruct ErrorExt()
        {
            ErrorStruct es;
            es.ErrorCode = Base.ReadPort(Base.Register.SN.PortAddr) << 8 | Base.ReadPort(Base.Register.SC.PortAddr);
            byte er = Base.ReadPort(Base.Register.FR.PortAddr);
            es.ErrorString = "";
            for (int i = 0; i < 8; i++)
                if ((er >> i & 1) != 0) es.ErrorString += (es.ErrorString.Length > 0 ? " " : "") + bitNames[i];
            return es;
        }
    }
}
