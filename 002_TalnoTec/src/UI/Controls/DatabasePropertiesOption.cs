/*
 * Provides a WinForms option page for editing the build project's SQL Server connection, with
 * database script options shown below it. LoadOptions copies the project's stored connection into
 * the embedded connection control, at most once per reload cycle as gated by NeedReload. Each
 * OptionsChanged event from that control builds a fresh session and SqlConnection on the main
 * form, then copies the settings back into the project. SetDatabaseName scans script files to fill
 * the pack database name. CheckProjectType replaces the script options with database options for
 * update projects.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Common.Db;
using SelsaRen.Build.UI.Controls.Output;
using System.Linq;
using System.IO;
using MessageBox = System.Windows.Forms.MessageBox;

namespace SelsaRen.Build.UI.Controls
{
    internal class DatabasePropertiesOption : Option
    {
        /// <summary>
        /// Assigned by every constructor, so Instance hands out the most recently constructed
        /// control.
        /// </summary>
        private static DatabasePropertiesOption s_instance;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMain;
        private SelsaRen.Common.UI.Controls.AxConnectToDB axConnectToDB;
        private Label lblConnectToSqlServer;
        private Label lblDatabase;
        private LoadDatabaseScriptOptions loadDatabaseScriptOptions;
        private Panel panel;
        private LoadDatabaseScriptOptions databaseScriptOptions;
        /// <summary>
        /// Starts true so the first LoadOptions copies the project's settings; LoadOptions clears
        /// it, and only the NeedReload setter can raise it again.
        /// </summary>
        private bool m_needReload = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public DatabasePropertiesOption()
        {
            InitializeComponent();
            s_instance = this;
        }

        /// <summary>
        /// Single instance of the option, since these options are part of a singleton
        /// </summary>
        public static DatabasePropertiesOption Instance
        {
            get
            {
                // When no instance exists, the new object's constructor stores itself in
                // s_instance, so later calls reuse it.
                return s_instance ?? new DatabasePropertiesOption();
            }
        }

        /// <summary>
        /// Gets current project
        /// </summary>
        public SelsaRen.Build.Core.BuildProject Project
        {
            get
            {
                return Forms.MainForm.Instance.Project;
            }
        }

        /// <summary>
        /// Gets current catalog
        /// </summary>
        public SelsaRen.Build.Core.Catalog Catalog
        {
            get
            {
                return Forms.MainForm.Instance.Catalog;
            }
        }

        /// <summary>
        /// Connection status: true, if database needs to be reloaded
        /// </summary>
        public bool NeedReload
        {
            get { return m_needReload; }
            set { m_needReload = value; }
        }

        /// <summary>
        /// Gets or sets current database
        /// </summary>
        public Common.Db.Database DataBase { get; set; }

        /// <summary>
        ///  Gets current database interface
        /// </summary>
        public IDatabaseInfo DatabaseInfo
        {
            get
            {
                return axConnectToDB;
            }
        }

        /// <summary>
        /// Load project options
        /// </summary>
        public void LoadOptions()
        {
            if (DesignMode)
            {
                return;
            }
            // Once loaded, skipping here keeps user edits in the control from being overwritten by
            // the project copy on a later Load.
            if (!m_needReload)
            {
                return;
            }
            // BuildDatabase projects choose only a server, UpdateDatabase projects also choose a
            // database, and any other type keeps the control's current setting.
            if (Project.ProjectType == ProjectType.BuildDatabase)
            {
                axConnectToDB.IsServerOnly = true;
            }
            else if (Project.ProjectType == ProjectType.UpdateDatabase)
            {
                axConnectToDB.IsServerOnly = false;
            }

            // With no stored connection, the control keeps its designer defaults.
            if (Project.Options.DatabaseConnection != null)
            {
                axConnectToDB.Clone(Project.Options.DatabaseConnection);
            }
            m_needReload = false;
        }

        /// <summary>
        /// Applies UI language
        /// </summary>
        protected override void ApplyUILanguage()
        {
            lblConnectToSqlServer.Text = Properties.GuiStrings.ConnectToSqlServer;
        }

        /// <summary>
        /// Loading event 
        /// </summary>
        private void axOutputType_Load(object sender, EventArgs e)
        {
            LoadOptions();
            // Set after LoadOptions, these shorter captions replace the designer's longer ones.
            axConnectToDB.WinAuthCaption = "Windows";
            axConnectToDB.SQLAuthCaption = "SQL Server";
        }

        /// <summary>
        /// Changed event
        /// </summary>
        private void axConnectToDB1_OptionsChanged()
        {
            if (DesignMode)
            {
                return;
            }
            // The session is built from the control first, because its connection string feeds the
            // builder and then the new SqlConnection; the project copy is refreshed last.
            Forms.MainForm.Instance.Sess = new CurrentSession(axConnectToDB);
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Forms.MainForm.Instance.Sess.ConnectionString);
            Forms.MainForm.Instance.Connection = new SqlConnection(builder.ConnectionString);
            Forms.MainForm.Instance.Project.Options.DatabaseConnection.Clone(axConnectToDB);
        }

        /// <summary>
        /// Check database server connection
        /// </summary>
        /// <param name="silentMode">True if check silently</param>
        /// <returns>True if connection is successful</returns>
        public bool CheckConnection(bool silentMode)
        {
            bool result = false;
            // A disposed control cannot be queried, so this reports failure instead.
            if (Disposing || IsDisposed)
            {
                return false;
            }

            // Short-circuit evaluation means a connection is attempted only after the fields pass
            // the correctness check; silentMode reaches only that check.
            if (axConnectToDB.CheckCorrectness(silentMode) && axConnectToDB.CheckConnect())
                result = true;

            return result;
        }
        /// <summary>
        /// Sets visibility for controls related to database selection
        /// </summary>
        /// <param name="IsDeployDatabase">True to show the connection controls</param>
        public void DeployDatabase(bool IsDeployDatabase)
        {
            axConnectToDB.Visible = IsDeployDatabase;
            lblConnectToSqlServer.Visible = IsDeployDatabase;
        }
        /// <summary>
        /// Sets project's database name from the CREATE DATABASE statement of a script file
        /// </summary>
        /// <param name="path">Folder searched for script files</param>
        /// <returns>File</returns>
        public string SetDatabaseName(string path)
        {
            try
            {
                // The search is recursive, and the first file in GetFiles order that holds a
                // matching line wins.
                string[] files = Directory.GetFiles(path, "*.sql", SearchOption.AllDirectories);
                foreach (var file in files)
                {
                    var script = File.ReadAllLines(file);
                    // Only all-upper or all-lower case is matched, so a line such as "Create
                    // Database" is not found.
                    string text = script.FirstOrDefault(c => c.Contains("CREATE DATABASE") || c.Contains("create database"));
                    if (!string.IsNullOrEmpty(text))
                    {
                        // For example, "CREATE DATABASE [Sales]" becomes " [Sales]", then " Sales"
                        // once the brackets are removed, and "Sales" after Trim.
                        string text1 = text.Replace("CREATE DATABASE", "");
                        text1 = text1.Replace("create database", "");
                        text1 = text1.Replace("[", "");
                        text1 = text1.Replace("]", "");
                        Forms.MainForm.Instance.Project.Options.PackDatabaseName = text1.Trim();
                        return file;
                    }
                }
            }
            catch
            {
                // Any I/O or access error gives the same empty result as finding no match.
                return string.Empty;
            }
            return string.Empty;
        }
        /// <summary>
        /// Populates the view with database info
        /// </summary>
        public void LoadDbInfo()
        {
            // Both script option controls are refreshed, including the one the designer never
            // places in a container.
            loadDatabaseScriptOptions.LoadDatabaseInfo();
            databaseScriptOptions.LoadDatabaseInfo();
        }

        /// <summary>
        /// Performs only the project-copy step of the change handler, leaving the session and
        /// connection untouched.
        /// </summary>
        public void CloneDatabaseInfo()
        {
            Forms.MainForm.Instance.Project.Options.DatabaseConnection.Clone(axConnectToDB);
        }

        /// <summary>
        /// Check project type
        /// </summary>
        public void CheckProjectType()
        {
            if (Project.ProjectType == ProjectType.UpdateDatabase)
            {
                // The script options are taken out of the panel and a filled DatabaseOptions
                // control takes their place; other project types keep the designer layout.
                panel.Controls.Remove(databaseScriptOptions);
                panel.Controls.Add(new DatabaseOptions { Dock = DockStyle.Fill});
                lblDatabase.Text = "Database options";

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the title label in row 0, the connection control in row 1, the database label in
        /// row 2 and the panel in row 4, and wires OptionsChanged and Load to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblConnectToSqlServer = new System.Windows.Forms.Label();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.axConnectToDB = new SelsaRen.Common.UI.Controls.AxConnectToDB();
            this.panel = new System.Windows.Forms.Panel();
            this.databaseScriptOptions = new SelsaRen.Build.UI.Controls.Output.LoadDatabaseScriptOptions();
            this.loadDatabaseScriptOptions = new SelsaRen.Build.UI.Controls.Output.LoadDatabaseScriptOptions();
            this.tlpMain.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Controls.Add(this.lblConnectToSqlServer, 0, 0);
            this.tlpMain.Controls.Add(this.lblDatabase, 0, 2);
            this.tlpMain.Controls.Add(this.axConnectToDB, 1, 1);
            this.tlpMain.Controls.Add(this.panel, 2, 4);
            this.tlpMain.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(10);
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(472, 522);
            this.tlpMain.TabIndex = 19;
            // 
            // lblConnectToSqlServer
            // 
            this.lblConnectToSqlServer.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lblConnectToSqlServer, 3);
            this.lblConnectToSqlServer.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblConnectToSqlServer.Location = new System.Drawing.Point(13, 10);
            this.lblConnectToSqlServer.Name = "lblConnectToSqlServer";
            this.lblConnectToSqlServer.Size = new System.Drawing.Size(119, 20);
            this.lblConnectToSqlServer.TabIndex = 20;
            this.lblConnectToSqlServer.Text = "SQL connection";
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lblDatabase, 3);
            this.lblDatabase.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDatabase.Location = new System.Drawing.Point(13, 209);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(74, 20);
            this.lblDatabase.TabIndex = 21;
            this.lblDatabase.Text = "Database";
            // 
            // axConnectToDB
            // 
            this.axConnectToDB.AuthenticationCaption = "Authentication:";
            this.axConnectToDB.AuthenticationFieldEnabled = true;
            this.axConnectToDB.AutoRefreshDatabases = false;
            this.axConnectToDB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.axConnectToDB.BackColor = System.Drawing.Color.Transparent;
            this.axConnectToDB.BackupFiles = new string[0];
            this.axConnectToDB.BackupInfo = null;
            this.tlpMain.SetColumnSpan(this.axConnectToDB, 3);
            this.axConnectToDB.DatabaseCaption = "Database:";
            this.axConnectToDB.DatabaseFieldEnabled = true;
            this.axConnectToDB.DatabaseName = "";
            this.axConnectToDB.DataMode = true;
            this.axConnectToDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axConnectToDB.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.axConnectToDB.HelpLinkOptions = "";
            this.axConnectToDB.HelpLinkSqlServerManager = "";
            this.axConnectToDB.IsDatabaseSource = true;
            this.axConnectToDB.IsServerOnly = false;
            this.axConnectToDB.IsSnapshotInfoVisible = true;
            this.axConnectToDB.IsSourceTypeVisible = false;
            this.axConnectToDB.Location = new System.Drawing.Point(30, 33);
            this.axConnectToDB.Login = "";
            this.axConnectToDB.LoginCaption = "User:";
            this.axConnectToDB.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.axConnectToDB.Name = "axConnectToDB";
            this.axConnectToDB.PasswordCaption = "Password:";
            this.axConnectToDB.Pooling = false;
            this.axConnectToDB.PromptChooseDatabase = "Choose database please.";
            this.axConnectToDB.ServerCaption = "Server:";
            this.axConnectToDB.ServerFieldEnabled = true;
            this.axConnectToDB.ShowOptionsLink = false;
            this.axConnectToDB.ShowSystemDatabases = true;
            this.axConnectToDB.Size = new System.Drawing.Size(432, 173);
            this.axConnectToDB.SourceCaption = "Data source type:";
            this.axConnectToDB.SQLAuthCaption = "SQL Server authentication";
            this.axConnectToDB.StoreEncryptedPassword = false;
            this.axConnectToDB.StorePasswordCaption = "Remember password";
            this.axConnectToDB.StorePasswordVisible = true;
            this.axConnectToDB.TabIndex = 19;
            this.axConnectToDB.TrustedConnection = true;
            this.axConnectToDB.WinAuthCaption = "Windows authentication";
            this.axConnectToDB.OptionsChanged += new SelsaRen.Common.UI.Controls.OptionsChangedEvent(this.axConnectToDB1_OptionsChanged);
            // 
            // panel
            // 
            this.tlpMain.SetColumnSpan(this.panel, 2);
            this.panel.Controls.Add(this.databaseScriptOptions);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(40, 232);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(419, 277);
            this.panel.TabIndex = 22;
            // 
            // databaseScriptOptions
            // 
            this.databaseScriptOptions.AutoSize = true;
            this.databaseScriptOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.databaseScriptOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseScriptOptions.Location = new System.Drawing.Point(0, 0);
            this.databaseScriptOptions.Name = "databaseScriptOptions";
            this.databaseScriptOptions.Size = new System.Drawing.Size(419, 277);
            this.databaseScriptOptions.TabIndex = 23;
            // 
            // loadDatabaseScriptOptions
            // 
            this.loadDatabaseScriptOptions.Location = new System.Drawing.Point(138, 232);
            this.loadDatabaseScriptOptions.Name = "loadDatabaseScriptOptions";
            this.loadDatabaseScriptOptions.Size = new System.Drawing.Size(478, 218);
            this.loadDatabaseScriptOptions.TabIndex = 23;
            // 
            // DatabasePropertiesOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Name = "DatabasePropertiesOption";
            this.Size = new System.Drawing.Size(530, 525);
            this.Load += new System.EventHandler(this.axOutputType_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
