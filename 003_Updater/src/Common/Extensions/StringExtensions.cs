using SelsaRen.Common.Misc;

namespace SelsaRen.Common.Extensions
{
    /// <summary>
    /// Extensions of <see cref="string"/>
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Gets the folder part of a path, with its closing separator
        /// </summary>
        /// <param name="path">Path of a file or folder</param>
        /// <returns>The path up to its last separator, empty when it has none</returns>
        public static string ExtractFilePath(this string path)
        {
            return StrUtils.ExtractFilePath(path);
        }
    }
}
