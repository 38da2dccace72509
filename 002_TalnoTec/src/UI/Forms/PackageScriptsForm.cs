/*
 * Runs a three-step wizard that edits the current build project's packaging options: output type,
 * then optional scripts, then output options. Three user controls sit on a tab control whose tabs
 * are hidden, and m_currentStep decides which page UpdatePage shows. Next saves the current page
 * before moving on, while Back saves only when leaving the Scripts page. An OptionsChanged event
 * from any page sets m_needReload and marks the project dirty, and ForceReload then flags the
 * other pages to reload. Finishing hands the catalog built in LoadOptions to the main form, and
 * closing without OK asks whether to save the project.
 */
using System.Windows.Forms;

namespace SelsaRen.Build.UI.Forms
{
	/// <summary>
	/// Class to display and edit scripts parameters for generating
	/// </summary>
    internal class PackageScriptsForm : Common.Metro.MetroForm
	{
		#region Constants

	    /// <summary>
	    /// Help topic paths chosen in ShowHelp by the project's output type; the single-script
	    /// topic serves both the TSQL and the Database outputs.
	    /// </summary>
	    private const string HELP_PACKAGE_SCRIPT = "Other/Consolidate_scripts_into_a_single_script.htm";
		private const string HELP_PACKAGE_CS_PROJECT = "Other/Package_scripts_into_C__project.htm";
		private const string HELP_PACKAGE_NET_EXE = "Other/Package_scripts_into_.NET_executable_file.htm";

        #endregion

		#region Enumerations

		/// <summary>
		/// Wizard pages in display order: Next moves down this list and Back moves up, and
		/// UpdatePage maps each value to one tab page.
		/// </summary>
		private enum Steps
		{
			OutputType,
			Scripts,
			OutputOptions
		}

		#endregion
		
		#region Fields

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnNext;
        private Janus.Windows.EditControls.UIButton btnSave;
		private System.ComponentModel.IContainer components;
		private readonly System.Drawing.SizeF m_defaultDimesion=new System.Drawing.SizeF(6F,13F);
		/// <summary>
		/// Built from the project in LoadOptions and assigned to MainForm.Instance.Catalog only
		/// when the wizard finishes.
		/// </summary>
		private Core.Catalog m_catalog;
		private Janus.Windows.UI.Tab.UITab tabsSteps;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label lblDefaultDirectory;
		private System.Windows.Forms.Label lblDefaultScriptFileName;
		private Janus.Windows.EditControls.UICheckBox chkShowWarningDialog;
		private Janus.Windows.UI.Tab.UITabPage tpScripts;
		private Janus.Windows.UI.Tab.UITabPage tpOutputOptions;
		/// <summary>
		/// LoadOptions replaces this initial value before the first UpdatePage.
		/// </summary>
		private Steps m_currentStep=Steps.Scripts;
		private System.Windows.Forms.Button btnBack;
        private SelsaRen.Build.UI.Controls.OptionalScripts scripts;
        private SelsaRen.Build.UI.Controls.OutputOptions outputOptions;
        private System.Windows.Forms.ContextMenuStrip cmSave;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tlpUsrBottom;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Janus.Windows.UI.Tab.UITabPage tpOutputType;
        private Controls.OutputTypeOption outputType;
		/// <summary>
		/// Set by any page's OptionsChanged event and cleared by ForceReload, so the pages are
		/// flagged at most once for each batch of edits.
		/// </summary>
		private bool m_needReload;
		/// <summary>
		/// True when the project already had an output type on load; the wizard then starts at
		/// Scripts with Back hidden there, so the OutputType page cannot be reached.
		/// </summary>
		private bool m_outputTypePredefined;
		
		#endregion
		
		#region Constructor
		/// <summary>
		/// Tabs are hidden because navigation runs only through Next and Back; all three pages
		/// report edits to the same handler.
		/// </summary>
		internal PackageScriptsForm()
		{
			InitializeComponent();

            tabsSteps.ShowTabs = false;
            outputType.OptionsChanged += OptionsChanged;
            scripts.OptionsChanged += OptionsChanged;
			outputOptions.OptionsChanged += OptionsChanged;
		}
		#endregion

		#region Override methods

		/// <summary>
		/// btnNext is not captioned here; UpdatePage sets its text for the Scripts and
		/// OutputOptions steps.
		/// </summary>
		protected override void ApplyUILanguage()
		{
			base.ApplyUILanguage();
		    btnCancel.Text = Properties.GuiStrings.Cancel;
		    btnSave.Text = Properties.GuiStrings.SaveCaption;
		    btnBack.Text = Properties.GuiStrings.BackCaption;
		    saveToolStripMenuItem.Text = Properties.GuiStrings.SaveProject;
		    saveAsToolStripMenuItem.Text = Properties.GuiStrings.SaveProjectAs3dts;
		}

		/// <summary>
		/// Link to the current project
		/// </summary>
		public Core.BuildProject Project
		{get{return MainForm.Instance.Project;}}

		/// <summary>
		/// OnLoad actions
		/// </summary>
		/// <param name="e">Event args</param>
		override protected void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			if(!this.DesignMode)
			{
				// LoadOptions must run first, because it chooses m_currentStep, which UpdatePage
				// reads.
				LoadOptions();
				UpdatePage();
			}
		}

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
        }

        /// <summary>
        /// Virtual method to make help.
        /// </summary>
        /// <param name="hevent">Help event args</param>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // Help is shown only if no earlier handler served it, and the event is marked handled
            // before the base call sees it.
            if (!hevent.Handled)
            {
                this.ShowHelp();
                hevent.Handled = true;
            }
            base.OnHelpRequested(hevent);
        }

		/// <summary>
		/// OnHelpButtonClicked actions
		/// </summary>
		/// <param name="e">Event parameter</param>
		protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
		{
			base.OnHelpButtonClicked(e);
			// Setting Cancel keeps the form from entering the standard help-button mode after the
			// topic is shown.
			if(!e.Cancel)
			{
                ShowHelp();
				e.Cancel=true;
			}
		}

		/// <summary>
		/// OnClosing actions
		/// </summary>
		/// <param name="e">Event args</param>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			// Every close other than OK, including the Cancel button and the window's close box,
			// goes through the save prompt.
			if(this.DialogResult!=DialogResult.OK)
				this.Cancel();
		}

		/// <summary>
		/// A failing message box counts as No. Cancel resets DialogResult to None and returns; Yes
		/// with a clean project returns before DialogResult is set; No, or Yes after saving, ends
		/// with Abort.
		/// </summary>
		private void Cancel()
		{
			System.Windows.Forms.DialogResult dlg;
			try
			{
				dlg=Common.UI.Forms.MetroMessage.Question(Properties.GuiStrings.DoYouWantToSaveProject,MessageBoxButtons.YesNoCancel);
			}
			catch(System.Exception)
			{
				dlg=System.Windows.Forms.DialogResult.No;
			}

			if(dlg.Equals(System.Windows.Forms.DialogResult.Cancel))
			{
				this.DialogResult=DialogResult.None;
				return;
			}
			if(dlg.Equals(System.Windows.Forms.DialogResult.Yes))
			{
				if(!this.Project.IsDirty)
					return;
				// checkOptions true reaches SaveOptions as silentMode, so page errors are not
				// shown during this save.
				this.DoSave(false,true);
			}
			this.DialogResult=System.Windows.Forms.DialogResult.Abort;
		}

	    /// <summary>
	    /// Any output type other than the four checked, such as Unknown, opens no topic.
	    /// </summary>
	    private void ShowHelp()
	    {
	        if (this.Project.Options.OutputType.Equals(Core.Enums.OutputType.CSProject))
	        {
	            SelsaRen.Common.Metro.ProductHelp.ShowHelp(HELP_PACKAGE_CS_PROJECT, "");
	        }
	        else if (this.Project.Options.OutputType.Equals(Core.Enums.OutputType.NETExecutable))
	        {
	            SelsaRen.Common.Metro.ProductHelp.ShowHelp(HELP_PACKAGE_NET_EXE, "");
	        }
	        else if (this.Project.Options.OutputType.Equals(Core.Enums.OutputType.TSQL))
	        {
                SelsaRen.Common.Metro.ProductHelp.ShowHelp(HELP_PACKAGE_SCRIPT, "");
	        }
	        else if (this.Project.Options.OutputType.Equals(Core.Enums.OutputType.Database))
	        {
                SelsaRen.Common.Metro.ProductHelp.ShowHelp(HELP_PACKAGE_SCRIPT, "");
	        }
	    }
		#endregion
        
		#region Options
		/// <summary>
		/// Loads Options
		/// </summary>
		public void LoadOptions()
		{
            scripts.LoadOptions();
			this.m_catalog=new SelsaRen.Build.Core.Catalog();
			this.m_catalog.Init(this.Project);
			// With no output type chosen yet, the wizard starts on the OutputType page; otherwise
			// it skips straight to Scripts.
			if(this.Project.Options.OutputType.Equals(Core.Enums.OutputType.Unknown))
			{
				m_currentStep=Steps.OutputType;
				this.m_outputTypePredefined=false;
			}
			else
			{
				m_currentStep=Steps.Scripts;
				this.m_outputTypePredefined = true;
			}			
		}

		/// <summary>
		/// Save scripts options
		/// </summary>
		/// <param name="silentMode">Don't show error message</param>
		/// <returns>Success of operation</returns>
		private bool SaveOptions(bool silentMode)
		{
			// Each page's SaveOptions can stop the chain by returning false. Output options are
			// saved only while their page is current, so saving from an earlier step leaves them
			// untouched.
			if(!this.Project.IsExists)
				this.Project.IsExists=true;

            if (!outputType.SaveOptions(silentMode))
				return false;
            if (!scripts.SaveOptions(silentMode))
				return false;
			if(this.m_currentStep.Equals(Steps.OutputOptions))
				if(!this.outputOptions.SaveOptions(silentMode))
					return false;

			return true;
		}
		#endregion

		#region ChangeStep
		/// <summary>
		/// Each branch loads its page, selects its tab and sets the title and the Back and Next
		/// buttons. For example, with an output type already set, the Scripts page opens with Back
		/// hidden.
		/// </summary>
		private void UpdatePage()
		{
            if (this.m_currentStep == Steps.OutputType)
            {
                this.Text = Properties.GuiStrings.OutputType;
                outputType.LoadOptions();
                this.tpOutputType.Selected = true;
                this.btnBack.Visible = this.btnBack.Enabled = false;
                this.btnNext.Focus();
                this.btnNext.TabIndex = 0;
            }
            else if (this.m_currentStep == Steps.Scripts)
            {
                this.Text = Properties.GuiStrings.AddSQLScriptFilesToPackageHeader;
                // Forces the scripts page to reread the project each time it is shown, for example
                // after Back from OutputOptions.
                scripts.NeedReload = true;
                scripts.LoadOptions();
                this.btnBack.Visible = this.btnBack.Enabled = !this.m_outputTypePredefined;
                this.tpScripts.Selected = true;
                this.btnNext.Text = Properties.GuiStrings.NextCaption;
            }
            else if (this.m_currentStep == Steps.OutputOptions)
            {
                this.Text = Properties.GuiStrings.CustomizeOutputOptionsHeader;
                this.outputOptions.LoadOptions();
                this.tpOutputOptions.Selected = true;
                this.btnBack.Visible = this.btnBack.Enabled = true;
                this.btnNext.Text = Properties.GuiStrings.Finish;
            }
		}
		#endregion

		#region Buttons events
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
		}

        /// <summary>
        /// Each step saves its page with errors shown and returns on failure, keeping the user on
        /// that page. The last step also runs the save prompt and MakeFinish, then sets OK, which
        /// closes the dialog without the prompt in OnClosing.
        /// </summary>
        private void ButtonNextClick(object sender, System.EventArgs e)
		{
			if(this.m_currentStep.Equals(Steps.OutputType))
			{
                if (!outputType.SaveOptions(false))
					return;
				ForceReload(this.outputType);
				this.m_currentStep=Steps.Scripts;
			}
			else if(this.m_currentStep.Equals(Steps.Scripts))
			{
				if(!scripts.SaveOptions(false))
					return;

		        scripts.NeedReload = true;
		        // Both checks run after the save: every listed file must exist and at least one
		        // script must be selected before OutputOptions is reached.
		        if (!scripts.CheckFilePaths())
		        {
		            Common.UI.Forms.MetroMessage.Message(
		                Properties.GuiStrings.PackageScriptsForm_WarningNonExistentScripts, MessageBoxButtons.OK,
		                MessageBoxIcon.Asterisk);
		            return;
		        }

		        if (this.Project.Options.OptionalScripts.Count == 0)
				{
					Common.UI.Forms.MetroMessage.Warning(Properties.GuiStrings.PleaseSelectScriptFilesPackage,MessageBoxButtons.OK);
					return;
				}
				ForceReload(this.scripts);
				m_currentStep=Steps.OutputOptions;
			}
			else 
			{
				if(!this.outputOptions.SaveOptions(false))
					return;
				if(!CheckAndSaveProject())
					return;
				this.MakeFinish();

				this.DialogResult=DialogResult.OK;
				return;
			}
			UpdatePage();
		}

		/// <summary>
		/// Cancel stops the finish. Yes saves with silentMode false, so page errors are shown. No
		/// continues without saving.
		/// </summary>
		private bool CheckAndSaveProject()
		{
			System.Windows.Forms.DialogResult promptResult=this.Project.PromptSaveChanges();
			if(promptResult.Equals(DialogResult.Cancel))
				return false;
			if(promptResult.Equals(DialogResult.Yes))
				DoSave(false,false);
			return true;
		}

		/// <summary>
		/// Does nothing unless a page has reported a change since the last call. Otherwise it flags
		/// every page except exceptControl. For example, after an edit on scripts followed by Next,
		/// outputType and outputOptions reload while scripts keeps its state.
		/// </summary>
		private void ForceReload(System.Windows.Forms.UserControl exceptControl)
		{
            if (!this.m_needReload)
                return;
            if (!this.outputType.Equals(exceptControl))
            {
                this.outputType.NeedReload = true;
            }
            if (!this.scripts.Equals(exceptControl))
            {
                this.scripts.NeedReload = true;
            }
            if (!this.outputOptions.Equals(exceptControl))
            {
                this.outputOptions.NeedReload = true;
            }
            this.m_needReload = false;
		}

		/// <summary>
		/// Leaving Scripts saves silently and ignores the result, so Back never blocks. Leaving
		/// OutputOptions neither saves nor calls ForceReload. On OutputType, Back is hidden, so the
		/// step does not change.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
            if (m_currentStep.Equals(Steps.Scripts))
			{
				scripts.SaveOptions(true);
				ForceReload(this.scripts);
				m_currentStep=Steps.OutputType;
			}
			else if(m_currentStep.Equals(Steps.OutputOptions))
			{
				m_currentStep=Steps.Scripts;
			}
			UpdatePage();		
		}
		#endregion

		#region Save and Open project
	    /// <summary>
	    /// Adds the project's FileName to the main form's recent-files list whenever the project
	    /// raises FileSave.
	    /// </summary>
	    private void ProjectFileSave(string filename)
	    {
	        MainForm.Instance.AddFileToRecent(Project.FileName);
	    }
		/// <summary>
		/// checkOptions is passed to SaveOptions as silentMode, and the project is written whatever
		/// SaveOptions returns. The FileSave handler is attached only for this call and removed in
		/// finally, so subscriptions never stack, even when saving throws.
		/// </summary>
		private void DoSave(bool saveAs, bool checkOptions)
		{									
	        try
	        {
				SaveOptions(checkOptions);
	            Project.FileSave += ProjectFileSave;
				if(saveAs)
					Project.SaveAs();
				else
					Project.Save();
			}
			finally
			{
                Project.FileSave -= ProjectFileSave;
			}
		}

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Cursor.Position is in screen coordinates and is converted to btnSave's client space.
            // A click within the left 60 pixels saves directly; at x = 70 the cmSave menu opens
            // below the button instead.
            System.Drawing.Point position = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
            if (btnSave.PointToClient(position).X < 60)
            {
                DoSave(false, true);
            }
            else
            {
                this.cmSave.Show(this.btnSave, new System.Drawing.Point(0, this.btnSave.Height));
            }
        }
        #endregion
        #region OnChange
        private void SourceTypeOptionsChanged()
		{
			// Clears the catalog's Loaded flag only when LoadOptions has already created the
			// catalog.
			if(this.m_catalog!=null)
				this.m_catalog.Loaded=false;
		}

		private void OptionsChanged()
		{
			// Shared by all three pages: it marks the project dirty and arms the next ForceReload.
			this.m_needReload=true;
			this.Project.IsDirty=true;
		}
		#endregion

		#region Finish
		/// <summary>
		/// finalize options
		/// </summary>
		public void MakeFinish()
		{
			// Publishes the catalog built in LoadOptions.
			MainForm.Instance.Catalog=this.m_catalog;
		}
		#endregion

		
        private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DoSave(false, true);
        }

        private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DoSave(true, true);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// components owns cmSave, so disposing it also disposes the menu.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places each wizard control on its own tab page and puts Save, Back, Next and Cancel in
		/// the bottom bar's table. btnNext is the AcceptButton, and btnCancel is the CancelButton
		/// with a DialogResult of Cancel, so it closes through the prompt in OnClosing.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tabsSteps = new Janus.Windows.UI.Tab.UITab();
            this.tpOutputType = new Janus.Windows.UI.Tab.UITabPage();
            this.outputType = new SelsaRen.Build.UI.Controls.OutputTypeOption();
            this.tpScripts = new Janus.Windows.UI.Tab.UITabPage();
            this.scripts = new SelsaRen.Build.UI.Controls.OptionalScripts();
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
            this.tlpUsrBottom = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.usrBottomBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabsSteps)).BeginInit();
            this.tabsSteps.SuspendLayout();
            this.tpOutputType.SuspendLayout();
            this.tpScripts.SuspendLayout();
            this.tpOutputOptions.SuspendLayout();
            this.cmSave.SuspendLayout();
            this.tlpUsrBottom.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // usrBottomBar
            // 
            this.usrBottomBar.Controls.Add(this.tlpUsrBottom);
            this.usrBottomBar.Location = new System.Drawing.Point(1, 658);
            this.usrBottomBar.Size = new System.Drawing.Size(698, 41);
            // 
            // tabsSteps
            // 
            this.tabsSteps.BackColor = System.Drawing.Color.White;
            this.tabsSteps.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabsSteps.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.tabsSteps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.tabsSteps.Location = new System.Drawing.Point(3, 3);
            this.tabsSteps.MultiLine = true;
            this.tabsSteps.Name = "tabsSteps";
            this.tabsSteps.PageBorder = Janus.Windows.UI.Tab.PageBorder.Bottom;
            this.tabsSteps.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tabsSteps.Size = new System.Drawing.Size(692, 504);
            this.tabsSteps.TabDisplay = Janus.Windows.UI.Tab.TabDisplay.Text;
            this.tabsSteps.TabIndex = 0;
            this.tabsSteps.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpOutputType,
            this.tpScripts,
            this.tpOutputOptions});
            this.tabsSteps.TabsStateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.tabsSteps.TabsStateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.tabsSteps.TabsStateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.tabsSteps.TabsStateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.tabsSteps.TabStripFormatStyle.BackColor = System.Drawing.Color.White;
            this.tabsSteps.TabStripFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.None;
            this.tabsSteps.TabStripFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.tabsSteps.UseThemes = false;
            this.tabsSteps.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Standard;
            // 
            // tpOutputType
            // 
            this.tpOutputType.Controls.Add(this.outputType);
            this.tpOutputType.Key = "OutputType";
            this.tpOutputType.Location = new System.Drawing.Point(0, 20);
            this.tpOutputType.Name = "tpOutputType";
            this.tpOutputType.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpOutputType.Size = new System.Drawing.Size(692, 484);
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
            this.outputType.MinimumSize = new System.Drawing.Size(600, 400);
            this.outputType.Name = "outputType";
            this.outputType.NeedReload = true;
            this.outputType.Size = new System.Drawing.Size(692, 484);
            this.outputType.TabIndex = 0;
            // 
            // tpScripts
            // 
            this.tpScripts.Controls.Add(this.scripts);
            this.tpScripts.Key = "OptionalScripts";
            this.tpScripts.Location = new System.Drawing.Point(0, 20);
            this.tpScripts.Name = "tpScripts";
            this.tpScripts.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpScripts.Size = new System.Drawing.Size(692, 484);
            this.tpScripts.TabStop = true;
            this.tpScripts.Text = "Scripts";
            // 
            // scripts
            // 
            this.scripts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.scripts.BackColor = System.Drawing.Color.White;
            this.scripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scripts.Location = new System.Drawing.Point(0, 0);
            this.scripts.Margin = new System.Windows.Forms.Padding(0);
            this.scripts.Name = "scripts";
            this.scripts.NeedReload = true;
            this.scripts.Padding = new System.Windows.Forms.Padding(10, 3, 10, 0);
            this.scripts.Size = new System.Drawing.Size(692, 484);
            this.scripts.TabIndex = 0;
            // 
            // tpOutputOptions
            // 
            this.tpOutputOptions.Controls.Add(this.outputOptions);
            this.tpOutputOptions.Key = "OutputOptions";
            this.tpOutputOptions.Location = new System.Drawing.Point(0, 20);
            this.tpOutputOptions.Name = "tpOutputOptions";
            this.tpOutputOptions.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tpOutputOptions.Size = new System.Drawing.Size(692, 484);
            this.tpOutputOptions.TabStop = true;
            this.tpOutputOptions.Text = "Output Options";
            // 
            // outputOptions
            // 
            this.outputOptions.BackColor = System.Drawing.Color.White;
            this.outputOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputOptions.Location = new System.Drawing.Point(0, 0);
            this.outputOptions.Name = "outputOptions";
            this.outputOptions.NeedReload = true;
            this.outputOptions.Padding = new System.Windows.Forms.Padding(10, 3, 10, 10);
            this.outputOptions.Size = new System.Drawing.Size(692, 484);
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
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnNext.Location = new System.Drawing.Point(519, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 25);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.ButtonNextClick);
            // 
            // btnSave
            // 
            this.btnSave.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Split;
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
            this.cmSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem});
            this.cmSave.Name = "cmSave";
            this.cmSave.Size = new System.Drawing.Size(160, 48);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.saveToolStripMenuItem.Image = global::SelsaRen.Build.Properties.Resources.Save_small;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.saveToolStripMenuItem.Text = "Save project";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.saveAsToolStripMenuItem.Image = global::SelsaRen.Build.Properties.Resources.Save_As_small;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.saveAsToolStripMenuItem.Text = "Save project as...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnBack.Location = new System.Drawing.Point(438, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 25);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // tlpUsrBottom
            // 
            this.tlpUsrBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpUsrBottom.ColumnCount = 5;
            this.tlpUsrBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpUsrBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUsrBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpUsrBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpUsrBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpUsrBottom.Controls.Add(this.btnCancel, 4, 0);
            this.tlpUsrBottom.Controls.Add(this.btnNext, 3, 0);
            this.tlpUsrBottom.Controls.Add(this.btnBack, 2, 0);
            this.tlpUsrBottom.Controls.Add(this.btnSave, 0, 0);
            this.tlpUsrBottom.Location = new System.Drawing.Point(10, 5);
            this.tlpUsrBottom.Name = "tlpUsrBottom";
            this.tlpUsrBottom.RowCount = 1;
            this.tlpUsrBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUsrBottom.Size = new System.Drawing.Size(678, 31);
            this.tlpUsrBottom.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tabsSteps, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(1, 48);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(698, 610);
            this.tlpMain.TabIndex = 11;
            // 
            // PackageScriptsForm
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(700, 700);
            this.Controls.Add(this.tlpMain);
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 700);
            this.Name = "PackageScriptsForm";
            this.ShowHelpButton = true;
            this.Text = "Build Database - *";
            this.Controls.SetChildIndex(this.usrBottomBar, 0);
            this.Controls.SetChildIndex(this.tlpMain, 0);
            this.usrBottomBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabsSteps)).EndInit();
            this.tabsSteps.ResumeLayout(false);
            this.tpOutputType.ResumeLayout(false);
            this.tpOutputType.PerformLayout();
            this.tpScripts.ResumeLayout(false);
            this.tpOutputOptions.ResumeLayout(false);
            this.cmSave.ResumeLayout(false);
            this.tlpUsrBottom.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
