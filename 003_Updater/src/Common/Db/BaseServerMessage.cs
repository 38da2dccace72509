namespace SelsaRen.Common.Db
{
    /// <summary>
    /// A message of a database server, or of the program about a run on it
    /// </summary>
    public abstract class BaseServerMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseServerMessage"/> class
        /// </summary>
        /// <param name="message">Text of the message</param>
        protected BaseServerMessage(string message)
        {
            Message = message;
        }

        /// <summary>
        /// Gets the text of the message
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets whether the message reports an error
        /// </summary>
        public abstract bool IsError { get; }

        /// <inheritdoc/>
        public override string ToString()
        {
            return Message;
        }
    }
}
