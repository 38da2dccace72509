using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.Db;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.UI.Controls;

namespace SelsaRen.Common.UI.Forms
{
    /// <summary>
    /// Logon dialog: the connection of a database on its Login tab. OK takes the connection into the database
    /// information when that is a SQL Server connection.
    /// </summary>
    public class FormLogonEx : PageDialog
    {
        #region Fields

        private readonly IDatabaseInfo m_databaseInfo;
        private readonly bool m_isApply;
        private readonly AxConnectToDB m_connection;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FormLogonEx"/> class
        /// </summary>
        /// <param name="databaseInfo">Database information shown and changed</param>
        public FormLogonEx(IDatabaseInfo databaseInfo) : this(databaseInfo, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormLogonEx"/> class
        /// </summary>
        /// <param name="databaseInfo">Database information shown and changed</param>
        /// <param name="isApply">Whether OK tells the user what is missing from the connection</param>
        public FormLogonEx(IDatabaseInfo databaseInfo, bool isApply)
            : this(databaseInfo, isApply, new AxConnectToDB { Name = "sqlServerDatasourceEditor1", Dock = DockStyle.Fill })
        {
        }

        private FormLogonEx(IDatabaseInfo databaseInfo, bool isApply, AxConnectToDB connection)
            : base("Connect to SQL Server", Tabs(connection), new Size(420, 240))
        {
            m_databaseInfo = databaseInfo;
            m_isApply = isApply;
            m_connection = connection;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            if (databaseInfo != null)
            {
                connection.Clone(databaseInfo);
            }
        }

        #endregion

        #region Methods

        /// <inheritdoc/>
        protected override bool Accept()
        {
            if (!m_connection.CheckCorrectness(!m_isApply))
            {
                return false;
            }
            (m_databaseInfo as MsSQLConnectionInfo)?.CopyFrom(m_connection.Session);
            return true;
        }

        private static TabControl Tabs(Control connection)
        {
            TabPage login = new TabPage("Login") { Name = "tabLogin" };
            login.Controls.Add(connection);
            TabControl tabs = new TabControl { Name = "tabsConnection" };
            tabs.TabPages.Add(login);
            return tabs;
        }

        #endregion
    }
}
