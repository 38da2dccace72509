namespace SelsaRen.Common.SourceControl.Interfaces
{
    /// <summary>
    /// A connection to a repository through a source-control driver
    /// </summary>
    public interface ISourceControlImplementor
    {
        /// <summary>
        /// Connects to the repository
        /// </summary>
        /// <param name="connectionString">Connection parameters: key=value pairs separated by ';'</param>
        /// <param name="localRepositoryPath">Local working folder</param>
        /// <param name="connectToRemote">Also connects to the server</param>
        void Connect(string connectionString, string localRepositoryPath, bool connectToRemote);

        /// <summary>
        /// Disconnects from the repository
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Gets the root folder ("$") of the repository; null when it can't be reached
        /// </summary>
        ISourceControlFolder Root { get; }

        /// <summary>
        /// Gets the change set the changes to commit are queued on
        /// </summary>
        ISourceControlChangeSet ChangeSet { get; }

        /// <summary>
        /// Removes the mapping of a local folder to the repository
        /// </summary>
        /// <param name="localPath">Local folder</param>
        void RemoveMapping(string localPath);
    }
}
