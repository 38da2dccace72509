using System;

namespace SelsaRen.Common.SourceControl.Helpers
{
    /// <summary>
    /// String helpers
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Gets a string of tabs
        /// </summary>
        /// <param name="count">Number of tabs</param>
        /// <returns>The tabs</returns>
        public static string GetMultiTabString(int count)
        {
            return new string('\t', count);
        }

        /// <summary>
        /// Tells whether two strings are equal ignoring case
        /// </summary>
        public static bool CompareIgnoreCase(string first, string second)
        {
            return string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
        }
    }
}
