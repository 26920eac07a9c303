// Stand-in for the maker's PWLib .NET version report, reading what the running runtime says of itself.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace PWLib
{
    public static class DotNetVersions
    {
        public static string GetRunningFrameworkVersion()
        {
            var monoDisplayName = Type.GetType("Mono.Runtime")?.GetMethod("GetDisplayName", BindingFlags.NonPublic | BindingFlags.Static);
            string mono = monoDisplayName == null ? "" : " (Mono " + monoDisplayName.Invoke(null, null) + ")";
            return Environment.Version + mono;
        }

        public static string GetRuntimeLocation()
        {
            return RuntimeEnvironment.GetRuntimeDirectory();
        }

        /// <summary>
        ///   The framework versions beside the running one, a line each.
        /// </summary>
        public static string GetInstalledVersions()
        {
            string root = Path.GetDirectoryName(GetRuntimeLocation().TrimEnd(Path.DirectorySeparatorChar));
            var versions = Directory.GetDirectories(root)
                .Select(Path.GetFileName)
                .Where(name => name.Length > 0 && (char.IsDigit(name[0]) || name[0] == 'v'))
                .OrderBy(name => name);
            return StringUtil.Multiline(versions);
        }
    }
}
