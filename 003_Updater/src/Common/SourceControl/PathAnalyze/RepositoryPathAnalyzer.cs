namespace SelsaRen.Common.SourceControl.PathAnalyze
{
    /// <summary>
    /// Repository paths: "$" is the root, "$/folder/file" an item under it
    /// </summary>
    public static class RepositoryPathAnalyzer
    {
        /// <summary>
        /// The repository root
        /// </summary>
        public const string ROOT = "$";

        /// <summary>
        /// Tells whether a path names the repository root ("$", "$/" or empty)
        /// </summary>
        /// <param name="path">Repository path</param>
        /// <returns>True for the root</returns>
        public static bool IsRoot(string path)
        {
            path = (path ?? string.Empty).Trim().TrimEnd('/');
            return path.Length == 0 || path == ROOT;
        }

        /// <summary>
        /// Gets the full repository path of a path given under a folder
        /// </summary>
        /// <param name="folderPath">Repository path of the folder</param>
        /// <param name="path">A full repository path, or a path relative to the folder</param>
        /// <returns>The full repository path, without a '/' at the end</returns>
        public static string GetFullPath(string folderPath, string path)
        {
            path = path.Trim().TrimEnd('/');
            return path.StartsWith(ROOT) ? path : folderPath.TrimEnd('/') + "/" + path.TrimStart('/');
        }
    }
}
