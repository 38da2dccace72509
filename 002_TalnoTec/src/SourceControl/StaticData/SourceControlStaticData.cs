using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using SelsaRen.Common.SourceControl.Interfaces;

namespace SelsaRen.SourceControl.StaticData
{
    /// <summary>
    /// Receives the log messages of a static data update
    /// </summary>
    /// <param name="message">Message</param>
    /// <param name="exception">Error, or null</param>
    public delegate void LogMessageHandler(string message, Exception exception);

    /// <summary>
    /// A static data update failed
    /// </summary>
    [Serializable]
    public class StaticDataException : Exception
    {
        public StaticDataException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Replaces the rows of tables with the static data kept in source control: each data file holds a table
    /// written as XML with its schema (DataTable.WriteXml)
    /// </summary>
    public class StaticDataUpdater
    {
        private readonly List<Tuple<string, string, string>> m_metadata;
        private string m_stepName = string.Empty;

        /// <summary>
        /// Creates the updater
        /// </summary>
        /// <param name="metadata">Per table: "schema.table [Data]", the source control folder and the data file path in it</param>
        public StaticDataUpdater(List<Tuple<string, string, string>> metadata)
        {
            m_metadata = metadata;
        }

        /// <summary>
        /// Log messages of the update
        /// </summary>
        public event LogMessageHandler Logging;

        /// <summary>
        /// Names the progress step of the update
        /// </summary>
        /// <param name="stepName">Step name</param>
        public void InitializeProgressStep(string stepName)
        {
            m_stepName = stepName;
        }

        /// <summary>
        /// Replaces the rows of each table in its own transaction
        /// </summary>
        /// <param name="connectionString">Connection to the database</param>
        /// <param name="progress">Receives the progress, a sub-step per table</param>
        /// <exception cref="StaticDataException">A table could not be updated</exception>
        public void UpdateStaticData(string connectionString, ISetProgress progress)
        {
            progress.StartStepProgress(m_stepName, m_metadata.Count, false);
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                foreach (Tuple<string, string, string> table in m_metadata)
                {
                    string tableName = table.Item1.Replace(" [Data]", string.Empty);
                    progress.SetStepProgress(tableName);
                    try
                    {
                        UpdateTable(connection, tableName, Path.Combine(table.Item2, table.Item3));
                    }
                    catch (Exception ex) when (ex is SqlException || ex is IOException || ex is InvalidOperationException)
                    {
                        Logging?.Invoke(tableName, ex);
                        throw new StaticDataException("Static data of " + tableName + " could not be inserted.", ex);
                    }
                    Logging?.Invoke("Static data inserted into " + tableName, null);
                    progress.IncrementSubStep();
                }
            }
        }

        private static void UpdateTable(SqlConnection connection, string tableName, string dataFile)
        {
            var data = new DataTable();
            data.ReadXml(dataFile);
            string target = "[" + tableName.Replace("]", "]]").Replace(".", "].[") + "]";
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                new SqlCommand("DELETE FROM " + target, connection, transaction).ExecuteNonQuery();
                using (var copy = new SqlBulkCopy(connection, SqlBulkCopyOptions.KeepIdentity, transaction) { DestinationTableName = target })
                {
                    foreach (DataColumn column in data.Columns)
                    {
                        copy.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                    }
                    copy.WriteToServer(data);
                }
                transaction.Commit();
            }
        }
    }
}
