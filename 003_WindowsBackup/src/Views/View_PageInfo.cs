/*
 * Fills the account panel of the home form from values stored under the user registry path: the
 * plan name and expiry, storage used against capacity, the device count and the single-sign-on
 * providers. ShowUserinfo sets up the language box, then runs the plan, space and device steps in
 * that order, and finally shows the nickname. If any of those steps throws, the error is logged
 * and a log-out starts. The space and device steps share one warning link label. The space step
 * clears it and may fill it, and the device step writes its own warning only if the label is still
 * empty, so the space step must run first.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WindowsBackup.Views
{
    /// <summary>
    /// A static-only helper that keeps no state of its own and writes directly into the controls of
    /// FormLoader.FormBupHome.
    /// </summary>
    class View_PageInfo
    {


        public static void ShowUserinfo()
        {
                // Clearing the label first means that, if a later step throws, it stays blank
                // instead of showing the previous user's nickname.
                FormLoader.FormBupHome.lab_account.Text = "";
                try {
                    Controller.GetLanguage.initCbxLanguage();
                    SetUserPackageattrs();
                    // An empty type updates the labels and warning link but shows no balloon tip,
                    // because balloons are shown only for "R".
                    SetUserSpaceMSG("");
                    // Must run after the space step, because the device warning fills the shared
                    // link label only when that step left it empty.
                    SetUserDevice_Maximum();

                    FormLoader.FormBupHome.lab_account.Text = FormLoader.CP.nickname;

                } catch (Exception e) {
                    Controller.SyncCore.WriteLogUiError("logOutError_ShowUserinfo_" + e.ToString());

                    // The task is not awaited, so the log-out keeps running after this handler
                    // returns.
                    Task ret = Controller.Account.UserlogOutMode();
                }
        }

        /// <summary>
        /// Shows the plan name and expiry date. It then picks which protection controls and which
        /// marketing or upgrade links are visible, based on the plan check and a
        /// ransomware-detection flag.
        /// </summary>
        public static void SetUserPackageattrs()
        {
            FormLoader.FormBupHome.lab_CurrentPackage.Text = Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "PackageDisplay", "");

            FormLoader.FormBupHome.lab_Expiration_Data.Text = Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "expire", "");

            String r_attr = Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "SnapshotEnableRansomwareFileTypeDetect", "");
            // For a plan that fails this check, the expiry and protection controls are hidden and
            // every marketing and upgrade link is shown, whatever the ransomware flag holds.
            if (Controller.Account.CheckOSMPackageAttr() == false)
            {
                FormLoader.FormBupHome.lab_Expiration_Data.Visible = false;
                FormLoader.FormBupHome.CB_Protect_backups.Visible = false;
                FormLoader.FormBupHome.lab_Alert_modify_files_message.Visible = false;
                FormLoader.FormBupHome.lab_Virus_Mkt_Msg1.Visible = true;
                FormLoader.FormBupHome.lab_Virus_Mkt_Msg2.Visible = true;
                FormLoader.FormBupHome.lab_Upgrade_plan.Visible = true;
                FormLoader.FormBupHome.lab_Get_more_space.Visible = true;
            } else
            {
                FormLoader.FormBupHome.lab_Expiration_Data.Visible = true;
                FormLoader.FormBupHome.CB_Protect_backups.Visible = true;
                FormLoader.FormBupHome.lab_Alert_modify_files_message.Visible = true;
                // Only the exact string "1" turns on the protection checkbox and its message; any
                // other value shows the marketing texts in their place.
                if(r_attr=="1")
                {
                    FormLoader.FormBupHome.lab_Virus_Mkt_Msg1.Visible = false;
                    FormLoader.FormBupHome.lab_Virus_Mkt_Msg2.Visible = false;
                    FormLoader.FormBupHome.CB_Protect_backups.Visible = true;
                    FormLoader.FormBupHome.lab_Alert_modify_files_message.Visible = true;
                }
                else
                {
                    FormLoader.FormBupHome.CB_Protect_backups.Visible = false;
                    FormLoader.FormBupHome.lab_Alert_modify_files_message.Visible = false;
                    FormLoader.FormBupHome.lab_Virus_Mkt_Msg1.Visible = true;
                    FormLoader.FormBupHome.lab_Virus_Mkt_Msg2.Visible = true;
                }
                // Parsed with the current culture. A value that is not a date makes
                // Convert.ToDateTime throw, and when called from ShowUserinfo this ends in a
                // log-out.
                DateTime dt_exceipre = Convert.ToDateTime(Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "expire", ""));
                // Formatting and parsing back drops fractions of a second from the current time.
                DateTime dt_now = Convert.ToDateTime(DateTime.Now.ToString(@"yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                TimeSpan ts_limit_size = dt_exceipre.Subtract(dt_now);

                // Days holds whole days, truncated. For example, an expiry 200 days away hides the
                // upgrade links, while 183 days or fewer, or a past expiry (negative), shows them.
                if (ts_limit_size.Days > 183)
                {
                    FormLoader.FormBupHome.lab_Upgrade_plan.Visible = false;
                    FormLoader.FormBupHome.lab_Get_more_space.Visible = false;
                }else
                {
                    FormLoader.FormBupHome.lab_Upgrade_plan.Visible = true;
                    FormLoader.FormBupHome.lab_Get_more_space.Visible = true;
                }
            }

            // In a window that is not maximized, the split panel and the language panel are reset
            // to fixed size and position; a maximized window keeps its layout.
            if (FormLoader.FormBupHome.WindowState != FormWindowState.Maximized)
            {
                FormLoader.FormBupHome.split_info.Size = new System.Drawing.Size(750, 250);
                FormLoader.FormBupHome.split_info_language.Location = new System.Drawing.Point(12, 60);
            }
        }

        /// <summary>
        /// Returns true only when the stored expiry has passed. Sizes are treated as megabytes, as
        /// the MB and GB display shows. The warning logic picks at most one message, in priority
        /// order: expired, fewer than 15 days left, full, then 500 MB or less left. Type "R" also
        /// pops a balloon tip.
        /// </summary>
        public static Boolean SetUserSpaceMSG(String type)
        {
            Boolean expired = false;
            Boolean alert = false;
            Double pval = 0;
            Double used_size =0;
            Double not_safe_size = 0;
            Double total_size = 0;

            DateTime dt_now = Convert.ToDateTime(DateTime.Now.ToString(@"yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            string total_size_str = Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "TotalCapacity", "");
            string type_warm_msg = string.Empty;
            FormLoader.FormBupHome.link_Info_Space_Full_Msg.Text = "";

            if (total_size_str != "default")
            {
                total_size = Convert.ToDouble(total_size_str);
            }

            if (Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "UsedCapacity", "") != "default")
            {
                used_size = Convert.ToDouble(Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "UsedCapacity", ""));
            }

            // The zero check avoids dividing by zero. For example, used 512 and total 2048 gives
            // 25. Math.Floor turns 99.9 into 99, so 100 appears only once space is really used up.
            if (total_size > 0)
            {
                pval = (used_size / total_size) * 100;
                pval = Math.Floor(pval);
            }
            else
            {
                pval = 0;
            }


            // This is remaining space in MB, and it goes negative when usage exceeds capacity.
            not_safe_size = total_size - used_size;

            // For example, a total of 2048 with 25% used shows " / 2 GB (25%)".
            FormLoader.FormBupHome.lab_TotalCapacity.Text = " / " + Convert.ToString(Math.Round((total_size / 1024),2)) + " GB" + " (" + Convert.ToString(pval) + "%)";
            // For example, 1536 shows "1.5 GB" and 800 shows "800 MB".
            if (used_size >= 1024)
            {
                FormLoader.FormBupHome.lab_usedcapacity.Text = Convert.ToString(Math.Round((used_size / 1024),2)) + " GB";
            }
            else
            {
                FormLoader.FormBupHome.lab_usedcapacity.Text = Convert.ToString(used_size) + " MB";
            }

            // Without a stored expiry, no warning branch runs. The link text stays cleared, but
            // the link's visibility, its error icon and the tab image keep whatever they held
            // before.
            if (Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "expire", "") != "default")
            {
                // In the Thailand region, the current time's string is parsed with the th-TH
                // culture and moved back 543 years. It replaces dt_now only when the two times of
                // day compare equal.
                string region = RegionInfo.CurrentRegion.EnglishName;
                if (region == "Thailand")
                {
                    string now_str = DateTime.Now.ToString();
                    DateTime result;
                    CultureInfo culture = CultureInfo.CreateSpecificCulture("th-TH");
                    DateTime.TryParse(now_str, culture, DateTimeStyles.None, out result);
                    DateTime dt_thai = result.AddYears(-543);
                    int compare = result.TimeOfDay.CompareTo(dt_thai.TimeOfDay);
                    if (compare == 0)
                    {
                        dt_now = dt_thai;
                    }
                }

                DateTime dt_exceipre = Convert.ToDateTime(Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "expire", ""));
                // The span is now plus 15 days minus the expiry. For example, an expiry 10 days
                // away gives 5, which falls inside the 1 to 15 window below. An expiry 20 days
                // away gives -5, which gets no expiry warning.
                DateTime dt_injection = dt_now.AddDays(15);
                TimeSpan ts_limit_size = dt_injection.Subtract(dt_exceipre);

                if (DateTime.Compare(dt_now, dt_exceipre) >= 0)
                {
                    alert = true;
                    type_warm_msg = "Expired_Msg";
                    FormLoader.FormBupHome.link_Info_Space_Full_Msg.Text = FormLoader.rm.GetString("Info_Expired_Msg");
                    // The % signs mark the link span in the resource text (see Set_Lnk_EULA_Url),
                    // so they are stripped for the error-icon tooltip.
                    FormLoader.FormBupHome.errorSpace_Full.SetError(FormLoader.FormBupHome.link_Info_Space_Full_Msg, FormLoader.rm.GetString("Info_Expired_Msg").Replace("%", ""));
                    // Set_Timer_Space_Expired_Msg passes "R", so that caller also gets a balloon
                    // tip for each warning.
                    if (type == "R")
                    {
                        Views.View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Info_Expired_Msg").Replace("%", ""), 1000, "done");
                    }
                    expired = true;
                }
                else
                {
                    if (ts_limit_size.Days <= 15 && ts_limit_size.Days > 0)
                    {
                        alert = true;
                        type_warm_msg = "Expired_Msg2";
                        FormLoader.FormBupHome.link_Info_Space_Full_Msg.Text = FormLoader.rm.GetString("Info_Expired_Msg2");
                        FormLoader.FormBupHome.errorSpace_Full.SetError(FormLoader.FormBupHome.link_Info_Space_Full_Msg, FormLoader.rm.GetString("Info_Expired_Msg2").Replace("%", ""));
                        if (type == "R")
                        {
                            Views.View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Info_Expired_Msg2").Replace("%", ""), 1000, "done");
                        }
                    }
                    else
                    {
                        // A capacity of 0 also lands here, because the remaining space is then 0
                        // or below.
                        if (pval >= 100 || not_safe_size <= 0)
                        {

                            alert = true;
                            type_warm_msg = "Full_Msg";
                            FormLoader.FormBupHome.link_Info_Space_Full_Msg.Text = FormLoader.rm.GetString("Info_Space_Full_Msg");
                            FormLoader.FormBupHome.errorSpace_Full.SetError(FormLoader.FormBupHome.link_Info_Space_Full_Msg, FormLoader.rm.GetString("Info_Space_Full_Msg").Replace("%", ""));
                            if (type == "R")
                            {
                                Views.View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Info_Space_Full_Msg").Replace("%", ""), 1000, "done");
                            }
                        }
                        else if(not_safe_size <=500)
                        {
                            // Reached when space is not full but 500 MB or less remains. For
                            // example, a total of 10240 with 9900 used leaves 340.
                            alert = true;
                            type_warm_msg = "Full_Msg2";
                            FormLoader.FormBupHome.link_Info_Space_Full_Msg.Text = FormLoader.rm.GetString("Info_Space_Full_Msg2");
                            FormLoader.FormBupHome.errorSpace_Full.SetError(FormLoader.FormBupHome.link_Info_Space_Full_Msg, FormLoader.rm.GetString("Info_Space_Full_Msg2").Replace("%", ""));
                            if (type == "R")
                            {
                                Views.View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Info_Space_Full_Msg2").Replace("%", ""), 1000, "done");
                            }
                        }
                    }

                }

                if(alert)
                {
                    FormLoader.FormBupHome.link_Info_Space_Full_Msg.Visible = true;
                    // Strips the % markers from the text and turns the marked span into a link
                    // whose target depends on type_warm_msg.
                    Views.View_RegUI.Set_Lnk_EULA_Url(FormLoader.FormBupHome.link_Info_Space_Full_Msg, FormLoader.FormBupHome.link_Info_Space_Full_Msg.Text, type_warm_msg);
                    FormLoader.FormBupHome.TabPage_General.Image = Properties.Resources.tab_info_alert;
                } else
                {
                    FormLoader.FormBupHome.link_Info_Space_Full_Msg.Visible = false;
                    // An empty string removes the error icon beside the link.
                    FormLoader.FormBupHome.errorSpace_Full.SetError(FormLoader.FormBupHome.link_Info_Space_Full_Msg, String.Empty);
                    FormLoader.FormBupHome.TabPage_General.Image = Properties.Resources.tab_info_gray;
                }
            }

            return expired;
        }

        /// <summary>
        /// Runs the full space and expiry check with balloon tips turned on.
        /// </summary>
        public static void Set_Timer_Space_Expired_Msg()
        {
            View_PageInfo.SetUserSpaceMSG("R");
        }
        /// <summary>
        /// Matches the System.Threading.TimerCallback signature. It shows the near-full balloon tip
        /// alone, without reading the registry again.
        /// </summary>
        private static void Timeup_Space_Err_Msg(Object source)
        {

            Views.View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Info_Space_Full_Msg2").Replace("%", ""), 1000, "done");

        }
        /// <summary>
        /// Same as the handler above, but for the near-expiry text.
        /// </summary>
        private static void Timeup_Expired_Err_Msg(Object source)
        {

            Views.View_Tool.ShowBalloonTip(FormLoader.rm.GetString("BRIVERIA_Backup_Panel"), FormLoader.rm.GetString("Info_Expired_Msg2").Replace("%", ""), 1000, "done");

        }

        /// <summary>
        /// A value that is not an integer makes Convert.ToInt32 throw. A maximum of 0 hides the
        /// device row entirely.
        /// </summary>
        public static void SetUserDevice_Maximum()
        {
            //Device
            int maxDev = Convert.ToInt32(Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "SnapshotTotalDevices", ""));
            int usedDev = Convert.ToInt32(Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "SnapshotUsedDevices", ""));

            if (maxDev == 0)
            {
                FormLoader.FormBupHome.lab_Info_Device_Maximum.Visible = false;
                FormLoader.FormBupHome.lab_Device1.Visible = false;
                FormLoader.FormBupHome.lab_Device2.Visible = false;
            }
            else if (maxDev != 0)
            {
                // A negative maximum is shown as 0. Any used count above 0 then raises the device
                // error. For example, used 3 with max -1 shows "3 / 0".
                if(maxDev<0)
                {
                    maxDev = 0;
                }
                FormLoader.FormBupHome.lab_Info_Device_Maximum.Visible = true;
                FormLoader.FormBupHome.lab_Device1.Visible = true;
                FormLoader.FormBupHome.lab_Device2.Visible = true;

                FormLoader.FormBupHome.lab_Device1.Text = "";
                FormLoader.FormBupHome.lab_Device2.Text = Convert.ToString(usedDev) + " / " + Convert.ToString(maxDev);
                // For example, used 3 with max 2 shows "3 / 2" and the error icon.
                if (usedDev > maxDev)
                {
                    FormLoader.FormBupHome.pictureBox_ErrorDevice.Visible = true;
                    // An expiry or space warning already in the label takes priority. The device
                    // warning does not change the tab image.
                    if (FormLoader.FormBupHome.link_Info_Space_Full_Msg.Text == "")
                    {
                        FormLoader.FormBupHome.link_Info_Space_Full_Msg.Visible = true;
                        FormLoader.FormBupHome.link_Info_Space_Full_Msg.Text = FormLoader.rm.GetString("Info_Device_Full");
                        FormLoader.FormBupHome.errorSpace_Full.SetError(FormLoader.FormBupHome.link_Info_Space_Full_Msg, FormLoader.rm.GetString("Info_Device_Full").Replace("%", ""));
                        Views.View_RegUI.Set_Lnk_EULA_Url(FormLoader.FormBupHome.link_Info_Space_Full_Msg, FormLoader.FormBupHome.link_Info_Space_Full_Msg.Text, "Device_Full");
                    }
                }
                else
                {
                    FormLoader.FormBupHome.pictureBox_ErrorDevice.Visible = false;
                }
                // The tooltip is set even while the error icon is hidden, so it is ready whenever
                // the icon shows.
                FormLoader.FormBupHome.Tip_ErrorDevice.SetToolTip(FormLoader.FormBupHome.pictureBox_ErrorDevice, FormLoader.rm.GetString("Info_Device_Full").Replace("%", ""));

            }

            // The restore tip depends only on the used device count, and this still runs when the
            // maximum is 0.
            if (usedDev == 0)
            {
                FormLoader.FormBupHome.lab_Restore_content.Text = FormLoader.rm.GetString("Restore_Tips");
            } else
            {
                FormLoader.FormBupHome.lab_Restore_content.Text = FormLoader.rm.GetString("Restore_Tips2");
            }
        }

        /// <summary>
        /// If a state is non-empty but neither is "1", the labels keep their earlier visibility and
        /// the account text becomes empty.
        /// </summary>
        public static void SetUserOIDCAccount()
        {
            string googlessoState = Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "googlessoState", "");
            string facebookssoState = Controller.RKey.GetRegistryKey(Controller.RUtility.UserRegistryPath, "facebookssoState", "");

            if (string.IsNullOrEmpty(googlessoState) && string.IsNullOrEmpty(facebookssoState))
            {
                FormLoader.FormBupHome.lab_Info_OIDC_account.Visible = false;
                FormLoader.FormBupHome.lab_OIDC_account.Visible = false;
            }
            else
            {
                if (googlessoState == "1" || facebookssoState == "1")
                {
                    FormLoader.FormBupHome.lab_Info_OIDC_account.Visible = true;
                    FormLoader.FormBupHome.lab_OIDC_account.Visible = true;
                }

                string ssoState = string.Empty;
                if (googlessoState == "1")
                {
                    ssoState = FormLoader.rm.GetString("Account_Openid_Google");
                }
                if (facebookssoState == "1")
                {
                    // When both providers are active, their names are shown on separate lines.
                    if (ssoState != "")
                    {
                        ssoState = ssoState + Environment.NewLine + FormLoader.rm.GetString("Account_Openid_Fb");
                    }
                    else
                    {
                        ssoState = FormLoader.rm.GetString("Account_Openid_Fb");
                    }
                }
                FormLoader.FormBupHome.lab_OIDC_account.Text = ssoState;
            }
        }

    }

}
