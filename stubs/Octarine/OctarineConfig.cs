// Stands in for the Octarine OCR host program: its configuration, kept as key=value lines in Octarine.cfg
// beside the running program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Octarine
{
    public static class OctarineConfig
    {
        public static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Octarine.cfg");
        private static readonly object Gate = new object();

        private static Dictionary<string, string> Load()
        {
            var values = new Dictionary<string, string>();
            if (File.Exists(FilePath))
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            return values;
        }

        /// <summary>The stored value, or null when there is none.</summary>
        public static string ReadConfig(string key)
        {
            lock (Gate)
                return Load().TryGetValue(key, out string value) ? value : null;
        }

        /// <summary>The stored number, or 0 when there is none.</summary>
        public static int ReadConfigInt(string key)
        {
            return int.TryParse(ReadConfig(key), out int value) ? value : 0;
        }

        public static void WriteConfig(string key, object value)
        {
            lock (Gate)
            {
                var values = Load();
                values[key] = Convert.ToString(value);
                File.WriteAllLines(FilePath, values.Select(kv => kv.Key + "=" + kv.Value));
            }
        }

        // An engine reads and writes the same settings.
        public static string ReadConfig(this IEngine engine, string key) => ReadConfig(key);
        public static int ReadConfigInt(this IEngine engine, string key) => ReadConfigInt(key);
        public static void WriteConfig(this IEngine engine, string key, object value) => WriteConfig(key, value);
    }
}
