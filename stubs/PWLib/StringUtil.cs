// Stand-in for the maker's PWLib string helpers.
using System;
using System.Collections.Generic;

namespace PWLib
{
    public static partial class StringUtil
    {
        public static string Multiline(IEnumerable<string> lines)
        {
            return string.Join(Environment.NewLine, lines);
        }
    }
}
