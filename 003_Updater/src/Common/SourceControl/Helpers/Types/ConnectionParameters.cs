using System.Data.Common;
using SelsaRen.Common.SourceControl.Exceptions;

namespace SelsaRen.Common.SourceControl.Helpers.Types
{
    /// <summary>
    /// The parameters of a connection string: key=value pairs separated by ';' (keys in any case,
    /// values quoted as <see cref="DbConnectionStringBuilder"/> writes them)
    /// </summary>
    public class ConnectionParameters
    {
        private readonly DbConnectionStringBuilder m_parameters = new DbConnectionStringBuilder();

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionParameters"/> class
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        public ConnectionParameters(string connectionString)
        {
            m_parameters.ConnectionString = connectionString ?? string.Empty;
        }

        /// <summary>
        /// Gets the value of a parameter
        /// </summary>
        /// <param name="name">Parameter name</param>
        /// <returns>Its value</returns>
        /// <exception cref="InvalidArgumentException">The parameter is missing</exception>
        public string GetValue(string name)
        {
            object value;
            if (!m_parameters.TryGetValue(name, out value))
            {
                throw new InvalidArgumentException(string.Format("The connection parameter '{0}' is missing", name));
            }
            return (string)value;
        }
    }
}
