using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelsaRen.Build.UI.Controls.Output
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;

    /// <summary>
    /// Whether the package compresses the script it carries
    /// </summary>
    public class UseNetCompressionOption : XtraUserControl
    {
        #region Fields

        private LabelControl lblTitle;
        private CheckEdit ceUseNetCompression;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public UseNetCompressionOption()
        {
            InitializeComponent();
            ceUseNetCompression.DataBindings.Add("Checked", MainForm.Instance.Project.Options, "UseNetCompression", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.ceUseNetCompression = new DevExpress.XtraEditors.CheckEdit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Compression";
            // 
            // ceUseNetCompression
            // 
            this.ceUseNetCompression.Location = new System.Drawing.Point(15, 26);
            this.ceUseNetCompression.AutoSize = true;
            this.ceUseNetCompression.Name = "ceUseNetCompression";
            this.ceUseNetCompression.Properties.Caption = "Use .NET compression";
            this.ceUseNetCompression.Size = new System.Drawing.Size(140, 20);
            this.ceUseNetCompression.TabIndex = 0;
            // 
            // UseNetCompressionOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.ceUseNetCompression);
            this.Name = "UseNetCompressionOption";
            this.Size = new System.Drawing.Size(159, 49);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
