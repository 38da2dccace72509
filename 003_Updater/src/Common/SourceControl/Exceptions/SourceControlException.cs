using System;

namespace SelsaRen.Common.SourceControl.Exceptions
{
    /// <summary>
    /// An operation on a repository is not possible
    /// </summary>
    public class SourceControlException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceControlException"/> class
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="innerException">Cause</param>
        public SourceControlException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A parameter, e.g. of the connection, is missing or wrong
    /// </summary>
    public class InvalidArgumentException : SourceControlException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidArgumentException"/> class
        /// </summary>
        /// <param name="message">Message</param>
        public InvalidArgumentException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The driver could not log in to the repository
    /// </summary>
    public class AuthenticationException : SourceControlException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationException"/> class
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="innerException">Cause</param>
        public AuthenticationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A local file or folder is missing or can't be used
    /// </summary>
    public class FileSystemException : SourceControlException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemException"/> class
        /// </summary>
        /// <param name="message">Message</param>
        public FileSystemException(string message)
            : base(message)
        {
        }
    }
}
