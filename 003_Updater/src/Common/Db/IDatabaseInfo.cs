namespace SelsaRen.Common.Db
{
    /// <summary>
    /// The database a connection reaches
    /// </summary>
    public interface IDatabaseInfo
    {
        /// <summary>
        /// Name of the server
        /// </summary>
        string ServerName { get; }

        /// <summary>
        /// Name of the database, empty for the server's default
        /// </summary>
        string DatabaseName { get; }
    }
}
