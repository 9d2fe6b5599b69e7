// Stand-in for IniManager of the maker's cloud helper DLL: reads and writes one INI file the way
// the Windows profile functions (GetPrivateProfileString / WritePrivateProfileString) do.
// Sections and keys match without regard to case and surrounding blanks; a value is what follows
// the first "=", trimmed. A missing file, section or key reads as the default ("" for a null
// default). Writing creates the file and the section when needed and replaces the key's line;
// a null value removes the key, a number is written as its text. A key may be a whole path. The
// file keeps the encoding its byte order mark names, else the system's default code page.
// Failures are silent, as on Windows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ASUSCloudLib_dll
{
    public class IniManager
    {
        private readonly string filePath;

        public IniManager(string filePath)
        {
            this.filePath = filePath;
        }

        public string ReadIniFile(string section, string key, string defaultValue)
        {
            try
            {
                Encoding encoding;
                List<string> lines = ReadLines(out encoding);
                int start = FindSection(lines, section);
                if (start >= 0)
                {
                    int line = FindKey(lines, start, key);
                    if (line >= 0)
                    {
                        string text = lines[line];
                        return text.Substring(text.IndexOf('=') + 1).Trim();
                    }
                }
            }
            catch (Exception)
            {
            }
            return defaultValue ?? string.Empty;
        }

        public void WriteIniFile(string section, string key, object value)
        {
            try
            {
                Encoding encoding;
                List<string> lines = ReadLines(out encoding);
                int start = FindSection(lines, section);
                int line = start >= 0 ? FindKey(lines, start, key) : -1;
                if (value == null)
                {
                    if (line < 0)
                        return;
                    lines.RemoveAt(line);
                }
                else if (line >= 0)
                {
                    lines[line] = key + "=" + value;
                }
                else if (start >= 0)
                {
                    int end = SectionEnd(lines, start);
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0)
                        end--;
                    lines.Insert(end, key + "=" + value);
                }
                else
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                using (StreamWriter writer = new StreamWriter(filePath, false, encoding))
                {
                    writer.NewLine = "\r\n";
                    foreach (string text in lines)
                        writer.WriteLine(text);
                }
            }
            catch (Exception)
            {
            }
        }

        private List<string> ReadLines(out Encoding encoding)
        {
            List<string> lines = new List<string>();
            encoding = Encoding.Default;
            if (!File.Exists(filePath))
                return lines;
            using (StreamReader reader = new StreamReader(filePath, Encoding.Default, true))
            {
                string text;
                while ((text = reader.ReadLine()) != null)
                    lines.Add(text);
                encoding = reader.CurrentEncoding;
            }
            return lines;
        }

        // The index of the "[section]" line, or -1.
        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith("[") && text.IndexOf(']') > 0
                    && string.Equals(text.Substring(1, text.IndexOf(']') - 1).Trim(), section.Trim(), StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        // The index of the line after the section's last line.
        private static int SectionEnd(List<string> lines, int start)
        {
            int i = start + 1;
            while (i < lines.Count && !lines[i].TrimStart().StartsWith("["))
                i++;
            return i;
        }

        // The index of the key's line in the section starting at start, or -1.
        private static int FindKey(List<string> lines, int start, string key)
        {
            int end = SectionEnd(lines, start);
            for (int i = start + 1; i < end; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
