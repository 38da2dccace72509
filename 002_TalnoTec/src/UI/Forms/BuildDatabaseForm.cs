/*
 * Runs an eight-step wizard that collects a build project's output type, input source, database
 * properties, object selection, static data, optional scripts and output options, and closes with
 * OK once the last step validates. m_currentStep holds the active step. btnNext_Click and
 * btnBack_Click each validate and save the current page control, move the step, and then call
 * UpdatePage, which loads the new page and selects its hidden tab. Any option change sets
 * m_needReload, and ForceReload then marks the other pages to reload. Source changes clear the
 * catalog's Loaded flag and object-selection changes set m_needRescript, so catalog reading and
 * dependency analysis run again behind a progress dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Controls;
using SelsaRen.Common.Metro;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Tab;
using UITabPage=Janus.Windows.UI.Tab.UITabPage;
using SelsaRen.Build.UI.Controls.Input;
using SelsaRen.Build.UI.Controls.Output;
using ProgressBarForm = SelsaRen.Common.UI.Forms.ProgressForm;
using SourceType = SelsaRen.Build.UI.Controls.SourceType;
using ObjectsSelection = SelsaRen.Build.UI.Controls.ObjectsSelection;
using OutputOptions = SelsaRen.Build.UI.Controls.OutputOptions;
using OutputTypeOption = SelsaRen.Build.UI.Controls.OutputTypeOption;

namespace SelsaRen.Build.UI.Forms
{
    internal class BuildDatabaseForm : MetroForm
    {
        /// <summary>
        /// Wizard pages in forward order. This matches the order in which the tab pages are added
        /// to tabsSteps, although UpdatePage selects each page by reference, not by index.
        /// </summary>
        private enum Steps
        {
            OutputType = 0,
            SelectSource,
            DatabaseOptions,
            SelectSqlObjects,
            Dependencies,
            StaticData,
            OptionalScripts,
            OutputOptions
        }

        private readonly SizeF m_defaultDimesion = new SizeF(6F, 13F);

        /// <summary>
        /// Starts at SelectSource, but LoadOptions resets it to OutputType during OnLoad, so the
        /// output type page is the first page shown.
        /// </summary>
        private Steps m_currentStep = Steps.SelectSource;

        /// <summary>
        /// Catalog of the project's database objects. Every LoadOptions call builds a new one and
        /// shares it with objectsSelection and MainForm.Instance.
        /// </summary>
        public Catalog m_catalog;

        /// <summary>
        /// Set by any page's OptionsChanged event. ForceReload does nothing while it is false, and
        /// nothing in this class sets it back to false.
        /// </summary>
        private bool m_needReload;
        /// <summary>
        /// True when dependency analysis must run again without a full parse. It is set after a
        /// catalog read, after database options are saved and on object-selection changes, and
        /// cleared when the SelectSqlObjects step runs the analysis.
        /// </summary>
        private bool m_needRescript;
        /// <summary>
        /// When true, the source page hides Back so the output type page can't be reached.
        /// LoadOptions sets it to false.
        /// </summary>
        private bool m_outputTypePredefined;

        private const string PROJECT_FILES_ALL_FILES = "SelsaRen Build Projects (*.axbd)|*.axbd|All Files (*.*)|*.*";
        /// <summary>
        /// Help topic paths. ShowHelp picks one from the project type and the output type.
        /// </summary>
        private const string HELP_BUILD_SCRIPT = "Create_a_new_database/Build_a_deployement_script.htm";
        private const string HELP_BUILD_CS_PROJECT = "Create_a_new_database/Build_and_package_a_deployment_script_into_C__project.htm";
        private const string HELP_BUILD_NET_APP = "Create_a_new_database/Build_and_package_a_deployment_script_into_.NET_executable_file.htm";
        private const string HELP_UPDATE_SCRIPT = "Update_existing_database/Build_an_update_script.htm";
        private const string HELP_UPDATE_CS_PROJECT = "Update_existing_database/Build_and_package_an_update_script_into_C__project.htm";
        private const string HELP_UPDATE_NET_APP = "Update_existing_database/Build_and_package_an_update_script_into_.NET_executable_file.htm";

        /// <summary>
        /// Handlers are attached after InitializeComponent so the page controls already exist.
        /// sourceType gets its own handler, which also marks the catalog as not loaded.
        /// objectsSelection ends up with two handlers, because InitializeComponent also wires
        /// objectsSelection_OptionsChanged.
        /// </summary>
        internal BuildDatabaseForm()
        {
            InitializeComponent();
            // Tab headers are hidden because steps change only through Back and Next, which select
            // the tab in code.
            tabsSteps.ShowTabs = false;

            ApplyUILanguage();

            MetroMessageBox.TurnOn();

            MetroBase.SetTheme(this);

            outputType.OptionsChanged += OptionsChanged;
            sourceType.OptionsChanged += SourceTypeOptionsChanged;
            databaseOptions.OptionsChanged += OptionsChanged;
            objectsSelection.OptionsChanged += OptionsChanged;
            optionalScripts.OptionsChanged += OptionsChanged;
            outputOptions.OptionsChanged += OptionsChanged;
        }

        /// <summary>
        /// Runs the base first, then replaces the designer captions with localized strings.
        /// UpdatePage later swaps btnNext's caption between Next and Finish.
        /// </summary>
        protected override void ApplyUILanguage()
        {
            // Base
            base.ApplyUILanguage();

            // Form texs
            btnNext.Text = GuiStrings.NextCaption;
            btnSave.Text = GuiStrings.SaveCaption;
            btnBack.Text = GuiStrings.BackCaption;
            btnCancel.Text = GuiStrings.Cancel;
            saveToolStripMenuItem.Text = GuiStrings.SaveProject;
            saveAsToolStripMenuItem.Text = GuiStrings.SaveProjectAs3dts;
        }

        /// <summary>
        /// Each access reads the main form's current project, so a project replaced there is seen
        /// at once; this form keeps no reference of its own.
        /// </summary>
        public BuildProject Project
        {
            get { return MainForm.Instance.Project; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The design-time guard keeps catalog building and project access out of the designer.
            // Order matters here: LoadOptions resets the step to OutputType before UpdatePage
            // draws it.
            if (!DesignMode)
            {
                LoadOptions();
                UpdatePage();
                this.databaseOptions.CheckProjectType();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        /// <summary>
        /// Handled is set before the base call, so HelpRequested subscribers receive an event that
        /// is already marked handled and the topic is not shown twice.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (!hevent.Handled)
            {
                ShowHelp();
                hevent.Handled = true;
            }

            base.OnHelpRequested(hevent);
        }

        /// <summary>
        /// The base runs first so subscribers can cancel. Otherwise the help topic opens and Cancel
        /// is set, which stops WinForms from switching to the help cursor.
        /// </summary>
        protected override void OnHelpButtonClicked(CancelEventArgs e)
        {
            base.OnHelpButtonClicked(e);

            if (!e.Cancel)
            {
                ShowHelp();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// An Abort result keeps the form open. A close started by the user runs the same Cancel
        /// path as the Cancel button, including the save prompt.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (DialogResult == DialogResult.Abort)
            {
                e.Cancel = true;
            }

            if (DesignMode) return;

            if ((e as FormClosingEventArgs).CloseReason == CloseReason.UserClosing)
            {
                Cancel();
            }
        }

        /// <summary>
        /// Builds a new catalog from the project, publishes it to the main form and the objects
        /// page, and rewinds the wizard to its first step. Catalog state from an earlier call is
        /// discarded.
        /// </summary>
        public void LoadOptions()
        {
            m_catalog = new Catalog(this);
            m_catalog.Init(Project);

            MainForm.Instance.Catalog = m_catalog;

            objectsSelection.Catalog = m_catalog;
            m_currentStep = Steps.OutputType;
            m_outputTypePredefined = false;
        }

        /// <summary>
        /// Shared change handler: flags the pages for reload on the next step move and marks the
        /// project as unsaved.
        /// </summary>
        private void OptionsChanged()
        {
            m_needReload = true;
            Project.IsDirty = true;
        }

        /// <summary>
        /// Saves every page in wizard order and stops at the first page whose save fails, so the
        /// pages after it are not saved. The project is marked as existing before any page is
        /// saved.
        /// </summary>
        private bool SaveOptions(bool silentMode)
        {
            if (Project.IsExists == false)
            {
                Project.IsExists = true;
            }

            if (outputType.SaveOptions(silentMode) == false) return false;

            if (sourceType.SaveOptions(silentMode, true) == false) return false;

            if (databaseOptions.SaveOptions(silentMode) == false) return false;

            if (objectsSelection.SaveOptions(silentMode) == false) return false;

            if (optionalScripts.SaveOptions(silentMode) == false) return false;

            if (outputOptions.SaveOptions(silentMode) == false) return false;

            return true;
        }

        /// <summary>
        /// Any project type other than BuildDatabase gets the update topics. TSQL and Database
        /// outputs share the script topic, and an output type not listed here shows no help.
        /// </summary>
        private void ShowHelp()
        {
            if (Project.ProjectType == SelsaRen.Build.Core.Enums.ProjectType.BuildDatabase)
            {
                if (Project.Options.OutputType == OutputType.CSProject)
                {
                    ProductHelp.ShowHelp(HELP_BUILD_CS_PROJECT);
                }
                else if (Project.Options.OutputType == OutputType.NETExecutable)
                {
                    ProductHelp.ShowHelp(HELP_BUILD_NET_APP);
                }
                else if (Project.Options.OutputType == OutputType.TSQL)
                {
                    ProductHelp.ShowHelp(HELP_BUILD_SCRIPT);
                }
                else if (Project.Options.OutputType == OutputType.Database)
                {
                    ProductHelp.ShowHelp(HELP_BUILD_SCRIPT);
                }
            }
            else
            {
                if (Project.Options.OutputType == OutputType.CSProject)
                {
                    ProductHelp.ShowHelp(HELP_UPDATE_CS_PROJECT);
                }
                else if (Project.Options.OutputType == OutputType.NETExecutable)
                {
                    ProductHelp.ShowHelp(HELP_UPDATE_NET_APP);
                }
                else if (Project.Options.OutputType == OutputType.TSQL)
                {
                    ProductHelp.ShowHelp(HELP_UPDATE_SCRIPT);
                }
                else if (Project.Options.OutputType == OutputType.Database)
                {
                    ProductHelp.ShowHelp(HELP_UPDATE_SCRIPT);
                }
            }
        }

        /// <summary>
        /// Loads the control for m_currentStep, selects its tab and sets the title and the Back
        /// button. Branches that don't touch Back leave it as the previous step set it; for
        /// example, reaching Dependencies from SelectSqlObjects keeps Back visible.
        /// </summary>
        void UpdatePage()
        {
            if (m_currentStep == Steps.OutputType)
            {
                this.Text = GuiStrings.OutputType;
                outputType.LoadOptions();
                tpOutputType.Selected = true;
                // The first page has nothing to go back to.
                this.btnBack.Visible = this.btnBack.Enabled = false;
            }
            else if (m_currentStep == Steps.SelectSource)
            {
                if (Project.ProjectType == SelsaRen.Build.Core.Enums.ProjectType.BuildDatabase)
                {
                    this.Text = GuiStrings.SelectInputSourceToBuildSQLServerDatabaseHeader;
                }
                else
                {
                    this.Text = GuiStrings.SelectInputSourceToUpdateSQLServerDatabaseHeader;
                }
                sourceType.LoadOptions();
                tpSource.Selected = true;
                if (this.m_outputTypePredefined == true)
                    this.btnBack.Visible = this.btnBack.Enabled = false;
                else
                    this.btnBack.Visible = this.btnBack.Enabled = true;
            }
            else if (m_currentStep == Steps.DatabaseOptions)
            {
                // Database information is loaded again only for a source-control input.
                if (Project.Options.SourceType == DataSourceType.SourceControl)
                {
                    databaseOptions.LoadDbInfo();
                }

                if (Project.Options.OutputType == OutputType.Database)
                {
                    this.Text = GuiStrings.SpecifyPropertiesForNewDatabaseHeader;
                }
                else
                {
                    this.Text = GuiStrings.ChooseDatabaseProperties;
                }
                tpDatabaseProperties.Selected = true;
                this.btnBack.Visible = this.btnBack.Enabled = true;
            }
            else if (m_currentStep == Steps.SelectSqlObjects)
            {
                // Runs every time the objects page is entered. DoSave also runs it when saving
                // from the database page.
                databaseOptions.CloneDatabaseInfo();

                this.Text = GuiStrings.SelectDatabaseObjectsToIncludeInBuildHeader;
                objectsSelection.LoadOptions(m_catalog.Objects);
                tpSQLObjects.Selected = true;
                this.btnBack.Visible = this.btnBack.Enabled = true;
            }
            else if (m_currentStep == Steps.Dependencies)
            {
                this.Text = GuiStrings.PreviewTheImpactOfScriptHeader;
                tpDependenciesAndWarnings.Selected = true;

            }else if(m_currentStep == Steps.StaticData)
            {
                // Both navigation handlers route to this step only for BuildDatabase projects, so
                // this check mirrors that routing.
                if (Project.ProjectType == SelsaRen.Build.Core.Enums.ProjectType.BuildDatabase)
                {
                    staticData.LoadOptions();
                    tpStaticData.Selected = true;
                    this.Text = "Static data";
                    staticData.refreshData();
                }


            }
            else if (m_currentStep == Steps.OptionalScripts)
            {
                if (Project.ProjectType == SelsaRen.Build.Core.Enums.ProjectType.BuildDatabase)
                {
                    this.Text = GuiStrings.AddOptionalScriptsCreateDatabaseHeader;
                }
                else
                {
                    this.Text = GuiStrings.AddOptionalScriptsUpdateDatabaseHeader;
                }
                optionalScripts.LoadOptions();
                tpOptionalScripts.Selected = true;
                // Restores the Next caption after stepping back from OutputOptions, where it
                // became Finish.
                btnNext.Text = GuiStrings.NextCaption;
            }
            else if (m_currentStep == Steps.OutputOptions)
            {
                this.Text = GuiStrings.OutputOptionsHeader;
                outputOptions.LoadOptions();
                tpOutputOptions.Selected = true;
                // The next click on this step runs the final branch of btnNext_Click.
                btnNext.Text = GuiStrings.Finish;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Resets the objects page's back-press state, as btnNext_Click does, before the shared
            // Cancel path runs.
            objectsSelection.BackButtonPressed(false);
            Cancel();
        }


        /// <summary>
        /// Copied from ScriptingOptions.OnSavedOptions while subscribed. When true, Cancel asks
        /// whether to save even if the project is not dirty.
        /// </summary>
        private bool m_saved = false;

        /// <summary>
        /// First saves the current page as Next would, and returns without prompting if that save
        /// fails. SelectSource only reloads, while Dependencies, StaticData and OutputOptions save
        /// nothing. If nothing changed, the method returns without asking. Otherwise Yes saves and
        /// publishes the catalog, Cancel sets the result to None, and No or a failed prompt sets it
        /// to No.
        /// </summary>
        private void Cancel()
        {
            switch (m_currentStep)
            {
                case Steps.OutputType:
                    if (outputType.SaveOptions(false) == false) return;
                    ForceReload(outputType);

                    break;
                case Steps.SelectSource:
                    ForceReload(sourceType);

                    break;
                case Steps.DatabaseOptions:
                    if (databaseOptions.SaveOptions(false) == false) return;
                    ForceReload(databaseOptions);

                    break;
                case Steps.SelectSqlObjects:
                    if (objectsSelection.SaveOptions(false) == false) return;
                    ForceReload(null);

                    break;
                case Steps.OptionalScripts:
                    if (!optionalScripts.SaveOptions(false)) return;
                    ForceReload(optionalScripts);

                    break;
            }


            // Balances the subscription made when Next leaves the database page.
            ScriptingOptions.OnSavedOptions -= ScriptingOptions_SavedOptions;

            if (Project.IsDirty == false && m_saved == false)
                return;

            DialogResult net;

            // If the prompt throws, the answer is treated as No, so the form closes without
            // saving.
            try
            {
                net = MetroMessage.Question(GuiStrings.DoYouWantToSaveProject,MessageBoxButtons.YesNoCancel );
            }
            catch (Exception)
            {
                net = DialogResult.No;
            }

            if (DialogResult.Yes.Equals(net))
            {
                DoSave(false, false);
                MakeFinish();
            }
            else if (DialogResult.Cancel.Equals(net))
            {
                // Replaces any result set earlier so the wizard stays open.
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// Copies the project's saved check state onto each catalog object, matching on schema and
        /// name.
        /// </summary>
        public void ApplyProjectObjectsSelection()
        {
            foreach (CatalogObject obj in m_catalog.Objects)
            {
                obj.Checked = Project.Options.ObjectsSelection.GetCheck(obj.Schema, obj.Name);
            }
        }

        private void ScriptingOptions_SavedOptions(object sender, SavedScriptingOptionsEventArgs e)
        {
            this.m_saved = e.Saved;
        }

        /// <summary>
        /// Each branch saves the current page and returns on failure, which skips UpdatePage and
        /// leaves the same page showing. On success it moves m_currentStep, and UpdatePage at the
        /// end shows the new page.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Tells the source page that this move is forward; btnBack_Click sets it to true.
            sourceType.IsBack = false;

            if (m_currentStep == Steps.OutputType)
            {
                if (!outputType.SaveOptions(false)) return;
                ForceReload(outputType);
                // Output options reload even when m_needReload is false, because ForceReload would
                // skip them in that case.
                outputOptions.NeedReload = true;
                m_currentStep = Steps.SelectSource;
            }
            else if (m_currentStep == Steps.SelectSource)
            {
                if (sourceType.SaveOptions(false) == false) return;

                // The catalog is read only when it isn't loaded. SourceTypeOptionsChanged clears
                // Loaded, so any source change forces a new read.
                if (!m_catalog.Loaded)
                {
                    ReadingProgressInfo info = new ReadingProgressInfo(m_catalog, Project.Options.SourceType);
                    ProgressBarForm form=new ProgressBarForm(GuiStrings.TalnoTec,info);
                    info.ProgressForm = form;
                    // The progress dialog runs m_catalog.Reload through OnStartWork. Only an OK
                    // result continues; any other result returns and stays on the source page.
                    info.OnStartWork +=m_catalog.Reload;
                        
                    if(DialogResult.OK==form.ShowDialog(this))
                    {
                        // The saved selection is applied again unless the input file changed, in
                        // which case the freshly read catalog keeps its own check state.
                        if(!this.sourceType.InputFileChanged)
                            ApplyProjectObjectsSelection();
                        objectsSelection.LoadOptions(m_catalog.Objects);
                    }
                    else
                        return;

                    // A new read makes any earlier dependency analysis stale.
                    m_needRescript = true;
                }
                ForceReload(sourceType);

                this.databaseOptions.DeployDatabase(Project.Options.OutputType == OutputType.Database);

                m_currentStep = Steps.DatabaseOptions;
            }
            else if (m_currentStep == Steps.DatabaseOptions)
            {
                // Subscribed before saving so that m_saved records a save raised during this step.
                // The SelectSqlObjects step and Cancel unsubscribe.
                ScriptingOptions.OnSavedOptions += ScriptingOptions_SavedOptions;

                if (databaseOptions.SaveOptions(false) == false) return;

                m_needRescript = true;

                ForceReload(databaseOptions);
                // For Database output, the step moves on only if the connection check passes.
                // Otherwise it stays on DatabaseOptions, the checks below still run, and
                // UpdatePage redraws the same page.
                if (  (Project.Options.OutputType == OutputType.Database))
                {
                    if (databaseOptions.CheckConnection(true))
                        m_currentStep = Steps.SelectSqlObjects;
                    
                }else
                    m_currentStep = Steps.SelectSqlObjects;

                // Every creation mode except FromApplication needs a script path. An empty path
                // shows a warning and keeps the user on this page.
                if (Project.Options.DatabaseCreation != DatabaseCreation.FromApplication)
                {
                    if (String.IsNullOrEmpty(Project.Options.DatabaseScriptPath))
                    {
                        MetroMessage.Warning(this, "Script file doesn't exist", MessageBoxButtons.OK);
                        m_currentStep = Steps.DatabaseOptions;
                        return;
                    }
                }

                // When a build project won't drop an existing database, the database name must
                // pass DatabaseHelper's check before the wizard moves on.
                if (!Project.Options.DropIfExists && Project.ProjectType == SelsaRen.Build.Core.Enums.ProjectType.BuildDatabase)
                {
                    if (DatabaseHelper.CheckDatabaseName() == false)
                    {
                        m_currentStep = Steps.DatabaseOptions;
                        return;
                    }
                }
                
            }
            else if (m_currentStep == Steps.SelectSqlObjects)
            {
                objectsSelection.BackButtonPressed(false);
                ScriptingOptions.OnSavedOptions -= ScriptingOptions_SavedOptions;
                if (objectsSelection.SaveOptions(false) == false) return;

                // The first pass parses and analyses dependencies. Later passes skip parsing and
                // rerun the analysis only when m_needRescript is set. Both show a progress dialog
                // and reload the dependencies page.
                if (!m_catalog.Parsed)
                {
                    ParsingProgressInfo info = new ParsingProgressInfo(m_catalog, false);
                    ProgressBarForm form=new ProgressBarForm(GuiStrings.TalnoTec,info);
                    info.ProgressForm = form;
                    info.OnStartWork += m_catalog.InvestigateDependencies;
                    form.ShowDialog(this);
                    dependenciesAndSummaries.LoadOptions(m_catalog);

                    m_needRescript = false;
                }
                else if (m_needRescript)
                {
                    ParsingProgressInfo info = new ParsingProgressInfo(m_catalog, true);
                    ProgressBarForm form=new ProgressBarForm(GuiStrings.TalnoTec,info);
                    info.ProgressForm = form;
                    info.OnStartWork += m_catalog.InvestigateDependenciesWithOutParse;
                    form.ShowDialog(this);
                    dependenciesAndSummaries.LoadOptions(m_catalog);

                    m_needRescript = false;
                }

                // Passing null excludes no page, so the objects page reloads as well.
                ForceReload(null);
                m_currentStep = Steps.Dependencies;
            }
            else if (m_currentStep == Steps.Dependencies)
            {
                // Static data is offered only for BuildDatabase projects with Database or TSQL
                // output and IncludeStaticData set; every other case goes straight to
                // OptionalScripts.
                if (Project.ProjectType == SelsaRen.Build.Core.Enums.ProjectType.BuildDatabase && (Project.Options.OutputType == OutputType.Database || Project.Options.OutputType == OutputType.TSQL))
                {
                    if (Project.Options.IncludeStaticData)
                        m_currentStep = Steps.StaticData;
                    else
                        m_currentStep = Steps.OptionalScripts;
                }
                else
                    m_currentStep = Steps.OptionalScripts;
            }
            else if(m_currentStep == Steps.StaticData)
            {
                m_currentStep = Steps.OptionalScripts;
            }
            else if (m_currentStep == Steps.OptionalScripts)
            {
                if (optionalScripts.SaveOptions(false) == false) return;
                // Marked for reload so the page reads the project again when the user returns.
                optionalScripts.NeedReload = true;
                m_currentStep = Steps.OutputOptions;
            }
            else
            {
                // Final step. Output options must save, a Cancel answer to the save prompt keeps
                // the wizard open, and Yes saves the project before the editor checks.
                if (outputOptions.SaveOptions(false) == false) return;

                DialogResult result = Project.PromptSaveChanges();

                if (result == DialogResult.Cancel) return;

                if (result == DialogResult.Yes) DoSave(false, false);

                // lastStep closes the wizard only when the chosen editor is found. A missing
                // external editor shows a warning. The Management Studio branch does not look at
                // OpenInEditor, and a failed check there leaves the wizard open.
                if (m_catalog.Project.Options.OpenInEditor == true && GuiOptions.Instance.IsOtherEditor == true)
                {
                    if (OpenEditor.CheckExe(GuiOptions.Instance.OtherEditorString) == true)
                        this.lastStep();
                    else
                        MetroMessage.Warning(String.Format(GuiStrings.CantFind, GuiOptions.Instance.OtherEditorString),  MessageBoxButtons.OK);
                }
                else if (isManagmentStudioSelected())
                {
                    if (GuiOptions.Instance.CurrentEditorType == OpenEditor.EditorType.SSMS90)
                    {
                        if (OpenEditor.CheckManagementStudio(OpenEditor.SSMSVersion.SSMS90))
                            this.lastStep();
                    }
                    else if (GuiOptions.Instance.CurrentEditorType == OpenEditor.EditorType.SSMS100)
                    {
                        if (OpenEditor.CheckManagementStudio(OpenEditor.SSMSVersion.SSMS100))
                            this.lastStep();
                    }
                    else if (GuiOptions.Instance.CurrentEditorType == OpenEditor.EditorType.SSMS110)
                    {
                        if (OpenEditor.CheckManagementStudio(OpenEditor.SSMSVersion.SSMS110))
                            this.lastStep();
                    }
                }
                else this.lastStep();
            }
            // Still runs after lastStep, so the final page is refreshed as the form closes.
            UpdatePage();
        }

        /// <summary>
        /// True for the three Management Studio editor types that btnNext_Click checks.
        /// </summary>
        private bool isManagmentStudioSelected()
        {
            return GuiOptions.Instance.CurrentEditorType == OpenEditor.EditorType.SSMS90 || GuiOptions.Instance.CurrentEditorType == OpenEditor.EditorType.SSMS100 || GuiOptions.Instance.CurrentEditorType == OpenEditor.EditorType.SSMS110;
        }
        /// <summary>
        /// Publishes the catalog, then sets OK, which closes the modal wizard.
        /// </summary>
        private void lastStep()
        {
            MakeFinish();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Marks each of the six option pages except exceptControl for reload, and only after some
        /// option has changed. The page just saved is usually passed in so it keeps its on-screen
        /// state. dependenciesAndSummaries and staticData are not in this set.
        /// </summary>
        void ForceReload(UserControl exceptControl)
        {
            if (!m_needReload) return;
            if (outputType != exceptControl) outputType.NeedReload = true;
            if (sourceType != exceptControl) sourceType.NeedReload = true;
            if (databaseOptions != exceptControl) databaseOptions.NeedReload = true;
            if (objectsSelection != exceptControl) objectsSelection.NeedReload = true;
            if (optionalScripts != exceptControl) optionalScripts.NeedReload = true;
            if (outputOptions != exceptControl) outputOptions.NeedReload = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Tells the source page that this move is backward; btnNext_Click sets it back to
            // false.
            sourceType.IsBack = true;

            if (m_currentStep == Steps.SelectSource)
            {
                // Silent save whose result is ignored, so Back from the source page always
                // succeeds.
                sourceType.SaveOptions(true);
                ForceReload(sourceType);
                m_currentStep = Steps.OutputType;
            }
            else if (m_currentStep == Steps.DatabaseOptions)
            {
                if (databaseOptions.SaveOptions(false) == false) return;

                ForceReload(databaseOptions);
                m_currentStep = Steps.SelectSource;
                // Cleared so that the next forward read reapplies the saved object selection,
                // unless the file changes again.
                sourceType.InputFileChanged = false;

            }
            else if (m_currentStep == Steps.SelectSqlObjects)
            {
                // The objects page is told this is a back press before it saves, and a failed save
                // keeps the user on it.
                objectsSelection.BackButtonPressed(true);
                if (objectsSelection.SaveOptions(false) == false) return;

                ForceReload(objectsSelection);
                m_currentStep = Steps.DatabaseOptions;
            }
            else if (m_currentStep == Steps.Dependencies)
            {
                m_currentStep = Steps.SelectSqlObjects;
            }
            else if (m_currentStep == Steps.OptionalScripts)
            {
                // Mirrors the forward routing from Dependencies, so StaticData is revisited only
                // when it was shown going forward.
                if (Project.ProjectType == SelsaRen.Build.Core.Enums.ProjectType.BuildDatabase && (Project.Options.OutputType == OutputType.Database || Project.Options.OutputType == OutputType.TSQL))
                {
                    if (Project.Options.IncludeStaticData)
                        m_currentStep = Steps.StaticData;
                    else
                    {
                        // Leaving optional scripts backward marks that page for reload. The same
                        // applies to each branch below that sets optionalScripts.NeedReload.
                        optionalScripts.NeedReload = true;
                        m_currentStep = Steps.Dependencies;

                    }
                }
                else
                {
                    optionalScripts.NeedReload = true;
                    m_currentStep = Steps.Dependencies;
                }
            }
            else if (m_currentStep == Steps.StaticData)
            {
                optionalScripts.NeedReload = true;
                m_currentStep = Steps.Dependencies;
            }
            else if (m_currentStep == Steps.OutputOptions)
            {
                ForceReload(outputOptions);
                optionalScripts.NeedReload = true;
                m_currentStep = Steps.OptionalScripts;
            }
            UpdatePage();
        }

        /// <summary>
        /// Subscribed to Project.FileSave only while DoSave runs. It records Project.FileName in
        /// the main form's recent-files list.
        /// </summary>
        private void ProjectFileSave(string filename)
        {
            MainForm.Instance.AddFileToRecent(Project.FileName);
        }

        /// <summary>
        /// The finally block removes the FileSave handler even if saving throws, so repeated saves
        /// don't stack handlers. Save As goes through Project.SaveAs; a plain save first marks the
        /// project as existing.
        /// </summary>
        private void DoSave(bool saveAs, bool checkOptions)
        {
            try
            {
                // Copies the database page's values before saving, so edits on that page are
                // included.
                if (m_currentStep == Steps.DatabaseOptions)
                    databaseOptions.CloneDatabaseInfo();
                Project.FileSave += ProjectFileSave;
                if (saveAs)
                    Project.SaveAs();
                else
                {
                    Project.IsExists = true;
                    Project.Save();
                }
            }
            finally
            {
                Project.FileSave -= ProjectFileSave;
            }
        }
        /// <summary>
        /// Clicks 60 or more pixels from btnSave's left edge open the Save/Save As menu under the
        /// button; clicks nearer the left edge save at once.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (btnSave.PointToClient(Cursor.Position).X >= 60)
            {
                cmSave.Show(btnSave, 0, btnSave.Height);
            }
            else
                DoSave(false, true);
        }

        /// <summary>
        /// A source change makes the loaded catalog stale. The null check covers events raised
        /// before LoadOptions has created it.
        /// </summary>
        private void SourceTypeOptionsChanged()
        {
            if (m_catalog != null)
                m_catalog.Loaded = false;
            m_needReload = true;
            Project.IsDirty = true;
        }

        /// <summary>
        /// Publishes the catalog built here to the main form.
        /// </summary>
        private void MakeFinish()
        {
            MainForm.Instance.Catalog = m_catalog;
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoSave(false, true);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoSave(true, true);
        }

        /// <summary>
        /// Wired in InitializeComponent in addition to the shared OptionsChanged, so an
        /// object-selection change both marks pages for reload and forces the dependency analysis
        /// to run again.
        /// </summary>
        private void objectsSelection_OptionsChanged()
        {
            m_needRescript = true;
        }

        /// <summary>
        /// Applies only when the database is not created from the application. A source-control
        /// input passes the CustomScripts folder under the source-control folder; every other mode
        /// passes an empty string.
        /// </summary>
        private void SetDatabaseName()
        {
            if (MainForm.Instance.Project.Options.DatabaseCreation != DatabaseCreation.FromApplication)
            {
                string name = String.Empty;

                if (Project.Options.DatabaseCreation == DatabaseCreation.SourceControl)
                {
                    name = Path.Combine(Project.Options.SourceControlConnection.SourceControlFolder, "CustomScripts");

                }
                
                databaseOptions.SetDatabaseName(name);
                
            }
        }

        /// <summary>
        /// components owns cmSave, so the context menu is disposed here together with the form's
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildDatabaseForm));
            this.tabsSteps = new Janus.Windows.UI.Tab.UITab();
            this.tpOutputType = new Janus.Windows.UI.Tab.UITabPage();
            this.outputType = new SelsaRen.Build.UI.Controls.OutputTypeOption();
            this.tpSource = new Janus.Windows.UI.Tab.UITabPage();
            this.sourceType = new SelsaRen.Build.UI.Controls.SourceType();
            this.tpDatabaseProperties = new Janus.Windows.UI.Tab.UITabPage();
            this.databaseOptions = new SelsaRen.Build.UI.Controls.DatabasePropertiesOption();
            this.tpSQLObjects = new Janus.Windows.UI.Tab.UITabPage();
            this.objectsSelection = new SelsaRen.Build.UI.Controls.ObjectsSelection();
            this.tpDependenciesAndWarnings = new Janus.Windows.UI.Tab.UITabPage();
            this.dependenciesAndSummaries = new SelsaRen.Build.UI.Controls.Input.DependenciesAndSummaries();
            this.tpStaticData = new Janus.Windows.UI.Tab.UITabPage();
            this.staticData = new SelsaRen.Build.UI.Controls.Output.StaticDataPreview();
            this.tpOptionalScripts = new Janus.Windows.UI.Tab.UITabPage();
            this.optionalScripts = new SelsaRen.Build.UI.Controls.OptionalScripts();
            this.tpOutputOptions = new Janus.Windows.UI.Tab.UITabPage();
            this.outputOptions = new SelsaRen.Build.UI.Controls.OutputOptions();
            this.chkShowWarningDialog = new Janus.Windows.EditControls.UICheckBox();
            this.lblDefaultDirectory = new System.Windows.Forms.Label();
            this.lblDefaultScriptFileName = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.cmSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBack = new System.Windows.Forms.Button();
            this.tlpUsrBottomBar = new System.Windows.Forms.TableLayoutPanel();
            this.usrBottomBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabsSteps)).BeginInit();
            this.tabsSteps.SuspendLayout();
            this.tpOutputType.SuspendLayout();
            this.tpSource.SuspendLayout();
            this.tpDatabaseProperties.SuspendLayout();
            this.tpSQLObjects.SuspendLayout();
            this.tpDependenciesAndWarnings.SuspendLayout();
            this.tpStaticData.SuspendLayout();
            this.tpOptionalScripts.SuspendLayout();
            this.tpOutputOptions.SuspendLayout();
            this.cmSave.SuspendLayout();
            this.tlpUsrBottomBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // usrBottomBar
            // 
            this.usrBottomBar.Controls.Add(this.tlpUsrBottomBar);
            this.usrBottomBar.Location = new System.Drawing.Point(1, 588);
            this.usrBottomBar.Size = new System.Drawing.Size(698, 41);
            // 
            // tabsSteps
            // 
            this.tabsSteps.BackColor = System.Drawing.Color.White;
            this.tabsSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabsSteps.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.tabsSteps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.tabsSteps.Location = new System.Drawing.Point(1, 48);
            this.tabsSteps.MultiLine = true;
            this.tabsSteps.Name = "tabsSteps";
            this.tabsSteps.PageBorder = Janus.Windows.UI.Tab.PageBorder.Etched;
            this.tabsSteps.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tabsSteps.Size = new System.Drawing.Size(698, 581);
            this.tabsSteps.TabDisplay = Janus.Windows.UI.Tab.TabDisplay.NoIcon;
            this.tabsSteps.TabIndex = 0;
            this.tabsSteps.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpOutputType,
            this.tpSource,
            this.tpDatabaseProperties,
            this.tpSQLObjects,
            this.tpDependenciesAndWarnings,
            this.tpStaticData,
            this.tpOptionalScripts,
            this.tpOutputOptions});
            this.tabsSteps.TabStripFormatStyle.BackColor = System.Drawing.Color.White;
            this.tabsSteps.TabStripFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.tabsSteps.TabStripFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.tabsSteps.UseThemes = false;
            this.tabsSteps.TabsStateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.tabsSteps.TabsStateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.tabsSteps.TabsStateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.tabsSteps.TabsStateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.tabsSteps.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Standard;
            // 
            // tpOutputType
            // 
            this.tpOutputType.Controls.Add(this.outputType);
            this.tpOutputType.Key = "OutputType";
            this.tpOutputType.Location = new System.Drawing.Point(0, 38);
            this.tpOutputType.Name = "tpOutputType";
            this.tpOutputType.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpOutputType.Size = new System.Drawing.Size(698, 543);
            this.tpOutputType.TabStop = true;
            this.tpOutputType.Text = "Output type";
            // 
            // outputType
            // 
            this.outputType.AutoSize = true;
            this.outputType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputType.BackColor = System.Drawing.Color.White;
            this.outputType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputType.Location = new System.Drawing.Point(0, 0);
            this.outputType.Margin = new System.Windows.Forms.Padding(4);
            this.outputType.MinimumSize = new System.Drawing.Size(600, 400);
            this.outputType.Name = "outputType";
            this.outputType.NeedReload = true;
            this.outputType.Size = new System.Drawing.Size(698, 543);
            this.outputType.TabIndex = 0;
            // 
            // tpSource
            // 
            this.tpSource.AutoScroll = true;
            this.tpSource.Controls.Add(this.sourceType);
            this.tpSource.Key = "Source";
            this.tpSource.Location = new System.Drawing.Point(0, 38);
            this.tpSource.Name = "tpSource";
            this.tpSource.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpSource.PanelFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.tpSource.Size = new System.Drawing.Size(698, 543);
            this.tpSource.TabStop = true;
            this.tpSource.Text = "Source";
            // 
            // sourceType
            // 
            this.sourceType.BackColor = System.Drawing.Color.White;
            this.sourceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceType.InputFileChanged = false;
            this.sourceType.IsBack = false;
            this.sourceType.Location = new System.Drawing.Point(0, 0);
            this.sourceType.Margin = new System.Windows.Forms.Padding(4);
            this.sourceType.Name = "sourceType";
            this.sourceType.NeedReload = true;
            this.sourceType.Padding = new System.Windows.Forms.Padding(10, 3, 10, 41);
            this.sourceType.Size = new System.Drawing.Size(698, 543);
            this.sourceType.TabIndex = 0;
            // 
            // tpDatabaseProperties
            // 
            this.tpDatabaseProperties.Controls.Add(this.databaseOptions);
            this.tpDatabaseProperties.Key = "DatabaseProperties";
            this.tpDatabaseProperties.Location = new System.Drawing.Point(0, 38);
            this.tpDatabaseProperties.Name = "tpDatabaseProperties";
            this.tpDatabaseProperties.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpDatabaseProperties.Size = new System.Drawing.Size(698, 543);
            this.tpDatabaseProperties.TabStop = true;
            this.tpDatabaseProperties.Tag = "";
            this.tpDatabaseProperties.Text = "Database Properties";
            // 
            // databaseOptions
            // 
            this.databaseOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.databaseOptions.BackColor = System.Drawing.Color.White;
            this.databaseOptions.DataBase = null;
            this.databaseOptions.Location = new System.Drawing.Point(118, 26);
            this.databaseOptions.Margin = new System.Windows.Forms.Padding(0);
            this.databaseOptions.Name = "databaseOptions";
            this.databaseOptions.NeedReload = true;
            this.databaseOptions.Padding = new System.Windows.Forms.Padding(10, 3, 10, 41);
            this.databaseOptions.Size = new System.Drawing.Size(463, 497);
            this.databaseOptions.TabIndex = 0;
            // 
            // tpSQLObjects
            // 
            this.tpSQLObjects.Controls.Add(this.objectsSelection);
            this.tpSQLObjects.Key = "SQLObjects";
            this.tpSQLObjects.Location = new System.Drawing.Point(0, 38);
            this.tpSQLObjects.Name = "tpSQLObjects";
            this.tpSQLObjects.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpSQLObjects.Size = new System.Drawing.Size(698, 543);
            this.tpSQLObjects.TabStop = true;
            this.tpSQLObjects.Text = "SQL Objects";
            // 
            // objectsSelection
            // 
            this.objectsSelection.AutoSize = true;
            this.objectsSelection.BackColor = System.Drawing.Color.White;
            this.objectsSelection.Catalog = null;
            this.objectsSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectsSelection.Location = new System.Drawing.Point(0, 0);
            this.objectsSelection.Margin = new System.Windows.Forms.Padding(4);
            this.objectsSelection.Name = "objectsSelection";
            this.objectsSelection.NeedReload = true;
            this.objectsSelection.Padding = new System.Windows.Forms.Padding(10, 3, 10, 41);
            this.objectsSelection.Size = new System.Drawing.Size(698, 543);
            this.objectsSelection.TabIndex = 0;
            this.objectsSelection.OptionsChanged += new SelsaRen.Common.UI.Controls.OptionsChangedEvent(this.objectsSelection_OptionsChanged);
            // 
            // tpDependenciesAndWarnings
            // 
            this.tpDependenciesAndWarnings.Controls.Add(this.dependenciesAndSummaries);
            this.tpDependenciesAndWarnings.Key = "DependenciesAndWarnings";
            this.tpDependenciesAndWarnings.Location = new System.Drawing.Point(0, 38);
            this.tpDependenciesAndWarnings.Name = "tpDependenciesAndWarnings";
            this.tpDependenciesAndWarnings.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpDependenciesAndWarnings.Size = new System.Drawing.Size(698, 543);
            this.tpDependenciesAndWarnings.TabStop = true;
            this.tpDependenciesAndWarnings.Text = "Dependencies and Warnings";
            // 
            // dependenciesAndSummaries
            // 
            this.dependenciesAndSummaries.AutoSize = true;
            this.dependenciesAndSummaries.BackColor = System.Drawing.Color.White;
            this.dependenciesAndSummaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dependenciesAndSummaries.Location = new System.Drawing.Point(0, 0);
            this.dependenciesAndSummaries.Margin = new System.Windows.Forms.Padding(4);
            this.dependenciesAndSummaries.Name = "dependenciesAndSummaries";
            this.dependenciesAndSummaries.Padding = new System.Windows.Forms.Padding(5, 3, 5, 41);
            this.dependenciesAndSummaries.Size = new System.Drawing.Size(698, 543);
            this.dependenciesAndSummaries.TabIndex = 0;
            // 
            // tpStaticData
            // 
            this.tpStaticData.Controls.Add(this.staticData);
            this.tpStaticData.Location = new System.Drawing.Point(0, 38);
            this.tpStaticData.Name = "tpStaticData";
            this.tpStaticData.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpStaticData.Size = new System.Drawing.Size(698, 543);
            this.tpStaticData.TabStop = true;
            this.tpStaticData.Text = "Static data";
            // 
            // staticData
            // 
            this.staticData.Location = new System.Drawing.Point(10, 19);
            this.staticData.Name = "staticData";
            this.staticData.Size = new System.Drawing.Size(678, 474);
            this.staticData.TabIndex = 0;
            // 
            // tpOptionalScripts
            // 
            this.tpOptionalScripts.Controls.Add(this.optionalScripts);
            this.tpOptionalScripts.Key = "OptionalScripts";
            this.tpOptionalScripts.Location = new System.Drawing.Point(0, 38);
            this.tpOptionalScripts.Name = "tpOptionalScripts";
            this.tpOptionalScripts.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpOptionalScripts.Size = new System.Drawing.Size(698, 543);
            this.tpOptionalScripts.TabStop = true;
            this.tpOptionalScripts.Text = "Optional Scripts";
            // 
            // optionalScripts
            // 
            this.optionalScripts.AutoSize = true;
            this.optionalScripts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.optionalScripts.BackColor = System.Drawing.Color.White;
            this.optionalScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionalScripts.Location = new System.Drawing.Point(0, 0);
            this.optionalScripts.Margin = new System.Windows.Forms.Padding(0);
            this.optionalScripts.Name = "optionalScripts";
            this.optionalScripts.NeedReload = true;
            this.optionalScripts.Padding = new System.Windows.Forms.Padding(10, 3, 10, 41);
            this.optionalScripts.Size = new System.Drawing.Size(698, 543);
            this.optionalScripts.TabIndex = 0;
            // 
            // tpOutputOptions
            // 
            this.tpOutputOptions.Controls.Add(this.outputOptions);
            this.tpOutputOptions.Key = "OutputOptions";
            this.tpOutputOptions.Location = new System.Drawing.Point(0, 38);
            this.tpOutputOptions.Name = "tpOutputOptions";
            this.tpOutputOptions.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpOutputOptions.Size = new System.Drawing.Size(698, 543);
            this.tpOutputOptions.TabStop = true;
            this.tpOutputOptions.Text = "Output Options";
            // 
            // outputOptions
            // 
            this.outputOptions.BackColor = System.Drawing.Color.White;
            this.outputOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputOptions.Location = new System.Drawing.Point(0, 0);
            this.outputOptions.Margin = new System.Windows.Forms.Padding(4);
            this.outputOptions.MinimumSize = new System.Drawing.Size(0, 700);
            this.outputOptions.Name = "outputOptions";
            this.outputOptions.NeedReload = true;
            this.outputOptions.Padding = new System.Windows.Forms.Padding(10, 3, 10, 41);
            this.outputOptions.Size = new System.Drawing.Size(698, 700);
            this.outputOptions.TabIndex = 0;
            // 
            // chkShowWarningDialog
            // 
            this.chkShowWarningDialog.Checked = true;
            this.chkShowWarningDialog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowWarningDialog.ForeColor = System.Drawing.Color.Navy;
            this.chkShowWarningDialog.Location = new System.Drawing.Point(11, 32);
            this.chkShowWarningDialog.Name = "chkShowWarningDialog";
            this.chkShowWarningDialog.Size = new System.Drawing.Size(429, 20);
            this.chkShowWarningDialog.TabIndex = 0;
            this.chkShowWarningDialog.Text = "Show Warning dialog";
            // 
            // lblDefaultDirectory
            // 
            this.lblDefaultDirectory.AutoSize = true;
            this.lblDefaultDirectory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDefaultDirectory.Location = new System.Drawing.Point(11, 32);
            this.lblDefaultDirectory.Name = "lblDefaultDirectory";
            this.lblDefaultDirectory.Size = new System.Drawing.Size(89, 13);
            this.lblDefaultDirectory.TabIndex = 2;
            this.lblDefaultDirectory.Text = "Default Directory:";
            // 
            // lblDefaultScriptFileName
            // 
            this.lblDefaultScriptFileName.AutoSize = true;
            this.lblDefaultScriptFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultScriptFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDefaultScriptFileName.Location = new System.Drawing.Point(11, 59);
            this.lblDefaultScriptFileName.Name = "lblDefaultScriptFileName";
            this.lblDefaultScriptFileName.Size = new System.Drawing.Size(94, 13);
            this.lblDefaultScriptFileName.TabIndex = 13;
            this.lblDefaultScriptFileName.Text = "Default File Name:";
            this.lblDefaultScriptFileName.Visible = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(493, 30);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(14, 20);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnCancel.Location = new System.Drawing.Point(600, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnNext.Location = new System.Drawing.Point(519, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 25);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next>";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance = Janus.Windows.UI.Appearance.Office2007;
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.SplitDropDown;
            this.btnSave.ContextMenuStrip = this.cmSave;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnSave.Location = new System.Drawing.Point(3, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.btnSave.Office2007CustomColor = System.Drawing.Color.White;
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnSave.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.btnSave.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseThemes = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmSave
            // 
            this.cmSave.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem});
            this.cmSave.Name = "cmSave";
            this.cmSave.Size = new System.Drawing.Size(164, 56);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.saveToolStripMenuItem.Image = global::SelsaRen.Build.Properties.Resources.Save_small;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(163, 26);
            this.saveToolStripMenuItem.Text = "Save project";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.saveAsToolStripMenuItem.Image = global::SelsaRen.Build.Properties.Resources.Save_As_small;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(163, 26);
            this.saveAsToolStripMenuItem.Text = "Save project as...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnBack.Location = new System.Drawing.Point(438, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 25);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "<Back";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // tlpUsrBottomBar
            // 
            this.tlpUsrBottomBar.ColumnCount = 5;
            this.tlpUsrBottomBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpUsrBottomBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUsrBottomBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpUsrBottomBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpUsrBottomBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpUsrBottomBar.Controls.Add(this.btnSave, 0, 0);
            this.tlpUsrBottomBar.Controls.Add(this.btnCancel, 4, 0);
            this.tlpUsrBottomBar.Controls.Add(this.btnNext, 3, 0);
            this.tlpUsrBottomBar.Controls.Add(this.btnBack, 2, 0);
            this.tlpUsrBottomBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpUsrBottomBar.Location = new System.Drawing.Point(10, 5);
            this.tlpUsrBottomBar.Margin = new System.Windows.Forms.Padding(0);
            this.tlpUsrBottomBar.Name = "tlpUsrBottomBar";
            this.tlpUsrBottomBar.RowCount = 1;
            this.tlpUsrBottomBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUsrBottomBar.Size = new System.Drawing.Size(678, 31);
            this.tlpUsrBottomBar.TabIndex = 4;
            // 
            // BuildDatabaseForm
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(700, 630);
            this.ControlBox = true;
            this.Controls.Add(this.tabsSteps);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 630);
            this.Name = "BuildDatabaseForm";
            this.ShowHelpButton = true;
            this.ShowInTaskbar = true;
            this.Text = "Select source to build SQL Server database";
            this.Controls.SetChildIndex(this.tabsSteps, 0);
            this.Controls.SetChildIndex(this.usrBottomBar, 0);
            this.usrBottomBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabsSteps)).EndInit();
            this.tabsSteps.ResumeLayout(false);
            this.tpOutputType.ResumeLayout(false);
            this.tpOutputType.PerformLayout();
            this.tpSource.ResumeLayout(false);
            this.tpDatabaseProperties.ResumeLayout(false);
            this.tpSQLObjects.ResumeLayout(false);
            this.tpSQLObjects.PerformLayout();
            this.tpDependenciesAndWarnings.ResumeLayout(false);
            this.tpDependenciesAndWarnings.PerformLayout();
            this.tpStaticData.ResumeLayout(false);
            this.tpOptionalScripts.ResumeLayout(false);
            this.tpOptionalScripts.PerformLayout();
            this.tpOutputOptions.ResumeLayout(false);
            this.cmSave.ResumeLayout(false);
            this.tlpUsrBottomBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        /// <summary>
        /// Split drop-down button. Its context menu holds Save and Save As, and btnSave_Click
        /// decides from the click position whether to open the menu.
        /// </summary>
        private Janus.Windows.EditControls.UIButton btnSave;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds one page per step in Steps order. The constructor hides its tab headers, so only
        /// UpdatePage changes the page shown.
        /// </summary>
        private Janus.Windows.UI.Tab.UITab tabsSteps;
        private Janus.Windows.UI.Tab.UITabPage tpSource;
        private Janus.Windows.UI.Tab.UITabPage tpSQLObjects;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblDefaultDirectory;
        private System.Windows.Forms.Label lblDefaultScriptFileName;
        private Janus.Windows.EditControls.UICheckBox chkShowWarningDialog;
        private Janus.Windows.UI.Tab.UITabPage tpOptionalScripts;
        private Janus.Windows.UI.Tab.UITabPage tpDependenciesAndWarnings;
        private Janus.Windows.UI.Tab.UITabPage tpOutputOptions;
        private System.Windows.Forms.Button btnBack;
        private SourceType sourceType;
        private OptionalScripts optionalScripts;
        private OutputOptions outputOptions;
        private ObjectsSelection objectsSelection;
        private ContextMenuStrip cmSave;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private UITabPage tpDatabaseProperties;
        /// <summary>
        /// Filled by LoadOptions after each dependency analysis in btnNext_Click; ForceReload
        /// doesn't mark it.
        /// </summary>
        private DependenciesAndSummaries dependenciesAndSummaries;
        /// <summary>
        /// Five columns: Save sits in the first, the second stretches to fill the width, and Back,
        /// Next and Cancel sit in the last three on the right.
        /// </summary>
        private TableLayoutPanel tlpUsrBottomBar;
        private DatabasePropertiesOption databaseOptions;
        private UITabPage tpOutputType;
        private OutputTypeOption outputType;
        private UITabPage tpStaticData;
        /// <summary>
        /// Refreshed each time the StaticData step is shown; ForceReload doesn't mark it.
        /// </summary>
        private StaticDataPreview staticData;
		#endregion

    }
}
