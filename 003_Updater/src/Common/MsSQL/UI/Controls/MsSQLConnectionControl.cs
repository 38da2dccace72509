using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using SelsaRen.Common.Extensions.CommonTypes;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.Updater.Logging;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Common.MsSQL.UI.Controls
{
    /// <summary>
    /// Edits a connection to SQL Server: server, authentication, login, password and database
    /// </summary>
    public class MsSQLConnectionControl : UserControl
    {
        #region Fields

        private const string WINDOWS_AUTHENTICATION = "Windows Authentication";
        private const string SQL_SERVER_AUTHENTICATION = "SQL Server Authentication";
        private const string AZURE_PASSWORD_AUTHENTICATION = "Azure Active Directory - Password";
        private const string AZURE_INTERACTIVE_AUTHENTICATION = "Azure Active Directory - Universal with MFA";

        private readonly TableLayoutPanel m_layout = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
        private readonly TextBox m_server = new TextBox { Dock = DockStyle.Fill };
        private readonly ComboBox m_authentication = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox m_login = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox m_password = new TextBox { Dock = DockStyle.Fill, UseSystemPasswordChar = true };
        private readonly CheckBox m_rememberPassword = new CheckBox { Text = "Remember password", AutoSize = true };
        private readonly ComboBox m_database = new ComboBox { Dock = DockStyle.Fill };
        private readonly Label m_databaseLabel;
        private bool m_azureAuthenticationEnabled;
        private bool m_azureInteractiveAuthenticationEnabled;
        private bool m_isServerOnly;
        private string m_databasesOfServer;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MsSQLConnectionControl"/> class
        /// </summary>
        public MsSQLConnectionControl()
        {
            m_layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            m_layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow("Server:", m_server);
            AddRow("Authentication:", m_authentication);
            AddRow("Login:", m_login);
            AddRow("Password:", m_password);
            AddRow(null, m_rememberPassword);
            m_databaseLabel = AddRow("Database:", m_database);
            Controls.Add(m_layout);
            FillAuthentications();

            m_server.TextChanged += (sender, e) => ServerChanged?.Invoke(this, EventArgs.Empty);
            m_authentication.SelectedIndexChanged += (sender, e) => EnableLogin();
            foreach (Control input in new Control[] { m_server, m_authentication, m_login, m_password, m_rememberPassword, m_database })
            {
                input.TextChanged += (sender, e) => OptionsChanged?.Invoke();
            }
            m_rememberPassword.CheckedChanged += (sender, e) => OptionsChanged?.Invoke();
            // Mono sizes the list before it raises DropDown, so the names are also read when the box is entered
            m_database.DropDown += (sender, e) => FillDatabases();
            m_database.Enter += (sender, e) => FillDatabases();
            EnableLogin();
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when any part of the connection changes
        /// </summary>
        public event Action OptionsChanged;

        /// <summary>
        /// Occurs when the server changes
        /// </summary>
        public event EventHandler ServerChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets whether the server can be edited
        /// </summary>
        public bool ServerFieldEnabled
        {
            get { return m_server.Enabled; }
            set { m_server.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets whether the authentication can be edited
        /// </summary>
        public bool AuthenticationFieldEnabled
        {
            get { return m_authentication.Enabled; }
            set { m_authentication.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets whether the database can be edited
        /// </summary>
        public bool DatabaseFieldEnabled
        {
            get { return m_database.Enabled; }
            set { m_database.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets whether Azure Active Directory password authentication is offered
        /// </summary>
        public bool AzureAuthenticationEnabled
        {
            get { return m_azureAuthenticationEnabled; }
            set { m_azureAuthenticationEnabled = value; FillAuthentications(); }
        }

        /// <summary>
        /// Gets or sets whether Azure Active Directory interactive (MFA) authentication is offered
        /// </summary>
        public bool AzureInteractiveAuthenticationEnabled
        {
            get { return m_azureInteractiveAuthenticationEnabled; }
            set { m_azureInteractiveAuthenticationEnabled = value; FillAuthentications(); }
        }

        /// <summary>
        /// Gets or sets whether the connection is to the server only: the database is hidden, not checked and
        /// left out of <see cref="Session"/>
        /// </summary>
        public bool IsServerOnly
        {
            get
            {
                return m_isServerOnly;
            }
            set
            {
                m_isServerOnly = value;
                m_databaseLabel.Visible = m_database.Visible = !value;
            }
        }

        /// <summary>
        /// Gets or sets whether the "Remember password" check box is shown
        /// </summary>
        public bool RememberPasswordVisible
        {
            get { return m_rememberPassword.Visible; }
            set { m_rememberPassword.Visible = value; }
        }

        /// <summary>
        /// Gets or sets whether the list of databases holds the system databases
        /// </summary>
        public bool ShowSystemDatabases { get; set; }

        /// <summary>
        /// Gets or sets whether a server browse link is shown; this control has none, servers are typed
        /// </summary>
        public bool ShowBrowseLink { get; set; }

        /// <summary>
        /// Gets or sets whether an options link is shown; this control has none
        /// </summary>
        public bool ShowOptionsLink { get; set; }

        /// <summary>
        /// Gets or sets the designer's MvoCheck setting, which this control has no use for
        /// </summary>
        public bool MvoCheck { get; set; }

        /// <summary>
        /// Gets or sets whether the connection of <see cref="Session"/> is pooled
        /// </summary>
        public bool Pooling { get; set; } = true;

        /// <summary>
        /// Gets the connection as entered
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MsSQLConnectionInfo Session
        {
            get
            {
                string authentication = (string)m_authentication.SelectedItem;
                SqlAuthenticationMethod method = authentication == AZURE_PASSWORD_AUTHENTICATION ? SqlAuthenticationMethod.ActiveDirectoryPassword
                    : authentication == AZURE_INTERACTIVE_AUTHENTICATION ? SqlAuthenticationMethod.ActiveDirectoryInteractive
                    : SqlAuthenticationMethod.NotSpecified;
                bool windows = authentication == WINDOWS_AUTHENTICATION;
                return new MsSQLConnectionInfo(m_server.Text.Trim(), IsServerOnly ? string.Empty : m_database.Text.Trim(), windows,
                    windows ? string.Empty : m_login.Text, windows ? string.Empty : m_password.Text, method, m_rememberPassword.Checked, Pooling);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows a connection
        /// </summary>
        /// <param name="connection">Connection to show</param>
        public void Initialize(MsSQLConnectionInfo connection)
        {
            m_server.Text = connection.ServerName;
            m_authentication.SelectedItem = connection.TrustedConnection ? WINDOWS_AUTHENTICATION
                : connection.AuthenticationMethod == SqlAuthenticationMethod.ActiveDirectoryPassword ? AZURE_PASSWORD_AUTHENTICATION
                : connection.AuthenticationMethod == SqlAuthenticationMethod.ActiveDirectoryInteractive ? AZURE_INTERACTIVE_AUTHENTICATION
                : SQL_SERVER_AUTHENTICATION;
            m_login.Text = connection.Login;
            m_password.Text = connection.Password;
            m_rememberPassword.Checked = connection.StoreEncryptedPassword;
            m_database.Text = connection.DatabaseName;
            Pooling = connection.Pooling;
        }

        /// <summary>
        /// Checks that the connection is complete: a server, a login unless the authentication is integrated, and a
        /// database unless <see cref="IsServerOnly"/>
        /// </summary>
        /// <param name="silent">Whether to check without telling the user what is missing</param>
        /// <returns>Whether the connection is complete</returns>
        public bool ValidateUserInput(bool silent)
        {
            string authentication = (string)m_authentication.SelectedItem;
            string missing = m_server.Text.Trim().Length == 0 ? "Please enter the name of the SQL Server."
                : m_login.Text.Trim().Length == 0 && (authentication == SQL_SERVER_AUTHENTICATION || authentication == AZURE_PASSWORD_AUTHENTICATION) ? "Please enter a login."
                : !IsServerOnly && m_database.Text.Trim().Length == 0 ? "Please enter the name of the database."
                : null;
            if (missing != null && !silent)
            {
                MetroMessage.Warning(this, missing);
            }
            return missing == null;
        }

        /// <summary>
        /// Connects to the server; a failure is shown to the user
        /// </summary>
        /// <returns>Whether the connection succeeded</returns>
        public bool CheckConnection()
        {
            MsSQLConnection connection = new MsSQLConnection(Session);
            try
            {
                connection.Connect();
                return true;
            }
            catch (Exception e)
            {
                Logger.Exception(e);
                MetroMessage.Warning(this, e.GetFullMessage());
                return false;
            }
            finally
            {
                connection.CloseConnection();
            }
        }

        private Label AddRow(string caption, Control input)
        {
            int row = m_layout.RowCount++;
            Label label = null;
            if (caption != null)
            {
                label = new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left };
                m_layout.Controls.Add(label, 0, row);
            }
            m_layout.Controls.Add(input, 1, row);
            return label;
        }

        private void FillAuthentications()
        {
            object selected = m_authentication.SelectedItem ?? WINDOWS_AUTHENTICATION;
            m_authentication.Items.Clear();
            m_authentication.Items.Add(WINDOWS_AUTHENTICATION);
            m_authentication.Items.Add(SQL_SERVER_AUTHENTICATION);
            if (AzureAuthenticationEnabled)
            {
                m_authentication.Items.Add(AZURE_PASSWORD_AUTHENTICATION);
            }
            if (AzureInteractiveAuthenticationEnabled)
            {
                m_authentication.Items.Add(AZURE_INTERACTIVE_AUTHENTICATION);
            }
            m_authentication.SelectedItem = m_authentication.Items.Contains(selected) ? selected : WINDOWS_AUTHENTICATION;
        }

        private void EnableLogin()
        {
            string authentication = (string)m_authentication.SelectedItem;
            m_login.Enabled = authentication != WINDOWS_AUTHENTICATION;
            m_password.Enabled = m_rememberPassword.Enabled = m_login.Enabled && authentication != AZURE_INTERACTIVE_AUTHENTICATION;
        }

        /// <summary>
        /// Lists the databases of the server, once per server and login
        /// </summary>
        private void FillDatabases()
        {
            MsSQLConnectionInfo info = Session;
            info.DatabaseName = string.Empty;
            if (info.ServerName.Length == 0 || info.ConnectionString == m_databasesOfServer)
            {
                return;
            }
            string text = m_database.Text;
            m_database.Items.Clear();
            try
            {
                using (SqlConnection connection = new SqlConnection(info.ConnectionString))
                using (SqlCommand command = new SqlCommand(
                    "SELECT name FROM sys.databases" + (ShowSystemDatabases ? string.Empty : " WHERE database_id > 4") + " ORDER BY name", connection))
                {
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            m_database.Items.Add(reader.GetString(0));
                        }
                    }
                }
                m_databasesOfServer = info.ConnectionString;
            }
            catch (Exception e)
            {
                // The list stays empty: the name can still be typed, and Next reports the connection error
                Logger.Exception(e);
            }
            m_database.Text = text;
        }

        #endregion
    }
}
