// Stand-in for the drive's media: every object the simulated drive serves is a file in the
// DRIVE_DIR folder, read when first needed; writes change only the drive's copy in memory.
using System;
using System.Collections.Generic;
using System.IO;

namespace Drive
{
    class Content
    {
        readonly string dir;
        readonly Dictionary<string, byte[]> objects = new Dictionary<string, byte[]>();

        public Content(string dir)
        {
            this.dir = dir;
        }

        /// <summary>The object's bytes, or null when the folder has no such file or it was removed.</summary>
        public byte[] Get(string name)
        {
            byte[] data;
            if (!objects.TryGetValue(name, out data))
            {
                string path = Path.Combine(dir, name);
                data = File.Exists(path) ? File.ReadAllBytes(path) : null;
                objects[name] = data;
            }
            return data;
        }

        public void Put(string name, byte[] data)
        {
            objects[name] = data;
        }

        public void Remove(string name)
        {
            objects[name] = null;
        }

        /// <summary>The numbers on each line of a text object (decimal, or hex with 0x), one array a line.</summary>
        public List<long[]> Rows(string name)
        {
            List<long[]> rows = new List<long[]>();
            byte[] data = Get(name);
            if (data == null) return rows;
            foreach (string line in System.Text.Encoding.ASCII.GetString(data).Split('\n'))
            {
                string[] f = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length > 0) rows.Add(Array.ConvertAll(f, t => t.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt64(t.Substring(2), 16) : long.Parse(t)));
            }
            return rows;
        }

        /// <summary>The first number of each line.</summary>
        public List<long> Numbers(string name)
        {
            return Rows(name).ConvertAll(r => r[0]);
        }

        public static string ModuleName(int id, int copy)
        {
            return "module_0x" + id.ToString("X4") + (copy == 0 ? "" : ".copy" + copy) + ".bin";
        }
    }
}
