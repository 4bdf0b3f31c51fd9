using System;
using TaskFile;


namespace LANRANEX
{
    public class IBI
    {
        
        public enum FunctionDiscriptor : int 
        {
            RandomSeekTrack = 107,
            ServoDVT  = 177,
            WRROTest  = 178,
            TrackState  = 182,
            LBAWriteAll  = 185,
            ServoScan  = 189,
            LBAReadAll  = 186,
            TestGainCal = 221,
            TestPlist = 210,
            TestBurnish = 208,
            TestTSWrite = 218,
            tTSWrite = 209 ,
            CalcPSN = 211,
            TestTList = 212,
            TestCluster = 213,
            TestRRO = 214,
            TestPEScan = 215,
            TestServoLog = 216,
            TrackOffset = 217,
            TestTSRead = 219 ,
            TestXmitBlink = 220 ,
            TestButterfly = 222,
            TestMini = 223,
            TestServoRRO = 0x3402,
            TestSPTWRC = 188,
            TestSPTScan		= 0x3400,
            TestSPTDepop	= 187,
            TestScanOTErase		= 247

        }
        /// <summary>
        /// Enum.GetValues returns the values in sorted order, not in declaration order.
        /// </summary>
        public static System.Array GetFunctionDescriptors()
        {
            System.Array Descriptor = System.Enum.GetValues(typeof(FunctionDiscriptor));
            return Descriptor;
        }

        /// <summary>
        /// An ID with no matching name gives its number as text, for example "5", and not an empty
        /// string.
        /// </summary>
        public static string GetFunctionDescriptors( Int16 TestID)
        {
            string Descriptor="";

            try
            {
                // Casting and ToString do not throw for undefined values, so the catch is not
                // reached for unknown IDs.
                Descriptor = ((IBI.FunctionDiscriptor)TestID).ToString();
            }
            catch
            {
            }
            return Descriptor;
        }
    }
}
