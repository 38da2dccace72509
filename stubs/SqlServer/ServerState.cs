// Stands in for SQL Server: its databases with the objects their statements made, kept in the data folder (a folder per
// database with database.xml and statements.sql, the log of every statement run in it), and its backup files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace SqlServerStandIn
{
    /// <summary>
    /// A database: its objects (no table rows are kept)
    /// </summary>
    public class Database
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public int Id;
        [XmlAttribute] public int LastObjectId = 1000;
        [XmlElement("Object")] public List<DbObject> Objects = new List<DbObject>();
    }

    /// <summary>
    /// An object of a database: a schema (SCHEMA), table (U), view (V), procedure (P), function (FN, IF, TF), trigger (TR),
    /// constraint (PK, UQ, F, C, D), or in master a backup device (DEVICE)
    /// </summary>
    public class DbObject
    {
        [XmlAttribute] public string Type;
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Schema;
        [XmlAttribute] public string Name;
        /// <summary>Table of a trigger or constraint; DATABASE or ALL SERVER for a DDL trigger</summary>
        [XmlAttribute] public string Parent;
        /// <summary>Table a foreign key references; file of a backup device</summary>
        [XmlAttribute] public string References;
        [XmlAttribute] public bool Disabled;
        [XmlElement("Column")] public List<DbColumn> Columns = new List<DbColumn>();

        public string QualifiedName => Schema == null ? Name : Schema + "." + Name;
    }

    /// <summary>
    /// A column of a table
    /// </summary>
    public class DbColumn
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public string Type;
        [XmlAttribute] public bool Nullable;
        [XmlAttribute] public bool Identity;
    }

    /// <summary>
    /// The databases of the server, loaded from and saved to the data folder
    /// </summary>
    internal class ServerState
    {
        private const string STATE_FILE = "database.xml";
        private const string LOG_FILE = "statements.sql";
        private static readonly XmlSerializer s_serializer = new XmlSerializer(typeof(Database));
        private readonly Dictionary<string, Database> m_databases = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);

        public ServerState(string folder)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Path.Combine(Folder, "Backup"));
            foreach (string file in Directory.GetDirectories(Folder).Select(d => Path.Combine(d, STATE_FILE)).Where(File.Exists))
            {
                Database database = Read(file);
                m_databases[database.Name] = database;
            }
            if (Find("master") == null)
            {
                Save(m_databases["master"] = new Database { Name = "master", Id = 1 });
            }
        }

        public string Folder { get; }

        public IEnumerable<Database> Databases => m_databases.Values.OrderBy(d => d.Id);

        public Database Find(string name) => name != null && m_databases.TryGetValue(name, out Database database) ? database : null;

        public Database Create(string name)
        {
            var database = new Database { Name = name, Id = Math.Max(5, m_databases.Values.Max(d => d.Id) + 1) };
            Save(m_databases[name] = database);
            return database;
        }

        /// <summary>
        /// Drops a database; its statement log stays
        /// </summary>
        public void Drop(Database database)
        {
            m_databases.Remove(database.Name);
            File.Delete(Path.Combine(FolderOf(database.Name), STATE_FILE));
        }

        public void Save(Database database)
        {
            Write(database, Path.Combine(FolderOf(database.Name), STATE_FILE));
        }

        public void Log(string database, string text)
        {
            File.AppendAllText(Path.Combine(FolderOf(database), LOG_FILE), text, Encoding.UTF8);
        }

        /// <summary>
        /// Writes a copy of a database to a backup file (relative to the Backup folder of the data folder)
        /// </summary>
        public string Backup(Database database, string file)
        {
            file = BackupFile(file);
            Write(database, file);
            return file;
        }

        /// <summary>
        /// Reads a database back from a backup file, under the given name
        /// </summary>
        public Database Restore(string name, string file)
        {
            Database database = Read(BackupFile(file));
            database.Name = name;
            database.Id = Find(name)?.Id ?? Create(name).Id;
            Save(m_databases[name] = database);
            return database;
        }

        /// <summary>
        /// A copy of every database, for a transaction to roll back to
        /// </summary>
        public List<Database> Snapshot() => m_databases.Values.Select(Copy).ToList();

        public void RollBackTo(List<Database> snapshot)
        {
            foreach (Database database in m_databases.Values.ToList().Where(d => snapshot.All(s => s.Id != d.Id)))
            {
                Drop(database);
            }
            foreach (Database database in snapshot)
            {
                Save(m_databases[database.Name] = database);
            }
        }

        private string BackupFile(string file) => Path.Combine(Folder, "Backup", file);

        private string FolderOf(string database)
        {
            string folder = Path.Combine(Folder, string.Concat(database.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c)));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static Database Copy(Database database)
        {
            var text = new StringWriter();
            s_serializer.Serialize(text, database);
            return (Database)s_serializer.Deserialize(new StringReader(text.ToString()));
        }

        private static Database Read(string file)
        {
            using (var reader = File.OpenRead(file))
            {
                return (Database)s_serializer.Deserialize(reader);
            }
        }

        private static void Write(Database database, string file)
        {
            using (var writer = File.Create(file))
            {
                s_serializer.Serialize(writer, database);
            }
        }
    }
}
