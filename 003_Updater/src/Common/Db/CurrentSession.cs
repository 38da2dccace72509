using SelsaRen.Common.MsSQL.Db;

namespace SelsaRen.Common.Db
{
    /// <summary>
    /// The connection of the database the user works on
    /// </summary>
    public class CurrentSession : MsSQLConnectionInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CurrentSession"/> class with the settings of a database
        /// </summary>
        /// <param name="databaseInfo">Connection, connection control or database to take</param>
        public CurrentSession(IDatabaseInfo databaseInfo)
        {
            Clone(databaseInfo);
        }
    }
}
