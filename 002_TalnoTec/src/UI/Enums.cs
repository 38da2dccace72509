namespace SelsaRen.Build.UI
{
    /// <summary>
    /// Group mode of build scripts
    /// </summary>
    public enum GroupMode
    {
        /// <summary>
        /// group mode - none
        /// </summary>
        None,

        /// <summary>
        /// group mode - node type
        /// </summary>
        ObjectType,

        /// <summary>
        /// group mode - file name
        /// </summary>
        FileName
    }
}
