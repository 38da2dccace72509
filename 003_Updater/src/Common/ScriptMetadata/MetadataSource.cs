using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SelsaRen.Common.Scripting.Metadata;

namespace SelsaRen.Common.ScriptMetadata
{
    /// <summary>
    /// T-SQL scripts to load a database model from: script files, a snapshot file or a live database.
    /// </summary>
    public class MetadataSource
    {
        #region Fields (private)
        private const string HASH_MARK = "\r\nHASH:";
        private readonly string[] m_files;
        private readonly Func<string[]> m_texts;
        #endregion

        /// <summary>
        /// A source made of script files; the index of a file in the array, plus one, is its objects' ScriptIndex.
        /// </summary>
        public MetadataSource(string[] files)
        {
            m_files = files;
        }

        private MetadataSource(string name, Func<string[]> texts)
        {
            m_files = new[] { name };
            m_texts = texts;
        }

        /// <summary>Raised for each statement that can't be parsed or attached; loading goes on.</summary>
        public event ParseErrorEventHandler OnParseError;

        internal int Count => m_files.Length;

        #region Methods
        /// <summary>
        /// A source made of a snapshot file saved by the program: a 1000-character header, the line
        /// "HASH:" + Base64(SHA1 of the UTF-16 text), then Base64 of the gzipped UTF-8 text that
        /// Scripting.CreateSnapshot2 wrote.
        /// </summary>
        /// <exception cref="InvalidDataException">when the file is not a snapshot or its hash does not match</exception>
        public static MetadataSource FromSnapshot(string path)
        {
            string content = File.ReadAllText(path);
            int mark = content.IndexOf(HASH_MARK, StringComparison.Ordinal);
            int end = mark < 0 ? -1 : content.IndexOf("\r\n", mark + HASH_MARK.Length, StringComparison.Ordinal);
            if (end < 0)
            {
                throw new InvalidDataException(path + " is not a snapshot file.");
            }
            string hash = content.Substring(mark + HASH_MARK.Length, end - mark - HASH_MARK.Length);
            string text;
            using (var gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(content.Substring(end + 2))), CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
            {
                text = reader.ReadToEnd();
            }
            using (var sha1 = SHA1.Create())
            {
                if (Convert.ToBase64String(sha1.ComputeHash(Encoding.Unicode.GetBytes(text))) != hash)
                {
                    throw new InvalidDataException(path + ": the snapshot's hash does not match its content.");
                }
            }
            return new MetadataSource(path, () => new[] { text });
        }

        /// <summary>
        /// A source read from a live database when loading: its user schemas, tables (columns) and modules.
        /// </summary>
        internal static MetadataSource FromConnection(SqlConnection connection)
        {
            return new MetadataSource(connection.Database, () => new[] { ReadDatabase(connection) });
        }

        internal void Error(string message)
        {
            OnParseError?.Invoke(message);
        }

        /// <summary>
        /// Each script parsed, with its 1-based index; parse errors are reported and the parsed batches kept.
        /// </summary>
        internal IEnumerable<SourceScript> Scripts()
        {
            string[] texts = m_texts?.Invoke();
            for (int i = 0; i < m_files.Length; i++)
            {
                string text = null;
                try
                {
                    text = texts?[i] ?? File.ReadAllText(m_files[i]);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    Error(m_files[i] + ": " + e.Message);
                }
                TSqlScript script = text == null ? null : SqlGrammar.Parse(text, m => Error(m_files[i] + m));
                if (script != null)
                {
                    yield return new SourceScript { Index = i + 1, Name = m_files[i], Text = text, Script = script };
                }
            }
        }

        private static string ReadDatabase(SqlConnection connection)
        {
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            var sb = new StringBuilder();
            var tables = new List<string>();
            Read(connection, "SELECT name FROM sys.schemas WHERE schema_id BETWEEN 5 AND 16383", r => sb.AppendFormat("CREATE SCHEMA [{0}]\r\nGO\r\n", r.GetString(0)));
            Read(connection, "SELECT QUOTENAME(s.name) + '.' + QUOTENAME(o.name), o.type, OBJECT_DEFINITION(o.object_id) FROM sys.objects o JOIN sys.schemas s ON s.schema_id = o.schema_id"
                + " WHERE o.is_ms_shipped = 0 AND o.type IN ('U', 'V', 'P', 'FN', 'IF', 'TF', 'TR') ORDER BY o.object_id",
                r =>
                {
                    if (r.GetString(1).Trim() == "U")
                    {
                        tables.Add(r.GetString(0));
                    }
                    else if (!r.IsDBNull(2))
                    {
                        sb.Append(r.GetString(2) + "\r\nGO\r\n");
                    }
                });
            foreach (string table in tables)
            {
                var columns = new List<string>();
                Read(connection, "SELECT QUOTENAME(c.name), TYPE_NAME(c.user_type_id), c.max_length, c.precision, c.scale, c.is_nullable, c.is_identity FROM sys.columns c"
                    + " WHERE c.object_id = OBJECT_ID(N'" + table.Replace("'", "''") + "') ORDER BY c.column_id",
                    r => columns.Add(r.GetString(0) + " " + TypeText(r.GetString(1), r.GetInt16(2), r.GetByte(3), r.GetByte(4))
                        + (r.GetBoolean(6) ? " IDENTITY" : string.Empty) + (r.GetBoolean(5) ? " NULL" : " NOT NULL")));
                sb.AppendFormat("CREATE TABLE {0} ({1})\r\nGO\r\n", table, string.Join(", ", columns));
            }
            return sb.ToString();
        }

        private static void Read(SqlConnection connection, string query, Action<SqlDataReader> row)
        {
            using (var command = new SqlCommand(query, connection))
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    row(reader);
                }
            }
        }

        private static string TypeText(string type, short length, byte precision, byte scale)
        {
            switch (type)
            {
                case "char": case "varchar": case "binary": case "varbinary":
                    return type + "(" + (length < 0 ? "max" : length.ToString()) + ")";
                case "nchar": case "nvarchar":
                    return type + "(" + (length < 0 ? "max" : (length / 2).ToString()) + ")";
                case "decimal": case "numeric":
                    return type + "(" + precision + ", " + scale + ")";
                case "datetime2": case "time": case "datetimeoffset":
                    return type + "(" + scale + ")";
                default:
                    return "[" + type + "]";
            }
        }
        #endregion
    }

    /// <summary>
    /// A parsed script of a source.
    /// </summary>
    internal class SourceScript
    {
        internal int Index;
        internal string Name;
        internal string Text;
        internal TSqlScript Script;
    }

    /// <summary>
    /// The T-SQL parser, loaded once and shared.
    /// </summary>
    internal static class SqlGrammar
    {
        private static TSqlParser s_parser;

        /// <summary>Parses a script; each error is passed on as "(line,column): message".</summary>
        internal static TSqlScript Parse(string text, Action<string> onError)
        {
            s_parser = s_parser ?? new TSql170Parser(true);
            var script = s_parser.Parse(new StringReader(text), out IList<ParseError> errors) as TSqlScript;
            foreach (ParseError error in errors)
            {
                onError(string.Format("({0},{1}): {2}", error.Line, error.Column, error.Message));
            }
            return script;
        }

        internal static void Unload()
        {
            s_parser = null;
        }
    }
}
