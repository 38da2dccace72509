namespace SelsaRen.Build.Core.Enums
{
    /// <summary>
    /// SQL Server collations offered for a new database
    /// </summary>
    internal static class Collation
    {
        private static readonly string[] s_knownCollations =
        {
            "SQL_Latin1_General_CP1_CI_AS", "SQL_Latin1_General_CP1_CS_AS", "SQL_Latin1_General_CP1_CI_AI",
            "Latin1_General_CI_AS", "Latin1_General_CS_AS", "Latin1_General_CI_AI", "Latin1_General_BIN",
            "Latin1_General_BIN2", "Latin1_General_100_CI_AS", "Latin1_General_100_CS_AS", "Latin1_General_100_CI_AS_SC",
            "Latin1_General_100_CI_AS_SC_UTF8", "Arabic_CI_AS", "Chinese_PRC_CI_AS", "Croatian_CI_AS", "Cyrillic_General_CI_AS",
            "Czech_CI_AS", "Danish_Norwegian_CI_AS", "Finnish_Swedish_CI_AS", "French_CI_AS", "German_PhoneBook_CI_AS",
            "Greek_CI_AS", "Hebrew_CI_AS", "Hungarian_CI_AS", "Japanese_CI_AS", "Korean_Wansung_CI_AS", "Modern_Spanish_CI_AS",
            "Polish_CI_AS", "Thai_CI_AS", "Turkish_CI_AS", "Vietnamese_CI_AS"
        };

        /// <summary>
        /// Gets the names of the known collations
        /// </summary>
        public static string[] GetKnownCollations()
        {
            return s_knownCollations;
        }
    }
}
