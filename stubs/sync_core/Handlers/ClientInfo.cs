// Part of the sync_core stand-in: runGetClientInfo.cfg, the description of this machine.
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace SyncCore
{
    /// <summary>runGetClientInfo.cfg: describes this machine in &lt;config&gt;/client.ini [CLIENT_INFO].</summary>
    static class ClientInfo
    {
        public static int Run(Request r)
        {
            Ini client = new Ini(Path.Combine(r.ConfigFolder, "client.ini"));
            client.Set("CLIENT_INFO", "device_model", Crypto.Token(Hardware("productname", "product_name")));
            client.Set("CLIENT_INFO", "device_maker", Crypto.Token(Hardware("Manufacturer", "sys_vendor")));
            // GetClientInfoHelper decodes the name with Encoding.Default.
            client.Set("CLIENT_INFO", "device_name", Crypto.Token(Convert.ToBase64String(Encoding.Default.GetBytes(Environment.MachineName))));
            client.Set("CLIENT_INFO", "client_version", Crypto.Token(r.Get("COMMON", "app_version")));
            client.Set("CLIENT_INFO", "os_version", Crypto.Token(Environment.OSVersion.VersionString));
            client.Save();
            return 0;
        }

        /// <summary>
        /// A hardware value: the one GaltaNia wrote under UKEY\HardwareInfo (3DES with the machine
        /// key), else the firmware's own from /sys/class/dmi/id, else "".
        /// </summary>
        public static string Hardware(string registryName, string dmiName)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\OBSAZA\Snapshot\UKEY\HardwareInfo"))
                {
                    string v = key == null ? null : Crypto.Decrypt(Convert.ToString(key.GetValue(registryName) ?? key.GetValue(registryName.ToLowerInvariant())));
                    if (!string.IsNullOrEmpty(v))
                        return v;
                }
                string dmi = "/sys/class/dmi/id/" + dmiName;
                if (File.Exists(dmi))
                    return File.ReadAllText(dmi).Trim();
            }
            catch (Exception)
            {
            }
            return "";
        }
    }
}
