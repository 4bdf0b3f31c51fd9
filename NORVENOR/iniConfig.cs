using System.Collections.Generic;
using System.IO;

namespace NORVENOR
{
    /// <summary>
    /// The ROM information file that ReadRom writes: the firmware image goes to
    /// SectionFileDir + FirWareFileName, its parsed details into an ini file beside it.
    /// </summary>
    public static class iniConfig
    {
        public static string SectionFileDir
        {
            get { return Form1.MainDir + "\\FirmWare\\Rom\\"; }
        }

        public static string FirWareFileName = "ROM.ID02.bin";

        public static string IniFile
        {
            get { return SectionFileDir + "RomInfo.ini"; }
        }

        /// <summary>
        /// Writes Key = Value into [Section], replacing a key already there.
        /// </summary>
        public static void IniWriteValue(string Value, string Key, string Section)
        {
            List<string> lines = File.Exists(IniFile) ? new List<string>(File.ReadAllLines(IniFile)) : new List<string>();
            int s = lines.IndexOf("[" + Section + "]");
            if (s < 0)
            {
                lines.Add("[" + Section + "]");
                s = lines.Count - 1;
            }
            int i = s + 1;
            for (; i < lines.Count && !lines[i].StartsWith("["); i++)
            {
                if (lines[i].StartsWith(Key + "="))
                {
                    lines[i] = Key + "=" + Value;
                    break;
                }
            }
            if (i == lines.Count || lines[i].StartsWith("["))
            {
                lines.Insert(i, Key + "=" + Value);
            }
            Directory.CreateDirectory(SectionFileDir);
            File.WriteAllLines(IniFile, lines.ToArray());
        }
    }
}
