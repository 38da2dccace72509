namespace SelsaRen.Common.SourceControl.Interfaces
{
    /// <summary>
    /// A file or folder of a repository
    /// </summary>
    public interface ISourceControlItem
    {
        /// <summary>
        /// Gets the name of the item ("$" for the repository root)
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the path of the item in the repository: "$", "$/folder/file"
        /// </summary>
        string RepositoryPath { get; }

        /// <summary>
        /// Reloads the state of the item
        /// </summary>
        /// <param name="isSmartUpdate">Also reloads the sub-items</param>
        void Refresh(bool isSmartUpdate);

        /// <summary>
        /// Drops the loaded state of the item, so that it is loaded again when asked for
        /// </summary>
        void Invalidate();
    }
}
