using SelsaRen.Common.SourceControl.Interfaces.Types;

namespace SelsaRen.Common.SourceControl.Interfaces
{
    /// <summary>
    /// Changes queued for one commit
    /// </summary>
    public interface ISourceControlChangeSet
    {
        /// <summary>
        /// Commits the queued changes
        /// </summary>
        /// <param name="repositoryPath">Local folder the queued paths are relative to</param>
        /// <param name="comment">Commit comment</param>
        /// <param name="commitRemotely">Also sends the commit to the server</param>
        /// <param name="timeoutSeconds">Timeout in seconds</param>
        /// <returns>Response</returns>
        ISourceControlResponse CommitChanges(string repositoryPath, string comment, bool commitRemotely = false, int timeoutSeconds = 60);

        /// <summary>
        /// Queues a changed, added or deleted file
        /// </summary>
        ISourceControlResponse AddChangeForCommit(string targetPath, CommitChangeType changeType, string resolutionType = null);

        /// <summary>
        /// Applies a file to the working copy and queues it
        /// </summary>
        ISourceControlResponse AddChangeForCommit(string sourcePath, string targetPath, CommitChangeType changeType, string resolutionType = null);

        /// <summary>
        /// Reverts the queued changes
        /// </summary>
        /// <param name="offline">Reverts them locally only</param>
        void RevertChanges(bool offline = true);
    }
}
