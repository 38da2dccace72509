using SelsaRen.Common.MsSQL.Db;

namespace SelsaRen.Common.MsSQL.UI.Classes
{
    /// <summary>
    /// The connection a script is opened with in an editor
    /// </summary>
    public class MsSQLEditorConnection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MsSQLEditorConnection"/> class
        /// </summary>
        /// <param name="connectionInfo">Server and login</param>
        /// <param name="useDatabase">Whether the editor uses the connection's database rather than the server's default</param>
        public MsSQLEditorConnection(MsSQLConnectionInfo connectionInfo, bool useDatabase)
        {
            ConnectionInfo = connectionInfo;
            UseDatabase = useDatabase;
        }

        /// <summary>
        /// Gets the server and login
        /// </summary>
        public MsSQLConnectionInfo ConnectionInfo { get; }

        /// <summary>
        /// Gets whether the editor uses the connection's database rather than the server's default
        /// </summary>
        public bool UseDatabase { get; }
    }
}
