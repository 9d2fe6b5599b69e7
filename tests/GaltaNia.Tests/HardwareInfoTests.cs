/*
 * Tests the hardware reader through its input file and the registry. Each test points the
 * WMI_DATA_FILE variable at its own temp file and writes sections of Win32 class lines into it. It
 * then either reads the chosen values from GetSelfActivation_Info or runs the program's entry
 * point and decrypts what that stored under the HardwareInfo key. The constructor and Dispose both
 * delete that key, so each test starts and ends without it. Decrypt builds its key from the
 * machine GUID, so the round trip checks both the chosen value and its encryption.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using GaltaNia;
using Microsoft.Win32;
using Xunit;

namespace GaltaNia.Tests
{
    public class HardwareInfoTests : IDisposable
    {
        private const string HWPath = @"Software\OBSAZA\Snapshot\UKEY\HardwareInfo";
        /// <summary>
        /// A new empty temp file per test instance; xUnit builds one instance for each test, so
        /// tests never share input.
        /// </summary>
        private readonly string dataFile = Path.GetTempFileName();

        public HardwareInfoTests()
        {
            // The encryption key comes from the machine's MachineGuid; a machine without Windows has none.
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                if (k.GetValue("MachineGuid") == null)
                    k.SetValue("MachineGuid", "6f1c2d3e-aaaa-bbbb-cccc-0123456789ab");
            // Set before any HWCheck is created, so the reader takes its input from this file.
            Environment.SetEnvironmentVariable("WMI_DATA_FILE", dataFile);
            // The false argument keeps the delete quiet when the key is absent, as it is on a
            // first run.
            Registry.CurrentUser.DeleteSubKeyTree(HWPath, false);
        }

        public void Dispose()
        {
            File.Delete(dataFile);
            Registry.CurrentUser.DeleteSubKeyTree(HWPath, false);
        }

        private HWCheck.SelfActivationInfo Read(string wmiData)
        {
            File.WriteAllText(dataFile, wmiData);
            // A fresh HWCheck for each read, so nothing carries over from an earlier read in the
            // same test.
            return new HWCheck().GetSelfActivation_Info();
        }

        private static string Decrypt(string stored)
        {
            // The 3DES key is the UTF-8 text of the machine GUID cut to 24 bytes; a 36-character
            // GUID gives its first 24 characters.
            byte[] key = new byte[24];
            byte[] guid = Encoding.UTF8.GetBytes(Utility.call_WindowsMachineGuid());
            Array.Copy(guid, key, Math.Min(24, guid.Length));
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
            // Each '=' of the Base64 text is stored as the marker string, so it is turned back
            // before decoding.
            byte[] data = Convert.FromBase64String(stored.Replace("{7053eql8068}", "="));
            return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
        }

        private static void RunMain(params string[] args)
        {
            // Runs the program's Main as the executable would, with the given strings as its
            // argument array.
            typeof(HWCheck).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        [Fact]
        public void MainWritesTheFiveEncryptedValues()
        {
            // The expected values come from the second baseboard section, so the first one with
            // empty values must be passed over.
            File.WriteAllText(dataFile,
                "[Win32_BaseBoard]\nManufacturer=\nProduct=\n" +
                "[Win32_BaseBoard]\nManufacturer=Board Maker\nProduct=B450M\nSerialNumber=SN123\n" +
                "[Win32_ComputerSystemProduct]\nUUID=00112233-4455-6677-8899-AABBCCDDEEFF\n" +
                "[Win32_NetworkAdapter]\nDescription=Wi-Fi\nMACAddress=11:22:33:44:55:66\n" +
                "[Win32_NetworkAdapter]\nDescription=Realtek Ethernet\nMACAddress=AA:BB:CC:DD:EE:FF\n");
            RunMain("GaltaNia");
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(HWPath))
            {
                Assert.Equal("Board Maker", Decrypt((string)k.GetValue("manufacturer")));
                Assert.Equal("B450M", Decrypt((string)k.GetValue("productname")));
                // The first four groups come back byte-reversed while the last is kept: 00112233
                // becomes 33221100, 4455 becomes 5544, 6677 becomes 7766 and 8899 becomes 9988.
                Assert.Equal("33221100-5544-7766-9988-AABBCCDDEEFF", Decrypt((string)k.GetValue("uuid")));
                Assert.Equal("SN123", Decrypt((string)k.GetValue("machineid")));
                // The colons are dropped, and the address of the adapter described as Ethernet is
                // expected, not the Wi-Fi one listed first.
                Assert.Equal("AABBCCDDEEFF", Decrypt((string)k.GetValue("mac")));
            }
        }

        [Fact]
        public void MainWritesNothingWithoutItsArgument()
        {
            File.WriteAllText(dataFile, "[Win32_BaseBoard]\nManufacturer=Board Maker\nProduct=B450M\n");
            // Any argument other than "GaltaNia" leaves the key uncreated, which OpenSubKey
            // reports as null.
            RunMain("other");
            Assert.Null(Registry.CurrentUser.OpenSubKey(HWPath));
        }

        [Fact]
        public void MainStoresTheMarkerWhenNoAdapterHasAnAddress()
        {
            // The one adapter has a description but no MACAddress line, so the stored mac is the
            // fixed marker text.
            File.WriteAllText(dataFile, "[Win32_NetworkAdapter]\nDescription=WAN Miniport\n");
            RunMain("GaltaNia");
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(HWPath))
                Assert.Equal("MAC_ADDR_NA", Decrypt((string)k.GetValue("mac")));
        }

        [Fact]
        public void BoardValuesOverFiftyCharsAreCutTo49()
        {
            string fifty = new string('m', 50);
            // Lengths 50, 51 and 60 sit around the cut: a 50-character value stays whole and
            // longer ones are cut to 49; the product is read here from a Model line.
            HWCheck.SelfActivationInfo info = Read("[Win32_BaseBoard]\nManufacturer=" + fifty + "\nModel=" + new string('p', 51) + "\nSerialNumber=" + new string('s', 60) + "\n");
            Assert.Equal(fifty, info.Manufacturer);
            Assert.Equal(new string('p', 49), info.productname);
            Assert.Equal(new string('s', 49), info.machineid);
        }

        [Fact]
        public void IdentifyingNumberStandsInOnlyForAnEmptyBoardSerial()
        {
            // IdentifyingNumber is trimmed and used as machineid when the board's SerialNumber
            // line is present but empty.
            HWCheck.SelfActivationInfo info = Read("[Win32_BaseBoard]\nManufacturer=M\nProduct=P\nSerialNumber=\n" +
                "[Win32_ComputerSystemProduct]\nUUID=00-11\nIdentifyingNumber= PC-42 \n");
            Assert.Equal("PC-42", info.machineid);
            // With no SerialNumber line at all the fallback is not taken, and machineid stays
            // null.
            info = Read("[Win32_BaseBoard]\nManufacturer=M\nProduct=P\n[Win32_ComputerSystemProduct]\nUUID=00-11\nIdentifyingNumber=PC-42\n");
            Assert.Null(info.machineid);
        }

        [Fact]
        public void AnEthernetAdapterWinsOverTheFirstAddressUnlessTheWordComesFirst()
        {
            // Of five adapters the fourth, whose description lacks the word, is expected; the
            // first address and both adapters named with Ethernet lose, and the one without an
            // address is skipped.
            HWCheck.SelfActivationInfo info = Read(
                "[Win32_NetworkAdapter]\nDescription=Wi-Fi\nMACAddress=11:22:33:44:55:66\n" +
                "[Win32_NetworkAdapter]\nDescription=Ethernet Adapter\nMACAddress=00:00:00:00:00:01\n" +
                "[Win32_NetworkAdapter]\nDescription=Virtual Ethernet Adapter\n" +       // no address: skipped
                "[Win32_NetworkAdapter]\nDescription=Intel 10/100 NIC\nMACAddress=AA:BB:CC:DD:EE:FF\n" +
                "[Win32_NetworkAdapter]\nDescription=Realtek Ethernet\nMACAddress=00:00:00:00:00:02\n");
            Assert.Equal("AABBCCDDEEFF", info.mac);
        }
    }
}
