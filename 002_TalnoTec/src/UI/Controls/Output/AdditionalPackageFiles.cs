using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelsaRen.Build.UI.Controls.Output
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;

    /// <summary>
    /// The files made beside the executable installer: manifest, .dat file with the scripts, command line executable
    /// </summary>
    public class AdditionalPackageFiles : XtraUserControl
    {
        #region Fields

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private LabelControl lblTitle;
        private CheckEdit ceCreateManifestFile;
        private CheckEdit ceCreateDatFile;
        private CheckEdit ceCreateComFile;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public AdditionalPackageFiles()
        {
            InitializeComponent();
            ceCreateManifestFile.DataBindings.Add("Checked", MainForm.Instance.Project.Options, "CreateManifestFile", false, DataSourceUpdateMode.OnPropertyChanged);
            ceCreateDatFile.DataBindings.Add("Checked", MainForm.Instance.Project.Options, "CreateDatFile", false, DataSourceUpdateMode.OnPropertyChanged);
            ceCreateComFile.DataBindings.Add("Checked", MainForm.Instance.Project.Options, "CreateComFile", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.ceCreateManifestFile = new DevExpress.XtraEditors.CheckEdit();
            this.ceCreateDatFile = new DevExpress.XtraEditors.CheckEdit();
            this.ceCreateComFile = new DevExpress.XtraEditors.CheckEdit();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.Controls.Add(this.lblTitle, 0, 0);
            this.tlpMain.Controls.Add(this.ceCreateManifestFile, 0, 1);
            this.tlpMain.Controls.Add(this.ceCreateDatFile, 0, 2);
            this.tlpMain.Controls.Add(this.ceCreateComFile, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Additional files";
            // 
            // ceCreateManifestFile
            // 
            this.ceCreateManifestFile.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.ceCreateManifestFile.AutoSize = true;
            this.ceCreateManifestFile.Name = "ceCreateManifestFile";
            this.ceCreateManifestFile.Properties.Caption = "Create manifest file";
            this.ceCreateManifestFile.Size = new System.Drawing.Size(160, 20);
            // 
            // ceCreateDatFile
            // 
            this.ceCreateDatFile.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.ceCreateDatFile.AutoSize = true;
            this.ceCreateDatFile.Name = "ceCreateDatFile";
            this.ceCreateDatFile.Properties.Caption = "Create .dat file";
            this.ceCreateDatFile.Size = new System.Drawing.Size(160, 20);
            // 
            // ceCreateComFile
            // 
            this.ceCreateComFile.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.ceCreateComFile.AutoSize = true;
            this.ceCreateComFile.Name = "ceCreateComFile";
            this.ceCreateComFile.Properties.Caption = "Create command line file";
            this.ceCreateComFile.Size = new System.Drawing.Size(160, 20);
            // 
            // AdditionalPackageFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "AdditionalPackageFiles";
            this.Size = new System.Drawing.Size(184, 106);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
