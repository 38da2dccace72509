using DevExpress.XtraEditors;
using SelsaRen.Build.Core.Enums;

namespace SelsaRen.Build.UI.Controls.Output
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;

    /// <summary>
    /// What a package does when a statement of its script fails: abort, ignore or ask
    /// </summary>
    public class ErrorHandlingOption : XtraUserControl
    {
        #region Fields

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private LabelControl lblTitle;
        private System.Windows.Forms.RadioButton rbAbort;
        private System.Windows.Forms.RadioButton rbIgnore;
        private System.Windows.Forms.RadioButton rbAsk;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ErrorHandlingOption()
        {
            InitializeComponent();
            ErrorHandlingType type = MainForm.Instance.Project.Options.ErrorHandlingType;
            rbAbort.Checked = type == ErrorHandlingType.Abort;
            rbIgnore.Checked = type == ErrorHandlingType.Ignore;
            rbAsk.Checked = type == ErrorHandlingType.Ask;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Saves the chosen error handling to the project
        /// </summary>
        public void SaveOptions()
        {
            MainForm.Instance.Project.Options.ErrorHandlingType = rbAbort.Checked ? ErrorHandlingType.Abort
                : rbIgnore.Checked ? ErrorHandlingType.Ignore : ErrorHandlingType.Ask;
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.rbAbort = new System.Windows.Forms.RadioButton();
            this.rbIgnore = new System.Windows.Forms.RadioButton();
            this.rbAsk = new System.Windows.Forms.RadioButton();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.Controls.Add(this.lblTitle, 0, 0);
            this.tlpMain.Controls.Add(this.rbAbort, 0, 1);
            this.tlpMain.Controls.Add(this.rbIgnore, 0, 2);
            this.tlpMain.Controls.Add(this.rbAsk, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Error handling";
            // 
            // rbAbort
            // 
            this.rbAbort.AutoSize = true;
            this.rbAbort.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.rbAbort.Name = "rbAbort";
            this.rbAbort.Text = "Abort on error";
            // 
            // rbIgnore
            // 
            this.rbIgnore.AutoSize = true;
            this.rbIgnore.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.rbIgnore.Name = "rbIgnore";
            this.rbIgnore.Text = "Ignore errors";
            // 
            // rbAsk
            // 
            this.rbAsk.AutoSize = true;
            this.rbAsk.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.rbAsk.Name = "rbAsk";
            this.rbAsk.Text = "Ask on error";
            // 
            // ErrorHandlingOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "ErrorHandlingOption";
            this.Size = new System.Drawing.Size(158, 111);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
