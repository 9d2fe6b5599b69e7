// Part of the sync_core stand-in: one request file the client wrote (.cfg or .json), read by
// section and key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SyncCore
{
    /// <summary>
    /// One request file the client wrote into its config folder: an INI ".cfg" (IniManager) or a
    /// ".json" (SyncRequest objects serialized by Json.NET: {"SECTION":{"key":value,...},...}).
    /// Both are read through Get(section, key).
    /// </summary>
    class Request
    {
        public readonly string FilePath;
        public readonly string Name;
        /// <summary>The client's config folder (RUtility.UserSyncCoreConfigPath), where the file is.</summary>
        public readonly string ConfigFolder;
        /// <summary>The second argument: "0", "-1" or the captcha text.</summary>
        public readonly string Arg2;
        public readonly Ini IniFile;
        readonly Dictionary<string, object> json;

        public Request(string filePath, string arg2)
        {
            FilePath = filePath;
            Name = Path.GetFileName(filePath);
            ConfigFolder = Path.GetDirectoryName(filePath);
            Arg2 = arg2 ?? "0";
            if (Name.EndsWith(".json", StringComparison.OrdinalIgnoreCase))
                json = Json.Parse(File.ReadAllText(filePath)) as Dictionary<string, object>;
            else
                IniFile = new Ini(filePath);
        }

        object Raw(string section, string key)
        {
            if (json == null)
                return IniFile.Get(section, key, null);
            object sec, value;
            if (json.TryGetValue(section, out sec) && sec is IDictionary<string, object>
                && ((IDictionary<string, object>)sec).TryGetValue(key, out value))
                return value;
            return null;
        }

        /// <summary>The value as text with the client's "=" and "%" tokens put back; "" when missing.</summary>
        public string Get(string section, string key)
        {
            object v = Raw(section, key);
            if (v == null || v is IList || v is IDictionary)
                return "";
            return Crypto.Untoken(Convert.ToString(v, CultureInfo.InvariantCulture));
        }

        /// <summary>A JSON array of texts (e.g. Base64LocalFolderPath), or one INI value as a list.</summary>
        public List<string> GetList(string section, string key)
        {
            List<string> list = new List<string>();
            object v = Raw(section, key);
            if (v is IList)
            {
                foreach (object o in (IList)v)
                    if (o != null)
                        list.Add(Crypto.Untoken(Convert.ToString(o, CultureInfo.InvariantCulture)));
            }
            else if (v != null && Convert.ToString(v) != "")
                list.Add(Crypto.Untoken(Convert.ToString(v, CultureInfo.InvariantCulture)));
            return list;
        }

        /// <summary>A JSON array of objects (e.g. RESTORE_PATH), each as a key/text map.</summary>
        public List<Dictionary<string, string>> GetObjects(string key)
        {
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            object v;
            if (json != null && json.TryGetValue(key, out v) && v is IList)
                foreach (object o in (IList)v)
                {
                    var item = o as IDictionary<string, object>;
                    if (item == null)
                        continue;
                    var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (var kv in item)
                        map[kv.Key] = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                    list.Add(map);
                }
            return list;
        }

        /// <summary>A path the client sent as Base64 (SimpleBase64.Encode), decoded to a local path.</summary>
        public string GetPath(string section, string key)
        {
            return Crypto.DecodePath(Get(section, key));
        }

        /// <summary>
        /// The user's folder in the config folder: the folder of Base64ConfigIniPath when the request
        /// names one, else Users/&lt;user_name&gt;.
        /// </summary>
        public string UserFolder(string section)
        {
            string ini = GetPath(section, "Base64ConfigIniPath");
            if (ini != "")
                return Path.GetDirectoryName(ini);
            return Path.Combine(Path.Combine(ConfigFolder, "Users"), Get(section, "user_name"));
        }

        /// <summary>Writes answer keys back into the request file, as the client reads runLogin.cfg.</summary>
        public void WriteBack(string section, string key, string value)
        {
            if (IniFile == null)
                return;
            IniFile.Set(section, key, value);
            IniFile.Save();
        }
    }
}
