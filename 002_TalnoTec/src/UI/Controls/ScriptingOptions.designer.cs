using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Common.UI.UserSecuritySetup;
using CheckBox = SelsaRen.Common.UI.UserSecuritySetup.CheckBox;
using Janus.Windows.EditControls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelsaRen.Build.UI.Controls
{
    internal class ScriptingOptions : SelsaRen.Common.UI.Controls.AxUserControl
    {
        SelsaRen.Build.Core.ProjectOptions m_options;
        SelsaRen.Build.Core.BuildProject m_project;

        #region Events

        /// <summary>
        /// Handler for the saved options event.
        /// </summary>
        public delegate void SavedScriptingOptionsEventHandler(object sender, SavedScriptingOptionsEventArgs args);

        /// <summary>
        /// Occurs when options are saved.
        /// </summary>
        public static event SavedScriptingOptionsEventHandler OnSavedOptions;

        /// <summary>
        /// Saved options event fire
        /// </summary>
        /// <param name="e">Saved Scripting options event arguments</param>
        protected virtual void SavedOptions(SavedScriptingOptionsEventArgs e)
        {
            SavedScriptingOptionsEventHandler saveEvent = OnSavedOptions;

            if (saveEvent != null)
            {
                saveEvent(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ScriptingOptions()
            : base()
        {
            InitializeComponent();
        }

        #region MethodToCheckConditionForChecbox

        Func<OutputType, ProjectOptions,  BuildProject, bool> m_compatibilityCheck = (type,  options,  project) =>
        {

            if (project.ProjectType == ProjectType.BuildDatabase)
            {
                switch (type)
                {
                    case OutputType.Database:
                        return options.PackDatabaseCompatibility ==
                            SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.AzureSQLDatabase && DatabasePropertiesOption.Instance.DataBase.IsSQLAzure;
                    case OutputType.NETExecutable:
                    case OutputType.CSProject:
                    case OutputType.TSQL:
                        return options.PackDatabaseCompatibility ==
                            SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.AzureSQLDatabase;
                    default:
                        return false;
                }
            }
            else if (project.ProjectType == ProjectType.UpdateDatabase)
            {
                switch (type)
                {
                    case OutputType.Database:
                        return options.PackDatabaseCompatibility ==
                            SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.AzureSQLDatabase;
                    case OutputType.NETExecutable:
                    case OutputType.CSProject:
                    case OutputType.TSQL:
                        return options.PackDatabaseCompatibility ==
                            SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.AzureSQLDatabase;
                    default:
                        return false;
                }
            }

            return false;
        };
        #endregion

        #region InitializeScriptingOptions

        /// <summary>
        /// Initialize scripting options
        /// </summary>
        private void InitializeScriptingOptions(Func<OutputType, ProjectOptions, BuildProject, bool> condition)
        {
            m_project = Forms.MainForm.Instance.Project;
            if (m_project != null)
            {
                chkScriptUse.CheckBoxControl.CheckedChanged += CheckBoxControl_CheckedChanged;
                chkScriptExtendedProperties.CheckBoxControl.CheckedChanged += CheckBoxControl_CheckedChanged;

                if (condition(m_project.Options.OutputType, m_options, m_project))
                {
                    chkScriptUse.CheckBoxControl.MouseDown += CheckBoxControl_MouseDown;
                    chkScriptExtendedProperties.CheckBoxControl.MouseDown += CheckBoxControl_MouseDown;
                    IsAzure = true;
                }
                else
                {
                    chkScriptUse.CheckBoxControl.MouseDown -= CheckBoxControl_MouseDown;
                    chkScriptExtendedProperties.CheckBoxControl.MouseDown -= CheckBoxControl_MouseDown;
                }
            }
        }

        static bool m_isChangedByUser = false;

        /// <summary>
        /// When user check/uncheck checkbox shows warning
        /// </summary>
        private void CheckBoxControl_MouseDown(object sender, EventArgs e)
        {
            m_isChangedByUser = true;
            (sender as UICheckBox).Checked = !(sender as UICheckBox).Checked;
            m_isChangedByUser = false;
        }

        private void CheckBoxControl_CheckedChanged(object sender, EventArgs e)
        {
            if (m_options != null)
            {
                if (m_isChangedByUser)
                {
                    if (chkScriptUse.CheckBoxControl.Checked)
                    {
                        MetroMessage.Warning(Properties.GuiStrings.OptionNotSupportedInSQLAzure, MessageBoxButtons.OK);
                        chkScriptUse.CheckBoxControl.Checked = false;
                    }
                    else if(chkScriptExtendedProperties.CheckBoxControl.Checked)
                    {
                        MetroMessage.Warning(Properties.GuiStrings.OptionNotSupportedInSQLAzure, MessageBoxButtons.OK);
                        chkScriptExtendedProperties.CheckBoxControl.Checked = false;
                    }
                    
                }
            }
        }
        #endregion

        #region Properties

        public SelsaRen.Build.Core.ProjectOptions Options
        {
            get { return m_options; }
            set { m_options = value; }
        }

        /// <summary>
        /// Set value of IsAzure
        /// </summary>
        public static bool IsAzure { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Init scripting options
        /// </summary>
        public void Init()
        {
            
        }

        /// <summary>
        /// Load scripting options
        /// </summary>
        public void LoadOptions(bool dontChangeDirty, SelsaRen.Build.Core.ProjectOptions sourceOptions)
        {
            SelsaRen.Build.Core.ProjectOptions optionsToUse = sourceOptions ?? m_options;
            if (optionsToUse != null)
            {
                chkScriptFilegroups.Checked = optionsToUse.ScriptFileGroups;
                chkScriptLogins.Checked = optionsToUse.ScriptLogins;
                chkScriptNames.Checked = optionsToUse.ScriptNames;
                chkScriptCollations.Checked = optionsToUse.ScriptCollations;
                chkScriptAnsi.Checked = optionsToUse.ScriptAnsi;
                chkScriptTriggers.Checked = optionsToUse.ScriptTriggers;
                chkScriptPermissions.Checked = optionsToUse.ScriptPermissions;
                chkScriptDrops.Checked = optionsToUse.ScriptDrops;
                chkScriptExtendedProperties.Checked = optionsToUse.ScriptExtendedProperties;
                chkScriptUse.Checked = optionsToUse.ScriptUse;
                chkIncludeTransaction.Checked = optionsToUse.IncludeTransaction;
                chkComments.Checked = optionsToUse.ScriptComments;
                chkPrintStatements.Checked = optionsToUse.ScriptPrint;
                chkInsertStaticData.Checked = optionsToUse.IncludeStaticData;

                if (optionsToUse.PackDatabaseCompatibility == SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.AzureSQLDatabase)
                {
                    chkScriptExtendedProperties.Checked = false;
                    chkScriptUse.Checked = false;
                }

                InitializeScriptingOptions(m_compatibilityCheck);
            }
        }

        /// <summary>
        /// Save scripting options
        /// </summary>
        public void SaveOptions(bool silentMode)
        {
            if (m_options != null)
            {
                m_options.ScriptFileGroups = chkScriptFilegroups.Checked;
                m_options.ScriptLogins = chkScriptLogins.Checked;
                m_options.ScriptNames = chkScriptNames.Checked;
                m_options.ScriptCollations = chkScriptCollations.Checked;
                m_options.ScriptAnsi = chkScriptAnsi.Checked;
                m_options.ScriptTriggers = chkScriptTriggers.Checked;
                m_options.ScriptPermissions = chkScriptPermissions.Checked;
                m_options.ScriptDrops = chkScriptDrops.Checked;
                m_options.ScriptExtendedProperties = chkScriptExtendedProperties.Checked;
                m_options.ScriptUse = chkScriptUse.Checked;
                m_options.IncludeTransaction = chkIncludeTransaction.Checked;
                m_options.ScriptComments = chkComments.Checked;
                m_options.ScriptPrint = chkPrintStatements.Checked;
                m_options.IncludeStaticData = chkInsertStaticData.Checked;

            }
            SavedOptions(new SavedScriptingOptionsEventArgs(true));

        }

        /// <summary>
        /// Apply language UI
        /// </summary>
        protected override void ApplyUILanguage()
        {
            base.ApplyUILanguage();

            chkScriptFilegroups.CheckBoxText = Properties.GuiStrings.ScriptFilegroups;
            chkScriptFilegroups.HeaderTooltipText = Properties.GuiStrings.ScriptFilegroups;
            chkScriptFilegroups.DescriptionTooltipText = Properties.Tooltips.ScriptFilegroups;

            chkScriptLogins.CheckBoxText = Properties.GuiStrings.ScriptLogins;
            chkScriptLogins.HeaderTooltipText = Properties.GuiStrings.ScriptLogins;
            chkScriptLogins.DescriptionTooltipText = Properties.Tooltips.ScriptLogins;

            chkScriptNames.CheckBoxText = Properties.GuiStrings.ScriptNames;
            chkScriptNames.HeaderTooltipText = Properties.GuiStrings.ScriptNames;
            chkScriptNames.DescriptionTooltipText = Properties.Tooltips.ScriptNames;

            chkScriptCollations.CheckBoxText = Properties.GuiStrings.ScriptCollations;
            chkScriptCollations.HeaderTooltipText = Properties.GuiStrings.ScriptCollations;
            chkScriptCollations.DescriptionTooltipText = Properties.Tooltips.ScriptCollations;

            chkScriptAnsi.CheckBoxText = Properties.GuiStrings.ScriptAnsi;
            chkScriptAnsi.HeaderTooltipText = Properties.GuiStrings.ScriptAnsi;
            chkScriptAnsi.DescriptionTooltipText = Properties.Tooltips.ScriptAnsi;

            chkScriptTriggers.CheckBoxText = Properties.GuiStrings.ScriptTriggers;
            chkScriptTriggers.HeaderTooltipText = Properties.GuiStrings.ScriptTriggers;
            chkScriptTriggers.DescriptionTooltipText = Properties.Tooltips.ScriptTriggers;

            chkScriptPermissions.CheckBoxText = Properties.GuiStrings.ScriptPermissions;
            chkScriptPermissions.HeaderTooltipText = Properties.GuiStrings.ScriptPermissions;
            chkScriptPermissions.DescriptionTooltipText = Properties.Tooltips.ScriptPermissions;

            chkScriptDrops.CheckBoxText = Properties.GuiStrings.ScriptDrops;
            chkScriptDrops.HeaderTooltipText = Properties.GuiStrings.ScriptDrops;
            chkScriptDrops.DescriptionTooltipText = Properties.Tooltips.ScriptDrops;

            chkScriptExtendedProperties.CheckBoxText = Properties.GuiStrings.ScriptExtendedProperties;
            chkScriptExtendedProperties.HeaderTooltipText = Properties.GuiStrings.ScriptExtendedProperties;
            chkScriptExtendedProperties.DescriptionTooltipText = Properties.Tooltips.ScriptExtendedProperties;

            chkScriptUse.CheckBoxText = Properties.GuiStrings.ScriptUse;
            chkScriptUse.HeaderTooltipText = Properties.GuiStrings.ScriptUse;
            chkScriptUse.DescriptionTooltipText = Properties.Tooltips.ScriptUse;

            chkIncludeTransaction.CheckBoxText = Properties.GuiStrings.IncludeTransactionHandling;
            chkIncludeTransaction.HeaderTooltipText = Properties.GuiStrings.IncludeTransactionHandling;
            chkIncludeTransaction.DescriptionTooltipText = Properties.Tooltips.IncludeTransactionHandling;

            chkComments.CheckBoxText = Properties.GuiStrings.Comments;
            chkComments.HeaderTooltipText = Properties.GuiStrings.Comments;
            chkComments.DescriptionTooltipText = Properties.Tooltips.Comments;

            chkPrintStatements.CheckBoxText = Properties.GuiStrings.PrintStatements;
            chkPrintStatements.HeaderTooltipText = Properties.GuiStrings.PrintStatements;
            chkPrintStatements.DescriptionTooltipText = Properties.Tooltips.PrintStatements;

            chkInsertStaticData.CheckBoxText = Properties.GuiStrings.InsertStaticData;
            chkInsertStaticData.HeaderTooltipText = Properties.GuiStrings.InsertStaticData;
            chkInsertStaticData.DescriptionTooltipText = Properties.Tooltips.InsertStaticData;
        }
        #endregion

        private void chkComments_Load(object sender, EventArgs e)
        {

        }

        private void chkScriptFilegroups_Load(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private CheckBox chkScriptUse;
        private CheckBox chkScriptExtendedProperties;
        private CheckBox chkScriptDrops;
        private CheckBox chkScriptPermissions;
        private CheckBox chkScriptTriggers;
        private CheckBox chkScriptAnsi;
        private CheckBox chkScriptCollations;
        private CheckBox chkScriptNames;
        private CheckBox chkScriptLogins;
        private CheckBox chkScriptFilegroups;
        private CheckBox chkPrintStatements;
        private CheckBox chkComments;
        private CheckBox chkIncludeTransaction;
        private System.Windows.Forms.Label lblGeneral;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private CheckBox chkInsertStaticData;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblGeneral = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.chkPrintStatements = new CheckBox();
            this.chkComments = new CheckBox();
            this.chkIncludeTransaction = new CheckBox();
            this.chkScriptUse = new CheckBox();
            this.chkScriptExtendedProperties = new CheckBox();
            this.chkScriptDrops = new CheckBox();
            this.chkScriptFilegroups = new CheckBox();
            this.chkScriptLogins = new CheckBox();
            this.chkScriptPermissions = new CheckBox();
            this.chkScriptNames = new CheckBox();
            this.chkScriptTriggers = new CheckBox();
            this.chkScriptCollations = new CheckBox();
            this.chkScriptAnsi = new CheckBox();
            this.chkInsertStaticData = new CheckBox();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneral
            // 
            this.lblGeneral.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.lblGeneral.ForeColor = System.Drawing.Color.Black;
            this.lblGeneral.Location = new System.Drawing.Point(3, 3);
            this.lblGeneral.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.lblGeneral.Name = "lblGeneral";
            this.lblGeneral.Size = new System.Drawing.Size(219, 21);
            this.lblGeneral.TabIndex = 0;
            this.lblGeneral.Text = "General";
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.lblGeneral, 0, 0);
            this.tlpMain.Controls.Add(this.chkScriptAnsi, 0, 5);
            this.tlpMain.Controls.Add(this.chkComments, 0, 1);
            this.tlpMain.Controls.Add(this.chkInsertStaticData, 0, 2);
            this.tlpMain.Controls.Add(this.chkIncludeTransaction, 0, 3);
            this.tlpMain.Controls.Add(this.chkScriptNames, 1, 4);
            this.tlpMain.Controls.Add(this.chkPrintStatements, 0, 4);
            this.tlpMain.Controls.Add(this.chkScriptCollations, 0, 6);
            this.tlpMain.Controls.Add(this.chkScriptTriggers, 1, 6);
            this.tlpMain.Controls.Add(this.chkScriptDrops, 0, 7);
            this.tlpMain.Controls.Add(this.chkScriptExtendedProperties, 1, 1);
            this.tlpMain.Controls.Add(this.chkScriptFilegroups, 1, 2);
            this.tlpMain.Controls.Add(this.chkScriptLogins, 1, 3);
            this.tlpMain.Controls.Add(this.chkScriptUse, 1, 7);
            this.tlpMain.Controls.Add(this.chkScriptPermissions, 1, 5);
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 9;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(716, 204);
            this.tlpMain.TabIndex = 7;
            // 
            // chkPrintStatements
            // 
            this.chkPrintStatements.AutoSize = true;
            this.chkPrintStatements.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkPrintStatements.BackColor = System.Drawing.Color.White;
            this.chkPrintStatements.CheckBoxText = "PRINT statements";
            this.chkPrintStatements.Checked = true;
            this.chkPrintStatements.DescriptionTooltipText = "";
            this.chkPrintStatements.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkPrintStatements.HeaderTooltipText = "";
            this.chkPrintStatements.IsDefault = true;
            this.chkPrintStatements.Location = new System.Drawing.Point(20, 107);
            this.chkPrintStatements.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkPrintStatements.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkPrintStatements.Name = "chkPrintStatements";
            this.chkPrintStatements.Size = new System.Drawing.Size(335, 19);
            this.chkPrintStatements.TabIndex = 1;
            this.chkPrintStatements.TooltipLeft = 109;
            // 
            // chkComments
            // 
            this.chkComments.AutoSize = true;
            this.chkComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkComments.BackColor = System.Drawing.Color.White;
            this.chkComments.CheckBoxText = "Comments";
            this.chkComments.Checked = true;
            this.chkComments.DescriptionTooltipText = "";
            this.chkComments.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkComments.HeaderTooltipText = "";
            this.chkComments.IsDefault = true;
            this.chkComments.Location = new System.Drawing.Point(20, 32);
            this.chkComments.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkComments.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkComments.Name = "chkComments";
            this.chkComments.Size = new System.Drawing.Size(335, 19);
            this.chkComments.TabIndex = 0;
            this.chkComments.TooltipLeft = 75;
            this.chkComments.Load += new System.EventHandler(this.chkComments_Load);
            // 
            // chkIncludeTransaction
            // 
            this.chkIncludeTransaction.AutoSize = true;
            this.chkIncludeTransaction.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkIncludeTransaction.BackColor = System.Drawing.Color.White;
            this.chkIncludeTransaction.CheckBoxText = "Include transaction handling";
            this.chkIncludeTransaction.Checked = true;
            this.chkIncludeTransaction.DescriptionTooltipText = "";
            this.chkIncludeTransaction.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkIncludeTransaction.HeaderTooltipText = "";
            this.chkIncludeTransaction.IsDefault = true;
            this.chkIncludeTransaction.Location = new System.Drawing.Point(20, 82);
            this.chkIncludeTransaction.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkIncludeTransaction.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkIncludeTransaction.Name = "chkIncludeTransaction";
            this.chkIncludeTransaction.Size = new System.Drawing.Size(335, 19);
            this.chkIncludeTransaction.TabIndex = 0;
            this.chkIncludeTransaction.TooltipLeft = 170;
            // 
            // chkScriptUse
            // 
            this.chkScriptUse.AutoSize = true;
            this.chkScriptUse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkScriptUse.BackColor = System.Drawing.Color.White;
            this.chkScriptUse.CheckBoxText = "Script USE for database";
            this.chkScriptUse.Checked = true;
            this.chkScriptUse.DescriptionTooltipText = "";
            this.chkScriptUse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkScriptUse.HeaderTooltipText = "";
            this.chkScriptUse.IsDefault = true;
            this.chkScriptUse.Location = new System.Drawing.Point(378, 182);
            this.chkScriptUse.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkScriptUse.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkScriptUse.Name = "chkScriptUse";
            this.chkScriptUse.Size = new System.Drawing.Size(335, 19);
            this.chkScriptUse.TabIndex = 9;
            this.chkScriptUse.TooltipLeft = 141;
            // 
            // chkScriptExtendedProperties
            // 
            this.chkScriptExtendedProperties.AutoSize = true;
            this.chkScriptExtendedProperties.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkScriptExtendedProperties.BackColor = System.Drawing.Color.White;
            this.chkScriptExtendedProperties.CheckBoxText = "Script extended properties";
            this.chkScriptExtendedProperties.Checked = false;
            this.chkScriptExtendedProperties.DescriptionTooltipText = "";
            this.chkScriptExtendedProperties.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkScriptExtendedProperties.HeaderTooltipText = "";
            this.chkScriptExtendedProperties.IsDefault = false;
            this.chkScriptExtendedProperties.Location = new System.Drawing.Point(378, 32);
            this.chkScriptExtendedProperties.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkScriptExtendedProperties.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkScriptExtendedProperties.Name = "chkScriptExtendedProperties";
            this.chkScriptExtendedProperties.Size = new System.Drawing.Size(335, 19);
            this.chkScriptExtendedProperties.TabIndex = 8;
            this.chkScriptExtendedProperties.TooltipLeft = 157;
            // 
            // chkScriptDrops
            // 
            this.chkScriptDrops.AutoSize = true;
            this.chkScriptDrops.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkScriptDrops.BackColor = System.Drawing.Color.White;
            this.chkScriptDrops.CheckBoxText = "Script drops";
            this.chkScriptDrops.Checked = false;
            this.chkScriptDrops.DescriptionTooltipText = "";
            this.chkScriptDrops.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkScriptDrops.HeaderTooltipText = "";
            this.chkScriptDrops.IsDefault = false;
            this.chkScriptDrops.Location = new System.Drawing.Point(20, 182);
            this.chkScriptDrops.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkScriptDrops.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkScriptDrops.Name = "chkScriptDrops";
            this.chkScriptDrops.Size = new System.Drawing.Size(335, 19);
            this.chkScriptDrops.TabIndex = 7;
            this.chkScriptDrops.TooltipLeft = 83;
            // 
            // chkScriptFilegroups
            // 
            this.chkScriptFilegroups.AutoSize = true;
            this.chkScriptFilegroups.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkScriptFilegroups.BackColor = System.Drawing.Color.White;
            this.chkScriptFilegroups.CheckBoxText = "Script filegroups";
            this.chkScriptFilegroups.Checked = false;
            this.chkScriptFilegroups.DescriptionTooltipText = "";
            this.chkScriptFilegroups.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkScriptFilegroups.HeaderTooltipText = "";
            this.chkScriptFilegroups.IsDefault = false;
            this.chkScriptFilegroups.Location = new System.Drawing.Point(378, 57);
            this.chkScriptFilegroups.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkScriptFilegroups.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkScriptFilegroups.Name = "chkScriptFilegroups";
            this.chkScriptFilegroups.Size = new System.Drawing.Size(335, 19);
            this.chkScriptFilegroups.TabIndex = 0;
            this.chkScriptFilegroups.TooltipLeft = 106;
            this.chkScriptFilegroups.Load += new System.EventHandler(this.chkScriptFilegroups_Load);
            // 
            // chkScriptLogins
            // 
            this.chkScriptLogins.AutoSize = true;
            this.chkScriptLogins.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkScriptLogins.BackColor = System.Drawing.Color.White;
            this.chkScriptLogins.CheckBoxText = "Script logins with users";
            this.chkScriptLogins.Checked = false;
            this.chkScriptLogins.DescriptionTooltipText = "";
            this.chkScriptLogins.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkScriptLogins.HeaderTooltipText = "";
            this.chkScriptLogins.IsDefault = false;
            this.chkScriptLogins.Location = new System.Drawing.Point(378, 82);
            this.chkScriptLogins.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkScriptLogins.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkScriptLogins.Name = "chkScriptLogins";
            this.chkScriptLogins.Size = new System.Drawing.Size(335, 19);
            this.chkScriptLogins.TabIndex = 1;
            this.chkScriptLogins.TooltipLeft = 141;
            // 
            // chkScriptPermissions
            // 
            this.chkScriptPermissions.AutoSize = true;
            this.chkScriptPermissions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkScriptPermissions.BackColor = System.Drawing.Color.White;
            this.chkScriptPermissions.CheckBoxText = "Script permissions";
            this.chkScriptPermissions.Checked = false;
            this.chkScriptPermissions.DescriptionTooltipText = "";
            this.chkScriptPermissions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkScriptPermissions.HeaderTooltipText = "";
            this.chkScriptPermissions.IsDefault = false;
            this.chkScriptPermissions.Location = new System.Drawing.Point(378, 132);
            this.chkScriptPermissions.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkScriptPermissions.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkScriptPermissions.Name = "chkScriptPermissions";
            this.chkScriptPermissions.Size = new System.Drawing.Size(335, 19);
            this.chkScriptPermissions.TabIndex = 6;
            this.chkScriptPermissions.TooltipLeft = 114;
            // 
            // chkScriptNames
            // 
            this.chkScriptNames.AutoSize = true;
            this.chkScriptNames.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkScriptNames.BackColor = System.Drawing.Color.White;
            this.chkScriptNames.CheckBoxText = "Script names";
            this.chkScriptNames.Checked = true;
            this.chkScriptNames.DescriptionTooltipText = "";
            this.chkScriptNames.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkScriptNames.HeaderTooltipText = "";
            this.chkScriptNames.IsDefault = true;
            this.chkScriptNames.Location = new System.Drawing.Point(378, 107);
            this.chkScriptNames.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkScriptNames.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkScriptNames.Name = "chkScriptNames";
            this.chkScriptNames.Size = new System.Drawing.Size(335, 19);
            this.chkScriptNames.TabIndex = 2;
            this.chkScriptNames.TooltipLeft = 86;
            // 
            // chkScriptTriggers
            // 
            this.chkScriptTriggers.AutoSize = true;
            this.chkScriptTriggers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkScriptTriggers.BackColor = System.Drawing.Color.White;
            this.chkScriptTriggers.CheckBoxText = "Script triggers with parent table or view";
            this.chkScriptTriggers.Checked = false;
            this.chkScriptTriggers.DescriptionTooltipText = "";
            this.chkScriptTriggers.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkScriptTriggers.HeaderTooltipText = "";
            this.chkScriptTriggers.IsDefault = false;
            this.chkScriptTriggers.Location = new System.Drawing.Point(378, 157);
            this.chkScriptTriggers.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkScriptTriggers.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkScriptTriggers.Name = "chkScriptTriggers";
            this.chkScriptTriggers.Size = new System.Drawing.Size(335, 19);
            this.chkScriptTriggers.TabIndex = 5;
            this.chkScriptTriggers.TooltipLeft = 225;
            // 
            // chkScriptCollations
            // 
            this.chkScriptCollations.AutoSize = true;
            this.chkScriptCollations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkScriptCollations.BackColor = System.Drawing.Color.White;
            this.chkScriptCollations.CheckBoxText = "Script collations (tables only)";
            this.chkScriptCollations.Checked = false;
            this.chkScriptCollations.DescriptionTooltipText = "";
            this.chkScriptCollations.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkScriptCollations.HeaderTooltipText = "";
            this.chkScriptCollations.IsDefault = false;
            this.chkScriptCollations.Location = new System.Drawing.Point(20, 157);
            this.chkScriptCollations.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkScriptCollations.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkScriptCollations.Name = "chkScriptCollations";
            this.chkScriptCollations.Size = new System.Drawing.Size(335, 19);
            this.chkScriptCollations.TabIndex = 3;
            this.chkScriptCollations.TooltipLeft = 168;
            // 
            // chkScriptAnsi
            // 
            this.chkScriptAnsi.AutoSize = true;
            this.chkScriptAnsi.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkScriptAnsi.BackColor = System.Drawing.Color.White;
            this.chkScriptAnsi.CheckBoxText = "Script ANSI options";
            this.chkScriptAnsi.Checked = true;
            this.chkScriptAnsi.DescriptionTooltipText = "";
            this.chkScriptAnsi.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkScriptAnsi.HeaderTooltipText = "";
            this.chkScriptAnsi.IsDefault = true;
            this.chkScriptAnsi.Location = new System.Drawing.Point(20, 132);
            this.chkScriptAnsi.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkScriptAnsi.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkScriptAnsi.Name = "chkScriptAnsi";
            this.chkScriptAnsi.Size = new System.Drawing.Size(335, 19);
            this.chkScriptAnsi.TabIndex = 4;
            this.chkScriptAnsi.TooltipLeft = 120;
            // 
            // chkInsertStaticData
            // 
            this.chkInsertStaticData.AutoSize = true;
            this.chkInsertStaticData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chkInsertStaticData.BackColor = System.Drawing.Color.White;
            this.chkInsertStaticData.CheckBoxText = "Include static data";
            this.chkInsertStaticData.Checked = false;
            this.chkInsertStaticData.DescriptionTooltipText = "";
            this.chkInsertStaticData.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkInsertStaticData.HeaderTooltipText = "";
            this.chkInsertStaticData.IsDefault = false;
            this.chkInsertStaticData.Location = new System.Drawing.Point(20, 57);
            this.chkInsertStaticData.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkInsertStaticData.MinimumSize = new System.Drawing.Size(86, 15);
            this.chkInsertStaticData.Name = "chkInsertStaticData";
            this.chkInsertStaticData.Size = new System.Drawing.Size(335, 19);
            this.chkInsertStaticData.TabIndex = 10;
            this.chkInsertStaticData.TooltipLeft = 115;
            // 
            // ScriptingOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.Name = "ScriptingOptions";
            this.Size = new System.Drawing.Size(716, 204);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
