using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRen.Common.Metro
{
    /// <summary>
    /// Flat button of the older screens with an image before its text; a selected button stands out as the chosen one
    /// of a group
    /// </summary>
    public class AxMetroButton : Button
    {
        #region Fields

        private readonly ToolTip m_toolTip = new ToolTip();
        private Image m_titleImage;
        private bool m_showImage = true;
        private bool m_isSelected;
        private bool m_largeFont;
        private string m_toolTipText;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AxMetroButton"/> class
        /// </summary>
        public AxMetroButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextAlign = ContentAlignment.MiddleLeft;
            AutoSize = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the image shown before the text
        /// </summary>
        public Image TitleImage
        {
            get { return m_titleImage; }
            set
            {
                m_titleImage = value;
                Image = m_showImage ? value : null;
            }
        }

        /// <summary>
        /// Gets or sets whether the image is shown
        /// </summary>
        public bool ShowImage
        {
            get { return m_showImage; }
            set
            {
                m_showImage = value;
                Image = value ? m_titleImage : null;
            }
        }

        /// <summary>
        /// Gets or sets whether the button is the chosen one of its group
        /// </summary>
        [DefaultValue(false)]
        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                m_isSelected = value;
                FlatAppearance.BorderSize = value ? 1 : 0;
                Font = new Font(Font, value ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        /// <summary>
        /// Gets or sets whether the text is written large
        /// </summary>
        public bool LargeFont
        {
            get { return m_largeFont; }
            set
            {
                m_largeFont = value;
                Font = new Font(Font.FontFamily, value ? 12F : 8.25F, Font.Style);
            }
        }

        /// <summary>
        /// Gets or sets whether the image and the text stand closer together
        /// </summary>
        public bool ReducedSpacing
        {
            get { return Padding == Padding.Empty; }
            set { Padding = value ? Padding.Empty : new Padding(3); }
        }

        /// <summary>
        /// Gets or sets the tool tip of the button, null for none
        /// </summary>
        public string ToolTip
        {
            get { return m_toolTipText; }
            set
            {
                m_toolTipText = value;
                m_toolTip.SetToolTip(this, value);
            }
        }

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

        #endregion
    }
}
