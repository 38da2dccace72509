/*
 * Brings database tables in line with static data snapshots that are stored as compressed files. A
 * constructor takes either a directory or a list of files, sorts them into dependency order
 * through StaticDataFilesSorter, and exposes them lazily as StaticDataObject items.
 * UpdateStaticData handles the tables in that order, one connection and one transaction per table.
 * For each table it expands the snapshot, loads it as a binary row list or falls back to XML, and
 * merges it against the current rows. It then sends the deletes, inserts and updates through a
 * SqlDataAdapter. SerializeDatatableWithStaticData writes snapshots in the same row format and
 * compresses them, and events report progress, messages and a last-chance cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using SelsaRen.Common.Updater.Logging;
using SelsaRen.Common.Misc;
using SelsaRen.Common.Scripting;
using SelsaRen.Build.Console;
using Microsoft.SqlServer.Types;

namespace SelsaRen.Build.Core
{
    /// <summary>
    /// Holds the ordered snapshot list, the transaction of the table in progress, and the failed
    /// command texts gathered across every table.
    /// </summary>
    public class StaticDataUpdater
    {
        /// <summary>
        /// A lazy iterator over a file list that was ordered once, at construction. Each
        /// enumeration builds fresh StaticDataObject instances.
        /// </summary>
        private readonly IEnumerable<StaticDataObject> m_staticObjectsCollection;
        /// <summary>
        /// Replaced for each table and kept in a field so that RollbackTransaction can reach it
        /// from outside, for example after a cancellation.
        /// </summary>
        private SqlTransaction m_trans;
        /// <summary>
        /// Records which loader succeeded for the current table: true for the binary row list,
        /// false for the XML fallback. It selects the merge path later.
        /// </summary>
        private bool m_isSerialized;


        /// <summary>
        /// Raised once per table after adapter.Update and before Commit. A handler that throws
        /// CancelledByUserException leaves that table uncommitted, and the exception reaches the
        /// caller.
        /// </summary>
        public delegate void CheckIfCancelHandler(StaticDataUpdater helper);
        public event CheckIfCancelHandler CheckIfCancel;
        /// <summary>
        /// Carries progress numbers for a GUI, as a total first and then a running count.
        /// </summary>
        public event EventHandler<GuiStaticDataEventArgs> DisplayAndLogMessageGui;
        /// <summary>
        /// Carries plain text lines for console output.
        /// </summary>
        public event EventHandler<CliStaticDataEventArgs> DisplayAndLogMessageCli;
        
        /// <summary>
        /// Orders every static data script found in the directory; the staticDataFiles overload
        /// orders only the given files.
        /// </summary>
        public StaticDataUpdater(Scripting scripting, string staticDataDirectory, string sourceControlDirectory, string scProject)
        {
            m_staticObjectsCollection = InitializeStaticObjectCollection(scripting, staticDataDirectory, sourceControlDirectory, scProject);
        }

        public StaticDataUpdater(Scripting scripting, string[] staticDataFiles, string sourceControlDirectory, string scProject)
        {
            m_staticObjectsCollection = InitializeStaticObjectCollection(scripting, staticDataFiles, sourceControlDirectory, scProject);
        }

        private readonly StringBuilder m_insertScript = new StringBuilder();
        /// <summary>
        /// Every UPDATE, INSERT or DELETE that failed in any table since construction, one per line
        /// with its parameters filled in. It is never cleared.
        /// </summary>
        public string InsertScriptFailed
        {
            get { return m_insertScript.ToString(); }
        }

        public IEnumerable<StaticDataObject> StaticDataObjects
        {
            get { return m_staticObjectsCollection; }
        }

        private IEnumerable<StaticDataObject> InitializeStaticObjectCollection(Scripting scripting, string staticDataDirectory, string sourceControlDirectory, string scProject)
        {
            var fileNames = StaticDataFilesSorter.GetFilesInDependencyOrder(scripting, staticDataDirectory);
            return GetStaticDataObjectsInDependencyOrder(fileNames, sourceControlDirectory, scProject);
        }

        private IEnumerable<StaticDataObject> InitializeStaticObjectCollection(Scripting scripting, string[] staticDataFiles, string sourceControlDirectory, string scProject)
        {
            var fileNames = StaticDataFilesSorter.GetFilesInDependencyOrder(scripting, staticDataFiles);
            return GetStaticDataObjectsInDependencyOrder(fileNames, sourceControlDirectory, scProject);
        }

        /// <summary>
        /// An iterator: nothing is built until StaticDataObjects is enumerated, and each pass
        /// yields new objects in the list's order.
        /// </summary>
        private IEnumerable<StaticDataObject> GetStaticDataObjectsInDependencyOrder(List<string> files, string sourceControlDirectory, string scProject)
        {
            foreach (var file in files)
            {
                var staticDataObject = new StaticDataObject
                {
                    SourceControlDirectory = sourceControlDirectory,
                    SourceControlProject = scProject,
                    StaticDataSqlFile = file
                };

                yield return staticDataObject;
            }
        }
        
        /// <summary>
        /// A table that fails is logged and rolled back, and the loop carries on with the next
        /// table. Only CancelledByUserException stops the loop.
        /// </summary>
        public void UpdateStaticData(string connectionString)
        {
            Logger.Info("UpdateStaticData::Tables to be updated");

            foreach (var staticDataObject in StaticDataObjects)
            {
                UpdateStaticData(staticDataObject, connectionString);
            }
        }

        /// <summary>
        /// SqlTransaction.Connection becomes null after a commit or rollback, so this rolls back
        /// only a transaction that is still pending. It needs UpdateStaticData to have started at
        /// least one table, since m_trans is unset before that.
        /// </summary>
        public void RollbackTransaction()
        {
            if (m_trans.Connection != null)
            {
                m_trans.Rollback();
            }
        }

        /// <summary>
        /// Loads the snapshot into masterDataTable and the live table into updatingDataTable. After
        /// the merge, each row ends up marked for delete, insert or update, or left unchanged, and
        /// one adapter.Update then applies the marks.
        /// </summary>
        private void UpdateStaticData(StaticDataObject staticDataObject, string connectionString)
        {
            Logger.Info(String.Format("UpdateStaticData::TableName:{0}; ObjPath:{1}", staticDataObject.TableName, staticDataObject.StaticDataDirectoryWithFileName));
            DisplayMessage(String.Format("\tInserting static data into {0}", staticDataObject.TableName));

            String filePath = Path.ChangeExtension(staticDataObject.StaticDataDirectoryWithFileName, "xml");

            // TableName is split at its first dot. For "dbo.Country" the dot index is 3, the
            // schema is "dbo", and the name length is 11 - 3 - 1 = 7, which gives "Country". A
            // name with no dot gives an index of -1, and Substring then throws.
            int dotIndex = staticDataObject.TableName.IndexOf(".", StringComparison.Ordinal);
            string staticDataSchemaName = staticDataObject.TableName.Substring(0, dotIndex);
            string staticDataTableName = staticDataObject.TableName.Substring(dotIndex + 1, staticDataObject.TableName.Length - staticDataSchemaName.Length - 1);
            
            var updatingDataTable = new DataTable();

            var conn = new SqlConnection(connectionString);

            // A closing bracket in a name is doubled so the name stays inside its [..] quoting.
            var adapter = new SqlDataAdapter(
                String.Format("SELECT * FROM [{0}].[{1}]", staticDataSchemaName.Replace("]", "]]"), 
                staticDataTableName.Replace("]", "]]")),
                conn);

            // If the connection did not reach Open, the table is skipped before any transaction
            // exists.
            conn.Open();
            if (conn.State != ConnectionState.Open)
                return;

            m_trans = conn.BeginTransaction();

            var masterDataTable = new DataTable();

            // Path.Combine returns filePath unchanged when it is already rooted, ignoring the
            // source control directory.
            String sourceControlFilePath = Path.Combine(staticDataObject.SourceControlDirectory, filePath);
            String zipFile = Path.ChangeExtension(sourceControlFilePath, "zip");
            try
            {
                // The .zip next to the snapshot path is expanded first, because both loaders below
                // read sourceControlFilePath.
                StaticDataHelper.DecompressStaticDataFile(zipFile);

                using (Stream openFileStream = new FileStream(sourceControlFilePath, FileMode.Open, FileAccess.Read))
                {
                    var deserializer = new BinaryFormatter();
                    // The shape matches SerializeDatatableWithStaticData: one dictionary per row,
                    // mapping a column name to a pair of its value and its Type.
                    var decodedRow = (List<Dictionary<string, object[]>>)deserializer.Deserialize(openFileStream);

                    var columns = new List<DataColumn>();
                    int rowsCount = 0;
                    // The first progress call sends the total row count; the call inside the loop
                    // then sends the running count.
                    DisplayMessage("Loading rows from Source Control script...", decodedRow.Count, false, ProgressBarAction.SetStepProgress);
                    foreach (var rowSer in decodedRow)
                    {
                        var dataRow = masterDataTable.NewRow();
                        foreach (var colSer in rowSer)
                        {
                            // Columns[key] is null for a column not yet seen, so each column is
                            // created on first sight with the Type stored beside the value.
                            if (!columns.Contains(masterDataTable.Columns[colSer.Key]))
                            {
                                var newCol = masterDataTable.Columns.Add(colSer.Key, (Type)colSer.Value[1]);
                                columns.Add(newCol);
                            }
                            // Any value whose text is "NULL", in any letter case, becomes DBNull.
                            // Text data that reads "null" is loaded as DBNull too.
                            if (colSer.Value[0].ToString().Equals("NULL", StringComparison.InvariantCultureIgnoreCase))
                            {
                                dataRow[colSer.Key] = DBNull.Value;
                            }
                            else
                            {
                                // Hierarchy ids were stored as strings, so each value is first
                                // tried as one. A value that fails with HierarchyIdException is
                                // kept as it was read.
                                try
                                {
                                    dataRow[colSer.Key] = SqlHierarchyId.Parse(colSer.Value[0].ToString());
                                }
                                catch (HierarchyIdException)
                                {
                                    dataRow[colSer.Key] = colSer.Value[0];
                                }
                            }
                        }
                        rowsCount++;
                        DisplayMessage("Loading rows from Source Control script...", rowsCount, false, ProgressBarAction.SetStepProgress);
                        masterDataTable.Rows.Add(dataRow);
                    }
                }
                Logger.Info("Done loading rows");
                m_isSerialized = true;
            }
            catch(Exception ex)
            {
                Logger.Error("UpdateStaticData::Loading rows failed::", ex);
                using (Stream openFileStream = new FileStream(sourceControlFilePath, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader reader = new StreamReader(openFileStream))
                    {
                        masterDataTable.ReadXml(reader);
                    }
                }
                m_isSerialized = false;
            }

            // The expanded file is removed whichever loader was used.
            File.Delete(sourceControlFilePath);
            Logger.Info("Comparing rows started.");
            using (var commandBuilder = new SqlCommandBuilder(adapter))
            {
                // The Transaction property must be set for all the command objects
                // that participate in the transaction
                adapter.SelectCommand.Transaction = m_trans;
                adapter.UpdateCommand = commandBuilder.GetUpdateCommand();
                adapter.InsertCommand = commandBuilder.GetInsertCommand();
                adapter.DeleteCommand = commandBuilder.GetDeleteCommand();
                adapter.UpdateCommand.Transaction = m_trans;
                adapter.InsertCommand.Transaction = m_trans;
                adapter.DeleteCommand.Transaction = m_trans;
                // AddWithKey makes Fill copy the table's primary key into
                // updatingDataTable.PrimaryKey, and the key mapping below depends on it.
                adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                adapter.Fill(updatingDataTable);
                adapter.AcceptChangesDuringUpdate = true;

                // The master table is given the key columns with the same names as the database
                // key, so Merge and FindMatchingRow can pair rows by key.
                var primaryKeys = new DataColumn[updatingDataTable.PrimaryKey.Length];
                int keyIndex = 0;
                foreach (var primaryKey in updatingDataTable.PrimaryKey)
                {
                    if (masterDataTable.Columns.Contains(primaryKey.ColumnName))
                    {
                        primaryKeys[keyIndex] = masterDataTable.Columns[primaryKey.ColumnName];
                        keyIndex++;
                    }
                }
                masterDataTable.PrimaryKey = primaryKeys;
                // The loop below treats rows that are still Unchanged after the merge as existing
                // only in the database, and Added rows as existing only in the snapshot.
                updatingDataTable.Merge(masterDataTable, true, MissingSchemaAction.Ignore);
                adapter.RowUpdated += DapRowUpdated;
                try
                {
                    var rowsToDelete = new List<DataRow>();
                    var rowsNew = new List<DataRow>();
                    foreach (DataRow row in updatingDataTable.Rows)
                    {
                        switch (row.RowState)
                        {
                            case DataRowState.Unchanged:
                                rowsToDelete.Add(row);
                                break;
                            case DataRowState.Added:
                                rowsNew.Add(row);
                                break;
                        }
                    }
                    // AcceptChanges sets every row back to Unchanged. The next loop then marks
                    // only the deletes and inserts again, so matched rows stay Unchanged unless a
                    // value is later rewritten.
                    masterDataTable.AcceptChanges();
                    updatingDataTable.AcceptChanges();
                    foreach (DataRow row in updatingDataTable.Rows)
                    {
                        if (rowsToDelete.Contains(row))
                        {
                            row.Delete();
                        }
                        else if (rowsNew.Contains(row))
                        {
                            row.SetAdded();
                        }
                    }

                    // Constraints are saved and cleared so that rewriting ItemArray row by row
                    // cannot trip unique or key checks halfway through, and they are added back
                    // afterwards.
                    if (m_isSerialized)
                    {
                        var masterConstraints = updatingDataTable.Constraints.Cast<Constraint>().ToList();
                        updatingDataTable.Constraints.Clear();
                        using (var ddr = new DataTableReader(masterDataTable))
                        {
                            // i follows the reader's position in masterDataTable, because the
                            // reader returns rows in table order.
                            int i = 0;
                            var readOnlyUpdatingTableColumns = new List<int>();
                            DisplayMessage("Updating table...", masterDataTable.Rows.Count, false, ProgressBarAction.StartStep);
                            while (ddr.Read())
                            {
                                var values = new object[ddr.FieldCount];
                                ddr.GetValues(values);
                                // Read-only columns are unlocked so ItemArray can be assigned.
                                // This only takes effect on the first row, so each column index is
                                // recorded once and locked again after the loop.
                                for (int c = 0; c < updatingDataTable.Columns.Count; c++)
                                {
                                    if (updatingDataTable.Columns[c].ReadOnly)
                                    {
                                        updatingDataTable.Columns[c].ReadOnly = false;
                                        readOnlyUpdatingTableColumns.Add(c);
                                    }
                                }
                                var targetRow = FindMatchingRow(updatingDataTable, masterDataTable.PrimaryKey, masterDataTable.Rows[i], i);
                                if (targetRow == null)
                                {
                                    i++;
                                    DisplayMessage("Updating table...", i, false, ProgressBarAction.SetStepProgress);
                                    continue;
                                }
                                // Identical rows are left untouched so they stay Unchanged, and
                                // the adapter sends no UPDATE for them.
                                if (!ArraysEqual(targetRow.ItemArray, values))
                                {
                                    targetRow.ItemArray = values;
                                }
                                DisplayMessage("Updating table...", i, false, ProgressBarAction.SetStepProgress);
                                i++;
                            }
                            foreach (var columnIndex in readOnlyUpdatingTableColumns)
                            {
                                updatingDataTable.Columns[columnIndex].ReadOnly = true;
                            }
                        }

                        foreach (var constraint in masterConstraints)
                        {
                            updatingDataTable.Constraints.Add(constraint);
                        }
                    }
                    else
                    {
                        // In the XML path, Upsert writes the incoming values into the current
                        // version of the matching rows and adds the rows that have no match.
                        using (var ddr = new DataTableReader(masterDataTable))
                        {
                            updatingDataTable.Load(ddr, LoadOption.Upsert);
                        }
                    }

                    // Sends the deletes, inserts and updates according to row state. A failed row
                    // is recorded by DapRowUpdated, and because its Status is left as
                    // ErrorsOccurred the adapter then throws, which leads to the rollback below.
                    adapter.Update(updatingDataTable);
                    if (CheckIfCancel != null)
                    {
                        CheckIfCancel(this);
                    }
                    m_trans.Commit();
                }
                catch (CancelledByUserException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    Logger.Error("UpdateStaticData::Updating table failed", ex);
                    RollbackTransaction();
                }
            }
            Logger.Info("Comparing rows done");
            conn.Close();
        }

        private void DisplayMessage(string message, int rowCount, bool showWaitControl, ProgressBarAction progressBarAction)
        {
            if (DisplayAndLogMessageGui != null)
                DisplayAndLogMessageGui(this, new GuiStaticDataEventArgs(message, rowCount, showWaitControl, progressBarAction));
        }

        /// <summary>
        /// The GUI also gets the text through StaticDataMessages whenever the build is not running
        /// as a console.
        /// </summary>
        private void DisplayMessage(string message)
        {
            if (DisplayAndLogMessageCli != null)
                DisplayAndLogMessageCli(this, new CliStaticDataEventArgs(message));
            
            if(!BuildProcessor.IsConsole)
                StaticDataMessages.addMessage(message);
        }

        /// <summary>
        /// Without key columns, the master row at position index pairs with the table row at the
        /// same position: master row 3 goes with Rows[3]. With keys, it returns the first row that
        /// is not deleted and whose key values all equal the master's under object.Equals.
        /// </summary>
        private static DataRow FindMatchingRow(DataTable table, DataColumn[] keyColumns, DataRow masterRow, int index)
        {
            if (keyColumns.Length == 0)
            {
                var indexRow = table.Rows[index];
                return indexRow.RowState == DataRowState.Deleted ? null : indexRow;
            }
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted && keyColumns.All(k => Equals(row[k.ColumnName], masterRow[k])))
                    return row;
            }
            return null;
        }

        /// <summary>
        /// Two arrays are equal if they are the same reference, or both non-null of the same length
        /// with each element pair equal by the default comparer or by ToString. For example, a
        /// SqlHierarchyId and its string "/1/" count as equal.
        /// </summary>
        private static bool ArraysEqual<T>(T[] a1, T[] a2)
        {
            if (ReferenceEquals(a1, a2))
                return true;

            if (a1 == null || a2 == null)
                return false;

            if (a1.Length != a2.Length)
                return false;

            EqualityComparer<T> comparer = EqualityComparer<T>.Default;
            for (int i = 0; i < a1.Length; i++)
            {
                if (!comparer.Equals(a1[i], a2[i]) && !a1[i].ToString().Equals(a2[i].ToString()))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Runs for every row the adapter sends.
        /// </summary>
        private void DapRowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            // An exception occurred
            if (e.Status == UpdateStatus.ErrorsOccurred)
            {
                // Each parameter name in the command text is replaced by its value's text, turning
                // the failed command into a readable line for InsertScriptFailed.
                e.Row.RowError = e.Errors.Message;
                string commandText = e.Command.CommandText;
                foreach (SqlParameter p in e.Command.Parameters)
                {
                    commandText = commandText.Replace(p.ParameterName, p.Value.ToString());
                }
                m_insertScript.AppendLine(commandText);
            }
        }

        /// <summary>
        /// Writes the opposite direction of the binary loader: one dictionary per row, mapping a
        /// column name to its value and its DataType. Hierarchy ids are stored as strings.
        /// </summary>
        public static void SerializeDatatableWithStaticData(DataTable dt, string filePath)
        {
            var myStream = new FileStream(filePath, FileMode.Create);
            try
            {
                var mObjRow = new List<Dictionary<string, object[]>>();
                //Serialization >Mapping to Binary Object
                var formatter = new BinaryFormatter();
                foreach (DataRow row in dt.Rows)
                {
                    var serializableRow = new Dictionary<string, object[]>();
                    foreach (DataColumn col in dt.Columns)
                    {
                        if (col.DataType == typeof (SqlHierarchyId))
                        {
                            serializableRow.Add(col.ColumnName, new object[] { row[col].ToString(), col.DataType });
                        }
                        else
                        {
                            serializableRow.Add(col.ColumnName, new object[] { row[col], col.DataType });
                        }
                    }
                    mObjRow.Add(serializableRow);
                }
                formatter.Serialize(myStream, mObjRow);
                myStream.Flush();
                myStream.Close();
            }
            catch (OutOfMemoryException ex)
            {
                myStream.Flush();
                myStream.Close();
                Logger.Error(ex.Message);
                dt.WriteXml(filePath, XmlWriteMode.WriteSchema, false);
                dt.Dispose();
            }
            finally
            {
                ZipStaticDataFile(filePath);
                File.Delete(filePath);
            }
        }

        private static void ZipStaticDataFile(string filePath)
        {
            // The extension text is replaced by ".zip", so "Country.xml" becomes "Country.zip".
            string zippedFilePath = filePath.Replace(Path.GetExtension(filePath), ".zip");
            var fileToBeZipped = new FileInfo(filePath);
            using (FileStream fileToBeZippedAsStream = fileToBeZipped.OpenRead())
            {
                bool fileToBeZippedIsHidden = ((File.GetAttributes(fileToBeZipped.FullName) & FileAttributes.Hidden) == FileAttributes.Hidden);
                bool alreadyIsZipped = fileToBeZipped.Extension == ".zip";

                // Hidden files and files that already end in .zip are left as they are. Other
                // files are written as a single GZip stream under the .zip name.
                if (!fileToBeZippedIsHidden && !alreadyIsZipped)
                {
                    using (FileStream zippedFileStream = File.Create(zippedFilePath))
                    {
                        using (var compressionStream = new GZipStream(zippedFileStream, CompressionMode.Compress))
                        {
                            StaticDataHelper.CopyTo(fileToBeZippedAsStream, compressionStream);
                        }
                    }
                }
            }
        }
    }
}
