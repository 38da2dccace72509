using SelsaRen.Common.Shared;

namespace SelsaRen.Common.SC
{
    /// <summary>
    /// Settings of a connection to a source-control repository
    /// </summary>
    public interface ISCConnectionInfo
    {
        /// <summary>
        /// Unique name of the source-control driver, e.g. "Git"
        /// </summary>
        string SourceControlType { get; }

        /// <summary>
        /// Connection string handed to the driver
        /// </summary>
        string ConnectionString { get; }

        bool IsNative { get; }
        string Server { get; }
        string Repository { get; }
        string Depot { get; }
        string Branch { get; }
        string ProjectPath { get; }
        string Workspace { get; }
        string UserName { get; }
        string Password { get; }
        string Label { get; }
        string WorkingFolder { get; }
        string SourceControlFolder { get; }
        string LastChangesFolder { get; }
        DatabaseModel DatabaseModel { get; }
    }
}
