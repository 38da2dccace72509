using SelsaRen.Common.SourceControl.Helpers.Types;
using SelsaRen.Common.SourceControl.Interfaces;

namespace SelsaRen.Common.SourceControl
{
    /// <summary>
    /// Base of a driver's connection to a repository: it parses the connection string for the driver's login
    /// and keeps the repository root and the change set the driver creates
    /// </summary>
    public abstract class SourceControlImplementor : ISourceControlImplementor
    {
        private ISourceControlFolder m_root;
        private ISourceControlChangeSet m_changeSet;

        /// <inheritdoc/>
        public void Connect(string connectionString, string localRepositoryPath, bool connectToRemote)
        {
            m_root = null;
            m_changeSet = null;
            Login(new ConnectionParameters(connectionString), localRepositoryPath, connectToRemote);
            IsConnected = true;
        }

        /// <inheritdoc/>
        public void Disconnect()
        {
            IsConnected = false;
            m_root = null;
            m_changeSet = null;
            Logout();
        }

        /// <summary>
        /// Removes the mapping of a local folder: the connection's local path is dropped when it is that folder
        /// </summary>
        /// <param name="localPath">Local folder</param>
        public virtual void RemoveMapping(string localPath)
        {
            if (LocalPath == localPath)
            {
                LocalPath = string.Empty;
            }
        }

        /// <summary>
        /// Logs in to the repository
        /// </summary>
        /// <param name="connectionParameters">Parameters of the connection string</param>
        /// <param name="localRepositoryPath">Local working folder</param>
        /// <param name="connectToRemote">Also connects to the server</param>
        /// <param name="timeout">Timeout in seconds</param>
        protected abstract void Login(ConnectionParameters connectionParameters, string localRepositoryPath, bool connectToRemote, int timeout = 60);

        /// <summary>
        /// Creates the repository root; null when the repository can't be reached
        /// </summary>
        protected abstract ISourceControlFolder CreateRoot();

        /// <summary>
        /// Creates a change set
        /// </summary>
        protected abstract ISourceControlChangeSet CreateChangeset();

        /// <summary>
        /// Logs out of the repository
        /// </summary>
        public abstract void Logout();

        /// <summary>
        /// Gets or sets the local working folder
        /// </summary>
        public abstract string LocalPath { get; set; }

        public abstract string LoginName { get; }
        public abstract bool IsLabelsSupported { get; }
        public abstract int CommentMaxLength { get; }
        public abstract string Activebranch { get; set; }

        /// <summary>
        /// Gets whether the connection is open
        /// </summary>
        public bool IsConnected { get; private set; }

        /// <inheritdoc/>
        public ISourceControlFolder Root => m_root ?? (m_root = CreateRoot());

        /// <inheritdoc/>
        public ISourceControlChangeSet ChangeSet => m_changeSet ?? (m_changeSet = CreateChangeset());
    }
}
