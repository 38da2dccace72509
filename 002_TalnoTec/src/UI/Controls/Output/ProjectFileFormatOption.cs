using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using SelsaRen.Build.Core.Enums;

namespace SelsaRen.Build.UI.Controls.Output
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;

    /// <summary>
    /// The Visual Studio version the created C# solution is written for
    /// </summary>
    public class ProjectFileFormatOption : XtraUserControl
    {
        #region Fields

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private LabelControl lblTitle;
        private System.Windows.Forms.ComboBox cbFormat;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectFileFormatOption()
        {
            InitializeComponent();
            foreach (OutputProjectFileFormat format in Enum.GetValues(typeof(OutputProjectFileFormat)))
            {
                cbFormat.Items.Add(typeof(OutputProjectFileFormat).GetField(format.ToString())
                    .GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().First().Description);
            }
            cbFormat.SelectedIndex = (int)MainForm.Instance.Project.Options.OutputProjectFileFormat;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Saves the chosen format to the project
        /// </summary>
        public void SaveOptions()
        {
            MainForm.Instance.Project.Options.OutputProjectFileFormat = (OutputProjectFileFormat)cbFormat.SelectedIndex;
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.cbFormat = new System.Windows.Forms.ComboBox();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.Controls.Add(this.lblTitle, 0, 0);
            this.tlpMain.Controls.Add(this.cbFormat, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Project file format";
            // 
            // cbFormat
            // 
            this.cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormat.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Size = new System.Drawing.Size(200, 21);
            // 
            // ProjectFileFormatOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "ProjectFileFormatOption";
            this.Size = new System.Drawing.Size(433, 50);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
