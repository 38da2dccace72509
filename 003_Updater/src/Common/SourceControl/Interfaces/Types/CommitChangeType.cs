namespace SelsaRen.Common.SourceControl.Interfaces.Types
{
    /// <summary>
    /// Kind of a change queued for commit
    /// </summary>
    public enum CommitChangeType
    {
        Change,
        Add,
        Delete
    }
}
