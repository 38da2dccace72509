using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelsaRen.Common.SC;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.Interfaces;

namespace SelsaRen.Common.SourceControl.UI.Forms
{
    /// <summary>
    /// The source-control dialog: the driver, the connection settings it reads, the project path, the label and
    /// the working folder. OK gets the project into the working folder and returns the connection.
    /// </summary>
    public class SourceControlWizard : Form
    {
        #region Fields
        private readonly TableLayoutPanel m_layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
        private readonly ComboBox m_cbDriver = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox m_cbRecent = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
        private readonly TextBox m_txtServer = new TextBox();
        private readonly TextBox m_txtRepository = new TextBox();
        private readonly TextBox m_txtBranch = new TextBox();
        private readonly TextBox m_txtUserName = new TextBox();
        private readonly TextBox m_txtPassword = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox m_txtProjectPath = new TextBox();
        private readonly TextBox m_txtLabel = new TextBox();
        private readonly TextBox m_txtWorkingFolder = new TextBox();
        private readonly Label m_lblError = new Label { ForeColor = Color.Red, AutoSize = true, MaximumSize = new Size(440, 0) };
        private readonly DbTypeToFileNameMap m_map = new DbTypeToFileNameMap();
        private List<ScConnectionInfo> m_recentConnections = new List<ScConnectionInfo>();
        private ScConnectionInfo m_selectedConnection;
        private bool m_isLabel;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceControlWizard"/> class
        /// </summary>
        /// <param name="parameters">What the dialog starts with</param>
        public SourceControlWizard(WizardParameters parameters)
            : this(parameters.ProductName, parameters.Map)
        {
            SelectedConnection = parameters.Connection ?? new ScConnectionInfo();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SourceControlWizard"/> class
        /// </summary>
        /// <param name="parameters">What the dialog starts with</param>
        public SourceControlWizard(ScWizardParams parameters)
            : this(parameters.ProductName, parameters.FolderMapping)
        {
            SelectedConnection = new ScConnectionInfo();
            IsLabel = parameters.ShowLabel;
        }

        private SourceControlWizard(string productName, DbTypeToFileNameMap map)
        {
            Text = (productName ?? ProductInfoInternal.ProductName) + " - Source control";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 400);
            if (map != null)
            {
                m_map.InitFrom(map);
            }

            m_cbDriver.Items.AddRange(SourceControlDriverCollection.Instance.Select(d => (object)d.Descriptor.UniqueName).ToArray());
            m_cbRecent.Format += (sender, e) => e.Value = Describe((ScConnectionInfo)e.ListItem);
            m_cbRecent.SelectedIndexChanged += (sender, e) =>
            {
                if (m_cbRecent.SelectedItem != null)
                {
                    ShowConnection((ScConnectionInfo)m_cbRecent.SelectedItem);
                }
            };

            m_layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            m_layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow("Source control", m_cbDriver);
            AddRow("Recent", m_cbRecent);
            AddRow("Server", m_txtServer);
            AddRow("Repository", m_txtRepository);
            AddRow("Branch", m_txtBranch);
            AddRow("User name", m_txtUserName);
            AddRow("Password", m_txtPassword);
            AddRow("Project path", m_txtProjectPath);
            AddRow("Label", m_txtLabel);
            AddRow("Working folder", m_txtWorkingFolder);
            m_layout.Controls.Add(m_lblError);
            m_layout.SetColumnSpan(m_lblError, 2);

            Button btnOk = new Button { Text = "OK" };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOk_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.Add(m_layout);
            Controls.Add(buttons);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets whether a label can be entered (the latest version is got without one)
        /// </summary>
        public bool IsLabel
        {
            get { return m_isLabel; }
            set
            {
                m_isLabel = value;
                m_txtLabel.Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the folder the project is got into when no working folder is entered
        /// </summary>
        public string DataDirectory { get; set; }

        /// <summary>
        /// Gets or sets the recent connections; OK puts the selected one first
        /// </summary>
        public List<ScConnectionInfo> RecentConnections
        {
            get { return m_recentConnections; }
            set
            {
                m_recentConnections = value == null ? new List<ScConnectionInfo>() : new List<ScConnectionInfo>(value);
                m_cbRecent.Items.Clear();
                m_cbRecent.Items.AddRange(m_recentConnections.ToArray());
            }
        }

        /// <summary>
        /// Gets or sets the connection: the one shown, and after OK the one entered
        /// </summary>
        public ScConnectionInfo SelectedConnection
        {
            get { return m_selectedConnection; }
            set
            {
                m_selectedConnection = value;
                ShowConnection(value);
            }
        }

        /// <summary>
        /// Gets the object type to file mapping of the project
        /// </summary>
        public DbTypeToFileNameMap Map => m_map;
        #endregion

        #region Methods
        /// <inheritdoc/>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (m_txtWorkingFolder.Text.Length == 0)
            {
                m_txtWorkingFolder.Text = DataDirectory;
            }
        }

        private void AddRow(string caption, Control control)
        {
            control.Dock = DockStyle.Fill;
            m_layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            m_layout.Controls.Add(control);
        }

        private static string Describe(ScConnectionInfo connection)
        {
            return string.Format("{0}: {1} {2}", connection.SourceControlType, connection.Server, connection.Repository).Trim();
        }

        private void ShowConnection(ScConnectionInfo connection)
        {
            m_cbDriver.SelectedItem = m_cbDriver.Items.Cast<string>().FirstOrDefault(
                d => StringHelper.CompareIgnoreCase(d, connection.SourceControlType));
            if (m_cbDriver.SelectedIndex < 0 && m_cbDriver.Items.Count > 0)
            {
                m_cbDriver.SelectedIndex = 0;
            }
            m_txtServer.Text = connection.Server;
            m_txtRepository.Text = connection.Repository;
            m_txtBranch.Text = connection.Branch;
            m_txtUserName.Text = connection.UserName;
            m_txtPassword.Text = connection.Password;
            m_txtProjectPath.Text = string.IsNullOrEmpty(connection.ProjectPath) ? "$" : connection.ProjectPath;
            m_txtLabel.Text = connection.Label;
            m_txtWorkingFolder.Text = connection.WorkingFolder;
        }

        private ScConnectionInfo ReadConnection()
        {
            ScConnectionInfo connection = new ScConnectionInfo
            {
                SourceControlType = (string)m_cbDriver.SelectedItem ?? string.Empty,
                IsNative = true,
                Server = m_txtServer.Text,
                Repository = m_txtRepository.Text,
                Branch = m_txtBranch.Text,
                UserName = m_txtUserName.Text,
                Password = m_txtPassword.Text,
                ProjectPath = m_txtProjectPath.Text,
                Label = IsLabel ? m_txtLabel.Text : string.Empty,
                WorkingFolder = m_txtWorkingFolder.Text
            };
            // The project's scripts are got under the working folder, as the command line does
            connection.SourceControlFolder = Path.Combine(connection.WorkingFolder,
                connection.ProjectPath.TrimStart('$').TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
            return connection;
        }

        /// <summary>
        /// Gets the project of a connection into its source-control folder
        /// </summary>
        /// <returns>Null when it succeeded, else why it failed</returns>
        private static string Retrieve(ScConnectionInfo connection)
        {
            SrcControl sourceControl = SrcControl.Instance;
            if (!sourceControl.SetActiveSourceControlImplementor(connection.SourceControlType))
            {
                return sourceControl.ErrorMessage;
            }
            sourceControl.SetConnectionString(connection.ConnectionString);
            sourceControl.SetWorkingFolder(connection.WorkingFolder);
            if (!sourceControl.Connect(false))
            {
                return sourceControl.ErrorMessage;
            }
            try
            {
                ISourceControlFolder folder = sourceControl.FindRepositoryNodeWhenTreeDoesntExpanded(connection.ProjectPath);
                if (folder == null)
                {
                    return string.Format("The project '{0}' is not found in the repository", connection.ProjectPath);
                }
                IOHelper.CreateDirectory(connection.SourceControlFolder);
                folder.SetLocalPath(connection.SourceControlFolder, true);
                ISourceControlResponse response = string.IsNullOrEmpty(connection.Label) ?
                    folder.GetLatestVersion(connection.SourceControlFolder, true, true) :
                    folder.GetByLabel(connection.Label, connection.WorkingFolder, true, true);
                return response.IsError ? response.ErrorMessage : null;
            }
            finally
            {
                sourceControl.Disconnect();
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            ScConnectionInfo connection = ReadConnection();
            string error;
            using (new WaitingOperation(this))
            {
                error = connection.WorkingFolder.Length == 0 ? "Enter the working folder" : Retrieve(connection);
            }
            m_lblError.Text = error;
            if (error == null)
            {
                m_selectedConnection = connection;
                m_recentConnections.RemoveAll(c => c.IsConnectionEqual(connection));
                m_recentConnections.Insert(0, connection);
                DialogResult = DialogResult.OK;
            }
        }
        #endregion
    }
}
