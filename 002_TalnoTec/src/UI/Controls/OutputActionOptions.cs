/*
 * Edits a build project's output options in one of two layouts, picked by the project's
 * OutputType. TSQL shows a file-name template with tag buttons, a preview, a folder and an editor
 * choice. Database shows an optional script copy with the same template and preview, plus backup
 * settings for update projects. LoadOptions fills the controls once, until NeedReload is set
 * again. SaveOptions checks paths through CheckFileField and writes the results into
 * Project.Options. Template edits and tag clicks push template, server and database into the
 * shared TagsHelper.Instance and show its GetPackage result as the preview.
 */
#region

using System;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Build.UI.Forms;
using CheckBox = SelsaRen.Common.UI.UserSecuritySetup.CheckBox;

#endregion

namespace SelsaRen.Build.UI.Controls
{
    /// <summary>
    /// Holds no copy of the options; every read and write goes through Project, so the control
    /// always works against the main form's current project.
    /// </summary>
    internal class OutputActionOptions : AxUserControl
    {
        /// <summary>
        /// Becomes true once the user agrees to overwrite an existing file, and nothing here sets
        /// it back to false. After that, CheckFileField stops asking about existing files for
        /// either path for the life of this control.
        /// </summary>
        private bool m_isScriptAlreadySaved;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblOutputAction;
        private System.Windows.Forms.RadioButton rbSaveScriptToFile;
        private SelsaRen.Common.Metro.AxMetroButton btnEditorBrowse;
        private System.Windows.Forms.Label lblEditor;
        private System.Windows.Forms.RadioButton rbOpenScriptInEditor;
        private Janus.Windows.EditControls.UICheckBox cbSaveScriptCopy;
        private SelsaRen.Common.Metro.AxMetroButton btnSaveScriptCopyBrowse;
        private Janus.Windows.GridEX.EditControls.EditBox txtSaveScriptCopyPath;
        private System.Windows.Forms.Label lblFilePath2;
        private BackupOption backupOption;
        private CheckBox cbIncludeHeader;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpCreateAndWrite;
        private System.Windows.Forms.TableLayoutPanel tlpCreateAndExecute;
        private System.Windows.Forms.TableLayoutPanel tlpHeader;
        private System.Windows.Forms.TableLayoutPanel tlpBackup;
        private System.Windows.Forms.TableLayoutPanel tlpSaveScriptCopy;
        private Janus.Windows.GridEX.EditControls.EditBox edtFileName;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SelsaRen.Common.Metro.AxMetroPanel pnlTags;
        private SelsaRen.Common.Metro.AxMetroButton btnServer;
        private SelsaRen.Common.Metro.AxMetroButton btnDatabase;
        private SelsaRen.Common.Metro.AxMetroButton btnDate;
        private SelsaRen.Common.Metro.AxMetroButton btnTime24;
        private System.Windows.Forms.Label lblFileNamePreview;
        private Janus.Windows.GridEX.EditControls.EditBox edtFileNamePreview;
        private System.Windows.Forms.TableLayoutPanel tlpSaveScriptFile;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Label lblTemplate;
        private Janus.Windows.GridEX.EditControls.EditBox txtTemplate;
        private SelsaRen.Common.Metro.AxMetroPanel pnlTagsFirst;
        private SelsaRen.Common.Metro.AxMetroButton btnServer1;
        private SelsaRen.Common.Metro.AxMetroButton btnDatabase1;
        private SelsaRen.Common.Metro.AxMetroButton btnDate1;
        private SelsaRen.Common.Metro.AxMetroButton btnTime1;
        private System.Windows.Forms.Label lblPreview;
        private Janus.Windows.GridEX.EditControls.EditBox txtFileName;
        private Janus.Windows.GridEX.EditControls.EditBox txtSaveScriptPath;
        private SelsaRen.Common.Metro.AxMetroButton btnOpenFolder;
        private System.Windows.Forms.TableLayoutPanel tpEditor;
        private Janus.Windows.GridEX.EditControls.EditBox txtEditorName;
        private InfoTip tooltipPreview;
        private InfoTip tooltipPreview2;

        /// <summary>
        /// InitializeComponent must run first because it creates the panels that are recoloured
        /// next.
        /// </summary>
        public OutputActionOptions()
        {
            InitializeComponent();
            m_isScriptAlreadySaved = false;
            pnlTags.BackColor = System.Drawing.Color.White;
            pnlTagsFirst.BackColor = System.Drawing.Color.White;
        }


        /// <summary>
        /// The base call runs first, then the localized texts replace the designer defaults. Labels
        /// not listed here, such as the Name and Preview labels, keep their designer text.
        /// </summary>
        protected override void ApplyUILanguage()
        {
            base.ApplyUILanguage();

            lblOutputAction.Text = GuiStrings.OutputAction2dts;
            lblEditor.Text = GuiStrings.Editor2dts;
            lblFilePath.Text = GuiStrings.FilePath2dts;
            lblFilePath2.Text = GuiStrings.FilePath2dts;

            rbSaveScriptToFile.Text = GuiStrings.SaveScriptToFile;
            rbOpenScriptInEditor.Text = GuiStrings.OpenScriptInEditor;

            cbSaveScriptCopy.Text = GuiStrings.SaveACopyOfScript;
            cbIncludeHeader.Text = GuiStrings.InsertHeader;
        }

        /// <summary>
        /// Looks the project up on every access, so each method sees whatever project the main form
        /// holds at that moment.
        /// </summary>
        public BuildProject Project
        {
            get { return Forms.MainForm.Instance.Project; }
        }

        /// <summary>
        /// Starts true so the first LoadOptions call fills the controls. LoadOptions clears it; a
        /// caller sets it back to true to force the next load.
        /// </summary>
        private bool needReload = true;
        public bool NeedReload
        {
            get { return needReload; }
            set { needReload = value; }
        }

        /// <summary>
        /// Returns at once while needReload is false, so later calls don't overwrite what the user
        /// typed. Each real load resets the template to GuiStrings.PreviewAppName. Only the TSQL
        /// and Database branches touch the controls.
        /// </summary>
        public void LoadOptions()
        {
            if (!needReload)
                return;

            if (Project.Options.OutputType == OutputType.TSQL)
            {
                tlpCreateAndWrite.Visible = true;
                tlpCreateAndExecute.Visible = false;
                txtSaveScriptPath.Enabled = true;
                txtEditorName.Enabled = true;

                // Builds a bold copy of the box's current font; the tag handlers do the same, so
                // template text always shows bold.
                txtTemplate.Font = new System.Drawing.Font(txtTemplate.Font, System.Drawing.FontStyle.Bold);
                txtTemplate.Text = GuiStrings.PreviewAppName;

                // TagsHelper is a shared singleton that other handlers overwrite, so all three
                // inputs are set again right before GetPackage is read.
                TagsHelper.Instance.Template = txtTemplate.Text;
                TagsHelper.Instance.Server = Project.Options.DatabaseConnection.ServerName;
                TagsHelper.Instance.Database = Project.Options.PackDatabaseName;
                txtFileName.Text = TagsHelper.Instance.GetPackage();

                // Setting this box raises its TextChanged, which copies the same folder into
                // txtSaveScriptPath. That is how the TSQL folder gets its default.
                txtSaveScriptCopyPath.Text = BuildProject.GetDefaultWorkingDirectory();
                backupOption.Visible = false;
            }
            else if (Project.Options.OutputType == OutputType.Database)
            {
                tlpCreateAndExecute.Visible = true;
                tlpCreateAndWrite.Visible = false;
                // The designer creates this panel hidden, and only this branch shows it.
                tlpSaveScriptCopy.Visible = true;

                edtFileName.Font = new System.Drawing.Font(edtFileName.Font, System.Drawing.FontStyle.Bold);
                edtFileName.Text = GuiStrings.PreviewAppName;

                TagsHelper.Instance.Template = edtFileName.Text;
                TagsHelper.Instance.Server = Project.Options.DatabaseConnection.ServerName;
                TagsHelper.Instance.Database = Project.Options.PackDatabaseName;
                edtFileNamePreview.Text = TagsHelper.Instance.GetPackage();

                txtSaveScriptCopyPath.Text = BuildProject.GetDefaultWorkingDirectory();

                // Backup settings appear only for UpdateDatabase projects; SaveOptions asks
                // backupOption to save under the same condition.
                if (Project.ProjectType == ProjectType.UpdateDatabase)
                {
                    tlpBackup.Visible = true;
                    backupOption.Visible = true;
                } 
                else
                    backupOption.Visible = false;

                txtSaveScriptCopyPath.Enabled = true;
            }
            
            // Applies the same visibility rules again; handlers also call it on their own, without
            // a reload.
            CheckInterface();

            needReload = false;
        }

        /// <summary>
        /// Returns false at the first failed check. In each branch, the writes to Project.Options
        /// come after that branch's checks. IncludeHeader and OutputFilePath are written for any
        /// output type. silentMode hides the warning messages from CheckFileField, but the
        /// overwrite question in CheckFileField is still asked.
        /// </summary>
        public bool SaveOptions(bool silentMode)
        {
            string outputFilePath = txtSaveScriptPath.Text;
            string copyFilePath = txtSaveScriptCopyPath.Text;
            switch (Project.Options.OutputType)
            {
                case OutputType.TSQL:
                    if (rbSaveScriptToFile.Checked)
                    {
                        // Joins the folder, the previewed name and an extension. For example,
                        // "C:\Out" and "App_Srv" give "C:\Out\App_Srv.sql". Checking the joined
                        // path means both the folder and the name are validated together.
                        outputFilePath = txtSaveScriptPath.Text + "\\" + txtFileName.Text + ".sql";

                        if (!CheckFileField(outputFilePath, GuiStrings.OutputActionOptions_FieldFilePath, silentMode))
                            return false;
                    }

                    // In editor mode the only requirement is a non-empty editor name; the folder
                    // path is not checked.
                    if (rbOpenScriptInEditor.Checked && string.IsNullOrEmpty(txtEditorName.Text))
                    {
                        MetroMessage.Message(GuiStrings.OutputActionOptions_WarningEmptyEditorField,
                                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    // TSQL output never keeps a separate copy, so the flag is cleared here
                    // whatever cbSaveScriptCopy shows.
                    Project.Options.OutputSaveScriptCopy = false;
                    Project.Options.OpenInEditor = rbOpenScriptInEditor.Checked;

                    break;
                case OutputType.Database:
                    if (cbSaveScriptCopy.Checked)
                    {
                        //this will make sure that the name will be checked also
                        copyFilePath = txtSaveScriptCopyPath.Text + "\\" + edtFileNamePreview.Text + ".sql";

                        if (!CheckFileField(copyFilePath, GuiStrings.OutputActionOptions_FieldFilePath, silentMode))
                            return false;
                    }

                    // The && short-circuits, so backupOption.SaveOptions runs only for
                    // UpdateDatabase projects, and only after the copy path has passed.
                    if (Project.ProjectType == ProjectType.UpdateDatabase && !backupOption.SaveOptions(silentMode))
                        return false;

                    Project.Options.OutputSaveScriptCopy = cbSaveScriptCopy.Checked;
                    // OutputScript is written only when a copy is wanted. Otherwise it keeps
                    // whatever value it had before.
                    if (Project.Options.OutputSaveScriptCopy)
                        Forms.MainForm.Instance.Project.Options.OutputScript = copyFilePath;

                    break;
            }

            Project.Options.IncludeHeader = cbIncludeHeader.Checked;
            // With save-to-file this is the full .sql path; otherwise it is the raw folder text
            // that was read at the start.
            Project.Options.OutputFilePath = outputFilePath;

            return true;
        }

        /// <summary>
        /// Checks run in order: empty name, a path with no parent folder, a folder that doesn't
        /// exist, then an existing file. Any exception, for example from bad path characters when
        /// building FileInfo, lands in the catch and counts as invalid input.
        /// </summary>
        private bool CheckFileField(string fileName, string fieldName, bool silentMode)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                if (!silentMode)
                    MetroMessage.Message(String.Format(GuiStrings.OutputActionOptions_WarningFillInTheField, fieldName),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }

            try
            {
                FileInfo fileInfo = new FileInfo(fileName);

                // Directory is null when the path has no parent directory, such as a bare drive
                // root.
                if (fileInfo.Directory == null)
                {
                    if (!silentMode)
                        MetroMessage.Message(String.Format(GuiStrings.OutputActionOptions_WarningSpecifyOutputDirectory, fieldName), 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return false;
                }

                if (fileInfo.Directory.Exists == false)
                {
                    if (!silentMode)
                        MetroMessage.Message(String.Format(GuiStrings.OutputActionOptions_WarningWrongOutputDirectory, fieldName), 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return false;
                }

                // The Yes/No question ignores silentMode. Answering No rejects the path; answering
                // Yes skips the question for all later calls.
                if (fileInfo.Exists && m_isScriptAlreadySaved == false)
                {
                    if (MetroMessage.Question(string.Format(GuiStrings.OutputActionOptions_WarningFileExists, fileInfo.Name),
                         MessageBoxButtons.YesNo) == DialogResult.No)
                        return false;

                    m_isScriptAlreadySaved = true;
                }

            }
            catch
            {
                if (!silentMode)
                    MetroMessage.Warning(GuiStrings.OutputActionOptions_WarningInvalidInput, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decides visibility only from OutputType and ProjectType; the radio and checkbox states
        /// are not read. It also doesn't touch tlpSaveScriptCopy, which only LoadOptions shows.
        /// </summary>
        private void CheckInterface()
        {
            if (Project.Options.OutputType == OutputType.TSQL)
            {
                tlpCreateAndWrite.Visible = true;
                tlpCreateAndExecute.Visible = false;
                txtSaveScriptPath.Enabled = true;
                txtEditorName.Enabled = true;
                backupOption.Visible = false;
            }
            else if (Project.Options.OutputType == OutputType.Database)
            {
                tlpCreateAndExecute.Visible = true;
                tlpCreateAndWrite.Visible = false;

                if (Project.ProjectType == ProjectType.UpdateDatabase)
                {
                    tlpBackup.Visible = true;
                    backupOption.Visible = true;
                }
                else
                    backupOption.Visible = false;

                txtSaveScriptCopyPath.Enabled = true;
            }
        }

        /// <summary>
        /// The dialog always opens at the default working directory. The chosen folder goes only
        /// into txtSaveScriptPath, and its ExtractFilePath result is stored as the last used browse
        /// folder.
        /// </summary>
        private void btnSaveScriptBrowse_Click(object sender, EventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = GuiStrings.SelectScriptsFolder;
                folderBrowserDialog.SelectedPath = BuildProject.GetDefaultWorkingDirectory();

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    txtSaveScriptPath.Text = folderBrowserDialog.SelectedPath;
                    GuiOptions.Instance.LastUsedBrowseFolder = StrUtils.ExtractFilePath(folderBrowserDialog.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Fills the copy-path box, which in turn copies the folder into txtSaveScriptPath through
        /// its TextChanged handler.
        /// </summary>
        private void btnSaveCopyBrowse_Click(object sender, EventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = GuiStrings.SelectScriptsFolder;
                folderBrowserDialog.SelectedPath = BuildProject.GetDefaultWorkingDirectory();

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    txtSaveScriptCopyPath.Text = folderBrowserDialog.SelectedPath;
                    GuiOptions.Instance.LastUsedBrowseFolder = StrUtils.ExtractFilePath(folderBrowserDialog.SelectedPath);
                }
            }
        }

        /// <summary>
        /// After OK, the editor name is worked out from the editor type and custom editor string
        /// held in GuiOptions, not from anything returned by the dialog itself.
        /// </summary>
        private void btnEditorBrowse_Click(object sender, EventArgs e)
        {
            var goef = new EditorOptionsForm();
            if (goef.ShowDialog(this) == DialogResult.OK)
            {
                txtEditorName.Text = OpenEditor.GetEditorName(GuiOptions.Instance.CurrentEditorType,
                                                              GuiOptions.Instance.OtherEditorString);
                CheckInterface();
            }
        }

        /// <summary>
        /// Each check-change handler just reapplies the layout through CheckInterface.
        /// </summary>
        private void rbSaveScriptToFile_CheckedChanged(object sender, EventArgs e)
        {
            CheckInterface();
        }

        private void rbOpenScriptInEditor_CheckedChanged(object sender, EventArgs e)
        {
            CheckInterface();
        }

        private void cbSaveScriptCopy_CheckedChanged(object sender, EventArgs e)
        {
            CheckInterface();
        }

        /// <summary>
        /// Copies the TSQL folder into the copy-folder box.
        /// </summary>
        private void cmbSaveScriptPath_TextChanged(object sender, EventArgs e)
        {
            txtSaveScriptCopyPath.Text = txtSaveScriptPath.Text;         
        }


        /// <summary>
        /// Wired to txtSaveScriptCopyPath.TextChanged, so any change to the copy folder, typed,
        /// browsed or loaded, also becomes the TSQL folder.
        /// </summary>
        private void cmbSaveScriptCopyPath_TextChanged(object sender, EventArgs e)
        {
            txtSaveScriptPath.Text = txtSaveScriptCopyPath.Text;
        }

        /// <summary>
        /// Splits on backslashes, rejoins each part with a trailing backslash, then drops the last
        /// one. "C:\Tools\ed.exe" becomes "C:\Tools\ed.exe\" and then "C:\Tools\ed.exe" again. An
        /// empty path gives "\" and then "". The result is stored as a custom Editor path.
        /// </summary>
        private void createNewPath(string path)
        {
            string[] arrayPath = path.Split('\\');
            var result = string.Empty;
            foreach (var itemPath in arrayPath)
                result = string.Format("{0}{1}\\",result, itemPath);

            GuiOptions.Instance.CurrentEditorType = OpenEditor.EditorType.Editor;
            GuiOptions.Instance.OtherEditorString = result.Remove(result.Length - 1);
        }

        #region Tags

        /// <summary>
        /// Always appends the tag at the end with a "_" separator, wherever the caret was. For
        /// example, "App" with the caret at 3 plus "%Server%" (8 characters) gives "App_%Server%",
        /// and the caret moves to 3 + 8 + 1 = 12, the end of the text. Setting Text also raises
        /// FileName_Changed.
        /// </summary>
        private void TagButton_Click(object sender, EventArgs e)
        {
            SelsaRen.Common.Metro.AxMetroButton btn = (SelsaRen.Common.Metro.AxMetroButton)sender;
            int cursorPosition = edtFileName.SelectionStart;
            edtFileName.Font = new System.Drawing.Font(edtFileName.Font, System.Drawing.FontStyle.Bold);

            if (String.IsNullOrEmpty(edtFileName.Text))
                edtFileName.Text = btn.Tag.ToString();
            else
                edtFileName.Text = edtFileName.Text + "_" + btn.Tag.ToString();

            edtFileName.SelectionStart = cursorPosition + btn.Tag.ToString().Length + 1;

            TagsHelper.Instance.Template = edtFileName.Text;
            TagsHelper.Instance.Server = Project.Options.DatabaseConnection.ServerName;
            TagsHelper.Instance.Database = Project.Options.PackDatabaseName;
            edtFileNamePreview.Text = TagsHelper.Instance.GetPackage();
        }

        /// <summary>
        /// Recomputes the Database-layout preview after any edit to the template box.
        /// </summary>
        private void FileName_Changed(object sender, EventArgs e)
        {
            TagsHelper.Instance.Template = edtFileName.Text;
            TagsHelper.Instance.Server = Project.Options.DatabaseConnection.ServerName;
            TagsHelper.Instance.Database = Project.Options.PackDatabaseName;
            edtFileNamePreview.Text = TagsHelper.Instance.GetPackage();
        }

        /// <summary>
        /// Same as TagButton_Click, but for the TSQL template box; its result goes into the
        /// read-only txtFileName, which SaveOptions uses to build the output path.
        /// </summary>
        private void TagButtonFirst_Click(object sender, EventArgs e)
        {
            SelsaRen.Common.Metro.AxMetroButton btn = (SelsaRen.Common.Metro.AxMetroButton)sender;
            int cursorPosition = txtTemplate.SelectionStart;
            txtTemplate.Font = new System.Drawing.Font(txtTemplate.Font, System.Drawing.FontStyle.Bold);


            if (String.IsNullOrEmpty(txtTemplate.Text))
                txtTemplate.Text = btn.Tag.ToString();
            else
                txtTemplate.Text = txtTemplate.Text + "_" + btn.Tag.ToString();
            
            txtTemplate.SelectionStart = cursorPosition + btn.Tag.ToString().Length + 1;

            TagsHelper.Instance.Template = txtTemplate.Text;
            TagsHelper.Instance.Server = Project.Options.DatabaseConnection.ServerName;
            TagsHelper.Instance.Database = Project.Options.PackDatabaseName;            
            txtFileName.Text = TagsHelper.Instance.GetPackage();
        }

        /// <summary>
        /// Keeps txtFileName in step with the TSQL template, so SaveOptions always builds the path
        /// from the current template.
        /// </summary>
        private void TemplateName_Changed(object sender, EventArgs e)
        {
            TagsHelper.Instance.Template = txtTemplate.Text;
            TagsHelper.Instance.Server = Project.Options.DatabaseConnection.ServerName;
            TagsHelper.Instance.Database = Project.Options.PackDatabaseName;
            txtFileName.Text = TagsHelper.Instance.GetPackage();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container, if one exists, before the base disposal.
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
        /// Besides layout, this wires all event handlers: the copy-folder mirror, the two sets of
        /// four tag buttons, the browse buttons and the check-change handlers. It also sets the
        /// defaults: save-to-file selected, header included, and the copy panel hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbSaveScriptCopy = new Janus.Windows.EditControls.UICheckBox();
            this.txtSaveScriptCopyPath = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblFilePath2 = new System.Windows.Forms.Label();
            this.lblEditor = new System.Windows.Forms.Label();
            this.rbOpenScriptInEditor = new System.Windows.Forms.RadioButton();
            this.rbSaveScriptToFile = new System.Windows.Forms.RadioButton();
            this.lblOutputAction = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpCreateAndExecute = new System.Windows.Forms.TableLayoutPanel();
            this.tlpSaveScriptCopy = new System.Windows.Forms.TableLayoutPanel();
            this.edtFileName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTags = new SelsaRen.Common.Metro.AxMetroPanel();
            this.btnServer = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnDatabase = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnDate = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnTime24 = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnSaveScriptCopyBrowse = new SelsaRen.Common.Metro.AxMetroButton();
            this.lblFileNamePreview = new System.Windows.Forms.Label();
            this.edtFileNamePreview = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tlpHeader = new System.Windows.Forms.TableLayoutPanel();
            this.tlpBackup = new System.Windows.Forms.TableLayoutPanel();
            this.tlpCreateAndWrite = new System.Windows.Forms.TableLayoutPanel();
            this.tlpSaveScriptFile = new System.Windows.Forms.TableLayoutPanel();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.txtTemplate = new Janus.Windows.GridEX.EditControls.EditBox();
            this.pnlTagsFirst = new SelsaRen.Common.Metro.AxMetroPanel();
            this.btnServer1 = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnDatabase1 = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnDate1 = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnTime1 = new SelsaRen.Common.Metro.AxMetroButton();
            this.lblPreview = new System.Windows.Forms.Label();
            this.txtFileName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.txtSaveScriptPath = new Janus.Windows.GridEX.EditControls.EditBox();
            this.btnOpenFolder = new SelsaRen.Common.Metro.AxMetroButton();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.tpEditor = new System.Windows.Forms.TableLayoutPanel();
            this.btnEditorBrowse = new SelsaRen.Common.Metro.AxMetroButton();
            this.txtEditorName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tooltipPreview2 = new InfoTip();
            this.cbIncludeHeader = new CheckBox();
            this.backupOption = new BackupOption();
            this.tooltipPreview = new InfoTip();
            this.tlpMain.SuspendLayout();
            this.tlpCreateAndExecute.SuspendLayout();
            this.tlpSaveScriptCopy.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlTags.SuspendLayout();
            this.tlpHeader.SuspendLayout();
            this.tlpBackup.SuspendLayout();
            this.tlpCreateAndWrite.SuspendLayout();
            this.tlpSaveScriptFile.SuspendLayout();
            this.pnlTagsFirst.SuspendLayout();
            this.tpEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbSaveScriptCopy
            // 
            this.cbSaveScriptCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSaveScriptCopy.AutoSize = true;
            this.tlpCreateAndExecute.SetColumnSpan(this.cbSaveScriptCopy, 3);
            this.cbSaveScriptCopy.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSaveScriptCopy.Location = new System.Drawing.Point(3, 3);
            this.cbSaveScriptCopy.Name = "cbSaveScriptCopy";
            this.cbSaveScriptCopy.Size = new System.Drawing.Size(696, 19);
            this.cbSaveScriptCopy.TabIndex = 0;
            this.cbSaveScriptCopy.Text = "Save a copy of the script";
            this.cbSaveScriptCopy.CheckedChanged += new System.EventHandler(this.cbSaveScriptCopy_CheckedChanged);
            // 
            // txtSaveScriptCopyPath
            // 
            this.txtSaveScriptCopyPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaveScriptCopyPath.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtSaveScriptCopyPath.Location = new System.Drawing.Point(104, 117);
            this.txtSaveScriptCopyPath.Name = "txtSaveScriptCopyPath";
            this.txtSaveScriptCopyPath.Size = new System.Drawing.Size(401, 22);
            this.txtSaveScriptCopyPath.TabIndex = 2;
            this.txtSaveScriptCopyPath.TextChanged += new System.EventHandler(this.cmbSaveScriptCopyPath_TextChanged);
            // 
            // lblFilePath2
            // 
            this.lblFilePath2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFilePath2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFilePath2.Location = new System.Drawing.Point(3, 115);
            this.lblFilePath2.Name = "lblFilePath2";
            this.lblFilePath2.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.lblFilePath2.Size = new System.Drawing.Size(95, 26);
            this.lblFilePath2.TabIndex = 1;
            this.lblFilePath2.Text = "Folder path:";
            this.lblFilePath2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEditor
            // 
            this.lblEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEditor.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblEditor.Location = new System.Drawing.Point(3, 232);
            this.lblEditor.Name = "lblEditor";
            this.lblEditor.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.lblEditor.Size = new System.Drawing.Size(94, 13);
            this.lblEditor.TabIndex = 5;
            this.lblEditor.Text = "Editor:";
            // 
            // rbOpenScriptInEditor
            // 
            this.rbOpenScriptInEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbOpenScriptInEditor.AutoSize = true;
            this.tlpCreateAndWrite.SetColumnSpan(this.rbOpenScriptInEditor, 2);
            this.rbOpenScriptInEditor.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbOpenScriptInEditor.Location = new System.Drawing.Point(3, 198);
            this.rbOpenScriptInEditor.Name = "rbOpenScriptInEditor";
            this.rbOpenScriptInEditor.Size = new System.Drawing.Size(132, 17);
            this.rbOpenScriptInEditor.TabIndex = 4;
            this.rbOpenScriptInEditor.Text = "Open script in editor";
            this.rbOpenScriptInEditor.UseVisualStyleBackColor = true;
            this.rbOpenScriptInEditor.CheckedChanged += new System.EventHandler(this.rbOpenScriptInEditor_CheckedChanged);
            // 
            // rbSaveScriptToFile
            // 
            this.rbSaveScriptToFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbSaveScriptToFile.AutoSize = true;
            this.rbSaveScriptToFile.Checked = true;
            this.tlpCreateAndWrite.SetColumnSpan(this.rbSaveScriptToFile, 2);
            this.rbSaveScriptToFile.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbSaveScriptToFile.Location = new System.Drawing.Point(3, 11);
            this.rbSaveScriptToFile.Name = "rbSaveScriptToFile";
            this.rbSaveScriptToFile.Size = new System.Drawing.Size(112, 17);
            this.rbSaveScriptToFile.TabIndex = 0;
            this.rbSaveScriptToFile.TabStop = true;
            this.rbSaveScriptToFile.Text = "Save script to file";
            this.rbSaveScriptToFile.UseVisualStyleBackColor = true;
            this.rbSaveScriptToFile.CheckedChanged += new System.EventHandler(this.rbSaveScriptToFile_CheckedChanged);
            // 
            // lblOutputAction
            // 
            this.lblOutputAction.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lblOutputAction, 2);
            this.lblOutputAction.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOutputAction.Location = new System.Drawing.Point(3, 3);
            this.lblOutputAction.Margin = new System.Windows.Forms.Padding(3);
            this.lblOutputAction.Name = "lblOutputAction";
            this.lblOutputAction.Size = new System.Drawing.Size(108, 21);
            this.lblOutputAction.TabIndex = 0;
            this.lblOutputAction.Text = "Output action:";
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblOutputAction, 0, 0);
            this.tlpMain.Controls.Add(this.tlpCreateAndExecute, 1, 2);
            this.tlpMain.Controls.Add(this.tlpHeader, 1, 4);
            this.tlpMain.Controls.Add(this.tlpBackup, 1, 3);
            this.tlpMain.Controls.Add(this.tlpCreateAndWrite, 1, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(722, 604);
            this.tlpMain.TabIndex = 1;
            // 
            // tlpCreateAndExecute
            // 
            this.tlpCreateAndExecute.AutoSize = true;
            this.tlpCreateAndExecute.ColumnCount = 3;
            this.tlpCreateAndExecute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCreateAndExecute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCreateAndExecute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCreateAndExecute.Controls.Add(this.cbSaveScriptCopy, 0, 0);
            this.tlpCreateAndExecute.Controls.Add(this.tlpSaveScriptCopy, 1, 1);
            this.tlpCreateAndExecute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCreateAndExecute.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tlpCreateAndExecute.Location = new System.Drawing.Point(20, 287);
            this.tlpCreateAndExecute.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCreateAndExecute.Name = "tlpCreateAndExecute";
            this.tlpCreateAndExecute.RowCount = 2;
            this.tlpCreateAndExecute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpCreateAndExecute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpCreateAndExecute.Size = new System.Drawing.Size(702, 176);
            this.tlpCreateAndExecute.TabIndex = 18;
            // 
            // tlpSaveScriptCopy
            // 
            this.tlpSaveScriptCopy.ColumnCount = 3;
            this.tlpSaveScriptCopy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.93127F));
            this.tlpSaveScriptCopy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80.06873F));
            this.tlpSaveScriptCopy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tlpSaveScriptCopy.Controls.Add(this.edtFileName, 1, 0);
            this.tlpSaveScriptCopy.Controls.Add(this.lblFileName, 0, 0);
            this.tlpSaveScriptCopy.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.tlpSaveScriptCopy.Controls.Add(this.txtSaveScriptCopyPath, 1, 3);
            this.tlpSaveScriptCopy.Controls.Add(this.btnSaveScriptCopyBrowse, 2, 3);
            this.tlpSaveScriptCopy.Controls.Add(this.lblFilePath2, 0, 3);
            this.tlpSaveScriptCopy.Controls.Add(this.lblFileNamePreview, 0, 2);
            this.tlpSaveScriptCopy.Controls.Add(this.edtFileNamePreview, 1, 2);
            this.tlpSaveScriptCopy.Controls.Add(this.tooltipPreview2, 2, 0);
            this.tlpSaveScriptCopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSaveScriptCopy.Location = new System.Drawing.Point(3, 28);
            this.tlpSaveScriptCopy.MinimumSize = new System.Drawing.Size(616, 144);
            this.tlpSaveScriptCopy.Name = "tlpSaveScriptCopy";
            this.tlpSaveScriptCopy.RowCount = 4;
            this.tlpSaveScriptCopy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.93162F));
            this.tlpSaveScriptCopy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.86325F));
            this.tlpSaveScriptCopy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.05983F));
            this.tlpSaveScriptCopy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpSaveScriptCopy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSaveScriptCopy.Size = new System.Drawing.Size(696, 145);
            this.tlpSaveScriptCopy.TabIndex = 4;
            this.tlpSaveScriptCopy.Visible = false;
            // 
            // edtFileName
            // 
            this.edtFileName.Location = new System.Drawing.Point(104, 3);
            this.edtFileName.Name = "edtFileName";
            this.edtFileName.Size = new System.Drawing.Size(401, 22);
            this.edtFileName.TabIndex = 5;
            this.edtFileName.TextChanged += new System.EventHandler(this.FileName_Changed);
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(3, 6);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.lblFileName.Size = new System.Drawing.Size(56, 13);
            this.lblFileName.TabIndex = 4;
            this.lblFileName.Text = "Name:";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.pnlTags, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(101, 29);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(449, 47);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(449, 47);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // pnlTags
            // 
            this.pnlTags.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlTags.Controls.Add(this.btnServer);
            this.pnlTags.Controls.Add(this.btnDatabase);
            this.pnlTags.Controls.Add(this.btnDate);
            this.pnlTags.Controls.Add(this.btnTime24);
            this.pnlTags.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pnlTags.Location = new System.Drawing.Point(3, 3);
            this.pnlTags.Name = "pnlTags";
            this.pnlTags.Size = new System.Drawing.Size(407, 41);
            this.pnlTags.TabIndex = 131;
            // 
            // btnServer
            // 
            this.btnServer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnServer.BackColor = System.Drawing.Color.Transparent;
            this.btnServer.Location = new System.Drawing.Point(3, 3);
            this.btnServer.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.btnServer.MaximumSize = new System.Drawing.Size(70, 0);
            this.btnServer.MinimumSize = new System.Drawing.Size(85, 33);
            this.btnServer.Name = "btnServer";
            this.btnServer.ShowImage = true;
            this.btnServer.Size = new System.Drawing.Size(85, 33);
            this.btnServer.TabIndex = 0;
            this.btnServer.Tag = "%Server%";
            this.btnServer.Text = "Server";
            this.btnServer.TitleImage = Resources.Server_small;
            this.btnServer.ToolTip = null;
            this.btnServer.Click += new System.EventHandler(this.TagButton_Click);
            // 
            // btnDatabase
            // 
            this.btnDatabase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDatabase.BackColor = System.Drawing.Color.Transparent;
            this.btnDatabase.Location = new System.Drawing.Point(92, 3);
            this.btnDatabase.MaximumSize = new System.Drawing.Size(95, 0);
            this.btnDatabase.MinimumSize = new System.Drawing.Size(100, 33);
            this.btnDatabase.Name = "btnDatabase";
            this.btnDatabase.ShowImage = true;
            this.btnDatabase.Size = new System.Drawing.Size(100, 33);
            this.btnDatabase.TabIndex = 0;
            this.btnDatabase.Tag = "%Database%";
            this.btnDatabase.Text = "Database";
            this.btnDatabase.TitleImage = Resources.Database_small;
            this.btnDatabase.ToolTip = null;
            this.btnDatabase.Click += new System.EventHandler(this.TagButton_Click);
            // 
            // btnDate
            // 
            this.btnDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDate.BackColor = System.Drawing.Color.Transparent;
            this.btnDate.Location = new System.Drawing.Point(198, 3);
            this.btnDate.MaximumSize = new System.Drawing.Size(70, 0);
            this.btnDate.MinimumSize = new System.Drawing.Size(80, 33);
            this.btnDate.Name = "btnDate";
            this.btnDate.ShowImage = true;
            this.btnDate.Size = new System.Drawing.Size(80, 33);
            this.btnDate.TabIndex = 0;
            this.btnDate.Tag = "%Date%";
            this.btnDate.Text = "Date";
            this.btnDate.TitleImage = Resources.Calendar;
            this.btnDate.ToolTip = null;
            this.btnDate.Click += new System.EventHandler(this.TagButton_Click);
            // 
            // btnTime24
            // 
            this.btnTime24.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTime24.BackColor = System.Drawing.Color.Transparent;
            this.btnTime24.Location = new System.Drawing.Point(283, 3);
            this.btnTime24.MaximumSize = new System.Drawing.Size(95, 0);
            this.btnTime24.MinimumSize = new System.Drawing.Size(75, 33);
            this.btnTime24.Name = "btnTime24";
            this.btnTime24.ShowImage = true;
            this.btnTime24.Size = new System.Drawing.Size(78, 33);
            this.btnTime24.TabIndex = 0;
            this.btnTime24.Tag = "%Time24%";
            this.btnTime24.Text = "Time24";
            this.btnTime24.TitleImage = Resources.Clock;
            this.btnTime24.ToolTip = null;
            this.btnTime24.Click += new System.EventHandler(this.TagButton_Click);
            // 
            // btnSaveScriptCopyBrowse
            // 
            this.btnSaveScriptCopyBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSaveScriptCopyBrowse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSaveScriptCopyBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveScriptCopyBrowse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSaveScriptCopyBrowse.Location = new System.Drawing.Point(508, 118);
            this.btnSaveScriptCopyBrowse.Name = "btnSaveScriptCopyBrowse";
            this.btnSaveScriptCopyBrowse.ShowImage = true;
            this.btnSaveScriptCopyBrowse.Size = new System.Drawing.Size(20, 20);
            this.btnSaveScriptCopyBrowse.TabIndex = 3;
            this.btnSaveScriptCopyBrowse.Text = "";
            this.btnSaveScriptCopyBrowse.TitleImage = Resources.Folder_Open_small;
            this.btnSaveScriptCopyBrowse.ToolTip = null;
            this.btnSaveScriptCopyBrowse.Click += new System.EventHandler(this.btnSaveCopyBrowse_Click);
            // 
            // lblFileNamePreview
            // 
            this.lblFileNamePreview.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFileNamePreview.Location = new System.Drawing.Point(3, 82);
            this.lblFileNamePreview.Name = "lblFileNamePreview";
            this.lblFileNamePreview.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.lblFileNamePreview.Size = new System.Drawing.Size(95, 26);
            this.lblFileNamePreview.TabIndex = 7;
            this.lblFileNamePreview.Text = "Preview:";
            this.lblFileNamePreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtFileNamePreview
            // 
            this.edtFileNamePreview.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edtFileNamePreview.BorderStyle = Janus.Windows.GridEX.BorderStyle.Default;
            this.edtFileNamePreview.Location = new System.Drawing.Point(104, 85);
            this.edtFileNamePreview.Name = "edtFileNamePreview";
            this.edtFileNamePreview.ReadOnly = true;
            this.edtFileNamePreview.Size = new System.Drawing.Size(401, 20);
            this.edtFileNamePreview.TabIndex = 8;
            // 
            // tlpHeader
            // 
            this.tlpHeader.AutoSize = true;
            this.tlpHeader.ColumnCount = 1;
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeader.Controls.Add(this.cbIncludeHeader, 0, 0);
            this.tlpHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tlpHeader.Location = new System.Drawing.Point(20, 573);
            this.tlpHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tlpHeader.Name = "tlpHeader";
            this.tlpHeader.RowCount = 1;
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeader.Size = new System.Drawing.Size(702, 31);
            this.tlpHeader.TabIndex = 18;
            // 
            // tlpBackup
            // 
            this.tlpBackup.AutoSize = true;
            this.tlpBackup.ColumnCount = 1;
            this.tlpBackup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackup.Controls.Add(this.backupOption, 0, 0);
            this.tlpBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBackup.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tlpBackup.Location = new System.Drawing.Point(20, 463);
            this.tlpBackup.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBackup.Name = "tlpBackup";
            this.tlpBackup.RowCount = 1;
            this.tlpBackup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackup.Size = new System.Drawing.Size(702, 110);
            this.tlpBackup.TabIndex = 18;
            // 
            // tlpCreateAndWrite
            // 
            this.tlpCreateAndWrite.AutoSize = true;
            this.tlpCreateAndWrite.ColumnCount = 4;
            this.tlpCreateAndWrite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpCreateAndWrite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCreateAndWrite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCreateAndWrite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCreateAndWrite.Controls.Add(this.lblEditor, 0, 3);
            this.tlpCreateAndWrite.Controls.Add(this.rbSaveScriptToFile, 0, 0);
            this.tlpCreateAndWrite.Controls.Add(this.rbOpenScriptInEditor, 0, 2);
            this.tlpCreateAndWrite.Controls.Add(this.tlpSaveScriptFile, 0, 1);
            this.tlpCreateAndWrite.Controls.Add(this.tpEditor, 1, 3);
            this.tlpCreateAndWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCreateAndWrite.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tlpCreateAndWrite.Location = new System.Drawing.Point(20, 27);
            this.tlpCreateAndWrite.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCreateAndWrite.Name = "tlpCreateAndWrite";
            this.tlpCreateAndWrite.RowCount = 4;
            this.tlpCreateAndWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpCreateAndWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tlpCreateAndWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpCreateAndWrite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpCreateAndWrite.Size = new System.Drawing.Size(702, 260);
            this.tlpCreateAndWrite.TabIndex = 18;
            // 
            // tlpSaveScriptFile
            // 
            this.tlpSaveScriptFile.ColumnCount = 3;
            this.tlpCreateAndWrite.SetColumnSpan(this.tlpSaveScriptFile, 2);
            this.tlpSaveScriptFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSaveScriptFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSaveScriptFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tlpSaveScriptFile.Controls.Add(this.lblFilePath, 0, 3);
            this.tlpSaveScriptFile.Controls.Add(this.txtTemplate, 1, 0);
            this.tlpSaveScriptFile.Controls.Add(this.pnlTagsFirst, 1, 1);
            this.tlpSaveScriptFile.Controls.Add(this.lblPreview, 0, 2);
            this.tlpSaveScriptFile.Controls.Add(this.txtFileName, 1, 2);
            this.tlpSaveScriptFile.Controls.Add(this.txtSaveScriptPath, 1, 3);
            this.tlpSaveScriptFile.Controls.Add(this.btnOpenFolder, 2, 3);
            this.tlpSaveScriptFile.Controls.Add(this.lblTemplate, 0, 0);
            this.tlpSaveScriptFile.Controls.Add(this.tooltipPreview, 2, 0);
            this.tlpSaveScriptFile.Location = new System.Drawing.Point(3, 43);
            this.tlpSaveScriptFile.Name = "tlpSaveScriptFile";
            this.tlpSaveScriptFile.RowCount = 4;
            this.tlpSaveScriptFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35.80247F));
            this.tlpSaveScriptFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 64.19753F));
            this.tlpSaveScriptFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpSaveScriptFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSaveScriptFile.Size = new System.Drawing.Size(585, 139);
            this.tlpSaveScriptFile.TabIndex = 8;
            // 
            // lblFilePath
            // 
            this.lblFilePath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFilePath.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFilePath.Location = new System.Drawing.Point(3, 112);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.lblFilePath.Size = new System.Drawing.Size(91, 26);
            this.lblFilePath.TabIndex = 135;
            this.lblFilePath.Text = "Folder path:";
            this.lblFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTemplate
            // 
            this.txtTemplate.Location = new System.Drawing.Point(100, 3);
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.Size = new System.Drawing.Size(413, 22);
            this.txtTemplate.TabIndex = 6;
            this.txtTemplate.TextChanged += new System.EventHandler(this.TemplateName_Changed);
            // 
            // pnlTagsFirst
            // 
            this.pnlTagsFirst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlTagsFirst.Controls.Add(this.btnServer1);
            this.pnlTagsFirst.Controls.Add(this.btnDatabase1);
            this.pnlTagsFirst.Controls.Add(this.btnDate1);
            this.pnlTagsFirst.Controls.Add(this.btnTime1);
            this.pnlTagsFirst.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pnlTagsFirst.Location = new System.Drawing.Point(100, 37);
            this.pnlTagsFirst.Name = "pnlTagsFirst";
            this.pnlTagsFirst.Size = new System.Drawing.Size(413, 37);
            this.pnlTagsFirst.TabIndex = 132;
            // 
            // btnServer1
            // 
            this.btnServer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnServer1.BackColor = System.Drawing.Color.Transparent;
            this.btnServer1.Location = new System.Drawing.Point(3, 3);
            this.btnServer1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.btnServer1.MaximumSize = new System.Drawing.Size(70, 0);
            this.btnServer1.MinimumSize = new System.Drawing.Size(85, 33);
            this.btnServer1.Name = "btnServer1";
            this.btnServer1.ShowImage = true;
            this.btnServer1.Size = new System.Drawing.Size(85, 33);
            this.btnServer1.TabIndex = 0;
            this.btnServer1.Tag = "%Server%";
            this.btnServer1.Text = "Server";
            this.btnServer1.TitleImage = Resources.Server_small;
            this.btnServer1.ToolTip = null;
            this.btnServer1.Click += new System.EventHandler(this.TagButtonFirst_Click);
            // 
            // btnDatabase1
            // 
            this.btnDatabase1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDatabase1.BackColor = System.Drawing.Color.Transparent;
            this.btnDatabase1.Location = new System.Drawing.Point(90, 3);
            this.btnDatabase1.MaximumSize = new System.Drawing.Size(95, 0);
            this.btnDatabase1.MinimumSize = new System.Drawing.Size(100, 33);
            this.btnDatabase1.Name = "btnDatabase1";
            this.btnDatabase1.ShowImage = true;
            this.btnDatabase1.Size = new System.Drawing.Size(100, 33);
            this.btnDatabase1.TabIndex = 0;
            this.btnDatabase1.Tag = "%Database%";
            this.btnDatabase1.Text = "Database";
            this.btnDatabase1.TitleImage = Resources.Database_small;
            this.btnDatabase1.ToolTip = null;
            this.btnDatabase1.Click += new System.EventHandler(this.TagButtonFirst_Click);
            // 
            // btnDate1
            // 
            this.btnDate1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDate1.BackColor = System.Drawing.Color.Transparent;
            this.btnDate1.Location = new System.Drawing.Point(197, 3);
            this.btnDate1.MaximumSize = new System.Drawing.Size(70, 0);
            this.btnDate1.MinimumSize = new System.Drawing.Size(80, 33);
            this.btnDate1.Name = "btnDate1";
            this.btnDate1.ShowImage = true;
            this.btnDate1.Size = new System.Drawing.Size(80, 33);
            this.btnDate1.TabIndex = 0;
            this.btnDate1.Tag = "%Date%";
            this.btnDate1.Text = "Date";
            this.btnDate1.TitleImage = Resources.Calendar;
            this.btnDate1.ToolTip = null;
            this.btnDate1.Click += new System.EventHandler(this.TagButtonFirst_Click);
            // 
            // btnTime1
            // 
            this.btnTime1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTime1.BackColor = System.Drawing.Color.Transparent;
            this.btnTime1.Location = new System.Drawing.Point(284, 3);
            this.btnTime1.MaximumSize = new System.Drawing.Size(95, 0);
            this.btnTime1.MinimumSize = new System.Drawing.Size(75, 33);
            this.btnTime1.Name = "btnTime1";
            this.btnTime1.ShowImage = true;
            this.btnTime1.Size = new System.Drawing.Size(78, 33);
            this.btnTime1.TabIndex = 0;
            this.btnTime1.Tag = "%Time24%";
            this.btnTime1.Text = "Time24";
            this.btnTime1.TitleImage = Resources.Clock;
            this.btnTime1.ToolTip = null;
            this.btnTime1.Click += new System.EventHandler(this.TagButtonFirst_Click);
            // 
            // lblPreview
            // 
            this.lblPreview.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPreview.Location = new System.Drawing.Point(3, 83);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.lblPreview.Size = new System.Drawing.Size(91, 26);
            this.lblPreview.TabIndex = 133;
            this.lblPreview.Text = "Preview:";
            this.lblPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtFileName.BorderStyle = Janus.Windows.GridEX.BorderStyle.Default;
            this.txtFileName.Location = new System.Drawing.Point(100, 86);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(413, 20);
            this.txtFileName.TabIndex = 134;
            // 
            // txtSaveScriptPath
            // 
            this.txtSaveScriptPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSaveScriptPath.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtSaveScriptPath.Location = new System.Drawing.Point(100, 114);
            this.txtSaveScriptPath.Name = "txtSaveScriptPath";
            this.txtSaveScriptPath.Size = new System.Drawing.Size(413, 22);
            this.txtSaveScriptPath.TabIndex = 136;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOpenFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOpenFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenFolder.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOpenFolder.Location = new System.Drawing.Point(516, 115);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.ShowImage = true;
            this.btnOpenFolder.Size = new System.Drawing.Size(20, 20);
            this.btnOpenFolder.TabIndex = 137;
            this.btnOpenFolder.Text = "";
            this.btnOpenFolder.TitleImage = Resources.Folder_Open_small;
            this.btnOpenFolder.ToolTip = null;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnSaveScriptBrowse_Click);
            // 
            // lblTemplate
            // 
            this.lblTemplate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(3, 8);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.lblTemplate.Size = new System.Drawing.Size(56, 13);
            this.lblTemplate.TabIndex = 5;
            this.lblTemplate.Text = "Name:";
            this.lblTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpEditor
            // 
            this.tpEditor.ColumnCount = 2;
            this.tpEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76.36364F));
            this.tpEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.63636F));
            this.tpEditor.Controls.Add(this.btnEditorBrowse, 1, 0);
            this.tpEditor.Controls.Add(this.txtEditorName, 0, 0);
            this.tpEditor.Location = new System.Drawing.Point(100, 218);
            this.tpEditor.Margin = new System.Windows.Forms.Padding(0);
            this.tpEditor.Name = "tpEditor";
            this.tpEditor.RowCount = 1;
            this.tpEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tpEditor.Size = new System.Drawing.Size(550, 42);
            this.tpEditor.TabIndex = 9;
            // 
            // btnEditorBrowse
            // 
            this.btnEditorBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEditorBrowse.AutoSize = false;
            this.btnEditorBrowse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnEditorBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnEditorBrowse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnEditorBrowse.Location = new System.Drawing.Point(420, 4);
            this.btnEditorBrowse.Name = "btnEditorBrowse";
            this.btnEditorBrowse.ShowImage = true;
            this.btnEditorBrowse.Size = new System.Drawing.Size(76, 34);
            this.btnEditorBrowse.TabIndex = 7;
            this.btnEditorBrowse.Text = "Edit";
            this.btnEditorBrowse.TitleImage = Resources.Edit;
            this.btnEditorBrowse.ToolTip = null;
            this.btnEditorBrowse.Click += new System.EventHandler(this.btnEditorBrowse_Click);
            // 
            // txtEditorName
            // 
            this.txtEditorName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtEditorName.Location = new System.Drawing.Point(3, 10);
            this.txtEditorName.Name = "txtEditorName";
            this.txtEditorName.Size = new System.Drawing.Size(413, 22);
            this.txtEditorName.TabIndex = 8;
            // 
            // tooltipPreview2
            // 
            this.tooltipPreview2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tooltipPreview2.BackColor = System.Drawing.Color.Transparent;
            this.tooltipPreview2.ControlSize = InfoTip.TipSize.Small;
            this.tooltipPreview2.Description = "This option composes the script file name using specified tags";
            this.tooltipPreview2.HeaderText = "Name";
            this.tooltipPreview2.Location = new System.Drawing.Point(511, 5);
            this.tooltipPreview2.MinimumSize = new System.Drawing.Size(16, 16);
            this.tooltipPreview2.Name = "tooltipPreview2";
            this.tooltipPreview2.Size = new System.Drawing.Size(16, 16);
            this.tooltipPreview2.TabIndex = 9;
            // 
            // cbIncludeHeader
            // 
            this.cbIncludeHeader.AutoSize = true;
            this.cbIncludeHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbIncludeHeader.BackColor = System.Drawing.Color.White;
            this.cbIncludeHeader.CheckBoxText = "Include header";
            this.cbIncludeHeader.Checked = true;
            this.cbIncludeHeader.DescriptionTooltipText = "Add header at the beginning of the created script";
            this.cbIncludeHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbIncludeHeader.HeaderTooltipText = "Include header";
            this.cbIncludeHeader.IsDefault = false;
            this.cbIncludeHeader.Location = new System.Drawing.Point(3, 3);
            this.cbIncludeHeader.MinimumSize = new System.Drawing.Size(64, 20);
            this.cbIncludeHeader.Name = "cbIncludeHeader";
            this.cbIncludeHeader.Size = new System.Drawing.Size(335, 25);
            this.cbIncludeHeader.TabIndex = 0;
            this.cbIncludeHeader.TooltipLeft = 98;
            // 
            // backupOption
            // 
            this.backupOption.BackColor = System.Drawing.Color.White;
            this.backupOption.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.backupOption.Location = new System.Drawing.Point(0, 0);
            this.backupOption.Margin = new System.Windows.Forms.Padding(0);
            this.backupOption.MinimumSize = new System.Drawing.Size(0, 80);
            this.backupOption.Name = "backupOption";
            this.backupOption.NeedReload = true;
            this.backupOption.Size = new System.Drawing.Size(570, 110);
            this.backupOption.TabIndex = 0;
            // 
            // tooltipPreview
            // 
            this.tooltipPreview.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tooltipPreview.BackColor = System.Drawing.Color.Transparent;
            this.tooltipPreview.ControlSize = InfoTip.TipSize.Small;
            this.tooltipPreview.Description = "This option composes the script file name using specified tags";
            this.tooltipPreview.HeaderText = "Name";
            this.tooltipPreview.Location = new System.Drawing.Point(519, 6);
            this.tooltipPreview.MinimumSize = new System.Drawing.Size(16, 16);
            this.tooltipPreview.Name = "tooltipPreview";
            this.tooltipPreview.Size = new System.Drawing.Size(16, 16);
            this.tooltipPreview.TabIndex = 138;
            // 
            // OutputActionOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Name = "OutputActionOptions";
            this.Size = new System.Drawing.Size(722, 604);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpCreateAndExecute.ResumeLayout(false);
            this.tlpSaveScriptCopy.ResumeLayout(false);
            this.tlpSaveScriptCopy.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlTags.ResumeLayout(false);
            this.pnlTags.PerformLayout();
            this.tlpHeader.ResumeLayout(false);
            this.tlpHeader.PerformLayout();
            this.tlpBackup.ResumeLayout(false);
            this.tlpCreateAndWrite.ResumeLayout(false);
            this.tlpCreateAndWrite.PerformLayout();
            this.tlpSaveScriptFile.ResumeLayout(false);
            this.tlpSaveScriptFile.PerformLayout();
            this.pnlTagsFirst.ResumeLayout(false);
            this.pnlTagsFirst.PerformLayout();
            this.tpEditor.ResumeLayout(false);
            this.tpEditor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
