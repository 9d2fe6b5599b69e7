// Part of the sync_core stand-in: the hardware-bound free-space offer.
using System;
using System.Globalization;
using System.IO;

namespace SyncCore
{
    /// <summary>
    /// The hardware-bound free-space offer: privilege_bonus_mb more space, once per machine. The
    /// machine is known by the hardware values GaltaNia wrote (3DES with the machine key) that the
    /// request carries. 26 this machine already had it, 27 this account already had it on another
    /// machine, 2 bad credentials, 1 no hardware values.
    /// </summary>
    static class Privilege
    {
        public const int MachineUsed = 26;
        public const int AccountUsed = 27;

        /// <summary>runCheckHardwareHasprivilege.json: 0 when the offer is still open.</summary>
        public static int Check(Request r)
        {
            string machine;
            Account a;
            return Open(r, "CHECK_HARDWARE_HASPRIVILEGE", out a, out machine);
        }

        /// <summary>runAccumulatePrivilege.json: gives the offer (account.ini bonus_capacity).</summary>
        public static int Accumulate(Request r)
        {
            string machine;
            Account a;
            int code = Open(r, "ACCUMULATE_PRIVILEGE", out a, out machine);
            if (code != 0)
                return code;
            long bonus;
            long.TryParse(a.Get("bonus_capacity"), out bonus);
            a.Set("bonus_capacity", (bonus + Store.SettingInt("privilege_bonus_mb")).ToString());
            a.Set("privilege_machine", machine);
            a.Save();
            Ini given = new Ini(Store.Sub("privileges", machine + ".ini"));
            given.Set("PRIVILEGE", "userid", a.Id);
            given.Set("PRIVILEGE", "time", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
            given.Save();
            return 0;
        }

        static int Open(Request r, string section, out Account a, out string machine)
        {
            machine = "";
            a = Auth.ByAuthType(r, section);
            if (a == null)
                return Auth.WrongPassword;
            string identity = "";
            foreach (string item in new[] { "manufacturer", "productname", "machineid", "uuid", "mac" })
            {
                string v = r.Get(section, item);
                identity += "|" + (Crypto.Decrypt(v) ?? v);
            }
            if (identity.Replace("|", "") == "")
                return Program.Failed;
            machine = Crypto.Md5Hex(identity);
            if (File.Exists(Store.Sub("privileges", machine + ".ini")))
                return MachineUsed;
            if (a.Get("privilege_machine") != "")
                return AccountUsed;
            return 0;
        }
    }
}
