using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelsaRen.Build.Core;
using SelsaRen.Common.Misc;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.UI.Classes;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Build.UI.Forms
{
    /// <summary>
    /// Exports the loaded data source as a snapshot file or as a folder of scripts (a folder per object type)
    /// </summary>
    public class ExportDataSourceForm : XtraForm
    {
        #region Fields

        private const string SNAPSHOT_FILTER = "SelsaRen snapshot (*.axsnp)|*.axsnp";

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private RadioButton rbSnapshot;
        private RadioButton rbScriptFolder;
        private ButtonEdit bePath;
        private SimpleButton btnExport;
        private SimpleButton btnCancel;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ExportDataSourceForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes each object's script to a file of its own in a folder named after its type
        /// </summary>
        /// <param name="scripting">Loaded data source</param>
        /// <param name="folder">Folder to write to</param>
        public static void ExportScripts(Scripting scripting, string folder)
        {
            foreach (SqlObject obj in scripting.Objects)
            {
                string typeFolder = Path.Combine(folder, obj.ObjectClassName);
                Directory.CreateDirectory(typeFolder);
                string name = string.IsNullOrEmpty(obj.Owner) ? obj.Name : obj.Owner + "." + obj.Name;
                using (StreamWriter writer = new StreamWriter(Path.Combine(typeFolder, StrUtils.MakeValidFileName(name) + ".sql"), false, Encoding.UTF8))
                {
                    obj.ScriptCreate(writer);
                }
            }
        }

        #endregion

        #region Event handlers

        private void bePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (rbSnapshot.Checked)
            {
                string path = DialogHelper.ShowSaveFileDialog(this, Text, SNAPSHOT_FILTER, Path.GetFileName(bePath.Text), BuildProject.GetDefaultWorkingDirectory());
                if (!string.IsNullOrEmpty(path))
                {
                    bePath.Text = path;
                }
                return;
            }

            using (XtraFolderBrowserDialog dialog = new XtraFolderBrowserDialog { SelectedPath = bePath.Text })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    bePath.Text = dialog.SelectedPath;
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Catalog catalog = MainForm.Instance.Catalog;
            if (!catalog.Loaded)
            {
                MetroMessage.Info(this, "Load a data source in the Build or Update database wizard first");
                return;
            }
            if (string.IsNullOrEmpty(bePath.Text))
            {
                MetroMessage.Info(this, "Please choose where to export the data source");
                return;
            }

            try
            {
                if (rbSnapshot.Checked)
                {
                    Snapshot.SaveSnapshot(catalog.Scripting, bePath.Text);
                }
                else
                {
                    ExportScripts(catalog.Scripting, bePath.Text);
                }
            }
            catch (Exception x)
            {
                MetroMessage.Warning(this, x.Message);
                return;
            }

            MetroMessage.Info(this, "The data source has been exported to " + bePath.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.rbSnapshot = new System.Windows.Forms.RadioButton();
            this.rbScriptFolder = new System.Windows.Forms.RadioButton();
            this.bePath = new DevExpress.XtraEditors.ButtonEdit();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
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
            this.tlpMain.Controls.Add(this.rbSnapshot, 0, 0);
            this.tlpMain.Controls.Add(this.rbScriptFolder, 0, 1);
            this.tlpMain.Controls.Add(this.bePath, 0, 2);
            this.tlpMain.Controls.Add(this.btnExport, 1, 4);
            this.tlpMain.Controls.Add(this.btnCancel, 2, 4);
            this.tlpMain.SetColumnSpan(this.rbSnapshot, 3);
            this.tlpMain.SetColumnSpan(this.rbScriptFolder, 3);
            this.tlpMain.SetColumnSpan(this.bePath, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // rbSnapshot
            // 
            this.rbSnapshot.AutoSize = true;
            this.rbSnapshot.Checked = true;
            this.rbSnapshot.Name = "rbSnapshot";
            this.rbSnapshot.Text = "Snapshot file";
            // 
            // rbScriptFolder
            // 
            this.rbScriptFolder.AutoSize = true;
            this.rbScriptFolder.Name = "rbScriptFolder";
            this.rbScriptFolder.Text = "Script folder";
            // 
            // bePath
            // 
            this.bePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bePath.Name = "bePath";
            this.bePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.bePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bePath_ButtonClick);
            // 
            // btnExport
            // 
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // ExportDataSourceForm
            // 
            this.AcceptButton = this.btnExport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 160);
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDataSourceForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export data source";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
