using SelsaRen.Common.SourceControl;

namespace SelsaRen.SourceControl.CLI
{
    /// <summary>
    /// CLIControlVersionList class. This class contains list of subversion versions.
    /// </summary>
    public class CLIControlVersionList : SourceControlVersionList
    {
        /// <summary>
        /// Construct subversion version list.
        /// </summary>
        /// <param name="item">sourceControl item.</param>
        internal CLIControlVersionList(CLIControlItem item)
            : base(item)
        { }
    }
}
