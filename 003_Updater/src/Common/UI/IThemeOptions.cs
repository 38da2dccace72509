namespace SelsaRen.Common.UI
{
    /// <summary>
    /// Settings that hold the theme of the program's windows (see <see cref="Theming"/>)
    /// </summary>
    public interface IThemeOptions
    {
        /// <summary>
        /// Name of the theme
        /// </summary>
        string Theme { get; set; }
    }
}
