/*
 * Helpers for text controls. One sets cue banners on the login and sign-up boxes through Win32
 * SendMessage. One turns %-marked spans of resource strings into LinkLabel links whose targets
 * depend on a type key. Others open https targets or other paths through the shell and cut a
 * message at its first %. View_PageInfo uses Set_Lnk_EULA_Url for its warning links.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;

namespace WindowsBackup.Views
{
    /// <summary>
    /// Pairs a string with an integer selection flag. Being a struct, each assignment copies both
    /// values.
    /// </summary>
    public struct RestoreItem
    {
        public RestoreItem(string value, int isSelected)
        {
            Value = value;
            IsSelected = isSelected;
        }

        public string Value { get; set; }

        public int IsSelected { get; set; }
    }

    class View_RegUI
    {
        /// <summary>
        /// lParam is marshalled as a UTF-16 string pointer, which is the form EM_SETCUEBANNER takes
        /// for the hint text.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);
        private const int EM_SETCUEBANNER = 0x1501;

        //============ Page Setting ===============	
        public static void txt_DefaultText()
        {
            // Login Page
            SendMessage(FormLoader.Formlogin.txt_UserID.Handle, EM_SETCUEBANNER, 0, FormLoader.rm.GetString("Login_Page_Account"));
            SendMessage(FormLoader.Formlogin.txt_Password.Handle, EM_SETCUEBANNER, 0, FormLoader.rm.GetString("Login_Page_Password"));
            // Sign in Page
            SendMessage(FormLoader.FormReg.txt_Sign_In_email.Handle, EM_SETCUEBANNER, 0, FormLoader.rm.GetString("Sign_In_email"));
            SendMessage(FormLoader.FormReg.txt_Sign_In_Password.Handle, EM_SETCUEBANNER, 0, FormLoader.rm.GetString("Sign_In_Character"));
            SendMessage(FormLoader.FormReg.txt_Sign_In_Password_again.Handle, EM_SETCUEBANNER, 0, FormLoader.rm.GetString("Sign_In_Password_again"));
        }

        /// <summary>
        /// The link text is marked by a pair of % signs; BRIVERIA_Terms2 uses two pairs. Text
        /// without a % is left unchanged and gets no link. An unknown type adds a link with an
        /// empty target.
        /// </summary>
        public static void Set_Lnk_EULA_Url(LinkLabel txtname, String str, String type)
        {

            String urls = String.Empty;
            String urls2 = String.Empty;
            String _insertStr = String.Empty;

            int i = 0, ii=0, k = 0, kk=0;

            // Clearing first stops repeated calls on the same label from stacking links.
            txtname.Links.Clear();

            // For example, in "Read %terms% now", i is 5 and ii is 11. The link starts at 5 with
            // length 5, which is where "terms" sits once both % signs are removed.
            i = str.IndexOf("%");
            ii = str.IndexOf("%", i + 1);
            if (i >= 0)
            {
                if (type == "BRIVERIA")
                {
                    urls = "https://www.vendor.example/privacy-policy";
                } else if (type == "BRIVERIACloud")
                {
                    urls = "https://storage.vendor.example/privacy/";
                } else if (type == "Personal")
                {
                    urls = Controller.Account.GetURLMarketing("08");
                } else if (type == "Full_Msg")
                {
                    urls = Controller.Account.GetURLMarketing("03");
                } else if (type == "Full_Msg2")
                {
                    urls = Controller.Account.GetURLMarketing("04");
                }
                else if (type == "Expired_Msg")
                {
                    urls = Controller.Account.GetURLMarketing("05");
                }
                else if (type == "Expired_Msg2")
                {
                    urls = Controller.Account.GetURLMarketing("06");
                }
                else if (type == "Device_Full")
                {
                    urls = Controller.Account.GetURLMarketing("07");
                }
                else if (type == "WebStorage")
                {
                    urls = Controller.Account.GetWebAuthURL(Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "USID", ""), Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "USPD", ""));
                }
                else if (type == "BRIVERIA_Terms2")
                {
                    urls = Controller.Account.GetURLMarketing("09");
                    urls2 = Controller.Account.GetURLMarketing("10");
                } else if (type== "Virus_Mkt")
                {
                    urls = Controller.Account.GetURLMarketing("11");
                }

                if (type == "BRIVERIA_Terms2")
                {
                    k = str.IndexOf("%", ii + 1);
                    kk = str.IndexOf("%", k + 1);
                    txtname.Links.Add(i, ii - i - 1, urls);
                    // The start is shifted back by two for the two % signs removed before it. For
                    // example, in "%A% and %B%", k is 8 and kk is 10, so the link is (6,1), which
                    // is "B" in "A and B".
                    txtname.Links.Add(k - 2, kk - k - 1, urls2);
                }
                else
                {
                    txtname.Links.Add(i, ii - i - 1, urls);
                }
                _insertStr = str.Replace("%", "");
                txtname.Text = _insertStr;
            }

        }

        public static void Open_Url(String url)
        {

            // Only targets starting with "https:" are opened; null and every other scheme are
            // ignored.
            if (url != null && url.StartsWith("https:"))
            {
                Open_Shell(url);
            }
        }

        /// <summary>
        /// Opens a web page or a folder as the shell does.
        /// </summary>
        public static void Open_Shell(String target)
        {
            // Mono's shell execute opens no URL or folder (it finds xdg-open but does not start
            // it), so there the desktop's xdg-open is started with it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Wrapping the target in quotes passes it as a single argument even when it
                // contains spaces.
                Process.Start("xdg-open", "\"" + target + "\"");
            }
            else
            {
                Process.Start(target);
            }
        }


        /// <summary>
        /// Returns the text before the first % followed by showtxt, or an empty string when str has
        /// no %. For example, "Saved to %x" with "C:\" gives "Saved to C:\".
        /// </summary>
        public static String Set_MsgBox_TXT (String str, String showtxt, String type)
        {
            int i = 0;
            i = str.IndexOf("%");
            String _insertStr = String.Empty;
            if (i>=0)
            {
                i = str.IndexOf("%");

                _insertStr = str.Substring(0, i) + showtxt;
            }
            return _insertStr;
        }
    }
}
