using System.Data.SqlClient;
using SelsaRen.Common.Db;
using SelsaRen.Common.MsSQL.UI.Controls;

namespace SelsaRen.Common.MsSQL.Db
{
    /// <summary>
    /// Settings of a connection to SQL Server
    /// </summary>
    public class MsSQLConnectionInfo : IDatabaseInfo
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MsSQLConnectionInfo"/> class: integrated security, pooled
        /// </summary>
        public MsSQLConnectionInfo() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="MsSQLConnectionInfo"/> class
        /// </summary>
        /// <param name="serverName">Name of the server</param>
        /// <param name="databaseName">Name of the database, empty for the server's default</param>
        /// <param name="trustedConnection">Whether integrated security is used instead of login and password</param>
        /// <param name="login">SQL Server login</param>
        /// <param name="password">Password of the login</param>
        /// <param name="authenticationMethod">Authentication method</param>
        /// <param name="storeEncryptedPassword">Whether the password is saved (encrypted) with the project</param>
        /// <param name="pooling">Whether the connection is pooled</param>
        public MsSQLConnectionInfo(string serverName, string databaseName, bool trustedConnection, string login,
            string password, SqlAuthenticationMethod authenticationMethod, bool storeEncryptedPassword, bool pooling)
        {
            ServerName = serverName;
            DatabaseName = databaseName;
            TrustedConnection = trustedConnection;
            Login = login;
            Password = password;
            AuthenticationMethod = authenticationMethod;
            StoreEncryptedPassword = storeEncryptedPassword;
            Pooling = pooling;
        }

        #endregion

        #region Properties

        /// <inheritdoc/>
        public string ServerName { get; set; } = string.Empty;

        /// <inheritdoc/>
        public string DatabaseName { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets whether integrated security is used instead of login and password
        /// </summary>
        public bool TrustedConnection { get; set; } = true;

        /// <summary>
        /// Gets or sets the SQL Server login
        /// </summary>
        public string Login { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the password of the login
        /// </summary>
        public string Password { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the authentication method
        /// </summary>
        public SqlAuthenticationMethod AuthenticationMethod { get; set; } = SqlAuthenticationMethod.NotSpecified;

        /// <summary>
        /// Gets or sets whether the password is saved (encrypted) with the project
        /// </summary>
        public bool StoreEncryptedPassword { get; set; }

        /// <summary>
        /// Gets or sets whether the connection is pooled
        /// </summary>
        public bool Pooling { get; set; } = true;

        /// <summary>
        /// Gets the ADO.NET connection string built from the settings
        /// </summary>
        public string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
                {
                    DataSource = ServerName,
                    Pooling = Pooling,
                    IntegratedSecurity = TrustedConnection
                };
                if (!string.IsNullOrEmpty(DatabaseName))
                {
                    builder.InitialCatalog = DatabaseName;
                }
                if (!TrustedConnection)
                {
                    builder.UserID = Login;
                    builder.Password = Password;
                }
                if (AuthenticationMethod != SqlAuthenticationMethod.NotSpecified)
                {
                    builder.Authentication = AuthenticationMethod;
                }
                return builder.ConnectionString;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Takes the settings of another connection
        /// </summary>
        /// <param name="info">Connection to copy</param>
        public void CopyFrom(MsSQLConnectionInfo info)
        {
            ServerName = info.ServerName;
            DatabaseName = info.DatabaseName;
            TrustedConnection = info.TrustedConnection;
            Login = info.Login;
            Password = info.Password;
            AuthenticationMethod = info.AuthenticationMethod;
            StoreEncryptedPassword = info.StoreEncryptedPassword;
            Pooling = info.Pooling;
        }

        /// <summary>
        /// Takes the settings of another connection, of a connection control, or the server and database of another
        /// database
        /// </summary>
        /// <param name="info">Connection to copy</param>
        public void Clone(IDatabaseInfo info)
        {
            MsSQLConnectionInfo connection = info as MsSQLConnectionInfo ?? (info as MsSQLConnectionControl)?.Session;
            if (connection != null)
            {
                CopyFrom(connection);
                return;
            }
            ServerName = info.ServerName;
            DatabaseName = info.DatabaseName;
        }

        #endregion
    }
}
