namespace SelsaRen.Common.Editor
{
    /// <summary>
    /// Program that opens the scripts the product writes
    /// </summary>
    public enum EditorType
    {
        /// <summary>
        /// The product's own viewer
        /// </summary>
        SelsaRenEditor,

        /// <summary>
        /// SQL Server Management Studio
        /// </summary>
        Ssms,

        /// <summary>
        /// Another program, run with its command-line arguments
        /// </summary>
        OtherEditor
    }
}
