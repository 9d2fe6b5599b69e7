// Stand-in for System.Management (WMI), which is a Windows service and which Mono does not implement.
// "SELECT * FROM <Class>" is answered from a data file of class instances given by the person running
// the program: the file named by the environment variable WMI_DATA_FILE, else wmi.ini beside the exe.
// Each "[Class]" line starts one instance of that class; the "Name=Value" lines under it are its
// properties. A property that the file does not give reads as null, as an unset WMI property does.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        internal readonly Dictionary<string, string> Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get
            {
                string value;
                return Properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObjectSearcher
    {
        private readonly string className;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            Match m = Regex.Match(queryString, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new ArgumentException("Unsupported query: " + queryString);
            className = m.Groups[1].Value;
        }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection result = new ManagementObjectCollection();
            string path = Environment.GetEnvironmentVariable("WMI_DATA_FILE");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wmi.ini");
            if (!File.Exists(path))
                return result;
            ManagementObject current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = null;
                    if (string.Equals(line.Substring(1, line.Length - 2).Trim(), className, StringComparison.OrdinalIgnoreCase))
                    {
                        current = new ManagementObject();
                        result.Add(current);
                    }
                    continue;
                }
                int eq = line.IndexOf('=');
                if (current != null && eq > 0)
                    current.Properties[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return result;
        }
    }
}
