using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelsaRen.Build.UI.Controls.Output
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;

    /// <summary>
    /// Version of the package (major, minor, build) and whether each build increments it
    /// </summary>
    public class PackageOtherOption : XtraUserControl
    {
        #region Fields

        private System.Windows.Forms.FlowLayoutPanel flpVersion;
        private LabelControl lblTitle;
        private LabelControl lblVersion;
        private NumericUpDown nudMajorVersion;
        private NumericUpDown nudMinorVersion;
        private NumericUpDown nudBuildVersion;
        private CheckEdit ceIncrementBuildVersion;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public PackageOtherOption()
        {
            InitializeComponent();
            nudMajorVersion.DataBindings.Add("Value", MainForm.Instance.Project.Options, "MajorVersion", true, DataSourceUpdateMode.OnPropertyChanged);
            nudMinorVersion.DataBindings.Add("Value", MainForm.Instance.Project.Options, "MinorVersion", true, DataSourceUpdateMode.OnPropertyChanged);
            nudBuildVersion.DataBindings.Add("Value", MainForm.Instance.Project.Options, "BuildVersion", true, DataSourceUpdateMode.OnPropertyChanged);
            ceIncrementBuildVersion.DataBindings.Add("Checked", MainForm.Instance.Project.Options, "IncrementBuildVersion", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.flpVersion = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.nudMajorVersion = new System.Windows.Forms.NumericUpDown();
            this.nudMinorVersion = new System.Windows.Forms.NumericUpDown();
            this.nudBuildVersion = new System.Windows.Forms.NumericUpDown();
            this.ceIncrementBuildVersion = new DevExpress.XtraEditors.CheckEdit();
            this.flpVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Other";
            // 
            // flpVersion
            // 
            this.flpVersion.Controls.Add(this.lblVersion);
            this.flpVersion.Controls.Add(this.nudMajorVersion);
            this.flpVersion.Controls.Add(this.nudMinorVersion);
            this.flpVersion.Controls.Add(this.nudBuildVersion);
            this.flpVersion.Controls.Add(this.ceIncrementBuildVersion);
            this.flpVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpVersion.Name = "flpVersion";
            this.flpVersion.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            // 
            // lblVersion
            // 
            this.lblVersion.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "Version:";
            // 
            // nudMajorVersion
            // 
            this.nudMajorVersion.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudMajorVersion.Name = "nudMajorVersion";
            this.nudMajorVersion.Size = new System.Drawing.Size(55, 21);
            // 
            // nudMinorVersion
            // 
            this.nudMinorVersion.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudMinorVersion.Name = "nudMinorVersion";
            this.nudMinorVersion.Size = new System.Drawing.Size(55, 21);
            // 
            // nudBuildVersion
            // 
            this.nudBuildVersion.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudBuildVersion.Name = "nudBuildVersion";
            this.nudBuildVersion.Size = new System.Drawing.Size(55, 21);
            // 
            // ceIncrementBuildVersion
            // 
            this.ceIncrementBuildVersion.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.ceIncrementBuildVersion.AutoSize = true;
            this.ceIncrementBuildVersion.Name = "ceIncrementBuildVersion";
            this.ceIncrementBuildVersion.Properties.Caption = "Increment build version";
            this.ceIncrementBuildVersion.Size = new System.Drawing.Size(160, 20);
            // 
            // PackageOtherOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.flpVersion);
            this.Controls.Add(this.lblTitle);
            this.Name = "PackageOtherOption";
            this.Size = new System.Drawing.Size(472, 50);
            this.flpVersion.ResumeLayout(false);
            this.flpVersion.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
