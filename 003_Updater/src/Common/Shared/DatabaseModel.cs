namespace SelsaRen.Common.Shared
{
    /// <summary>
    /// How databases are laid out in a source-control repository
    /// </summary>
    public enum DatabaseModel
    {
        /// <summary>
        /// The repository (or project path) holds one database
        /// </summary>
        OneRepositoryPerDatabase
    }
}
