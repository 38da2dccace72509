/*
 * Runs a step-by-step wizard that gathers settings for generating a database build or update
 * script and then starts generation. The frame's pages go in this order: output type (0), source
 * (1), SQL connection (2), database options (3), objects (4), preview (5), static data (6), post
 * deployment scripts (7) and output options (8). The skip logic moves by index counts, so it
 * depends on that order. btnNext_Click checks the page being left, moves forward (skipping pages
 * for some project settings), then prepares the newly shown page by its Caption. btnPrev_Click
 * saves or checks the current page and steps back with the same skips. Every index change raises
 * SelectedPageChanged, which updates buttons and the title. State is shared through
 * MainForm.Instance.Project, ProjectOptions.Instance and the static instance set on Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Build.Core;
using SelsaRen.Common.MsSQL.Db;
using System.Data.SqlClient;
using SelsaRen.Build.Properties;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Common.ReactiveTelemetry;

namespace SelsaRen.Build.UI.Controls.MainForm
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;

    public partial class BuildDatabase : XtraUserControl
    {
        /// <summary>
        /// Set by the connect step through GetSqlServerVersion and passed to the database options
        /// control when that page opens. It is 0 if the version query failed and negative for
        /// Azure.
        /// </summary>
        int m_connectedServerVersion = 0;

        /// <summary>
        /// Assigned only in the Load handler, so Instance returns null until a BuildDatabase has
        /// loaded. After that it holds the most recently loaded one.
        /// </summary>
        private static BuildDatabase m_instance;
        private bool m_default;

        public BuildDatabase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives other code access to the loaded wizard control.
        /// </summary>
        public static BuildDatabase Instance
        {
            get
            {
                return m_instance;
            }

        }

        /// <summary>
        /// Moves forward one page only. It skips the validation, page skipping and page preparation
        /// that btnNext_Click performs.
        /// </summary>
        public void NextStep()
        {
            if (nfBuildDatabase.SelectedPageIndex < nfBuildDatabase.Pages.Count)
            {
                nfBuildDatabase.SelectedPageIndex++;
            }
        }

        /// <summary>
        /// On the last page CheckInterface sets the button text to Finish, and that text comparison
        /// is how this handler detects the finish request. After finishing, execution still falls
        /// through to the navigation code. The Finish text stops the index increment there, and the
        /// switch then runs the output options case again.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (btnNext.Text.Equals(GuiStrings.Finish))
            {
                // Yes saves the project and continues, No continues without saving, and Cancel
                // stops before anything is generated.
                var result = MetroMessage.Question(this, GuiStrings.DoYouWantToSaveProject, MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                    MainForm.Instance.SaveProject(false);
                else if (result == DialogResult.Cancel)
                    return;

                // A true result from either empty-field check stops the finish before options are
                // saved, telemetry is sent or generation starts.
                if (Output.OutputOptions.Instance.PackageInformations.CheckForEmptyTextEdit())
                    return;

                if(Output.OutputOptions.Instance.HeaderOptions.CheckForEmptyHeaderTextEdit())
                    return;

                outputOptionsDx1.SaveOptions(false);

                // The telemetry category depends on project type: Update_database for update
                // projects and Build_database otherwise.
                Telemetry.Instance.Config(MainForm.Instance.Project.ProjectType == ProjectType.UpdateDatabase ? "Update_database" : "Build_database",
                    "Options", GetTelemetryData());
                
                StartGeneration();
            }
            if (nfBuildDatabase.SelectedPageIndex < nfBuildDatabase.Pages.Count)
            {
                try
                {
                    // Moving from database options to objects first saves the options. A false
                    // save or a true CheckFromScript keeps the wizard on this page. Any exception
                    // in this block is ignored, and navigation then goes on as if the checks had
                    // passed.
                    if (nfBuildDatabase.SelectedPage.Caption == "npDatabaseProperties" &&
                        nfBuildDatabase.Pages[nfBuildDatabase.SelectedPageIndex + 1].Caption == "npSqlObjects")
                    {
                        if (!loadDatabaseScriptOptionsDx.SaveOptions())
                            return;
                        if (loadDatabaseScriptOptionsDx.CheckFromScript())
                            return;
                    }
                }
                catch
                {
                }
                // The source settings must validate before the wizard leaves the source page.
                if (nfBuildDatabase.SelectedPage.Caption.Equals("npSource"))
                    if (!sourceType.AreSourceSettingsValid())
                        return;
                // From preview (5), the wizard lands on static data (6) only for build projects
                // that include static data and whose source is SourceControl or ScriptsFolder. In
                // every other case it adds 2 and lands on post deployment scripts (7).
                if (nfBuildDatabase.SelectedPage.Caption.Equals("npSummaries"))
                {
                    // If static data option is not enabled skip optional step view
                    if (!MainForm.Instance.Project.Options.IncludeStaticData ||
                        ((MainForm.Instance.Project.Options.SourceType != DataSourceType.SourceControl && MainForm.Instance.Project.Options.SourceType != DataSourceType.ScriptsFolder) || MainForm.Instance.Project.ProjectType != ProjectType.BuildDatabase))
                        nfBuildDatabase.SelectedPageIndex = nfBuildDatabase.SelectedPageIndex + 2;
                    else
                        nfBuildDatabase.SelectedPageIndex++;
                }
                else
                {
                    // Before leaving the connection page, the input must validate and the
                    // connection must succeed. Then the session is copied into ProjectOptions and
                    // the server version is read for the database options page.
                    if (nfBuildDatabase.SelectedPage == npConnectToSql)
                    {
                        if (!serverDatasource.ValidateUserInput(false))
                            return;
                        if (!serverDatasource.CheckConnection())
                            return;

                        ProjectOptions.Instance.DatabaseConnection.CopyFrom(serverDatasource.Session);

                        m_connectedServerVersion = GetSqlServerVersion();
                        // Update projects test a full connection with a fresh MsSQLConnection. A
                        // failure shows a message and stays on the page. On success this increment
                        // plus the one below moves from 2 to 4, which skips database options.
                        if (MainForm.Instance.Project.ProjectType == ProjectType.UpdateDatabase)
                        {
                            try
                            {
                                MsSQLConnection connection = new MsSQLConnection();
                                connection.DatabaseInfo.CopyFrom(serverDatasource.Session);
                                connection.Connect();
                            }
                            catch (Exception exception)
                            {
                                // The name of the method that threw identifies an unsupported
                                // Azure version, and that case gets its own message.
                                if (exception.TargetSite.Name == "CheckSupportedSqlServerVersionAzure")
                                    MetroMessage.Info(this, GuiStrings.AzureVresionNotSupported);
                                else
                                    MetroMessage.Warning(this, exception.Message, MessageBoxButtons.OK);
                                return;
                            }
                            nfBuildDatabase.SelectedPageIndex++;
                        }
                    }
                    // Skipped on Finish so the frame stays on output options.
                    if (!btnNext.Text.Equals(GuiStrings.Finish))
                        nfBuildDatabase.SelectedPageIndex++;
                }
            }

            // On page toggle implement event to specific page
            switch (nfBuildDatabase.SelectedPage.Caption)
            {
                // This case is reached after leaving the source page. It loads the source objects,
                // and the connection control asks for a server only unless the project is an
                // update, which also needs a database.
                case "npConnectToSql":
                    {
                        this.sourceType.LoadObjects();
                        this.serverDatasource.IsServerOnly = !(MainForm.Instance.Project.ProjectType == ProjectType.UpdateDatabase);
                        break;
                    }
                // Stores the chosen server and session in the project options. It also gives the
                // database options control the server version found on the connect step.
                case "npDatabaseProperties":
                    {
                        MainForm.Instance.SetServerLabel(this.serverDatasource.Session.ServerName);
                        MainForm.Instance.Project.Options.DatabaseConnection.CopyFrom(serverDatasource.Session);
                        loadDatabaseScriptOptionsDx.InitDatabaseOptions(m_connectedServerVersion);
                        break;
                    }
                // Update projects skip database options, so the server label, database label and
                // PackDatabaseName are taken from the connection session here.
                case "npSqlObjects":
                    {
                        objects.Init();  
                        if (MainForm.Instance.Project.ProjectType != ProjectType.UpdateDatabase)
                            break;

                        MainForm.Instance.SetServerLabel(serverDatasource.Session.ServerName);
                        MainForm.Instance.SetDatabaseLabel(serverDatasource.Session.DatabaseName);
                        ProjectOptions.Instance.PackDatabaseName = serverDatasource.Session.DatabaseName;
                        break;
                    }
                case "npSummaries":
                    {
                        // Pushes the object grid's selections into its data source before the
                        // preview is built from it.
                        objects.SyncViewToDatasource();
                        summaries.Init();
                        break;
                    }
                // Failures while loading static data are ignored, and the page is still shown.
                case "npStaticData":
                    {
                        try
                        {
                            staticData.ApplyOptions();
                            staticData.UpdateStaticData();
                        }
                        catch
                        {
                        }
                        break;
                    }
                // Exceptions from the static data check or from loading script options are ignored
                // so the page can still open.
                case "npOptionalScripts":
                    {
                        try
                        {
                            staticData.CheckSelectedObjects();
                            optionalScript.LoadOptions();
                        }
                        catch
                        {

                        }
                        break;
                    }
                case "npOutputOptions":
                    {
                        // Refreshes the output options UI on entry. On Finish this also runs with
                        // the page unchanged.
                        outputOptionsDx1.UpdateUi();

                        if (!m_default)
                        {
                            m_default = true;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// First saves or checks the page being left, then steps back and applies the same skips
        /// Next uses, so both directions reach the same pages.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            switch (nfBuildDatabase.SelectedPage.Caption)
            {
                case "npDatabaseProperties":
                    {
                        // The result is not checked here, unlike SaveOptions on Next, so going
                        // back from database options is never blocked.
                        loadDatabaseScriptOptionsDx.SaveWithoutNameCheck();
                        break;
                    }
                case "npSqlObjects":
                    {
                        this.objects.CheckRows();
                        break;
                    }
                case "npOutputOptions":
                    {
                        m_default = false;
                        // Saves the output options before leaving so their values are kept when
                        // the page is shown again.
                        outputOptionsDx1.SaveOptions(true);
                        break;
                    }
                case "npConnectToSql":
                    {
                        break;
                    }
                default:
                    break;
            }

            // On the first page Prev does nothing. For example, an update project on objects (4)
            // goes down twice to the connection page (2). From post deployment scripts (7) with
            // static data skipped, it goes down twice to preview (5).
            if (nfBuildDatabase.SelectedPageIndex != 0)
            {
                //Static data skip
                if (nfBuildDatabase.SelectedPage.Caption.Equals("npOptionalScripts"))
                {
                    if (!MainForm.Instance.Project.Options.IncludeStaticData ||
                        ((MainForm.Instance.Project.Options.SourceType != DataSourceType.SourceControl && MainForm.Instance.Project.Options.SourceType != DataSourceType.ScriptsFolder) || MainForm.Instance.Project.ProjectType != ProjectType.BuildDatabase))
                        nfBuildDatabase.SelectedPageIndex--;
                }
                if (nfBuildDatabase.SelectedPage.Caption.Equals("npSqlObjects") && MainForm.Instance.Project.ProjectType == ProjectType.UpdateDatabase)
                {
                    this.nfBuildDatabase.SelectedPageIndex--;
                }

                this.nfBuildDatabase.SelectedPageIndex--;
            }
        }

        /// <summary>
        /// Output options are saved first so the batch form works with current values. The dialog
        /// is modal and is disposed when it closes.
        /// </summary>
        private void btnSaveAsBatch_Click(object sender, EventArgs e)
        {
            outputOptionsDx1.SaveOptions(true);
            using (SaveAsBatchForm frm = new SaveAsBatchForm())
            {
                frm.ShowDialog(this);
            }
        }

        #region Private
        /// <summary>
        /// Registers the static instance, fills the connection control from the stored project
        /// connection and clears static data messages before any page is used.
        /// </summary>
        private void BuildDatabaseDx_Load(object sender, EventArgs e)
        {
            m_instance = this;
            serverDatasource.Initialize(SelsaRen.Build.Core.ProjectOptions.Instance.DatabaseConnection);
            StaticDataMessages.clearMessages();

        }

        /// <summary>
        /// Hides Prev and Next on the output type page and shows Save as batch only on output
        /// options. It sets the Next text that btnNext_Click compares with Finish. For an existing
        /// project, showing the source page reloads its settings from the project.
        /// </summary>
        private void CheckInterface()
        {
            lciPrev.Visibility = nfBuildDatabase.SelectedPage == npOutput ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciNext.Visibility = nfBuildDatabase.SelectedPage == npOutput ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcSaveAsBatch.Visibility = (nfBuildDatabase.SelectedPage == npOutputOptions ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
            btnNext.Text = (nfBuildDatabase.SelectedPage == npOutputOptions ? GuiStrings.Finish : GuiStrings.NextCaption);
            if (nfBuildDatabase.SelectedPage.Caption.Equals("npSource") && MainForm.Instance.Project.IsExists)
                sourceType.LoadFromProject();

        }

        /// <summary>
        /// Azure versions are negated so the caller can tell them apart, for example ServerVersion
        /// 12 on Azure returns -12. On failure a warning is shown and 0 is returned. The connection
        /// is closed in every case.
        /// </summary>
        private int GetSqlServerVersion()
        {
            int version = 0;
            MsSQLConnection connection = new MsSQLConnection(MainForm.Instance.Project.Options.DatabaseConnection);
            try
            {
                connection.Connect();
                version = connection.IsSQLAzure ? connection.ServerVersion * -1 : connection.ServerVersion;
            }
            catch (Exception exception)
            {
                MetroMessage.Warning(this, exception.Message, MessageBoxButtons.OK);
            }
            finally
            {
                connection.CloseConnection();
            }
            return version;
        }

        /// <summary>
        /// Turns the current project options into string pairs for telemetry. Post deployment
        /// scripts are recorded as true whenever OptionalScripts is non-null, even if it holds no
        /// scripts.
        /// </summary>
        private Dictionary<string, string> GetTelemetryData()
        {
            var data = new Dictionary<string, string>
            {
                {"Output_source_type", MainForm.Instance.Project.Options.OutputType.ToString()},
                {"Input_source_type", MainForm.Instance.Project.Options.SourceType.ToString()},
                {"Destination_database_collation", MainForm.Instance.Project.Options.PackCollate},
                {"Destination_database_version", MainForm.Instance.Project.Options.PackDatabaseCompatibility.ToString()},
                {"Recovery_mode", MainForm.Instance.Project.Options.PackRecoveryMode.ToString()},
                {"Include_static_data", MainForm.Instance.Project.Options.IncludeStaticData.ToString()},
                {"Save_a_copy_of_a_script", MainForm.Instance.Project.Options.OutputSaveScriptCopy.ToString()},
                {"Open_script", MainForm.Instance.Project.Options.OpenInEditor.ToString()},
                {"Header", MainForm.Instance.Project.Options.IncludeHeader.ToString()},
                {"Author", MainForm.Instance.Project.Options.IncludeAuthor.ToString()},
                {"Date_time", MainForm.Instance.Project.Options.IncludeDateAndTime.ToString()},
                {"Legal", MainForm.Instance.Project.Options.IncludeLegal.ToString()},
                {"Comment", MainForm.Instance.Project.Options.IncludeComments.ToString()},
                {"Print_statements", MainForm.Instance.Project.Options.IncludePrintStatements.ToString()},
            };
            if (MainForm.Instance.Project.Options.OptionalScripts != null)
            {
                data.Add("Post_deplyoment_scripts", "true");
            }
            else
            {
                data.Add("Post_deplyoment_scripts", "false");
            }
            return data;
        }
        #endregion // Private

        #region Events
        /// <summary>
        /// Runs on every page index change. It refreshes buttons first, then sets the title from
        /// the page Caption.
        /// </summary>
        private void nfBuildDatabase_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e)
        {
            CheckInterface();
            switch (nfBuildDatabase.SelectedPage.Caption)
            {
                case "npOutput":
                    {
                        lblTitle.Text = "Output type";
                        break;
                    }
                case "npSource":
                    {
                        lblTitle.Text = "Input source";
                        break;
                    }
                case "npConnectToSql":
                    {
                        lblTitle.Text = "Connect to SQL Server";
                        break;
                    }
                case "npDatabaseProperties":
                    {
                        lblTitle.Text = "Database options";
                        break;
                    }
                case "npSqlObjects":
                    {
                        // The objects page title depends on whether the project builds or updates
                        // a database.
                        lblTitle.Text = MainForm.Instance.Project.ProjectType == ProjectType.BuildDatabase ? "Build objects" : "Update objects";
                        break;
                    }
                case "npSummaries":
                    {
                        lblTitle.Text = "Preview";
                        break;
                    }
                case "npStaticData":
                    {
                        lblTitle.Text = "Static data";
                        break;
                    }
                case "npOptionalScripts":
                    {
                        lblTitle.Text = "Post deployment scripts";
                        break;
                    }
                case "npOutputOptions":
                    {
                        lblTitle.Text = "Output options";
                        break;
                    }
            }
        }
        private void OptionChanged()
        {
        }
        #endregion // Events

        private void serverDatasource_ServerChanged(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Hands generation to BuildHelper once btnNext_Click has saved the options and sent
        /// telemetry.
        /// </summary>
        private void StartGeneration()
        {
            BuildHelper.GenerationOutput();
        }

    }
}
