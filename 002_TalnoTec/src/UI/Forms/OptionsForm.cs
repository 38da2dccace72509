using SelsaRen.Build.Controls.Classes;
using SelsaRen.Build.Properties;
using SelsaRen.Common.MsSQL.UI.Controls;
using SelsaRen.Common.UI;
using SelsaRen.Build.Ide.Shell;
using SelsaRen.Build.UI.Controls;
using SelsaRen.Build.UI.Controls.Output;
using SelsaRen.Common.Editor;
using SelsaRen.Common.Misc;
using SelsaRen.Common.ReactiveTelemetry;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;
using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Telemetry = SelsaRen.Common.ReactiveTelemetry.Telemetry;

namespace SelsaRen.Build.UI.Forms
{
    /// <summary>
    /// Form for editing application options
    /// </summary>
    public class OptionsForm : DevExpress.XtraEditors.XtraForm
    {
        #region Consts

       
        private const string OUTPUT_PAGE = "npOutput";
        private const string SCRIPT_PAGE = "npBuild";
        #endregion

        #region fields
       
        private static readonly string MyDefaultsGeneral =
            string.Concat(ProductInfo.Instance.ApplicationAppDataFolder, "\\MyDefaultsGeneral.xml");

        /// <summary>
        /// Last theme
        /// </summary>
        private readonly string themeName = string.Empty;

        /// <summary>
        /// Initial telemetry state
        /// </summary>
        private readonly bool m_previousTelemetryState = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpOptions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton btnSelsaRenDefaults;
        private DevExpress.XtraEditors.SimpleButton btnMyDefaults;
        private DevExpress.XtraEditors.SimpleButton btnSaveAsMyDefaults;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.Windows.Forms.TableLayoutPanel tlpTabs;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceBuild;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceOutput;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.NavigationFrame navigationFrame;
        private DevExpress.XtraBars.Navigation.NavigationPage npBuild;
        private SelsaRen.Build.UI.Controls.BuildOptions buildOptions;
        private DevExpress.XtraBars.Navigation.NavigationPage npOutput;
        private SelsaRen.Build.UI.Controls.GeneralOptions generalOptions;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceGeneral;
        private DevExpress.XtraBars.Navigation.NavigationPage npGeneral;
        private SelsaRen.Common.UI.Controls.ThemeChooser themeChooser;
        private DevExpress.XtraEditors.LabelControl lblStartupAction;
        private DevExpress.XtraEditors.RadioGroup rgStartup;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        protected SelsaRen.Common.UI.Controls.TelemetryOptions telemetryOptions1;
        #endregion

        #region constructors

        public OptionsForm()
        {
            InitializeComponent();
            SetIcons();
            ApplyUiSettings();
            themeChooser.ThemeOptions = GuiOptions.Instance;

            LoadOptions();

            themeName = themeChooser.ThemeOptions.Theme;
            m_previousTelemetryState = GuiOptions.Instance.TelemetryOn;
        }
        #endregion

        #region Load/Save functions

        /// <summary>
        /// Populate UI with model values
        /// </summary>
        public void LoadOptions(bool defaults = false)
        {
            if (!defaults)
            {
                LoadStartupAction();
                themeChooser.ThemeOptions = GuiOptions.Instance;
                telemetryOptions1.TelemetryOption = GuiOptions.Instance;
            }
            else
            {
                SetDefaultTheme();
                SetDefaultTelemetry();
                LoadStartupAction(true);
            }
        }

        /// <summary>
        /// Loads startup action in UI
        /// </summary>
        /// <param name="defaults">Switch between loading defaults and model value</param>
        void LoadStartupAction(bool defaults = false)
        {
            if (!defaults)
            {
                if (GuiOptions.Instance.StartupAction == GuiOptions.StartupActionType.ShowWizard)
                {
                    rgStartup.SelectedIndex = 0;
                }

                if (GuiOptions.Instance.StartupAction == GuiOptions.StartupActionType.LastOpenedProject)
                {
                    rgStartup.SelectedIndex = 1;
                }
            }
            else
            {
                GuiOptions.Instance.StartupAction = GuiOptions.StartupActionType.ShowWizard;
                rgStartup.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Sets telemetry to ON
        /// </summary>
        public void SetDefaultTelemetry()
        {
            GuiOptions.Instance.TelemetryOn = true;
            telemetryOptions1.TelemetryOption = GuiOptions.Instance;
        }

        /// <summary>
        /// Sets the default theme
        /// </summary>
        public void SetDefaultTheme()
        {
            GuiOptions.Instance.Theme = Theming.GetDefaultTheme();
            themeChooser.ThemeOptions = GuiOptions.Instance;
        }

        /// <summary>
        /// Creates the border painter that draws the form icon.
        /// </summary>
        /// <returns>An instance of FormPainterIconHelper.</returns>
        protected override FormPainter CreateFormBorderPainter()
        {
            return new FormPainterIconHelper(this, LookAndFeel);
        }

        /// <summary>
        /// Initiate saving GUI options
        /// </summary>
        internal void SaveOptions()
        {
            SaveStartupAction();
            GuiOptions.Instance.TelemetryOn = telemetryOptions1.TelemetryOption.TelemetryOn;
        }

    /// <summary>
    /// Saves startup action
    /// </summary>
    void SaveStartupAction()
    {
      if (rgStartup.SelectedIndex == 0)
      {
        GuiOptions.Instance.StartupAction = GuiOptions.StartupActionType.ShowWizard;
      }
      else if (rgStartup.SelectedIndex == 1)
      {
        GuiOptions.Instance.StartupAction = GuiOptions.StartupActionType.LastOpenedProject;
      }
    }
    #endregion

    #region Event handlers

    private void AceBuild_Click(object sender, EventArgs e)
    {
      navigationFrame.SelectedPage = npBuild;
    }

    private void AceGeneral_Click(object sender, EventArgs e)
    {
      navigationFrame.SelectedPage = npGeneral;
    }

    private void AceOutput_Click(object sender, EventArgs e)
    {
      navigationFrame.SelectedPage = npOutput;
    }

    private void ApplyUiSettings()
    {
      aceBuild.Click += AceBuild_Click;
      aceOutput.Click += AceOutput_Click;
      aceGeneral.Click += AceGeneral_Click;
      navigationFrame.SelectedPage = npGeneral;
      accordionControl.SelectedElement = aceGeneral;
      simpleButton1.ImageOptions.Image =
        simpleButton1.ImageOptions.Image = ((Image) SelsaRen.Common.UI.Icons.CircleQuestion.RibbonSmall());
    }

    private void btnSelsaRenDefaults_Click(object sender, EventArgs e)
    {
      LoadSelsaRenDefaults();
    }

    private void LoadSelsaRenDefaults()
    {
      switch (navigationFrame.SelectedPage.Caption)
      {
        case OUTPUT_PAGE:
          GuiOptions outputOptions = new GuiOptions { CurrentEditorType = default(EditorType),OtherEditorString = new MsSQLEditorOptions().DefaultOtherEditorString,OtherEditorArguments = BaseEditorOptions.DefaultOtherEditorArgsString };
          generalOptions.LoadOptions(outputOptions);
          MetroMessage.Info(this, string.Format(GuiStrings.DefaultOptionsApplied, "Output"));
          break;
        case SCRIPT_PAGE:
          buildOptions.SetDefaultOptions();
          MetroMessage.Info(this, string.Format(GuiStrings.DefaultOptionsApplied, "Script"));
          break;
        default:
          LoadOptions(true);
          SetDefaultTheme();
          MetroMessage.Info(this, string.Format(GuiStrings.DefaultOptionsApplied, "General"));
          break;
      }
    }

    /// <summary>
    /// Reverts application theme in case of cancel action
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      themeChooser.ThemeOptions.Theme = themeName;
      GuiOptions.Instance.TelemetryOn = m_previousTelemetryState;
      Close();
    }

    private void btnMyDefaults_Click(object sender, EventArgs e)
    {
      LoadMyDefaults();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      SaveOptions();
      buildOptions.SaveOptions();
      generalOptions.SaveOptions();
      GuiOptions.Instance.SaveOptions();

      try
      {
        if (buildOptions.CheckHeaderOptions())
        {
          return;
        }
      }
      catch
      {
        // Do nothing
      }

      Theming.ApplyThemes(GuiOptions.Instance);

      ScriptOptions.Instance?.SetScriptNameColor();
      PackageInformationOptions.Instance?.setPackageInformationNameColor();
      FileLocationsAndTemplate.Instance?.setFileLocationsAndTemplateNameColor();

      Telemetry.Instance.Config("MainForm", "Options", GetTelemetryData());

      Close();
    }
    #region Save Defaults

    private void btnSaveAsMyDefaults_Click(object sender, EventArgs e)
    {
      SaveMyDefaults();
    }

    private Dictionary<string, string> GetTelemetryData()
    {
      string FormatIfTrue(bool state, string format) => state ? string.Format(format, Array.Empty<object>()) : null;
        Dictionary<string, string> telemetryData = new Dictionary<string, string>
        {
            {"Startup_action", GuiOptions.Instance.StartupAction.ToString()},
            {"Theme", GuiOptions.Instance.Theme.Replace(" ", "_")},
            {"Usage_statistics", GuiOptions.Instance.TelemetryOn.ToString()},
            {"Editor_type", GuiOptions.Instance.CurrentEditorType.ToString()},
            {"Default_path",FormatIfTrue(FileLocationsAndTemplate.IsDefaultPath , "Changed")??"Default"},
            {"ScriptFileGroups",buildOptions.CurrentOptions.ScriptFileGroups.ToString()},
            {"ScriptLogins",buildOptions.CurrentOptions.ScriptLogins.ToString()},
            {"ScriptNames",buildOptions.CurrentOptions.ScriptNames.ToString()},
            {"ScriptCollations",buildOptions.CurrentOptions.ScriptCollations.ToString()},
            {"ScriptAnsi",buildOptions.CurrentOptions.ScriptAnsi.ToString()},
            {"ScriptTriggers",buildOptions.CurrentOptions.ScriptTriggers.ToString()},
            {"ScriptPermissions",buildOptions.CurrentOptions.ScriptPermissions.ToString()},
            {"ScriptDrops",buildOptions.CurrentOptions.ScriptDrops.ToString()},
            {"ScriptExtendedProperties",buildOptions.CurrentOptions.ScriptExtendedProperties.ToString()},
            {"ScriptUse",buildOptions.CurrentOptions.ScriptUse.ToString()},
            {"IncludeTransaction",buildOptions.CurrentOptions.IncludeTransaction.ToString()},
            {"IncludeStaticData",buildOptions.CurrentOptions.IncludeStaticData.ToString()},
            {"InvalidObjects",buildOptions.CurrentOptions.InvalidObjects.ToString()},
        };
      return telemetryData;
    }
    #region Load/Save Defaults
    void LoadMyDefaults()
    {
      switch (navigationFrame.SelectedPage.Caption)
      {
        case OUTPUT_PAGE:
          generalOptions.LoadMyDefaults();
          MetroMessage.Info(this, string.Format(GuiStrings.MyDefaultsApplied, "Output"));
          break;
        case SCRIPT_PAGE:
          buildOptions.LoadMyDefaults();
          MetroMessage.Info(this, string.Format(GuiStrings.MyDefaultsApplied, "Script"));
          break;
        default:
          LoadMyDefaultOptions();
          MetroMessage.Info(this, string.Format(GuiStrings.MyDefaultsApplied, "General"));
          break;
      }
    }

    void SaveMyDefaults()
    {
      switch (navigationFrame.SelectedPage.Caption)
      {
        case OUTPUT_PAGE:
          generalOptions.SaveMyDefaults();
          MetroMessage.Info(this, string.Format(GuiStrings.MyDefaultsSaved, "Output"));
          break;
        case SCRIPT_PAGE:
          buildOptions.SaveMyDefaults();
          MetroMessage.Info(this, string.Format(GuiStrings.MyDefaultsSaved, "Script"));
          break;
        default:
          SaveMyDefaultOptions();
          MetroMessage.Info(this, string.Format(GuiStrings.MyDefaultsSaved, "General"));
          break;
      }
    }

    /// <summary>
    ///   Loads my defaults for general options
    /// </summary>
    private void LoadMyDefaultOptions()
    {
      XmlDocument xmlDoc = new XmlDocument();

      if (!System.IO.File.Exists(MyDefaultsGeneral))
      {
        return;
      }
      xmlDoc.Load(MyDefaultsGeneral);
      // applythem to Ui
      XmlNode node = xmlDoc.DocumentElement.SelectSingleNode("StartupAction");
      GuiOptions.Instance.StartupAction = (GuiOptions.StartupActionType)Enum.Parse(typeof(GuiOptions.StartupActionType), node.InnerText);

      LoadStartupAction();

      node = xmlDoc.DocumentElement.SelectSingleNode("Theme");
      GuiOptions.Instance.Theme = node.InnerText;

      node = xmlDoc.DocumentElement.SelectSingleNode("TelemetryOn");
      bool telemetry = node.InnerText == "True";
      GuiOptions.Instance.TelemetryOn = telemetry;
      telemetryOptions1.TelemetryOption = GuiOptions.Instance;

      themeChooser.ThemeOptions = GuiOptions.Instance;
    }

    /// <summary>
    ///  Save GUI Options as default
    /// </summary>
    private void SaveMyDefaultOptions()
    {
      XmlDocument xmlDoc = new XmlDocument();

      //create documet declaration
      XmlNode docNode = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
      xmlDoc.AppendChild(docNode);
      //create document root
      XmlElement root = xmlDoc.CreateElement("GeneralOptions");
      xmlDoc.AppendChild(root);
      //add options nodes
      XmlElement sa = xmlDoc.CreateElement("StartupAction");
      sa.InnerText = GetStartupAction();
      root.AppendChild(sa);
      XmlElement theme = xmlDoc.CreateElement("Theme");
      theme.InnerText = GuiOptions.Instance.Theme.ToString();
      root.AppendChild(theme);

      XmlElement telemetryOn = xmlDoc.CreateElement("TelemetryOn");
      telemetryOn.InnerText = GuiOptions.Instance.TelemetryOn.ToString();
      root.AppendChild(telemetryOn);

      if (System.IO.File.Exists(MyDefaultsGeneral))
      {
        System.IO.File.Delete(MyDefaultsGeneral);
      }
      xmlDoc.Save(MyDefaultsGeneral);
    }

    private string GetStartupAction()
    {

      if (rgStartup.SelectedIndex == 0)
      {
        return GuiOptions.StartupActionType.ShowWizard.ToString();
      }

      return GuiOptions.StartupActionType.LastOpenedProject.ToString();
    }

    #endregion

    #endregion

    private void OptionsForm_Load(object sender, EventArgs e)
    {
      buildOptions.LoadOptions(null);
      generalOptions.LoadOptions(null);
    }
    private void SetIcons()
    {
      btnSaveAsMyDefaults.ImageOptions.Image = SelsaRen.Common.UI.Icons.FloppyDisk.Small();
      btnMyDefaults.ImageOptions.Image = SelsaRen.Common.UI.Icons.CenterText.Small();
      btnSelsaRenDefaults.ImageOptions.Image = SelsaRen.Common.UI.Icons.Replace.Button();
    }

    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      DevExpress.Utils.SuperToolTip startupSuperToolTip = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem startupTitleItem = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem startupToolTipItem = new DevExpress.Utils.ToolTipItem();
      this.telemetryOptions1 = new SelsaRen.Common.UI.Controls.TelemetryOptions();
      this.tlpOptions = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.btnSelsaRenDefaults = new DevExpress.XtraEditors.SimpleButton();
      this.btnMyDefaults = new DevExpress.XtraEditors.SimpleButton();
      this.btnSaveAsMyDefaults = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btnOk = new DevExpress.XtraEditors.SimpleButton();
      this.tlpTabs = new System.Windows.Forms.TableLayoutPanel();
      this.accordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
      this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.aceGeneral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.aceBuild = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.aceOutput = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.navigationFrame = new DevExpress.XtraBars.Navigation.NavigationFrame();
      this.npBuild = new DevExpress.XtraBars.Navigation.NavigationPage();
      this.buildOptions = new SelsaRen.Build.UI.Controls.BuildOptions();
      this.npOutput = new DevExpress.XtraBars.Navigation.NavigationPage();
      this.generalOptions = new SelsaRen.Build.UI.Controls.GeneralOptions();
      this.npGeneral = new DevExpress.XtraBars.Navigation.NavigationPage();
      this.rgStartup = new DevExpress.XtraEditors.RadioGroup();
      this.lblStartupAction = new DevExpress.XtraEditors.LabelControl();
      this.themeChooser = new SelsaRen.Common.UI.Controls.ThemeChooser();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
      this.tlpOptions.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.tlpTabs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.navigationFrame)).BeginInit();
      this.navigationFrame.SuspendLayout();
      this.npBuild.SuspendLayout();
      this.npOutput.SuspendLayout();
      this.npGeneral.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rgStartup.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // tlpOptions
      // 
      this.tlpOptions.ColumnCount = 1;
      this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpOptions.Controls.Add(this.tableLayoutPanel2, 0, 1);
      this.tlpOptions.Controls.Add(this.tableLayoutPanel1, 0, 2);
      this.tlpOptions.Controls.Add(this.tlpTabs, 0, 0);
      this.tlpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpOptions.Location = new System.Drawing.Point(10, 10);
      this.tlpOptions.Margin = new System.Windows.Forms.Padding(0);
      this.tlpOptions.Name = "tlpOptions";
      this.tlpOptions.RowCount = 3;
      this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
      this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
      this.tlpOptions.Size = new System.Drawing.Size(704, 630);
      this.tlpOptions.TabIndex = 0;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 4;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.btnOk, 2, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 601);
      this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(704, 29);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.ColumnCount = 5;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.Controls.Add(this.btnSelsaRenDefaults, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.btnMyDefaults, 2, 0);
      this.tableLayoutPanel2.Controls.Add(this.btnSaveAsMyDefaults, 4, 0);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 401);
      this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 1;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(704, 29);
      this.tableLayoutPanel2.TabIndex = 0;
      // 
      // btnSelsaRenDefaults
      // 
      this.btnSelsaRenDefaults.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnSelsaRenDefaults.Location = new System.Drawing.Point(3, 3);
      this.btnSelsaRenDefaults.Name = "btnSelsaRenDefaults";
      this.btnSelsaRenDefaults.Size = new System.Drawing.Size(131, 23);
      this.btnSelsaRenDefaults.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.btnSelsaRenDefaults.TabIndex = 1;
      this.btnSelsaRenDefaults.Text = "SelsaRen defaults";
      this.btnSelsaRenDefaults.Click += new System.EventHandler(this.btnSelsaRenDefaults_Click);
      // 
      // btnMyDefaults
      // 
      this.btnMyDefaults.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnMyDefaults.Location = new System.Drawing.Point(3, 3);
      this.btnMyDefaults.Name = "btnMyDefaults";
      this.btnMyDefaults.Size = new System.Drawing.Size(101, 23);
      this.btnMyDefaults.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.btnMyDefaults.TabIndex = 2;
      this.btnMyDefaults.Text = "My defaults";
      this.btnMyDefaults.Click += new System.EventHandler(this.btnMyDefaults_Click);
      // 
      // btnSaveAsMyDefaults
      // 
      this.btnSaveAsMyDefaults.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnSaveAsMyDefaults.Location = new System.Drawing.Point(662, 686);
      this.btnSaveAsMyDefaults.Name = "btnSaveAsMyDefaults";
      this.btnSaveAsMyDefaults.Size = new System.Drawing.Size(142, 23);
      this.btnSaveAsMyDefaults.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.btnSaveAsMyDefaults.TabIndex = 3;
      this.btnSaveAsMyDefaults.Text = "Save as my defaults";
      this.btnSaveAsMyDefaults.Click += new System.EventHandler(this.btnSaveAsMyDefaults_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(626, 3);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOk
      // 
      this.btnOk.Location = new System.Drawing.Point(545, 3);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 5;
      this.btnOk.Text = "OK";
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // tlpTabs
      // 
      this.tlpTabs.ColumnCount = 2;
      this.tlpTabs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpTabs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpTabs.Controls.Add(this.accordionControl, 0, 0);
      this.tlpTabs.Controls.Add(this.navigationFrame, 1, 0);
      this.tlpTabs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpTabs.Location = new System.Drawing.Point(0, 0);
      this.tlpTabs.Margin = new System.Windows.Forms.Padding(0);
      this.tlpTabs.Name = "tlpTabs";
      this.tlpTabs.RowCount = 1;
      this.tlpTabs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpTabs.Size = new System.Drawing.Size(704, 591);
      this.tlpTabs.TabIndex = 1;
      // 
      // accordionControl
      // 
      this.accordionControl.AllowItemSelection = true;
      this.accordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
      this.accordionControl.Location = new System.Drawing.Point(3, 3);
      this.accordionControl.Name = "accordionControl";
      this.accordionControl.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
      this.accordionControl.Size = new System.Drawing.Size(85, 408);
      this.accordionControl.TabIndex = 0;
      this.accordionControl.Text = "accordionControl1";
      // 
      // accordionControlElement1
      // 
      this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceGeneral,
            this.aceBuild,
            this.aceOutput});
      this.accordionControlElement1.Expanded = true;
      this.accordionControlElement1.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons)});
      this.accordionControlElement1.HeaderVisible = false;
      this.accordionControlElement1.Name = "accordionControlElement1";
      this.accordionControlElement1.Text = "Element1";
      // 
      // aceGeneral
      // 
      this.aceGeneral.Name = "aceGeneral";
      this.aceGeneral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
      this.aceGeneral.Text = "General";
      // 
      // aceBuild
      // 
      this.aceBuild.Name = "aceBuild";
      this.aceBuild.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
      this.aceBuild.Text = "Script";
      // 
      // aceOutput
      // 
      this.aceOutput.Name = "aceOutput";
      this.aceOutput.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
      this.aceOutput.Text = "Output";
      // 
      // navigationFrame
      // 
      this.navigationFrame.Controls.Add(this.npBuild);
      this.navigationFrame.Controls.Add(this.npOutput);
      this.navigationFrame.Controls.Add(this.npGeneral);
      this.navigationFrame.Dock = System.Windows.Forms.DockStyle.Fill;
      this.navigationFrame.Location = new System.Drawing.Point(94, 3);
      this.navigationFrame.MinimumSize = new System.Drawing.Size(607, 463);
      this.navigationFrame.Name = "navigationFrame";
      this.navigationFrame.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.npBuild,
            this.npOutput,
            this.npGeneral});
      this.navigationFrame.SelectedPage = this.npOutput;
      this.navigationFrame.Size = new System.Drawing.Size(607, 585);
      this.navigationFrame.TabIndex = 1;
      this.navigationFrame.Text = "navigationFrame1";
      this.navigationFrame.TransitionAnimationProperties.FrameCount = 30;
      // 
      // npBuild
      // 
      this.npBuild.Caption = "npBuild";
      this.npBuild.Controls.Add(this.buildOptions);
      this.npBuild.Name = "npBuild";
      this.npBuild.Size = new System.Drawing.Size(607, 585);
      // 
      // buildOptions
      // 
      this.buildOptions.Location = new System.Drawing.Point(3, 4);
      this.buildOptions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buildOptions.Name = "buildOptions";
      this.buildOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.buildOptions.TabIndex = 0;
      // 
      // npOutput
      // 
      this.npOutput.AutoSize = true;
      this.npOutput.Caption = "npOutput";
      this.npOutput.Controls.Add(this.generalOptions);
      this.npOutput.Name = "npOutput";
      this.npOutput.Size = new System.Drawing.Size(607, 585);
      // 
      // generalOptions
      // 
      this.generalOptions.AutoSize = true;
      this.generalOptions.Location = new System.Drawing.Point(0, 3);
      this.generalOptions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.generalOptions.MinimumSize = new System.Drawing.Size(583, 453);
      this.generalOptions.Name = "generalOptions";
      this.generalOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.generalOptions.TabIndex = 0;
      // 
      // npGeneral
      // 
      this.npGeneral.Caption = "npGeneral";
      this.npGeneral.Controls.Add(this.rgStartup);
      this.npGeneral.Controls.Add(this.lblStartupAction);
      this.npGeneral.Controls.Add(this.simpleButton1);
      this.npGeneral.Controls.Add(this.themeChooser);
      this.npGeneral.Controls.Add(this.telemetryOptions1);
      this.npGeneral.Name = "npGeneral";
      this.npGeneral.Size = new System.Drawing.Size(607, 585);
      // 
      // telemetryOptions1
      // 
      this.telemetryOptions1.Location = new System.Drawing.Point(0, 190);
      this.telemetryOptions1.Name = "telemetryOptions1";
      this.telemetryOptions1.Size = new System.Drawing.Size(283, 71);
      this.telemetryOptions1.TabIndex = 34;
      this.telemetryOptions1.TelemetryOption = null;
      // 
      // rgStartup
      // 
      this.rgStartup.Location = new System.Drawing.Point(18, 31);
      this.rgStartup.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
      this.rgStartup.Name = "rgStartup";
      this.rgStartup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.rgStartup.Properties.Appearance.Options.UseBackColor = true;
      this.rgStartup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.rgStartup.Properties.Columns = 1;
      this.rgStartup.Properties.EnableFocusRect = true;
      this.rgStartup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "New project"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Last project")});
      this.rgStartup.Size = new System.Drawing.Size(169, 64);
      this.rgStartup.TabIndex = 1;
      // 
      // lblStartupAction
      // 
      this.lblStartupAction.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.lblStartupAction.Appearance.Options.UseFont = true;
      this.lblStartupAction.LineVisible = true;
      this.lblStartupAction.Location = new System.Drawing.Point(5, 3);
      this.lblStartupAction.Name = "lblStartupAction";
      this.lblStartupAction.Size = new System.Drawing.Size(90, 18);
      this.lblStartupAction.TabIndex = 4;
      this.lblStartupAction.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
      this.lblStartupAction.Text = "Startup action";
      // 
      // themeChooser
      // 
      this.themeChooser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.themeChooser.Location = new System.Drawing.Point(1, 105);
      this.themeChooser.Name = "themeChooser";
      this.themeChooser.Size = new System.Drawing.Size(411, 95);
      this.themeChooser.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
      this.themeChooser.TabIndex = 0;
      this.themeChooser.ThemeOptions = null;
      // 
      // simpleButton1
      // 
      this.simpleButton1.AllowFocus = false;
      this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.simpleButton1.Location = new System.Drawing.Point(93, 4);
      this.simpleButton1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
      this.simpleButton1.Name = "simpleButton2";
      this.simpleButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.simpleButton1.Size = new System.Drawing.Size(15, 15);
      startupTitleItem.Text = GuiStrings.StartupAction;
      startupToolTipItem.LeftIndent = 6;
      startupToolTipItem.Text = Tooltips.StartupAction;
      startupSuperToolTip.Items.Add(startupTitleItem);
      startupSuperToolTip.Items.Add(startupToolTipItem);
      this.simpleButton1.SuperTip = startupSuperToolTip;
      this.simpleButton1.TabIndex = 28;
      // 
      // OptionsForm
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(724, 670);
      this.Controls.Add(this.tlpOptions);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "OptionsForm";
      this.Padding = new System.Windows.Forms.Padding(10);
      this.ShowIcon = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Options";
      this.Load += new System.EventHandler(this.OptionsForm_Load);
      this.tlpOptions.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tlpTabs.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.navigationFrame)).EndInit();
      this.navigationFrame.ResumeLayout(false);
      this.navigationFrame.PerformLayout();
      this.npBuild.ResumeLayout(false);
      this.npOutput.ResumeLayout(false);
      this.npOutput.PerformLayout();
      this.npGeneral.ResumeLayout(false);
      this.npGeneral.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rgStartup.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
