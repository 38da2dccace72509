/*
 * Lets the user choose where the build project gets its database objects: a script file, a scripts
 * folder, a snapshot file or a source control connection. The project is always read through
 * MainForm.Instance. Clicking a gallery item unchecks all four items, checks the clicked one and
 * calls SetUi. SetUi writes the matching DataSourceType into the project options and shows only
 * that type's editors. The path editors are data-bound to the options and are also written by
 * their browse handlers. Source control settings come from a wizard, are kept in m_scConnection
 * and are shown in a four-row grid. AreSourceSettingsValid checks the current choice,
 * LoadFromProject restores the UI from saved options, and LoadObjects reloads the catalog under a
 * progress form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SelsaRen.Common.Updater.Logging;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.UI.Forms;
using SelsaRen.Common.SourceControl.UI.Controls.ComparisonOptions;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Classes;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Common.SC;
using SelsaRen.Common.Misc;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Build.UI.Progress;
using SelsaRen.Build.Properties;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;

namespace SelsaRen.Build.UI.Controls.Input
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;
    public class SourceType : DevExpress.XtraEditors.XtraUserControl
    {
        #region Public members

        /// <summary>
        /// Backing list for the source control grid, filled by InitGridControl in the order Type,
        /// Project, Version, Working folder. UpdateGridControl writes rows by index 0 to 3, so this
        /// order and count must be kept.
        /// </summary>
        private List<CustomRow> m_rows = new List<CustomRow>();
        /// <summary>
        /// Assigned in the constructor, so it points to the most recently constructed control.
        /// </summary>
        public static SourceType Instance { get; private set; }

        /// <summary>
        /// Read through MainForm.Instance on every access, so it always follows whatever project
        /// the main form holds at that moment.
        /// </summary>
        private ProjectOptions Options
        {
            get
            {
                return MainForm.Instance.Project.Options;
            }
        }
        public BuildProject Project
        {
            get
            {
                return MainForm.Instance.Project;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because every later step touches the controls it
        /// creates. ApplyUiSettings then hides all editors before the Script item is made the
        /// visible default.
        /// </summary>
        public SourceType()
        {
            InitializeComponent();
            SetIcons();
            ApplyUiSettings();
            // This only checks the Script item and shows its editor. It does not call SetUi, so
            // Options.SourceType is left unchanged here.
            galScript.Gallery.GetItemByCaption("Script").Checked = true;
            btnScript.Visible = true;

            Instance = this;

            //Allow binding of elements within the user control
            try
            {
                // OnPropertyChanged pushes each edit into the options immediately. The checkbox
                // binding uses no formatting, while the three path bindings pass true to enable
                // it. If MainForm.Instance is not available, the catch swallows the failure and
                // the control stays unbound.
                ceRecursive.DataBindings.Add("EditValue", MainForm.Instance.Project.Options, "ScriptFolderRecursively", false, DataSourceUpdateMode.OnPropertyChanged);
                btnScriptFolder.DataBindings.Add("EditValue", MainForm.Instance.Project.Options, "ScriptFolderPath", true, DataSourceUpdateMode.OnPropertyChanged);
                btnScript.DataBindings.Add("EditValue", MainForm.Instance.Project.Options, "SourcePath", true, DataSourceUpdateMode.OnPropertyChanged);
                btnSnapshot.DataBindings.Add("EditValue", MainForm.Instance.Project.Options, "SnapshotPath", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            catch
            {
                //for the desing mode when creting control
            }

            // Starts with an empty connection, which AreSourceSettingsValid rejects until the
            // wizard fills it. InitGridControl then fills the grid with placeholder rows.
            m_scConnection = new ScConnectionInfo();
            InitGridControl();
        }

        /// <summary>
        /// Only the branch that matches Options.SourceType is checked, and it reads the editors'
        /// text rather than the options. The first failure shows an info message and returns false.
        /// For example, ScriptFile with a text of "C:\a.sql" that does not exist on disk shows the
        /// script-file message. SourceControl needs both the type and the connection string of
        /// m_scConnection to be non-empty. Any other source type passes.
        /// </summary>
        public bool AreSourceSettingsValid()
        {
            if ((((Options.SourceType == DataSourceType.ScriptFile) &&
                (string.IsNullOrEmpty(btnScript.Text)))) ||
                ((Options.SourceType == DataSourceType.ScriptFile) &&
                (!File.Exists(btnScript.Text))))
            {
                MetroMessage.Info(MainForm.Instance, SelsaRen.Build.Properties.GuiStrings.PleaseEnterValidScriptFile);
                return false;
            }
            else if (((Options.SourceType == DataSourceType.ScriptsFolder) &&
                (string.IsNullOrEmpty(btnScriptFolder.Text))) ||
                ((Options.SourceType == DataSourceType.ScriptsFolder) &&
                (!Directory.Exists(btnScriptFolder.Text))))
            {
                MetroMessage.Info(MainForm.Instance, GuiStrings.PleaseEnterValidScriptsFolder);
                return false;
            }
            else if (((Options.SourceType == DataSourceType.Snapshot) &&
                (string.IsNullOrEmpty(btnSnapshot.Text))) ||
                ((Options.SourceType == DataSourceType.Snapshot) &&
                (!File.Exists(btnSnapshot.Text))))
            {
                MetroMessage.Info(MainForm.Instance, GuiStrings.PleaseEnterValidSnapshotFile);
                return false;
            }
            else if (Options.SourceType == DataSourceType.SourceControl)
            {
                if (string.IsNullOrEmpty(m_scConnection.SourceControlType) || string.IsNullOrEmpty(m_scConnection.ConnectionString))
                {
                    MetroMessage.Info(MainForm.Instance, GuiStrings.PleaseEnterValidSourceControlSettings);
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Unchecks the Script item first because the constructor checked it by default. Each case
        /// then copies the saved path into its editor, checks that source's gallery item and calls
        /// SetUi, which writes the same type back. A source type outside the four cases leaves
        /// every item unchecked and the editors unchanged.
        /// </summary>
        public void LoadFromProject()
        {
            galScript.Gallery.GetItemByCaption("Script").Checked = false;
            switch (Project.Options.SourceType)
            {
                case DataSourceType.ScriptFile:
                    btnScript.Text = Options.SourcePath;
                    galScript.Gallery.GetItemByCaption("Script").Checked = true;
                    SetUi(DataSourceType.ScriptFile);
                    break;
                case DataSourceType.ScriptsFolder:
                    btnScriptFolder.Text = Options.ScriptFolderPath;
                    galScriptFolder.Gallery.GetItemByCaption("Script folder").Checked = true;
                    SetUi(DataSourceType.ScriptsFolder);
                    break;
                case DataSourceType.Snapshot:
                    btnSnapshot.Text = Options.SnapshotPath;
                    galSnapshot.Gallery.GetItemByCaption("Snapshot").Checked = true;
                    SetUi(DataSourceType.Snapshot);
                    break;
                case DataSourceType.SourceControl:
                    // For source control, the grid is filled from the connection stored in the
                    // project options, not from m_scConnection.
                    UpdateGridControl(Options.SourceControlConnection);
                    galSourceControl.Gallery.GetItemByCaption("Source control").Checked = true;
                    SetUi(DataSourceType.SourceControl);
                    break;
            }

            m_isSourcePathSelected = true;
        }
        /// <summary>
        /// The progress info is built for the current source type, and ReloadCatalog is attached to
        /// its OnStartWork event, so the progress form drives the actual reload. The objects label
        /// is then set from the catalog's object count.
        /// </summary>
        public void LoadObjects()
        {
            pInfo = new ReloadingProgressInfo(Options.SourceType);
            pInfo.OnStartWork += ReloadCatalog;
            ProgressForm.ShowProgress(
                MainForm.Instance, pInfo, true);

            MainForm.Instance.UpdateObjectsLabels(MainForm.Instance.Catalog.Objects.Count);
        }
        public void ReloadCatalog()
        {
            MainForm.Instance.Catalog.Reload();
        }

        #endregion

        #region Private members

        /// <summary>
        /// Records whether a path or connection has been chosen for the current source type. The
        /// browse handlers and the wizard set it, a gallery click clears it, and LoadFromProject
        /// sets it to true.
        /// </summary>
        private bool m_isSourcePathSelected;
        private ScConnectionInfo m_scConnection;
        /// <summary>
        /// Open-file dialog filters in the "description|pattern" form.
        /// </summary>
        private const string SELSAREN_SNAPSHOT_FILES_ALL_FILES = "SelsaRen snapshot file (*.axsnp)|*.axsnp";
        private const string SQL_FILES_ALL_FILES = "SQL script file (*.sql)|*.sql";
        private ReloadingProgressInfo pInfo;

        /// <summary>
        /// Hides every source-specific editor. SetUi calls this before showing the editors for the
        /// chosen type, so only one set is visible at a time.
        /// </summary>
        private void ApplyUiSettings()
        {
            gcSourceControl.Visible = false;
            btnEdit.Visible = false;
            btnScriptFolder.Visible = false;
            ceRecursive.Visible = false;
            btnScript.Visible = false;
            btnSnapshot.Visible = false;
        }
        /// <summary>
        /// Opens the source control wizard on a freshly emptied temporary folder. The existing
        /// folder's contents and the folder itself are removed first; a failure during that cleanup
        /// is only logged and the folder is then created again.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            SourceControlWizard sourceControlWizard = new SourceControlWizard(new WizardParameters(
                ProductInfo.Instance.ProductName, null, Project.Options.MapDbTypeToFileName, ComparisonOptions.DefaultComparisonOptions));
            try
            {
                var tempDir = new DirectoryInfo(BuildProject.SourceControlTempFolder);
                if (tempDir.Exists)
                {
                    try
                    {
                        //attempt to clean the folders in case the build is used multiple times 
                        IOHelper.CleanDirectory(tempDir.FullName, true);
                        tempDir.Delete();
                    }
                    catch (Exception exc)
                    {
                        Logger.Info(exc.Message, exc.StackTrace, exc.InnerException);
                    }
                }
                tempDir.Create();

                sourceControlWizard.IsLabel = true;
                sourceControlWizard.DataDirectory = tempDir.FullName;
                sourceControlWizard.ShowIcon = false;
                sourceControlWizard.RecentConnections = GuiOptions.Instance.RecentSCConnections;
                sourceControlWizard.SelectedConnection = m_scConnection;
                // This second assignment replaces the first one, so the wizard works in a randomly
                // named subfolder of the temporary folder.
                sourceControlWizard.DataDirectory = Path.Combine(tempDir.FullName, Path.GetRandomFileName());

                var result = DialogResult.None;
                result = sourceControlWizard.ShowDialog(this);
                // The recent connections are saved back whether the wizard was confirmed or
                // cancelled.
                GuiOptions.Instance.RecentSCConnections = sourceControlWizard.RecentConnections;
                m_isSourcePathSelected = DialogResult.OK == result;
                // On OK, the wizard's file map is copied into the options and the connection is
                // initialised, with an Azure flag taken from the pack compatibility level. The
                // database settings are then read from the connection's folder, and the connection
                // is stored in the options and shown in the grid. Any exception here is logged and
                // not shown to the user.
                if (m_isSourcePathSelected)
                {
                    try
                    {
                        Project.Options.MapDbTypeToFileName.InitFrom(sourceControlWizard.Map);
                        m_scConnection.IsConnectionEqual(sourceControlWizard.SelectedConnection);
                        m_scConnection.Init(sourceControlWizard.SelectedConnection, Project.Options.PackDatabaseCompatibility == DatabaseCompatibilityLevel.AzureSQLDatabase);

                        LoadInfoFromSC(m_scConnection.SourceControlFolder);

                        Project.Options.SourceControlConnection = m_scConnection;
                        UpdateGridControl(m_scConnection);
                    }
                    catch (Exception ex)
                    {
                        Logger.Exception(ex);
                    }
                }
            }
            finally
            {
                // The finally block disposes the wizard even when the temporary folder cannot be
                // created.
                sourceControlWizard?.Dispose();
            }
        }
        /// <summary>
        /// Runs on every paint. The theme name must match exactly: the dark theme keeps the default
        /// border, and every other theme gets a flat border with a transparent colour.
        /// </summary>
        private void btnEdit_Paint(object sender, PaintEventArgs e)
        {
            if (GuiOptions.Instance.Theme == "Visual Studio 2013 Dark")
            {
                btnEdit.BorderStyle = BorderStyles.Default;
            }
            else
            {
                btnEdit.BorderStyle = BorderStyles.UltraFlat;
                btnEdit.Appearance.BorderColor = Color.Transparent;
            }
        }
        /// <summary>
        /// A cancelled dialog returns an empty path, which keeps the current text. The options are
        /// written from the text in every case, so a value typed by hand is also stored.
        /// </summary>
        private void btnScript_Click(object sender, EventArgs e)
        {
            string filePath = DialogHelper.ShowOpenFileDialog(this,
                GuiStrings.SelectScriptFile, SQL_FILES_ALL_FILES, "",
                GuiOptions.Instance.LastUsedBrowseFolder);

            if (!string.IsNullOrEmpty(filePath))
            {
                btnScript.Text = filePath;
            }

            Options.SourcePath = btnScript.Text;
            m_isSourcePathSelected = !string.IsNullOrEmpty(btnScript.Text);
        }
        /// <summary>
        /// The dialog starts at the current folder text, or at the last used browse folder when the
        /// text is empty. Only OK updates both the text and the options, and the flag is then taken
        /// from the options.
        /// </summary>
        private void btnScriptFolder_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.XtraFolderBrowserDialog browseFolder = new DevExpress.XtraEditors.XtraFolderBrowserDialog() { UseParentFormIcon = false };
            browseFolder.SelectedPath = !string.IsNullOrEmpty(btnScriptFolder.Text) ? btnScriptFolder.Text : GuiOptions.Instance.LastUsedBrowseFolder;
            DialogResult result = browseFolder.ShowDialog();
            if (DialogResult.OK == result)
            {
                btnScriptFolder.Text = Options.ScriptFolderPath = browseFolder.SelectedPath;
            }
            m_isSourcePathSelected = !string.IsNullOrEmpty(Options.ScriptFolderPath);
        }
        /// <summary>
        /// Follows the same flow as btnScript_Click but for snapshot files: a cancelled dialog
        /// keeps the current text, and the options are always written from it.
        /// </summary>
        private void btnSnapshot_Click(object sender, EventArgs e)
        {
            string filePath = DialogHelper.ShowOpenFileDialog(this,
                   GuiStrings.SelectSnapshotFile, SELSAREN_SNAPSHOT_FILES_ALL_FILES, "",
                   GuiOptions.Instance.LastUsedBrowseFolder);

            if (!string.IsNullOrEmpty(filePath))
            {
                btnSnapshot.Text = filePath;
            }

            Options.SnapshotPath = btnSnapshot.Text;
            m_isSourcePathSelected = !string.IsNullOrEmpty(btnSnapshot.Text);
        }
        /// <summary>
        /// All four galleries share this handler, and each holds a single item at index 0.
        /// Unchecking all of them and then checking the clicked item makes them behave like radio
        /// buttons. The flag is cleared because any earlier path belongs to the previous source
        /// type.
        /// </summary>
        private void Gallery_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            m_isSourcePathSelected = false;
            galScript.Gallery.GetAllItems()[0].Checked = false;
            galScriptFolder.Gallery.GetAllItems()[0].Checked = false;
            galSnapshot.Gallery.GetAllItems()[0].Checked = false;
            galSourceControl.Gallery.GetAllItems()[0].Checked = false;
            e.Item.Checked = true;
            // Matched on caption text, so these strings must equal the designer captions. An
            // unmatched caption leaves the options and editors as they were.
            switch (e.Item.Caption)
            {
                case "Script":
                    SetUi(DataSourceType.ScriptFile);
                    return;
                case "Script folder":
                    SetUi(DataSourceType.ScriptsFolder);
                    return;
                case "Snapshot":
                    SetUi(DataSourceType.Snapshot);
                    return;
                case "Source control":
                    SetUi(DataSourceType.SourceControl);
                    return;
            }
        }
        /// <summary>
        /// The input is lower-cased first, so "SQL2016" becomes "sql2016" and maps to SQL2016. Any
        /// unlisted value, such as "sql2022" or an empty string, returns None.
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
                case "sql2017":
                    return DatabaseCompatibilityLevel.SQL2017;
                case "sql2019":
                    return DatabaseCompatibilityLevel.SQL2019;
                default:
                    return DatabaseCompatibilityLevel.None;
            }
        }
        /// <summary>
        /// Builds the four placeholder rows. "Latest" for Version matches the fallback that
        /// UpdateGridControl uses when the connection has no label.
        /// </summary>
        private void InitGridControl()
        {
            var rowType = new CustomRow();
            rowType.Caption = "Type";
            rowType.Value = "N/A";
            m_rows.Add(rowType);

            var rowProject = new CustomRow();
            rowProject.Caption = "Project";
            rowProject.Value = "N/A";
            m_rows.Add(rowProject);

            var rowVersion = new CustomRow();
            rowVersion.Caption = "Version";
            rowVersion.Value = "Latest";
            m_rows.Add(rowVersion);

            var rowWorkingFolder = new CustomRow();
            rowWorkingFolder.Caption = "Working folder";
            rowWorkingFolder.Value = "N/A";
            m_rows.Add(rowWorkingFolder);

            gcSourceControl.DataSource = m_rows;
        }
        /// <summary>
        /// Reads DatabaseSettings.xml from the source control folder; if the file is absent, the
        /// options stay untouched. Setting XmlResolver to null stops external references in the
        /// file from being resolved. Only the children of the document's first node are scanned.
        /// Element names are case-sensitive, and a repeated element overwrites the earlier value.
        /// Any exception is swallowed, so options already set before the failure are kept.
        /// </summary>
        private void LoadInfoFromSC(string scFolder)
        {
            var xmlPath = Path.Combine(scFolder, "DatabaseSettings.xml");

            try
            {
                if (File.Exists(xmlPath))
                {
                    var xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.Load(xmlPath);

                    foreach (XmlNode node in xDoc.FirstChild.ChildNodes)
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
                //pass
            }
        }
        /// <summary>
        /// The browse buttons get their glyphs first. If DPI scaling changes the 32-pixel size, the
        /// high-resolution layout is used; otherwise the sizes are taken unscaled.
        /// </summary>
        private void SetIcons()
        {
            btnScript.Properties.Buttons[0].ImageOptions.Image = Icons.FileName.Grid();
            btnScriptFolder.Properties.Buttons[0].ImageOptions.Image = Icons.FileName.Grid();
            btnSnapshot.Properties.Buttons[0].ImageOptions.Image = Icons.FileName.Grid();
            btnEdit.ImageOptions.Image = Icons.GitHub.Button();

            int iconSize = 32;
            var dpiScaledIconSize = HighDpi.GetSizeDpiScaled(iconSize);
            if (dpiScaledIconSize != iconSize)
            {
                SetIconsForHighResolution();
            }
            else
            {
                SetIconsForNonHighResolution();
            }
        }
        /// <summary>
        /// Uses the same images as the normal path, but the image size, the 138 by 54 item size and
        /// the grid column widths of 80 and 192 are all DPI-scaled.
        /// </summary>
        private void SetIconsForHighResolution()
        {
            //script folder
            galScriptFolder.Gallery.Groups[0].Items[0].Image = Icons.ScriptFolder.Medium(BackColorType.Transparent);

            //file
            galScript.Gallery.Groups[0].Items[0].Image = Icons.ScriptDocument.Medium(BackColorType.Transparent);

            //snapshot
            galSnapshot.Gallery.Groups[0].Items[0].Image = Icons.Snapshot.Medium(BackColorType.Transparent);

            //source control
            galSourceControl.Gallery.Groups[0].Items[0].Image = Icons.DevOpsProject.Medium(BackColorType.Transparent);

            var imageSize = HighDpi.GetSizeMedium();
            var itemSize = HighDpi.GetSize(138, 54);
            SetImageAndItemSize(imageSize, itemSize);

            gcCaption.MaxWidth = HighDpi.GetSizeDpiScaled(80);
            gcCaption.Width = HighDpi.GetSizeDpiScaled(80);
            gcText.Width = HighDpi.GetSizeDpiScaled(192);
        }
        /// <summary>
        /// The image size is read from the image just assigned. The item size is the fixed 138 by
        /// 54, which is the same as the designer's gallery client size.
        /// </summary>
        private void SetIconsForNonHighResolution()
        {
            //script folder
            galScriptFolder.Gallery.Groups[0].Items[0].Image = Icons.ScriptFolder.Medium(BackColorType.Transparent);

            //file
            galScript.Gallery.Groups[0].Items[0].Image = Icons.ScriptDocument.Medium(BackColorType.Transparent);

            //snapshot
            galSnapshot.Gallery.Groups[0].Items[0].Image = Icons.Snapshot.Medium(BackColorType.Transparent);

            //source control
            galSourceControl.Gallery.Groups[0].Items[0].Image = Icons.DevOpsProject.Medium(BackColorType.Transparent);

            var imageSize = galScriptFolder.Gallery.Groups[0].Items[0].Image.Size;
            var itemSize = new Size(138, 54);
            SetImageAndItemSize(imageSize, itemSize);
        }
        /// <summary>
        /// Applies one image size and one item size to all four galleries so that their items line
        /// up.
        /// </summary>
        private void SetImageAndItemSize(Size imageSize, Size itemSize)
        {
            galScriptFolder.Gallery.ImageSize = imageSize;
            galScriptFolder.Gallery.ItemSize = itemSize;

            galScript.Gallery.ImageSize = imageSize;
            galScript.Gallery.ItemSize = itemSize;

            galSnapshot.Gallery.ImageSize = imageSize;
            galSnapshot.Gallery.ItemSize = itemSize;

            galSourceControl.Gallery.ImageSize = imageSize;
            galSourceControl.Gallery.ItemSize = itemSize;
        }
        /// <summary>
        /// Every case writes the type into the project options, hides all editors, and then shows
        /// only that type's editors. The scripts folder also shows the recursive checkbox, and
        /// source control shows the grid and the Setup button.
        /// </summary>
        private void SetUi(DataSourceType dst)
        {
            switch (dst)
            {
                case DataSourceType.ScriptFile:
                    Options.SourceType = DataSourceType.ScriptFile;
                    ApplyUiSettings();
                    btnScript.Visible = true;
                    break;
                case DataSourceType.ScriptsFolder:
                    Options.SourceType = DataSourceType.ScriptsFolder;
                    ApplyUiSettings();
                    btnScriptFolder.Visible = true;
                    ceRecursive.Visible = true;
                    break;
                case DataSourceType.Snapshot:
                    Options.SourceType = DataSourceType.Snapshot;
                    ApplyUiSettings();
                    btnSnapshot.Visible = true;
                    break;
                case DataSourceType.SourceControl:
                    Project.Options.SourceType = DataSourceType.SourceControl;
                    ApplyUiSettings();
                    gcSourceControl.Visible = true;
                    btnEdit.Visible = true;
                    break;
            }
        }
        /// <summary>
        /// Assumes the four rows created by InitGridControl. An empty label is shown as "Latest".
        /// RefreshDataSource is needed because a List does not notify the grid when its items
        /// change.
        /// </summary>
        private void UpdateGridControl(ScConnectionInfo sc)
        {
            m_rows[0].Value = sc.SourceControlType;
            m_rows[1].Value = sc.ProjectPath;
            m_rows[2].Value = string.IsNullOrEmpty(sc.Label) ? "Latest" : sc.Label;
            m_rows[3].Value = sc.WorkingFolder;
            gcSourceControl.RefreshDataSource();
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient1;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.CheckEdit ceRecursive;
        private DevExpress.XtraGrid.GridControl gcSourceControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
        private DevExpress.XtraBars.Ribbon.GalleryControl galScriptFolder;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient2;
        private DevExpress.XtraBars.Ribbon.GalleryControl galSnapshot;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient3;
        private DevExpress.XtraBars.Ribbon.GalleryControl galSourceControl;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient4;
        private DevExpress.XtraBars.Ribbon.GalleryControl galScript;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient5;
        private DevExpress.XtraGrid.Columns.GridColumn gcCaption;
        private DevExpress.XtraGrid.Columns.GridColumn gcText;
        private DevExpress.XtraEditors.ButtonEdit btnScript;
        private DevExpress.XtraEditors.ButtonEdit btnScriptFolder;
        private DevExpress.XtraEditors.ButtonEdit btnSnapshot;

        /// <summary>
        /// Disposes the components container only when called from Dispose rather than from the
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a seven-row table layout in which the first row takes 30% and the last row 70% of
        /// the spare height, and the rows between size to their content. The galleries sit in
        /// column 0, the editors in column 1 and the Setup button in column 2. Every gallery's
        /// ItemClick is wired to Gallery_ItemClick.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup2 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup3 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem3 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup4 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem4 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnScript = new DevExpress.XtraEditors.ButtonEdit();
            this.btnScriptFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.btnSnapshot = new DevExpress.XtraEditors.ButtonEdit();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.ceRecursive = new DevExpress.XtraEditors.CheckEdit();
            this.gcSourceControl = new DevExpress.XtraGrid.GridControl();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCaption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.galScriptFolder = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient2 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.galSnapshot = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient3 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.galSourceControl = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient4 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.galScript = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient5 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.galleryControlClient1 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScriptFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSnapshot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRecursive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSourceControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.galScriptFolder)).BeginInit();
            this.galScriptFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.galSnapshot)).BeginInit();
            this.galSnapshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.galSourceControl)).BeginInit();
            this.galSourceControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.galScript)).BeginInit();
            this.galScript.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.btnScript, 1, 1);
            this.tlpMain.Controls.Add(this.btnScriptFolder, 1, 2);
            this.tlpMain.Controls.Add(this.btnSnapshot, 1, 4);
            this.tlpMain.Controls.Add(this.btnEdit, 2, 5);
            this.tlpMain.Controls.Add(this.ceRecursive, 1, 3);
            this.tlpMain.Controls.Add(this.gcSourceControl, 1, 5);
            this.tlpMain.Controls.Add(this.galScriptFolder, 0, 2);
            this.tlpMain.Controls.Add(this.galSnapshot, 0, 4);
            this.tlpMain.Controls.Add(this.galSourceControl, 0, 5);
            this.tlpMain.Controls.Add(this.galScript, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 7;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpMain.Size = new System.Drawing.Size(551, 375);
            this.tlpMain.TabIndex = 0;
            // 
            // btnScript
            // 
            this.btnScript.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnScript.Location = new System.Drawing.Point(149, 54);
            this.btnScript.Name = "btnScript";
            this.btnScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.btnScript.Size = new System.Drawing.Size(316, 20);
            this.btnScript.TabIndex = 17;
            this.btnScript.Click += new System.EventHandler(this.btnScript_Click);
            // 
            // btnScriptFolder
            // 
            this.btnScriptFolder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnScriptFolder.Location = new System.Drawing.Point(149, 98);
            this.btnScriptFolder.Name = "btnScriptFolder";
            this.btnScriptFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.btnScriptFolder.Size = new System.Drawing.Size(316, 20);
            this.btnScriptFolder.TabIndex = 18;
            this.btnScriptFolder.Click += new System.EventHandler(this.btnScriptFolder_Click);
            // 
            // btnSnapshot
            // 
            this.btnSnapshot.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnSnapshot.Location = new System.Drawing.Point(149, 178);
            this.btnSnapshot.Name = "btnSnapshot";
            this.btnSnapshot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.btnSnapshot.Size = new System.Drawing.Size(316, 20);
            this.btnSnapshot.TabIndex = 19;
            this.btnSnapshot.Click += new System.EventHandler(this.btnSnapshot_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEdit.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.Appearance.Options.UseBackColor = true;
            this.btnEdit.AutoSize = true;
            this.btnEdit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnEdit.Location = new System.Drawing.Point(470, 248);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(37, 20);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "Setup";
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.btnEdit_Paint);
            // 
            // ceRecursive
            // 
            this.ceRecursive.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceRecursive.Location = new System.Drawing.Point(162, 125);
            this.ceRecursive.Margin = new System.Windows.Forms.Padding(16, 4, 2, 2);
            this.ceRecursive.Name = "ceRecursive";
            this.ceRecursive.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ceRecursive.Properties.Appearance.Options.UseFont = true;
            this.ceRecursive.Properties.Caption = "Script subfolders recursively";
            this.ceRecursive.Size = new System.Drawing.Size(304, 19);
            this.ceRecursive.TabIndex = 11;
            // 
            // gcSourceControl
            // 
            this.gcSourceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSourceControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gcSourceControl.Location = new System.Drawing.Point(148, 221);
            this.gcSourceControl.MainView = this.gvMain;
            this.gcSourceControl.Margin = new System.Windows.Forms.Padding(2);
            this.gcSourceControl.Name = "gcSourceControl";
            this.gcSourceControl.Size = new System.Drawing.Size(318, 74);
            this.gcSourceControl.TabIndex = 12;
            this.gcSourceControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gvMain});
            this.gcSourceControl.Visible = false;
            // 
            // gvMain
            // 
            this.gvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gcCaption,
                this.gcText});
            this.gvMain.GridControl = this.gcSourceControl;
            this.gvMain.Name = "gvMain";
            this.gvMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMain.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvMain.OptionsSelection.UseIndicatorForSelection = false;
            this.gvMain.OptionsView.BestFitMaxRowCount = 4;
            this.gvMain.OptionsView.ShowColumnHeaders = false;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            this.gvMain.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsView.ShowIndicator = false;
            this.gvMain.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // gcCaption
            // 
            this.gcCaption.Caption = "gridColumn1";
            this.gcCaption.FieldName = "Caption";
            this.gcCaption.Name = "gcCaption";
            this.gcCaption.OptionsColumn.AllowEdit = false;
            this.gcCaption.OptionsColumn.AllowFocus = false;
            this.gcCaption.Visible = true;
            this.gcCaption.VisibleIndex = 0;
            // 
            // gcText
            // 
            this.gcText.Caption = "gridColumn2";
            this.gcText.FieldName = "Value";
            this.gcText.Name = "gcText";
            this.gcText.OptionsColumn.AllowEdit = false;
            this.gcText.OptionsColumn.AllowFocus = false;
            this.gcText.Visible = true;
            this.gcText.VisibleIndex = 1;
            // 
            // galScriptFolder
            // 
            this.galScriptFolder.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.galScriptFolder.Controls.Add(this.galleryControlClient2);
            this.galScriptFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this.galScriptFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.galScriptFolder.Gallery.BackColor = System.Drawing.Color.Transparent;
            galleryItemGroup1.Caption = "Main";
            galleryItem1.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem1.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem1.AppearanceCaption.Pressed.Options.UseFont = true;
            galleryItem1.Caption = "Script folder";
            galleryItemGroup1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
                galleryItem1});
            this.galScriptFolder.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
                galleryItemGroup1});
            this.galScriptFolder.Gallery.ItemAutoSizeMode = DevExpress.XtraBars.Ribbon.Gallery.GalleryItemAutoSizeMode.None;
            this.galScriptFolder.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
            this.galScriptFolder.Gallery.ScaleImages = DevExpress.Utils.DefaultBoolean.False;
            this.galScriptFolder.Gallery.ShowGroupCaption = false;
            this.galScriptFolder.Gallery.ShowItemText = true;
            this.galScriptFolder.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Auto;
            this.galScriptFolder.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.Gallery_ItemClick);
            this.galScriptFolder.Location = new System.Drawing.Point(3, 98);
            this.galScriptFolder.Name = "galScriptFolder";
            this.tlpMain.SetRowSpan(this.galScriptFolder, 2);
            this.galScriptFolder.Size = new System.Drawing.Size(140, 56);
            this.galScriptFolder.TabIndex = 16;
            this.galScriptFolder.Text = "galleryControl1";
            // 
            // galleryControlClient2
            // 
            this.galleryControlClient2.GalleryControl = this.galScriptFolder;
            this.galleryControlClient2.Location = new System.Drawing.Point(1, 1);
            this.galleryControlClient2.Size = new System.Drawing.Size(138, 54);
            // 
            // galSnapshot
            // 
            this.galSnapshot.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.galSnapshot.Controls.Add(this.galleryControlClient3);
            this.galSnapshot.Cursor = System.Windows.Forms.Cursors.Default;
            this.galSnapshot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.galSnapshot.Gallery.BackColor = System.Drawing.Color.Transparent;
            galleryItemGroup2.Caption = "Main";
            galleryItem2.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem2.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem2.AppearanceCaption.Pressed.Options.UseFont = true;
            galleryItem2.Caption = "Snapshot";
            galleryItemGroup2.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
                galleryItem2});
            this.galSnapshot.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
                galleryItemGroup2});
            this.galSnapshot.Gallery.ItemAutoSizeMode = DevExpress.XtraBars.Ribbon.Gallery.GalleryItemAutoSizeMode.None;
            this.galSnapshot.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
            this.galSnapshot.Gallery.ScaleImages = DevExpress.Utils.DefaultBoolean.False;
            this.galSnapshot.Gallery.ShowGroupCaption = false;
            this.galSnapshot.Gallery.ShowItemText = true;
            this.galSnapshot.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Auto;
            this.galSnapshot.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.Gallery_ItemClick);
            this.galSnapshot.Location = new System.Drawing.Point(3, 160);
            this.galSnapshot.Name = "galSnapshot";
            this.galSnapshot.Size = new System.Drawing.Size(140, 56);
            this.galSnapshot.TabIndex = 16;
            this.galSnapshot.Text = "galleryControl1";
            // 
            // galleryControlClient3
            // 
            this.galleryControlClient3.GalleryControl = this.galSnapshot;
            this.galleryControlClient3.Location = new System.Drawing.Point(1, 1);
            this.galleryControlClient3.Size = new System.Drawing.Size(138, 54);
            // 
            // galSourceControl
            // 
            this.galSourceControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.galSourceControl.Controls.Add(this.galleryControlClient4);
            this.galSourceControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.galSourceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.galSourceControl.Gallery.BackColor = System.Drawing.Color.Transparent;
            galleryItemGroup3.Caption = "Main";
            galleryItem3.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem3.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem3.AppearanceCaption.Pressed.Options.UseFont = true;
            galleryItem3.Caption = "Source control";
            galleryItemGroup3.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
                galleryItem3});
            this.galSourceControl.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
                galleryItemGroup3});
            this.galSourceControl.Gallery.ItemAutoSizeMode = DevExpress.XtraBars.Ribbon.Gallery.GalleryItemAutoSizeMode.None;
            this.galSourceControl.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
            this.galSourceControl.Gallery.ScaleImages = DevExpress.Utils.DefaultBoolean.False;
            this.galSourceControl.Gallery.ShowGroupCaption = false;
            this.galSourceControl.Gallery.ShowItemText = true;
            this.galSourceControl.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Auto;
            this.galSourceControl.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.Gallery_ItemClick);
            this.galSourceControl.Location = new System.Drawing.Point(3, 222);
            this.galSourceControl.Name = "galSourceControl";
            this.galSourceControl.Size = new System.Drawing.Size(140, 72);
            this.galSourceControl.TabIndex = 16;
            this.galSourceControl.Text = "galleryControl1";
            // 
            // galleryControlClient4
            // 
            this.galleryControlClient4.GalleryControl = this.galSourceControl;
            this.galleryControlClient4.Location = new System.Drawing.Point(1, 1);
            this.galleryControlClient4.Size = new System.Drawing.Size(138, 70);
            // 
            // galScript
            // 
            this.galScript.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.galScript.Controls.Add(this.galleryControlClient5);
            this.galScript.Cursor = System.Windows.Forms.Cursors.Default;
            this.galScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.galScript.Gallery.BackColor = System.Drawing.Color.Transparent;
            galleryItemGroup4.Caption = "Main";
            galleryItem4.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem4.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem4.AppearanceCaption.Pressed.Options.UseFont = true;
            galleryItem4.Caption = "Script";
            galleryItem4.Value = "0";
            galleryItemGroup4.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
                galleryItem4});
            this.galScript.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
                galleryItemGroup4});
            this.galScript.Gallery.ItemAutoSizeMode = DevExpress.XtraBars.Ribbon.Gallery.GalleryItemAutoSizeMode.None;
            this.galScript.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
            this.galScript.Gallery.ScaleImages = DevExpress.Utils.DefaultBoolean.False;
            this.galScript.Gallery.ShowGroupCaption = false;
            this.galScript.Gallery.ShowItemText = true;
            this.galScript.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Auto;
            this.galScript.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.Gallery_ItemClick);
            this.galScript.Location = new System.Drawing.Point(3, 36);
            this.galScript.Name = "galScript";
            this.galScript.Size = new System.Drawing.Size(140, 56);
            this.galScript.TabIndex = 16;
            this.galScript.Text = "galleryControl1";
            // 
            // galleryControlClient5
            // 
            this.galleryControlClient5.GalleryControl = this.galScript;
            this.galleryControlClient5.Location = new System.Drawing.Point(1, 1);
            this.galleryControlClient5.Size = new System.Drawing.Size(138, 54);
            // 
            // galleryControlClient1
            // 
            this.galleryControlClient1.GalleryControl = null;
            this.galleryControlClient1.Location = new System.Drawing.Point(8, -32);
            this.galleryControlClient1.Size = new System.Drawing.Size(679, 452);
            // 
            // SourceType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SourceTypeDx";
            this.Size = new System.Drawing.Size(551, 375);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScriptFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSnapshot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRecursive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSourceControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.galScriptFolder)).EndInit();
            this.galScriptFolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.galSnapshot)).EndInit();
            this.galSnapshot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.galSourceControl)).EndInit();
            this.galSourceControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.galScript)).EndInit();
            this.galScript.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Row type for the source control grid. The property names must stay Caption and Value
        /// because the grid columns bind to these field names.
        /// </summary>
        private class CustomRow
        {
            public string Caption { get; set; }
            public string Value { get; set; }
        }
    }
}
