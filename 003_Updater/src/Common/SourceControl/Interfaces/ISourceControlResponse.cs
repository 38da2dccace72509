namespace SelsaRen.Common.SourceControl.Interfaces
{
    /// <summary>
    /// Result of a source-control operation: its errors, warnings and success messages
    /// </summary>
    public interface ISourceControlResponse
    {
        /// <summary>
        /// Gets whether the response holds no message
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Gets whether the response holds an error
        /// </summary>
        bool IsError { get; }

        /// <summary>
        /// Gets the errors, one a line
        /// </summary>
        string ErrorMessage { get; }
    }
}
