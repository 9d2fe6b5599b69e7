// Stands in for Windows Explorer as the host of the WeldeTro context-menu extension: the user
// right-clicks the one folder given on the command line. Explorer's part is done and no more: load the
// extension, initialize it with the selection, ask for its menu items and show them, invoke the item
// the user picks (the first item of a submenu, "Add to backup path"), measure and draw owner-drawn
// items (here onto a bitmap saved in the temp folder), then show the user's backup plan in the registry.
using System;
using System.Drawing;
using System.IO;
using LogicNP.EZShellExtensions;
using Microsoft.Win32;

namespace ExplorerHost
{
    static class Program
    {
        const string ProgramKey = @"Software\OBSAZA\Snapshot\WebStorageBackup";

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ExplorerHost <folder>");
                return 2;
            }
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            WeldeTro.WeldeTro extension = new WeldeTro.WeldeTro();
            extension.Initialize(new[] { args[0] });
            ShellMenu menu = extension.QueryContextMenu();
            Console.WriteLine("Menu for " + args[0] + ":");
            if (menu.Items.Count == 0)
                Console.WriteLine("  (no items)");
            ShellMenuItem chosen = null;
            foreach (ShellMenuItem item in menu.Items)
            {
                Console.WriteLine(item.Separator ? "  ----" : "  " + item.Caption + (item.HasSubMenu ? "  >" : ""));
                if (!item.HasSubMenu)
                    continue;
                foreach (ShellMenuItem sub in item.SubMenu.Items)
                {
                    Console.WriteLine("      " + sub.Caption);
                    if (chosen == null)
                        chosen = sub;
                }
            }
            foreach (ShellMenuItem item in menu.Items)
            {
                if (item.OwnerDraw)
                    Draw(extension, item);
            }
            if (chosen != null)
                Console.WriteLine("Invoked \"" + chosen.Caption + "\": " + extension.InvokeCommand(chosen));
            PrintPlan();
            return 0;
        }

        static void Draw(ContextMenuExtension extension, ShellMenuItem item)
        {
            Size size;
            using (Bitmap probe = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(probe))
                size = extension.MeasureItem(g, item);
            string file = Path.Combine(Path.GetTempPath(), "ExplorerHost-menuitem.png");
            using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    extension.DrawItem(g, item, new Rectangle(Point.Empty, size), true);
                bitmap.Save(file);
            }
            Console.WriteLine("Drew \"" + item.Caption + "\" " + size.Width + "x" + size.Height + " into " + file);
        }

        static void PrintPlan()
        {
            string user;
            using (RegistryKey program = Registry.CurrentUser.OpenSubKey(ProgramKey))
                user = program == null ? null : program.GetValue("CurrentUser") as string;
            Console.WriteLine("Backup plan of " + (string.IsNullOrEmpty(user) ? "(nobody signed in)" : user) + ":");
            if (string.IsNullOrEmpty(user))
                return;
            using (RegistryKey plan = Registry.CurrentUser.OpenSubKey(ProgramKey + "\\" + user + @"\Backup\Snapshot"))
            {
                if (plan == null)
                    return;
                foreach (string folder in plan.GetValueNames())
                    Console.WriteLine("  " + folder + " = " + plan.GetValue(folder));
            }
        }
    }
}
