/*
 * Gathers a hardware profile of the local machine: board maker, product name, a reordered system
 * UUID, a serial number and one MAC address. CheckBriveriaModel asks a native helper for a model
 * code and maps it onto the enum. GetSelfActivation_Info runs three WMI queries in turn, calling
 * CheckBriveriaModel between the board and product queries to decide whether the product name gets
 * a suffix, and fills one SelfActivationInfo. Failures inside each query are swallowed, so a field
 * can come back null, empty or partly filled instead of the method throwing.
 */
using System;
using System.Management;

namespace GaltaNia
{ 
 public class HWCheck
    {
        /// <summary>
        /// Codes 1 to 3 are the only values CheckBriveriaModel accepts from the native call; it
        /// picks UnKnown and Error itself.
        /// </summary>
        public enum BriveriaModel
        {
            BRIVERIA_MODEL_UnKnown = 00,
            BRIVERIA_MODEL_Motherboard = 01,
            BRIVERIA_MODEL_Desktop = 02,
            BRIVERIA_MODEL_AIO_EBOX = 03,
            BRIVERIA_MODEL_Error = 04
        }
        /// <summary>
        /// Resolved by plain file name through the normal DLL search; if the library or its export
        /// is missing, the call throws and CheckBriveriaModel returns Error.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"AsProductHelper.dll")]
        private static extern long GPL_CheckBRIVERIAModels();
        public BriveriaModel CheckBriveriaModel()
        {
            BriveriaModel temp_BriveriaModel = BriveriaModel.BRIVERIA_MODEL_UnKnown;
            try
            {                
                // The reply is formatted as uppercase hex, so a negative value such as -1 gives 16
                // "F" chars, which the next step cuts to the last 8 so it can match "ffffffff".
                string result = GPL_CheckBRIVERIAModels().ToString("X");
                try
                {
                    if (result.Length > 8)
                        result = result.Substring(result.Length - 8, 8);
                }
                catch (Exception)
                {
                   
                }
                if (result.ToLower() == "ffffffff")
                {
                    temp_BriveriaModel = BriveriaModel.BRIVERIA_MODEL_UnKnown;
                }
                else if (IsNumeric(result.ToLower()))
                {
                    // Only a hex string made of decimal digits gets here, and it is then read as a
                    // decimal number: a reply of 2 gives "2" and Desktop, while 16 gives "10",
                    // read as 10, and so Error. A reply with a hex letter, such as 10 giving "A",
                    // skips this block and stays UnKnown.
                    if (Convert.ToInt64(result.ToLower()) == (long)BriveriaModel.BRIVERIA_MODEL_Motherboard)
                    {
                        temp_BriveriaModel = BriveriaModel.BRIVERIA_MODEL_Motherboard;
                    }
                    else if (Convert.ToInt64(result.ToLower()) == (long)BriveriaModel.BRIVERIA_MODEL_Desktop)
                    {
                        temp_BriveriaModel = BriveriaModel.BRIVERIA_MODEL_Desktop;
                    }
                    else if (Convert.ToInt64(result.ToLower()) == (long)BriveriaModel.BRIVERIA_MODEL_AIO_EBOX)
                    {
                        temp_BriveriaModel = BriveriaModel.BRIVERIA_MODEL_AIO_EBOX;
                    }
                    else
                    {
                        temp_BriveriaModel = BriveriaModel.BRIVERIA_MODEL_Error;
                    }
                }
            }
            catch (Exception)
            {
                // Also catches a Convert.ToInt64 failure on a string that IsNumeric accepted but
                // that is not a plain integer.
                temp_BriveriaModel = BriveriaModel.BRIVERIA_MODEL_Error;
            }
            return temp_BriveriaModel;
        }

 
        /// <summary>
        /// Each field stays null when its query or property read fails; Manufacturer, productname
        /// and machineid are cut to their first 49 chars when longer than 50.
        /// </summary>
        public struct SelfActivationInfo
        {
            public string Manufacturer;
            public string productname;
            public string uuid;
            public string machineid;
            public string mac;
        }

            public SelfActivationInfo GetSelfActivation_Info()
        {
            SelfActivationInfo output = new SelfActivationInfo();
            
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2",
              "SELECT * FROM Win32_BaseBoard");             
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    try
                    {
                        output.Manufacturer = (string)queryObj["Manufacturer"];
                        if (output.Manufacturer.Length > 50)
                            output.Manufacturer = output.Manufacturer.Substring(0, 49);
                    }
                    catch (Exception)
                    {

                    }
                    // Model is tried first; Product is read when the Model read throws or yields
                    // null or empty, so a board that reports only Product still gets a name.
                    try
                    {
                        output.productname = (string)queryObj["Model"];
                    }
                    catch (Exception)
                    {
                        
                        try
                       {
                            output.productname = (string)queryObj["Product"];
                        }
                        catch (Exception)
                        {
                        }
                    }
                    try
                    {
                        if (string.IsNullOrEmpty(output.productname))
                            output.productname = (string)queryObj["Product"];
                    }
                    catch (Exception)
                    { 
                    
                    }                  

                    // This check sits outside the per-property try blocks, so a productname still
                    // null here throws into the outer catch, which ends the board loop before
                    // SerialNumber is read.
                    if (output.productname.Length > 50)
                        output.productname = output.productname.Substring(0, 49);

                    try
                    {
                        output.machineid = (string)queryObj["SerialNumber"];
                        if (output.machineid.Length > 50)
                            output.machineid = output.machineid.Substring(0, 49);
                    }
                    catch (Exception)
                    {

                    }

                    // The non-short-circuit | runs both comparisons; the loop stops at the first
                    // board where neither field equals "". A null field does not equal "", so it
                    // does not keep the loop going.
                    if (!(output.Manufacturer == "" | output.productname == ""))
                        break;
                }
            }
            catch (Exception)
            {            
            }

            BriveriaModel temp_BriveriaModel = BriveriaModel.BRIVERIA_MODEL_UnKnown;
            // Runs after the board loop so the suffix goes onto the final productname; the IndexOf
            // test keeps a name that already holds "(N)" from getting it twice, and a null name
            // makes the append throw and stay null.
            temp_BriveriaModel = CheckBriveriaModel();
            if (temp_BriveriaModel == BriveriaModel.BRIVERIA_MODEL_Motherboard)
            {
                //only motherboard need   add "(N)"
                try
                {
                    if (output.productname.IndexOf("(N)")<0)
                            output.productname = output.productname + "(N)";
                }
                catch (Exception)
                {
               
                }

            }            

            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2",
              "SELECT * FROM Win32_ComputerSystemProduct");            
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    try
                    {
                    string temp_uuid = "";
                    temp_uuid = (string)queryObj["UUID"];
                                        
                    // The UUID is split on '-' and every group but the last has its two-char pairs
                    // reversed: 12345678-ABCD-EF01-2345-6789ABCDEF01 becomes
                    // 78563412-CDAB-01EF-4523-6789ABCDEF01.
                    string[] array= temp_uuid.Split('-');                    
                    temp_uuid = "";
                    for (int i = 0; i <= array.Length - 2; i++)
                    {
                        for (int h = 1; h <= array[i].Length / 2; h++)
                        {
                            // For h = 1 the pair is the group's last two chars and for h =
                            // Length/2 its first two, so appending in h order reverses the pairs.
                            temp_uuid = temp_uuid + array[i].Substring(array[i].Length - h * 2, 2);
                        }                       
                        temp_uuid = temp_uuid + "-";
                    }
                    temp_uuid = temp_uuid + array[array.Length - 1];
                    output.uuid = temp_uuid.Trim();
                      
                    // The IdentifyingNumber fallback applies only when SerialNumber was read as an
                    // empty string; a null machineid is left alone. With no break, the last
                    // product row's UUID and fallback win.
                    if (output.machineid=="")
                    {
                        temp_uuid = (string)queryObj["IdentifyingNumber"];
                        output.machineid = temp_uuid.Trim();
                    }
                    
                    }
                    catch (Exception)
                    {
                      
                    }

                }
            }
            catch (Exception)
            {
           
            }

            #region  for  MAC_ADDR
            try
            {
                // Holds the first non-empty MAC seen, colons removed, as the fallback for when no
                // adapter passes the description test.
                string s_mac = "";
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2",
              "SELECT * FROM Win32_NetworkAdapter");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    try
                    {
                        if ((string.IsNullOrEmpty((string)queryObj["MACAddress"])==false)&& (s_mac.Length==0))
                        {
                            s_mac = (string)queryObj["MACAddress"];
                            s_mac = s_mac.Replace(":", "");
                        }
                        // A null Description throws here and the catch moves on to the next
                        // adapter, keeping any fallback already taken.
                        string s_Description = (string)queryObj["Description"];
                        // An adapter with an address whose description has "10/100" or "Ethernet"
                        // after its first char replaces that fallback and ends the search. A
                        // description starting with either word does not match.
                        if (((s_Description.IndexOf("10/100") > 0) | (s_Description.IndexOf("Ethernet") > 0)) && (string.IsNullOrEmpty((string)queryObj["MACAddress"]) == false))
                        {
                            s_mac = (string)queryObj["MACAddress"];
                            s_mac = s_mac.Replace(":", "");
                            break;
                        }
                    }
                    catch (Exception)
                    {
                       
                    }
                }
                // mac is "" when no adapter reports an address, and stays null only when the WMI
                // query itself fails.
                output.mac = s_mac;
            }
            catch (Exception)
            {
               
            }
            #endregion
            return output;
        }
        /// <summary>
        /// NumberStyles.Any with the invariant culture also allows signs, separators and an
        /// exponent, so "1E2" passes here yet makes the Convert.ToInt64 call in CheckBriveriaModel
        /// throw.
        /// </summary>
        private static bool IsNumeric(object Expression)
        {
            double num;
            return double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any,
                System.Globalization.NumberFormatInfo.InvariantInfo, out num);
        }

}
}
