namespace SelsaRen.Common.SourceControl.Interfaces
{
    /// <summary>
    /// An object that writes its state as indented debug text
    /// </summary>
    public interface ISourceControlObjectState
    {
        /// <summary>
        /// Gets the state as debug text
        /// </summary>
        /// <param name="alignPosition">Number of tabs before each line</param>
        /// <param name="paramName">Name the object is shown under</param>
        /// <returns>Debug text</returns>
        string ToString(int alignPosition, string paramName);
    }
}
