namespace SelsaRen.Common.Db
{
    /// <summary>
    /// A database server the program is connected to
    /// </summary>
    public abstract class Database
    {
        /// <summary>
        /// Gets or sets whether the server is an Azure SQL database
        /// </summary>
        public bool IsSQLAzure { get; protected set; }
    }
}
