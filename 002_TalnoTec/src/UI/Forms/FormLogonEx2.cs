using System.Windows.Forms;
using SelsaRen.Common.Db;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Build.UI.Forms
{
    /// <summary>
    /// Custom logon form that enables control for connecting to ADO.NET data sources that do not support SQL Server access
    /// This is needed because in case of ADO.NET data source SQL Data Tools cannot be used for localDB connection and that's why 
    /// logon with FormLogonEx require SQL Server Ado.Net support
    /// </summary>
    public class FormLogonEx2 : FormLogonEx
    {
        #region Constants

        /// <summary>
        /// The tabs connection control name in the logon dialog 
        /// </summary>
        private const string TABS_CONNECTION = "tabsConnection";

        /// <summary>
        /// The login control name in the logon dialog
        /// </summary>
        private const string TAB_LOGIN = "tabLogin";

        /// <summary>
        /// The SQL server data source editor control name in the logon dialog
        /// </summary>
        private const string SQL_SERVER_DATA_SOURCE_EDITOR_1 = "sqlServerDatasourceEditor1";

        /// <summary>
        /// The server dropdown name in the logon dialog
        /// </summary>
        private const string CMB_SERVERS = "cmbServers";

        /// <summary>
        /// The database dropdown name in the logon dialog
        /// </summary>
        private const string CMB_DATABASE = "cmbDatabase";


        #endregion

        #region Fields

        /// <summary>
        /// Flags if database settings needs to be disabled
        /// </summary>
        private bool dbControlsDisabled = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialize new instance of the form logon
        /// </summary>
        /// <param name="databaseInfo">database information </param>         
        public FormLogonEx2(IDatabaseInfo databaseInfo) : base(databaseInfo)
        {

        }     

        /// <summary>
        /// Initialize new instance of the form logon
        /// </summary>
        /// <param name="databaseInfo">database information </param>         
        /// <param name="isApply">flags if to display input validation</param>
        public FormLogonEx2(IDatabaseInfo databaseInfo, bool isApply) : base(databaseInfo, isApply)
        {
            
        }

        #endregion

        #region Properties 

        /// <summary>
        /// Gets or sets a value indicating whether database settings needs to be disabled 
        /// </summary>
        public bool DbControlsDisabled 
        { 
            get
            {
                return dbControlsDisabled; 
            }
            set
            {
                dbControlsDisabled = value;
                DisableControls();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Find the control
        /// </summary>
        /// <param name="parent">Parent control</param>
        /// <param name="name">Control name to find as a string</param>
        /// <returns>The control if found</returns>
        private Control FindChildControl(Control parent, string name)
        {
            foreach (Control item in parent.Controls)
            {
                if (string.Compare(item.Name, name, System.StringComparison.Ordinal) == 0)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Disables controls
        /// </summary>
        private void DisableControls()
        {
            var tabsConnection = FindChildControl(this, TABS_CONNECTION);
            if (tabsConnection == null)
            {
                return;
            }

            var tabLogin = FindChildControl(tabsConnection, TAB_LOGIN);
            if (tabLogin == null)
            {
                return;
            }

            var sqlServerDatasourceEditor1 = FindChildControl(tabLogin, SQL_SERVER_DATA_SOURCE_EDITOR_1);
            if (sqlServerDatasourceEditor1 == null)
            {
                return;
            }

            var cmbServers = FindChildControl(sqlServerDatasourceEditor1, CMB_SERVERS);
            if (cmbServers != null)
            {
                cmbServers.Enabled = !dbControlsDisabled;
            }

            var cmbDatabase = FindChildControl(sqlServerDatasourceEditor1, CMB_DATABASE);
            if (cmbDatabase != null)
            {
                cmbDatabase.Enabled = !dbControlsDisabled;
            }
        }

        #endregion
    }
}
