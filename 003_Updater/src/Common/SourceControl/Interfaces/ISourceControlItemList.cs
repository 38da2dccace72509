using System.Collections.Generic;

namespace SelsaRen.Common.SourceControl.Interfaces
{
    /// <summary>
    /// The sub-items of a repository folder
    /// </summary>
    public interface ISourceControlItemList : IEnumerable<ISourceControlItem>
    {
        /// <summary>
        /// Gets the number of items
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Copies the items into an array
        /// </summary>
        /// <param name="array">Target array</param>
        /// <param name="arrayIndex">Index of the first item in the array</param>
        void CopyTo(ISourceControlItem[] array, int arrayIndex);
    }
}
