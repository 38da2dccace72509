using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SelsaRen.Common.UI.Controls
{
    /// <summary>
    /// Lets the user pick the theme held by the settings it is given
    /// </summary>
    public class ThemeChooser : UserControl
    {
        #region Fields

        private readonly ComboBox m_themes = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        private IThemeOptions m_themeOptions;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ThemeChooser"/> class
        /// </summary>
        public ThemeChooser()
        {
            m_themes.Items.AddRange(Theming.ThemeNames.ToArray<object>());
            m_themes.SelectedIndexChanged += (sender, e) =>
            {
                if (m_themeOptions != null)
                {
                    m_themeOptions.Theme = (string)m_themes.SelectedItem;
                }
            };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(new Label { Text = "Theme:", AutoSize = true, Anchor = AnchorStyles.Left });
            panel.Controls.Add(m_themes);
            Controls.Add(panel);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the settings whose theme is edited; the choice is written to them at once
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IThemeOptions ThemeOptions
        {
            get
            {
                return m_themeOptions;
            }
            set
            {
                m_themeOptions = null;
                if (value != null)
                {
                    m_themes.SelectedItem = Theming.Resolve(value.Theme);
                }
                m_themeOptions = value;
            }
        }

        #endregion
    }
}
