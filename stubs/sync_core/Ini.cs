// Part of the sync_core stand-in: INI files, read and written as the client's IniManager does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SyncCore
{
    /// <summary>
    /// INI file as the client's IniManager reads and writes it: "[SECTION]" lines and "key=value"
    /// lines, names compared without case. Saving keeps the sections and keys of the file in their
    /// order, so a file the client wrote keeps the client's keys when the engine adds its own.
    /// </summary>
    class Ini
    {
        readonly string path;
        readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> sections =
            new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

        public Ini(string path)
        {
            this.path = path;
            if (!File.Exists(path))
                return;
            List<KeyValuePair<string, string>> current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim().TrimStart('\uFEFF');
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = Section(line.Substring(1, line.Length - 2).Trim(), true);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (current == null || eq < 0)
                    continue;
                current.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
            }
        }

        List<KeyValuePair<string, string>> Section(string name, bool create)
        {
            foreach (var s in sections)
                if (string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase))
                    return s.Value;
            if (!create)
                return null;
            var keys = new List<KeyValuePair<string, string>>();
            sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(name, keys));
            return keys;
        }

        /// <summary>The value, or def when the section or key is missing.</summary>
        public string Get(string section, string key, string def = "")
        {
            var keys = Section(section, false);
            if (keys != null)
                foreach (var k in keys)
                    if (string.Equals(k.Key, key, StringComparison.OrdinalIgnoreCase))
                        return k.Value;
            return def;
        }

        public void Set(string section, string key, string value)
        {
            var keys = Section(section, true);
            for (int i = 0; i < keys.Count; i++)
                if (string.Equals(keys[i].Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    keys[i] = new KeyValuePair<string, string>(keys[i].Key, value ?? "");
                    return;
                }
            keys.Add(new KeyValuePair<string, string>(key, value ?? ""));
        }

        public IEnumerable<KeyValuePair<string, string>> Keys(string section)
        {
            return Section(section, false) ?? new List<KeyValuePair<string, string>>();
        }

        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var s in sections)
            {
                sb.Append('[').Append(s.Key).Append("]\r\n");
                foreach (var k in s.Value)
                    sb.Append(k.Key).Append('=').Append(k.Value).Append("\r\n");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }
    }
}
