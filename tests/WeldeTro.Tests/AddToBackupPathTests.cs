/*
 * Tests the folder context-menu extension in-process. Each test signs in a made-up user by setting
 * the CurrentUser value and creating that user's key, then builds the menu for one folder as
 * Explorer would. It reads back the folder list written under the user's Backup\Snapshot key. The
 * constructor saves the previous CurrentUser value and thread culture, and Dispose restores both,
 * so the machine's own sign-in survives a run. Plan returns the stored names sorted ordinally, so
 * merge cases can compare arrays whatever the write order.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using LogicNP.EZShellExtensions;
using Microsoft.Win32;
using Xunit;

namespace WeldeTro.Tests
{
    // The tests share the one CurrentUser value, so they run one at a time (a single class).
    public class AddToBackupPathTests : IDisposable
    {
        const string ProgramKey = @"Software\OBSAZA\Snapshot\WebStorageBackup";
        /// <summary>
        /// A fresh random name per instance, so its key never meets a real user's key or one left
        /// by an earlier run.
        /// </summary>
        readonly string user = "test-" + Guid.NewGuid().ToString("N") + "@example.com";
        /// <summary>
        /// Null when no CurrentUser value existed; Dispose then deletes the value instead of
        /// writing it back.
        /// </summary>
        readonly object previousUser;
        readonly CultureInfo previousCulture = Thread.CurrentThread.CurrentCulture;

        public AddToBackupPathTests()
        {
            // Fixed to en-US so captions come out in English unless a test sets its own culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            using (RegistryKey program = Registry.CurrentUser.CreateSubKey(ProgramKey))
            {
                previousUser = program.GetValue("CurrentUser");
                program.SetValue("CurrentUser", user);
                // The user's key must exist: with CurrentUser set but the key missing, the menu is
                // empty, as the Theory below checks.
                program.CreateSubKey(user).Close();
            }
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = previousCulture;
            using (RegistryKey program = Registry.CurrentUser.CreateSubKey(ProgramKey))
            {
                // Removes everything the tests wrote under the user, plan included; false keeps it
                // quiet when the key is already gone.
                program.DeleteSubKeyTree(user, false);
                if (previousUser == null)
                    program.DeleteValue("CurrentUser", false);
                else
                    program.SetValue("CurrentUser", previousUser);
            }
        }

        // Explorer's part: a right-click on one folder, then a click on the first submenu item.
        static ShellMenu RightClick(WeldeTro extension, string folder)
        {
            extension.Initialize(new[] { folder });
            return extension.QueryContextMenu();
        }

        static void AddToBackupPath(string folder)
        {
            WeldeTro extension = new WeldeTro();
            ShellMenu menu = RightClick(extension, folder);
            // The submenu parent is the only item with a submenu, and its first item is the add
            // command.
            extension.InvokeCommand(menu.Items.Single(i => i.HasSubMenu).SubMenu.Items[0]);
        }

        string PlanKey
        {
            get { return ProgramKey + "\\" + user + @"\Backup\Snapshot"; }
        }

        string[] Plan()
        {
            // A missing plan key reads as an empty array, so a case that stores nothing matches an
            // empty expectation.
            using (RegistryKey plan = Registry.CurrentUser.OpenSubKey(PlanKey))
                return plan == null ? new string[0] : plan.GetValueNames().OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void AddToBackupPath_StoresTheRightClickedFolderInThePlan()
        {
            WeldeTro extension = new WeldeTro();
            ShellMenu menu = RightClick(extension, @"C:\Data");

            ShellMenuItem parent = menu.Items.Single(i => i.HasSubMenu);
            // The parent caption begins with a space, and the item is owner-drawn.
            Assert.Equal(" BRIVERIA Secure Auto-Backup", parent.Caption);
            Assert.True(parent.OwnerDraw);
            ShellMenuItem add = Assert.Single(parent.SubMenu.Items);
            Assert.Equal("Add to backup path", add.Caption);

            Assert.True(extension.InvokeCommand(add));
            Assert.Equal(new[] { @"C:\Data" }, Plan());
            using (RegistryKey plan = Registry.CurrentUser.OpenSubKey(PlanKey))
                Assert.Equal("-99|-99", plan.GetValue(@"C:\Data"));
        }

        [Theory]
        [InlineData("")]              // signed out
        [InlineData("nobody@example.com")] // CurrentUser set, but the user's key is missing
        public void Menu_IsEmptyWithoutASignedInUser(string currentUser)
        {
            using (RegistryKey program = Registry.CurrentUser.CreateSubKey(ProgramKey))
                program.SetValue("CurrentUser", currentUser);

            // An empty CurrentUser and one without a key both give a menu with no items at all.
            Assert.Empty(RightClick(new WeldeTro(), @"C:\Data").Items);
        }

        /// <summary>
        /// Merging works on whole path segments, not text prefixes. C:\Data\Sub under a stored
        /// C:\Data is dropped, and C:\Data replaces a stored C:\Data\Sub. C:\Data2 and
        /// C:\Database\Sub stay beside C:\Data. A drive root is stored as "C:" and absorbs every
        /// folder on that drive, and a network path adds nothing.
        /// </summary>
        [Theory]
        [InlineData(@"C:\Data", @"C:\Data", @"C:\Data")]                         // exact duplicate
        [InlineData(@"C:\Data", @"C:\Data\Sub", @"C:\Data")]                     // child of a stored folder
        [InlineData(@"C:\Data\Sub", @"C:\Data", @"C:\Data")]                     // parent replaces the stored child
        [InlineData(@"C:\Data", @"C:\Data2", @"C:\Data|C:\Data2")]               // same depth, shared name prefix
        [InlineData(@"C:\Data2", @"C:\Data", @"C:\Data|C:\Data2")]
        [InlineData(@"C:\Data", @"C:\Database\Sub", @"C:\Data|C:\Database\Sub")] // other depth, shared name prefix
        [InlineData(@"C:\Database\Sub", @"C:\Data", @"C:\Data|C:\Database\Sub")]
        [InlineData("", @"C:\", "C:")]                                          // drive root stored as "C:"
        [InlineData(@"C:\Data", @"C:\", "C:")]
        [InlineData("C:", @"C:\Data", "C:")]
        [InlineData("", @"\\server\share", "")]                                  // network paths are refused
        public void AddToBackupPath_MergesWithThePlan(string stored, string added, string expected)
        {
            // Seeds the plan with the pipe-separated folders; an empty string seeds nothing.
            using (RegistryKey plan = Registry.CurrentUser.CreateSubKey(PlanKey))
                foreach (string folder in stored.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                    plan.SetValue(folder, "-99|-99");

            AddToBackupPath(added);

            Assert.Equal(expected.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries), Plan());
        }

        [Theory]
        [InlineData("de-DE", "Zum Sicherungspfad hinzufügen")]
        [InlineData("en-GB", "Add to backup path")] // not listed: English
        public void SubmenuCaption_FollowsTheThreadCulture(string culture, string caption)
        {
            // The thread culture picks the submenu caption; en-GB has no text of its own, so it
            // falls back to English.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);

            ShellMenu menu = RightClick(new WeldeTro(), @"C:\Data");

            Assert.Equal(caption, menu.Items.Single(i => i.HasSubMenu).SubMenu.Items[0].Caption);
        }
    }
}
