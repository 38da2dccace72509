namespace SelsaRen.Common.SourceControl.Interfaces.Types
{
    /// <summary>
    /// Kind of source control a driver reaches
    /// </summary>
    public enum SCNativeType
    {
        /// <summary>
        /// Command lines run in a local checkout of another tool
        /// </summary>
        CLI
    }
}
