using System;
using System.Collections.Generic;

namespace SelsaRen.Common.Extensions.CommonTypes
{
    /// <summary>
    /// Extensions of <see cref="Exception"/>
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Gets the message of an error followed by the messages of the errors that caused it, one a line
        /// </summary>
        /// <param name="exception">The error</param>
        /// <returns>Messages of the error and its inner errors</returns>
        public static string GetFullMessage(this Exception exception)
        {
            List<string> messages = new List<string>();
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                messages.Add(e.Message);
            }
            return string.Join(Environment.NewLine, messages);
        }
    }
}
