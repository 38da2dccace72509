using System;

namespace SelsaRen.Common.SourceControl.Interfaces
{
    /// <summary>
    /// A label of a repository item
    /// </summary>
    public interface ISourceControlLabel
    {
        string Name { get; }
        string UserLogin { get; }
        string UserName { get; }
        string Comment { get; }
        long VersionNumber { get; }
        DateTime Date { get; }
    }
}
