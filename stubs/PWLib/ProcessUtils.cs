// Stand-in for the maker's PWLib process helpers: opens folders with the desktop's opener (xdg-open).
using System;
using System.Diagnostics;
using System.IO;
using NLog;

namespace PWLib
{
    public static class ProcessUtils
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        ///   Opens the folder that holds the file; a desktop without an opener is logged.
        /// </summary>
        public static void ShowExplorerWindowAndSelect(string path)
        {
            try {
                NavigateTo(Path.GetDirectoryName(path));
            }
            catch (Exception ex) {
                Log.Warn(ex, "Could not open the folder of " + path);
            }
        }

        /// <summary>
        ///   Opens the folder; throws when it cannot be opened.
        /// </summary>
        public static void NavigateTo(string dir)
        {
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + dir + "\"") { UseShellExecute = false });
        }
    }
}
