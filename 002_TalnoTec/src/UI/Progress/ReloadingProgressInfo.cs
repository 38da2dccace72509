using System.Collections.Generic;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Forms;

namespace SelsaRen.Build.UI.Progress
{
    /// <summary>
    /// Progress of reloading the catalog from its source
    /// </summary>
    internal class ReloadingProgressInfo : CatalogProgressInfo
    {
        private readonly DataSourceType m_sourceType;

        internal ReloadingProgressInfo(DataSourceType sourceType) : this(MainForm.Instance.Catalog, sourceType)
        {
        }

        internal ReloadingProgressInfo(Catalog catalog, DataSourceType sourceType) : base(catalog)
        {
            m_sourceType = sourceType;
        }

        /// <inheritdoc/>
        public override List<string> InitializeSteps()
        {
            switch (m_sourceType)
            {
                case DataSourceType.ScriptsFolder:
                    return new List<string> { GuiStrings.ReloadingScriptFolder };
                case DataSourceType.Snapshot:
                    return new List<string> { GuiStrings.ReloadingSnapshot };
                case DataSourceType.SourceControl:
                    return new List<string> { GuiStrings.RetrievingFilesFromSourceControl, GuiStrings.ReloadingScriptFolder };
                default:
                    return new List<string> { GuiStrings.ReloadingScriptFile };
            }
        }

        /// <inheritdoc/>
        protected override int StepOf(ProgressStage stage)
        {
            return stage == ProgressStage.Reloading && m_sourceType == DataSourceType.SourceControl ? 1 : 0;
        }
    }
}
