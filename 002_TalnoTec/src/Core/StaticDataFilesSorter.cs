using SelsaRen.Common.Dependency;
using SelsaRen.Common.Scripting;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SelsaRen.Build.Core
{
    /// <summary>
    /// Used for getting sorted static data object collection
    /// </summary>
    public class StaticDataFilesSorter
    {
        /// <summary>
        /// Get a list of static data file names in dependency order
        /// </summary>
        /// <param name="scripting">Source database that the table belongs to</param>
        /// <param name="staticDataDirectory">A directory with the static data files</param>
        /// <returns>A list with the file names</returns>
        public static List<string> GetFilesInDependencyOrder(Scripting scripting, string staticDataDirectory)
        {
            try
            {
                var unsortedSqlStaticDataFiles = Directory.GetFiles(staticDataDirectory, "*.*", SearchOption.TopDirectoryOnly);
                return GetFilesInDependencyOrder(scripting, unsortedSqlStaticDataFiles);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get a list of static data file names in dependency order
        /// </summary>
        /// <param name="scripting">Source database that the table belongs to</param>
        /// <param name="unsortedSqlStaticDataFiles">An array of static data file names</param>
        /// <returns>A list with the file names</returns>
        public static List<string> GetFilesInDependencyOrder(Scripting scripting, string[] unsortedSqlStaticDataFiles)
        {
            var tablesInDependencyOrder = GetSqlTablesInDependencyOrder(scripting);
            var result = new List<string>();
            foreach (var table in tablesInDependencyOrder)
            {
                var formattedFileName = new[] { ".sql", ".xml" }.Select(e => $"{table.Owner}.{table.Name} [Data]{e}").FirstOrDefault(n => unsortedSqlStaticDataFiles.Any(f => f.EndsWith(n)));
                if (formattedFileName != null)
                {
                    result.Add(formattedFileName);
                }
            }
            return result.ToList();
        }

        private static List<SqlTable> GetSqlTablesInDependencyOrder(Scripting scripting)
        {
            var parser = new ServerParser();
            parser.ConnectToDatabases(new IScripting[] { scripting });
            parser.ParseDatabase(scripting.Description.Name);
            var tables = parser.GetAllParsedObjects().Where(o => o.ObjectType == ItemClass.DBTable).ToList();
            var tableItems = tables.ToArray();
            var tableTypes = tables.Select(o => o.ObjectType).ToArray();

            var co = new CreationOrderOptions
            {
                ForObjects = tableItems,
                ForObjectsClasses = tableTypes,
                ReverseOrder = false
            };
            var sorted = parser.EstablishCreationOrder(co, scripting.Description.Name);
            parser.DisconnectFromDatabases();

            var result = new List<SqlTable>();
            parser = null;

            var all = new List<SqlTable>();
            foreach (SqlTable obj in scripting.Tables)
            {
                all.Add(obj);
            }
            foreach (var obj in sorted)
            {
                var sqlTable = all.Find((SqlTable e) => e.Owner == obj.SchemaName && e.Name == obj.ObjectName);
                if (sqlTable != null)
                {
                    result.Add(sqlTable);
                }
            }

            return result;
        }

    }
}
