// Stand-in for the maker's PWLib build information.
using System.IO;
using System.Reflection;

namespace PWLib
{
    public static class AppVersion
    {
        /// <summary>
        ///   When the program's file was built.
        /// </summary>
        public static string BuildDateTimeString =>
            File.GetLastWriteTime((Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).Location).ToString("yyyy-MM-dd HH:mm:ss");
    }
}
