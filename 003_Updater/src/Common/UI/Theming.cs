using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRen.Common.UI
{
    /// <summary>
    /// Themes of the program's windows. A theme gives the windows their back and fore colours, which their
    /// controls take unless they have colours of their own.
    /// </summary>
    public static class Theming
    {
        #region Fields

        private const string DEFAULT_THEME = "Visual Studio 2013 Light";

        private static readonly Dictionary<string, Color[]> s_themes = new Dictionary<string, Color[]>
        {
            { DEFAULT_THEME, new[] { SystemColors.Control, SystemColors.ControlText } },
            { "Visual Studio 2013 Blue", new[] { Color.FromArgb(214, 219, 233), Color.Black } },
            { "Visual Studio 2013 Dark", new[] { Color.FromArgb(45, 45, 48), Color.FromArgb(241, 241, 241) } }
        };

        private static string s_current = DEFAULT_THEME;
        private static bool s_applying;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the names of the themes
        /// </summary>
        internal static IEnumerable<string> ThemeNames => s_themes.Keys;

        #endregion

        #region Methods

        /// <summary>
        /// Gets the theme the program starts with
        /// </summary>
        /// <returns>Name of the theme</returns>
        public static string GetDefaultTheme()
        {
            return DEFAULT_THEME;
        }

        /// <summary>
        /// Gives the open windows, and the windows opened later, the theme of the settings
        /// </summary>
        /// <param name="options">Settings holding the theme; an unknown theme is the default</param>
        public static void ApplyThemes(IThemeOptions options)
        {
            s_current = Resolve(options.Theme);
            if (!s_applying)
            {
                // Windows opened later take the theme when the application is next idle
                Application.Idle += (sender, e) => ApplyToOpenForms();
                s_applying = true;
            }
            ApplyToOpenForms();
        }

        /// <summary>
        /// Gets a known theme
        /// </summary>
        /// <param name="theme">Name of a theme</param>
        /// <returns>The theme, or the default theme when it is not known</returns>
        internal static string Resolve(string theme)
        {
            return theme != null && s_themes.ContainsKey(theme) ? theme : DEFAULT_THEME;
        }

        /// <summary>
        /// Gives a window the colours of the current theme
        /// </summary>
        /// <param name="form">Window</param>
        public static void ApplyTheme(Form form)
        {
            Color[] colors = s_themes[s_current];
            if (form.BackColor != colors[0] || form.ForeColor != colors[1])
            {
                form.BackColor = colors[0];
                form.ForeColor = colors[1];
            }
        }

        private static void ApplyToOpenForms()
        {
            foreach (Form form in Application.OpenForms)
            {
                ApplyTheme(form);
            }
        }

        #endregion
    }
}
