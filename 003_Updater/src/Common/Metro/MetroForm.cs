using System;
using System.Windows.Forms;

namespace SelsaRen.Common.Metro
{
    /// <summary>
    /// Dialog of the product's older screens: the content above a bar of buttons at the bottom
    /// </summary>
    public class MetroForm : Form
    {
        #region Fields

        /// <summary>
        /// Bar at the bottom of the dialog that holds its buttons
        /// </summary>
        protected Panel usrBottomBar;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MetroForm"/> class
        /// </summary>
        public MetroForm()
        {
            usrBottomBar = new Panel { Name = "usrBottomBar", Dock = DockStyle.Bottom, Height = 41, Padding = new Padding(10, 5, 10, 5) };
            Controls.Add(usrBottomBar);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets whether the title bar shows the help button
        /// </summary>
        public bool ShowHelpButton
        {
            get { return HelpButton; }
            set { HelpButton = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the texts of the dialog in the language of the user interface; called when the dialog loads
        /// </summary>
        protected virtual void ApplyUILanguage()
        {
        }

        /// <summary>
        /// Applies the language of the user interface
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                ApplyUILanguage();
            }
            base.OnLoad(e);
        }

        #endregion
    }
}
