/*
 * Adds a folder-only Explorer context menu through EZShellExtensions. Initialization builds the
 * registry paths. Building the menu checks for a current user and a single selected folder, then
 * adds an owner-drawn parent item with one localized subitem between separators. Running the
 * subitem skips network paths, checks the folder against the stored backup paths, and writes it as
 * a new entry when no match or parent was found. Registration functions expose the class to COM.
 */
using System;
using LogicNP.EZShellExtensions;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace WeldeTro
{
    [ComVisible(true)]
    [Guid("9482773B-5201-438c-BB7D-9056205F5000")]
    [TargetExtension("Folder", false)]
    public class WeldeTro : ContextMenuExtension
    {
        /// <summary>
        /// This caption is also the test OnDrawMenuItem uses to pick the item it paints, so both
        /// uses change together.
        /// </summary>
        public string ParentFolderName = " BRIVERIA Secure Auto-Backup";
        public WeldeTro() : base()
        {

        }

        protected override bool OnInitialize()
        {
            Account.setPrivateCloudValue();
            return true;
        }
        /// <summary>
        /// The menu appears only for exactly one target and a resolved user. Setting the language
        /// text here fixes the caption that OnExecuteMenuItem later compares.
        /// </summary>
        protected override void OnGetMenuItems(GetMenuitemsEventArgs e)
        {
            if (Account.get_currentUser())
            {
                if (this.TargetFiles.Length == 1)
                {
                    Language.SetLanguageTxt();
                    ShellMenuItem sepItem = e.Menu.AddItem("");
                    sepItem.Separator = true;
                    ShellMenuItem mainMenu = e.Menu.AddItem(ParentFolderName, "parentitem", ParentFolderName);
                    mainMenu.HasSubMenu = true;
                    mainMenu.OwnerDraw = true;
                    ShellMenuItem newMainSubMenuItem = mainMenu.SubMenu.InsertItem(Language.lang_Add_To_Backup_Path, "submenuitem", Language.lang_Add_To_Backup_Path, 0);
                    sepItem = e.Menu.AddItem("");
                    sepItem.Separator = true;
                }
            }
        }

        protected override bool OnExecuteMenuItem(ExecuteItemEventArgs e)
        {
            // Check to see if the appropriate menuitem was selected
            if (e.MenuItem.Caption == Language.lang_Add_To_Backup_Path)
            {
                string FolderName = this.TargetFiles[0];
                string FileType = LogicNP.EZShellExtensions.Utils.GetFileType(FolderName);
                {
                    if (!string.IsNullOrEmpty(FolderName))
                    {
                        if (!string.IsNullOrEmpty(Account.UserBackupPlanRegistryPath))
                        {
                            // Paths beginning with "\\", such as UNC shares, are never added.
                            if (FolderName.Substring(0, 2).ToString() != @"\\")
                            {
                                if (!Account.FolderPathComparison(FolderName))
                                {
                                    if (!Account.FolderPathMerge(FolderName))
                                    {
                                        // Matches the drive-root form FolderPathMerge uses: "D:\"
                                        // is stored as "D:".
                                        int length = FolderName.Length;
                                        if (length == 3)
                                            FolderName = FolderName.Replace("\\", "");

                                        Account.SetRegistryKey(Account.UserBackupPlanRegistryPath, FolderName, "-99|-99");
                                    }
                                }

                            }
                        }
                    }
                }

                // Returns true for this command even when nothing was written, for example when
                // the folder was already listed.
                return true;
            }
            return false;
        }

        protected override void OnMeasureMenuItem(EZSMeasureItemEventArgs e)
        {
            e.ItemHeight = SystemInformation.MenuHeight;
            // The 18 extra pixels leave room for the 16-pixel icon drawn at x=1 beside the text
            // drawn at x=17.
            e.ItemWidth = 18 + (int)(e.Graphics.MeasureString(e.MenuItem.Caption, SystemInformation.MenuFont).Width);
        }
        public void DrawIconForMenuItem(EZSDrawItemEventArgs e, string filename)
        {
            e.DrawBackground();
            int menuitemwidth = e.Bounds.Width;
            int menuitemheight = e.Bounds.Height;
            int top = e.Bounds.Top;
            // The bitmap comes from an embedded resource named by namespace and file. Black pixels
            // are made transparent before it is drawn at 16x16.
            Stream str = Assembly.GetExecutingAssembly().GetManifestResourceStream(filename);
            Bitmap b = new Bitmap(str);
            b.MakeTransparent(Color.Black);
            e.Graphics.DrawImage(b, 1, top + 2, 16, 16);
            str.Close();
            b.Dispose();
            e.Graphics.DrawString(e.MenuItem.Caption, SystemInformation.MenuFont,
            new SolidBrush(e.ForeColor), 17, top + 2);
            e.DrawFocusRectangle();
        }
        protected override void OnDrawMenuItem(EZSDrawItemEventArgs e)
        {
            // Only the parent item is painted here. The subitem is not marked owner-drawn.
            if (e.MenuItem.Caption == ParentFolderName)
            {
                DrawIconForMenuItem(e, "WeldeTro.ShellPopupNotification.bmp");
            }
        }
        /// <summary>
        /// The Type argument is not used. Registration always targets WeldeTro itself.
        /// </summary>
        [ComRegisterFunction]
        public static void Register(Type t)
        {
            RegisterExtension(typeof(WeldeTro));
        }

        [ComUnregisterFunction]
        public static void UnRegister(Type t)
        {
            UnRegisterExtension(typeof(WeldeTro));
        }
    }
}
