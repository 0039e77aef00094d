// Stands in for the XstringsRapper library's splitter, which no registry serves.
using System;

namespace XstringsRapper
{
    static class XSplit
    {
        /// <summary>
        /// Splits text at every character of separators and drops the empty pieces.
        /// </summary>
        public static string[] Split(string text, string separators)
        {
            return text.Split(separators.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
