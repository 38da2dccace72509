using System.ComponentModel;
using SelsaRen.Common.Db;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.MsSQL.UI.Controls;

namespace SelsaRen.Common.UI.Controls
{
    /// <summary>
    /// The connection control of the older screens: the SQL Server connection control under the names those screens use.
    /// The captions, links and source settings of the older control are kept; this control's own labels stay.
    /// </summary>
    public class AxConnectToDB : MsSQLConnectionControl, IDatabaseInfo
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AxConnectToDB"/> class
        /// </summary>
        public AxConnectToDB()
        {
            base.OptionsChanged += () => OptionsChanged?.Invoke();
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when any part of the connection changes
        /// </summary>
        public new event OptionsChangedEvent OptionsChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of the server
        /// </summary>
        [Browsable(false)]
        public string ServerName => Session.ServerName;

        /// <summary>
        /// Gets or sets the name of the database
        /// </summary>
        public string DatabaseName
        {
            get { return Session.DatabaseName; }
            set { Change(session => session.DatabaseName = value); }
        }

        /// <summary>
        /// Gets or sets the SQL Server login
        /// </summary>
        public string Login
        {
            get { return Session.Login; }
            set { Change(session => session.Login = value); }
        }

        /// <summary>
        /// Gets or sets whether the connection uses Windows authentication
        /// </summary>
        public bool TrustedConnection
        {
            get { return Session.TrustedConnection; }
            set { Change(session => session.TrustedConnection = value); }
        }

        /// <summary>
        /// Gets or sets whether the password is remembered
        /// </summary>
        public bool StoreEncryptedPassword
        {
            get { return Session.StoreEncryptedPassword; }
            set { Change(session => session.StoreEncryptedPassword = value); }
        }

        /// <summary>
        /// Gets or sets whether the "Remember password" check box is shown
        /// </summary>
        public bool StorePasswordVisible
        {
            get { return RememberPasswordVisible; }
            set { RememberPasswordVisible = value; }
        }

        public string AuthenticationCaption { get; set; }
        public string DatabaseCaption { get; set; }
        public string LoginCaption { get; set; }
        public string PasswordCaption { get; set; }
        public string ServerCaption { get; set; }
        public string SourceCaption { get; set; }
        public string SQLAuthCaption { get; set; }
        public string WinAuthCaption { get; set; }
        public string StorePasswordCaption { get; set; }
        public string PromptChooseDatabase { get; set; }
        public string HelpLinkOptions { get; set; }
        public string HelpLinkSqlServerManager { get; set; }
        public bool AutoRefreshDatabases { get; set; }
        public string[] BackupFiles { get; set; }
        public object BackupInfo { get; set; }
        public bool DataMode { get; set; }
        public bool IsDatabaseSource { get; set; }
        public bool IsSnapshotInfoVisible { get; set; }
        public bool IsSourceTypeVisible { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the connection of another database
        /// </summary>
        /// <param name="databaseInfo">Connection, connection control or database to take</param>
        public void Clone(IDatabaseInfo databaseInfo)
        {
            Initialize(new CurrentSession(databaseInfo));
        }

        /// <summary>
        /// Checks that the connection is complete
        /// </summary>
        /// <param name="silent">Whether to check without telling the user what is missing</param>
        /// <returns>Whether the connection is complete</returns>
        public bool CheckCorrectness(bool silent)
        {
            return ValidateUserInput(silent);
        }

        /// <summary>
        /// Connects to the server; a failure is shown to the user
        /// </summary>
        /// <returns>Whether the connection succeeded</returns>
        public bool CheckConnect()
        {
            return CheckConnection();
        }

        private void Change(System.Action<MsSQLConnectionInfo> change)
        {
            MsSQLConnectionInfo session = Session;
            change(session);
            Initialize(session);
        }

        #endregion
    }
}
