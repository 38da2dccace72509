using System.Collections.Generic;
using SelsaRen.Build.Core;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Forms;

namespace SelsaRen.Build.UI.Progress
{
    /// <summary>
    /// Progress of investigating the dependencies of the catalog's objects
    /// </summary>
    internal class InvestigateDepsProgressinfo : CatalogProgressInfo
    {
        internal InvestigateDepsProgressinfo() : base(MainForm.Instance.Catalog)
        {
        }

        /// <inheritdoc/>
        public override List<string> InitializeSteps()
        {
            return new List<string> { GuiStrings.ParsingObjects, GuiStrings.InvestigatingDependencies };
        }

        /// <inheritdoc/>
        protected override int StepOf(ProgressStage stage)
        {
            return stage == ProgressStage.Parsing ? 0 : stage == ProgressStage.InvestigatingDependencies ? 1 : -1;
        }
    }
}
