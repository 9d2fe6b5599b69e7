// Stand-in for LogicNP.EZShellExtensions.Utils. GetFileType gives the type name Explorer shows in
// its "Type" column, worked out from the path as the shell does for a path it is told about.
using System.IO;

namespace LogicNP.EZShellExtensions
{
    public static class Utils
    {
        public static string GetFileType(string path)
        {
            if (Directory.Exists(path))
                return "File folder";
            string extension = Path.GetExtension(path);
            return string.IsNullOrEmpty(extension) ? "File" : extension.Substring(1).ToUpperInvariant() + " File";
        }
    }
}
