using System.Collections.Generic;
using SelsaRen.Common.SourceControl.Interfaces.Actions;

namespace SelsaRen.Common.SourceControl.Interfaces
{
    /// <summary>
    /// A folder of a repository
    /// </summary>
    public interface ISourceControlFolder : ISourceControlItem
    {
        ISourceControlResponse CheckOut(bool setLock, bool recursive, string comment, bool overwrite, int timeoutSeconds = 60);
        ISourceControlResponse Get(bool recursive, bool overwrite);
        ISourceControlResponse UndoCheckOut(SourceControlUndoCheckoutAction action, bool recursive);
        ISourceControlResponse CheckIn(bool keepLock, bool recursive, string comment);

        /// <summary>
        /// Gets the latest version of the folder into its local path
        /// </summary>
        /// <param name="localPath">Local folder</param>
        /// <param name="recursive">Also gets the sub-folders</param>
        /// <param name="overwrite">Overwrites local files</param>
        /// <returns>Response</returns>
        ISourceControlResponse GetLatestVersion(string localPath, bool recursive, bool overwrite);

        /// <summary>
        /// Gets the folder as it was at a label
        /// </summary>
        /// <param name="label">Label name</param>
        /// <param name="localPath">Local folder</param>
        /// <param name="recursive">Also gets the sub-folders</param>
        /// <param name="overwrite">Overwrites local files</param>
        /// <returns>Response</returns>
        ISourceControlResponse GetByLabel(string label, string localPath, bool recursive, bool overwrite);

        ISourceControlResponse CreateFolder(string name, out ISourceControlFolder addedFolder);
        ISourceControlResponse AddFolder(string localPath, string comment);
        ISourceControlResponse AddFile(string localPath, string comment);
        ISourceControlResponse AddFile(string localPath, string comment, out ISourceControlFile addedFile);
        ISourceControlResponse AddFiles(IEnumerable<string> filesPaths, string comment);
        ISourceControlResponse Delete(string comment);
        ISourceControlResponse Clean(string comment);
        ISourceControlResponse DeleteProject();

        /// <summary>
        /// Finds a sub-item by its repository path
        /// </summary>
        /// <param name="path">Repository path, or a path relative to this folder</param>
        /// <returns>The item, null when not found</returns>
        ISourceControlItem Find(string path);

        /// <summary>
        /// Sets the local folder the folder is got into
        /// </summary>
        /// <param name="localPath">Local folder</param>
        /// <param name="recursive">Also for the sub-folders</param>
        void SetLocalPath(string localPath, bool recursive);

        /// <summary>
        /// Gets the local folder
        /// </summary>
        string LocalPath { get; }

        /// <summary>
        /// Gets or sets the sub-items; null makes them load again
        /// </summary>
        ISourceControlItemList Items { get; set; }

        /// <summary>
        /// Gets or sets whether the sub-items are loaded with their own sub-items
        /// </summary>
        bool LoadItemsRecursive { get; set; }
    }
}
