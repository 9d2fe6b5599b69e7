/*
 * Builds a registration request as an XML string. A newregister root holds account fields from
 * FormLoader.CP plus fixed language and flag values. A provision child holds the client type, the
 * assembly version and hardware values. Each hardware value is found by reading a registry value
 * of the same name under FormLoader.RUKeyHWPath and passing it to ReadIniData with that name.
 * Nothing is written to disk; the caller receives the text.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace WindowsBackup.Controller
{
    public class SyncCoreReadWriteXml
    {
        /// <summary>
        /// The whole XmlDocument is built in memory and then written once to an XmlWriter over a
        /// StringWriter.
        /// </summary>
        public static string WriteXmlRegister()
        {
            using (StringWriter stringWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter))
                {
                    //創造xml
                    XmlDocument xmlDoc = new XmlDocument();

                    XmlDeclaration xmldecl;
                    xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                    xmlDoc.AppendChild(xmldecl);

                    // The root element is appended after the declaration; an XmlDocument accepts
                    // only one root element.
                    XmlElement newregister = xmlDoc.CreateElement("newregister");
                    xmlDoc.AppendChild(newregister);


                    XmlElement userid = xmlDoc.CreateElement("userid");
                    userid.InnerText = FormLoader.CP.userid;
                    newregister.AppendChild(userid);

                    XmlElement email = xmlDoc.CreateElement("email");
                    email.InnerText = FormLoader.CP.userid;
                    newregister.AppendChild(email);

                    XmlElement hashpwd = xmlDoc.CreateElement("hashpwd");
                    hashpwd.InnerText = FormLoader.CP.password;
                    newregister.AppendChild(hashpwd);

                    XmlElement language = xmlDoc.CreateElement("language");
                    language.InnerText = "zh_TW";
                    newregister.AppendChild(language);

                    // Fixed value, independent of the user and the machine.
                    XmlElement ignorehardwaredata = xmlDoc.CreateElement("ignorehardwaredata");
                    ignorehardwaredata.InnerText = "0";
                    newregister.AppendChild(ignorehardwaredata);

                    XmlElement country = xmlDoc.CreateElement("country");
                    country.InnerText = FormLoader.CP.Reg_Country;
                    newregister.AppendChild(country);

                    XmlElement birthday = xmlDoc.CreateElement("birthday");
                    birthday.InnerText = FormLoader.CP.Reg_Birthday;
                    newregister.AppendChild(birthday);

                    XmlElement edmforasus = xmlDoc.CreateElement("edmforasus");
                    edmforasus.InnerText = FormLoader.CP.Reg_edmforasus;
                    newregister.AppendChild(edmforasus);

                    XmlElement isnewssubscribed = xmlDoc.CreateElement("isnewssubscribed");
                    isnewssubscribed.InnerText = FormLoader.CP.Reg_isnewssubscribed;
                    newregister.AppendChild(isnewssubscribed);

                    //寫入register資訊
                    XmlElement provision = xmlDoc.CreateElement("provision");
                    newregister.AppendChild(provision);

                    XmlElement clienttype = xmlDoc.CreateElement("clienttype");
                    clienttype.InnerText = "0";
                    provision.AppendChild(clienttype);

                    XmlElement clientversion = xmlDoc.CreateElement("clientversion");
                    clientversion.InnerText = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    provision.AppendChild(clientversion);

                    XmlElement manufacturer = xmlDoc.CreateElement("manufacturer");
                    // The registry value, or "" when absent, is the second argument to ReadIniData
                    // with an empty first argument. productname, machineid, uuid and mac follow
                    // the same pattern.
                    manufacturer.InnerText = SyncCoreReadWriteIni.ReadIniData("", RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "manufacturer", ""), "manufacturer");
                    provision.AppendChild(manufacturer);

                    XmlElement productname = xmlDoc.CreateElement("productname");
                    productname.InnerText = SyncCoreReadWriteIni.ReadIniData("", RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "productname", ""), "productname");
                    provision.AppendChild(productname);

                    XmlElement machineid = xmlDoc.CreateElement("machineid");
                    machineid.InnerText = SyncCoreReadWriteIni.ReadIniData("", RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "machineid", ""), "machineid");
                    provision.AppendChild(machineid);

                    XmlElement uuid = xmlDoc.CreateElement("uuid");
                    uuid.InnerText = SyncCoreReadWriteIni.ReadIniData("", RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "uuid", ""), "uuid");
                    provision.AppendChild(uuid);

                    XmlElement mac = xmlDoc.CreateElement("mac");
                    mac.InnerText = SyncCoreReadWriteIni.ReadIniData("", RKey.GetRegistryKey(FormLoader.RUKeyHWPath, "mac", ""), "mac");
                    provision.AppendChild(mac);

                    // The writer is flushed before the builder is read so buffered output is
                    // included. The string is taken before the using blocks dispose the writers.
                    xmlDoc.WriteTo(xmlWriter);
                    xmlWriter.Flush();
                    return stringWriter.GetStringBuilder().ToString();
                }
            }
        }
    }
}
