using System.IO;
using SelsaRen.Common.SourceControl.Helpers.Types;

namespace SelsaRen.Common.SourceControl.Helpers
{
    /// <summary>
    /// Local path helpers
    /// </summary>
    public static class PathHelper
    {
        /// <summary>
        /// The delimiter of local paths
        /// </summary>
        public static readonly char LocalDelimiter = Path.DirectorySeparatorChar;

        /// <summary>
        /// Joins two paths and normalizes the result
        /// </summary>
        /// <param name="path">First path</param>
        /// <param name="subPath">Path under the first one</param>
        /// <param name="normalizeType">Normalization</param>
        /// <returns>The joined path</returns>
        public static string Combine(string path, string subPath, PathNormalizeType normalizeType)
        {
            return Normalize(Path.Combine(path ?? string.Empty, subPath ?? string.Empty), normalizeType);
        }

        /// <summary>
        /// Normalizes a path
        /// </summary>
        /// <param name="path">Path</param>
        /// <param name="normalizeType">Normalization</param>
        /// <returns>The normalized path</returns>
        public static string Normalize(string path, PathNormalizeType normalizeType)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            if ((normalizeType & PathNormalizeType.ToLocal) != 0)
            {
                path = path.Replace('/', LocalDelimiter).Replace('\\', LocalDelimiter);
            }
            if ((normalizeType & PathNormalizeType.FirstChar) != 0 && path.Length > 1 && path[1] == ':')
            {
                path = char.ToUpperInvariant(path[0]) + path.Substring(1);
            }
            if ((normalizeType & PathNormalizeType.EndBackSlash) != 0 && path[path.Length - 1] != LocalDelimiter)
            {
                path += LocalDelimiter;
            }
            if ((normalizeType & PathNormalizeType.FinishDelimiter) != 0 && path.Length > 1)
            {
                path = path.TrimEnd('/', '\\');
            }
            return path;
        }
    }
}
