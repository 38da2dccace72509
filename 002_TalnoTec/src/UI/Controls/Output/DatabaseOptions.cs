using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Common.Db;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Build.UI.Controls.Output
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;

    /// <summary>
    /// Properties of the new database: name, collation, compatibility level, recovery model, file locations, size
    /// and whether an existing database of that name is dropped
    /// </summary>
    public class DatabaseOptions : XtraUserControl
    {
        #region Fields

        private const string SERVER_DEFAULT = "{server default}";
        private const int MAX_NAME_LENGTH = 128;
        private static readonly char[] s_invalidNameChars = { ']', '\'', '"', '\\', '/', ':', '*', '?', '<', '>', '|' };

        private DatabaseCompatibilityLevel m_serverLevel = DatabaseCompatibilityLevel.None;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private LabelControl lblName;
        private LabelControl lblCollation;
        private LabelControl lblCompatibility;
        private LabelControl lblRecovery;
        private LabelControl lblDataLocation;
        private LabelControl lblLogLocation;
        private LabelControl lblSize;
        private TextEdit txtName;
        private ComboBox cbCollation;
        private ComboBox cbCompatibility;
        private ComboBox cbRecovery;
        private TextEdit txtDataLocation;
        private TextEdit txtLogLocation;
        private FlowLayoutPanel flpSize;
        private NumericUpDown nudSize;
        private ComboBox cbSizeUnit;
        private CheckEdit ceDropIfExists;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DatabaseOptions()
        {
            InitializeComponent();
            cbCollation.Items.Add(SERVER_DEFAULT);
            foreach (string collation in new CollationTypeConverter().GetStandardValues(null))
            {
                cbCollation.Items.Add(collation);
            }
            foreach (RecoveryModelType model in Enum.GetValues(typeof(RecoveryModelType)))
            {
                cbRecovery.Items.Add(RecoveryModelTypeHelper.GetModelName(model));
            }
            SetCompatibilityLevel(0);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Database the options are for
        /// </summary>
        public IDatabaseInfo DataBase { get; set; }

        private Core.ProjectOptions Options
        {
            get { return MainForm.Instance.Project.Options; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Tells whether a name can be given to the new database: not empty, at most 128 characters and without
        /// characters that the script (closing bracket, quote) or the database file names cannot take
        /// </summary>
        /// <param name="name">Database name</param>
        /// <returns>True if the name is valid</returns>
        public static bool IsValidDatabaseName(string name)
        {
            return !string.IsNullOrWhiteSpace(name) && name.Length <= MAX_NAME_LENGTH && name.IndexOfAny(s_invalidNameChars) < 0;
        }

        /// <summary>
        /// Checks the database name, telling the user when it is not valid
        /// </summary>
        /// <returns>True if the name is valid</returns>
        public bool CheckDatabaseName()
        {
            if (IsValidDatabaseName(txtName.Text))
            {
                return true;
            }

            MetroMessage.Info(this, "Please enter a valid database name");
            txtName.Focus();
            return false;
        }

        /// <summary>
        /// Offers the compatibility levels the connected server supports
        /// </summary>
        /// <param name="serverVersion">Server version times ten (150 = SQL Server 2019), negative for Azure, 0 if unknown</param>
        public void SetCompatibilityLevel(int serverVersion)
        {
            m_serverLevel = DatabaseCompatibilityLevelHelper.FromServerVersion(serverVersion);
            cbCompatibility.Items.Clear();
            foreach (DatabaseCompatibilityLevel level in Enum.GetValues(typeof(DatabaseCompatibilityLevel)))
            {
                bool isAzure = level == DatabaseCompatibilityLevel.AzureSQLDatabase;
                if (level != DatabaseCompatibilityLevel.None &&
                    (serverVersion == 0 || (serverVersion < 0 ? isAzure : !isAzure && (int)level <= serverVersion)))
                {
                    cbCompatibility.Items.Add(level.GetStringValue());
                }
            }
        }

        /// <summary>
        /// Shows the database options of the project
        /// </summary>
        public void LoadOptions()
        {
            txtName.Text = Options.PackDatabaseName;
            cbCollation.Text = Options.PackCollate;
            string level = Options.PackDatabaseCompatibility.GetStringValue();
            if (Options.PackDatabaseCompatibility == DatabaseCompatibilityLevel.None || !cbCompatibility.Items.Contains(level))
            {
                level = m_serverLevel.GetStringValue();
            }
            cbCompatibility.SelectedIndex = cbCompatibility.Items.Contains(level) ? cbCompatibility.Items.IndexOf(level) : cbCompatibility.Items.Count - 1;
            cbRecovery.SelectedIndex = (int)Options.PackRecoveryMode;
            txtDataLocation.Text = Options.PackDatabaseLocation;
            txtLogLocation.Text = Options.PackLogLocation;
            nudSize.Value = int.TryParse(Options.PackDatabaseSize, out int size) ? Math.Max(size, 1) : 10;
            cbSizeUnit.SelectedItem = Options.PackDatabaseSizeUnit;
            ceDropIfExists.Checked = Options.DropIfExists;
        }

        /// <summary>
        /// Saves the options to the project if the database name is valid
        /// </summary>
        /// <returns>False if the name is not valid (nothing saved)</returns>
        public bool SaveOptions()
        {
            return CheckDatabaseName() && SaveWithoutNameCheck();
        }

        /// <summary>
        /// Saves the options to the project whatever the database name
        /// </summary>
        /// <returns>True</returns>
        public bool SaveWithoutNameCheck()
        {
            Options.PackDatabaseName = txtName.Text;
            Options.PackCollate = cbCollation.Text;
            if (cbCompatibility.SelectedItem != null)
            {
                Options.PackDatabaseCompatibility = DatabaseCompatibilityLevelHelper.FromString((string)cbCompatibility.SelectedItem);
            }
            Options.PackRecoveryMode = (RecoveryModelType)Math.Max(cbRecovery.SelectedIndex, 0);
            Options.PackDatabaseLocation = txtDataLocation.Text;
            Options.PackLogLocation = txtLogLocation.Text;
            Options.PackDatabaseSize = ((int)nudSize.Value).ToString();
            Options.PackDatabaseSizeUnit = (string)cbSizeUnit.SelectedItem ?? "MB";
            Options.DropIfExists = ceDropIfExists.Checked;
            return true;
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblCollation = new DevExpress.XtraEditors.LabelControl();
            this.lblCompatibility = new DevExpress.XtraEditors.LabelControl();
            this.lblRecovery = new DevExpress.XtraEditors.LabelControl();
            this.lblDataLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblLogLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblSize = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.cbCollation = new System.Windows.Forms.ComboBox();
            this.cbCompatibility = new System.Windows.Forms.ComboBox();
            this.cbRecovery = new System.Windows.Forms.ComboBox();
            this.txtDataLocation = new DevExpress.XtraEditors.TextEdit();
            this.txtLogLocation = new DevExpress.XtraEditors.TextEdit();
            this.flpSize = new System.Windows.Forms.FlowLayoutPanel();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.cbSizeUnit = new System.Windows.Forms.ComboBox();
            this.ceDropIfExists = new DevExpress.XtraEditors.CheckEdit();
            this.tlpMain.SuspendLayout();
            this.flpSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblName, 0, 0);
            this.tlpMain.Controls.Add(this.txtName, 1, 0);
            this.tlpMain.Controls.Add(this.lblCollation, 0, 1);
            this.tlpMain.Controls.Add(this.cbCollation, 1, 1);
            this.tlpMain.Controls.Add(this.lblCompatibility, 0, 2);
            this.tlpMain.Controls.Add(this.cbCompatibility, 1, 2);
            this.tlpMain.Controls.Add(this.lblRecovery, 0, 3);
            this.tlpMain.Controls.Add(this.cbRecovery, 1, 3);
            this.tlpMain.Controls.Add(this.lblDataLocation, 0, 4);
            this.tlpMain.Controls.Add(this.txtDataLocation, 1, 4);
            this.tlpMain.Controls.Add(this.lblLogLocation, 0, 5);
            this.tlpMain.Controls.Add(this.txtLogLocation, 1, 5);
            this.tlpMain.Controls.Add(this.lblSize, 0, 6);
            this.tlpMain.Controls.Add(this.flpSize, 1, 6);
            this.tlpMain.Controls.Add(this.ceDropIfExists, 0, 7);
            this.tlpMain.SetColumnSpan(this.ceDropIfExists, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 8;
            // 
            // labels
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.Text = "Name:";
            this.lblCollation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCollation.Text = "Collation:";
            this.lblCompatibility.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCompatibility.Text = "Compatibility level:";
            this.lblRecovery.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRecovery.Text = "Recovery model:";
            this.lblDataLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDataLocation.Text = "Data file folder:";
            this.lblLogLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLogLocation.Text = "Log file folder:";
            this.lblSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSize.Text = "Size:";
            // 
            // editors
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Name = "txtName";
            this.cbCollation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCollation.Name = "cbCollation";
            this.cbCompatibility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCompatibility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompatibility.Name = "cbCompatibility";
            this.cbRecovery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbRecovery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRecovery.Name = "cbRecovery";
            this.txtDataLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDataLocation.Name = "txtDataLocation";
            this.txtLogLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLogLocation.Name = "txtLogLocation";
            // 
            // flpSize
            // 
            this.flpSize.AutoSize = true;
            this.flpSize.Controls.Add(this.nudSize);
            this.flpSize.Controls.Add(this.cbSizeUnit);
            this.flpSize.Margin = new System.Windows.Forms.Padding(0);
            this.flpSize.Name = "flpSize";
            this.nudSize.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.nudSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSize.Name = "nudSize";
            this.nudSize.Size = new System.Drawing.Size(80, 21);
            this.cbSizeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSizeUnit.Items.AddRange(new object[] { "MB", "GB", "TB" });
            this.cbSizeUnit.Name = "cbSizeUnit";
            this.cbSizeUnit.Size = new System.Drawing.Size(60, 21);
            // 
            // ceDropIfExists
            // 
            this.ceDropIfExists.Name = "ceDropIfExists";
            this.ceDropIfExists.Properties.Caption = "Drop the database if it exists";
            this.ceDropIfExists.Size = new System.Drawing.Size(250, 20);
            // 
            // DatabaseOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "DatabaseOptions";
            this.Size = new System.Drawing.Size(405, 273);
            this.flpSize.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
