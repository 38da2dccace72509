using System;
using System.Text;

namespace SelsaRen.Common.SourceControl.Helpers
{
    /// <summary>
    /// Exception helpers
    /// </summary>
    public static class ExceptionHelper
    {
        /// <summary>
        /// Gets the messages of an exception and of its inner exceptions
        /// </summary>
        /// <param name="exception">Exception</param>
        /// <returns>The messages, outermost first</returns>
        public static string GetExceptionInfo(Exception exception)
        {
            StringBuilder info = new StringBuilder();
            for (Exception current = exception; current != null; current = current.InnerException)
            {
                if (info.Length > 0)
                {
                    info.Append(" ---> ");
                }
                info.Append(current.Message);
            }
            return info.ToString();
        }
    }
}
