/*
 * Turns ATA SMART status bytes into English text and builds a list of SMART attributes from the
 * device. SmartAttribTable sends two reads through TaskFile.Base.ATA and parses the shared
 * TaskFile.Base.ReadBuffer after each one. It clears ReadBuffer before every read so a null
 * afterwards means no data came back. Names and descriptions for attributes come from the
 * smartDescription table.
 */
using System;

namespace NORVENOR
{
    class Smart
    {

        /// <summary>
        /// Values 0 to 8 index SmartExecStatus directly, so 4 gives its fifth message. Values 9 to
        /// 14 and anything above 15 give "Reserved.".
        /// </summary>
        public static string SmartStatus(byte status)
        {
            string buf = "";

            if (status < 0x09)
            {
                buf = SmartExecStatus[status];
            }
            else if (status == 0x0f)
            {
                buf = "Self-test routine in progress.";
            }
            else
            {
                buf = "Reserved.";
            }
            return buf;
        }

        public static string SmartDataColl(byte status)
        {
            string buf = "";

            // Only the low nibble is used, so 0x82 becomes 0x02 and reports completion without
            // error. A value of 1, or 7 and above, falls to the default case.
            status &= 0x0F;
            switch (status)
            {
                case 0x00:
                    buf = "Off-line data collection activity was never started.";
                break;
                case 0x02:
                    buf = "Off-line data collection activity was completed without error.";
                break;
                case 0x03:
                    buf = "Off-line activity in progress.";
                break;
                case 0x04:
                    buf = "Off-line data collection activity was suspended by an interrupting command from host.";
                break;
                case 0x05:
                    buf = "Off-line data collection activity was aborted by an interrupting command from host.";
                break;
                case 0x06:
                    buf = "Off-line data collection activity was aborted by the device with a fatal error.";
                break;
                default:
                    buf = "Unknow.";
                break;
            }
            return buf;
        }

        /// <summary>
        /// The row count assumes four columns per row (id, name, then two more texts). Ids are
        /// compared as decimal strings, so attribute byte 5 must match "5". If nothing matches, all
        /// three returned slots stay null, and the caller checks slot 0 for that.
        /// </summary>
        private static string[] FindDescription(string id, string[,] s)
        {
            int rows = s.Length/4;
            string[] out1 = new string[3];


            for (int i = 0; i < rows; i++)
            {

                if (id == s[i, 0])
                {
                    out1[0] = s[i, 1];
                    out1[1] = s[i, 2];
                    out1[2] = s[i, 3];

                    return out1;
                }
            }


            return out1;
        }

        public static System.ComponentModel.BindingList<smart_value> SmartAttribTable()
        {
            // Threshold bytes are indexed with the same offsets as the attribute entries, so entry
            // i finds its threshold at thresholds[i + 1].
            byte[] thresholds = new byte[512];
            int i;
            System.ComponentModel.BindingList<smart_value> smartlist = new System.ComponentModel.BindingList<smart_value>();
            string[] temp;

            // Clearing the buffer first lets the null check below catch a read that filled
            // nothing.
            TaskFile.Base.ReadBuffer = null;

            // Reads the 512-byte SMART threshold sector (feature 0xD1) first; its bytes are kept
            // in thresholds because the next command replaces ReadBuffer.
            TaskFile.Base.ATA(0xD1, 0x01, 0x0C, 0x4F, 0xC2, 0xA0, 0xB0, TaskFile.Base.DataTransfer.eDATAIN, 1);

            if (TaskFile.Base.ReadBuffer == null) return null;

            Array.Copy(TaskFile.Base.ReadBuffer, thresholds, 512);
            TaskFile.Base.ReadBuffer = null;

            TaskFile.Base.ATA(0xD0, 0x01, 0x0C, 0x4F, 0xC2, 0xA0, 0xB0, TaskFile.Base.DataTransfer.eDATAIN, 1);
            if (TaskFile.Base.ReadBuffer == null) return null;
            // Attribute entries start at offset 2 and are 12 bytes each: id, two flag bytes,
            // current, worst, then raw bytes from offset 5. The 30 entries end at offset 362,
            // where the collection and self-test status follow.
            i = 2;
            smartDescription smartdesc = new smartDescription();
            // With 12-byte entries starting at 2, there are 30 slots: 2, 14, … 350. The second
            // entry therefore has id at 14, current at 17, worst at 18, raw at 19–22, and
            // threshold at thresholds[15].
            while (i < 362)
            {
                // An id of zero marks the end of the used entries and stops the scan.
                if (TaskFile.Base.ReadBuffer[i] != 0)
                {
                    temp = FindDescription(((TaskFile.Base.ReadBuffer[i]).ToString()), smartdesc.Attributes);
                    if (temp[0] == null) { temp[0] = "Unknow"; }
                    // The raw value is read as four little-endian bytes from entry offset 5. Any
                    // exception while building an entry discards the whole list.
                    try
                    {
                        // Threshold comes from the threshold sector at entry offset 1.
                        smartlist.Add(new smart_value(TaskFile.Base.ReadBuffer[i].ToString().Trim(), temp[0], TaskFile.Base.ReadBuffer[i + 3], thresholds[i + 1],
                                                       TaskFile.Base.ReadBuffer[i + 4], BitConverter.ToUInt32(TaskFile.Base.ReadBuffer, i + 5), temp[1], temp[2]));
                    }
                    catch
                    {
                        return null;
                    }
                }
                else
                {
                    break;
                }
                // Moves to the next 12-byte entry.
                i += 12;
            }




            return smartlist;
        }

        /// <summary>
        /// Holds exactly nine messages, matching the status &lt; 0x09 check in SmartStatus.
        /// </summary>
        static string[] SmartExecStatus = {"The previous self-test routine completed without error or no self-test has ever been run ",
														"The self-test routine was aborted by the host", 
										"The self-test routine was interrupted by the host with a hardware or software reset",
										"A fatal error or unknown test error occurred while the device was executing its self-testroutineand the device was unable to complete the self-test routine", 
										"The previous self-test completed having a test element that failed and the test element thatfailed is not known.", 
										"The previous self-test completed having the electrical element of the test failed.", 
										"The previous self-test completed having the servo (and/or seek) test element of the test failed.",
										"The previous self-test completed having the read element of the test failed",
				    					"The previous self-test completed having a test element that failed and the device is suspectedof having handling damage."};

    }
}
