// Stand-in for the main namespaces of the maker's cloud helper DLL. WindowsBackup imports them
// (using ASUSCLOUDLIB; using BRIVERIACloudLib;) but uses nothing from them; a namespace exists
// only through a type, so each holds one internal, empty one.
namespace ASUSCLOUDLIB
{
    internal static class Library
    {
    }
}

namespace BRIVERIACloudLib
{
    internal static class Library
    {
    }
}
