using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SelsaRen.Common.Scripting.Data;

namespace SelsaRen.Common.Scripting
{
    /// <summary>
    /// A table: its columns, its triggers and fulltext index, and its foreign keys kept apart from the rest.
    /// </summary>
    public class SqlTable : SqlObject
    {
        internal SqlTable(Scripting scripting, ClassInfo info, string owner, string name, int scriptIndex)
            : base(scripting, info, owner, name, scriptIndex)
        {
        }

        public List<SqlColumn> Columns { get; } = new List<SqlColumn>();
        public SqlFulltextIndex FulltextIndex { get; internal set; }
        internal List<SqlTrigger> Triggers { get; } = new List<SqlTrigger>();

        /// <summary>
        /// The table's CREATE text without foreign keys, and its foreign keys as ALTER TABLE ... ADD CONSTRAINT statements.
        /// </summary>
        public void ScriptCreate(out string table, out string foreignKeys)
        {
            table = CreateText(false);
            foreignKeys = string.Concat(Parts.Where(p => p.Kind == PartKind.ForeignKey).Select(Render));
        }

        internal override string AfterCreate(ScriptingOptions options)
        {
            var sb = new StringBuilder();
            if (FulltextIndex != null && !options.DontScriptFulltextIndexesInsideTable)
            {
                sb.Append(Render(FulltextIndex));
            }
            if (options.IncludeTriggers)
            {
                Triggers.ForEach(t => sb.Append(t.CreateText(true)));
            }
            return sb.ToString();
        }
    }

    public class Sql2008Table : SqlTable
    {
        internal Sql2008Table(Scripting scripting, ClassInfo info, string owner, string name, int scriptIndex)
            : base(scripting, info, owner, name, scriptIndex)
        {
        }

        /// <summary>True when a statement enables change tracking on the table.</summary>
        public bool ChangeTrackingEnabled { get; internal set; }
    }

    public class Sql2012Table : Sql2008Table
    {
        internal Sql2012Table(Scripting scripting, ClassInfo info, string owner, string name, int scriptIndex)
            : base(scripting, info, owner, name, scriptIndex)
        {
        }
    }

    public class Sql2014Table : Sql2012Table
    {
        internal Sql2014Table(Scripting scripting, ClassInfo info, string owner, string name, int scriptIndex)
            : base(scripting, info, owner, name, scriptIndex)
        {
        }
    }

    public class Sql2016Table : Sql2014Table
    {
        internal Sql2016Table(Scripting scripting, ClassInfo info, string owner, string name, int scriptIndex)
            : base(scripting, info, owner, name, scriptIndex)
        {
        }
    }

    /// <summary>
    /// The table class the scripter loads.
    /// </summary>
    public class Sql2017Table : Sql2016Table
    {
        internal Sql2017Table(Scripting scripting, ClassInfo info, string owner, string name, int scriptIndex)
            : base(scripting, info, owner, name, scriptIndex)
        {
        }

        /// <summary>Partition scheme the table is created on; null when none.</summary>
        public string PartitionScheme { get; internal set; }
    }

    /// <summary>
    /// A table's CREATE FULLTEXT INDEX statement.
    /// </summary>
    public class SqlFulltextIndex : SqlSubObject
    {
        internal SqlFulltextIndex(SqlObject parent, string text, Microsoft.SqlServer.TransactSql.ScriptDom.TSqlStatement statement)
            : base(parent, PartKind.Other, "Fulltext Index", parent.Name, text, statement)
        {
        }

        public void ScriptCreate(TextWriter tw)
        {
            tw.Write(Parent.Render(this));
        }
    }

    /// <summary>
    /// A DML trigger and the table or view it is defined on.
    /// </summary>
    public class SqlTrigger : SqlObject
    {
        internal SqlTrigger(Scripting scripting, ClassInfo info, string owner, string name, int scriptIndex)
            : base(scripting, info, owner, name, scriptIndex)
        {
        }

        public SqlObject Parent { get; internal set; }
    }

    public class SqlFileGroup : SqlObject
    {
        internal SqlFileGroup(Scripting scripting, ClassInfo info, string name, int scriptIndex)
            : base(scripting, info, null, name, scriptIndex)
        {
            Db = scripting.Description;
        }

        public bool IsDefault { get; internal set; }
        public DatabaseDescription Db { get; }
    }

    public class Sql2008FileGroup : SqlFileGroup
    {
        internal Sql2008FileGroup(Scripting scripting, ClassInfo info, string name, int scriptIndex)
            : base(scripting, info, name, scriptIndex)
        {
        }

        public bool IsFileStream { get; internal set; }
    }

    public class Sql2005PartitionScheme : SqlObject
    {
        internal Sql2005PartitionScheme(Scripting scripting, ClassInfo info, string name, int scriptIndex)
            : base(scripting, info, null, name, scriptIndex)
        {
        }

        public string PartitionFunctionName { get; internal set; }
    }

    /// <summary>
    /// An extended property of the database.
    /// </summary>
    public class SqlExProperty
    {
        internal SqlExProperty(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; }
    }
}
