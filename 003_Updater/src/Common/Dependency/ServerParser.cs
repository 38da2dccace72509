using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.ScriptMetadata;
using DomQuoteType = Microsoft.SqlServer.TransactSql.ScriptDom.QuoteType;

namespace SelsaRen.Common.Dependency
{
    /// <summary>
    /// Finds what each object of a loaded database references, and the order in which the objects can be created.
    /// </summary>
    public class ServerParser
    {
        #region Fields (private)
        private static readonly string[] s_systemSchemas = { "sys", "INFORMATION_SCHEMA" };
        private static readonly string[] s_systemTypes = { "sysname", "geography", "geometry", "hierarchyid" };
        private readonly Dictionary<string, List<ParsedItem>> m_parsed = new Dictionary<string, List<ParsedItem>>();
        #endregion

        #region Properties
        public List<IScripting> ConnectedDatabases { get; } = new List<IScripting>();
        /// <summary>Objects found in INFORMATION_SCHEMA count as system objects.</summary>
        public bool TreatAllObjectsInInformationSchemaAsSystemObjects { get; set; } = true;
        /// <summary>References of #temporary tables are reported.</summary>
        public bool ReportTemporaryObjects { get; set; }
        /// <summary>References of system objects are reported.</summary>
        public bool ReportSystemObjects { get; set; }
        public Action<Exception> OnParseError { get; set; }
        #endregion

        #region Methods (public)
        /// <summary>Drops the shared T-SQL parser; the next parse loads it again.</summary>
        public static void UnloadGrammar()
        {
            SqlGrammar.Unload();
        }

        public void ConnectToDatabases(IScripting[] databases)
        {
            ConnectedDatabases.AddRange(databases);
        }

        public void DisconnectFromDatabases()
        {
            ConnectedDatabases.Clear();
            m_parsed.Clear();
        }

        /// <summary>
        /// Parses script files of a connected database; each CREATE statement starts an object, which the statements
        /// after it in the file belong to. A first line "-- Owner: x" gives one-part names the schema x.
        /// </summary>
        public void ParseScript(List<string> files, string db)
        {
            Func<string, string, string, SqlObject> find = Index(db);
            var items = new Dictionary<string, ParsedItem>();
            foreach (string file in files)
            {
                string text = File.ReadAllText(file);
                string schema = text.StartsWith(Scripting.Scripting.OWNER_COMMENT, StringComparison.Ordinal)
                    ? new StringReader(text).ReadLine().Substring(Scripting.Scripting.OWNER_COMMENT.Length).Trim() : "dbo";
                TSqlScript script = SqlGrammar.Parse(text, m => OnParseError?.Invoke(new FormatException(file + m)));
                ParsedItem current = null;
                foreach (TSqlStatement statement in script?.Batches.SelectMany(b => b.Statements) ?? Enumerable.Empty<TSqlStatement>())
                {
                    current = Collect(items, find, db, statement, schema, current);
                }
            }
            m_parsed[db ?? string.Empty] = items.Values.ToList();
        }

        /// <summary>
        /// Parses the objects of a connected database as they are loaded.
        /// </summary>
        public void ParseDatabase(string db)
        {
            Func<string, string, string, SqlObject> find = Index(db);
            var items = new Dictionary<string, ParsedItem>();
            foreach (SqlObject obj in ConnectedDatabase(db).Objects)
            {
                ParsedItem current = null;
                foreach (SqlSubObject part in obj.Parts.Where(p => p.Statement != null))
                {
                    current = Collect(items, find, db, part.Statement, obj.Owner ?? "dbo", current);
                }
            }
            m_parsed[db ?? string.Empty] = items.Values.ToList();
        }

        public List<ParsedItem> GetAllParsedObjects()
        {
            return m_parsed.Values.SelectMany(i => i).ToList();
        }

        /// <summary>
        /// Orders the parsed objects so that each comes after every object it references; among the objects that
        /// are free to come next the lowest class rank goes first (schemas and types, then tables, then views and
        /// functions, procedures and triggers last). A reference cycle is broken at its lowest rank.
        /// </summary>
        public OrderItemSet EstablishCreationOrder(CreationOrderOptions options, string db)
        {
            m_parsed.TryGetValue(db ?? string.Empty, out List<ParsedItem> parsed);
            IEnumerable<ParsedItem> items = options?.ForObjects ?? (IEnumerable<ParsedItem>)parsed ?? Enumerable.Empty<ParsedItem>();
            var pending = items.Where(i => options?.ForObjectsClasses == null || options.ForObjectsClasses.Contains(i.ObjectType))
                .GroupBy(i => i.Key).Select(g => g.First()).OrderBy(i => ClassInfo.Of(i.ObjectType).Rank).ToList();
            var keys = new HashSet<string>(pending.Select(i => i.Key));
            var done = new HashSet<string>();
            var result = new OrderItemSet();
            while (pending.Count > 0)
            {
                ParsedItem next = pending.FirstOrDefault(i => i.Dependencies.All(d => d.Key == i.Key || done.Contains(d.Key) || !keys.Contains(d.Key))) ?? pending[0];
                pending.Remove(next);
                done.Add(next.Key);
                result.Add(next);
            }
            if (options?.ReverseOrder == true)
            {
                result.Reverse();
            }
            return result;
        }
        #endregion

        #region Methods (private)
        private IScripting ConnectedDatabase(string db)
        {
            return ConnectedDatabases.FirstOrDefault(d => (d.DatabaseName ?? string.Empty) == (db ?? string.Empty))
                ?? throw new ArgumentException("Database " + db + " is not connected.", nameof(db));
        }

        /// <summary>Looks an object of a connected database up by name space, schema and name.</summary>
        private Func<string, string, string, SqlObject> Index(string db)
        {
            var names = new Dictionary<string, SqlObject>();
            foreach (SqlObject obj in ConnectedDatabase(db).Objects)
            {
                names[obj.NameKey] = obj;
            }
            return (nameSpace, schema, name) => names.TryGetValue(ClassInfo.NameKey(nameSpace, schema, name), out SqlObject found) ? found : null;
        }

        /// <summary>
        /// Adds a statement's references to the object it defines, or else to the current object; returns the object.
        /// </summary>
        private ParsedItem Collect(Dictionary<string, ParsedItem> items, Func<string, string, string, SqlObject> find, string db, TSqlStatement statement, string schema, ParsedItem current)
        {
            ClassInfo info = ClassInfo.Define(statement, schema, out string owner, out string name);
            if (info != null)
            {
                var defined = new ParsedItem(info.Item, owner, name);
                if (!items.TryGetValue(defined.Key, out current))
                {
                    items.Add(defined.Key, current = defined);
                }
            }
            if (current == null)
            {
                return null;
            }
            var finder = new ReferenceFinder();
            statement.Accept(finder);
            foreach (ReferenceFinder.Reference reference in finder.References)
            {
                ParsedItem dependency = Resolve(reference, finder.LocalNames, find, db, current.SchemaName ?? schema);
                if (dependency != null && dependency.Key != current.Key && current.Dependencies.All(d => d.Key != dependency.Key))
                {
                    current.Dependencies.Add(dependency);
                }
            }
            return current;
        }

        /// <summary>
        /// The object a name references: a one-part name is looked up in the referencing object's schema, then in dbo.
        /// Null for names of other databases, local names, and system or temporary objects that are not reported.
        /// </summary>
        private ParsedItem Resolve(ReferenceFinder.Reference reference, HashSet<string> localNames, Func<string, string, string, SqlObject> find, string db, string ownSchema)
        {
            SchemaObjectName name = reference.Name;
            string objectName = name.BaseIdentifier.Value, schema = name.SchemaIdentifier?.Value;
            if (name.ServerIdentifier != null || (name.DatabaseIdentifier != null && !string.Equals(name.DatabaseIdentifier.Value, db, StringComparison.OrdinalIgnoreCase))
                || (schema == null && localNames.Contains(objectName)))
            {
                return null;
            }
            if (objectName.StartsWith("#", StringComparison.Ordinal))
            {
                return ReportTemporaryObjects ? new ParsedItem(reference.Guess, null, objectName) : null;
            }
            SqlObject found = schema != null ? find(reference.Namespace, schema, objectName)
                : find(reference.Namespace, ownSchema, objectName) ?? find(reference.Namespace, "dbo", objectName);
            if (found == null && reference.OnlyIfFound)
            {
                return null;
            }
            bool system = found != null
                ? found.IsSystemObject || (TreatAllObjectsInInformationSchemaAsSystemObjects && found.Owner == "INFORMATION_SCHEMA")
                : s_systemSchemas.Contains(schema, StringComparer.OrdinalIgnoreCase) || (schema == null && IsSystemName(reference.Guess, objectName));
            if (system && !ReportSystemObjects)
            {
                return null;
            }
            return found != null ? new ParsedItem(found.Info.Item, found.Owner, found.Name, system)
                : new ParsedItem(reference.Guess, schema ?? (system ? "sys" : ownSchema), objectName, system);
        }

        private static bool IsSystemName(ItemClass guess, string name)
        {
            return guess == ItemClass.StoredProcedure ? name.StartsWith("sp_", StringComparison.OrdinalIgnoreCase) || name.StartsWith("xp_", StringComparison.OrdinalIgnoreCase)
                : guess == ItemClass.DataType && s_systemTypes.Contains(name, StringComparer.OrdinalIgnoreCase);
        }
        #endregion

        /// <summary>
        /// Helpers for the text of a script.
        /// </summary>
        public static class ScriptTools
        {
            /// <summary>
            /// Writes the name of the object a CREATE text defines as the parameters ask (owner, delimiters), and adds
            /// WITH ENCRYPTION to a module when asked (the text is then generated again from its parse tree).
            /// </summary>
            public static string HandleObjectNames(string sql, ObjectNameHandlingParameters parameters, bool addWithEncryption)
            {
                TSqlStatement statement = Definition(sql, out TSqlScript script);
                if (statement != null && addWithEncryption && AddEncryption(statement))
                {
                    new Sql170ScriptGenerator().GenerateScript(script, out sql);
                    statement = Definition(sql, out script);
                }
                TSqlFragment fragment = statement == null ? null : ClassInfo.NameFragment(statement);
                if (fragment == null)
                {
                    return sql;
                }
                var schemaName = fragment as SchemaObjectName;
                Identifier source = schemaName?.BaseIdentifier ?? (Identifier)fragment;
                string text = Delimit(parameters.ObjectName, source.QuoteType, parameters);
                if (!string.IsNullOrEmpty(parameters.ObjectOwnerSchema) && (schemaName != null || parameters.Including == IncludingType.Always))
                {
                    text = Delimit(parameters.ObjectOwnerSchema, schemaName?.SchemaIdentifier?.QuoteType ?? DomQuoteType.NotQuoted, parameters) + "." + text;
                }
                return sql.Substring(0, fragment.StartOffset) + text + sql.Substring(fragment.StartOffset + fragment.FragmentLength);
            }

            private static TSqlStatement Definition(string sql, out TSqlScript script)
            {
                script = SqlGrammar.Parse(sql, m => { });
                return script?.Batches.SelectMany(b => b.Statements).FirstOrDefault(s => ClassInfo.Define(s, "dbo", out _, out _) != null);
            }

            private static bool AddEncryption(TSqlStatement statement)
            {
                switch (statement)
                {
                    case ProcedureStatementBody procedure:
                        return AddOption(procedure.Options, new ProcedureOption { OptionKind = ProcedureOptionKind.Encryption }, o => o.OptionKind == ProcedureOptionKind.Encryption);
                    case FunctionStatementBody function:
                        return AddOption(function.Options, new FunctionOption { OptionKind = FunctionOptionKind.Encryption }, o => o.OptionKind == FunctionOptionKind.Encryption);
                    case ViewStatementBody view:
                        return AddOption(view.ViewOptions, new ViewOption { OptionKind = ViewOptionKind.Encryption }, o => o.OptionKind == ViewOptionKind.Encryption);
                    case TriggerStatementBody trigger:
                        return AddOption(trigger.Options, new TriggerOption { OptionKind = TriggerOptionKind.Encryption }, o => o.OptionKind == TriggerOptionKind.Encryption);
                    default:
                        return false;
                }
            }

            private static bool AddOption<T>(IList<T> options, T option, Func<T, bool> present)
            {
                if (options.Any(present))
                {
                    return false;
                }
                options.Add(option);
                return true;
            }

            /// <summary>Delimits a name always (BeforeAfter), or when needed or quoted in the source (RightIfNecessary).</summary>
            private static string Delimit(string name, DomQuoteType source, ObjectNameHandlingParameters parameters)
            {
                bool delimit = parameters.Rule == DelimitingRule.BeforeAfter || !Regex.IsMatch(name, @"^[A-Za-z_@#][A-Za-z0-9_@#$]*$")
                    || (parameters.Delimiter == QuoteType.AsObjectNamesIsInSource && source != DomQuoteType.NotQuoted);
                if (!delimit)
                {
                    return name;
                }
                return parameters.Delimiter == QuoteType.AsObjectNamesIsInSource && source == DomQuoteType.DoubleQuote
                    ? "\"" + name.Replace("\"", "\"\"") + "\"" : "[" + name.Replace("]", "]]") + "]";
            }
        }
    }

    /// <summary>
    /// How <see cref="ServerParser.ScriptTools.HandleObjectNames"/> writes an object's name.
    /// </summary>
    public class ObjectNameHandlingParameters
    {
        public IncludingType Including { get; set; }
        public QuoteType Delimiter { get; set; }
        public DelimitingRule Rule { get; set; }
        public string ObjectOwnerSchema { get; set; }
        public string ObjectName { get; set; }
    }

    /// <summary>When the owner is written before the name.</summary>
    public enum IncludingType
    {
        /// <summary>For names that have a schema.</summary>
        ScriptNamesWithSchema,
        /// <summary>Whenever an owner is given.</summary>
        Always
    }

    /// <summary>Which delimiters a name gets.</summary>
    public enum QuoteType
    {
        /// <summary>The source's delimiters ([ ] or " ").</summary>
        AsObjectNamesIsInSource,
        Square
    }

    /// <summary>When a name is delimited.</summary>
    public enum DelimitingRule
    {
        /// <summary>Only when the name needs it or was delimited in the source.</summary>
        RightIfNecessary,
        /// <summary>Always.</summary>
        BeforeAfter
    }
}
