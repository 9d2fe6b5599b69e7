/*
 * Loads saved settings from the user's registry path into the settings page of the main backup
 * window: the speed-limit radio buttons and combo boxes, and three option checkboxes. Missing or
 * empty speed-limit keys are first written as "true", so both speed settings start at maximum on a
 * fresh profile.
 */
using System;
using System.Windows.Forms;
using LidorSystems.IntegralUI;
using WindowsBackup.Controller;
using WindowsBackup.Views;
using System.Resources;
using AltoControls;


namespace WindowsBackup.Views
{
    class View_SetPage
    {
        /// <summary>
        /// Each direction is read from its own key. "true" selects the maximum radio, disables the
        /// limit combo and resets it to index 0. "false" selects the customize radio, enables the
        /// combo and selects the item equal to the stored upload_limit_speed or
        /// download_limit_speed text. Any other value leaves that direction's controls untouched.
        /// </summary>
        public static void SetInternet_Transfer_Speed_UI()
        {
            if (String.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_speed_limit")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "backup_speed_limit", "true");
            }
            if (String.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "restore_speed_limit")))
            {
                RKey.SetRegistryKey(RUtility.UserRegistryPath, "restore_speed_limit", "true");
            }

            if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_speed_limit") == "true")
            {
                FormLoader.FormBupHome.rb_B_maximum.Checked = true;
                FormLoader.FormBupHome.rb_B_Customize.Checked = false;
                FormLoader.FormBupHome.CB_Backup_speed_limit.Enabled = false;
                FormLoader.FormBupHome.CB_Backup_speed_limit.SelectedIndex = 0;
            }
            else if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_speed_limit") == "false")
            {
                FormLoader.FormBupHome.rb_B_maximum.Checked = false;
                FormLoader.FormBupHome.rb_B_Customize.Checked = true;
                FormLoader.FormBupHome.CB_Backup_speed_limit.Enabled = true;
                FormLoader.FormBupHome.CB_Backup_speed_limit.SelectedItem = RKey.GetRegistryKey(RUtility.UserRegistryPath, "upload_limit_speed");
            }

            if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "restore_speed_limit") == "true")
            {
                FormLoader.FormBupHome.rb_R_maximum.Checked = true;
                FormLoader.FormBupHome.rb_R_Customize.Checked = false;
                FormLoader.FormBupHome.CB_Restore_speed_limit.Enabled = false;
                FormLoader.FormBupHome.CB_Restore_speed_limit.SelectedIndex = 0;
            }
            else if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "restore_speed_limit") == "false")
            {
                FormLoader.FormBupHome.rb_R_maximum.Checked = false;
                FormLoader.FormBupHome.rb_R_Customize.Checked = true;
                FormLoader.FormBupHome.CB_Restore_speed_limit.Enabled = true;
                FormLoader.FormBupHome.CB_Restore_speed_limit.SelectedItem = RKey.GetRegistryKey(RUtility.UserRegistryPath, "download_limit_speed"); 
            }
        }

        /// <summary>
        /// Handles three keys: backup_ransomware_check, Set_General_settings1 and
        /// Shutdown_After_Backup. A missing or empty value leaves its checkbox and style untouched.
        /// Otherwise "1" checks the box and any other value unchecks it, after which
        /// FormReg.CheckBoxStyle restyles that checkbox.
        /// </summary>
        public static void Set_CheckBox_UI()
        {
            if (!String.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_ransomware_check")))
            {
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "backup_ransomware_check") == "1")
                {
                    FormLoader.FormBupHome.CB_Protect_backups.Checked = true;
                }
                else
                {
                    FormLoader.FormBupHome.CB_Protect_backups.Checked = false;
                }
                FormLoader.FormReg.CheckBoxStyle(FormLoader.FormBupHome.CB_Protect_backups);
            }

            if (!String.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "Set_General_settings1")))
            {
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "Set_General_settings1") == "1")
                {
                    FormLoader.FormBupHome.CB_General_settings_1.Checked = true;
                }
                else
                {
                    FormLoader.FormBupHome.CB_General_settings_1.Checked = false;
                }
                FormLoader.FormReg.CheckBoxStyle(FormLoader.FormBupHome.CB_General_settings_1);
            }

            if (!String.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "Shutdown_After_Backup")))
            {
                if (RKey.GetRegistryKey(RUtility.UserRegistryPath, "Shutdown_After_Backup") == "1")
                {
                    FormLoader.FormBupHome.CB_Shutdown_After_Backup.Checked = true;
                }
                else
                {
                    FormLoader.FormBupHome.CB_Shutdown_After_Backup.Checked = false;
                }
                FormLoader.FormReg.CheckBoxStyle(FormLoader.FormBupHome.CB_Shutdown_After_Backup);
            }
        }
    }
}
