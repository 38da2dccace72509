using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using SelsaRen.Build.Properties;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Build.UI.Controls.Controls
{
    /// <summary>
    /// The Resources page of the main ribbon: help, product page, about and activation
    /// </summary>
    public class ResourcesTab
    {
        #region Fields

        private readonly RibbonControl m_ribbon;
        private readonly Form m_owner;
        private readonly string m_helpUrl;
        private readonly string m_productPageUrl;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ribbon">Ribbon that gets the page</param>
        /// <param name="owner">Form that owns the ribbon</param>
        /// <param name="helpUrl">Address of the help</param>
        /// <param name="productPageUrl">Address of the product page</param>
        public ResourcesTab(RibbonControl ribbon, Form owner, string helpUrl, string productPageUrl)
        {
            m_ribbon = ribbon;
            m_owner = owner;
            m_helpUrl = helpUrl;
            m_productPageUrl = productPageUrl;
        }

        #endregion

        #region Events

        /// <summary>
        /// About was clicked
        /// </summary>
        public event Action AboutClicked;

        /// <summary>
        /// Activate was clicked
        /// </summary>
        public event Action ActivateClicked;

        #endregion

        #region Methods

        /// <summary>
        /// Adds the Resources page to the ribbon
        /// </summary>
        public void GenerateResourcesTab()
        {
            RibbonPageGroup rpgHelp = new RibbonPageGroup { Name = "rpgHelp", Text = GuiStrings.Help, ShowCaptionButton = false };
            rpgHelp.ItemLinks.Add(CreateButton("bbHelp", GuiStrings.Help, () => OpenPage(m_helpUrl)));
            rpgHelp.ItemLinks.Add(CreateButton("bbProductPage", GuiStrings.ProductPage, () => OpenPage(m_productPageUrl)));

            RibbonPageGroup rpgActivation = new RibbonPageGroup { Name = "rpgActivation", Text = "Activation", ShowCaptionButton = false };
            rpgActivation.ItemLinks.Add(CreateButton("bbAbout", GuiStrings.About, () => AboutClicked?.Invoke()));
            rpgActivation.ItemLinks.Add(CreateButton("bbActivate", GuiStrings.Activate, () => ActivateClicked?.Invoke()));

            RibbonPage resources = new RibbonPage { Name = "Resources", Text = "Resources" };
            resources.Groups.AddRange(new RibbonPageGroup[] { rpgHelp, rpgActivation });
            m_ribbon.Pages.Add(resources);
        }

        private BarButtonItem CreateButton(string name, string caption, Action click)
        {
            BarButtonItem button = new BarButtonItem { Name = name, Caption = caption, Id = ++m_ribbon.MaxItemId };
            button.ItemClick += (sender, e) => click();
            m_ribbon.Items.Add(button);
            return button;
        }

        private void OpenPage(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception x)
            {
                MetroMessage.Warning(m_owner, x.Message);
            }
        }

        #endregion
    }
}
