/*
 * Main window of the build tool: a ribbon form that hosts one wizard at a time (build/update
 * database or consolidate scripts) inside tlpMain and keeps the status-bar labels, title and
 * recent-projects menu in step with the current BuildProject. Starting a new project goes through
 * InitProject, which replaces Project, re-initialises Catalog, sets the ribbon toggle buttons via
 * StartAction and swaps the hosted wizard. Opening a file goes through InitProjectFromFile, which
 * keeps the loaded Project. Other code reaches the single live form through the static Instance,
 * which also owns the lazily created connection info and SqlConnection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Activation;
using SelsaRen.Common.Db;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.ReactiveTelemetry;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Classes;
using SelsaRen.Common.UI.Forms;
using SelsaRen.SourceControl.StaticData;
using SelsaRen.Updater;
using SelsaRen.Build.Controls.Classes;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Controls.Controls;
using SelsaRen.Build.UI.Controls.MainForm;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using System.Data.SqlClient;
using System.Linq;

#pragma warning disable 168

namespace SelsaRen.Build.UI.Forms
{
    public partial class MainForm : RibbonForm
    {
        #region Constant

        private const string HELP_URL = "http://knowledgebase.example/category/build/";
        private const string PRODUCT_PAGE = "http://www.vendor.example/sql_tools_build.aspx";
        #endregion

        #region Field

        /// <summary>
        /// Shown in the window title by SetTitle; the default gives the title "* - ..." until a
        /// project is opened or saved.
        /// </summary>
        public string ProjectName { get; set; } = "*";

        /// <summary>
        /// Set by the constructor, so the most recently constructed form is the one Instance
        /// returns.
        /// </summary>
        private static MainForm instance = null;
        private BuildDatabase buildWizard;

        private SqlConnection connection;

        /// <summary>
        /// File dialog filter shared by OpenProject and SaveProject; it limits dialogs to the
        /// project extension.
        /// </summary>
        private readonly string m_ProjectFilter = "SelsaRen Build project (*.axbd) | *.axbd";

        /// <summary>
        /// Kept as fields so SetDatabaseLabel and SetServerLabel can change tooltip text later
        /// without rebuilding the SuperToolTip that InitLabels attaches.
        /// </summary>
        private readonly ToolTipItem ttDatabase = new ToolTipItem();
        private readonly ToolTipItem ttServer = new ToolTipItem();
        private ConsolidateScripts consolidateWizard;
        private MsSQLConnectionInfo sess;
        internal Core.Catalog Catalog { get; set; } = new Core.Catalog();
        public bool HasError { get; private set; }
        private ResourcesTab resourcesTab;

        #endregion Field

        #region Constructor

        public MainForm()
        {
            // Designer controls must exist before the resources tab and icons are attached to
            // them.
            InitializeComponent();
            InitializeResourcesTab();
            SetIcons();

            SkinManager.EnableFormSkins();
            Theming.ApplyThemes(GuiOptions.Instance);

            // Registered before the project setup and StartupAction so that code reaching Instance
            // during startup gets this form instead of constructing another one.
            instance = this;

            Project = new BuildProject();
            Project.New();
            Catalog.Init(Project);

            // Unknown means no active project: closing the form asks nothing, and SaveProject
            // reports there is nothing to save.
            Project.ProjectType = ProjectType.Unknown;

            // Routes open and save clicks by item name; see RcMainForm_ItemClick.
            Ribbon.ItemClick += RcMainForm_ItemClick;

            InitializeRecentProjects();

            SetTitle();
            InitLabels();

            // Runs last, after labels exist, because loading the last project updates the labels
            // and title.
            StartupAction();
        }

        #endregion Constructor

        #region Property

        /// <summary>
        /// Lazily creates a SqlConnection from Sess.ConnectionString on first read and reuses it
        /// afterwards; assigning null makes the next read build a new one.
        /// </summary>
        public SqlConnection Connection
        {
            get
            {
                if (Instance.connection == null)
                {
                    connection = new SqlConnection(Instance.Sess.ConnectionString);
                }

                return Instance.connection;
            }
            set
            {
                Instance.connection = value;
            }
        }



        /// <summary>
        /// Returns the registered form, or constructs a new MainForm when none exists; that
        /// constructor registers itself in instance.
        /// </summary>
        internal static MainForm Instance
        {
            get { return instance ?? new MainForm(); }
        }

        public bool NeedRescript { get; set; }

        internal BuildProject Project { get; set; }

        /// <summary>
        /// Connection settings shared through Instance; created empty on first read, so the getter
        /// never returns null.
        /// </summary>
        public MsSQLConnectionInfo Sess
        {
            get
            {
                if (Instance.sess == null)
                {
                    Instance.sess = new MsSQLConnectionInfo();
                }

                return Instance.sess;
            }
            set
            {
                Instance.sess = value;
            }
        }

        /// <summary>
        /// Second accessor for HasError that exposes a public setter while HasError keeps a private
        /// one.
        /// </summary>
        public bool SetError { get => HasError; set => HasError = value; }

        #endregion Property

        #region EventArgument
        internal event EventHandler<NewProjectEventArgs> NewProject;
        /// <summary>
        /// Supplies a custom border painter for the ribbon form in place of the default one.
        /// </summary>
        protected override FormPainter CreateFormBorderPainter()
        {
            return new RibbonFormPainterEx(this, LookAndFeel);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending window messages so the form is painted before the update and
            // renewal check runs.
            Application.DoEvents();

            // When the check reports true, the main form closes right after being shown.
            if (ProductUpdater.CheckForUpdatesAndRenewalAtStartup(this, GuiOptions.Instance, 
                ActivationManager.Instance()))
            {
                Close();
            }
        }
        #endregion


        #region Method



        /// <summary>
        /// Gets the SQL server version.
        /// </summary>
        /// <returns></returns>
        public string GetServerVersion()
        {
            // Any failure while opening the connection is swallowed, so callers get an empty
            // string rather than an exception.
            string serverVersion = string.Empty;
            try
            {
                Connection.Open();
                serverVersion = Connection.ServerVersion;
                Connection.Close();
            }
            catch (Exception)
            {
            }

            return serverVersion;
        }

        public void LoadOptions()
        {
            // Rebuilds the catalog bound to this form and the current project, then publishes it
            // on Instance so both references agree.
            Catalog = new Core.Catalog(this);
            Catalog.Init(Project);

            Instance.Catalog = Catalog;
        }

        public void NextStep()
        {
            // Forwards to the wizard for the current project type; Unknown does nothing. The
            // matching wizard must already have been created by InitProject, InitProjectFromFile
            // or StartAction.
            switch (Project.ProjectType)
            {
                case ProjectType.BuildDatabase:
                case ProjectType.UpdateDatabase:
                    buildWizard.NextStep();
                    return;
                case ProjectType.PackageScripts:
                    consolidateWizard.NextStep();
                    return;
                default:
                    return;
            }
        }

        public void SetDatabaseLabel(string name)
        {
            // Empty or null names restore the placeholder caption and the plain tooltip text; any
            // other value is used for both.
            if (string.IsNullOrEmpty(name))
            {
                lblDatabase.Caption = "<Database>";
                ttDatabase.Text = "Database";
            }
            else
            {
                lblDatabase.Caption = name;
                ttDatabase.Text = name;
            }
        }



        public void SetServerLabel(string name)
        {
            // Same rule as SetDatabaseLabel, applied to the server label and its tooltip.
            if (string.IsNullOrEmpty(name))
            {
                lblServer.Caption = "<Server>";
                ttServer.Text = "Server";
            }
            else
            {
                ttServer.Text = name;
                lblServer.Caption = name;
            }
        }


        public void SetTitle()
        {
            Text = string.Format("{0} - SelsaRen Build", ProjectName);
        }


        public void StartAction(ProjectType type, bool start = false)
        {
            // Exactly one of the three toggle buttons ends up pressed for a matching type; Unknown
            // leaves all three released.
            bbBuildDatabase.Down = type == ProjectType.BuildDatabase;
            bbUpdateDatabase.Down = type == ProjectType.UpdateDatabase;
            bbConsolidateScripts.Down = type == ProjectType.PackageScripts;

            // Without start only the button states change; with start the project, catalog, labels
            // and hosted wizard are all reset.
            if (start)
            {
                this.Project = new BuildProject();
                this.Project.New();
                this.Catalog.Init(this.Project);

                // Releases any scripting state left from the previous project before the labels
                // are cleared.
                if (this.Catalog.Scripting != null)
                {
                    this.Catalog.Scripting.Free();
                }

                this.SetDatabaseLabel(string.Empty);
                this.SetServerLabel(string.Empty);
                this.UpdateObjectsLabels(this.Catalog.Objects.Count);

                switch (type)
                {
                    case ProjectType.BuildDatabase:
                    case ProjectType.UpdateDatabase:
                        tlpMain.Controls.Clear();
                        this.buildWizard = new BuildDatabase();
                        this.buildWizard.Dock = DockStyle.Fill;
                        tlpMain.Controls.Add(this.buildWizard);
                        break;
                    case ProjectType.PackageScripts:
                        tlpMain.Controls.Clear();
                        this.consolidateWizard = new ConsolidateScripts();
                        this.consolidateWizard.Dock = DockStyle.Fill;
                        tlpMain.Controls.Add(this.consolidateWizard);
                        break;
                    // Unknown removes whichever wizard is hosted and drops both references, which
                    // also stops the discard prompt in the ribbon handlers.
                    case ProjectType.Unknown:
                        this.tlpMain.Controls.Remove(this.buildWizard);
                        this.tlpMain.Controls.Remove(this.consolidateWizard);
                        this.buildWizard = null;
                        this.consolidateWizard = null;
                        break;
                }
            }
        }

        /// <summary>
        /// Update the labels of objects.
        /// </summary>
        /// <param name="checkedRows">The checked rows.</param>
        public void UpdateObjectsLabels(int checkedRows)
        {
            // With no catalog objects both labels read zero whatever checkedRows is, and the
            // tooltip is left unchanged.
            if (Catalog.Objects.Count == 0)
            {
                lblCheckedObjects.Caption = "Checked: 0";
                lblExcludedObjects.Caption = "Excluded: 0";
            }
            else
            {
                // For example, 10 objects with 7 checked gives "Checked: 7/10" and "Excluded:
                // 3/10".
                lblCheckedObjects.Caption = $"Checked: {checkedRows}/{Catalog.Objects.Count}";
                lblExcludedObjects.Caption = $"Excluded: {Catalog.Objects.Count - checkedRows}/{Catalog.Objects.Count}";
                // The excluded tooltip is cleared first, so repeated calls leave it with one item,
                // the checked caption text.
                lblExcludedObjects.SuperTip.Items.Clear();
                lblExcludedObjects.SuperTip.Items.Add(lblCheckedObjects.Caption);
            }
        }

        /// <summary>
        /// Adds all recently opened projects to the menu
        /// </summary>
        private void InitializeRecentProjects()
        {
            // With an empty list a single placeholder item is added; it has no click handler, so
            // choosing it does nothing.
            if (GuiOptions.Instance.RecentProjects.Count.Equals(0))
            {
                var noRecentProjects = new BarButtonItem();
                noRecentProjects.Caption = GuiStrings.NoRecentProjects;
                noRecentProjects.Glyph = Icons.ProjectFile.RibbonSmall();
                pmRecentProjects.AddItem(noRecentProjects);
                return;
            }

            foreach (var rp in GuiOptions.Instance.RecentProjects)
            {
                var item = new BarButtonItem();
                // The caption is the full path; BbRecProj_ItemClick loads the file named by the
                // caption.
                item.Caption = rp.FilePath;
                // Callers that rebuild the menu clear pmRecentProjects.ItemLinks first so entries
                // are not added twice.
                item.ItemClick += BbRecProj_ItemClick;
                item.Glyph = Icons.ProjectFile.RibbonSmall();
                pmRecentProjects.AddItem(item);
            }
        }    




        /// <summary>
        /// Initialize labels.
        /// </summary>
        private void InitLabels()
        {
            ttDatabase.Text = "<Database>";
            ttServer.Text = "<Server>";

            lblDatabase.SuperTip = new SuperToolTip();
            lblServer.SuperTip = new SuperToolTip();

            lblDatabase.SuperTip.Items.Add(ttDatabase);
            lblServer.SuperTip.Items.Add(ttServer);
        }

        private void InitializeResourcesTab()
        {
            // Adds the extra resources tab to the ribbon; its About and Activate links are wired
            // to handlers in this form.
            resourcesTab = new ResourcesTab(ribbon, this, HELP_URL, PRODUCT_PAGE);
            resourcesTab.GenerateResourcesTab();

            resourcesTab.AboutClicked += ShowAbout;
            resourcesTab.ActivateClicked += ActivateClicked;
        }


        /// <summary>
        /// Inits the project.
        /// </summary>
        /// <param name="type">Type of the project.</param>
        private void InitProject(ProjectType type)
        {
            // Replaces Project with a fresh one, publishes its options and sets the toggle buttons
            // before the wizard is swapped.
            SetProjectType(type);

            // Unknown matches no case, so the hosted controls stay as they are.
            switch (type)
            {
                case ProjectType.BuildDatabase:
                case ProjectType.UpdateDatabase:
                    tlpMain.Controls.Clear();
                    this.buildWizard = new BuildDatabase();
                    this.buildWizard.Dock = DockStyle.Fill;
                    tlpMain.Controls.Add(this.buildWizard);
                    break;
                case ProjectType.PackageScripts:
                    tlpMain.Controls.Clear();
                    this.consolidateWizard = new ConsolidateScripts();
                    this.consolidateWizard.Dock = DockStyle.Fill;
                    tlpMain.Controls.Add(this.consolidateWizard);
                    break;
            }


            // Subscribers to NewProject are told the type only after the new wizard is in place.
            OnNewProject(type);
            StaticDataHelper.ResetPath();

            // Passing the bracketed text (not empty) sets both caption and tooltip to the
            // bracketed form.
            this.SetDatabaseLabel("<Database>");
            this.SetServerLabel("<Server>");
            this.UpdateObjectsLabels(this.Catalog.Objects.Count);
            ProjectOptions.Instance.ChckedObjects.Clear();
        }

        /// <summary>
        /// Unlike InitProject this keeps the Project already filled by LoadFromFile, raises no
        /// NewProject event and takes the labels from the loaded options.
        /// </summary>
        private void InitProjectFromFile(ProjectType type)
        {
            SetProjectTypeFromFile(type);

            switch (type)
            {
                case ProjectType.BuildDatabase:
                case ProjectType.UpdateDatabase:
        
                    tlpMain.Controls.Clear();
                    this.buildWizard = new BuildDatabase();
                    this.buildWizard.Dock = DockStyle.Fill;
                    tlpMain.Controls.Add(this.buildWizard);
                    break;
                case ProjectType.PackageScripts:
                    tlpMain.Controls.Clear();
                    this.consolidateWizard = new ConsolidateScripts();
                    this.consolidateWizard.Dock = DockStyle.Fill;
                    tlpMain.Controls.Add(this.consolidateWizard);
                    break;
            }

            SetDatabaseLabel(this.Project.Options.PackDatabaseName);
            SetServerLabel(Project.Options.DatabaseConnection.ServerName);
        }

        private void MainFormDx_FormClosing(object sender, FormClosingEventArgs e)
        {
            // GUI options are saved before any prompt, so they persist even when closing is
            // cancelled.
            GuiOptions.Instance.SaveOptions();

            DialogResult dlgRes;

            try
            {
                if (Project.ProjectType == ProjectType.Unknown)
                {
                    // No project is active, so there is nothing to ask and closing proceeds.
                    dlgRes = DialogResult.None;
                }
                else
                {
                    dlgRes = MetroMessage.Question(this, GuiStrings.DoYouWantToSaveProject, MessageBoxButtons.YesNoCancel);
                }
            }
            catch (Exception)
            {
                // If the prompt itself throws, closing proceeds without saving.
                dlgRes = DialogResult.No;
            }

            if (dlgRes == DialogResult.Yes)
            {
                this.SaveProject();
            }

            if (dlgRes == DialogResult.Cancel)
            {
                // Cancel keeps the form open; No and None let it close.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Route clicks on ribbon items to corresponding events
        /// </summary>
        private void RcMainForm_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Matches the designer Name values, so renaming an item there breaks this routing;
            // items with their own ItemClick handlers and unnamed recent-project items fall
            // through.
            switch (e.Item.Name)
            {
                case "bbOpenProject":
                    OpenProject();
                    break;
                case "bbSave":
                    SaveProject();
                    break;
                case "bbSaveAsProject":
                    SaveProject(true);
                    break;
            }
        }

        internal void OpenProject()
        {
            Telemetry.Instance.FeatureClick("Main_form", "Open_saved_project");

            // An empty path means the dialog was dismissed, and nothing changes.
            string path = DialogHelper.ShowOpenFileDialog(this, "Open project", m_ProjectFilter, string.Empty, BuildProject.GetDefaultWorkingDirectory());
            if (!string.IsNullOrEmpty(path))
            {
                // Loads into the existing Project object; InitProjectFromFile then builds the
                // wizard from the loaded type.
                Project.LoadFromFile(path);
                GuiOptions.Instance.RecentProjects.Add(path);
                InitProjectFromFile(Project.ProjectType);

                // For a file "sales.axbd" the title becomes "sales.axbd - " followed by the
                // application name.
                ProjectName = Path.GetFileName(path);
                SetTitle();
            }
        }

        internal void SaveProject(bool saveAs = false)
        {
            if (Project.ProjectType == ProjectType.Unknown)
            {
                MetroMessage.Info(this, GuiStrings.NothingToSave);
                return;
            }

            // A dialog is shown when the project has never been saved or Save As was chosen;
            // otherwise the known file is overwritten without a message. Both operands are plain
            // bools, so the non-short-circuit operator gives the same result as ||.
            if (!Project.IsExists | saveAs)
            {
                string fileName = string.Empty;

                // Build and update projects suggest the database name plus the extension;
                // consolidate projects suggest the current day, month and year joined by
                // underscores.
                if (Project.ProjectType != ProjectType.PackageScripts)
                {
                    fileName = Project.Options.PackDatabaseName + ".axbd";
                }
                else
                {
                    fileName = DateTime.Now.ToString("dd_MM_yyyy") + ".axbd";
                }

                // The dialog starts in a folder under the user's Documents folder.
                string path = DialogHelper.ShowSaveFileDialog(this,
                    "Save project", m_ProjectFilter, fileName, Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ApexSQL\SelsaRen Build");

                if (!string.IsNullOrEmpty(path))
                {
                    Project.Save(path);
                    Project.FileName = path;

                    GuiOptions.Instance.RecentProjects.Add(path);

                    ProjectName = Path.GetFileName(path);
                    SetTitle();

                    MetroMessage.Info(this, string.Format(GuiStrings.ProjectSaved,
                    Path.GetFileNameWithoutExtension(path)));
                }
            }
            else
            {
                Project.Save(Project.FileName);
            }

            // The recent menu is rebuilt after every save attempt on an active project, including
            // a dismissed dialog.
            pmRecentProjects.ItemLinks.Clear();
            InitializeRecentProjects();
        }

        /// <summary>
        /// Puts a project file first in the recent projects
        /// </summary>
        /// <param name="fileName">Path of the project file</param>
        internal void AddFileToRecent(string fileName)
        {
            // Adds the path to the stored list, then rebuilds the menu from that list.
            GuiOptions.Instance.RecentProjects.Add(fileName);
            pmRecentProjects.ItemLinks.Clear();
            InitializeRecentProjects();
        }

        private void OnNewProject(ProjectType type)
        {
            // Does nothing when no handler is subscribed.
            NewProject?.Invoke(this, new NewProjectEventArgs(type));
        }

        [SuppressMessage("Major Code Smell", "S2325:Methods and properties that don't access instance data should be static", Justification = "<Pending>")]
        private void SetIcons()
        {
            bbSaveAsBatch.ImageOptions.Image = Icons.MenuItemSaveAs.Medium();
            bbSaveAsBatch.ImageOptions.LargeImage = Icons.MenuItemSaveAs.Large();

            bbOpenProject.ImageOptions.LargeImage = Icons.MenuItemOpen.Large();
            bbRecentProjects.ImageOptions.LargeImage = Icons.MenuItemRecentFiles.Large(Overlays.Clock, OverlayDock.BottomRight);
            bbSave.ImageOptions.LargeImage = Icons.MenuItemSave.Large();

            bbSaveAsProject.ImageOptions.Image = Icons.MenuItemSaveProject.RibbonSmall();
            bbSaveAsProject.ImageOptions.LargeImage = Icons.MenuItemSaveProject.Large();

            bbBuildDatabase.ImageOptions.LargeImage = Icons.ToolbarBtnBuild.Large();
            bbUpdateDatabase.ImageOptions.LargeImage = Icons.ToolbarBtnRescript.Large();
            bbConsolidateScripts.ImageOptions.LargeImage = Icons.ToolbarBtnConsolidate.Large();
            bbExportDataSource.ImageOptions.LargeImage = Icons.ToolbarBtnExport.Large();
            bbOptions.ImageOptions.LargeImage = Icons.ToolbarBtnOptions.Large();

            lblServer.ImageOptions.Image = Icons.ToolbarServer.Status();
            lblDatabase.ImageOptions.Image = Icons.BarCaptionDatabases.Status();
            lblCheckedObjects.ImageOptions.Image = Icons.MenuItemComparisonWizard.Status();

        }

        private void SetProjectType(ProjectType type)
        {
            // A new BuildProject is created and its options become the shared ProjectOptions
            // instance before the catalog is initialised from it.
            Project = new BuildProject();
            ProjectOptions.Instance = Project.Options;
            Project.ProjectType = type;
            Catalog.Init(Project);
            // start is false here, so only the toggle button states change.
            StartAction(type);
        }

        private void SetProjectTypeFromFile(ProjectType type)
        {
            // Keeps the current Project and only re-initialises the catalog and toggle buttons.
            Catalog.Init(Project);
            StartAction(type);
        }

        private void ShowAbout()
        {
            ActivationUI.ShowAbout(this, ActivationManager.Instance());
        }

        private void StartupAction()
        {
            // Runs only when the startup option asks for the last project and a path is stored.
            if (GuiOptions.Instance.StartupAction == GuiOptions.StartupActionType.LastOpenedProject &&
                !string.IsNullOrEmpty(GuiOptions.Instance.LastProjectPath()))
            {
                Project.LoadFromFile(GuiOptions.Instance.LastProjectPath());
                InitProjectFromFile(Project.ProjectType);

                ProjectName = Path.GetFileName(Project.FileName);
                SetTitle();
            }
        }

        /// <summary>
        /// Starts a build database project
        /// </summary>
        private void bbBuildDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Main_form", "Build_database");

            // Check-style buttons toggle on click, so Down is forced on while the discard prompt
            // is shown and released if the answer is not Yes. With no wizard hosted there is no
            // prompt.
            if (this.buildWizard != null || this.consolidateWizard != null)
            {
                bbBuildDatabase.Down = true;
                if (MetroMessage.Question(this, GuiStrings.DiscardCurrentSettingsQuestion, MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                {
                    bbBuildDatabase.Down = false;
                    return;
                }
            }

            // InitProject sets the final button states through StartAction.
            InitProject(ProjectType.BuildDatabase);
            Catalog.Init(Project);
        }

        /// <summary>
        /// Open the update database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbUpdateDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Main_form", "Update_database");

            // Same confirm-and-restore pattern as the build handler, for the update button.
            if (this.buildWizard != null || this.consolidateWizard != null)
            {
                bbUpdateDatabase.Down = true;
                if (MetroMessage.Question(this, GuiStrings.DiscardCurrentSettingsQuestion, MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                {
                    bbUpdateDatabase.Down = false;
                    return;
                }
            }

            InitProject(ProjectType.UpdateDatabase);
            Catalog.Init(Project);
        }

        /// <summary>
        /// Open the consolidate scripts
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbConsolidateScripts_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Main_form", "Consolidate");

            // Same confirm-and-restore pattern as the build handler, for the consolidate button.
            if (this.buildWizard != null || this.consolidateWizard != null)
            {
                bbConsolidateScripts.Down = true;
                if (MetroMessage.Question(this, GuiStrings.DiscardCurrentSettingsQuestion, MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                {
                    bbConsolidateScripts.Down = false;
                    return;
                }
            }

            InitProject(ProjectType.PackageScripts);
            Catalog.Init(Project);
        }

        /// <summary>
        /// Opens the export data source form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbExportDataSource_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Main_form", "Export_data_source");

            // Modal dialog owned by the registered main form.
            new ExportDataSourceForm().ShowDialog(Instance);
        }

        /// <summary>
        /// Opens the Options Form
        /// </summary>
        private void bbOptions_ItemClick(object sender, ItemClickEventArgs e)
        {
            new OptionsForm().ShowDialog(this);
        }

        private void BbRecProj_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Main_form", "Open_recent_project");

            // Placeholder items have no handler attached, so captions reaching here are the stored
            // project paths.
            if (!string.IsNullOrEmpty(e.Item.Caption))
            {
                this.Project.LoadFromFile(e.Item.Caption);
                InitProjectFromFile(Project.ProjectType);

                ProjectName = Path.GetFileName(Project.FileName);
                SetTitle();
            }
        }

        private void bbMinimizeRibbon_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reached from the ribbon context menu pmRibbon.
            Ribbon.Minimized = true;
        }

        /// <summary>
        /// Opens the Save As Batch Form
        /// </summary>
        private void bbSaveAsBatch_ItemClick(object sender, ItemClickEventArgs e)
        {
            new SaveAsBatchForm().ShowDialog(this);
        }

        /// <summary>
        /// ActivationLink clicked
        /// </summary>
        private void ActivateClicked()
        {
            ActivationManager activationManager = ActivationManager.Instance();
            // Only an activated Professional edition gets the info message; every other state
            // opens the activation dialog.
            if (activationManager.State == ActivationState.Activated   && 
                activationManager.Version == ActivationVersion.Professional)
            {
                MetroMessage.Info(this, GuiStrings.ProfessionalEditionActivated);
            }
            else
            {
                ActivationUI.ShowActivation(this, activationManager);
            }
        }
        #endregion Event

        #region NewProjectEventArgs

        /// <summary>
        /// Carries the project type to NewProject subscribers; the Unknown default is replaced by
        /// the constructor argument.
        /// </summary>
        internal class NewProjectEventArgs : EventArgs
        {
            public NewProjectEventArgs(ProjectType type)
            {
                ProjectType = type;
            }

            public ProjectType ProjectType { get; set; } = ProjectType.Unknown;
        }

        #endregion NewProjectEventArgs
    }
}
