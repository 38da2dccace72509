using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DevExpress.XtraEditors;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;
using SelsaRen.Common.SC;
using SelsaRen.Common.UI.Classes;

namespace SelsaRen.Build.UI.Forms
{
    /// <summary>
    /// Saves the command line that runs the current project as a batch file
    /// </summary>
    public class SaveAsBatchForm : XtraForm
    {
        #region Fields

        private const string SERVER_DEFAULT = "{server default}";
        private const string BATCH_FILTER = "Batch file (*.bat)|*.bat|Command file (*.cmd)|*.cmd";

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private LabelControl lblCommandLine;
        private System.Windows.Forms.TextBox txtCommandLine;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SaveAsBatchForm()
        {
            InitializeComponent();
            txtCommandLine.Text = GetCommandLine(MainForm.Instance.Project, Assembly.GetExecutingAssembly().Location);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the command line that runs a project with the switches of <see cref="Console.BuildSwitches"/>
        /// </summary>
        /// <param name="project">The project</param>
        /// <param name="exePath">Path of SelsaRen.Build.exe</param>
        /// <returns>Command line</returns>
        public static string GetCommandLine(BuildProject project, string exePath)
        {
            ProjectOptions options = project.Options;
            List<string> args = new List<string> { Quote(exePath) };

            if (project.IsExists)
            {
                AddSwitch(args, "pr", project.FileName);
            }
            args.Add("/pt:" + (project.ProjectType == ProjectType.UpdateDatabase ? "udb"
                : project.ProjectType == ProjectType.PackageScripts ? "cs" : "bdb"));

            if (project.ProjectType == ProjectType.PackageScripts)
            {
                AddSwitch(args, "sn", options.SourcePath);
            }
            else
            {
                switch (options.SourceType)
                {
                    case DataSourceType.ScriptFile:
                        args.Add("/st:s");
                        AddSwitch(args, "sn", options.SourcePath);
                        break;
                    case DataSourceType.ScriptsFolder:
                        args.Add("/st:sf");
                        AddSwitch(args, "sn", options.ScriptFolderPath);
                        break;
                    case DataSourceType.Snapshot:
                        args.Add("/st:sn");
                        AddSwitch(args, "sn", options.SnapshotPath);
                        break;
                    case DataSourceType.SourceControl:
                        args.Add("/st:sc");
                        AddSourceControlSwitches(args, options.SourceControlConnection);
                        break;
                }
            }

            switch (options.OutputType)
            {
                case OutputType.TSQL:
                    args.Add("/ot:s");
                    AddSwitch(args, "on", options.OutputFilePath);
                    break;
                case OutputType.CSProject:
                    args.Add("/ot:cs");
                    AddSwitch(args, "on", PackagePath(options, options.NetName, ".sln"));
                    break;
                case OutputType.NETExecutable:
                    args.Add("/ot:ei");
                    AddSwitch(args, "on", PackagePath(options, options.NetExeName, ".exe"));
                    break;
                default:
                    args.Add("/ot:db");
                    break;
            }
            args.Add("/oat:" + (options.OutputActionType == OutputActionType.Create ? "create" : "create_execute"));

            AddSwitch(args, "s", options.DatabaseConnection.ServerName);
            AddSwitch(args, "d", options.PackDatabaseName);
            if (!options.DatabaseConnection.TrustedConnection)
            {
                AddSwitch(args, "u", options.DatabaseConnection.Login);
                AddSwitch(args, "p", options.DatabaseConnection.Password);
            }

            if (project.ProjectType != ProjectType.PackageScripts)
            {
                options.OptionalScripts.ForEach(script => AddSwitch(args, "postfp", script));
            }

            if (project.ProjectType == ProjectType.BuildDatabase)
            {
                if (options.IncludeStaticData)
                {
                    args.Add("/isd");
                }
                if (options.PackDatabaseCompatibility != DatabaseCompatibilityLevel.None)
                {
                    args.Add("/cl:" + options.PackDatabaseCompatibility);
                }
                AddDatabaseSwitch(args, "dbc", options.PackCollate);
                AddDatabaseSwitch(args, "dbd", options.PackDatabaseLocation);
                AddDatabaseSwitch(args, "dbld", options.PackLogLocation);
                args.Add("/dbrv:" + options.PackRecoveryMode);
                AddSwitch(args, "dbs", options.PackDatabaseSize + " " + options.PackDatabaseSizeUnit);
                if (options.DropIfExists)
                {
                    args.Add("/die");
                }
            }

            return string.Join(" ", args);
        }

        /// <summary>
        /// Gets the path chosen for the solution or installer, or else one named after the database in the output folder
        /// </summary>
        private static string PackagePath(ProjectOptions options, string chosen, string extension)
        {
            return string.IsNullOrEmpty(chosen) ? Path.Combine(GuiOptions.Instance.OutputFolder, options.PackDatabaseName + extension) : chosen;
        }

        private static void AddSourceControlSwitches(List<string> args, ScConnectionInfo connection)
        {
            string type = connection.SourceControlType;
            AddSwitch(args, "sct", type.ToLowerInvariant().Replace(" ", string.Empty));
            if (type == "Git" || type == "Mercurial" || type == "Subversion")
            {
                AddSwitch(args, "scr", connection.Server + "/" + connection.Repository);
            }
            else
            {
                AddSwitch(args, "scs", connection.Server);
                AddSwitch(args, "scr", connection.Depot);
            }
            if (type == "Git")
            {
                AddSwitch(args, "scb", connection.Branch);
            }
            AddSwitch(args, "scj", connection.ProjectPath);
            AddSwitch(args, "scl", connection.Label);
            AddSwitch(args, "scu", connection.UserName);
            AddSwitch(args, "scp", connection.Password);
            AddSwitch(args, "scf", connection.WorkingFolder);
        }

        /// <summary>
        /// Adds /name:"value" when there is a value
        /// </summary>
        private static void AddSwitch(List<string> args, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                args.Add("/" + name + ":" + Quote(value));
            }
        }

        /// <summary>
        /// Adds a database option switch unless the option is left to the server's default
        /// </summary>
        private static void AddDatabaseSwitch(List<string> args, string name, string value)
        {
            if (value != SERVER_DEFAULT)
            {
                AddSwitch(args, name, value);
            }
        }

        private static string Quote(string value)
        {
            return "\"" + value + "\"";
        }

        #endregion

        #region Event handlers

        private void btnSave_Click(object sender, EventArgs e)
        {
            BuildProject project = MainForm.Instance.Project;
            string name = project.IsExists ? Path.GetFileNameWithoutExtension(project.FileName) : project.Options.PackDatabaseName;
            string path = DialogHelper.ShowSaveFileDialog(this, GuiStrings.SaveCaption, BATCH_FILTER, name + ".bat", GuiOptions.Instance.OutputFolder);
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            File.WriteAllText(path, "@echo off\r\n" + txtCommandLine.Text + "\r\n");
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblCommandLine = new DevExpress.XtraEditors.LabelControl();
            this.txtCommandLine = new System.Windows.Forms.TextBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.lblCommandLine, 0, 0);
            this.tlpMain.Controls.Add(this.txtCommandLine, 0, 1);
            this.tlpMain.Controls.Add(this.btnSave, 1, 2);
            this.tlpMain.Controls.Add(this.btnCancel, 2, 2);
            this.tlpMain.SetColumnSpan(this.lblCommandLine, 3);
            this.tlpMain.SetColumnSpan(this.txtCommandLine, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // lblCommandLine
            // 
            this.lblCommandLine.Name = "lblCommandLine";
            this.lblCommandLine.Text = "Command line:";
            // 
            // txtCommandLine
            // 
            this.txtCommandLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCommandLine.Multiline = true;
            this.txtCommandLine.Name = "txtCommandLine";
            this.txtCommandLine.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // SaveAsBatchForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 240);
            this.Controls.Add(this.tlpMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveAsBatchForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save as batch";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
