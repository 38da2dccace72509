using System.Collections.Generic;
using System.Linq;

namespace SelsaRen.Common.SC
{
    /// <summary>
    /// Which file or folder of a source-control project holds each kind of database object; saved with the project
    /// by XmlSerializer and handed to the source-control dialog
    /// </summary>
    public class DbTypeToFileNameMap
    {
        /// <summary>
        /// Gets or sets the mappings; none means the objects are found in any .sql file of the project
        /// </summary>
        public List<DbTypeToFileName> Items { get; set; } = new List<DbTypeToFileName>();

        /// <summary>
        /// Removes every mapping
        /// </summary>
        public void Reset()
        {
            Items.Clear();
        }

        /// <summary>
        /// Takes a copy of the mappings of another map
        /// </summary>
        /// <param name="map">Map to copy</param>
        public void InitFrom(DbTypeToFileNameMap map)
        {
            Items = map.Items.Select(i => new DbTypeToFileName { DbType = i.DbType, FileName = i.FileName }).ToList();
        }
    }

    /// <summary>
    /// The file or folder of one kind of database object
    /// </summary>
    public class DbTypeToFileName
    {
        /// <summary>
        /// Gets or sets the kind of object, e.g. "Table"
        /// </summary>
        public string DbType { get; set; }

        /// <summary>
        /// Gets or sets the file or folder, relative to the project, e.g. "Tables"
        /// </summary>
        public string FileName { get; set; }
    }
}
