using System.Collections.Generic;
using System.Linq;

namespace SelsaRen.Build.Core.Enums
{
    /// <summary>
    /// SQL Server collations offered for a new database
    /// </summary>
    internal static class Collation
    {
        private static readonly string[] s_windowsCollations =
        {
            "Latin1_General", "Latin1_General_100", "Arabic", "Chinese_PRC", "Cyrillic_General", "French", "German_PhoneBook",
            "Greek", "Hebrew", "Japanese", "Korean_Wansung", "Modern_Spanish", "Polish", "Turkish"
        };

        private static readonly string[] s_sensitivities = { "CI_AS", "CS_AS", "CI_AI", "CS_AI", "BIN", "BIN2" };

        /// <summary>
        /// Gets the collations: SQL_Latin1_General_CP1 and the common Windows collations, each with its case and
        /// accent sensitivities and binary sorts
        /// </summary>
        /// <returns>Collation names</returns>
        internal static string[] GetKnownCollations()
        {
            var result = new List<string> { "SQL_Latin1_General_CP1_CI_AS", "SQL_Latin1_General_CP1_CS_AS", "SQL_Latin1_General_CP1_CI_AI" };
            result.AddRange(s_windowsCollations.SelectMany(c => s_sensitivities.Select(s => c + "_" + s)));
            return result.ToArray();
        }
    }
}
