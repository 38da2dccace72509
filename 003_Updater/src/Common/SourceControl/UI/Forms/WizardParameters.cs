using SelsaRen.Common.SC;
using SelsaRen.Common.SourceControl.UI.Controls.ComparisonOptions;

namespace SelsaRen.Common.SourceControl.UI.Forms
{
    /// <summary>
    /// What the source-control dialog starts with
    /// </summary>
    public class WizardParameters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WizardParameters"/> class
        /// </summary>
        /// <param name="productName">Product shown in the title</param>
        /// <param name="connection">Connection shown first, null for none</param>
        /// <param name="map">Object type to file mapping of the project</param>
        /// <param name="comparisonOptions">Comparison options</param>
        public WizardParameters(string productName, ScConnectionInfo connection, DbTypeToFileNameMap map,
            ComparisonOptions comparisonOptions)
        {
            ProductName = productName;
            Connection = connection;
            Map = map;
            ComparisonOptions = comparisonOptions;
        }

        public string ProductName { get; }
        public ScConnectionInfo Connection { get; }
        public DbTypeToFileNameMap Map { get; }
        public ComparisonOptions ComparisonOptions { get; }
    }

    /// <summary>
    /// What the source-control dialog starts with (older screens)
    /// </summary>
    public class ScWizardParams
    {
        public string ProductName { get; set; }
        public bool ShowDatabaseModels { get; set; }
        public DbTypeToFileNameMap FolderMapping { get; set; }
        public bool ShowLabel { get; set; }
        public bool IsDiff { get; set; }
    }
}
