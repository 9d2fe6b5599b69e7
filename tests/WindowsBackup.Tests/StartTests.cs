/*
 * Checks the program's start when nobody is signed in. The constructor forces an en-US UI culture
 * and clears the CurrentUser registry value. The test then shows a FormLoader and pumps messages
 * before checking the sign-in window, the tray icon and the loaded strings. Dispose hides the
 * sign-in window and puts back the culture and any saved CurrentUser value.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WindowsBackup.Tests
{
    // The start as Program.Main runs it: FormLoader builds every form, loads the language file of
    // the user's culture and, with nobody signed in, shows the sign-in window and the tray icon.
    [Collection("RUtility")]
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Captured by the field initializer before the constructor changes the culture, so Dispose
        /// can restore it.
        /// </summary>
        readonly CultureInfo previousUICulture = Thread.CurrentThread.CurrentUICulture;
        readonly object previousCurrentUser;

        public StartTests()
        {
            // English is forced so that the strings loaded for the culture match the English texts
            // asserted below.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Jobs.ProgramKey))
            {
                // Any existing CurrentUser value is kept so Dispose can write it back; the false
                // argument makes the delete quiet when no value exists.
                previousCurrentUser = key.GetValue("CurrentUser");
                key.DeleteValue("CurrentUser", false);
            }
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = previousUICulture;
            FormLoader.Formlogin.Hide();
            // When no value existed before the test, the value stays deleted.
            if (previousCurrentUser != null)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Jobs.ProgramKey))
                {
                    key.SetValue("CurrentUser", previousCurrentUser);
                }
            }
        }

        [Fact]
        public void Start_with_nobody_signed_in_shows_the_sign_in_window_in_the_users_language()
        {
            FormLoader.CP.SetAutoStart = false;
            using (FormLoader loader = new FormLoader())
            {
                loader.Show();
                // Lets the window messages queued by Show run before anything is asserted.
                Application.DoEvents();

                Assert.Equal("Sign in", FormLoader.rm.GetString("login_btn"));
                Assert.True(FormLoader.Formlogin.Visible);
                Assert.Equal("Sign in", FormLoader.Formlogin.btn_login.Text);
                Assert.Equal("BRIVERIA Backup", FormLoader.Formlogin.Text);
                Assert.True(FormLoader.Formloader.Icon_done.Visible);
                // Only the sign-in window and the tray icon are visible; the loader itself stays
                // hidden.
                Assert.False(loader.Visible);
            }
        }
    }
}
