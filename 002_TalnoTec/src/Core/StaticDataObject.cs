/*
 * Describes one static data file for a table, builds its paths from the source control root, the
 * project part and the file name, and counts its insert statements.
 */
using System.IO;
using System.Linq;
using SelsaRen.SourceControl.StaticData;

namespace SelsaRen.Build.Core
{
    public class StaticDataObject
    {
        private string m_sourceControlProject;
        /// <summary>
        /// For example, project part Db and file dbo.T [Data].sql give Db\Tables\StaticData\dbo.T
        /// [Data].sql, and StaticDataFullPath then prefixes that with SourceControlDirectory.
        /// </summary>
        private string m_staticDataDirectory = "Tables\\StaticData";
        public bool Checked { get; set; } = true;
        public bool IsDecompressed { get; set; }
        public int RowCount { get; set; }
        public string SourceControlDirectory { get; set; }

        public string SourceControlProject
        {
            get
            {
                return m_sourceControlProject;
            }
            set
            {
                m_sourceControlProject = StaticDataHelper.GetSourceControlProjectPathPart(value);
            }
        }

        public string StaticDataDirectoryWithFileName
        {
            get { return Path.Combine(m_sourceControlProject, m_staticDataDirectory, StaticDataSqlFile); }
        }

        public string StaticDataFullPath
        {
            get { return Path.Combine(SourceControlDirectory, StaticDataDirectoryWithFileName); }
        }

        public string StaticDataSqlFile { get; set; }

        public string TableName
        {
            get
            {
                return StaticDataHelper.GetTableNameFromStaticDataFileName(StaticDataSqlFile);
            }
        }

        public void GetRowCount()
        {
            // Reads the whole file at StaticDataFullPath and counts the lines that start exactly
            // with INSERT or insert; mixed-case or indented inserts are not counted.
            RowCount = File.ReadAllLines(StaticDataFullPath).Count(s => s.StartsWith("INSERT") || s.StartsWith("insert"));
        }

    }
}
