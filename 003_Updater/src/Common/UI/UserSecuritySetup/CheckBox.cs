using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;

namespace SelsaRen.Common.UI.UserSecuritySetup
{
    /// <summary>
    /// Check box of an option with a tool tip that has a header and a description; an option changed from its
    /// default shows in bold
    /// </summary>
    public class CheckBox : UserControl
    {
        #region Fields

        private readonly ToolTip m_toolTip = new ToolTip();
        private string m_headerTooltipText = string.Empty;
        private string m_descriptionTooltipText = string.Empty;
        private bool m_isDefault = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckBox"/> class
        /// </summary>
        public CheckBox()
        {
            CheckBoxControl = new UICheckBox { AutoSize = true, Dock = DockStyle.Fill };
            CheckBoxControl.CheckedChanged += (sender, e) => ShowDefault();
            Controls.Add(CheckBoxControl);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the check box itself
        /// </summary>
        [Browsable(false)]
        public UICheckBox CheckBoxControl { get; }

        /// <summary>
        /// Gets or sets the text of the check box
        /// </summary>
        public string CheckBoxText
        {
            get { return CheckBoxControl.Text; }
            set { CheckBoxControl.Text = value; }
        }

        /// <summary>
        /// Gets or sets whether the option is checked
        /// </summary>
        public bool Checked
        {
            get { return CheckBoxControl.Checked; }
            set { CheckBoxControl.Checked = value; }
        }

        /// <summary>
        /// Gets or sets the header of the tool tip
        /// </summary>
        public string HeaderTooltipText
        {
            get { return m_headerTooltipText; }
            set
            {
                m_headerTooltipText = value;
                ShowToolTip();
            }
        }

        /// <summary>
        /// Gets or sets the description of the tool tip
        /// </summary>
        public string DescriptionTooltipText
        {
            get { return m_descriptionTooltipText; }
            set
            {
                m_descriptionTooltipText = value;
                ShowToolTip();
            }
        }

        /// <summary>
        /// Gets or sets the default value of the option: checked or not
        /// </summary>
        public bool IsDefault
        {
            get { return m_isDefault; }
            set
            {
                m_isDefault = value;
                ShowDefault();
            }
        }

        /// <summary>
        /// Gets or sets where the older control showed its tool tip; this one shows it at the mouse
        /// </summary>
        public int TooltipLeft { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Releases the tool tip
        /// </summary>
        /// <param name="disposing">Whether managed resources are released</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ShowToolTip()
        {
            m_toolTip.ToolTipTitle = m_headerTooltipText ?? string.Empty;
            m_toolTip.SetToolTip(CheckBoxControl, m_descriptionTooltipText);
        }

        private void ShowDefault()
        {
            CheckBoxControl.Font = new Font(Font, Checked == m_isDefault ? FontStyle.Regular : FontStyle.Bold);
        }

        #endregion
    }
}
