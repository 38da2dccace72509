using System;
using System.Collections.Generic;
using System.IO;
using SelsaRen.Common.SourceControl.Interfaces;
using SelsaRen.Common.SourceControl.PathAnalyze;

namespace SelsaRen.Common.SourceControl.Helpers
{
    /// <summary>
    /// Helpers for repository items
    /// </summary>
    public static class SourceControlHelper
    {
        /// <summary>
        /// Tells whether an item is the repository root
        /// </summary>
        /// <param name="item">Item</param>
        /// <returns>True when the item has no parent</returns>
        public static bool IsRoot(SourceControlItem item)
        {
            return item.Parent == null;
        }

        /// <summary>
        /// Sorts out the files that can be added to a folder: the existing files (and folders when allowed)
        /// </summary>
        /// <param name="filesPaths">Paths of the files, relative ones under the folder's local path</param>
        /// <param name="localPath">Local path of the folder</param>
        /// <param name="validPaths">The full paths that can be added</param>
        /// <param name="allowFolders">Folders can be added too</param>
        /// <returns>A response with an error for each path that can't be added</returns>
        public static SourceControlResponse CheckAddingFiles(IEnumerable<string> filesPaths, string localPath,
            out List<string> validPaths, bool allowFolders)
        {
            SourceControlResponse response = new SourceControlResponse();
            validPaths = new List<string>();
            foreach (string filePath in filesPaths)
            {
                string fullPath = Path.Combine(localPath, filePath);
                if (File.Exists(fullPath) || (allowFolders && Directory.Exists(fullPath)))
                {
                    validPaths.Add(fullPath);
                }
                else
                {
                    response.AddError(Directory.Exists(fullPath) ? "'{0}' is a folder, not a file" : "File '{0}' not found", fullPath);
                }
            }
            return response;
        }

        /// <summary>
        /// Finds an item by its repository path in a folder's items and their sub-folders
        /// </summary>
        /// <param name="path">A full repository path, or a path relative to the folder</param>
        /// <param name="folderPath">Repository path of the folder</param>
        /// <param name="items">The folder's items</param>
        /// <returns>The item, null when not found</returns>
        public static ISourceControlItem Find(string path, string folderPath, ISourceControlItemList items)
        {
            string fullPath = RepositoryPathAnalyzer.GetFullPath(folderPath, path);
            foreach (ISourceControlItem item in items)
            {
                if (StringHelper.CompareIgnoreCase(item.RepositoryPath, fullPath))
                {
                    return item;
                }
                ISourceControlFolder folder = item as ISourceControlFolder;
                if (folder != null && fullPath.StartsWith(item.RepositoryPath + "/", StringComparison.OrdinalIgnoreCase))
                {
                    return folder.Find(fullPath);
                }
            }
            return null;
        }
    }
}
