// Stands in for SQL Server: runs a batch statement by statement (split by ScriptDom) on the kept databases and objects,
// writes what it answers (results, messages, row counts) to the client, and logs every statement in its database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>
    /// The state of a connection: its database, transaction, temporary tables and the bulk load it announced
    /// </summary>
    internal class SessionState
    {
        public int Id;
        public string LoginDatabase;
        public string Database;
        public int TranCount;
        public List<Database> Snapshot;
        public bool NoExec;
        public int LastError;
        public List<DbObject> TempTables = new List<DbObject>();
        public Tuple<string, string> BulkTarget;

        public void Reset()
        {
            Database = LoginDatabase;
            TempTables.Clear();
            NoExec = false;
            LastError = 0;
            BulkTarget = null;
        }
    }

    /// <summary>
    /// One request (a SQL batch, an RPC or a transaction request) of a connection
    /// </summary>
    internal partial class Batch
    {
        private static readonly string[] s_builtInSchemas = { "dbo", "guest", "INFORMATION_SCHEMA", "sys" };
        private readonly ServerState m_server;
        private readonly SessionState m_session;
        private readonly TdsWriter m_out;
        private readonly bool m_inProcedure;
        private readonly Dictionary<string, object> m_variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly StringBuilder m_log = new StringBuilder();
        private int m_line;
        private int m_error;
        private bool m_failed;

        public Batch(ServerState server, SessionState session, TdsWriter output, bool inProcedure)
        {
            m_server = server;
            m_session = session;
            m_out = output;
            m_inProcedure = inProcedure;
        }

        private Database Current => m_server.Find(m_session.Database) ?? m_server.Find("master");

        /// <summary>
        /// Runs the statements of a batch and ends the answer
        /// </summary>
        public void Run(string sql)
        {
            TSqlScript script = Parse(sql, out string logText);
            if (script == null)
            {
                m_server.Log(m_session.Database, logText + m_log + "GO\r\n");
            }
            foreach (TSqlStatement statement in script?.Batches.SelectMany(b => b.Statements) ?? Enumerable.Empty<TSqlStatement>())
            {
                string database = Current.Name;
                m_log.Clear();
                if (m_session.NoExec && !(statement is PredicateSetStatement set && (set.Options & SetOptions.NoExec) != 0))
                {
                    m_log.Append("-- not run: SET NOEXEC is ON\r\n");
                }
                else
                {
                    long rows = Execute(statement);
                    if (rows >= 0)
                    {
                        m_out.Done(m_inProcedure ? TdsWriter.DONEINPROC : TdsWriter.DONE, TdsWriter.DONE_MORE | TdsWriter.DONE_COUNT,
                            (ushort)(statement is SelectStatement ? 0xC1 : 0xC3), rows);
                    }
                }
                m_server.Log(database, sql.Substring(statement.StartOffset, statement.FragmentLength).Trim() + "\r\n" + m_log + "GO\r\n");
            }
            End();
        }

        /// <summary>
        /// Ends the answer: the final DONE (after the return status of an RPC)
        /// </summary>
        public void End()
        {
            if (m_inProcedure)
            {
                m_out.Byte(0x79);
                m_out.Int(0);
            }
            m_out.Done(m_inProcedure ? TdsWriter.DONEPROC : TdsWriter.DONE, m_failed ? TdsWriter.DONE_ERROR : (ushort)0, 0, 0);
        }

        public void Error(int number, byte state, string text, byte @class = 16)
        {
            var message = new ServerMessage(number, state, @class, text) { Line = m_line };
            m_out.Message(message, Environment.MachineName);
            if (@class > 10)
            {
                m_log.AppendFormat("-- Msg {0}, Level {1}, State {2}, Line {3}: {4}\r\n", number, @class, state, m_line, text);
                m_error = number;
                m_failed = true;
            }
        }

        private void Info(int number, string text)
        {
            Error(number, 1, text, 0);
        }

        /// <summary>
        /// Parses T-SQL; a syntax error is answered (error 102) and nothing of it runs
        /// </summary>
        private TSqlScript Parse(string sql, out string logText)
        {
            var script = (TSqlScript)new TSql150Parser(true).Parse(new StringReader(sql), out IList<ParseError> errors);
            logText = sql.Trim() + "\r\n";
            if (errors.Count == 0)
            {
                return script;
            }
            m_line = errors[0].Line;
            Error(102, 1, errors[0].Message, 15);
            return null;
        }

        /// <summary>
        /// Runs a statement; returns the rows it counted, or -1 when it counts none
        /// </summary>
        private long Execute(TSqlStatement statement)
        {
            int line = m_line;
            m_line = statement.StartLine > 0 ? statement.StartLine : m_line;
            m_error = 0;
            long rows = -1;
            switch (statement)
            {
                case CreateDatabaseStatement s: CreateDatabase(s.DatabaseName.Value); break;
                case DropDatabaseStatement s: s.Databases.ToList().ForEach(d => DropDatabase(d.Value, s.IsIfExists)); break;
                case UseStatement s: Use(s.DatabaseName.Value); break;
                case CreateSchemaStatement s: CreateSchema(s); break;
                case DropSchemaStatement s: DropSchema(s); break;
                case CreateTableStatement s: CreateTable(s); break;
                case AlterTableAddTableElementStatement s: AddToTable(s); break;
                case AlterTableDropTableElementStatement s: DropFromTable(s); break;
                case AlterTableAlterColumnStatement s: AlterColumn(s); break;
                case AlterTableStatement s: FindTable(s.SchemaObjectName, false); break;
                case ViewStatementBody s: CreateModule(s, s.SchemaObjectName, "V"); break;
                case ProcedureStatementBody s: CreateModule(s, s.ProcedureReference.Name, "P"); break;
                case FunctionStatementBody s: CreateModule(s, s.Name, s.ReturnType is ScalarFunctionReturnType ? "FN" : s.ReturnType is SelectFunctionReturnType ? "IF" : "TF"); break;
                case TriggerStatementBody s: CreateTrigger(s); break;
                case DropObjectsStatement s: DropObjects(s); break;
                case EnableDisableTriggerStatement s: EnableTriggers(s); break;
                case IfStatement s:
                    if (Condition(s.Predicate, null))
                    {
                        rows = Execute(s.ThenStatement);
                    }
                    else if (s.ElseStatement != null)
                    {
                        rows = Execute(s.ElseStatement);
                    }
                    break;
                case BeginEndBlockStatement s:
                    foreach (TSqlStatement inner in s.StatementList.Statements)
                    {
                        long count = Execute(inner);
                        rows = count >= 0 ? count : rows;
                    }
                    break;
                case ExecuteStatement s: Exec(s.ExecuteSpecification.ExecutableEntity); break;
                case PrintStatement s: Info(0, Convert.ToString(Evaluate(s.Expression, null))); break;
                case DeclareVariableStatement s:
                    foreach (DeclareVariableElement variable in s.Declarations)
                    {
                        m_variables[variable.VariableName.Value] = variable.Value == null ? null : Evaluate(variable.Value, null);
                    }
                    break;
                case SetVariableStatement s: m_variables[s.Variable.Name] = Evaluate(s.Expression, null); break;
                case SelectStatement s: rows = Select(s); break;
                case InsertStatement s:
                    if (Target(s.InsertSpecification.Target))
                    {
                        rows = s.InsertSpecification.InsertSource is ValuesInsertSource values ? values.RowValues.Count : 0;
                    }
                    break;
                case UpdateStatement s: rows = Target(s.UpdateSpecification.Target) ? 0 : -1; break;
                case DeleteStatement s: rows = Target(s.DeleteSpecification.Target) ? 0 : -1; break;
                case MergeStatement s: rows = Target(s.MergeSpecification.Target) ? 0 : -1; break;
                case TruncateTableStatement s: FindTable(s.TableName, false); break;
                case InsertBulkStatement s:
                    if (FindTable(s.To, false) != null)
                    {
                        m_session.BulkTarget = Tuple.Create(Current.Name, NameText(s.To));
                    }
                    break;
                case PredicateSetStatement s when (s.Options & SetOptions.NoExec) != 0: m_session.NoExec = s.IsOn; break;
                case BeginTransactionStatement _: BeginTransaction(); break;
                case CommitTransactionStatement _: CommitTransaction(); break;
                case RollbackTransactionStatement _: RollbackTransaction(); break;
                case BackupDatabaseStatement s: Backup(s); break;
                case RestoreStatement s when s.Kind == RestoreStatementKind.Database: Restore(s); break;
            }
            m_session.LastError = m_error;
            m_line = line;
            return rows;
        }

        #region Databases

        private void CreateDatabase(string name)
        {
            if (m_server.Find(name) != null)
            {
                Error(1801, 3, $"Database '{name}' already exists. Choose a different database name.");
                return;
            }
            m_server.Create(name);
        }

        private void DropDatabase(string name, bool ifExists)
        {
            Database database = m_server.Find(name);
            if (database == null || database.Name == "master")
            {
                if (!ifExists)
                {
                    Error(3701, 7, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.");
                }
                return;
            }
            m_server.Drop(database);
        }

        public void Use(string name)
        {
            Database database = m_server.Find(name);
            if (database == null)
            {
                Error(911, 1, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
                return;
            }
            string old = m_session.Database;
            m_session.Database = database.Name;
            m_out.EnvChange(TdsWriter.ENV_DATABASE, database.Name, old);
            Info(5701, $"Changed database context to '{database.Name}'.");
        }

        private void Backup(BackupDatabaseStatement statement)
        {
            string name = Name(statement.DatabaseName);
            Database database = m_server.Find(name);
            if (database == null)
            {
                Error(911, 1, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
                Error(3013, 1, "BACKUP DATABASE is terminating abnormally.");
                return;
            }
            string file = Device(statement.Devices.FirstOrDefault());
            try
            {
                file = m_server.Backup(database, file);
                Info(3014, $"BACKUP DATABASE successfully processed {database.Objects.Count} objects of '{database.Name}' to '{file}'.");
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                Error(3201, 1, $"Cannot open backup device '{file}'. Operating system error: {e.Message}");
                Error(3013, 1, "BACKUP DATABASE is terminating abnormally.");
            }
        }

        private void Restore(RestoreStatement statement)
        {
            string name = Name(statement.DatabaseName);
            string file = Device(statement.Devices.FirstOrDefault());
            try
            {
                Database database = m_server.Restore(name, file);
                Info(3014, $"RESTORE DATABASE successfully processed {database.Objects.Count} objects of '{name}' from '{file}'.");
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is InvalidOperationException)
            {
                Error(3201, 2, $"Cannot open backup device '{file}'. Operating system error: {e.Message}");
                Error(3013, 1, "RESTORE DATABASE is terminating abnormally.");
            }
        }

        /// <summary>
        /// File of a backup device: TO DISK = 'file', or a device added by sp_addumpdevice
        /// </summary>
        private string Device(DeviceInfo device)
        {
            if (device?.PhysicalDevice != null)
            {
                return Convert.ToString(Evaluate(device.PhysicalDevice, null));
            }
            string name = device == null ? string.Empty : Name(device.LogicalDevice);
            return m_server.Find("master").Objects.FirstOrDefault(o => o.Type == "DEVICE" && Same(o.Name, name))?.References ?? name;
        }

        private string Name(IdentifierOrValueExpression name)
        {
            return name.Identifier?.Value ?? Convert.ToString(Evaluate(name.ValueExpression, null));
        }

        #endregion

        #region Transactions

        public void BeginTransaction()
        {
            if (m_session.TranCount++ == 0)
            {
                m_session.Snapshot = m_server.Snapshot();
                m_out.EnvChange(TdsWriter.ENV_BEGINTRAN, TransactionId, new byte[0]);
            }
        }

        public void CommitTransaction()
        {
            if (m_session.TranCount == 0)
            {
                Error(3902, 1, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            }
            else if (--m_session.TranCount == 0)
            {
                m_session.Snapshot = null;
                m_out.EnvChange(TdsWriter.ENV_COMMITTRAN, new byte[0], TransactionId);
            }
        }

        public void RollbackTransaction()
        {
            if (m_session.TranCount == 0)
            {
                Error(3903, 1, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                return;
            }
            m_server.RollBackTo(m_session.Snapshot);
            m_session.TranCount = 0;
            m_session.Snapshot = null;
            m_out.EnvChange(TdsWriter.ENV_ROLLBACKTRAN, new byte[0], TransactionId);
        }

        private byte[] TransactionId => BitConverter.GetBytes((long)m_session.Id);

        #endregion

        #region Objects

        /// <summary>
        /// The database, schema and name of a (one to three part) name; null when the database does not exist
        /// </summary>
        private Database Resolve(SchemaObjectName name, out string schema)
        {
            schema = name.SchemaIdentifier?.Value ?? "dbo";
            string databaseName = name.DatabaseIdentifier?.Value;
            Database database = string.IsNullOrEmpty(databaseName) ? Current : m_server.Find(databaseName);
            if (database == null)
            {
                Error(911, 1, $"Database '{databaseName}' does not exist. Make sure that the name is entered correctly.");
            }
            return database;
        }

        private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        private static DbObject FindIn(Database database, string schema, string name)
        {
            return database.Objects.FirstOrDefault(o => o.Type != "SCHEMA" && o.Type != "DEVICE" && Same(o.Schema, schema) && Same(o.Name, name));
        }

        private DbObject FindTemp(string name) => m_session.TempTables.FirstOrDefault(t => Same(t.Name, name));

        /// <summary>
        /// A table (or, if allowed, a view); error 4902 or 208 when there is none
        /// </summary>
        private DbObject FindTable(SchemaObjectName name, bool viewAllowed, int error = 4902)
        {
            string table = name.BaseIdentifier.Value;
            DbObject found = table.StartsWith("#") ? FindTemp(table) : null;
            if (found == null && !table.StartsWith("#") && Resolve(name, out string schema) is Database database)
            {
                found = FindIn(database, schema, table);
                found = found != null && (found.Type == "U" || viewAllowed && found.Type == "V") ? found : null;
            }
            if (found == null)
            {
                Error(error, 1, error == 208 ? $"Invalid object name '{NameText(name)}'."
                    : $"Cannot find the object \"{NameText(name)}\" because it does not exist or you do not have permissions.");
            }
            return found;
        }

        /// <summary>
        /// Checks the target table of INSERT, UPDATE, DELETE or MERGE
        /// </summary>
        private bool Target(TableReference target)
        {
            return !(target is NamedTableReference table) || FindTable(table.SchemaObject, true, 208) != null;
        }

        private static string NameText(SchemaObjectName name) => string.Join(".", name.Identifiers.Select(i => i.Value));

        private bool SchemaExists(Database database, string schema)
        {
            if (s_builtInSchemas.Any(s => Same(s, schema)) || database.Objects.Any(o => o.Type == "SCHEMA" && Same(o.Name, schema)))
            {
                return true;
            }
            Error(2760, 1, $"The specified schema name \"{schema}\" either does not exist or you do not have permission to use it.");
            return false;
        }

        /// <summary>
        /// Adds objects unless one of their names is taken (error 2714)
        /// </summary>
        private bool Add(Database database, params DbObject[] objects)
        {
            DbObject taken = objects.FirstOrDefault(o => FindIn(database, o.Schema, o.Name) != null
                || objects.Count(other => Same(other.Name, o.Name)) > 1);
            if (taken != null)
            {
                Error(2714, 6, $"There is already an object named '{taken.Name}' in the database.");
                return false;
            }
            foreach (DbObject item in objects)
            {
                item.Id = ++database.LastObjectId;
                database.Objects.Add(item);
            }
            m_server.Save(database);
            return true;
        }

        private void CreateSchema(CreateSchemaStatement statement)
        {
            Database database = Current;
            string name = statement.Name.Value;
            if (s_builtInSchemas.Any(s => Same(s, name)) || database.Objects.Any(o => o.Type == "SCHEMA" && Same(o.Name, name)))
            {
                Error(2714, 6, $"There is already an object named '{name}' in the database.");
                return;
            }
            database.Objects.Add(new DbObject { Type = "SCHEMA", Name = name, Id = ++database.LastObjectId });
            m_server.Save(database);
            foreach (TSqlStatement inner in statement.StatementList?.Statements ?? Enumerable.Empty<TSqlStatement>())
            {
                Execute(inner);
            }
        }

        private void DropSchema(DropSchemaStatement statement)
        {
            Database database = Current;
            string name = statement.Schema.BaseIdentifier.Value;
            DbObject schema = database.Objects.FirstOrDefault(o => o.Type == "SCHEMA" && Same(o.Name, name));
            if (schema == null)
            {
                if (!statement.IsIfExists)
                {
                    Error(3701, 1, $"Cannot drop the schema '{name}', because it does not exist or you do not have permission.");
                }
                return;
            }
            database.Objects.Remove(schema);
            m_server.Save(database);
        }

        private void CreateTable(CreateTableStatement statement)
        {
            string name = statement.SchemaObjectName.BaseIdentifier.Value;
            var table = new DbObject { Type = "U", Name = name };
            if (name.StartsWith("#"))
            {
                if (FindTemp(name) != null)
                {
                    Error(2714, 6, $"There is already an object named '{name}' in the database.");
                    return;
                }
                table.Schema = "dbo";
                table.Columns = statement.Definition.ColumnDefinitions.Select(c => Column(c)).ToList();
                m_session.TempTables.Add(table);
                return;
            }
            if (!(Resolve(statement.SchemaObjectName, out table.Schema) is Database database) || !SchemaExists(database, table.Schema))
            {
                return;
            }
            var objects = new List<DbObject> { table };
            if (AddColumns(database, table, statement.Definition, objects))
            {
                Add(database, objects.ToArray());
            }
        }

        private void AddToTable(AlterTableAddTableElementStatement statement)
        {
            DbObject table = FindTable(statement.SchemaObjectName, false);
            Database database = table == null ? null : Resolve(statement.SchemaObjectName, out _);
            var objects = new List<DbObject>();
            if (database == null)
            {
                return;
            }
            int columns = table.Columns.Count;
            if (!AddColumns(database, table, statement.Definition, objects) || !Add(database, objects.ToArray()))
            {
                table.Columns.RemoveRange(columns, table.Columns.Count - columns);
            }
            m_server.Save(database);
        }

        /// <summary>
        /// Adds the columns of a table definition to a table and its constraints to a list; false on an error
        /// </summary>
        private bool AddColumns(Database database, DbObject table, TableDefinition definition, List<DbObject> constraints)
        {
            foreach (ColumnDefinition column in definition.ColumnDefinitions)
            {
                if (table.Columns.Any(c => Same(c.Name, column.ColumnIdentifier.Value)))
                {
                    Error(2705, 4, $"Column names in each table must be unique. Column name '{column.ColumnIdentifier.Value}' in table '{table.Name}' is specified more than once.");
                    return false;
                }
                table.Columns.Add(Column(column));
                var columnConstraints = column.Constraints.Concat(new[] { column.DefaultConstraint }).Where(c => c != null && !(c is NullableConstraintDefinition));
                if (columnConstraints.Any(c => !AddConstraint(database, table, c, constraints)))
                {
                    return false;
                }
            }
            return definition.TableConstraints.All(c => AddConstraint(database, table, c, constraints));
        }

        private static DbColumn Column(ColumnDefinition column)
        {
            string type = column.DataType == null ? "sql_variant" : column.DataType.Name.BaseIdentifier.Value.ToLowerInvariant();
            if (column.DataType is ParameterizedDataTypeReference parameterized && parameterized.Parameters.Count > 0)
            {
                type += "(" + string.Join(",", parameterized.Parameters.Select(p => p.Value)) + ")";
            }
            bool primaryKey = column.Constraints.Any(c => c is UniqueConstraintDefinition u && u.IsPrimaryKey);
            var nullable = column.Constraints.OfType<NullableConstraintDefinition>().FirstOrDefault();
            return new DbColumn
            {
                Name = column.ColumnIdentifier.Value,
                Type = type,
                Nullable = !primaryKey && column.IdentityOptions == null && (nullable?.Nullable ?? true),
                Identity = column.IdentityOptions != null
            };
        }

        private bool AddConstraint(Database database, DbObject table, ConstraintDefinition definition, List<DbObject> constraints)
        {
            var unique = definition as UniqueConstraintDefinition;
            string type = unique != null ? (unique.IsPrimaryKey ? "PK" : "UQ")
                : definition is ForeignKeyConstraintDefinition ? "F" : definition is CheckConstraintDefinition ? "C" : "D";
            var constraint = new DbObject
            {
                Type = type,
                Schema = table.Schema,
                Name = definition.ConstraintIdentifier?.Value ?? $"{type}__{table.Name}__{Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant()}",
                Parent = table.QualifiedName
            };
            if (definition is ForeignKeyConstraintDefinition foreignKey)
            {
                SchemaObjectName referenced = foreignKey.ReferenceTableName;
                string schema = referenced.SchemaIdentifier?.Value ?? "dbo";
                DbObject target = Same(referenced.BaseIdentifier.Value, table.Name) && Same(schema, table.Schema) ? table
                    : FindIn(database, schema, referenced.BaseIdentifier.Value);
                if (target == null || target.Type != "U")
                {
                    Error(1767, 0, $"Foreign key '{constraint.Name}' references invalid table '{NameText(referenced)}'.");
                    return false;
                }
                constraint.References = target.QualifiedName;
            }
            if (unique?.IsPrimaryKey == true)
            {
                unique.Columns.Select(c => table.Columns.FirstOrDefault(t => Same(t.Name, c.Column.MultiPartIdentifier.Identifiers.Last().Value)))
                    .Where(c => c != null).ToList().ForEach(c => c.Nullable = false);
            }
            constraints.Add(constraint);
            return true;
        }

        private void DropFromTable(AlterTableDropTableElementStatement statement)
        {
            DbObject table = FindTable(statement.SchemaObjectName, false);
            if (table == null || !(Resolve(statement.SchemaObjectName, out _) is Database database))
            {
                return;
            }
            foreach (AlterTableDropTableElement element in statement.AlterTableDropTableElements)
            {
                string name = element.Name.Value;
                if (element.TableElementType == TableElementType.Column)
                {
                    if (table.Columns.RemoveAll(c => Same(c.Name, name)) == 0 && !element.IsIfExists)
                    {
                        Error(4924, 1, $"ALTER TABLE DROP COLUMN failed because column '{name}' does not exist in table '{table.Name}'.");
                    }
                }
                else if (database.Objects.RemoveAll(o => o.Type != "TR" && Same(o.Parent, table.QualifiedName) && Same(o.Name, name)) == 0 && !element.IsIfExists)
                {
                    Error(3728, 1, $"'{name}' is not a constraint.");
                }
            }
            m_server.Save(database);
        }

        private void AlterColumn(AlterTableAlterColumnStatement statement)
        {
            DbObject table = FindTable(statement.SchemaObjectName, false);
            DbColumn column = table?.Columns.FirstOrDefault(c => Same(c.Name, statement.ColumnIdentifier.Value));
            if (table != null && column == null)
            {
                Error(4924, 1, $"ALTER TABLE ALTER COLUMN failed because column '{statement.ColumnIdentifier.Value}' does not exist in table '{table.Name}'.");
            }
            else if (column != null && statement.DataType != null)
            {
                column.Type = Column(new ColumnDefinition { ColumnIdentifier = statement.ColumnIdentifier, DataType = statement.DataType }).Type;
                m_server.Save(Resolve(statement.SchemaObjectName, out _));
            }
        }

        /// <summary>
        /// CREATE, ALTER or CREATE OR ALTER of a view, procedure or function
        /// </summary>
        private void CreateModule(TSqlStatement statement, SchemaObjectName name, string type)
        {
            if (!(Resolve(name, out string schema) is Database database) || !SchemaExists(database, schema))
            {
                return;
            }
            DbObject existing = FindIn(database, schema, name.BaseIdentifier.Value);
            string kind = statement.GetType().Name;
            if (kind.StartsWith("Alter") && existing == null)
            {
                Error(208, 1, $"Invalid object name '{NameText(name)}'.");
            }
            else if (kind.StartsWith("CreateOrAlter") && existing != null || kind.StartsWith("Alter"))
            {
                existing.Type = type;
                m_server.Save(database);
            }
            else
            {
                Add(database, new DbObject { Type = type, Schema = schema, Name = name.BaseIdentifier.Value });
            }
        }

        private void CreateTrigger(TriggerStatementBody statement)
        {
            TriggerObject on = statement.TriggerObject;
            Database database = on.TriggerScope == TriggerScope.AllServer ? m_server.Find("master") : Current;
            string name = statement.Name.BaseIdentifier.Value;
            var trigger = new DbObject { Type = "TR", Name = name, Parent = on.TriggerScope == TriggerScope.AllServer ? "ALL SERVER" : "DATABASE" };
            if (on.TriggerScope == TriggerScope.Normal)
            {
                DbObject table = FindIn(database, on.Name.SchemaIdentifier?.Value ?? "dbo", on.Name.BaseIdentifier.Value);
                if (table == null || table.Type != "U" && table.Type != "V")
                {
                    Error(8197, 4, $"The object '{NameText(on.Name)}' does not exist or is invalid for this operation.");
                    return;
                }
                trigger.Schema = table.Schema;
                trigger.Parent = table.QualifiedName;
            }
            DbObject existing = FindTrigger(database, trigger.Schema, name, trigger.Parent);
            string kind = statement.GetType().Name;
            if (kind.StartsWith("Alter") && existing == null)
            {
                Error(208, 1, $"Invalid object name '{NameText(statement.Name)}'.");
            }
            else if (existing == null || kind.StartsWith("Create") && !kind.StartsWith("CreateOrAlter"))
            {
                Add(database, trigger);
            }
        }

        private static DbObject FindTrigger(Database database, string schema, string name, string parent)
        {
            return schema == null
                ? database.Objects.FirstOrDefault(o => o.Type == "TR" && o.Schema == null && Same(o.Name, name) && Same(o.Parent, parent))
                : FindIn(database, schema, name);
        }

        private void DropObjects(DropObjectsStatement statement)
        {
            string kind = statement.GetType().Name.Replace("Drop", string.Empty).Replace("Statement", string.Empty);
            string[] types = kind == "Table" ? new[] { "U" } : kind == "View" ? new[] { "V" } : kind == "Procedure" ? new[] { "P" }
                : kind == "Function" ? new[] { "FN", "IF", "TF" } : kind == "Trigger" ? new[] { "TR" } : null;
            if (types == null)
            {
                return;
            }
            var scope = (statement as DropTriggerStatement)?.TriggerScope ?? TriggerScope.Normal;
            foreach (SchemaObjectName name in statement.Objects)
            {
                string objectName = name.BaseIdentifier.Value;
                if (kind == "Table" && objectName.StartsWith("#") && m_session.TempTables.Remove(FindTemp(objectName) ?? new DbObject()))
                {
                    continue;
                }
                Database database = scope == TriggerScope.AllServer ? m_server.Find("master") : Resolve(name, out _);
                DbObject found = database == null ? null : scope == TriggerScope.Normal ? FindIn(database, name.SchemaIdentifier?.Value ?? "dbo", objectName)
                    : FindTrigger(database, null, objectName, scope == TriggerScope.AllServer ? "ALL SERVER" : "DATABASE");
                if (found == null || !types.Contains(found.Type))
                {
                    if (!statement.IsIfExists && database != null)
                    {
                        Error(3701, 5, $"Cannot drop the {kind.ToLowerInvariant()} '{NameText(name)}', because it does not exist or you do not have permission.");
                    }
                    continue;
                }
                database.Objects.RemoveAll(o => o == found || Same(o.Parent, found.QualifiedName) && found.Type == "U");
                m_server.Save(database);
            }
        }

        private void EnableTriggers(EnableDisableTriggerStatement statement)
        {
            TriggerObject on = statement.TriggerObject;
            Database database = on.TriggerScope == TriggerScope.AllServer ? m_server.Find("master") : Current;
            string parent = on.TriggerScope == TriggerScope.AllServer ? "ALL SERVER" : on.TriggerScope == TriggerScope.Database ? "DATABASE"
                : FindIn(database, on.Name.SchemaIdentifier?.Value ?? "dbo", on.Name.BaseIdentifier.Value)?.QualifiedName;
            List<DbObject> triggers = database.Objects.Where(o => o.Type == "TR" && parent != null && Same(o.Parent, parent)).ToList();
            foreach (SchemaObjectName name in statement.All ? new List<SchemaObjectName>() : statement.TriggerNames.ToList())
            {
                if (!triggers.Any(t => Same(t.Name, name.BaseIdentifier.Value)))
                {
                    Error(3701, 2, $"Cannot find the object \"{NameText(name)}\" because it does not exist or you do not have permissions.");
                }
            }
            foreach (DbObject trigger in triggers.Where(t => statement.All || statement.TriggerNames.Any(n => Same(n.BaseIdentifier.Value, t.Name))))
            {
                trigger.Disabled = statement.TriggerEnforcement == TriggerEnforcement.Disable;
            }
            m_server.Save(database);
        }

        #endregion

        #region EXEC

        private void Exec(ExecutableEntity entity)
        {
            if (entity is ExecutableStringList strings)
            {
                RunNested(string.Concat(strings.Strings.Select(s => Convert.ToString(Evaluate(s, null)))), new Dictionary<string, object>());
                return;
            }
            var procedure = (ExecutableProcedureReference)entity;
            SchemaObjectName name = procedure.ProcedureReference.ProcedureReference?.Name;
            string procedureName = name?.BaseIdentifier.Value ?? string.Empty;
            var arguments = procedure.Parameters.Select(p => Tuple.Create(p.Variable?.Name, Evaluate(p.ParameterValue, null))).ToList();
            object Argument(int position, string parameter) => arguments.FirstOrDefault(a => Same(a.Item1, parameter))?.Item2
                ?? (arguments.Count > position && arguments[position].Item1 == null ? arguments[position].Item2 : null);
            switch (procedureName.ToLowerInvariant())
            {
                case "sp_executesql":
                    RunNested(Convert.ToString(Argument(0, "@stmt")), arguments.Skip(2).Where(a => a.Item1 != null).ToDictionary(a => a.Item1, a => a.Item2));
                    break;
                case "sp_addumpdevice":
                    Database master = m_server.Find("master");
                    master.Objects.Add(new DbObject { Type = "DEVICE", Name = Convert.ToString(Argument(1, "@logicalname")), References = Convert.ToString(Argument(2, "@physicalname")) });
                    m_server.Save(master);
                    break;
                case "sp_dropdevice":
                    m_server.Find("master").Objects.RemoveAll(o => o.Type == "DEVICE" && Same(o.Name, Convert.ToString(Argument(0, "@logicalname"))));
                    m_server.Save(m_server.Find("master"));
                    break;
                case "sp_tablecollations_100":
                case "sp_tablecollations_90":
                    TableCollations(Convert.ToString(Argument(0, "@object")));
                    break;
                default:
                    if (!procedureName.StartsWith("sp_", StringComparison.OrdinalIgnoreCase) && !procedureName.StartsWith("xp_", StringComparison.OrdinalIgnoreCase)
                        && name != null && !(Resolve(name, out string schema) is Database database && FindIn(database, schema, procedureName)?.Type == "P"))
                    {
                        Error(2812, 62, $"Could not find stored procedure '{NameText(name)}'.");
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs the statements of EXEC (...) or sp_executesql in this request, with the given parameters
        /// </summary>
        private void RunNested(string sql, Dictionary<string, object> parameters)
        {
            var outer = new Dictionary<string, object>(m_variables, StringComparer.OrdinalIgnoreCase);
            int line = m_line;
            m_variables.Clear();
            parameters.ToList().ForEach(p => m_variables[p.Key] = p.Value);
            TSqlScript script = Parse(sql, out _);
            foreach (TSqlStatement statement in script?.Batches.SelectMany(b => b.Statements) ?? Enumerable.Empty<TSqlStatement>())
            {
                long rows = Execute(statement);
                if (rows >= 0)
                {
                    m_out.Done(TdsWriter.DONEINPROC, TdsWriter.DONE_MORE | TdsWriter.DONE_COUNT, 0, rows);
                }
            }
            m_variables.Clear();
            outer.ToList().ForEach(p => m_variables[p.Key] = p.Value);
            m_line = line;
        }

        /// <summary>
        /// sp_tablecollations_100: the collation of each column of a table, as SqlBulkCopy asks for it
        /// </summary>
        private void TableCollations(string table)
        {
            var name = new TSql150Parser(true).ParseSchemaObjectName(new StringReader(table), out IList<ParseError> errors);
            DbObject found = errors.Count > 0 ? null : name.BaseIdentifier.Value.StartsWith("#") ? FindTemp(name.BaseIdentifier.Value)
                : FindIn(Current, name.SchemaIdentifier?.Value ?? "dbo", name.BaseIdentifier.Value);
            var result = new Result();
            result.Columns.Add(new ResultColumn("colid", TdsType.Of(typeof(int))));
            result.Columns.Add(new ResultColumn("name", TdsType.Of(typeof(string))));
            result.Columns.Add(new ResultColumn("tds_collation_100", TdsType.Of(typeof(byte[]))));
            result.Columns.Add(new ResultColumn("collation_name", TdsType.Of(typeof(string))));
            int id = 0;
            foreach (DbColumn column in found?.Columns ?? new List<DbColumn>())
            {
                bool text = column.Type.Contains("char") || column.Type.Contains("text");
                result.Rows.Add(new object[] { ++id, column.Name, text ? TdsType.Collation : null, text ? "SQL_Latin1_General_CP1_CI_AS" : null });
            }
            m_out.Result(result);
            m_out.Done(TdsWriter.DONEINPROC, TdsWriter.DONE_MORE | TdsWriter.DONE_COUNT, 0xC1, result.Rows.Count);
        }

        #endregion

        #region Bulk load

        /// <summary>
        /// Rows of a bulk load (SqlBulkCopy) into the table announced by INSERT BULK: counted and logged, not kept
        /// </summary>
        public void BulkLoad(TdsReader reader)
        {
            var columns = new List<Tuple<string, TdsType>>();
            var log = new StringBuilder();
            long rows = 0;
            if (reader.Byte() == 0x81)
            {
                for (int count = reader.UShort(), i = 0; i < count; i++)
                {
                    reader.Int();
                    reader.UShort();
                    TdsType type = TdsType.ReadInfo(reader);
                    columns.Add(Tuple.Create(reader.BVarChar(), type));
                }
                while (!reader.AtEnd && reader.Byte() == 0xD1)
                {
                    rows++;
                    log.Append("--   (" + string.Join(", ", columns.Select(c => Literal(c.Item2.ReadValue(reader)))) + ")\r\n");
                }
            }
            Tuple<string, string> target = m_session.BulkTarget ?? Tuple.Create(m_session.Database, "?");
            m_server.Log(target.Item1, $"-- bulk load into {target.Item2} ({string.Join(", ", columns.Select(c => c.Item1))}): {rows} rows\r\n{log}GO\r\n");
            m_session.BulkTarget = null;
            m_out.Done(TdsWriter.DONE, TdsWriter.DONE_COUNT, 0, rows);
        }

        #endregion
    }
}
