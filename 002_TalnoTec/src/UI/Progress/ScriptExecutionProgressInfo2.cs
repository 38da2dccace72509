using System.Collections.Generic;
using SelsaRen.Build.Core;

namespace SelsaRen.Build.UI.Progress
{
    /// <summary>
    /// Progress of executing the build script on the server, then inserting the static data
    /// </summary>
    internal class ScriptExecutionProgressInfo2 : CatalogProgressInfo
    {
        internal ScriptExecutionProgressInfo2(Catalog catalog) : base(catalog)
        {
        }

        /// <inheritdoc/>
        public override List<string> InitializeSteps()
        {
            var steps = new List<string> { "Executing script" };
            if (m_catalog.Project.Options.IncludeStaticData)
            {
                steps.Add("Inserting static data");
            }
            return steps;
        }
    }
}
