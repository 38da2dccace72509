/*
 * Connects the command-line source control to the common implementor framework by keeping the
 * repository, local path and session fields that the folder tree reads. Login records the local
 * repository path and the "repository" connection value, and CreateRoot then builds the root
 * folder from that repository value, so Login has to run before the root is created. Setting
 * LocalPath also passes the new path down to the root folder, and Logout clears the stored session
 * values.
 */
using SelsaRen.Common.SourceControl;
using SelsaRen.Common.SourceControl.Interfaces;
using SelsaRen.SourceControl.CLI;
using SelsaRen.Common.SourceControl.Helpers.Types;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.Helpers.CLI;
using SelsaRen.Common.SourceControl.Exceptions;
using SelsaRen.Common.SourceControl.Interfaces.Types;
using SelsaRen.SourceControl.CLI.Properties;
using SelsaRen.Common.SourceControl.CLI;

namespace SelsaRen.SourceControl.CLI
{
    /// <summary>
    /// Describes the states of the response of ICLIControlImplementor.Login
    /// </summary>
    public enum CLIControlLoginStates
    {
        /// <summary>
        /// Login successful
        /// </summary>
        Login,

        /// <summary>
        /// Untrusted server
        /// </summary>
        Untrusted,

        /// <summary>
        /// Unknown error has occurred during login
        /// </summary>
        UnknownError,
    }

    public class CLIControlImplementor : SourceControlImplementor
    {
        /// <summary>
        /// With int.MaxValue, comments are in practice never cut for length.
        /// </summary>
        private const int COMMENT_MAX_LENGTH = int.MaxValue;

        private string m_username;
        private string m_password;
        private string m_repository;
        private string m_url;
        private string m_localPath;

        protected override void Login(ConnectionParameters connectionParameters, string localRepositoryPath, bool connectToRemote, int timeout = 60)
        {   
            try
            {
                // This is stored before the parameter lookup, so a failed lookup still leaves the
                // new local path in place.
                m_localPath = localRepositoryPath;
                this.Repository = connectionParameters.GetValue("repository"); 
               
            }
            catch (InvalidArgumentException ex)
            {
                // A missing connection parameter becomes an authentication failure, so callers of
                // Login need to handle just one exception type.
                throw new AuthenticationException(Resources.SVNCOULDNTLOGINMISSINGPARAM, ex);
            }
        }

        protected override ISourceControlFolder CreateRoot()
        {
            // Depends on Repository, which Login sets. The "as" cast gives null if the created
            // item is not a folder.
            return CLIControlItem.CreateInstance(Repository, null, this) as ISourceControlFolder;
        }

        protected override ISourceControlChangeSet CreateChangeset()
        {
            return new CLIControlChangeSet(this);
        }

        public override void Logout()
        {
            m_username = string.Empty;
            m_password = string.Empty;
            m_url = string.Empty;
            // The local path and Activebranch are left unchanged.
            this.Repository = string.Empty;
        }

        public override string LocalPath
        {
            get
            {
                return m_localPath;
            }
            set
            {
                // The root normalizes the path it receives, but m_localPath below keeps the value
                // exactly as given. Before a root exists, the value is only stored.
                if (Root != null)
                    Root.SetLocalPath(value, true);

                m_localPath = value;
            }
        }

        public override string LoginName
        {
            get { return m_username; }
        }

        public override bool IsLabelsSupported
        {
            // Reports that labels are not supported.
            get { return false; }
        }

        public override int CommentMaxLength
        {
            get { return COMMENT_MAX_LENGTH; }
        }

        /// <summary>
        /// Gets or sets the active branch.
        /// </summary>
        /// <value>
        /// The active branch.
        /// </value>
        public override string Activebranch { get; set; }

        public string Repository
        {
            get { return m_repository; }
            set { m_repository = value; }
        }
    }
}
