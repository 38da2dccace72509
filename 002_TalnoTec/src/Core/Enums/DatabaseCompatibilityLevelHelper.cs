/*
 * Translates compatibility levels between four forms: the app's DatabaseCompatibilityLevel, the
 * scripting library's ScriptCompatibilityLevel, integer server version codes and display strings.
 * Each conversion is a standalone lookup with no shared state, so the methods can be called in any
 * order. Their fallbacks differ. Unmatched input becomes SQL2019 in FromNativeLevel, FromString
 * and GetStringValue, None in FromServerVersion, and Unknown in ToNativeLevel. Because
 * GetStringValue returns exactly the constants that FromString matches, each of the eight named
 * levels survives a write-and-read of its string, while None comes back as SQL2019.
 */
using SelsaRen.Common.Scripting;

namespace SelsaRen.Build.Core.Enums
{
    /// <summary>
    /// Helper class for DatabaseCompatibilityLevel enum
    /// </summary>
    public static class DatabaseCompatibilityLevelHelper
    {
        /// <summary>
        /// These texts are matched exactly and case-sensitively by the switch in FromString, and
        /// they are also what GetStringValue emits, so editing one changes both the accepted input
        /// and the produced output.
        /// </summary>
        public const string SQL_2005 = "SQL 2005";
        public const string SQL_2008 = "SQL 2008";
        public const string SQL_2012 = "SQL 2012";
        public const string SQL_2014 = "SQL 2014";
        public const string SQL_2016 = "SQL 2016";
        public const string SQL_2017 = "SQL 2017";
        public const string SQL_2019 = "SQL 2019";
        public const string SQL_AZURE = "Azure SQL Database";

        /// <summary>
        /// Converts native compatibility level to App's database compatibility level
        /// </summary>
        /// <param name="nativeLevel">Native compatibility level</param>
        /// <returns>Output level</returns>
        public static DatabaseCompatibilityLevel
            FromNativeLevel(SelsaRen.Common.Scripting.ScriptCompatibilityLevel nativeLevel)
        {
            // Values are compared one at a time in this order. Any native level without its own
            // branch, including SQL2019 and Unknown, falls through to the final else.
            if (nativeLevel == SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2005)
            {
                return DatabaseCompatibilityLevel.SQL2005;
            }
            else if (nativeLevel == SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2008)
            {
                return DatabaseCompatibilityLevel.SQL2008;
            }
            else if (nativeLevel == SelsaRen.Common.Scripting.ScriptCompatibilityLevel.Azure)
            {
                return DatabaseCompatibilityLevel.AzureSQLDatabase;
            }
            else if (nativeLevel == SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2012)
            {
                return DatabaseCompatibilityLevel.SQL2012;
            }
            else if (nativeLevel == SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2014)
            {
                return DatabaseCompatibilityLevel.SQL2014;
            }
            else if (nativeLevel == SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2016)
            {
                return DatabaseCompatibilityLevel.SQL2016;
            }
            else if (nativeLevel == SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2017)
            {
                return DatabaseCompatibilityLevel.SQL2017;
            }
            else
            {
                // This is the catch-all branch. SQL2019 and every unmatched native value land
                // here, so Unknown comes back as SQL2019 rather than as None or an error.
                return DatabaseCompatibilityLevel.SQL2019;
            }
        }

        /// <summary>
        /// Converts App's database compatibility level to native compatibility level
        /// </summary>
        /// <param name="level">Level</param>
        /// <returns>Native compatibility level</returns>
        public static SelsaRen.Common.Scripting.ScriptCompatibilityLevel ToNativeLevel(this DatabaseCompatibilityLevel level)
        {
            // Each named app level has its own branch. The order does not matter, because every
            // branch tests a distinct value.
            if (level == DatabaseCompatibilityLevel.SQL2005)
            {
                return SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2005;
            }
            else if (level == DatabaseCompatibilityLevel.SQL2008)
            {
                return SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2008;
            }
            else if (level == DatabaseCompatibilityLevel.AzureSQLDatabase)
            {
                return SelsaRen.Common.Scripting.ScriptCompatibilityLevel.Azure;
            }
            else if (level == DatabaseCompatibilityLevel.SQL2012)
            {
                return SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2012;
            }
            else if (level == DatabaseCompatibilityLevel.SQL2014)
            {
                return SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2014;
            }
            else if (level == DatabaseCompatibilityLevel.SQL2016)
            {
                return SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2016;
            }
            else if (level == DatabaseCompatibilityLevel.SQL2017)
            {
                return SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2017;
            }
            else if (level == DatabaseCompatibilityLevel.SQL2019)
            {
                return SelsaRen.Common.Scripting.ScriptCompatibilityLevel.SQL2019;
            }

            // This is reached only for app levels with no branch above, such as None, so
            // ToNativeLevel(None) gives Unknown. Passing that result back through FromNativeLevel
            // then yields SQL2019, not None.
            return SelsaRen.Common.Scripting.ScriptCompatibilityLevel.Unknown;
        }

        /// <summary>
        /// Converts server version to DatabaseCompatibilityLevel
        /// </summary>
        /// <param name="serverVersion">Server version</param>
        /// <returns>Compatibility level</returns>
        public static DatabaseCompatibilityLevel FromServerVersion(int serverVersion)
        {
            // The integer must match a case exactly. For example, 130 gives SQL2016, while 131 or
            // 0 fall to the default.
            switch (serverVersion)
            {
                case 90: return DatabaseCompatibilityLevel.SQL2005;
                case 100: return DatabaseCompatibilityLevel.SQL2008;
                // Both negative codes map to AzureSQLDatabase; they are the only two inputs in
                // this switch that share a result.
                case -120:
                case -110:
                    return DatabaseCompatibilityLevel.AzureSQLDatabase;
                case 110: return DatabaseCompatibilityLevel.SQL2012;
                case 120: return DatabaseCompatibilityLevel.SQL2014;
                case 130: return DatabaseCompatibilityLevel.SQL2016;
                case 140: return DatabaseCompatibilityLevel.SQL2017;
                case 150: return DatabaseCompatibilityLevel.SQL2019;
                // Unlike the string and native converters, an unmatched version returns None here,
                // so the caller receives a value distinct from SQL2019.
                default: return DatabaseCompatibilityLevel.None;
            }
        }

        /// <summary>
        /// Converts level string value to DatabaseCompatibilityLevel
        /// </summary>
        /// <param name="compatibility">String compatibility</param>
        /// <returns>Native compatibility</returns>
        public static DatabaseCompatibilityLevel FromString(string compatibility)
        {
            // A null string matches no case and, like any unlisted text, ends in the default
            // branch.
            switch (compatibility)
            {
                case SQL_2005: return DatabaseCompatibilityLevel.SQL2005;
                case SQL_2008: return DatabaseCompatibilityLevel.SQL2008;
                case SQL_2012: return DatabaseCompatibilityLevel.SQL2012;
                case SQL_2014: return DatabaseCompatibilityLevel.SQL2014;
                case SQL_2016: return DatabaseCompatibilityLevel.SQL2016;
                case SQL_2017: return DatabaseCompatibilityLevel.SQL2017;
                case SQL_2019: return DatabaseCompatibilityLevel.SQL2019;
                case SQL_AZURE: return DatabaseCompatibilityLevel.AzureSQLDatabase;

                // Unrecognised input quietly becomes SQL2019. For example, "SQL 2022", "sql 2019"
                // and null all yield SQL2019.
                default: return DatabaseCompatibilityLevel.SQL2019;
            }
        }

        /// <summary>
        /// Returns string value of level
        /// </summary>
        /// <param name="level">Value</param>
        /// <returns>String value</returns>
        public static string GetStringValue(this DatabaseCompatibilityLevel level)
        {
            // Each named level maps back to the constant that FromString accepts for it, keeping
            // the two methods inverse for these eight values.
            switch (level)
            {
                case DatabaseCompatibilityLevel.SQL2005: return SQL_2005;
                case DatabaseCompatibilityLevel.SQL2008: return SQL_2008;
                case DatabaseCompatibilityLevel.SQL2012: return SQL_2012;
                case DatabaseCompatibilityLevel.SQL2014: return SQL_2014;
                case DatabaseCompatibilityLevel.SQL2016: return SQL_2016;
                case DatabaseCompatibilityLevel.SQL2017: return SQL_2017;
                case DatabaseCompatibilityLevel.SQL2019: return SQL_2019;
                case DatabaseCompatibilityLevel.AzureSQLDatabase: return SQL_AZURE;

                // None and any other value without a case display as SQL 2019, which FromString
                // then reads back as SQL2019.
                default: return SQL_2019;
            }
        }
    }
}
