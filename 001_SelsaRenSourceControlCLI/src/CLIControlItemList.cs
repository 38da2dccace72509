using SelsaRen.Common.SourceControl;
using SelsaRen.Common.SourceControl.Helpers;

namespace SelsaRen.SourceControl.CLI
{
    /// <summary>
    /// CLIControlItemList class. This class contains list of subversion items.
    /// </summary>
    public class CLIControlItemList : SourceControlItemList
    {
        /// <summary>
        /// Construct subversion item list.
        /// </summary>
        /// <param name="folder"> source control folder.</param>
        public CLIControlItemList(CLIControlFolder folder)
            : base(folder)
        {
            // The list is filled as soon as it is built, with recursion taken from the folder's
            // LoadItemsRecursive setting.
            Load(folder.LoadItemsRecursive);
        }

        /// <summary>
        /// Load list of subversion items.
        /// </summary>
        /// <param name="recursive">recursive load items or no.</param>
        protected sealed override void Load(bool recursive)
        {
        }

        /// <summary>
        /// Get subversion folder instance.
        /// </summary>
        private CLIControlFolder SubversionFolder
        {
            get
            {
                return Folder as CLIControlFolder;
            }
        }
    }
}
