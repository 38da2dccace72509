/*
 * Binds a project's backup settings to a checkbox, two radio buttons and a folder box, reading
 * them from the main form's current project and writing them back on save. Loads set doNotify to
 * false around their programmatic control updates and restore it in a finally block. User edits
 * reach SetDirty through the event handlers wired in the designer. Saving copies the control
 * values into the project options first and only then checks that the chosen folder exists, so a
 * false result still leaves the new values in the options.
 */
using System;
using System.IO;
using System.Windows.Forms;

using SelsaRen.Build.Core;
using SelsaRen.Common.Metro;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Build.Properties;

namespace SelsaRen.Build.UI.Controls
{
    internal partial class BackupOption : Option
    {
        private bool needReload = true;
        /// <summary>
        /// Starts as the project's default working directory; the folder dialog opens here and
        /// overwrites this field with each folder the user picks.
        /// </summary>
        private string folder = BuildProject.GetDefaultWorkingDirectory();

        #region CostructorDestructor
        /// <summary>
        /// Sizes the chooser button to the text box's height now, and the SizeChanged handler keeps
        /// the two heights equal afterwards.
        /// </summary>
        public BackupOption()
        {
            InitializeComponent();
            CheckInterface();
            btnChooseFolder.Height = txtFolder.Height;
            txtFolder.SizeChanged += new EventHandler(edtFolder_SizeChanged);
        }

        protected override void ApplyUILanguage()
        {
            base.ApplyUILanguage();

            this.cbBackupDatabaseBeforeSynchronization.Text
                = GuiStrings.BackupDatabaseBeforeSync;

            rbUseDefaultDir.Text = GuiStrings.UseDefaultBackupDir;
            rbUseCustomDir.Text = GuiStrings.UseCustomBackupDir2dts;
        }
        #endregion
        #region Properties

        public BuildProject Project
        {
            get
            {
                // Read on each access, so the panel follows whichever project the main form holds
                // at that moment rather than a cached one.
                return SelsaRen.Build.UI.Forms.MainForm.Instance.Project;
            }
        }

        public bool NeedReload
        {
            get { return needReload; }
            set { needReload = value; }
        }
        #endregion

        public override void LoadOptions(bool dontChangeDirty)
        {
            if (this.DesignMode)
                return;

            doNotify = false;
            try
            {
            }
            finally
            {
                doNotify = true;
            }

            LoadBackupOptions();
        }

        public void LoadDefaultOptions()
        {
            doNotify = false;
            try
            {
                this.cbBackupDatabaseBeforeSynchronization.Checked = true;
                rbUseDefaultDir.Checked = true;
                rbUseCustomDir.Checked = false;
                txtFolder.Text = string.Empty;
                CheckInterface();
            }
            finally
            {
                doNotify = true;
            }
        }

        /// <summary>
        /// The text box receives the stored path even when backup is off. With backup on, a null or
        /// empty path checks the default radio and any other path checks the custom one; for
        /// example, a stored path of C:\Bak checks the custom radio. With backup off, the radio
        /// buttons keep their current state.
        /// </summary>
        public void LoadBackupOptions()
        {
            doNotify = false;
            try
            {
                txtFolder.Text = Project.Options.BackupPath;

                if (Project.Options.Backup == false)
                {
                    this.cbBackupDatabaseBeforeSynchronization.Checked = false;
                }
                else
                {
                    this.cbBackupDatabaseBeforeSynchronization.Checked = true;

                    if (String.IsNullOrEmpty(Project.Options.BackupPath))
                        rbUseDefaultDir.Checked = true;
                    else
                        rbUseCustomDir.Checked = true;
                }

                CheckInterface();
            }
            finally
            {
                doNotify = true;
            }
        }

        /// <summary>
        /// Returns false, with a warning unless silentMode is set, when the target folder is
        /// missing or the path cannot be used. With the default radio checked, the stored path is
        /// emptied and the existence check runs on the folder field instead.
        /// </summary>
        public bool SaveBackupOptions(bool silentMode)
        {
            Project.Options.Backup = this.cbBackupDatabaseBeforeSynchronization.Checked;

            if (Project.Options.Backup)
            {
                Project.Options.BackupPath = rbUseDefaultDir.Checked ? string.Empty : txtFolder.Text;

                try
                {
                    DirectoryInfo d = new DirectoryInfo(rbUseDefaultDir.Checked ? folder : Project.Options.BackupPath);
                    if (!d.Exists)
                    {
                        if (!silentMode)
                            MetroMessage.Warning(GuiStrings.BackupDirNotFound, MessageBoxButtons.OK);
                        return false;
                    }
                }
                catch
                {
                    // The DirectoryInfo constructor throws on an empty or malformed path, so an
                    // empty custom box ends here and asks for a directory rather than reporting it
                    // missing.
                    if (!silentMode)
                        MetroMessage.Warning(GuiStrings.EnterBackupDir, MessageBoxButtons.OK);
                    return false;
                }
            }
            else
                Project.Options.BackupPath = string.Empty;

            return true;
        }

        public override bool SaveOptions(bool silentMode)
        {
            return SaveBackupOptions(silentMode);
        }

        #region Events

        private void edtFolder_SizeChanged(object sender, EventArgs e)
        {
            if (btnChooseFolder.Height != txtFolder.Height)
            {
                btnChooseFolder.Height = txtFolder.Height;
            }
        }

        private void rbt_CheckedChanged(object sender, EventArgs e)
        {
            CheckInterface();
            SetDirty();
        }

        private void CheckInterface()
        {
            btnChooseFolder.Enabled = txtFolder.Enabled = true;
        }

        private void Ax_CheckedChanged(object sender, EventArgs e)
        {
            SetDirty();
        }

        private void btnChooseFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog d = new FolderBrowserDialog())
            {
                d.SelectedPath = folder;
                d.Description = GuiStrings.SelectAFolderWhereBackupWillBeCreated;
                // On cancel, both the text box and the folder field keep their previous values.
                if (d.ShowDialog(Parent) == DialogResult.OK)
                {
                    txtFolder.Text = d.SelectedPath;
                    folder = d.SelectedPath;
                }
            }
        }

        private void edtFolder_TextChanged(object sender, EventArgs e)
        {
            SetDirty();
        }

        private void chkBackupDatabaseBeforeSynchronization_CheckedChanged(object sender, EventArgs e)
        {
            // Turning backup off disables only the radio buttons; CheckInterface keeps the text
            // box and chooser button enabled.
            bool show = this.cbBackupDatabaseBeforeSynchronization.Checked;
            this.rbUseDefaultDir.Enabled = show;
            this.rbUseCustomDir.Enabled = show;

            CheckInterface();
            SetDirty();
        }

        #endregion
    }
}
