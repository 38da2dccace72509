using System.Data.Common;
using System.Xml.Serialization;
using SelsaRen.Common.Misc;
using SelsaRen.Common.Shared;

namespace SelsaRen.Common.SC
{
    /// <summary>
    /// Settings of a connection to a source-control repository, saved with the project by XmlSerializer
    /// </summary>
    public class ScConnectionInfo : ISCConnectionInfo
    {
        #region Properties

        /// <inheritdoc/>
        public string SourceControlType { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets whether the driver is the program's own (not an outside MSSCCI provider)
        /// </summary>
        public bool IsNative { get; set; }

        /// <summary>
        /// Gets or sets the server (TFS server, Perforce host, Git/Mercurial/Subversion address)
        /// </summary>
        public string Server { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the repository (for the CLI driver: the local checkout)
        /// </summary>
        public string Repository { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the Perforce depot
        /// </summary>
        public string Depot { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the branch
        /// </summary>
        public string Branch { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the path of the scripts in the repository, "$" for its root
        /// </summary>
        public string ProjectPath { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the workspace (TFS, Perforce)
        /// </summary>
        public string Workspace { get; set; } = string.Empty;

        /// <inheritdoc/>
        public string UserName { get; set; } = string.Empty;

        /// <inheritdoc/>
        public string Password { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the password as the project file keeps it, encrypted like the database password
        /// </summary>
        public string EncryptedPassword
        {
            get { return string.IsNullOrEmpty(Password) ? string.Empty : Crypto.Encrypt(Password); }
            set { Password = string.IsNullOrEmpty(value) ? string.Empty : Crypto.Decrypt(value); }
        }

        /// <summary>
        /// Gets or sets the label to get; empty for the latest version
        /// </summary>
        public string Label { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the local working folder of the driver
        /// </summary>
        public string WorkingFolder { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the local folder the scripts are got into
        /// </summary>
        public string SourceControlFolder { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the local folder of the last changes (Perforce)
        /// </summary>
        public string LastChangesFolder { get; set; } = string.Empty;

        /// <inheritdoc/>
        public DatabaseModel DatabaseModel { get; set; }

        /// <summary>
        /// Gets or sets whether the database built from the repository is an Azure SQL database
        /// </summary>
        public bool IsSQLAzure { get; set; }

        /// <summary>
        /// Gets the connection string handed to the driver: key=value pairs separated by ';'
        /// (server, repository, depot, branch, workspace, username, password), the empty ones left out
        /// </summary>
        [XmlIgnore]
        public string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                Append(builder, "server", Server);
                Append(builder, "repository", Repository);
                Append(builder, "depot", Depot);
                Append(builder, "branch", Branch);
                Append(builder, "workspace", Workspace);
                Append(builder, "username", UserName);
                Append(builder, "password", Password);
                return builder.ConnectionString;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Keeps the clear password out of the saved XML (<see cref="EncryptedPassword"/> holds it); an older file's is still read
        /// </summary>
        public bool ShouldSerializePassword()
        {
            return false;
        }

        /// <summary>
        /// Takes the settings of another connection
        /// </summary>
        /// <param name="info">Connection to copy</param>
        /// <param name="isSQLAzure">Whether the database built from the repository is an Azure SQL database</param>
        /// <param name="keepLabel">Keeps this connection's label instead of taking the other's</param>
        public void Init(ISCConnectionInfo info, bool isSQLAzure, bool keepLabel = false)
        {
            SourceControlType = info.SourceControlType;
            IsNative = info.IsNative;
            Server = info.Server;
            Repository = info.Repository;
            Depot = info.Depot;
            Branch = info.Branch;
            ProjectPath = info.ProjectPath;
            Workspace = info.Workspace;
            UserName = info.UserName;
            Password = info.Password;
            WorkingFolder = info.WorkingFolder;
            SourceControlFolder = info.SourceControlFolder;
            LastChangesFolder = info.LastChangesFolder;
            DatabaseModel = info.DatabaseModel;
            IsSQLAzure = isSQLAzure;
            if (!keepLabel)
            {
                Label = info.Label;
            }
        }

        /// <summary>
        /// Tells whether another connection reaches the same repository and project path
        /// </summary>
        /// <param name="info">Connection to compare</param>
        /// <returns>True when type, connection string and project path are the same</returns>
        public bool IsConnectionEqual(ISCConnectionInfo info)
        {
            return SourceControlType == info.SourceControlType &&
                ConnectionString == info.ConnectionString && ProjectPath == info.ProjectPath;
        }

        private static void Append(DbConnectionStringBuilder builder, string key, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                builder[key] = value;
            }
        }

        #endregion
    }
}
