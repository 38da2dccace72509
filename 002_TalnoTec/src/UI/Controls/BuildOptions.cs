using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelsaRen.Build.UI.Controls
{
    /// <summary>
    /// Represents the control that displays the scripting options for the project
    /// </summary>
    public partial class BuildOptions : XtraUserControl
    {
        /// <summary>
        /// The path is built once, when the type is first used, from the application data folder of
        /// the product.
        /// </summary>
        readonly static string MyDefaultsScript = $"{SelsaRen.Common.Misc.ProductInfo.Instance.ApplicationAppDataFolder}\\MyDefaultsScript.xml";

        /// <summary>
        /// Gets or sets the current options for the SelsaRen Build project.
        /// </summary>
        /// <value>
        /// The current options.
        /// </value>
        public Core.ProjectOptions CurrentOptions;

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildOptions"/> class.
        /// </summary>
        public BuildOptions()
        {
            InitializeComponent();
            // This must run after InitializeComponent. It replaces the designer captions with the
            // GuiStrings resources and gives the tooltip buttons their icons.
            ApplyUISettings();
        }

        /// <summary>
        /// Check if the Header options are valid.
        /// </summary>
        /// <returns></returns>
        public bool CheckHeaderOptions()
        {
            // The result is whatever headerOptions reports for its header text fields. This method
            // adds no checks of its own.
            return headerOptions.CheckForEmptyHeaderTextEdit();
        }

        /// <summary>
        /// Check all header options when Standard options are selected.
        /// </summary>
        public void CheckHeaderOptionsStandard()
        {
            headerOptions.CheckAll();
        }

        /// <summary>
        /// Displays the user's default options from the options file on the Build start screen.
        /// </summary>
        public void LoadMyDefaults()
        {
            XmlDocument doc = new XmlDocument();
            // If no defaults have been saved yet, the method returns and leaves the current check
            // boxes and project options as they are.
            if (!File.Exists(MyDefaultsScript))
                return;
            doc.Load(MyDefaultsScript);
            // Each value counts as checked only if its text is exactly "True". That is what
            // bool.ToString() writes in SaveMyDefaults, so "true" or "1" reads as unchecked. If an
            // element is missing, SelectSingleNode returns null and the InnerText access throws,
            // so the file must contain every element that SaveMyDefaults writes.
            bool isChecked = doc.DocumentElement.SelectSingleNode("ScriptFileGroups").InnerText == "True";
            // The chained assignment updates both the check box and the live project options.
            // Unlike LoadOptions, loading the defaults changes the project right away, without
            // waiting for SaveOptions.
            ceScriptFilegroups.Checked = Forms.MainForm.Instance.Project.Options.ScriptFileGroups = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("ScriptLogins").InnerText == "True";
            ceScriptLoginsWithUsers.Checked = Forms.MainForm.Instance.Project.Options.ScriptLogins = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("ScriptNames").InnerText == "True";
            ceScriptNames.Checked = Forms.MainForm.Instance.Project.Options.ScriptNames = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("ScriptCollations").InnerText == "True";
            ceScriptCollation.Checked = Forms.MainForm.Instance.Project.Options.ScriptCollations = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("ScriptAnsi").InnerText == "True";
            ceScriptAnsiOptions.Checked = Forms.MainForm.Instance.Project.Options.ScriptAnsi = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("ScriptTriggers").InnerText == "True";
            ceScriptTriggers.Checked = Forms.MainForm.Instance.Project.Options.ScriptTriggers = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("ScriptPermissions").InnerText == "True";
            ceScriptPermissions.Checked = Forms.MainForm.Instance.Project.Options.ScriptPermissions = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("ScriptDrops").InnerText == "True";
            ceScriptDrops.Checked = Forms.MainForm.Instance.Project.Options.ScriptDrops = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("ScriptExtendedProperties").InnerText == "True";
            ceScriptExtProperties.Checked = Forms.MainForm.Instance.Project.Options.ScriptExtendedProperties = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("ScriptUse").InnerText == "True";
            ceScriptUseForDatabases.Checked = Forms.MainForm.Instance.Project.Options.ScriptUse = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("IncludeTransaction").InnerText == "True";
            ceIncludeTransactionHandling.Checked = Forms.MainForm.Instance.Project.Options.IncludeTransaction = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("IncludeStaticData").InnerText == "True";
            ceStaticData.Checked = Forms.MainForm.Instance.Project.Options.IncludeStaticData = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("InvalidObjects").InnerText == "True";
            ceInvalidObjects.Checked = Forms.MainForm.Instance.Project.Options.InvalidObjects = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("Header").InnerText == "True";
            // The header settings go only to the headerOptions control. Nothing here copies them
            // into the project options.
            headerOptions.Header = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("Author").InnerText == "True";
            headerOptions.Author = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("Comments").InnerText == "True";
            headerOptions.Comments = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("DateTime").InnerText == "True";
            headerOptions.DateTime = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("Legal").InnerText == "True";
            headerOptions.Legal = isChecked;
            isChecked = doc.DocumentElement.SelectSingleNode("PrintStatements").InnerText == "True";
            headerOptions.PrintStatements = isChecked;
            string text = doc.DocumentElement.SelectSingleNode("AuthorText").InnerText;
            headerOptions.AuthorText = text;
            text = doc.DocumentElement.SelectSingleNode("LegalText").InnerText;
            headerOptions.LegalText = text;
        }

        /// <summary>
        /// Loads the project options and display them on the control.
        /// </summary>
        /// <param name="defaultOptions">The default options.</param>
        public void LoadOptions(Core.ProjectOptions defaultOptions = null)
        {
            // A null argument means "show the project's own options". In that case CurrentOptions
            // refers to the project's options object, not a copy.
            if (defaultOptions != null)
                CurrentOptions = defaultOptions;
            else
                CurrentOptions = Forms.MainForm.Instance.Project.Options;
            // If there are no options to show, the check boxes keep whatever state they already
            // had.
            if (CurrentOptions != null)
            {
                ceScriptFilegroups.Checked = CurrentOptions.ScriptFileGroups;
                ceScriptLoginsWithUsers.Checked = CurrentOptions.ScriptLogins;
                ceScriptNames.Checked = CurrentOptions.ScriptNames;
                ceScriptCollation.Checked = CurrentOptions.ScriptCollations;
                ceScriptAnsiOptions.Checked = CurrentOptions.ScriptAnsi;
                ceScriptTriggers.Checked = CurrentOptions.ScriptTriggers;
                ceScriptPermissions.Checked = CurrentOptions.ScriptPermissions;
                ceScriptDrops.Checked = CurrentOptions.ScriptDrops;
                ceScriptExtProperties.Checked = CurrentOptions.ScriptExtendedProperties;
                ceScriptUseForDatabases.Checked = CurrentOptions.ScriptUse;
                ceIncludeTransactionHandling.Checked = CurrentOptions.IncludeTransaction;
                ceStaticData.Checked = CurrentOptions.IncludeStaticData;
                ceInvalidObjects.Checked = CurrentOptions.InvalidObjects;

                // This runs after the plain copy so that it overrides the stored values. For an
                // Azure SQL Database target, extended properties and USE are always shown
                // unchecked. CurrentOptions itself keeps its stored values, so the two can differ
                // until SaveOptions writes the check boxes back.
                if (CurrentOptions.PackDatabaseCompatibility == Core.Enums.DatabaseCompatibilityLevel.AzureSQLDatabase)
                {
                    ceScriptExtProperties.Checked = false;
                    ceScriptUseForDatabases.Checked = false;
                }
            }
        }

        /// <summary>
        /// Saves user's default options on the Build start screen to the file.
        /// </summary>
        public void SaveMyDefaults()
        {
            XmlDocument myDefaults = new XmlDocument();

            XmlNode declaration = myDefaults.CreateXmlDeclaration("1.0", "UTF-8", null);
            myDefaults.AppendChild(declaration);

            XmlElement root = myDefaults.CreateElement("ScriptOptions");
            myDefaults.AppendChild(root);

            // The element names written here must match the names LoadMyDefaults reads. A renamed
            // or dropped element makes the next load throw.
            XmlElement xml = myDefaults.CreateElement("ScriptFileGroups");
            xml.InnerText = ceScriptFilegroups.Checked.ToString();
            root.AppendChild(xml);

            XmlElement Xml = myDefaults.CreateElement("ScriptLogins");
            Xml.InnerText = ceScriptLoginsWithUsers.Checked.ToString();
            root.AppendChild(Xml);

            XmlElement XMl = myDefaults.CreateElement("ScriptNames");
            XMl.InnerText = ceScriptNames.Checked.ToString();
            root.AppendChild(XMl);

            XmlElement XMLl = myDefaults.CreateElement("ScriptCollations");
            XMLl.InnerText = ceScriptCollation.Checked.ToString();
            root.AppendChild(XMLl);

            XmlElement XMlL = myDefaults.CreateElement("ScriptAnsi");
            XMlL.InnerText = ceScriptAnsiOptions.Checked.ToString();
            root.AppendChild(XMlL);

            XmlElement Xml1 = myDefaults.CreateElement("ScriptTriggers");
            Xml1.InnerText = ceScriptTriggers.Checked.ToString();
            root.AppendChild(Xml1);

            XmlElement Xml2 = myDefaults.CreateElement("ScriptPermissions");
            Xml2.InnerText = ceScriptPermissions.Checked.ToString();
            root.AppendChild(Xml2);

            XmlElement Xml3 = myDefaults.CreateElement("ScriptDrops");
            Xml3.InnerText = ceScriptDrops.Checked.ToString();
            root.AppendChild(Xml3);

            XmlElement Xml4 = myDefaults.CreateElement("ScriptExtendedProperties");
            Xml4.InnerText = ceScriptExtProperties.Checked.ToString();
            root.AppendChild(Xml4);

            XmlElement Xml5 = myDefaults.CreateElement("ScriptUse");
            Xml5.InnerText = ceScriptUseForDatabases.Checked.ToString();
            root.AppendChild(Xml5);

            XmlElement Xml6 = myDefaults.CreateElement("IncludeTransaction");
            Xml6.InnerText = ceIncludeTransactionHandling.Checked.ToString();
            root.AppendChild(Xml6);

            XmlElement Xml7 = myDefaults.CreateElement("IncludeStaticData");
            Xml7.InnerText = ceStaticData.Checked.ToString();
            root.AppendChild(Xml7);

            XmlElement Xml8 = myDefaults.CreateElement("InvalidObjects");
            Xml8.InnerText = ceInvalidObjects.Checked.ToString();
            root.AppendChild(Xml8);

            XmlElement Xml9 = myDefaults.CreateElement("Header");
            Xml9.InnerText = headerOptions.Header.ToString();
            root.AppendChild(Xml9);

            XmlElement Xml10 = myDefaults.CreateElement("Author");
            Xml10.InnerText = headerOptions.Author.ToString();
            root.AppendChild(Xml10);

            XmlElement Xml11 = myDefaults.CreateElement("AuthorText");
            Xml11.InnerText = headerOptions.AuthorText;
            root.AppendChild(Xml11);

            XmlElement Xml12 = myDefaults.CreateElement("Comments");
            Xml12.InnerText = headerOptions.Comments.ToString();
            root.AppendChild(Xml12);

            XmlElement Xml13 = myDefaults.CreateElement("DateTime");
            Xml13.InnerText = headerOptions.DateTime.ToString();
            root.AppendChild(Xml13);

            XmlElement Xml14 = myDefaults.CreateElement("Legal");
            Xml14.InnerText = headerOptions.Legal.ToString();
            root.AppendChild(Xml14);

            XmlElement Xml15 = myDefaults.CreateElement("LegalText");
            Xml15.InnerText = headerOptions.LegalText;
            root.AppendChild(Xml15);

            XmlElement Xml16 = myDefaults.CreateElement("PrintStatements");
            Xml16.InnerText = headerOptions.PrintStatements.ToString();
            root.AppendChild(Xml16);

            // The old file is deleted before saving. If Save then fails, no defaults file remains,
            // and the next LoadMyDefaults simply returns.
            if (File.Exists(MyDefaultsScript))
                File.Delete(MyDefaultsScript);

            myDefaults.Save($"{MyDefaultsScript}");
        }

        /// <summary>
        /// Saves the options to the project file.
        /// </summary>
        public void SaveOptions()
        {
            // Only the thirteen check boxes are written back. The header options on headerOptions
            // are not stored in the project options here.
            if (Forms.MainForm.Instance.Project.Options != null)
            {
                Forms.MainForm.Instance.Project.Options.ScriptFileGroups = ceScriptFilegroups.Checked;
                Forms.MainForm.Instance.Project.Options.ScriptLogins = ceScriptLoginsWithUsers.Checked;
                Forms.MainForm.Instance.Project.Options.ScriptNames = ceScriptNames.Checked;
                Forms.MainForm.Instance.Project.Options.ScriptCollations = ceScriptCollation.Checked;
                Forms.MainForm.Instance.Project.Options.ScriptAnsi = ceScriptAnsiOptions.Checked;
                Forms.MainForm.Instance.Project.Options.ScriptTriggers = ceScriptTriggers.Checked;
                Forms.MainForm.Instance.Project.Options.ScriptPermissions = ceScriptPermissions.Checked;
                Forms.MainForm.Instance.Project.Options.ScriptDrops = ceScriptDrops.Checked;
                Forms.MainForm.Instance.Project.Options.ScriptExtendedProperties = ceScriptExtProperties.Checked;
                Forms.MainForm.Instance.Project.Options.ScriptUse = ceScriptUseForDatabases.Checked;
                Forms.MainForm.Instance.Project.Options.IncludeTransaction = ceIncludeTransactionHandling.Checked;
                Forms.MainForm.Instance.Project.Options.IncludeStaticData = ceStaticData.Checked;
                Forms.MainForm.Instance.Project.Options.InvalidObjects = ceInvalidObjects.Checked;
            }
        }

        /// <summary>
        /// Sets the default options.
        /// </summary>
        public void SetDefaultOptions()
        {
            // ScriptLogins and IncludeStaticData are not set here, so they keep whatever
            // ProjectOptions initializes them to.
            Core.ProjectOptions options = new Core.ProjectOptions
            {
                ScriptFileGroups = false,
                ScriptNames = true,
                ScriptCollations = false,
                ScriptAnsi = true,
                ScriptTriggers = false,
                ScriptPermissions = false,
                ScriptDrops = false,
                ScriptExtendedProperties = false,
                ScriptUse = true,
                IncludeTransaction = false,
                ScriptComments = true,
                ScriptPrint = true,
                InvalidObjects = false,
            };

            // LoadOptions makes this new object CurrentOptions. The project's options stay
            // unchanged until SaveOptions copies the check boxes into them.
            LoadOptions(options);
            // All header options are checked after the check boxes are filled, so the standard
            // preset always starts with every header element on.
            CheckHeaderOptionsStandard();
        }

        private void ApplyUISettings()
        {
            ceIncludeTransactionHandling.Text = Properties.GuiStrings.IncludeTransactionHandling;
            ceInvalidObjects.Text = Properties.GuiStrings.InvalidObjects;
            ceScriptFilegroups.Text = Properties.GuiStrings.ScriptFilegroups;
            ceScriptLoginsWithUsers.Text = Properties.GuiStrings.ScriptLogins;
            ceScriptNames.Text = Properties.GuiStrings.ScriptNames;
            ceScriptCollation.Text = Properties.GuiStrings.ScriptCollations;
            ceScriptAnsiOptions.Text = Properties.GuiStrings.ScriptAnsi;
            ceScriptTriggers.Text = Properties.GuiStrings.ScriptTriggers;
            ceScriptPermissions.Text = Properties.GuiStrings.ScriptPermissions;
            ceScriptDrops.Text = Properties.GuiStrings.ScriptDrops;
            ceScriptExtProperties.Text = Properties.GuiStrings.ScriptExtendedProperties;
            ceScriptUseForDatabases.Text = Properties.GuiStrings.ScriptUse;
            // The static data box takes the InsertStaticData caption, the same string used as the
            // title of its tooltip.
            ceStaticData.Text = Properties.GuiStrings.InsertStaticData;

            // All thirteen tooltip buttons share the same small icon. Each one gets its own
            // SuperTip in the designer.
            simpleButton1.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton2.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton3.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton4.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton5.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton6.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton7.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton8.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton9.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton10.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton11.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton12.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
            simpleButton13.ImageOptions.Image = SelsaRen.Common.UI.Icons.Reports.RibbonSmall();
        }
    }
}
