using System.Collections.Generic;
using SelsaRen.Common.SourceControl.Interfaces;

namespace SelsaRen.Common.SourceControl
{
    /// <summary>
    /// The sub-items of a repository folder; the driver's list loads them
    /// </summary>
    public abstract class SourceControlItemList : List<ISourceControlItem>, ISourceControlItemList
    {
        private readonly ISourceControlFolder m_folder;

        /// <summary>
        /// Initializes a new instance of the <see cref="SourceControlItemList"/> class
        /// </summary>
        /// <param name="folder">Folder the items are in</param>
        protected SourceControlItemList(ISourceControlFolder folder)
        {
            m_folder = folder;
        }

        /// <summary>
        /// Gets the folder the items are in
        /// </summary>
        public ISourceControlFolder Folder => m_folder;

        /// <summary>
        /// Loads the items of the folder
        /// </summary>
        /// <param name="recursive">Also loads the items of the sub-folders</param>
        protected abstract void Load(bool recursive);
    }
}
