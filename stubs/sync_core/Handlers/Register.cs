// Part of the sync_core stand-in: runRegister.cfg, a new account.
using System;
using System.Xml;

namespace SyncCore
{
    /// <summary>
    /// runRegister.cfg: a new account on the free plan. [REGISTER_MODE] encrypt_xml_postdata is the
    /// &lt;newregister&gt; XML of SyncCoreReadWriteXml wrapped by SimpleEncrypt.BinaryEncrypt; the same
    /// request also carries user_name, user_password (3DES), birthday, country and the subscriptions.
    /// 0, or 14 when the id is already registered.
    /// </summary>
    static class Register
    {
        public const int SameId = 14;

        public static int Run(Request r)
        {
            const string S = "REGISTER_MODE";
            string uid = r.Get(S, "user_name");
            string password = Crypto.Decrypt(r.Get(S, "user_password"));
            XmlDocument xml = Xml(r.Get(S, "encrypt_xml_postdata"));
            if (xml != null)
            {
                uid = Text(xml, "/newregister/userid", uid);
                password = Text(xml, "/newregister/hashpwd", password);
            }
            if (string.IsNullOrEmpty(uid) || string.IsNullOrEmpty(password) || Account.Find(uid) == null && !Valid(uid))
                return Program.Failed;
            if (Account.Find(uid) != null)
                return SameId;

            Account a = Account.Create(uid);
            a.Set("password", password);
            a.Set("email", xml != null ? Text(xml, "/newregister/email", uid) : uid);
            a.Set("nickname", uid);
            a.Set("country", r.Get(S, "country"));
            a.Set("birthday", r.Get(S, "birthday"));
            a.Set("edmforasus", r.Get(S, "edmforasus"));
            a.Set("isnewssubscribed", r.Get(S, "isnewssubscribed"));
            // Consent to the service terms and the privacy policy is given afterwards
            // (runUpdateServiceConsentterms); until then the login answers 15 / 16.
            a.Set("serviceagreement", "0");
            a.Set("privacypolicy", "0");
            if (xml != null)
                foreach (string item in new[] { "clientversion", "manufacturer", "productname", "machineid", "uuid", "mac" })
                    a.Ini.Set("PROVISION", item, Text(xml, "/newregister/provision/" + item, ""));
            a.Save();
            return 0;
        }

        /// <summary>An id the store can keep as a folder name.</summary>
        static bool Valid(string uid)
        {
            return uid.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0 && uid.Trim() == uid;
        }

        static XmlDocument Xml(string wrapped)
        {
            string text = ProjectCode.AesUnwrap(wrapped);
            if (string.IsNullOrEmpty(text))
                return null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(text.Trim('\0', ' ', '\r', '\n'));
                return doc;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        static string Text(XmlDocument doc, string xpath, string def)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            return node == null || node.InnerText == "" ? def : node.InnerText;
        }
    }
}
