/*
 * Lets the user choose one of four build input sources (a single SQL script file, a folder of
 * scripts, a snapshot file or a source-control connection) and stores that choice in the main
 * form's project options. The four large buttons behave as a radio group: each click handler
 * selects exactly one, and ShowSourceType then shows only the matching path box and browse button,
 * or the source-control card grid with its Edit button. LoadOptions copies the saved options into
 * the controls when the control loads, and SaveOptions validates the current selection and writes
 * it back. Source-control settings live in m_scConnection, which the wizard replaces and
 * LoadSourceControlGridInfo renders.
 */
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.Extensions;
using SelsaRen.Common.Updater.Logging;
using SelsaRen.Common.Misc;
using SelsaRen.Common.SC;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.UI.Forms;
using Janus.Windows.GridEX;
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using SelsaRen.Common.Metro;
using Janus.Windows.GridEX.EditControls;
using SelsaRen.Common.SourceControl.UI.Forms.Search;
using System.IO;
using System.Xml;

namespace SelsaRen.Build.UI.Controls
{
  
    internal partial class SourceType : AxUserControl
    {
        /// <summary>
        /// Working copy of the source-control settings. LoadOptions fills it from the project, the
        /// wizard result replaces its contents, and SaveOptions copies it back into
        /// Project.Options. The same instance is handed to the wizard as its starting selection.
        /// </summary>
        private readonly ScConnectionInfo m_scConnection = new ScConnectionInfo();
        /// <summary>
        /// Serves as both the DataTable name and the grid's DataMember, so the two always agree.
        /// </summary>
        private const string DB_INFO = "DbInfo";
        /// <summary>
        /// Extension that the script-file browse handler refuses. The comparison ignores case, so
        /// ".URL" is refused too.
        /// </summary>
        private const string URL = ".url";
        private const string HELP_SC_WIZARD = "Appendix/Source_control/Setting_up_source_control.htm";
        private const string HELP_SC_WIZARD_MAPPING = "Appendix/Source_control/Configuring_object_mappings.htm";
        /// <summary>
        /// OpenFileDialog filter in "description|pattern" form. With a single pair, the dialog
        /// lists only .sql files.
        /// </summary>
        private const string SQL_FILES_ALL_FILES = "SQL script file (*.sql)|*.sql";
        private const string SELSAREN_SNAPSHOT_FILES_ALL_FILES = "SelsaRen snapshot file (*.axsnp)|*.axsnp";
        /// <summary>
        /// Backing field for NeedReload, starting as true.
        /// </summary>
        private bool m_needReload = true;

        public SourceType()
        {
            // The designer code wires Load to SourceType_Load, and that handler is what fills the
            // controls from the project.
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's English captions with localized strings once the base class has
        /// applied its own language settings. The browse buttons have no caption, and grid headers
        /// are localized separately in LoadSourceControlGridInfo.
        /// </summary>
        protected override void ApplyUILanguage()
        {
            base.ApplyUILanguage();

            cbScriptFolderRecursively.Text = GuiStrings.ScriptSubfoldersRecursively;
            btnScriptFile.Text = GuiStrings.ScriptFile;
            btnScriptFolder.Text = GuiStrings.ScriptFolder;
            btnSnapshotFile.Text = GuiStrings.SnapshotFile;
            btnSourceControl.Text = GuiStrings.SourceControl;
        }

        /// <summary>
        /// Not cached: every read goes through MainForm.Instance. Load and save therefore always
        /// act on whatever project the main form holds at that moment.
        /// </summary>
        public BuildProject Project
        {
            get
            {
                return (Forms.MainForm.Instance.Project);
            }
        }

        /// <summary>
        /// Set to true by SaveOptions when the chosen source type or its path differs from the
        /// stored one. Nothing in this class sets it back to false.
        /// </summary>
        public bool InputFileChanged { get; set; }

        public bool NeedReload
        {
            get { return m_needReload; }
            set { m_needReload = value; }
        }

        /// <summary>
        /// Read only in the source-control branch of SaveOptions. When true, missing source-control
        /// settings do not stop the save.
        /// </summary>
        public bool IsBack { get;  set; }

        /// <summary>
        /// Selection is first reset to Script file as a default, so a SourceType matching none of
        /// the four branches still leaves one button selected. doNotify is cleared here and
        /// restored only at the end of the method.
        /// </summary>
        public void LoadOptions()
        {
            doNotify = false;

            // Project goes through MainForm.Instance, so this work is skipped inside the designer.
            if (!this.DesignMode)
            {
                btnScriptFile.IsSelected = true;
                btnScriptFolder.IsSelected = false;
                btnSnapshotFile.IsSelected = false;
                btnSourceControl.IsSelected = false;
                // Renders the grid from whatever m_scConnection currently holds, even when another
                // source type is active.
                LoadSourceControlGridInfo();

                if (Project.Options.SourceType == DataSourceType.ScriptFile)
                {
                    btnScriptFile.IsSelected = true;
                    // Only the text box for the stored source type is filled; the others keep
                    // their current text.
                    txtScriptFile.Text = Project.Options.SourcePath;
                }
                else if (Project.Options.SourceType == DataSourceType.ScriptsFolder)
                {
                    btnScriptFile.IsSelected = false;
                    btnScriptFolder.IsSelected = true;
                    cbScriptFolderRecursively.Checked = Project.Options.ScriptFolderRecursively;
                    txtScriptFolder.Text = Project.Options.ScriptFolderPath;
                }
                else if (Project.Options.SourceType == DataSourceType.Snapshot)
                {
                    btnScriptFile.IsSelected = false;
                    btnSnapshotFile.IsSelected = true;
                    txtSnapshot.Text = Project.Options.SnapshotPath;
                }
                else if (Project.Options.SourceType == DataSourceType.SourceControl)
                {
                    btnScriptFile.IsSelected = false;
                    btnSourceControl.IsSelected = true;
                    // The second argument is true only when the pack compatibility level is
                    // AzureSQLDatabase.
                    m_scConnection.Init(Project.Options.SourceControlConnection, 
                        Project.Options.PackDatabaseCompatibility==DatabaseCompatibilityLevel.AzureSQLDatabase);
                    // Called again so the grid reflects the connection just copied from the
                    // project.
                    LoadSourceControlGridInfo();
                }

                ShowSourceType();
            }
            doNotify = true;
        }

        /// <summary>
        /// Shorthand with isSaveInProgress false, so source-control settings are validated.
        /// </summary>
        public bool SaveOptions(bool silent)
        {
            return SaveOptions(silent, false);
        }

        /// <summary>
        /// Only the branch for the selected button runs. Each branch first compares the UI with the
        /// stored options to decide whether to call SetDirty, then writes the values into
        /// Project.Options, and only then validates them. A path that fails validation is therefore
        /// already stored when false is returned. Example: stored ScriptFile "C:\a.sql" and text
        /// "c:\A.SQL" compare equal under OrdinalIgnoreCase, so SetDirty is not called.
        /// </summary>
        public bool SaveOptions(bool silent, bool isSaveInProgress)
        {
            if (btnScriptFile.IsSelected)
            {
                if (Project.Options.SourceType != DataSourceType.ScriptFile ||
                    string.Compare(Project.Options.SourcePath, txtScriptFile.Text, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    SetDirty();
                    InputFileChanged = true;
                }

                Project.Options.SourceType = DataSourceType.ScriptFile;
                Project.Options.SourcePath = txtScriptFile.Text;

                // silent only suppresses the message; the method still returns false.
                if (string.IsNullOrEmpty(Project.Options.SourcePath))
                {
                    if (!silent)
                    {
                        MetroMessage.Info(GuiStrings.PleaseEnterValidScriptFile);
                    }
                    return false;
                }
                // FileInfo throws ArgumentException for malformed paths, such as ones with invalid
                // characters. That case is shown as a warning carrying the exception text.
                try
                {
                    if (!new FileInfo(Project.Options.SourcePath).Exists)
                    {
                        if (!silent)
                        {
                            MetroMessage.Info(GuiStrings.SpecifiedScriptFileNotFound);
                        }
                        return false;
                    }
                }
                catch (ArgumentException ex)
                {
                    if (!silent)
                    {
                        MetroMessage.Warning( ex.Message, MessageBoxButtons.OK);
                    }
                    return false;
                }
            }
            else if (btnScriptFolder.IsSelected)
            {
                // The recursion checkbox is saved but is not part of this comparison, so toggling
                // only the checkbox does not call SetDirty here.
                if (Project.Options.SourceType != DataSourceType.ScriptsFolder ||
                    string.Compare(Project.Options.ScriptFolderPath, txtScriptFolder.Text, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    SetDirty();
                    InputFileChanged = true;
                }

                Project.Options.SourceType = DataSourceType.ScriptsFolder;
                Project.Options.ScriptFolderPath = txtScriptFolder.Text;
                Project.Options.ScriptFolderRecursively = cbScriptFolderRecursively.Checked;

                if (string.IsNullOrEmpty(Project.Options.ScriptFolderPath))
                {
                    if (!silent)
                    {
                        MetroMessage.Info(GuiStrings.PleaseEnterValidScriptsFolder);
                    }
                    return false;
                }
                try
                {

                    // DirectoryInfo.Exists is false both for a missing folder and for a path that
                    // names a file.
                    if (!new DirectoryInfo(Project.Options.ScriptFolderPath).Exists)
                    {
                        if (!silent)
                        {
                            MetroMessage.Info(GuiStrings.SpecifiedScriptFolderNotFound);
                        }
                        return false;
                    }
                }
                catch (ArgumentException ex)
                {
                    if (!silent)
                    {
                        MetroMessage.Warning( ex.Message, MessageBoxButtons.OK);
                    }
                    return false;
                }
            }
            else if (btnSnapshotFile.IsSelected)
            {
                // Same pattern as the script-file branch, applied to the snapshot path.
                if (Project.Options.SourceType != DataSourceType.Snapshot ||
                    string.Compare(Project.Options.SnapshotPath, txtSnapshot.Text, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    SetDirty();
                    InputFileChanged = true;
                }

                Project.Options.SourceType = DataSourceType.Snapshot;
                Project.Options.SnapshotPath = txtSnapshot.Text;

                if (string.IsNullOrEmpty(Project.Options.SnapshotPath))
                {
                    if (!silent)
                    {
                        MetroMessage.Info(GuiStrings.PleaseEnterValidSnapshotFile);
                    }
                    return false;
                }

                try
                {
                    if (!new FileInfo(Project.Options.SnapshotPath).Exists)
                    {
                        if (!silent)
                        {
                            MetroMessage.Info(GuiStrings.SpecifiedSnapshotNotFound);
                        }
                        return false;
                    }
                }
                catch (ArgumentException ex)
                {
                    if (!silent)
                    {
                        MetroMessage.Warning(ex.Message, MessageBoxButtons.OK);
                    }
                    return false;
                }
            }
            else if (btnSourceControl.IsSelected)
            {
                // Here only a change of source type marks the project dirty. Edits to the
                // connection itself are marked dirty in btnEditScInfo_Click.
                if (Project.Options.SourceType != DataSourceType.SourceControl)
                {
                    SetDirty();
                    InputFileChanged = true;
                }

                Project.Options.SourceType = DataSourceType.SourceControl;
                // Copies m_scConnection into the project's own connection object rather than
                // sharing the instance.
                Project.Options.SourceControlConnection.Init(this.m_scConnection, 
                    Project.Options.PackDatabaseCompatibility==DatabaseCompatibilityLevel.AzureSQLDatabase);

                // During a save already in progress, or when IsBack is true, an empty type or
                // connection string is accepted. Otherwise the message is shown without checking
                // silent.
                if (!isSaveInProgress)
                {
                    if (string.IsNullOrEmpty(m_scConnection.SourceControlType) || string.IsNullOrEmpty(m_scConnection.ConnectionString))
                    {
                        if (!IsBack)
                        {
                            MetroMessage.Info(GuiStrings.PleaseEnterValidSourceControlSettings);
                            return false;
                        }
                    }
                }
            }

            // Also reached when no button is selected, in which case nothing is written.
            return true;
        }

        /// <summary>
        /// Turns null or empty values into GuiStrings.NA so that no grid cell is left blank.
        /// </summary>
        private static string GetTextValue(string value)
        {
            return (!string.IsNullOrEmpty(value) ? value : GuiStrings.NA);
        }

        /// <summary>
        /// Runs once on the Load event. All real work happens in LoadOptions.
        /// </summary>
        private void SourceType_Load(object sender, EventArgs e)
        {
            doNotify = false;
            doNotify = true;

            LoadOptions();
        }

        /// <summary>
        /// Hides every path box, browse button, the grid and the Edit button, then shows only the
        /// pair for the selected source. The final else covers Source control and also the case
        /// where no button is selected. The checkbox is visible only for Script folder.
        /// </summary>
        private void ShowSourceType()
        {
            if (DesignMode)
            {
                return;
            }

            gexSourceControlInfo.Visible = txtScriptFile.Visible = txtScriptFolder.Visible = txtSnapshot.Visible =
            btnScriptFileBrowse.Visible = btnScriptFolderBrowse.Visible = btnSnapshotBrowse.Visible =
            btnSourceControlEdit.Visible = false;

            cbScriptFolderRecursively.Visible = btnScriptFolder.IsSelected;

            if (btnScriptFile.IsSelected)
            {
                txtScriptFile.Visible = true;
                btnScriptFileBrowse.Visible = true;
            }
            else if (btnScriptFolder.IsSelected)
            {
                txtScriptFolder.Visible = true;
                btnScriptFolderBrowse.Visible = true;
            }
            else if (btnSnapshotFile.IsSelected)
            {
                txtSnapshot.Visible = true;
                btnSnapshotBrowse.Visible = true;
            }
            else
            {
                gexSourceControlInfo.Visible = true;
                btnSourceControlEdit.Visible = true;
                // Rebuilt on every switch to Source control, so the card shows the current
                // m_scConnection.
                LoadSourceControlGridInfo();
            }
        }

        private IEnumerable<SqlObjClass> GetSupportedTypes()
        {
            return null;
        }

        /// <summary>
        /// Opens the source-control wizard seeded with the project's type-to-file mapping and the
        /// current m_scConnection. After an OK it copies the mapping back, reloads m_scConnection
        /// and the grid, calls SetDirty, and reads database settings from the selected folder.
        /// </summary>
        private void btnEditScInfo_Click(object sender, EventArgs e)
        {
            var args = new ScWizardParams();

            args.ProductName = SelsaRen.Common.Misc.ProductInfo.Instance.ProductName;
            args.ShowDatabaseModels = true;
            args.FolderMapping = Project.Options.MapDbTypeToFileName;
            args.ShowLabel = true;
            args.IsDiff = true;
            using (var form = new SourceControlWizard(args))
            {
                form.Height += 20;
                // The temp folder is created before being handed to the wizard as its data
                // directory.
                IOHelper.CreateDirectory(BuildProject.SourceControlTempFolder);
                form.DataDirectory = BuildProject.SourceControlTempFolder;
                form.ShowIcon = false;
                form.RecentConnections = GuiOptions.Instance.RecentSCConnections;
                form.SelectedConnection = m_scConnection;
                DialogResult result = DialogResult.None;

                result = form.ShowDialog(this);

                // Recent connections are stored back whatever the dialog result, so connections
                // added before a Cancel are kept.
                GuiOptions.Instance.RecentSCConnections = form.RecentConnections;

                if (DialogResult.OK == result)
                {
                    Project.Options.MapDbTypeToFileName.InitFrom(form.Map);
                    m_scConnection.IsConnectionEqual(form.SelectedConnection);
                    m_scConnection.Init(form.SelectedConnection,
                        Project.Options.PackDatabaseCompatibility== DatabaseCompatibilityLevel.AzureSQLDatabase);
                    LoadSourceControlGridInfo();
                    SetDirty();

                    // Runs after Init so that it reads from the newly selected folder.
                    LoadInfoFromSC(m_scConnection.SourceControlFolder);
                }
            }
        }


        /// <summary>
        /// Reads DatabaseSettings.xml from the source-control folder and copies DatabaseName,
        /// Collation and ServerVersion into the pack options. Only the children of the document's
        /// first node are scanned, and element names match case-sensitively. XmlResolver is null,
        /// so external resources are not fetched. A missing file does nothing. Any exception is
        /// swallowed, which can leave options set before the failure in place. Example:
        /// DatabaseName "Sales" and ServerVersion "SQL2012" set PackDatabaseName to "Sales" and
        /// compatibility to SQL2012.
        /// </summary>
        private void LoadInfoFromSC(string scFolder)
        {
            string settingsFile = Path.Combine(scFolder, "DatabaseSettings.xml");

            try
            {
                if (File.Exists(settingsFile))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(settingsFile);

                    foreach (XmlNode node in xmldoc.FirstChild.ChildNodes)
                    {
                        if (node.Name.Equals("DatabaseName"))
                        {
                            Project.Options.PackDatabaseName = node.InnerText;
                        }
                        else if (node.Name.Equals("Collation"))
                        {
                            Project.Options.PackCollate = node.InnerText;
                        }
                        else if (node.Name.Equals("ServerVersion"))
                        {
                            Project.Options.PackDatabaseCompatibility = GetCompatibility(node.InnerText);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The text is lower-cased before matching, so "SQL2008" and "sql2008" both map to SQL2008.
        /// Any other value, such as "SQL2019" or an empty string, gives None.
        /// </summary>
        private DatabaseCompatibilityLevel GetCompatibility(string compatibility)
        {
            compatibility = compatibility.ToLower();

            switch (compatibility)
            {
                case "sql2005":
                    return DatabaseCompatibilityLevel.SQL2005;
                case "sql2008":
                    return DatabaseCompatibilityLevel.SQL2008;
                case "sql2012":
                    return DatabaseCompatibilityLevel.SQL2012;
                case "sql2014":
                    return DatabaseCompatibilityLevel.SQL2014;
                case "sql2016":
                    return DatabaseCompatibilityLevel.SQL2016;
                default:
                    return DatabaseCompatibilityLevel.None;
            }
        }

        /// <summary>
        /// Builds a one-row DataTable from m_scConnection and binds it to the card-view grid.
        /// Column headers are localized strings, and RetrieveStructure regenerates the grid columns
        /// from this new table on every call. An empty label displays as GuiStrings.Latest.
        /// Otherwise GuiStrings.LabeledAs is prefixed, so a label "v1.2" displays as that prefix
        /// followed by "v1.2".
        /// </summary>
        private void LoadSourceControlGridInfo()
        {
            var scConnection = m_scConnection;
            string projectPath = null, label = null, type = null, workingFolder = null;

            if (scConnection != null)
            {
                type = scConnection.SourceControlType;
                projectPath = scConnection.ProjectPath;
                label = scConnection.Label;
                if (string.IsNullOrEmpty(scConnection.Label))
                {
                    label = GuiStrings.Latest;
                }
                else
                {
                    label = string.IsNullOrEmpty(label) ? label : GuiStrings.LabeledAs + label;
                }

                workingFolder = scConnection.WorkingFolder;
            }

            DataSet dsGrid = new DataSet();
            System.Data.DataTable tblDbInfo = new System.Data.DataTable(DB_INFO);

            tblDbInfo.Columns.Add(GuiStrings.Type);
            tblDbInfo.Columns.Add(GuiStrings.Project);
            tblDbInfo.Columns.Add(GuiStrings.Version);
            tblDbInfo.Columns.Add(GuiStrings.WorkingFolder);

            // Values are added in the same order as the columns: type, project, version, working
            // folder.
            tblDbInfo.Rows.Add(GetTextValue(type), GetTextValue(projectPath),
                               GetTextValue(label),
                               GetTextValue(workingFolder));

            dsGrid.Tables.Add(tblDbInfo);
            gexSourceControlInfo.DataSource = dsGrid;
            // Must match the table name for the grid to find its rows.
            gexSourceControlInfo.DataMember = DB_INFO;
            gexSourceControlInfo.RetrieveStructure();        
        }

        /// <summary>
        /// The designer wires this only to txtScriptFile. Edits in the folder and snapshot boxes
        /// are detected solely by the comparisons in SaveOptions.
        /// </summary>
        private void editSourcePath_TextChanged(object sender, EventArgs e)
        {
            SetDirty();
        }

        /// <summary>
        /// Starts in the last used folder with the current text preselected. Choosing a file with a
        /// .url extension clears the box and leaves the last used folder unchanged.
        /// </summary>
        private void btnScriptFileBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Title = GuiStrings.SelectScriptFile;
                dialog.InitialDirectory = GuiOptions.Instance.LastUsedBrowseFolder;
                dialog.Filter = SQL_FILES_ALL_FILES;
                dialog.FileName = txtScriptFile.Text;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (string.Compare(Path.GetExtension(dialog.FileName), URL, true) != 0)
                    {
                        txtScriptFile.Text = dialog.FileName;
                        // The last used folder is shared through GuiOptions by all three browse
                        // handlers.
                        GuiOptions.Instance.LastUsedBrowseFolder = dialog.FileName.ExtractFilePath();
                    }
                    else
                    {
                        txtScriptFile.Text = string.Empty;
                    }
                }
            }
        }

        private void btnScriptFolderBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = GuiStrings.SelectScriptsFolder;
                // Starts from the current folder text, or from the last used folder when the box
                // is empty.
                dialog.SelectedPath = string.IsNullOrEmpty(txtScriptFolder.Text) ? GuiOptions.Instance.LastUsedBrowseFolder : txtScriptFolder.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtScriptFolder.Text = dialog.SelectedPath;
                    GuiOptions.Instance.LastUsedBrowseFolder = dialog.SelectedPath.ExtractFilePath();
                }
            }
        }

        /// <summary>
        /// Same flow as the script-file browse handler, with no extension check.
        /// </summary>
        private void btnSnapshotBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Title = GuiStrings.SelectSnapshotFile;
                dialog.InitialDirectory = GuiOptions.Instance.LastUsedBrowseFolder;
                dialog.Filter = SELSAREN_SNAPSHOT_FILES_ALL_FILES;
                dialog.FileName = txtSnapshot.Text;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtSnapshot.Text = dialog.FileName;
                    GuiOptions.Instance.LastUsedBrowseFolder = dialog.FileName.ExtractFilePath();
                }
            }
        }
        
        /// <summary>
        /// Each of the four click handlers selects exactly one button, keeping the radio-group rule
        /// that SaveOptions and ShowSourceType depend on. None of them calls SetDirty; switching
        /// source type is detected later, in SaveOptions.
        /// </summary>
        private void btnScriptFileClick(object sender, EventArgs e)
        {
            btnScriptFile.IsSelected = true;
            btnScriptFolder.IsSelected = false;
            btnSnapshotFile.IsSelected = false;
            btnSourceControl.IsSelected = false;

            ShowSourceType();
        }

        private void btnScriptFolderClick(object sender, EventArgs e)
        {
            btnScriptFile.IsSelected = false;
            btnScriptFolder.IsSelected = true;
            btnSnapshotFile.IsSelected = false;
            btnSourceControl.IsSelected = false;

            ShowSourceType();
        }

        private void btnSnapshotFileClick(object sender, EventArgs e)
        {
            btnScriptFile.IsSelected = false;
            btnScriptFolder.IsSelected = false;
            btnSnapshotFile.IsSelected = true;
            btnSourceControl.IsSelected = false;

            ShowSourceType();
        }

        private void btnSourceControlClick(object sender, EventArgs e)
        {
            btnScriptFile.IsSelected = false;
            btnScriptFolder.IsSelected = false;
            btnSnapshotFile.IsSelected = false;
            btnSourceControl.IsSelected = true;

            ShowSourceType();
        }
    }
}
