using System.Collections;

namespace SelsaRen.Common.Scripting
{
    /// <summary>
    /// Options the scripter honours when it writes an object's text.
    /// </summary>
    public class ScriptingOptions
    {
        public bool AddOwnerCommentForParser { get; set; }
        public bool AddWithEncryption { get; set; }
        public bool CheckForExistence { get; set; }
        public bool DontScriptFulltextIndexesInsideTable { get; set; }
        public bool IgnoreANSIOptions { get; set; }
        public bool IgnoreBoundDefaults { get; set; }
        public bool IgnoreCaseInNames { get; set; }
        public bool IgnoreCollations { get; set; }
        public bool IgnoreConstraintNames { get; set; }
        public bool IgnoreExtendedProperties { get; set; }
        public bool IgnoreFileGroups { get; set; }
        public bool IgnoreForeignKeys { get; set; }
        public bool IgnoreIndexesName { get; set; }
        public bool IgnoreLoadingErrors { get; set; }
        public bool IgnorePermissions { get; set; }
        public bool IncludeError { get; set; }
        public bool IncludeTriggers { get; set; }
        public bool ScriptAssemblyFiles { get; set; }
        public ScriptCompatibilityLevel ScriptCompatibility { get; set; }
        public ObjectScriptType ScriptType { get; set; }
        /// <summary>No GO after each statement (the caller wraps the text in BEGIN ... END).</summary>
        public bool UseBlankDelimiter { get; set; }
    }

    /// <summary>
    /// Formatting shared by every object of one <see cref="Scripting"/>: options, delimiters and the summaries it writes.
    /// </summary>
    public class FormatProvider
    {
        public ScriptingOptions Options { get; } = new ScriptingOptions();

        public ISummaryCollection Summaries { get; set; }

        public string Cr => "\r\n";

        public string Go => Cr + "GO" + Cr;

        /// <summary>Statement delimiter: GO, or a line end with <see cref="ScriptingOptions.UseBlankDelimiter"/>.</summary>
        internal string Delimiter => Options.UseBlankDelimiter ? Cr : Go;

        /// <summary>
        /// Quotes each part of a dotted name with square brackets.
        /// </summary>
        public string BuildQualifiedName(string name)
        {
            return string.Join(".", System.Array.ConvertAll((name ?? string.Empty).Split('.'), Quote));
        }

        internal static string Quote(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        internal static string Literal(string text)
        {
            return "N'" + (text ?? string.Empty).Replace("'", "''") + "'";
        }
    }

    /// <summary>
    /// Properties of the database the objects belong to.
    /// </summary>
    public class DatabaseDescription
    {
        public string Name { get; set; }
        public string Collation { get; set; }
        public string ServerName { get; set; }
        public int ServerVersion { get; set; }
        public int Version { get; set; }
        public bool IsChangeTracking { get; set; }
        public int IsAutoCleanupOn { get; set; }
        public int RetentionPeriod { get; set; }
        public int RetentionPeriodUnits { get; set; }
    }

    /// <summary>
    /// Receives the summaries of what the scripter wrote.
    /// </summary>
    public interface ISummaryCollection
    {
        int Count { get; }
        void Add(string summary);
        void Add(string summary, ScriptActionType action, SqlObject topObject);
        void Add(string summary, ScriptActionType action, SqlSubObject subObject);
        void Add(ScriptActionType action, SqlObject topObject);
        void Add(ScriptActionType action, SqlSubObject subObject);
        void Clear();
        long FindOrder(ScriptActionType action, SqlObject topObject);
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// A loaded database model, as the dependency parser reads it.
    /// </summary>
    public interface IScripting
    {
        string DatabaseName { get; }
        SqlObjectCollection<SqlObject> Objects { get; }
    }

    /// <summary>
    /// An object that can script itself.
    /// </summary>
    public interface ISqlObject
    {
        SqlObjClass ObjectClass { get; }
        string Owner { get; }
        string Name { get; }
        FormatProvider Formater { get; }
        void ScriptCreate(out string text);
    }
}
