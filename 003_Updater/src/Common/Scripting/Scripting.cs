using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using SelsaRen.Common.Scripting.Metadata;
using SelsaRen.Common.ScriptMetadata;

namespace SelsaRen.Common.Scripting
{
    /// <summary>
    /// The database model loaded from a <see cref="MetadataSource"/>: every object with its definition, able to script
    /// its CREATE, DROP and EXISTS text, and to write the whole model as a snapshot.
    /// </summary>
    public partial class Scripting : IScripting
    {
        #region Fields (private)
        private MetadataSource m_source;
        private readonly Dictionary<string, SqlObject> m_names = new Dictionary<string, SqlObject>();
        #endregion

        #region Properties
        public DatabaseDescription Description { get; } = new DatabaseDescription();
        public FormatProvider FormatProvider { get; } = new FormatProvider();
        public SqlObjectCollection<SqlObject> Objects { get; } = new SqlObjectCollection<SqlObject>();
        public SqlObjectCollection<SqlTable> Tables { get; } = new SqlObjectCollection<SqlTable>();
        /// <summary>The file groups, PRIMARY first; they are not in <see cref="Objects"/>.</summary>
        public SqlObjectCollection<SqlFileGroup> FileGroups { get; } = new SqlObjectCollection<SqlFileGroup>();
        public SqlObjectCollection<Sql2005PartitionScheme> PartitionSchemes { get; } = new SqlObjectCollection<Sql2005PartitionScheme>();
        /// <summary>Extended properties of the database itself.</summary>
        public List<SqlExProperty> ExProperties { get; } = new List<SqlExProperty>();
        string IScripting.DatabaseName => Description.Name;
        #endregion

        public event InitProgressEventHandler OnInitProgress;

        #region Methods (public)
        public void Init(MetadataSource source)
        {
            m_source = source;
        }

        /// <summary>
        /// Loads from a live database: its schemas, tables and modules.
        /// </summary>
        public void Init(SqlConnection connection)
        {
            m_source = MetadataSource.FromConnection(connection);
        }

        public void Free()
        {
            Objects.Clear();
            Tables.Clear();
            FileGroups.Clear();
            PartitionSchemes.Clear();
            ExProperties.Clear();
            m_names.Clear();
        }

        /// <summary>
        /// Parses the source again: each CREATE statement becomes an object, then the statements that alter, index,
        /// grant or describe an object are attached to it. Other statements are passed over; errors go to the source.
        /// </summary>
        public void Reload()
        {
            Free();
            FileGroups.Add(new Sql2008FileGroup(this, ClassInfo.Of(SqlObjClass.FILEGROUP), "PRIMARY", 0) { IsDefault = true });
            if (m_source != null)
            {
                Load(m_source);
            }
        }

        public SqlObject GetObject(SqlObjClass objectClass, string schema, string name)
        {
            ClassInfo info = ClassInfo.Of(objectClass);
            m_names.TryGetValue(ClassInfo.NameKey(info.Namespace, info.SchemaScoped ? (string.IsNullOrEmpty(schema) ? "dbo" : schema) : null, name), out SqlObject found);
            return found != null && found.ObjectClass == objectClass ? found : null;
        }

        /// <summary>
        /// Writes one object's CREATE text to a file, after an owner line for the parser when the options ask for it.
        /// </summary>
        public void Script(SqlObjClass objectClass, string owner, string name, string file, Encoding encoding)
        {
            SqlObject obj = GetObject(objectClass, owner, name);
            using (var tw = new StreamWriter(file, false, encoding))
            {
                if (obj == null)
                {
                    return;
                }
                if (FormatProvider.Options.AddOwnerCommentForParser && obj.Owner != null)
                {
                    tw.WriteLine(OWNER_COMMENT + obj.Owner);
                }
                obj.ScriptCreate(tw);
            }
        }

        /// <summary>
        /// Writes the loaded model as a T-SQL script (every source statement of every object, separated by GO) that
        /// <see cref="MetadataSource.FromSnapshot"/> reads back. The stream is left open.
        /// </summary>
        public void CreateSnapshot2(Stream stream)
        {
            using (var tw = new StreamWriter(stream, new UTF8Encoding(false), 4096, true))
            {
                tw.Write(SNAPSHOT_HEADER + "\r\n");
                foreach (SqlExProperty property in ExProperties)
                {
                    tw.Write("EXEC sp_addextendedproperty {0}, {1}\r\nGO\r\n", FormatProvider.Literal(property.Name), FormatProvider.Literal(Convert.ToString(property.Value)));
                }
                foreach (SqlObject obj in FileGroups.Cast<SqlObject>().Concat(Objects))
                {
                    if (obj.HasAnsiOptions)
                    {
                        tw.Write("SET ANSI_NULLS {0}\r\nGO\r\nSET QUOTED_IDENTIFIER {1}\r\nGO\r\n", obj.AnsiNulls ? "ON" : "OFF", obj.QuotedIdentifier ? "ON" : "OFF");
                    }
                    var table = obj as SqlTable;
                    var parts = obj.Parts.Concat(new[] { table?.FulltextIndex }).Where(p => p != null && !p.Derived);
                    tw.Write(string.Concat(parts.Select(p => p.Text + "\r\nGO\r\n")));
                }
            }
        }
        #endregion
    }
}
