// Stand-in for LogicNP.EZShellExtensions.ContextMenuExtension, the base class of an Explorer
// context-menu extension. On Windows the library answers Explorer's COM calls (IShellExtInit,
// IContextMenu, IContextMenu2) and turns them into the On... overrides below; here the host calls
// the same steps through Initialize, QueryContextMenu, InvokeCommand, MeasureItem and DrawItem.
// RegisterExtension/UnRegisterExtension write or remove the handler key that Explorer reads:
// HKCU\Software\Classes\<target>\shellex\ContextMenuHandlers\<class name>, default value = {class Guid}.
using System;
using System.Drawing;
using Microsoft.Win32;

namespace LogicNP.EZShellExtensions
{
    public abstract class ContextMenuExtension
    {
        /// <summary>
        /// The files or folders selected in Explorer when the menu was asked for.
        /// </summary>
        public string[] TargetFiles { get; private set; } = new string[0];

        public bool Initialize(string[] targetFiles)
        {
            TargetFiles = targetFiles;
            return OnInitialize();
        }

        public ShellMenu QueryContextMenu()
        {
            GetMenuitemsEventArgs e = new GetMenuitemsEventArgs(new ShellMenu());
            OnGetMenuItems(e);
            return e.Menu;
        }

        public bool InvokeCommand(ShellMenuItem item)
        {
            return OnExecuteMenuItem(new ExecuteItemEventArgs(item));
        }

        public Size MeasureItem(Graphics graphics, ShellMenuItem item)
        {
            EZSMeasureItemEventArgs e = new EZSMeasureItemEventArgs(graphics, item);
            OnMeasureMenuItem(e);
            return new Size(e.ItemWidth, e.ItemHeight);
        }

        public void DrawItem(Graphics graphics, ShellMenuItem item, Rectangle bounds, bool selected)
        {
            OnDrawMenuItem(new EZSDrawItemEventArgs(graphics, item, bounds, selected));
        }

        protected virtual bool OnInitialize()
        {
            return true;
        }

        protected virtual void OnGetMenuItems(GetMenuitemsEventArgs e)
        {
        }

        protected virtual bool OnExecuteMenuItem(ExecuteItemEventArgs e)
        {
            return false;
        }

        protected virtual void OnMeasureMenuItem(EZSMeasureItemEventArgs e)
        {
        }

        protected virtual void OnDrawMenuItem(EZSDrawItemEventArgs e)
        {
        }

        public static bool RegisterExtension(Type t)
        {
            foreach (string path in HandlerKeyPaths(t))
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
                {
                    key.SetValue("", t.GUID.ToString("B").ToUpperInvariant());
                }
            }
            return true;
        }

        public static bool UnRegisterExtension(Type t)
        {
            foreach (string path in HandlerKeyPaths(t))
            {
                Registry.CurrentUser.DeleteSubKeyTree(path, false);
            }
            return true;
        }

        static string[] HandlerKeyPaths(Type t)
        {
            object[] targets = t.GetCustomAttributes(typeof(TargetExtensionAttribute), true);
            string[] paths = new string[targets.Length];
            for (int i = 0; i < targets.Length; i++)
            {
                TargetExtensionAttribute target = (TargetExtensionAttribute)targets[i];
                // A file extension such as ".txt" is reached through SystemFileAssociations; a
                // ProgID such as "Folder" is a class key of its own.
                string cls = target.IsExtension ? @"SystemFileAssociations\" + target.Extension : target.Extension;
                paths[i] = @"Software\Classes\" + cls + @"\shellex\ContextMenuHandlers\" + t.FullName;
            }
            return paths;
        }
    }

    /// <summary>
    /// Names the file extension or ProgID whose items get the extension's menu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TargetExtensionAttribute : Attribute
    {
        public TargetExtensionAttribute(string extension, bool isExtension)
        {
            Extension = extension;
            IsExtension = isExtension;
        }

        public string Extension { get; private set; }
        public bool IsExtension { get; private set; }
    }
}
