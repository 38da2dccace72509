using System;
using System.Collections.Generic;
using System.Linq;
using SelsaRen.Common.SourceControl.Interfaces;

namespace SelsaRen.Common.SourceControl
{
    /// <summary>
    /// Result of a source-control operation: its errors, warnings and success messages
    /// </summary>
    public class SourceControlResponse : ISourceControlResponse
    {
        private enum MessageType
        {
            Error,
            Warning,
            Success
        }

        private readonly List<KeyValuePair<MessageType, string>> m_messages = new List<KeyValuePair<MessageType, string>>();

        /// <inheritdoc/>
        public bool IsEmpty => m_messages.Count == 0;

        /// <inheritdoc/>
        public bool IsError => m_messages.Any(m => m.Key == MessageType.Error);

        /// <inheritdoc/>
        public string ErrorMessage => string.Join(Environment.NewLine,
            m_messages.Where(m => m.Key == MessageType.Error).Select(m => m.Value));

        /// <summary>
        /// Adds an error
        /// </summary>
        /// <param name="message">Message, taken as it is</param>
        public void AddError(string message)
        {
            m_messages.Add(new KeyValuePair<MessageType, string>(MessageType.Error, message));
        }

        /// <summary>
        /// Adds an error
        /// </summary>
        /// <param name="format">Message format</param>
        /// <param name="args">Its arguments</param>
        public void AddError(string format, params object[] args)
        {
            AddError(Format(format, args));
        }

        /// <summary>
        /// Adds a warning
        /// </summary>
        /// <param name="format">Message format</param>
        /// <param name="args">Its arguments</param>
        public void AddWarning(string format, params object[] args)
        {
            m_messages.Add(new KeyValuePair<MessageType, string>(MessageType.Warning, Format(format, args)));
        }

        /// <summary>
        /// Adds a success message
        /// </summary>
        /// <param name="message">Message</param>
        public void AddSuccess(string message)
        {
            m_messages.Add(new KeyValuePair<MessageType, string>(MessageType.Success, message));
        }

        /// <summary>
        /// Adds the messages of another response
        /// </summary>
        /// <param name="response">Response</param>
        public void Join(ISourceControlResponse response)
        {
            m_messages.AddRange(((SourceControlResponse)response).m_messages);
        }

        /// <summary>
        /// Formats a message; when the format does not fit the arguments, the arguments follow the format text
        /// </summary>
        private static string Format(string format, object[] args)
        {
            try
            {
                return string.Format(format, args);
            }
            catch (FormatException)
            {
                return format + " " + string.Join(" ", args);
            }
        }
    }
}
