using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace License
{
    /// <summary>
    /// HardwareID names this machine; License_HardwareID is the ID held by the licence file
    /// License.lic in the program's folder, or null when there is none.
    /// </summary>
    public class Status
    {
        public static string HardwareID = MachineID();
        public static string License_HardwareID = ReadLicense();

        static string MachineID()
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.ProcessorCount));
                return BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }

        static string ReadLicense()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "License.lic");
            if (!File.Exists(file)) return null;
            return File.ReadAllText(file).Trim();
        }
    }
}
