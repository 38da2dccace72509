/*
 * Small string helpers: a case-insensitive equality test and a check that a string is non-null and
 * non-empty.
 */
using System.IO.IsolatedStorage;

namespace SelsaRen.Build.Core
{
    #region Class StrUtilsEx
    internal static class StrUtilsEx
    {
        #region AreEqual
        internal static bool AreEqual(string s1, string s2)
        {
            // Two null strings compare as equal.
            return string.Compare(s1, s2, true) == 0;
        }
        #endregion


        #region HasLength
        internal static bool HasLength(string value)
        {
            // Both null and "" return false.
            return value != null && value.Length > 0;
        }
        #endregion
    }
    #endregion
}
