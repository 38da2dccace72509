namespace SelsaRen.Common.SourceControl.UI.Controls.ComparisonOptions
{
    /// <summary>
    /// How the source-control dialog compares database objects with the repository's
    /// </summary>
    public class ComparisonOptions
    {
        /// <summary>
        /// Gets the default options
        /// </summary>
        public static ComparisonOptions DefaultComparisonOptions => new ComparisonOptions();
    }
}
