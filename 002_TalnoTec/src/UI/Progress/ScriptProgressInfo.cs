using System.Collections.Generic;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;

namespace SelsaRen.Build.UI.Progress
{
    /// <summary>
    /// Progress of generating the script, then the C# solution, then compiling it
    /// </summary>
    internal class ScriptProgressInfo : CatalogProgressInfo
    {
        internal ScriptProgressInfo(Catalog catalog) : base(catalog)
        {
        }

        /// <inheritdoc/>
        public override List<string> InitializeSteps()
        {
            var steps = new List<string> { GuiStrings.GeneratingScript };
            OutputType outputType = m_catalog.Project.Options.OutputType;
            if (outputType == OutputType.CSProject || outputType == OutputType.NETExecutable)
            {
                steps.Add(GuiStrings.PreparingSolution);
            }
            if (outputType == OutputType.NETExecutable)
            {
                steps.Add(GuiStrings.CompilingSolution);
            }
            return steps;
        }
    }
}
