using System.Collections.Generic;
using SelsaRen.Common.SourceControl.Interfaces;

namespace SelsaRen.Common.SourceControl.Classes
{
    /// <summary>
    /// A folder that files were added to, with those files
    /// </summary>
    public class UpdatedFolderInfo
    {
        private readonly List<KeyValuePair<string, string>> m_items = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatedFolderInfo"/> class
        /// </summary>
        /// <param name="folder">Folder</param>
        public UpdatedFolderInfo(ISourceControlFolder folder)
        {
            Folder = folder;
        }

        /// <summary>
        /// Gets the folder
        /// </summary>
        public ISourceControlFolder Folder { get; }

        /// <summary>
        /// Gets the added files: source path and path in the folder
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Items => m_items;

        /// <summary>
        /// Adds a file that was added to the folder
        /// </summary>
        /// <param name="sourcePath">Path the file was added from</param>
        /// <param name="targetPath">Path of the file in the folder</param>
        public void AddItem(string sourcePath, string targetPath)
        {
            m_items.Add(new KeyValuePair<string, string>(sourcePath, targetPath));
        }
    }
}
