using SelsaRen.Common.SourceControl.Interfaces.Actions;

namespace SelsaRen.Common.SourceControl.Interfaces
{
    /// <summary>
    /// A file of a repository
    /// </summary>
    public interface ISourceControlFile : ISourceControlItem
    {
        ISourceControlResponse CheckOut(bool setLock, string comment, bool overwrite);
        ISourceControlResponse Get(bool overwrite);
        ISourceControlResponse UndoCheckOut(SourceControlUndoCheckoutAction action);
        ISourceControlResponse CheckIn(bool keepLock, string comment);
        ISourceControlResponse Delete(string comment);

        /// <summary>
        /// Gets the file as it was at a label
        /// </summary>
        /// <param name="label">Label name</param>
        /// <param name="localPath">Folder to get the file into</param>
        /// <param name="overwrite">Overwrites a local file</param>
        /// <returns>Response</returns>
        ISourceControlResponse GetByLabel(string label, string localPath, bool overwrite);

        /// <summary>
        /// Gets the latest version of the file
        /// </summary>
        /// <param name="localPath">Folder to get the file into</param>
        /// <param name="overwrite">Overwrites a local file</param>
        /// <returns>Response</returns>
        ISourceControlResponse GetLatestVersion(string localPath, bool overwrite);

        /// <summary>
        /// Gets the local copy of the file
        /// </summary>
        string LocalPath { get; }

        /// <summary>
        /// Gets the comment of the lock on the file
        /// </summary>
        string LockComment { get; }
    }
}
