/*
 * Lets the user pick how the project's database is created: from configuration, from a chosen SQL
 * script file, or from source control. Each choice is written to Project.Options.DatabaseCreation
 * as its check box becomes checked. The CheckedChanged handlers uncheck the other two boxes, so
 * only one stays selected. The database settings themselves live in the embedded DatabaseOptions
 * control, and this control forwards its load, save and name-check calls to it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Classes;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.UI.Forms;

namespace SelsaRen.Build.UI.Controls.Output
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;
    public partial class LoadDatabaseScriptOptions : DevExpress.XtraEditors.XtraUserControl
    {
        private DatabaseOptions databaseOptions;

        public LoadDatabaseScriptOptions()
        {
            InitializeComponent();
        }

        public bool CheckDatabaseName()
        {
            return databaseOptions.CheckDatabaseName();
        }
        /// <summary>
        /// The initializer runs when the control is constructed, so MainForm.Instance and its
        /// Project must already exist then; UpdateUi instead reads MainForm.Instance.Project afresh
        /// each call.
        /// </summary>
        private BuildProject Project { get; } = MainForm.Instance.Project;

        public bool CheckFromScript()
        {
            // Reports and returns true only in script mode when the path is empty or names no
            // existing file, e.g. a deleted .sql file; any other case, including other modes,
            // returns false.
            if (rbScript.Checked && 
                (string.IsNullOrEmpty(btnFolder.Text) || rbScript.Checked && 
                !System.IO.File.Exists(btnFolder.Text)))
            {
                MetroMessage.Info(MainForm.Instance, "A script file is not provided");
                return true;

            }

            return false;
        }

        /// <summary>
        ///Initialize database options
        /// </summary>
        public void InitDatabaseOptions(int serverVersion)
        {
            // The compatibility level is set before the options are loaded.
            databaseOptions.SetCompatibilityLevel(serverVersion);
            databaseOptions.LoadOptions();
        }
        public bool SaveOptions()
        {
            return databaseOptions.SaveOptions();
        }

        /// <summary>
        /// Shows the project's database options again
        /// </summary>
        public void LoadDatabaseInfo()
        {
            databaseOptions.LoadOptions();
        }

        public bool SaveWithoutNameCheck()
        {
            return databaseOptions.SaveWithoutNameCheck();
        }

        public void UpdateUi()
        {
            // Any exception here is swallowed, leaving all rows visible.
            try
            {
                if (MainForm.Instance.Project.ProjectType == ProjectType.UpdateDatabase)
                {
                    rbConfiguration.Visible = false;
                    rbScript.Visible = false;
                    rbSourceControl.Visible = false;
                    btnFolder.Visible = false;

                    // The chained assignment sets Anchor to None on both the embedded options
                    // control and this control.
                    databaseOptions.Anchor = this.Anchor = AnchorStyles.None;
                }

            }
            catch
            { }
        }

        private void btnFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SelsaRen.Build.UI.Controls.Dialogs.axOpenFileDialog axOpenFileDialog = new SelsaRen.Build.UI.Controls.Dialogs.axOpenFileDialog())
            {
                axOpenFileDialog.Filter = "SQL script file (*.sql) | *.sql";
                if (axOpenFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The path goes both to the editor text, which CheckFromScript validates, and
                    // to the project options.
                    btnFolder.Text = Project.Options.DatabaseScriptPath = axOpenFileDialog.FileName;
                }
            }
        }
        private void LoadDatabaseScriptOptions_Load(object sender, EventArgs e)
        {
            UpdateUi();
            SetIcons();
            // Each box gets a different RadioGroupIndex, so the editor does not group them and the
            // CheckedChanged handlers below keep only one checked.
            rbConfiguration.Properties.RadioGroupIndex = 0;
            rbScript.Properties.RadioGroupIndex = 1;
            rbSourceControl.Properties.RadioGroupIndex = 2;
        }
        private void rbConfiguration_CheckedChanged(object sender, EventArgs e)
        {
            // Only the transition to checked acts; unchecking the other boxes re-enters their
            // handlers with Checked false, where they do nothing, so the calls cannot loop.
            if (sender is DevExpress.XtraEditors.CheckEdit ch &&  ch.Checked)
            {
                Project.Options.DatabaseCreation = DatabaseCreation.FromApplication;
                rbScript.Checked = !ch.Checked;
                rbSourceControl.Checked = !ch.Checked;
            }
        }
        private void rbScript_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.CheckEdit ch && ch.Checked)
            {
                Project.Options.DatabaseCreation = DatabaseCreation.CustomScript;
                rbSourceControl.Checked = !ch.Checked;
                rbConfiguration.Checked = !ch.Checked;
            }
        }
        private void rbSourceControl_CheckedChanged(object sender, EventArgs e)
        {
            if(sender is DevExpress.XtraEditors.CheckEdit ch && ch.Checked)
            {
                // Without a source-control input the check is undone at once; the Click handler
                // shows the message to the user.
                if (Project.Options.SourceType != DataSourceType.SourceControl)
                {
                    ch.Checked = false;
                    return;
                }
                Project.Options.DatabaseCreation = DatabaseCreation.SourceControl;
                rbScript.Checked = !ch.Checked;
                rbConfiguration.Checked = !ch.Checked;
            }
        }

        private void rbSourceControl_Click(object sender, EventArgs e)
        {
            // Shows the message and leaves DatabaseCreation untouched when the input type is not
            // source control; otherwise sets it to SourceControl.
            if (Project.Options.SourceType != DataSourceType.SourceControl)
            {
                MetroMessage.Info(this, "To use this options input type must be set to Source control");
                return;
            }
            Project.Options.DatabaseCreation = DatabaseCreation.SourceControl;
        }

        //This method sets the icon for buttons and the control sizes
        private void SetIcons()
        {
            // The folder glyph goes on the editor's single button, added in InitializeComponent.
            btnFolder.Properties.Buttons[0].ImageOptions.Image = Icons.Folder.Grid();

            rbSourceControl.Size = HighDpi.GetSize(194, 22);
            rbScript.Size = HighDpi.GetSize(100, 22);
            rbConfiguration.Size = HighDpi.GetSize(100, 22);
            btnFolder.Size = HighDpi.GetSize(385, 20);
        }
    }
}
