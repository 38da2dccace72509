using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SelsaRen.Common.Scripting.Data;
using SelsaRen.Common.ScriptMetadata;

namespace SelsaRen.Common.Scripting
{
    /// <summary>
    /// Building the model from the parsed statements of a source.
    /// </summary>
    public partial class Scripting
    {
        internal const string OWNER_COMMENT = "-- Owner: ";
        private const string SNAPSHOT_HEADER = "-- SelsaRen snapshot";

        #region Methods (private)
        private void Load(MetadataSource source)
        {
            var attached = new List<Tuple<SourceScript, TSqlStatement>>();
            foreach (SourceScript script in source.Scripts())
            {
                OnInitProgress?.Invoke("Loading " + Path.GetFileName(script.Name), script.Index, source.Count, false);
                bool ansiNulls = true, quotedIdentifier = true;
                foreach (TSqlStatement statement in script.Script.Batches.SelectMany(b => b.Statements))
                {
                    if (statement is PredicateSetStatement set)
                    {
                        ansiNulls = (set.Options & SetOptions.AnsiNulls) != 0 ? set.IsOn : ansiNulls;
                        quotedIdentifier = (set.Options & SetOptions.QuotedIdentifier) != 0 ? set.IsOn : quotedIdentifier;
                        continue;
                    }
                    ClassInfo info = ClassInfo.Define(statement, "dbo", out string owner, out string name);
                    if (info == null)
                    {
                        attached.Add(Tuple.Create(script, statement));
                        continue;
                    }
                    SqlObject obj = Add(source, info, owner, name, statement, script);
                    if (obj != null)
                    {
                        obj.AnsiNulls = ansiNulls;
                        obj.QuotedIdentifier = quotedIdentifier;
                    }
                }
            }
            foreach (SqlTrigger trigger in Objects.OfType<SqlTrigger>())
            {
                SchemaObjectName on = ((TriggerStatementBody)trigger.Parts[0].Statement).TriggerObject.Name;
                trigger.Parent = Find("o", on.SchemaIdentifier?.Value ?? trigger.Owner, on.BaseIdentifier.Value);
                (trigger.Parent as SqlTable)?.Triggers.Add(trigger);
            }
            attached.ForEach(a => Attach(source, a.Item1, a.Item2));
        }

        private SqlObject Add(MetadataSource source, ClassInfo info, string owner, string name, TSqlStatement statement, SourceScript script)
        {
            SqlObject obj = NewObject(info, owner, name, statement, script.Index);
            if (m_names.ContainsKey(obj.NameKey))
            {
                source.Error(string.Format("{0} {1} is duplicate. It ignored.", info.Name, obj.QualifiedName));
                return null;
            }
            var definition = new SqlSubObject(obj, PartKind.Definition, info.Name, name, Text(script, statement), statement);
            obj.Parts.Add(definition);
            m_names.Add(obj.NameKey, obj);
            if (obj is SqlFileGroup fileGroup)
            {
                FileGroups.Add(fileGroup);
                return obj;
            }
            Objects.Add(obj);
            if (!info.Module)
            {
                statement.Accept(new SpanFinder(definition));
            }
            if (obj is SqlTable table)
            {
                Tables.Add(table);
                AddForeignKeys(table, definition, ((CreateTableStatement)statement).Definition);
            }
            if (obj is Sql2005PartitionScheme scheme)
            {
                PartitionSchemes.Add(scheme);
            }
            return obj;
        }

        private SqlObject NewObject(ClassInfo info, string owner, string name, TSqlStatement statement, int index)
        {
            switch (statement)
            {
                case CreateTableStatement create:
                    var table = new Sql2017Table(this, info, owner, name, index);
                    FileGroupOrPartitionScheme on = create.OnFileGroupOrPartitionScheme;
                    table.PartitionScheme = on?.PartitionSchemeColumns.Count > 0 ? on.Name.Value : null;
                    foreach (ColumnDefinition column in create.Definition?.ColumnDefinitions ?? new List<ColumnDefinition>())
                    {
                        bool? nullable = column.Constraints.OfType<NullableConstraintDefinition>().FirstOrDefault()?.Nullable;
                        bool key = column.Constraints.OfType<UniqueConstraintDefinition>().Any(u => u.IsPrimaryKey);
                        table.Columns.Add(new SqlColumn(column.ColumnIdentifier.Value)
                        {
                            IsIdentity = column.IdentityOptions != null,
                            IsNullable = nullable ?? (column.IdentityOptions == null && !key)
                        });
                    }
                    return table;
                case CreatePartitionSchemeStatement scheme:
                    return new Sql2005PartitionScheme(this, info, name, index) { PartitionFunctionName = scheme.PartitionFunction.Value };
                case AlterDatabaseAddFileGroupStatement fileGroup:
                    return new Sql2008FileGroup(this, info, name, index) { IsFileStream = fileGroup.ContainsFileStream };
                default:
                    return info.Class == SqlObjClass.Trigger ? new SqlTrigger(this, info, owner, name, index) : new SqlObject(this, info, owner, name, index);
            }
        }

        /// <summary>
        /// Takes the foreign keys out of a CREATE TABLE (or ALTER TABLE ... ADD column) text, each becoming an
        /// ALTER TABLE ... ADD CONSTRAINT part.
        /// </summary>
        private static void AddForeignKeys(SqlTable table, SqlSubObject definition, TableDefinition tableDefinition)
        {
            var keys = (tableDefinition?.ColumnDefinitions ?? new List<ColumnDefinition>())
                .SelectMany(c => c.Constraints.OfType<ForeignKeyConstraintDefinition>().Select(k => Tuple.Create(k, c.ColumnIdentifier.Value)))
                .Concat((tableDefinition?.TableConstraints ?? new List<ConstraintDefinition>()).OfType<ForeignKeyConstraintDefinition>().Select(k => Tuple.Create(k, (string)null)));
            int offset = definition.Statement.StartOffset;
            foreach (var (key, column) in keys)
            {
                int start = key.StartOffset, end = key.StartOffset + key.FragmentLength;
                TSqlParserToken before = Neighbour(key, -1), after = Neighbour(key, 1);
                if (column == null && before?.TokenType == TSqlTokenType.Comma)
                {
                    start = before.Offset;
                }
                else if (column == null && after?.TokenType == TSqlTokenType.Comma)
                {
                    end = after.Offset + 1;
                }
                definition.Spans.Add(new Span { Kind = SpanKind.ForeignKey, Start = start - offset, End = end - offset });

                string text = definition.Text.Substring(key.StartOffset - offset, key.FragmentLength);
                int nameEnd = key.ConstraintIdentifier == null ? 0 : key.ConstraintIdentifier.StartOffset + key.ConstraintIdentifier.FragmentLength - key.StartOffset;
                if (column != null)
                {
                    string rest = Regex.Replace(text.Substring(nameEnd).TrimStart(), @"^FOREIGN\s+KEY\s*", string.Empty, RegexOptions.IgnoreCase);
                    text = text.Substring(0, nameEnd) + (nameEnd > 0 ? " " : string.Empty) + "FOREIGN KEY (" + FormatProvider.Quote(column) + ") " + rest;
                }
                string prefix = "ALTER TABLE " + table.QualifiedName + " ADD ";
                var part = new SqlSubObject(table, PartKind.ForeignKey, "Foreign Key", key.ConstraintIdentifier?.Value, prefix + text, null) { Derived = true };
                if (nameEnd > 0)
                {
                    part.Spans.Add(new Span { Kind = SpanKind.ConstraintName, Start = prefix.Length, End = prefix.Length + nameEnd });
                }
                table.Parts.Add(part);
            }
        }

        /// <summary>
        /// Attaches a statement that alters, indexes, grants on or describes an object; any other statement is passed over.
        /// </summary>
        private void Attach(MetadataSource source, SourceScript script, TSqlStatement statement)
        {
            SqlObject target;
            PartKind kind = PartKind.Other;
            string className, name = null;
            switch (statement)
            {
                case AlterTableStatement alter:
                    target = Find(alter.SchemaObjectName);
                    TableDefinition added = (alter as AlterTableAddTableElementStatement)?.Definition;
                    bool foreignKeys = alter is AlterTableConstraintModificationStatement
                        || (added?.ColumnDefinitions.Count == 0 && added.TableConstraints.All(c => c is ForeignKeyConstraintDefinition));
                    kind = foreignKeys ? PartKind.ForeignKey : PartKind.Other;
                    className = foreignKeys ? "Foreign Key" : "Constraint";
                    name = added?.TableConstraints.FirstOrDefault()?.ConstraintIdentifier?.Value ?? added?.ColumnDefinitions.FirstOrDefault()?.ColumnIdentifier.Value;
                    if (alter is AlterTableChangeTrackingModificationStatement tracking && target is Sql2008Table tracked)
                    {
                        tracked.ChangeTrackingEnabled = tracking.IsEnable;
                    }
                    break;
                case CreateFullTextIndexStatement fulltext:
                    target = Find(fulltext.OnName);
                    if (target is SqlTable table)
                    {
                        table.FulltextIndex = new SqlFulltextIndex(table, Text(script, statement), statement);
                        return;
                    }
                    className = "Fulltext Index";
                    break;
                case IndexStatement index:
                    target = Find(index.OnName);
                    className = "Index";
                    name = index.Name?.Value;
                    break;
                case CreateColumnStoreIndexStatement index:
                    target = Find(index.OnName);
                    className = "Index";
                    name = index.Name?.Value;
                    break;
                case SecurityStatement security:
                    target = SecurityTarget(security);
                    if (target == null && security.SecurityTargetObject == null)
                    {
                        return;
                    }
                    kind = PartKind.Permission;
                    className = "Permission";
                    name = string.Join(", ", security.Principals.Select(p => p.Identifier?.Value));
                    break;
                case AlterRoleStatement role when role.Action is AddMemberAlterRoleAction member:
                    target = Find("Role", null, role.Name.Value);
                    kind = PartKind.Permission;
                    className = "Role Member";
                    name = member.Member.Value;
                    break;
                case ExecuteStatement execute:
                    if (!ProcedureCall(execute, out target, out kind, out className, out name))
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }
            if (target == null)
            {
                string text = Text(script, statement);
                source.Error(string.Format("{0}: {1} is ignored. Object does not exist.", script.Name, text.Split('\n')[0].Trim()));
                return;
            }
            var part = new SqlSubObject(target, kind, className, name, Text(script, statement), statement);
            statement.Accept(new SpanFinder(part));
            target.Parts.Add(part);
            if (kind == PartKind.Other && target is SqlTable altered && statement is AlterTableAddTableElementStatement add)
            {
                AddForeignKeys(altered, part, add.Definition);
            }
        }

        /// <summary>
        /// sp_addextendedproperty, sp_bindefault, sp_bindrule and sp_addrolemember are attached to their object; a
        /// database's own extended property goes to <see cref="ExProperties"/>. False for any other call.
        /// </summary>
        private bool ProcedureCall(ExecuteStatement execute, out SqlObject target, out PartKind kind, out string className, out string name)
        {
            var call = execute.ExecuteSpecification?.ExecutableEntity as ExecutableProcedureReference;
            string procedure = call?.ProcedureReference?.ProcedureReference?.Name?.BaseIdentifier.Value.ToLowerInvariant();
            target = null;
            kind = PartKind.Other;
            className = name = null;
            switch (procedure)
            {
                case "sp_addextendedproperty":
                    string[] args = Args(call, "@name", "@value", "@level0type", "@level0name", "@level1type", "@level1name");
                    if (args[2] == null)
                    {
                        ExProperties.Add(new SqlExProperty(args[0], args[1]));
                        return false;
                    }
                    target = args[4] == null ? Find(args[2].ToUpperInvariant() == "SCHEMA" ? "Schema" : "User", null, args[3])
                        : Find(args[4].ToUpperInvariant() == "TYPE" ? "t" : "o", args[3], args[5]);
                    kind = PartKind.ExtendedProperty;
                    className = "Extended Property";
                    name = args[0];
                    return true;
                case "sp_bindefault":
                case "sp_bindrule":
                    args = Args(call, procedure == "sp_bindrule" ? "@rulename" : "@defname", "@objname");
                    string[] names = (args[1] ?? string.Empty).Split('.').Select(n => n.Trim('[', ']')).ToArray();
                    target = names.Length == 3 ? Find("o", names[0], names[1])
                        : names.Length == 2 ? Find("o", "dbo", names[0]) ?? Find("t", names[0], names[1]) : Find("t", "dbo", names[0]);
                    kind = PartKind.Binding;
                    className = "Binding";
                    name = args[0];
                    return true;
                case "sp_addrolemember":
                    args = Args(call, "@rolename", "@membername");
                    target = Find("Role", null, args[0]);
                    kind = PartKind.Permission;
                    className = "Role Member";
                    name = args[1];
                    return true;
                default:
                    return false;
            }
        }

        private SqlObject SecurityTarget(SecurityStatement security)
        {
            SecurityTargetObject target = security.SecurityTargetObject;
            if (target == null)
            {
                string principal = security.Principals.FirstOrDefault()?.Identifier?.Value;
                return Find("User", null, principal) ?? Find("Role", null, principal) ?? Find("ApplicationRole", null, principal);
            }
            IList<Identifier> identifiers = target.ObjectName.MultiPartIdentifier.Identifiers;
            string name = identifiers.Last().Value, schema = identifiers.Count > 1 ? identifiers[identifiers.Count - 2].Value : "dbo";
            switch (target.ObjectKind)
            {
                case SecurityObjectKind.NotSpecified:
                case SecurityObjectKind.Object:
                    return Find("o", schema, name);
                case SecurityObjectKind.Type:
                    return Find("t", schema, name);
                case SecurityObjectKind.XmlSchemaCollection:
                    return Find("XmlSchemaCollection", schema, name);
                default:
                    return Find(target.ObjectKind.ToString(), null, name);
            }
        }

        private SqlObject Find(string nameSpace, string owner, string name)
        {
            m_names.TryGetValue(ClassInfo.NameKey(nameSpace, owner, name), out SqlObject found);
            return found;
        }

        private SqlObject Find(SchemaObjectName name)
        {
            return Find("o", name.SchemaIdentifier?.Value ?? "dbo", name.BaseIdentifier.Value);
        }

        /// <summary>String values of a procedure call's arguments, by position or by name.</summary>
        private static string[] Args(ExecutableProcedureReference call, params string[] names)
        {
            var values = new string[names.Length];
            for (int i = 0; i < call.Parameters.Count; i++)
            {
                ExecuteParameter parameter = call.Parameters[i];
                int at = parameter.Variable == null ? i : Array.FindIndex(names, n => n.Equals(parameter.Variable.Name, StringComparison.OrdinalIgnoreCase));
                if (at >= 0 && at < values.Length)
                {
                    values[at] = (parameter.ParameterValue as Literal)?.Value;
                }
            }
            return values;
        }

        private static string Text(SourceScript script, TSqlFragment fragment)
        {
            return script.Text.Substring(fragment.StartOffset, fragment.FragmentLength);
        }

        /// <summary>The nearest token before (step -1) or after (step 1) a fragment, past blanks and comments.</summary>
        private static TSqlParserToken Neighbour(TSqlFragment fragment, int step)
        {
            IList<TSqlParserToken> tokens = fragment.ScriptTokenStream;
            int i = step < 0 ? fragment.FirstTokenIndex - 1 : fragment.LastTokenIndex + 1;
            while (i >= 0 && i < tokens.Count && (tokens[i].TokenType == TSqlTokenType.WhiteSpace
                || tokens[i].TokenType == TSqlTokenType.SingleLineComment || tokens[i].TokenType == TSqlTokenType.MultilineComment))
            {
                i += step;
            }
            return i >= 0 && i < tokens.Count ? tokens[i] : null;
        }
        #endregion

        /// <summary>
        /// Finds the pieces of a statement that options leave out: column collations, constraint names, file groups.
        /// </summary>
        private sealed class SpanFinder : TSqlFragmentVisitor
        {
            private readonly SqlSubObject m_part;

            internal SpanFinder(SqlSubObject part)
            {
                m_part = part;
            }

            public override void Visit(ColumnDefinition node)
            {
                Add(SpanKind.Collation, node.Collation);
            }

            public override void Visit(ConstraintDefinition node)
            {
                if (node.ConstraintIdentifier != null)
                {
                    m_part.Spans.Add(new Span { Kind = SpanKind.ConstraintName, Start = node.StartOffset - Base, End = End(node.ConstraintIdentifier) });
                }
            }

            public override void Visit(FileGroupOrPartitionScheme node)
            {
                if (node.PartitionSchemeColumns.Count == 0)
                {
                    Add(SpanKind.FileGroup, node);
                }
            }

            public override void Visit(CreateTableStatement node)
            {
                Add(SpanKind.FileGroup, node.TextImageOn);
                Add(SpanKind.FileGroup, node.FileStreamOn);
            }

            private int Base => m_part.Statement.StartOffset;

            private int End(TSqlFragment fragment)
            {
                return fragment.StartOffset + fragment.FragmentLength - Base;
            }

            /// <summary>Adds a fragment with the keyword before it (COLLATE, ON, TEXTIMAGE_ON...).</summary>
            private void Add(SpanKind kind, TSqlFragment fragment)
            {
                if (fragment != null)
                {
                    int start = Neighbour(fragment, -1)?.Offset ?? fragment.StartOffset;
                    m_part.Spans.Add(new Span { Kind = kind, Start = start - Base, End = End(fragment) });
                }
            }
        }
    }
}
