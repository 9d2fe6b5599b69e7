/*
 * Entry point that, given the expected first argument, collects the hardware profile from HWCheck
 * and stores each field in the current user's registry under RKeyHWPath, each value encrypted by
 * Utility.Sync_password. The five values are written one after another with no result check, so a
 * failed write leaves the others in place.
 */
namespace GaltaNia
{
    class Program
    {
           public static string RKeyHWPath = @"Software\OBSAZA\Snapshot\UKEY\HardwareInfo";
        static void Main(string[] BRIVERIA_args)
        {

            // Nothing is read or written unless the first argument is exactly "GaltaNia".
            if (!(BRIVERIA_args == null))
            {
                string s_value_mac = string.Empty;

                if ((BRIVERIA_args.Length > 0) && (BRIVERIA_args[0].ToString() == @"GaltaNia"))
                {
                    HWCheck hwcheck = new HWCheck();
                    HWCheck.SelfActivationInfo temp_ = hwcheck.GetSelfActivation_Info();

                    // A missing MAC is stored as the marker MAC_ADDR_NA, not as an empty value.
                    if ((temp_.mac == "") || (temp_.mac == null))
                        s_value_mac = "MAC_ADDR_NA";
                    else
                        s_value_mac = temp_.mac;

                   // Null or empty fields are written as "" because Sync_password returns an empty
                   // string for them.
                   Utility.SetRegistryKey(RKeyHWPath, "manufacturer", Utility.Sync_password(temp_.Manufacturer));
                   Utility.SetRegistryKey(RKeyHWPath, "productname", Utility.Sync_password(temp_.productname));
                   Utility.SetRegistryKey(RKeyHWPath, "uuid", Utility.Sync_password(temp_.uuid));
                   Utility.SetRegistryKey(RKeyHWPath, "machineid", Utility.Sync_password(temp_.machineid));
                   Utility.SetRegistryKey(RKeyHWPath, "mac", Utility.Sync_password(s_value_mac));
               }
            }
        }

    

    }
}
