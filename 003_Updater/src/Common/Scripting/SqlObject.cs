using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SelsaRen.Common.Scripting
{
    /// <summary>
    /// A database object: its defining statement and the statements attached to it (indexes, constraints, foreign keys,
    /// permissions, extended properties, bindings), each kept as its source text.
    /// </summary>
    public class SqlObject : ISqlObject
    {
        private static readonly string[] s_systemNames = { "dbo", "guest", "sys", "INFORMATION_SCHEMA", "public" };
        private readonly Scripting m_scripting;

        internal SqlObject(Scripting scripting, ClassInfo info, string owner, string name, int scriptIndex)
        {
            m_scripting = scripting;
            Info = info;
            Owner = owner;
            Name = name;
            ScriptIndex = scriptIndex;
        }

        #region Properties
        public SqlObjClass ObjectClass => Info.Class;
        public string ObjectClassName => Info.Name;
        public string Owner { get; }
        public string Name { get; }
        /// <summary>1-based index of the source file that defines the object.</summary>
        public int ScriptIndex { get; }
        /// <summary>Position in the creation order, set by the caller.</summary>
        public long Order { get; set; }
        public FormatProvider Formater => m_scripting.FormatProvider;
        public string Key => string.Format("{0}.{1}.{2}", ObjectClass, Owner, Name);
        public string QualifiedName => Info.SchemaScoped ? FormatProvider.Quote(Owner) + "." + FormatProvider.Quote(Name) : FormatProvider.Quote(Name);
        public bool IsSystemObject => Info.SchemaScoped ? Owner.Equals("sys", StringComparison.OrdinalIgnoreCase)
            : s_systemNames.Contains(Name, StringComparer.OrdinalIgnoreCase) || Name.StartsWith("db_", StringComparison.OrdinalIgnoreCase);
        /// <summary>A boolean T-SQL expression, true when the object exists.</summary>
        public string ExistsStatement => Info.ExistsStatement(Owner, Name);

        internal ClassInfo Info { get; }
        internal string NameKey => ClassInfo.NameKey(Info.Namespace, Owner, Name);
        /// <summary>The defining statement first, then the attached ones.</summary>
        internal List<SqlSubObject> Parts { get; } = new List<SqlSubObject>();
        /// <summary>Written after SET ANSI_NULLS and SET QUOTED_IDENTIFIER, as its source was.</summary>
        internal bool HasAnsiOptions => Info.Module || ObjectClass == SqlObjClass.Table;
        internal bool AnsiNulls { get; set; } = true;
        internal bool QuotedIdentifier { get; set; } = true;
        #endregion

        #region Scripting
        public void ScriptCreate(TextWriter tw)
        {
            tw.Write(CreateText(true));
        }

        public void ScriptCreate(out string text)
        {
            text = CreateText(true);
        }

        /// <summary>Writes one DROP statement.</summary>
        public void ScriptDrop(TextWriter tw)
        {
            tw.Write(DropText() + Formater.Delimiter);
            Summarize(ScriptActionType.Drop, "Drop");
        }

        public void ScriptCreatePermissions(TextWriter tw)
        {
            if (!Formater.Options.IgnorePermissions)
            {
                tw.Write(string.Concat(Parts.Where(p => p.Kind == PartKind.Permission).Select(Render)));
            }
        }

        /// <summary>
        /// The CREATE text with the attached statements the options keep; foreign keys only when asked.
        /// Scripted for update with a check, a module is dropped first and anything else is created only when missing.
        /// </summary>
        internal string CreateText(bool foreignKeys)
        {
            ScriptingOptions options = Formater.Options;
            var parts = Parts.Where(p => Included(p, options, foreignKeys)).ToList();
            var sb = new StringBuilder();
            bool update = options.ScriptType == ObjectScriptType.ScriptForUpdate && options.CheckForExistence;

            if (update && !Info.Module)
            {
                string batch = string.Join(Formater.Cr, parts.Select(p => p.Render(options)));
                sb.AppendFormat("IF NOT ({0}){1}EXEC ({2}){3}", ExistsStatement, Formater.Cr, FormatProvider.Literal(batch), Formater.Delimiter);
            }
            else
            {
                if (update)
                {
                    sb.AppendFormat("IF ({0}){1}{2}{3}", ExistsStatement, Formater.Cr, DropText(), Formater.Delimiter);
                }
                if (!options.IgnoreANSIOptions && HasAnsiOptions)
                {
                    sb.AppendFormat("SET ANSI_NULLS {0}{1}SET QUOTED_IDENTIFIER {2}{1}", AnsiNulls ? "ON" : "OFF", Formater.Delimiter, QuotedIdentifier ? "ON" : "OFF");
                }
                sb.Append(string.Concat(parts.Select(Render)));
            }
            Summarize(ScriptActionType.Create, "Create");
            sb.Append(AfterCreate(options));
            return sb.ToString();
        }

        /// <summary>Text written after the object's own statements (a table's fulltext index and triggers).</summary>
        internal virtual string AfterCreate(ScriptingOptions options)
        {
            return string.Empty;
        }

        /// <summary>A part's text with the delimiter, summarized when it is not the defining statement.</summary>
        internal string Render(SqlSubObject part)
        {
            if (part.Kind != PartKind.Definition)
            {
                Formater.Summaries?.Add(string.Format("{0} {1} {2} on {3}", part.Kind == PartKind.Permission ? "Add" : "Create", part.ObjectClassName, part.Name, QualifiedName),
                    part.Kind == PartKind.Permission ? ScriptActionType.ADD_PERMISSIONS : part.Kind == PartKind.Binding ? ScriptActionType.Bind : ScriptActionType.Create, part);
            }
            return part.Render(Formater.Options) + Formater.Delimiter;
        }

        private static bool Included(SqlSubObject part, ScriptingOptions options, bool foreignKeys)
        {
            switch (part.Kind)
            {
                case PartKind.ForeignKey: return foreignKeys && !options.IgnoreForeignKeys;
                case PartKind.Permission: return !options.IgnorePermissions;
                case PartKind.ExtendedProperty: return !options.IgnoreExtendedProperties;
                case PartKind.Binding: return !options.IgnoreBoundDefaults;
                default: return true;
            }
        }

        private string DropText()
        {
            return string.Format(Info.Drop, QualifiedName);
        }

        private void Summarize(ScriptActionType action, string verb)
        {
            Formater.Summaries?.Add(string.Format("{0} {1} {2}", verb, ObjectClassName, QualifiedName), action, this);
        }
        #endregion
    }

    internal enum PartKind { Definition, Other, ForeignKey, Permission, ExtendedProperty, Binding }

    internal enum SpanKind { ForeignKey, Collation, ConstraintName, FileGroup }

    /// <summary>
    /// A piece of a part's text that an option leaves out.
    /// </summary>
    internal struct Span
    {
        internal SpanKind Kind;
        internal int Start;
        internal int End;
    }

    /// <summary>
    /// A statement attached to an object (or its defining statement).
    /// </summary>
    public class SqlSubObject
    {
        internal SqlSubObject(SqlObject parent, PartKind kind, string className, string name, string text, TSqlStatement statement)
        {
            Parent = parent;
            Kind = kind;
            ObjectClassName = className;
            Name = name ?? string.Empty;
            Text = text;
            Statement = statement;
        }

        public string ObjectClassName { get; }
        public string Name { get; }
        public SqlObject Parent { get; }
        public string Key => Parent.Key + "." + ObjectClassName + "." + Name + "." + Parent.Parts.IndexOf(this);

        internal PartKind Kind { get; }
        internal string Text { get; }
        internal TSqlStatement Statement { get; }
        internal List<Span> Spans { get; } = new List<Span>();
        /// <summary>Made by the scripter (a foreign key taken out of CREATE TABLE), not read from the source.</summary>
        internal bool Derived { get; set; }

        /// <summary>The text less the spans the options leave out (inline foreign keys always).</summary>
        internal string Render(ScriptingOptions options)
        {
            var sb = new StringBuilder();
            int cursor = 0;
            foreach (Span span in Spans.Where(s => Cut(s.Kind, options)).OrderBy(s => s.Start))
            {
                if (span.Start >= cursor)
                {
                    sb.Append(Text, cursor, span.Start - cursor);
                }
                cursor = Math.Max(cursor, span.End);
            }
            return sb.Append(Text.Substring(cursor)).ToString();
        }

        private static bool Cut(SpanKind kind, ScriptingOptions options)
        {
            return kind == SpanKind.ForeignKey || (kind == SpanKind.Collation && options.IgnoreCollations)
                || (kind == SpanKind.ConstraintName && options.IgnoreConstraintNames) || (kind == SpanKind.FileGroup && options.IgnoreFileGroups);
        }
    }

    /// <summary>
    /// Objects of one kind, in load order.
    /// </summary>
    public class SqlObjectCollection<T> : List<T> where T : SqlObject
    {
        /// <summary>The objects by key.</summary>
        public IDictionary AsIDictionary => this.ToDictionary(o => o.Key);
    }
}
