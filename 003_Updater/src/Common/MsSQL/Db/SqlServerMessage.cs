using SelsaRen.Common.Db;

namespace SelsaRen.Common.MsSQL.Db
{
    /// <summary>
    /// A message of SQL Server (PRINT output, warning or error), or of the program with severity 0
    /// </summary>
    public class SqlServerMessage : BaseServerMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SqlServerMessage"/> class
        /// </summary>
        /// <param name="message">Text of the message</param>
        /// <param name="number">Message number</param>
        /// <param name="severity">Severity (class); above 10 an error</param>
        /// <param name="lineNumber">Line of the batch the message is about</param>
        public SqlServerMessage(string message, int number, int severity, int lineNumber) : base(message)
        {
            Number = number;
            Severity = severity;
            LineNumber = lineNumber;
        }

        /// <summary>
        /// Gets the message number
        /// </summary>
        public int Number { get; }

        /// <summary>
        /// Gets the severity
        /// </summary>
        public int Severity { get; }

        /// <summary>
        /// Gets the line of the batch the message is about
        /// </summary>
        public int LineNumber { get; }

        /// <inheritdoc/>
        public override bool IsError => Severity > 10;
    }
}
