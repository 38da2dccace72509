using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Controls.BatchOptions;
using SelsaRen.Common.UI.Classes;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Build.UI.Controls.Output
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;

    /// <summary>
    /// Last wizard page: what the chosen output type needs. A T-SQL script: the script file and whether to open it in
    /// the editor; a database: whether to save a copy of the executed script; both: the header. A C# solution or an
    /// executable installer: the package options.
    /// </summary>
    public class OutputOptions : XtraUserControl
    {
        #region Fields

        private const string SQL_FILTER = "SQL script file (*.sql)|*.sql";

        private System.Windows.Forms.TableLayoutPanel tlpScript;
        private LabelControl lblFile;
        private ButtonEdit beFile;
        private CheckEdit ceOpenInEditor;
        private CheckEdit ceSaveCopy;
        private HeaderOptions headerOptions;
        private ExeOptions exeOptions;
        private SolutionOptions solutionOptions;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public OutputOptions()
        {
            InitializeComponent();
            ceOpenInEditor.Text = GuiStrings.OpenScriptInEditor;
            ceSaveCopy.Text = GuiStrings.SaveACopyOfScript;
            lblFile.Text = GuiStrings.FilePath2dts;
            Instance = this;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the output options page of the open wizard
        /// </summary>
        public static OutputOptions Instance { get; private set; }

        /// <summary>
        /// Gets the package information of the package options shown (the installer's or the solution's)
        /// </summary>
        public PackageInformationOptions PackageInformations
        {
            get
            {
                Control page = Project.Options.OutputType == OutputType.NETExecutable ? (Control)exeOptions : solutionOptions;
                return (PackageInformationOptions)page.Controls.Find("packageInformationOptions", true)[0];
            }
        }

        /// <summary>
        /// Gets the header options
        /// </summary>
        public HeaderOptions HeaderOptions
        {
            get { return headerOptions; }
        }

        private Core.BuildProject Project
        {
            get { return MainForm.Instance.Project; }
        }

        /// <summary>
        /// Tells whether the script is written to the file shown: a T-SQL script not opened in the editor, a copy
        /// of the database script
        /// </summary>
        private bool WritesFile
        {
            get { return Project.Options.OutputType == OutputType.TSQL ? !ceOpenInEditor.Checked : ceSaveCopy.Checked; }
        }

        /// <summary>
        /// Gets the folder of the script file
        /// </summary>
        private string FileFolder
        {
            get { return FilePart(Path.GetDirectoryName); }
        }

        /// <summary>
        /// Gets the name of the script file
        /// </summary>
        private string ScriptFileName
        {
            get { return FilePart(Path.GetFileName); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the options of the project's output type
        /// </summary>
        public void UpdateUi()
        {
            OutputType type = Project.Options.OutputType;
            tlpScript.Visible = type == OutputType.TSQL || type == OutputType.Database;
            exeOptions.Visible = type == OutputType.NETExecutable;
            solutionOptions.Visible = type == OutputType.CSProject;

            ceOpenInEditor.Visible = type == OutputType.TSQL;
            ceOpenInEditor.Checked = Project.Options.OpenInEditor;
            ceSaveCopy.Visible = type == OutputType.Database;
            ceSaveCopy.Checked = Project.Options.OutputSaveScriptCopy;
            beFile.Text = type == OutputType.Database && !string.IsNullOrEmpty(Project.Options.OutputScript)
                ? Project.Options.OutputScript : Project.Options.OutputFilePath;
            UpdateEnabled();
        }

        /// <summary>
        /// Saves the options shown to the project
        /// </summary>
        /// <param name="silentMode">True to save without telling the user of a wrong script path</param>
        /// <returns>False if the script path is wrong (nothing is saved then)</returns>
        public bool SaveOptions(bool silentMode)
        {
            switch (Project.Options.OutputType)
            {
                case OutputType.TSQL:
                case OutputType.Database:
                    bool isTSQL = Project.Options.OutputType == OutputType.TSQL;
                    if (WritesFile && !Directory.Exists(FileFolder))
                    {
                        if (!silentMode)
                        {
                            MetroMessage.Info(this, string.Format(GuiStrings.OutputActionOptions_WarningWrongOutputDirectory,
                                GuiStrings.OutputActionOptions_FieldFilePath));
                        }
                        return false;
                    }

                    Project.Options.OpenInEditor = isTSQL && ceOpenInEditor.Checked;
                    Project.Options.OutputSaveScriptCopy = !isTSQL && ceSaveCopy.Checked;
                    Project.Options.OutputScript = Project.Options.OutputSaveScriptCopy ? beFile.Text : string.Empty;
                    if (isTSQL)
                    {
                        Project.Options.OutputFilePath = beFile.Text;
                    }
                    break;
                case OutputType.NETExecutable:
                    exeOptions.SaveOptions();
                    break;
                case OutputType.CSProject:
                    solutionOptions.SaveOptions();
                    break;
            }
            return true;
        }

        private void UpdateEnabled()
        {
            beFile.Enabled = WritesFile;
        }

        /// <summary>
        /// Gets a part of the script path shown, empty for no path or a path with characters not allowed in paths
        /// </summary>
        /// <param name="part">Path.GetDirectoryName or Path.GetFileName</param>
        /// <returns>The part</returns>
        private string FilePart(Func<string, string> part)
        {
            try
            {
                return string.IsNullOrEmpty(beFile.Text) ? string.Empty : part(beFile.Text);
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }

        #endregion

        #region Event handlers

        private void beFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string path = DialogHelper.ShowSaveFileDialog(this, GuiStrings.SaveScriptToFile, SQL_FILTER,
                ScriptFileName, FileFolder);
            if (!string.IsNullOrEmpty(path))
            {
                beFile.Text = path;
            }
        }

        private void Check_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpScript = new System.Windows.Forms.TableLayoutPanel();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.beFile = new DevExpress.XtraEditors.ButtonEdit();
            this.ceOpenInEditor = new DevExpress.XtraEditors.CheckEdit();
            this.ceSaveCopy = new DevExpress.XtraEditors.CheckEdit();
            this.headerOptions = new SelsaRen.Build.UI.Controls.Output.HeaderOptions();
            this.exeOptions = new SelsaRen.Build.UI.Controls.BatchOptions.ExeOptions();
            this.solutionOptions = new SelsaRen.Build.UI.Controls.BatchOptions.SolutionOptions();
            this.tlpScript.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpScript
            // 
            this.tlpScript.ColumnCount = 2;
            this.tlpScript.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpScript.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpScript.Controls.Add(this.ceOpenInEditor, 0, 0);
            this.tlpScript.Controls.Add(this.ceSaveCopy, 0, 1);
            this.tlpScript.Controls.Add(this.lblFile, 0, 2);
            this.tlpScript.Controls.Add(this.beFile, 1, 2);
            this.tlpScript.Controls.Add(this.headerOptions, 0, 3);
            this.tlpScript.SetColumnSpan(this.ceOpenInEditor, 2);
            this.tlpScript.SetColumnSpan(this.ceSaveCopy, 2);
            this.tlpScript.SetColumnSpan(this.headerOptions, 2);
            this.tlpScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpScript.Name = "tlpScript";
            this.tlpScript.RowCount = 4;
            // 
            // ceOpenInEditor
            // 
            this.ceOpenInEditor.Name = "ceOpenInEditor";
            this.ceOpenInEditor.Size = new System.Drawing.Size(250, 20);
            this.ceOpenInEditor.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // ceSaveCopy
            // 
            this.ceSaveCopy.Name = "ceSaveCopy";
            this.ceSaveCopy.Size = new System.Drawing.Size(250, 20);
            this.ceSaveCopy.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // lblFile
            // 
            this.lblFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFile.Name = "lblFile";
            // 
            // beFile
            // 
            this.beFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beFile.Name = "beFile";
            this.beFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.beFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beFile_ButtonClick);
            // 
            // headerOptions
            // 
            this.headerOptions.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.headerOptions.Name = "headerOptions";
            this.headerOptions.Size = new System.Drawing.Size(400, 153);
            // 
            // exeOptions
            // 
            this.exeOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exeOptions.Name = "exeOptions";
            this.exeOptions.Visible = false;
            // 
            // solutionOptions
            // 
            this.solutionOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.solutionOptions.Name = "solutionOptions";
            this.solutionOptions.Visible = false;
            // 
            // OutputOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpScript);
            this.Controls.Add(this.exeOptions);
            this.Controls.Add(this.solutionOptions);
            this.Name = "OutputOptions";
            this.Size = new System.Drawing.Size(611, 404);
            this.tlpScript.ResumeLayout(false);
            this.tlpScript.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
