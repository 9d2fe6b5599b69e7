/*
 * Reads and updates single string entries in Resources\PrivateCloud.resx under the application
 * folder. A missing file shows the login error text with a "_PrivateCloud!" suffix, and any
 * exception is shown in a message box instead of being thrown.
 */
using System.IO;
using System;
using System.Xml;
using System.Windows.Forms;
using System.Resources;

namespace WindowsBackup.Controller
{
    class SetResXResource
    {
        /// <summary>
        /// Fixed from the startup path when the class is first used.
        /// </summary>
        static string respath = Application.StartupPath + "\\Resources\\PrivateCloud.resx";
        /// <summary>
        /// Edits in place: only data elements with xml:space="preserve" and a matching name get the
        /// new text. An unknown name adds nothing, yet the file is still saved.
        /// </summary>
        public static void Res_Writer(string StringName, string Vaule)
        {
            try
            {
                if (!File.Exists(respath))
                {
                    MessageBox.Show(FormLoader.rm.GetString("login_error3") + "_PrivateCloud!", FormLoader.FormTitle);
                    return;
                }
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external references such as a DTD are not fetched while
                // loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(respath);
                XmlNodeList xmlNodeLstEle = xmlDoc.GetElementsByTagName("data");
                foreach (XmlNode xmlNode in xmlNodeLstEle)
                {
                    if (xmlNode.Attributes["xml:space"].Value == "preserve")
                    {
                        string key = xmlNode.Attributes["name"].Value;
                        if (key == StringName)
                        {

                            xmlNode.InnerText = Vaule;
                        }

                    }

                }           
                xmlDoc.Save(respath);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), FormLoader.FormTitle);
            }
        }

        /// <summary>
        /// Returns "" when the file is missing or reading fails, and null from GetString when the
        /// name is absent.
        /// </summary>
        public static string Res_Rest(string StringName)
        {
            string StringValue = string.Empty;
            try
            {
                if (!File.Exists(respath))
                {
                    MessageBox.Show(FormLoader.rm.GetString("login_error3") + "_PrivateCloud!", FormLoader.FormTitle);
                    return StringValue;
                }
                // The set is disposed right after the lookup, so the file is not held open.
                using (ResXResourceSet rd = new ResXResourceSet(respath))
                {
                    StringValue=rd.GetString(StringName);
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), FormLoader.FormTitle);
            }
            return StringValue;
        }
    }
}
