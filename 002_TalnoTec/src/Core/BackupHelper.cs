/*
 * Builds T-SQL text that backs up the project's database before a generated script and can restore
 * it afterwards, driven by the flags and path in ProjectOptions. BackupScript is the entry point:
 * it joins the kill, single-user, device and BACKUP sections into one string and the RESTORE,
 * multi-user and cleanup sections into another. Both strings use the same generated device or file
 * name, so the restore reads what the backup wrote. A #error_status temp table, created at the
 * start of the backup text, is what the restore text tests and finally drops. GetComment and
 * GetPrint add optional '--' and Print lines according to ScriptComments and ScriptPrint.
 */
namespace SelsaRen.Build.Core
{
    using System;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// Class for helping during creating backup scripts
    /// </summary>
    internal class BackupHelper
    {
        #region Fields

        /// <summary>
        /// When false, GetKillScript returns an empty string and no KILL loop is emitted; being
        /// static, the value is shared by every BackupHelper.
        /// </summary>
        private static bool appendKillStatement;

        /// <summary>
        /// Gates both the SINGLE_USER switch in the backup text and the MULTI_USER switch in the
        /// restore text, so the two appear together or not at all; static, so shared by all
        /// instances.
        /// </summary>
        private static bool appendSwitchToSingleUser;

        /// <summary>
        /// Comment text for backup command
        /// </summary>
        private const string COMMENT_BACKUP = "Backing up database ";

        /// <summary>
        /// Comment text for kill command
        /// </summary>
        private const string COMMENT_KILL_USERS = "Killing all active connections";

        /// <summary>
        /// Comment text for restore command
        /// </summary>
        private const string COMMENT_RESTORE = "Restoring database ";

        /// <summary>
        /// Comment text for switch database to multi user state
        /// </summary>
        private const string COMMENT_SWITCH_TO_MULTI_USER = "Switching database to multi user state";

        /// <summary>
        /// Comment text for switch database to single user state
        /// </summary>
        private const string COMMENT_SWITCH_TO_SINGLE_USER = "Switching database to single user state";

        /// <summary>
        /// Project options
        /// </summary>
        protected readonly ProjectOptions m_options;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="options">Project options</param>
        internal BackupHelper(ProjectOptions options)
        {
            m_options = options;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Indicated if target database is a SQL 2005+ compatible
        /// </summary>
        internal bool IsSQL2005CompatibleTarget => true;

        /// <summary>
        /// Returns backup devices table name
        /// </summary>
        internal string SysdevicesTableName
        {
            // With IsSQL2005CompatibleTarget returning true this yields sys.backup_devices, which
            // GetDiskScript queries for an existing device of the same name.
            get
            {
                // For SQL 2005 and newer the table name is different
                if (IsSQL2005CompatibleTarget)
                    return "sys.backup_devices";

                return "master..sysdevices";
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get comment that is passed
        /// </summary>
        /// <param name="commentText">Comment text</param>
        /// <returns>Returns comment text</returns>
        public string GetComment(string commentText)
        {
            // Returns an empty string when ScriptComments is off, so callers can append the result
            // without checking.
            if (!m_options.ScriptComments)
                return string.Empty;

            StringBuilder result = new StringBuilder();
            // CRLF pairs are removed so the text stays on the one '--' line, e.g. "A\r\nB" gives
            // "-- AB"; a lone \n is not removed.
            result.AppendFormat("-- {0}\r\n", commentText.Replace("\r\n", string.Empty));

            return result.ToString();
        }

        /// <summary>
        /// Returns command and print comment sections
        /// </summary>
        /// <param name="text">Comment text</param>
        /// <returns>Command and print comment sections</returns>
        public string GetCommentAndPrint(string text)
        {
            // The comment comes before the Print; each half is empty on its own option, so the
            // result is empty, one line or two.
            return GetComment(text) + GetPrint(text);
        }

        /// <summary>
        /// Get print text that is passed
        /// </summary>
        /// <param name="printText">Print text</param>
        /// <returns>Returns print text</returns>
        public string GetPrint(string printText)
        {
            // Empty when ScriptPrint is off; otherwise the text goes through SqlHelper.SqlQuoted
            // and follows the Print keyword.
            if (!m_options.ScriptPrint)
                return string.Empty;

            StringBuilder result = new StringBuilder();
            result.AppendFormat("Print {0}\r\n", SqlHelper.SqlQuoted(printText));

            return result.ToString();
        }

        /// <summary>
        /// Create backup and restore section for generated script
        /// </summary>
        /// <param name="scriptBackup">Backup script</param>
        /// <param name="scriptRestore">Restore script</param>
        /// <returns></returns>
        internal bool BackupScript(out string scriptBackup, out string scriptRestore)
        {
            bool result = false;
            StringBuilder backup = new StringBuilder(string.Empty);
            StringBuilder restore = new StringBuilder(string.Empty);

            // With Backup off, both out strings are empty.
            if (m_options.Backup)
            {
                string dbName = m_options.PackDatabaseName;

                // Drops any #error_status left in the session and recreates it empty; a temp table
                // lives for the connection, so it survives the GO separators and is still there
                // when the restore text reads it.
                backup.Append(
                    "\r\nIF EXISTS(SELECT * FROM tempdb..sysobjects WHERE id=OBJECT_ID('tempdb..#error_status'))\r\nBEGIN\r\n\tDROP TABLE #error_status\r\nEND\r\nGO\r\nCREATE TABLE #error_status (has_error int)\r\nGO\r\n");

                // Kill and single-user sections precede the BACKUP; each is empty unless its
                // static flag is set.
                backup.Append(GetKillScript(dbName));

                backup.Append(GetSwitchToSingleUserScript(dbName));
                backup.Append(GetCommentAndPrint(COMMENT_BACKUP + dbName));

                string diskName = string.Empty;
                // diskName is produced here and reused by both BACKUP and RESTORE, so both sides
                // name the same device or file.
                backup.Append(GetDiskScript(dbName, out diskName));

                backup.AppendFormat("BACKUP DATABASE {0}\r\n", SqlHelper.SquareQuoted(dbName));
                // With a BackupPath, GetDiskScript has registered diskName as a dump device, so
                // the backup targets that logical name; without one it writes to diskName.bak, a
                // bare file name with no folder.
                if (m_options.BackupPath.Length > 0)
                {
                    backup.AppendFormat("\tTO {0}\r\n", diskName);
                }
                else
                {
                    backup.AppendFormat("\tTO DISK = '{0}.bak'\r\n", diskName);
                }

                backup.Append("GO\r\n\r\n");

                // If the BACKUP batch failed, NOEXEC ON makes the server compile but not execute
                // later batches in the session.
                backup.Append("IF @@ERROR <> 0\r\n\tSET NOEXEC ON\r\n");

                // USE master moves the session off the target database before RESTORE DATABASE
                // runs on it.
                restore.AppendFormat("USE master{0}{1}", "\r\n", "GO\r\n");

                // RESTORE runs only when #error_status holds a row; the table starts empty, so a
                // row must be inserted into it first.
                restore.Append("IF EXISTS(SELECT * FROM #error_status)\r\n");
                restore.Append("BEGIN\r\n");

                restore.Append(GetCommentAndPrint(COMMENT_RESTORE + SqlHelper.SquareQuoted(dbName)));

                restore.AppendFormat("\tRESTORE DATABASE {0}\r\n", SqlHelper.SquareQuoted(dbName));
                if (m_options.BackupPath.Length > 0)
                {
                    // Mirrors the backup branch so the restore reads the same device or .bak file.
                    restore.AppendFormat("\t\tFROM {0}\r\n", diskName);
                }
                else
                {
                    restore.AppendFormat("\t\tFROM DISK = '{0}.bak'\r\n", diskName);
                }

                restore.Append("END\r\n");
                restore.Append("GO\r\n");

                // The multi-user switch and the table drop sit outside the IF block, so they run
                // whether or not a restore happened.
                restore.Append(GetSwitchToMultiUserScript(dbName));

                restore.Append("DROP TABLE #error_status\r\n");
                restore.Append("GO\r\n");
            }

            scriptBackup = backup.ToString();
            scriptRestore = restore.ToString();

            return result;
        }

        /// <summary>
        /// Create disk script
        /// </summary>
        /// <param name="dbName">Database name</param>
        /// <param name="diskName">Disk name</param>
        /// <returns>Disk script</returns>
        private string GetDiskScript(string dbName, out string diskName)
        {
            StringBuilder result = new StringBuilder(string.Empty);
            StringBuilder resultName = new StringBuilder(string.Empty);
            // Local time to the millisecond makes names from repeated runs differ unless two fall
            // in the same millisecond; fields are not zero-padded, so month 3 is written as 3.
            DateTime dt = DateTime.Now;

            // InvariantCulture keeps the numbers in plain digits whatever the machine's culture.
            resultName.AppendFormat(
                CultureInfo.InvariantCulture,
                "TalnoTecBackup_{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}",
                dbName,
                dt.Year,
                dt.Month,
                dt.Day,
                dt.Hour,
                dt.Minute,
                dt.Second,
                dt.Millisecond);

            // Each listed character is removed from the whole name, database part included: a
            // database named Sales-2.Main gives Sales2Main. Underscores are not in the list, so
            // the separators stay; the double-quote entry only removes two quotes in a row.
            resultName.Replace("/", string.Empty);
            resultName.Replace("\\", string.Empty);
            resultName.Replace(".", string.Empty);
            resultName.Replace("<", string.Empty);
            resultName.Replace(">", string.Empty);
            resultName.Replace("&", string.Empty);
            resultName.Replace("#", string.Empty);
            resultName.Replace("@", string.Empty);
            resultName.Replace("!", string.Empty);
            resultName.Replace(",", string.Empty);
            resultName.Replace("$", string.Empty);
            resultName.Replace("%", string.Empty);
            resultName.Replace("^", string.Empty);
            resultName.Replace("*", string.Empty);
            resultName.Replace("+", string.Empty);
            resultName.Replace("?", string.Empty);
            resultName.Replace("|", string.Empty);
            resultName.Replace(":", string.Empty);
            resultName.Replace(";", string.Empty);
            resultName.Replace("'", string.Empty);
            resultName.Replace("\"\"", string.Empty);
            resultName.Replace("~", string.Empty);
            resultName.Replace(");", string.Empty);
            resultName.Replace("(", string.Empty);
            resultName.Replace(")", string.Empty);
            resultName.Replace("-", string.Empty);
            resultName.Replace(" ", string.Empty);

            diskName = resultName.ToString();

            // A device is registered only when BackupPath is set; otherwise this returns an empty
            // string and the caller uses diskName alone.
            if (m_options.BackupPath.Length > 0)
            {
                // An existing device of the same name is dropped with DELFILE, which also deletes
                // its file, so sp_addumpdevice does not clash with it.
                result.AppendFormat("IF (SELECT Count(*) FROM {0} WHERE name = '{1}') > 0\r\n", SysdevicesTableName, diskName);
                result.AppendFormat("BEGIN\r\n\tEXEC sp_dropdevice '{0}', 'DELFILE'\r\nEND\r\n", diskName);

                // Trailing backslashes are trimmed before one is added, so a folder given with or
                // without a final backslash yields folder\name.bak; single quotes are doubled for
                // the T-SQL literal.
                result.AppendFormat(
                    "EXEC sp_addumpdevice @devtype = 'disk', @logicalname = '{0}', @physicalname = '{1}\\{2}.bak'\r\n",
                    diskName,
                    m_options.BackupPath.TrimEnd("\\".ToCharArray()).Replace("'", "''"),
                    diskName);

                result.Append("\r\nGO\r\n\r\n");
            }

            return result.ToString();
        }

        /// <summary>
        /// Create kill script
        /// </summary>
        /// <param name="dbName">Database name</param>
        /// <returns>Kill script</returns>
        private string GetKillScript(string dbName)
        {
            if (!appendKillStatement)
                return string.Empty;

            StringBuilder result = new StringBuilder(string.Empty);

            //To change single user need to kill all active connections
            result.Append(GetCommentAndPrint(COMMENT_KILL_USERS));

            // The whole loop is one nvarchar literal run by sp_executesql, so every quote inside
            // it is doubled: N''KILL '' becomes N'KILL ' when executed.
            result.Append("EXEC sp_executesql N'\r\n");

            result.Append("DECLARE @spid smallint;\r\n");
            result.Append("DECLARE @sql_string nvarchar(100);\r\n");

            //Generate all commands to kill processes
            result.Append("DECLARE CRSPIDS CURSOR LOCAL FAST_FORWARD READ_ONLY FOR\r\n");
            // The cursor yields one KILL statement per sysprocesses row whose dbid matches the
            // named database.
            result.Append("\tSELECT N''KILL ''+CAST(p.spid AS varchar(10)) AS sql_string\r\n");
            result.Append("\t\tFROM sysprocesses p INNER JOIN sysdatabases d ON p.dbid = d.dbid\r\n");
            // Quotes in the name are quadrupled because it sits in a literal nested inside the
            // outer literal: Sal'es is written Sal''''es, the outer literal yields Sal''es, and
            // the inner query compares with Sal'es.
            result.AppendFormat("\t\tWHERE d.name = ''{0}'';\r\n", dbName.Replace("'", "''''"));
            result.Append("OPEN CRSPIDS\r\n");
            result.Append("FETCH CRSPIDS INTO @sql_string\r\n");

            result.Append("WHILE @@FETCH_STATUS=0\r\n");
            result.Append("BEGIN\r\n");

            // Each fetched KILL string is run as its own dynamic statement until the fetch status
            // is no longer 0.
            result.Append("\tEXEC sp_executesql @sql_string\r\n");
            result.Append("\tFETCH CRSPIDS INTO @sql_string\r\n");
            result.Append("END\r\n");
            result.Append("'\r\n");
            result.Append("\r\nGO\r\n\r\n");

            return result.ToString();
        }

        /// <summary>
        /// Create switch database to multi user script
        /// </summary>
        /// <param name="dbName">Database name</param>
        /// <returns>Switch database to multi user script</returns>
        private string GetSwitchToMultiUserScript(string dbName)
        {
            if (!appendSwitchToSingleUser)
                return string.Empty;

            StringBuilder result = new StringBuilder(string.Empty);

            result.Append(GetCommentAndPrint(COMMENT_SWITCH_TO_MULTI_USER));

            result.AppendFormat("ALTER DATABASE {0}\r\n", SqlHelper.SquareQuoted(dbName));
            result.Append("\tSET MULTI_USER\r\n");
            // ROLLBACK IMMEDIATE rolls back other sessions' open transactions instead of waiting
            // for them to finish.
            result.Append("\tWITH ROLLBACK IMMEDIATE\r\n");

            result.Append("\r\nGO\r\n\r\n");

            return result.ToString();
        }

        /// <summary>
        /// Create switch database to single user script
        /// </summary>
        /// <param name="dbName">Database name</param>
        /// <returns>Switch database to single user script</returns>
        private static string GetSwitchToSingleUserScript(string dbName)
        {
            // This method is static, and so is the flag it reads; unlike the multi-user
            // counterpart it emits no comment or Print line.
            if (!appendSwitchToSingleUser)
                return string.Empty;

            StringBuilder result = new StringBuilder(string.Empty);

            result.AppendFormat("ALTER DATABASE {0}\r\n", SqlHelper.SquareQuoted(dbName));
            result.Append("\tSET SINGLE_USER\r\n");
            result.Append("\tWITH ROLLBACK IMMEDIATE\r\n");

            result.Append("\r\nGO\r\n\r\n");

            return result.ToString();
        }

        #endregion
    }
}
