/*
 * Builds a list of static data objects from a directory or an explicit file list, in the
 * dependency order the sorter returns, and then loads them into a database. UpdateStaticData
 * either hands the selected entries to StaticDataUpdater, or, when every selected file is a .sql
 * script, runs the scripts itself over one SqlConnection with the tables' triggers disabled around
 * the run. GenerateStaticDataScript instead joins the same scripts into one GO-separated text.
 * StaticDataObjects is filled once by the constructor and cleared by these calls, so a later call
 * on the same instance works on an empty list.
 */
using SelsaRen.SourceControl.StaticData;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Security.Policy;
using SelsaRen.Common.Scripting;
using System.IO;
using SelsaRen.Common.Updater.Logging;
using System.Linq;
using System.Text;
using SelsaRen.Common.SourceControl.Interfaces;

namespace SelsaRen.Build.Core
{
    public class StaticDataUpdaterHelper
    {
        #region Constructors
        /// <summary>
        /// Create the helper class
        /// </summary>
        /// <param name="scripting">Source database that the tables belong to</param>
        /// <param name="staticDataDirectory">A directory with the static data files</param>
        /// <param name="sourceControlDirectory">The root of the Source control working directory</param>
        /// <param name="scProject">Path to project in source control</param>
        public StaticDataUpdaterHelper(Scripting scripting, string staticDataDirectory, string sourceControlDirectory, string scProject)
        {
            // The collection is built here and only here, because the property has no setter.
            StaticDataObjects = InitializeStaticObjectCollection(scripting, staticDataDirectory, sourceControlDirectory, scProject);
        }

        /// <summary>
        /// Create the helper class
        /// </summary>
        /// <param name="scripting">Source database that the tables belong to</param>
        /// <param name="staticDataFiles">The static data file names</param>
        /// <param name="sourceControlDirectory">The root of the Source control working directory</param>
        /// <param name="scProject">Path to project in source control</param>
        public StaticDataUpdaterHelper(Scripting scripting, string[] staticDataFiles, string sourceControlDirectory, string scProject)
        {
            StaticDataObjects = InitializeStaticObjectCollection(scripting, staticDataFiles, sourceControlDirectory, scProject);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Run the static data update process.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="retainDataCollection"></param>
        public void UpdateStaticData(string connectionString, bool retainDataCollection)
        {
            // Passing true posts one progress message per selected table while the tuples are
            // built.
            List<Tuple<string, string, string>> metadata = CreateStaticDataCollection(true);
            try
            {
                // IsSqlScript is true for an empty list, so a run with nothing selected takes the
                // SQL branch, which opens a connection and executes nothing.
                if (!IsSqlScript(metadata))
                {
                    var insertHelper = new SelsaRen.SourceControl.StaticData.StaticDataUpdater(metadata);
                    insertHelper.Logging += new LogMessageHandler(Updater_Logging);
                    insertHelper.InitializeProgressStep("Insert static data");
                    // The progress sink is a no-op, so progress is reported only through the
                    // Logging event wired above.
                    insertHelper.UpdateStaticData(connectionString, new StaticDataProgress());
                }
                else
                {
                    UpdateStaticDataFromSql(connectionString, metadata);
                }
            }
            catch (StaticDataException ex)
            {
                // Only StaticDataException is caught; any other exception propagates and skips the
                // clearing below.
                Logger.Exception(ex);
            }

            metadata.Clear();
            // When retainDataCollection is false, StaticDataObjects is emptied. Later calls then
            // build empty metadata until a new helper is created.
            if (!retainDataCollection)
                StaticDataObjects.Clear();
        }

        /// <summary>
        /// Generate static data sql script
        /// </summary>
        /// <returns>sql script</returns>
        public string GenerateStaticDataScript()
        {
            // Passing false builds the same tuples as an update run but posts no progress
            // messages.
            var metadata = CreateStaticDataCollection(false);
            var builder = new StringBuilder();

            foreach (var metadataObjectPath in metadata)
            {
                // Item2 is the source control directory and Item3 the file path relative to it;
                // files that do not exist are skipped silently.
                var staticDataFilePath = Path.Combine(metadataObjectPath.Item2, metadataObjectPath.Item3);
                if (System.IO.File.Exists(staticDataFilePath))
                {
                    string sql = System.IO.File.ReadAllText(staticDataFilePath);
                    // The split matches only the exact text CRLF GO CRLF. For example,
                    // "A\r\nGO\r\nB" yields "A" and "B". A GO with LF-only line ends, in lower
                    // case, or at the very end of the file stays inside its command.
                    string[] commands = sql.Split(new string[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string command in commands)
                    {
                        builder.AppendLine(command);
                        // GO is appended after every command, including the last, so the output
                        // always ends with a GO line.
                        builder.AppendLine("GO");
                    }
                }
            }

            // Unlike UpdateStaticData, this always clears the collection, so each instance can
            // generate the script only once.
            StaticDataObjects.Clear();
            return builder.ToString();
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Implements ISetProgress with empty members so the updater can be called without a
        /// progress display.
        /// </summary>
        public class StaticDataProgress : ISetProgress
        {
            public void IncrementSubStep()
            {
            }

            public void SetStepProgress(string stepName)
            {
            }

            public void StartStepProgress(string stepName, int totalCount, bool useWaitingControl)
            {
            }
        }

        /// <summary>
        /// Get static data sql files in dependency order
        /// </summary>
        /// <param name="files">unsorted file collection</param>
        /// <param name="scProject">Path to SC project</param>
        /// <param name="sourceControlDirectory">Source control path</param>
        /// <returns></returns>
        private List<StaticDataObject> GetStaticDataObjectsInDependencyOrder(List<string> files, string sourceControlDirectory, string scProject)
        {
            var staticDataObjects = new List<StaticDataObject>();

            if (files != null)
            {
                foreach (var file in files)
                {
                    if (string.IsNullOrEmpty(sourceControlDirectory))
                    {
                        // The first time it is needed, the working directory falls back to
                        // folderPath minus its last 18 characters. Every later file reuses that
                        // value because the parameter is reassigned. folderPath must be at least
                        // 18 characters long here.
                        sourceControlDirectory = folderPath.Substring(0, folderPath.Length - 18);
                    }

                    var sdo = new StaticDataObject()
                    {
                        SourceControlDirectory = sourceControlDirectory,
                        SourceControlProject = scProject,
                        StaticDataSqlFile = file
                    };
                    // Row counting is done for each object as it is created, before any selection
                    // is made.
                    sdo.GetRowCount();

                    if (SelsaRen.Build.Console.BuildProcessor.IsConsole == false)
                    {
                        // Outside console mode every object starts unchecked, so only objects
                        // checked afterwards reach CreateStaticDataCollection.
                        sdo.Checked = false;
                    }

                    staticDataObjects.Add(sdo);
                }
            }


            return staticDataObjects;
        }

        /// <summary>
        /// Determines whether the metadata is for a sql file sql file(s)
        /// </summary>
        /// <param name="metadata">staticdata objects to check</param>
        /// <returns>true if sql</returns>
        private bool IsSqlScript(List<Tuple<string, string, string>> metadata)
        {
            foreach (Tuple<string, string, string> tuple in metadata)
            {
                // The comparison is case-sensitive, so ".SQL" counts as non-SQL. A single non-.sql
                // file sends the whole set to StaticDataUpdater.
                if (System.IO.Path.GetExtension(tuple.Item3) != ".sql")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Initialize static data objects, and sort them in dependency order
        /// </summary>
        /// <param name="scripting">Source database that the table belongs to</param>
        /// <param name="staticDataDirectory">A directory with the static data files</param>
        /// <param name="sourceControlDirectory">Source control directory</param>
        /// <param name="scProject">Path to project in the source control</param>
        /// <returns></returns>
        private List<StaticDataObject> InitializeStaticObjectCollection(Scripting scripting, string staticDataDirectory, string sourceControlDirectory, string scProject)
        {
            // folderPath must be set before GetStaticDataObjectsInDependencyOrder runs, because it
            // reads folderPath for the directory fallback.
            folderPath = staticDataDirectory;
            //Sorting files in dependency order for faster executing inserts
            List<string> unsortedFiles = StaticDataFilesSorter.GetFilesInDependencyOrder(scripting, staticDataDirectory);

            return GetStaticDataObjectsInDependencyOrder(unsortedFiles, sourceControlDirectory, scProject);
        }

        /// <summary>
        /// Initialize static data objects, and sort them in dependency order
        /// </summary>
        /// <param name="scripting">Source database that the table belongs to</param>
        /// <param name="staticDataFiles">The static data file names</param>
        /// <param name="sourceControlDirectory">Source control directory</param>
        /// <param name="scProject">Path to project in the source control</param>
        /// <returns></returns>
        private List<StaticDataObject> InitializeStaticObjectCollection(Scripting scripting, string[] staticDataFiles, string sourceControlDirectory, string scProject)
        {
            // With an explicit file list, the fallback folder is the directory of the first file
            // only.
            folderPath = Path.GetDirectoryName(staticDataFiles.FirstOrDefault());
            List<string> unsortedFiles = StaticDataFilesSorter.GetFilesInDependencyOrder(scripting, staticDataFiles);

            return GetStaticDataObjectsInDependencyOrder(unsortedFiles, sourceControlDirectory, scProject);
        }

        /// <summary>
        /// Each tuple holds the table name plus " [Data]" (Item1), the source control directory
        /// (Item2) and the data file path (Item3). Order follows StaticDataObjects, so dependency
        /// order is kept.
        /// </summary>
        private List<Tuple<string, string, string>> CreateStaticDataCollection(bool showProgress)
        {

            List<Tuple<string, string, string>> metadata = new List<Tuple<string, string, string>>();
            Logger.Info("[STATIC DATA]: Tables to be updated");

            foreach (var staticObject in StaticDataObjects)
            {
                // This condition reduces to IsConsole or Checked: console runs take every object,
                // and other runs take only checked ones.
                if (SelsaRen.Build.Console.BuildProcessor.IsConsole ||
                     (SelsaRen.Build.Console.BuildProcessor.IsConsole == false && staticObject.Checked))
                {
                    if (showProgress)
                        StaticDataMessages.addMessage("Inserting static data for table: " + staticObject.TableName);

                    metadata.Add(new Tuple<string, string, string>(staticObject.TableName + " [Data]",
                        staticObject.SourceControlDirectory,
                        staticObject.StaticDataDirectoryWithFileName));
                }
            }
            return metadata;
        }
        private List<string> GetTableNames(List<Tuple<string, string, string>> metadata)
        {
            List<string> tables = new List<string>();
            foreach (Tuple<string, string, string> objectMetadata in metadata)
            {
                // Removes the " [Data]" suffix added in CreateStaticDataCollection to recover the
                // table name for the trigger lookup. Replace removes every occurrence, not only
                // the trailing one.
                tables.Add(objectMetadata.Item1.Replace(" [Data]", string.Empty));
            }

            return tables;
        }
        private void UpdateStaticDataFromSql(string connectionString, List<Tuple<string, string, string>> metadata)
        {
            List<string> tables = GetTableNames(metadata);
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                // Triggers are disabled once, before any script runs, and the returned list is the
                // exact set to re-enable later.
                List<Tuple<string, string>> disabledTableTriggers = DisableTableTriggers(conn, tables);
                try
                {
                    foreach (var metadataObject in metadata)
                    {
                        var staticDataFilePath = Path.Combine(metadataObject.Item2, metadataObject.Item3);
                        if (System.IO.File.Exists(staticDataFilePath))
                        {
                            string sql = System.IO.File.ReadAllText(staticDataFilePath);
                            string[] commands = sql.Split(new string[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string command in commands)
                            {
                                // Each GO-separated chunk runs as its own command, in file order
                                // and then in dependency order across files, with no transaction
                                // around them.
                                using (SqlCommand cmd = new SqlCommand(command, conn))
                                    cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
                finally
                {
                    // The finally block re-enables triggers even when a script command throws. It
                    // only runs if disabling succeeded, since that call happens before the try.
                    if (disabledTableTriggers.Count > 0)
                        EnableTableTriggers(conn, disabledTableTriggers);
                }
            }
        }

        private List<Tuple<string, string>> GetTriggers(List<string> tables, SqlConnection con)
        {
            List<Tuple<string, string>> triggers = new List<Tuple<string, string>>();
            foreach (string table in tables)
            {
                // QUOTENAME returns each trigger name bracketed for use in DDL. type 'TR' limits
                // the results to SQL triggers. An unknown table gives a null OBJECT_ID and so no
                // rows.
                using (SqlCommand command = new SqlCommand("select QUOTENAME(name) from sys.triggers where parent_id = OBJECT_ID(@table) and type = 'TR'", con))
                {
                    command.Parameters.AddWithValue("@table", (object)table ?? DBNull.Value);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string name = reader.GetString(0);
                            // Item2 keeps the table name as passed in, unquoted, and is inserted
                            // as-is into the DISABLE and ENABLE statements.
                            triggers.Add(new Tuple<string, string>(name, table));
                        }
                    }
                }
            }

            return triggers;
        }
        private List<Tuple<string, string>> DisableTableTriggers(SqlConnection con, List<string> tables)
        {
            List<Tuple<string, string>> triggers = this.GetTriggers(tables, con);
            StringBuilder builder = new StringBuilder();
            // All DISABLE statements are joined into one batch, so a single round trip covers
            // every table.
            string format = "DISABLE TRIGGER {0} ON {1};";

            foreach (Tuple<string, string> trigger in triggers)
            {
                builder.AppendLine(string.Format(format, trigger.Item1, trigger.Item2));
            }

            string disableTriggerSql = builder.ToString();

            // With no triggers, the builder is empty and no command is sent.
            if (!String.IsNullOrEmpty(disableTriggerSql))
                new SqlCommand(disableTriggerSql, con).ExecuteNonQuery();
            
            return triggers;
        }

        private void EnableTableTriggers(SqlConnection con, List<Tuple<string, string>> triggers)
        {
            StringBuilder builder = new StringBuilder();
            // Mirrors DisableTableTriggers, rebuilding one ENABLE batch from the same name and
            // table pairs.
            string format = "ENABLE TRIGGER {0} ON {1};";

            foreach (Tuple<string, string> trigger in triggers)
            {
                builder.AppendLine(string.Format(format, trigger.Item1, trigger.Item2));
            }

            string enableTriggerSql = builder.ToString();

            if (!String.IsNullOrEmpty(enableTriggerSql))
                new SqlCommand(enableTriggerSql, con).ExecuteNonQuery();
        }

        /// <summary>
        /// Handles StaticDataUpdater log events: an exception is logged as an error with its
        /// message and stack trace, and otherwise the message is logged as info.
        /// </summary>
        private void Updater_Logging(string message, Exception ex)
        {
            if (ex != null)
            {
                Logger.Error("[STATIC DATA]: {0} {1}", ex.Message, ex.StackTrace);
            }
            else
            {
                Logger.Info("[STATIC DATA]: " + message);
            }
        }
        #endregion
        #region Private variables
        /// <summary>
        /// The static data folder recorded by InitializeStaticObjectCollection and read only by the
        /// source control directory fallback.
        /// </summary>
        private string folderPath;

        #endregion
        #region Properties
        /// <summary>
        /// Collection of object that contain STatic Data information
        /// </summary>
        public List<StaticDataObject> StaticDataObjects
        {
            // Get-only, so the list is assigned once in the constructor; later changes happen
            // through Clear and the objects' Checked flags.
            get;
        }
        #endregion
    }
}
