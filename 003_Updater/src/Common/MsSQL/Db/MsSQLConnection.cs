using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using SelsaRen.Common.Db;

namespace SelsaRen.Common.MsSQL.Db
{
    /// <summary>
    /// A connection to SQL Server that runs statements and script files and collects the server's messages
    /// </summary>
    public class MsSQLConnection : Database
    {
        #region Fields

        private static readonly Regex s_batchSeparator = new Regex(@"^\s*GO\s*$", RegexOptions.IgnoreCase);
        private SqlConnection m_connection;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MsSQLConnection"/> class with default settings
        /// </summary>
        public MsSQLConnection() : this(new MsSQLConnectionInfo()) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="MsSQLConnection"/> class with a copy of the given settings
        /// </summary>
        /// <param name="info">Connection settings</param>
        public MsSQLConnection(MsSQLConnectionInfo info)
        {
            DatabaseInfo.CopyFrom(info);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the settings used by <see cref="Connect"/>
        /// </summary>
        public MsSQLConnectionInfo DatabaseInfo { get; } = new MsSQLConnectionInfo();

        /// <summary>
        /// Gets whether the connection is open
        /// </summary>
        public bool Connected => m_connection != null && m_connection.State == ConnectionState.Open;

        /// <summary>
        /// Gets the messages and errors the server returned
        /// </summary>
        public List<BaseServerMessage> SQLServerMessages { get; } = new List<BaseServerMessage>();

        /// <summary>
        /// Gets the major version of the server times ten, e.g. 150 for SQL Server 2019
        /// </summary>
        public int ServerVersion { get; private set; }

        /// <summary>
        /// Occurs after each batch of a script file
        /// </summary>
        public event ProgressChangedEventHandler ProgressChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Opens the connection and reads the server's version and edition
        /// </summary>
        public void Connect()
        {
            m_connection = new SqlConnection(DatabaseInfo.ConnectionString);
            m_connection.InfoMessage += (sender, e) => AddMessages(e.Errors);
            m_connection.Open();
            ServerVersion = int.Parse(m_connection.ServerVersion.Split('.')[0], CultureInfo.InvariantCulture) * 10;
            IsSQLAzure = Convert.ToInt32(ExecuteScalar("SELECT SERVERPROPERTY('EngineEdition')")) == 5;
        }

        /// <summary>
        /// Closes the connection
        /// </summary>
        public void CloseConnection()
        {
            m_connection?.Close();
        }

        /// <summary>
        /// Runs a statement
        /// </summary>
        /// <param name="sql">T-SQL text</param>
        public void Execute(string sql)
        {
            using (SqlCommand command = CreateCommand(sql))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a query
        /// </summary>
        /// <param name="sql">T-SQL text</param>
        /// <returns>First column of the first row</returns>
        public object ExecuteScalar(string sql)
        {
            using (SqlCommand command = CreateCommand(sql))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs a script file batch by batch; a line holding only GO ends a batch. The errors of a batch
        /// are added to <see cref="SQLServerMessages"/>.
        /// </summary>
        /// <param name="fileName">Path of the script</param>
        /// <param name="stopOnError">Stops at the first failing batch and throws its error</param>
        public void ExecuteScriptFile(string fileName, bool stopOnError)
        {
            List<string> batches = SplitBatches(File.ReadAllLines(fileName));
            for (int i = 0; i < batches.Count; i++)
            {
                try
                {
                    Execute(batches[i]);
                }
                catch (SqlException e)
                {
                    AddMessages(e.Errors);
                    if (stopOnError)
                    {
                        throw;
                    }
                }
                ProgressChanged?.Invoke(this, new ProgressChangedEventArgs((i + 1) * 100 / batches.Count, null));
            }
        }

        private SqlCommand CreateCommand(string sql)
        {
            // Scripts that create databases and load data may run long: no time limit
            return new SqlCommand(sql, m_connection) { CommandTimeout = 0 };
        }

        private void AddMessages(SqlErrorCollection errors)
        {
            foreach (SqlError error in errors)
            {
                SQLServerMessages.Add(new SqlServerMessage(error.Message, error.Number, error.Class, error.LineNumber));
            }
        }

        private static List<string> SplitBatches(string[] lines)
        {
            List<string> batches = new List<string>();
            StringBuilder batch = new StringBuilder();
            foreach (string line in lines.Concat(new[] { "GO" }))
            {
                if (!s_batchSeparator.IsMatch(line))
                {
                    batch.AppendLine(line);
                    continue;
                }
                if (batch.ToString().Trim().Length > 0)
                {
                    batches.Add(batch.ToString());
                }
                batch.Clear();
            }
            return batches;
        }

        #endregion
    }
}
