// Stands in for Windows Explorer as the host of the WeldeTro context-menu extension: the user
// right-clicks the one folder given on the command line. Explorer's part is done and no more: load the
// extension only when a handler key for Folder names its Guid, initialize it with the selection, ask
// for its menu items and show them, invoke the item the user picks (the first item of a submenu, "Add to
// backup path"), measure and draw owner-drawn items (here onto a bitmap saved in the temp folder), then
// show the user's backup plan in the registry. "/register" and "/unregister" do regasm's part instead:
// call the [ComRegisterFunction] or [ComUnregisterFunction] methods of WeldeTro.dll with their class.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using LogicNP.EZShellExtensions;
using Microsoft.Win32;

namespace ExplorerHost
{
    static class Program
    {
        const string ProgramKey = @"Software\OBSAZA\Snapshot\WebStorageBackup";
        const string HandlersKey = @"Software\Classes\Folder\shellex\ContextMenuHandlers";

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ExplorerHost <folder> | /register | /unregister");
                return 2;
            }
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            Type type = typeof(WeldeTro.WeldeTro);
            if (args[0] == "/register" || args[0] == "/unregister")
            {
                CallComFunctions(type.Assembly, args[0] == "/register" ? typeof(ComRegisterFunctionAttribute) : typeof(ComUnregisterFunctionAttribute));
                using (RegistryKey handler = Registry.CurrentUser.OpenSubKey(HandlersKey + "\\" + type.FullName))
                    Console.WriteLine(@"HKCU\" + HandlersKey + "\\" + type.FullName + (handler == null ? ": (no key)" : " = " + handler.GetValue("")));
                return 0;
            }
            WeldeTro.WeldeTro extension = null;
            ShellMenu menu = new ShellMenu();
            if (IsInstalled(type))
            {
                extension = new WeldeTro.WeldeTro();
                extension.Initialize(new[] { args[0] });
                menu = extension.QueryContextMenu();
            }
            else
                Console.WriteLine("No context-menu extension is installed for folders.");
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

        // regasm's part: every static method of the assembly's classes that carries the attribute is
        // called with the class's Type.
        static void CallComFunctions(Assembly assembly, Type attribute)
        {
            foreach (Type type in assembly.GetExportedTypes())
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.IsDefined(attribute, false))
                        method.Invoke(null, new object[] { type });
                }
            }
        }

        // Explorer loads a folder's context-menu handlers from the class Guids named under its key.
        static bool IsInstalled(Type type)
        {
            using (RegistryKey handlers = Registry.CurrentUser.OpenSubKey(HandlersKey))
            {
                if (handlers == null)
                    return false;
                foreach (string name in handlers.GetSubKeyNames())
                {
                    Guid guid;
                    using (RegistryKey handler = handlers.OpenSubKey(name))
                        if (handler != null && Guid.TryParse(handler.GetValue("") as string, out guid) && guid == type.GUID)
                            return true;
                }
            }
            return false;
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
