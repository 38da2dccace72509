using SelsaRen.Common.SourceControl;

namespace SelsaRen.SourceControl.CLI
{
    /// <summary>
    /// CLIControlLabelList class. This class contains the list of subversion labels.
    /// </summary>
    public class CLIControlLabelList : SourceControlLabelList
    {
        /// <summary>
        /// Construct subversion label list.
        /// </summary>
        /// <param name="item">sourceControl item.</param>
        public CLIControlLabelList(CLIControlItem item)
            : base(item)
        { }
    }
}
