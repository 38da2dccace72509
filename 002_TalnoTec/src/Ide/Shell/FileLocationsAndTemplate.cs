using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using SelsaRen.Build.UI;

namespace SelsaRen.Build.Ide.Shell
{
    /// <summary>
    /// The folder created scripts, solutions and installers go to
    /// </summary>
    public class FileLocationsAndTemplate : XtraUserControl
    {
        #region Fields

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private LabelControl lblTitle;
        private LabelControl lblOutputFolder;
        private ButtonEdit beOutputFolder;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public FileLocationsAndTemplate()
        {
            InitializeComponent();
            Instance = this;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the file locations shown last
        /// </summary>
        public static FileLocationsAndTemplate Instance { get; private set; }

        /// <summary>
        /// Tells whether the output folder saved last is the default one
        /// </summary>
        public static bool IsDefaultPath { get; private set; } = true;

        #endregion

        #region Methods

        /// <summary>
        /// Shows the output folder
        /// </summary>
        /// <param name="options">Options to show</param>
        public void LoadOptions(GuiOptions options)
        {
            beOutputFolder.Text = options.OutputFolder;
        }

        /// <summary>
        /// Saves the output folder shown
        /// </summary>
        /// <param name="options">Options to save to</param>
        public void SaveOptions(GuiOptions options)
        {
            options.OutputFolder = beOutputFolder.Text;
            IsDefaultPath = string.Equals(beOutputFolder.Text, new GuiOptions().OutputFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Colours the folder editor as the current skin does
        /// </summary>
        public void setFileLocationsAndTemplateNameColor()
        {
            Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
            beOutputFolder.BackColor = skin.TranslateColor(SystemColors.Window);
            beOutputFolder.ForeColor = skin.TranslateColor(SystemColors.WindowText);
        }

        #endregion

        #region Event handlers

        private void beOutputFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (XtraFolderBrowserDialog dialog = new XtraFolderBrowserDialog { SelectedPath = beOutputFolder.Text })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    beOutputFolder.Text = dialog.SelectedPath;
                }
            }
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblOutputFolder = new DevExpress.XtraEditors.LabelControl();
            this.beOutputFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblTitle, 0, 0);
            this.tlpMain.Controls.Add(this.lblOutputFolder, 0, 1);
            this.tlpMain.Controls.Add(this.beOutputFolder, 1, 1);
            this.tlpMain.SetColumnSpan(this.lblTitle, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitle.LineVisible = true;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "File locations";
            // 
            // lblOutputFolder
            // 
            this.lblOutputFolder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOutputFolder.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.lblOutputFolder.Name = "lblOutputFolder";
            this.lblOutputFolder.Text = "Output folder:";
            // 
            // beOutputFolder
            // 
            this.beOutputFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beOutputFolder.Name = "beOutputFolder";
            this.beOutputFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.beOutputFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beOutputFolder_ButtonClick);
            // 
            // FileLocationsAndTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "FileLocationsAndTemplate";
            this.Size = new System.Drawing.Size(580, 60);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
