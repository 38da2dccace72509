using System;
using System.IO;
using System.Xml;
using DevExpress.XtraEditors;
using SelsaRen.Build.Ide.Shell;
using SelsaRen.Common.Editor;

namespace SelsaRen.Build.UI.Controls
{
    /// <summary>
    /// The Output page of the Options dialog: the editor scripts open in and the output folder
    /// </summary>
    public class GeneralOptions : XtraUserControl
    {
        #region Fields

        private static readonly string MyDefaultsOutput =
            $"{SelsaRen.Common.Misc.ProductInfo.Instance.ApplicationAppDataFolder}\\MyDefaultsOutput.xml";

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private ScriptOptions scriptOptions;
        private FileLocationsAndTemplate fileLocationsAndTemplate;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public GeneralOptions()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the options
        /// </summary>
        /// <param name="options">Options to show; null for the application's</param>
        public void LoadOptions(GuiOptions options)
        {
            options = options ?? GuiOptions.Instance;
            scriptOptions.LoadOptions(options);
            fileLocationsAndTemplate.LoadOptions(options);
        }

        /// <summary>
        /// Saves the options shown to the application's
        /// </summary>
        public void SaveOptions()
        {
            scriptOptions.SaveOptions(GuiOptions.Instance);
            fileLocationsAndTemplate.SaveOptions(GuiOptions.Instance);
        }

        /// <summary>
        /// Shows the options the user saved as his defaults
        /// </summary>
        public void LoadMyDefaults()
        {
            if (!File.Exists(MyDefaultsOutput))
            {
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(MyDefaultsOutput);
            XmlElement root = doc.DocumentElement;
            LoadOptions(new GuiOptions
            {
                CurrentEditorType = (EditorType)Enum.Parse(typeof(EditorType), root.SelectSingleNode("EditorType").InnerText),
                OtherEditorString = root.SelectSingleNode("OtherEditorString").InnerText,
                OtherEditorArguments = root.SelectSingleNode("OtherEditorArguments").InnerText,
                OutputFolder = root.SelectSingleNode("OutputFolder").InnerText
            });
        }

        /// <summary>
        /// Saves the options shown as the user's defaults
        /// </summary>
        public void SaveMyDefaults()
        {
            GuiOptions shown = new GuiOptions();
            scriptOptions.SaveOptions(shown);
            fileLocationsAndTemplate.SaveOptions(shown);

            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = doc.CreateElement("OutputOptions");
            doc.AppendChild(root);
            root.AppendChild(doc.CreateElement("EditorType")).InnerText = shown.CurrentEditorType.ToString();
            root.AppendChild(doc.CreateElement("OtherEditorString")).InnerText = shown.OtherEditorString;
            root.AppendChild(doc.CreateElement("OtherEditorArguments")).InnerText = shown.OtherEditorArguments;
            root.AppendChild(doc.CreateElement("OutputFolder")).InnerText = shown.OutputFolder;
            doc.Save(MyDefaultsOutput);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.scriptOptions = new SelsaRen.Build.Ide.Shell.ScriptOptions();
            this.fileLocationsAndTemplate = new SelsaRen.Build.Ide.Shell.FileLocationsAndTemplate();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.scriptOptions, 0, 0);
            this.tlpMain.Controls.Add(this.fileLocationsAndTemplate, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // scriptOptions
            // 
            this.scriptOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scriptOptions.Name = "scriptOptions";
            // 
            // fileLocationsAndTemplate
            // 
            this.fileLocationsAndTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileLocationsAndTemplate.Name = "fileLocationsAndTemplate";
            // 
            // GeneralOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "GeneralOptions";
            this.Size = new System.Drawing.Size(583, 453);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
