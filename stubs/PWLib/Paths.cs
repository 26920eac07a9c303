// Stand-in for the maker's PWLib paths: where the program keeps its settings and logs.
using System;
using System.IO;

namespace PWLib
{
    public static class Paths
    {
        /// <summary>
        ///   A folder in the user's home.
        /// </summary>
        public static string ZenbeTroHomeDir =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "ZenbeTro");
    }
}
