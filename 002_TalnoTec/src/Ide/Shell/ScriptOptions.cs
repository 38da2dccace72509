using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using SelsaRen.Build.UI;
using SelsaRen.Build.UI.Controls.Dialogs;
using SelsaRen.Common.Editor;

namespace SelsaRen.Build.Ide.Shell
{
    /// <summary>
    /// The editor a created script is opened in: its type, or another editor's command and arguments
    /// </summary>
    public class ScriptOptions : XtraUserControl
    {
        #region Fields

        private const string EXE_FILTER = "Executable files (*.exe)|*.exe|All files (*.*)|*.*";

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private LabelControl lblTitle;
        private LabelControl lblEditor;
        private LabelControl lblOtherEditor;
        private LabelControl lblArguments;
        private LabelControl lblArgumentsHint;
        private ComboBox cbEditor;
        private ButtonEdit beOtherEditor;
        private TextEdit txtArguments;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ScriptOptions()
        {
            InitializeComponent();
            foreach (EditorType type in Enum.GetValues(typeof(EditorType)))
            {
                cbEditor.Items.Add(type);
            }
            Instance = this;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the editor options shown last
        /// </summary>
        public static ScriptOptions Instance { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the editor options
        /// </summary>
        /// <param name="options">Options to show</param>
        public void LoadOptions(GuiOptions options)
        {
            cbEditor.SelectedItem = options.CurrentEditorType;
            beOtherEditor.Text = options.OtherEditorString;
            txtArguments.Text = options.OtherEditorArguments;
        }

        /// <summary>
        /// Saves the editor options shown
        /// </summary>
        /// <param name="options">Options to save to</param>
        public void SaveOptions(GuiOptions options)
        {
            if (cbEditor.SelectedItem != null)
            {
                options.CurrentEditorType = (EditorType)cbEditor.SelectedItem;
            }
            options.OtherEditorString = beOtherEditor.Text;
            options.OtherEditorArguments = txtArguments.Text;
        }

        /// <summary>
        /// Colours the editor command and arguments as the current skin does
        /// </summary>
        public void SetScriptNameColor()
        {
            Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
            beOtherEditor.BackColor = txtArguments.BackColor = skin.TranslateColor(SystemColors.Window);
            beOtherEditor.ForeColor = txtArguments.ForeColor = skin.TranslateColor(SystemColors.WindowText);
        }

        #endregion

        #region Event handlers

        private void beOtherEditor_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (axOpenFileDialog dialog = new axOpenFileDialog { Filter = EXE_FILTER, FileName = beOtherEditor.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    beOtherEditor.Text = dialog.FileName;
                }
            }
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblEditor = new DevExpress.XtraEditors.LabelControl();
            this.lblOtherEditor = new DevExpress.XtraEditors.LabelControl();
            this.lblArguments = new DevExpress.XtraEditors.LabelControl();
            this.lblArgumentsHint = new DevExpress.XtraEditors.LabelControl();
            this.cbEditor = new System.Windows.Forms.ComboBox();
            this.beOtherEditor = new DevExpress.XtraEditors.ButtonEdit();
            this.txtArguments = new DevExpress.XtraEditors.TextEdit();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblTitle, 0, 0);
            this.tlpMain.Controls.Add(this.lblEditor, 0, 1);
            this.tlpMain.Controls.Add(this.cbEditor, 1, 1);
            this.tlpMain.Controls.Add(this.lblOtherEditor, 0, 2);
            this.tlpMain.Controls.Add(this.beOtherEditor, 1, 2);
            this.tlpMain.Controls.Add(this.lblArguments, 0, 3);
            this.tlpMain.Controls.Add(this.txtArguments, 1, 3);
            this.tlpMain.Controls.Add(this.lblArgumentsHint, 1, 4);
            this.tlpMain.SetColumnSpan(this.lblTitle, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitle.LineVisible = true;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Editor";
            // 
            // lblEditor
            // 
            this.lblEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEditor.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.lblEditor.Name = "lblEditor";
            this.lblEditor.Text = "Open scripts in:";
            // 
            // cbEditor
            // 
            this.cbEditor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEditor.Name = "cbEditor";
            this.cbEditor.Size = new System.Drawing.Size(250, 21);
            // 
            // lblOtherEditor
            // 
            this.lblOtherEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOtherEditor.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.lblOtherEditor.Name = "lblOtherEditor";
            this.lblOtherEditor.Text = "Other editor:";
            // 
            // beOtherEditor
            // 
            this.beOtherEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beOtherEditor.Name = "beOtherEditor";
            this.beOtherEditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.beOtherEditor.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beOtherEditor_ButtonClick);
            // 
            // lblArguments
            // 
            this.lblArguments.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblArguments.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.lblArguments.Name = "lblArguments";
            this.lblArguments.Text = "Arguments:";
            // 
            // txtArguments
            // 
            this.txtArguments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtArguments.Name = "txtArguments";
            // 
            // lblArgumentsHint
            // 
            this.lblArgumentsHint.Name = "lblArgumentsHint";
            this.lblArgumentsHint.Text = "%FilePath%, %Server%, %Database%, %Username% and %Password% are replaced";
            // 
            // ScriptOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "ScriptOptions";
            this.Size = new System.Drawing.Size(580, 130);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
