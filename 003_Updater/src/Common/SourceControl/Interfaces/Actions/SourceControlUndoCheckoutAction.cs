namespace SelsaRen.Common.SourceControl.Interfaces.Actions
{
    /// <summary>
    /// What an undo of a checkout does with the local copy
    /// </summary>
    public enum SourceControlUndoCheckoutAction
    {
        /// <summary>
        /// Undoes the checkout and keeps the local file
        /// </summary>
        UndoCheckOutAndKeepLocalFile,

        /// <summary>
        /// Deletes the local copy, which the next get replaces
        /// </summary>
        DeleteReplace
    }
}
