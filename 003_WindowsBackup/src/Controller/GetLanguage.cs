/*
 * Picks the UI language for the signed-in user, maps it to one of a fixed set of culture codes,
 * saves it to the per-user registry key and loads the matching resx string table from the Language
 * folder. LoadLanguage reads the current user from the program registry key and derives
 * RUtility.UserRegistryPath from it. It then calls SetchangebackupLanguage to keep a separate
 * e-mail language value in step. initCbxLanguage later fills the home form's language combo box
 * and selects the value LoadLanguage saved, so it relies on UserRegistryPath having been set
 * first.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace WindowsBackup.Controller
{
    internal class GetLanguage
    {
        /// <summary>
        /// Static, so it lasts for the whole process: the first-start seeding below runs at most
        /// once per run, even if LoadLanguage is called again while FirstStart is still "1".
        /// </summary>
        private static bool checkfirstLanguage;
        public static ResXResourceSet LoadLanguage()
        {
            CultureInfo CurrLanguage = CultureInfo.CurrentUICulture;

            // An empty result means no current user is recorded. In that case nothing is read from
            // or written to the per-user key, and the OS UI culture is used.
            string languageKey = RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "CurrentUser", "");
            string language = string.Empty;
            string CultureName_L = string.Empty;
            string CultureName_R = string.Empty;

            if (languageKey != "")
            {
                // Must run before the registry reads and writes below, which all use the per-user
                // path; other methods in this document reuse it too.
                RUtility.UserRegistryPath = FormLoader.RKeyPath + languageKey;

                if (RKey.GetRegistryKey(FormLoader.RKeyPath, "FirstStart", "") == "1"
                    && !checkfirstLanguage)
                {
                    checkfirstLanguage = true;
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "language", CurrLanguage.Name.ToString());
                }

                language = RKey.GetRegistryKey(RUtility.UserRegistryPath, "language", "");
            }

            // Falls back to the OS UI culture when no user is known or the user has no saved
            // language.
            if (language == "")
                language = CurrLanguage.Name.ToString();

            if (language != "")
            {
                // Only names with a dash and at least five characters are mapped. A bare "en"
                // passes through unchanged and is used as the file name as is.
                if (language.IndexOf("-") >= 0 && language.Length > 4)
                {
                    CultureName_L = language.Substring(0, language.IndexOf("-"));

                    switch (CultureName_L)
                    {
                        case "zh":
                            // Takes the two characters after the dash, lowercased. "zh-HK" gives
                            // "hk" and maps to "zh-tw", and "zh-SG" gives "sg" and maps to
                            // "zh-cn"; any other region leaves the name unchanged.
                            CultureName_R = language.Substring(language.IndexOf("-") + 1, 2).ToLower();
                            if (CultureName_R == "tw" || CultureName_R == "hk" || CultureName_R == "mo")
                            {
                                language = "zh-tw";
                            }

                            if (CultureName_R == "cn" || CultureName_R == "sg")
                            {
                                language = "zh-cn";
                            }
                            break;
                        case "ko":
                            // Each other listed language maps to one fixed region whatever the
                            // input region, e.g. "en-GB" becomes "en-us".
                            language = "ko-kr";
                            break;
                        case "en":
                            language = "en-us";
                            break;
                        case "ja":
                            language = "ja-jp";
                            break;
                        case "it":
                            language = "it-it";
                            break;
                        case "fr":
                            language = "fr-fr";
                            break;
                        case "pt":
                            language = "pt-pt";
                            break;
                        case "de":
                            language = "de-de";
                            break;
                        case "es":
                            language = "es-es";
                            break;
                        case "ru":
                            language = "ru-ru";
                            break;
                        default:
                            // Unlisted languages with a region, such as "nl-NL", become "en-us".
                            language = "en-us";
                            break;
                    }
                }
            }

            FormLoader.CP.Language = language;

            // The mapped name is stored only for a known user, so the next start reads it back
            // directly.
            if (languageKey != "" && language != "")
            {
                SetchangebackupLanguage(language);
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "language", language);
            }

            // The mapped code doubles as the resource file name, e.g. "ja-jp" loads
            // Language\ja-jp.resx.
            string Respath = Application.StartupPath + "\\Language\\" + language + ".resx";

            //check exits language.resx
            if (!System.IO.File.Exists(Respath))
            {
                // Any code without a matching file falls back to the Traditional Chinese table.
                Respath = Application.StartupPath + "\\Language\\zh-tw.resx";
            }

            ResXResourceSet resourceSet;
            // Returned open and not disposed here; the caller owns the set.
            resourceSet = new ResXResourceSet(Respath);
            
            return resourceSet;
        }

        public static void initCbxLanguage()
        {
            // The item list is built only while nothing is selected, so repeated calls keep the
            // existing data source and only reselect the value.
            if (FormLoader.FormBupHome.Cb_Language.SelectedItem == null)
            {
                System.Collections.ArrayList LanguageDataSource = new System.Collections.ArrayList();
                LanguageDataSource.Add(new System.Collections.DictionaryEntry("Traditional Chinese(繁體中文)", "zh-tw"));
                // Simplified Chinese is offered only when CP.is_private_cloud is "1".
                if (FormLoader.CP.is_private_cloud == "1")
                {
                    LanguageDataSource.Add(new System.Collections.DictionaryEntry("Simplify Chinese(简体中文)", "zh-cn"));
                }
                LanguageDataSource.Add(new System.Collections.DictionaryEntry("English", "en-us"));
                LanguageDataSource.Add(new System.Collections.DictionaryEntry("Japanese(日本語)", "ja-jp"));
                LanguageDataSource.Add(new System.Collections.DictionaryEntry("French(français)", "fr-fr"));
                LanguageDataSource.Add(new System.Collections.DictionaryEntry("German(Deutsche)", "de-de"));
                LanguageDataSource.Add(new System.Collections.DictionaryEntry("Italian(Italiano)", "it-it"));
                LanguageDataSource.Add(new System.Collections.DictionaryEntry("Portuguese(português)", "pt-pt"));
                LanguageDataSource.Add(new System.Collections.DictionaryEntry("Spanish(Español)", "es-es"));

                // Load data into language selector
                FormLoader.FormBupHome.Cb_Language.DisplayMember = "Key";
                // Display and value members are set before DataSource, so binding shows each
                // DictionaryEntry Key as text and uses its Value, the culture code, as the value.
                FormLoader.FormBupHome.Cb_Language.ValueMember = "Value";
                FormLoader.FormBupHome.Cb_Language.DataSource = LanguageDataSource;

            }

            // Selects by culture code read from the per-user registry.
            FormLoader.FormBupHome.Cb_Language.SelectedValue = RKey.GetRegistryKey(RUtility.UserRegistryPath, "language", "");
        }


        public static void SetchangebackupLanguage(string language)
        {
            string returnbackup_finish_send_email_language = string.Empty;
            if (!string.IsNullOrEmpty(language))
            {
                // Same shape check as in LoadLanguage; shorter or dashless values write nothing.
                if (language.IndexOf("-") >= 0 && language.Length > 4)
                {
                    // Rebuilds the code with an uppercase region: "zh-tw" becomes "zh-" + "TW",
                    // and the replace then stores "zh_TW". This assumes a two-letter language
                    // before the dash, as the mapped codes have.
                    returnbackup_finish_send_email_language = language.Substring(0, 3) + language.Substring(3, 2).ToUpper();
                    RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_finish_send_email_language", returnbackup_finish_send_email_language.Replace("-", "_"));
                }
            }
        }
    }
}
