using System;

namespace SelsaRen.Common.SourceControl.Interfaces
{
    /// <summary>
    /// A version (revision) of a repository item
    /// </summary>
    public interface ISourceControlVersion
    {
        string Action { get; }
        string Comment { get; }
        DateTime Date { get; }
        string UserLogin { get; }
        string UserName { get; }
        long VersionNumber { get; }
    }
}
