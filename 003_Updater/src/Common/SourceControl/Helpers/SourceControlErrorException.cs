using System;

namespace SelsaRen.Common.SourceControl.Helpers
{
    /// <summary>
    /// Getting the files from source control failed; the message says why
    /// </summary>
    public class SourceControlErrorException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceControlErrorException"/> class
        /// </summary>
        /// <param name="message">Message</param>
        public SourceControlErrorException(string message)
            : base(message)
        {
        }
    }
}
