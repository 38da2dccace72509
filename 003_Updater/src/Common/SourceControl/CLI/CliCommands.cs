namespace SelsaRen.Common.SourceControl.CLI
{
    /// <summary>
    /// The command lines the CLI driver runs in the local checkout; their text is in the driver's settings file
    /// </summary>
    public enum CliCommands
    {
        /// <summary>
        /// Brings the checkout up to date
        /// </summary>
        Update,

        /// <summary>
        /// Marks changed files for the commit
        /// </summary>
        Change,

        /// <summary>
        /// Marks new files for the commit
        /// </summary>
        Add,

        /// <summary>
        /// Marks deleted files for the commit
        /// </summary>
        Delete,

        /// <summary>
        /// Shows the state of the checkout
        /// </summary>
        Status,

        /// <summary>
        /// Commits the marked files with a comment
        /// </summary>
        Commit
    }
}
