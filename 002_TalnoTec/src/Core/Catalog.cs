/*
 * Builds a database deployment script from a project's object catalog and optionally runs it or
 * wraps it in a .NET solution. Init sets up the scripting engine and clears state. Reload then
 * picks and loads a datasource. ParseDatabase writes every scripted object to a temporary file and
 * parses those files, and UpdatingDependenciesList turns the parse results into
 * ReferencedByObjects links between catalog objects. Script writes the ordered T-SQL file and
 * records it in ScriptFileName, which ExecuteFullScript later runs against a server. The Scripting
 * instance, the Objects list and the Loaded/Parsed flags are shared by all these steps, so Init
 * must come first.
 */
using SelsaRen.Common.Db;
using SelsaRen.Common.Dependency;
using SelsaRen.Common.Updater.Logging;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Build.Console;
using SelsaRen.Build.Core.Datasources;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Core.Package;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI;
using SelsaRen.Build.UI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SelsaRen.Build.Core
{
    internal partial class Catalog
    {
        /// <summary>
        /// Created fresh by each ParseDatabase call; UpdatingDependenciesList returns early while
        /// it is null.
        /// </summary>
        private SelsaRen.Common.Dependency.ServerParser m_parser;
        /// <summary>
        /// Chosen by Reload from the project's source type and freed before it is replaced; its
        /// Errors list backs ParsingErrors.
        /// </summary>
        private Datasource m_dataSource;
        /// <summary>
        /// Only handed on to the source-control datasource; stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private Form m_parentForm;
        /// <summary>
        /// Folder for the numbered per-object scripts written by ParseDatabase; ExecuteFullScript
        /// deletes it recursively when it finishes.
        /// </summary>
        private string m_path;
        /// <summary>
        /// Set when Script emits the statement that disables the source-control DDL trigger, so
        /// that the same script ends with the matching enable statement.
        /// </summary>
        private bool m_scDdl;
        /// <summary>
        /// Lets the console "Compatibility level changed" line print only once per Catalog
        /// instance, although ApplyScripterOptions runs on every Reload and Script.
        /// </summary>
        private bool m_showMessage = true;

        /// <summary>
        /// Format string that takes a database name whose single quotes the caller has already
        /// doubled; the scalar result is the text 'true' or 'false', which ExecuteFullScript
        /// compares as a string.
        /// </summary>
        internal const string DB_EXISTS_STATEMENT = "if exists (SELECT * FROM master.sys.databases WHERE name = '{0}') SELECT 'true' ELSE SELECT 'false'";
        /// <summary>
        /// Init replaces this with a new empty list; SetCheckedState, Script and
        /// UpdatingDependenciesList all read it.
        /// </summary>
        internal List<CatalogObject> Objects { get; private set; } = new List<CatalogObject>();

        /// <summary>
        /// Replaced in the finally block of ExecuteFullScript with a copy of the connection's
        /// messages, so it reflects the latest run even when that run failed.
        /// </summary>
        internal List<BaseServerMessage> SqlServerMessages { get; private set; } = new List<BaseServerMessage>();

        /// <summary>
        /// No parent form is kept, so a source-control datasource created later receives null for
        /// it.
        /// </summary>
        internal Catalog()
        {
            Summaries = new SummaryCollection();
            m_path = BuildProject.TemporaryPath + @"\ExecTemp\";
        }

        internal Catalog(Form parentForm)
        {
            m_parentForm = parentForm;
            Summaries = new SummaryCollection();
            m_path = BuildProject.TemporaryPath + @"\ExecTemp\";
        }

        /// <summary>
        /// Static, so a single value is shared by every Catalog instance.
        /// </summary>
        internal static bool IsExecutionCanceled { get; set; }

        /// <summary>
        /// Reload sets this to true after a datasource loads; PackageScripts projects are marked
        /// loaded without any datasource.
        /// </summary>
        internal bool Loaded { get; set; }

        /// <summary>
        /// ParseDatabase sets this to true and Reload resets it to false after a new load, which
        /// makes the parameterless InvestigateDependencies parse again.
        /// </summary>
        internal bool Parsed { get; set; }

        /// <summary>
        /// Gets the errors of parsing the source
        /// </summary>
        internal List<string> ParsingErrors => m_dataSource?.Errors ?? new List<string>();

        internal BuildProject Project { get; private set; }

        /// <summary>
        /// Set only after Script has finished writing and closed the file; ExecuteFullScript runs
        /// whatever file this names.
        /// </summary>
        internal string ScriptFileName { get; private set; }

        internal SelsaRen.Common.Scripting.Scripting Scripting { get; private set; }

        /// <summary>
        /// Script clears this collection and hands it to the format provider, so it only holds the
        /// summaries of the last script written.
        /// </summary>
        internal SummaryCollection Summaries { get; }

        /// <summary>
        /// Resets the catalog for a project: a new scripting engine, an empty object list and both
        /// flags false. It always returns true, and it must be called before Reload or Script,
        /// since both use Project and Scripting.
        /// </summary>
        public bool Init(BuildProject project)
        {
            Project = project;
            Scripting = new SelsaRen.Common.Scripting.Scripting();
            Objects = new List<CatalogObject>();
            Loaded = Parsed = false;
            return true;
        }

        /// <summary>
        /// Set as the parser's OnParseError callback in ParseDatabase, so that errors the parser
        /// reports are written to the log.
        /// </summary>
        public static void ParseErrorHandler(Exception exception)
        {
            Logger.Exception(exception);
        }

        /// <summary>
        /// Applies the saved checked list. When the list has entries, every object is unchecked
        /// first, and then each entry checks the first object whose TypeText and QualifiedName both
        /// match; entries with no match are ignored. An empty saved list leaves the current check
        /// states as they are.
        /// </summary>
        public void SetCheckedState()
        {
            if (ProjectOptions.Instance.ChckedObjects.Count != 0)
            {
                Objects.ForEach(x => x.Checked = false);
            }

            foreach (var item in ProjectOptions.Instance.ChckedObjects)
            {
                var obj = Objects.Where(x => x.TypeText == item.Type && x.QualifiedName == item.Name).FirstOrDefault();

                if (obj != null)
                {
                    obj.Checked = true;
                }
            }
        }

        /// <summary>
        /// Raises OnUpdateSteps only when it has a subscriber; ExecuteFullScript reports step 2
        /// before inserting static data.
        /// </summary>
        public void UpdateSteps(int step)
        {
            OnUpdateSteps?.Invoke(step);
        }

        /// <summary>
        /// Full build: reloads the source, parses it and links dependencies without writing the
        /// temporary dependency script (false), then writes the final script once, with optional
        /// scripts included, to a target chosen by the output type. Solution and executable outputs
        /// are built from that script.
        /// </summary>
        internal void Build()
        {
            Reload();
            InvestigateDependencies(false);

            switch (Project.Options.OutputType)
            {
                case OutputType.TSQL:
                    // Opening in the editor sends the script to the temporary file; otherwise it
                    // goes straight to the configured output path.
                    string file = Project.Options.OpenInEditor ? BuildProject.TemporaryScriptFile : Project.Options.OutputFilePath;
                    Script(file, true);
                    break;

                case OutputType.Database:
                    // The script only lands at the output path when a saved copy was requested;
                    // otherwise it stays in the temporary file that execution reads through
                    // ScriptFileName.
                    string path = Project.Options.OutputSaveScriptCopy ? Project.Options.OutputFilePath : BuildProject.TemporaryScriptFile;
                    Script(path, true);
                    break;

                case OutputType.CSProject:
                    string tempScriptFile = BuildProject.TemporaryScriptFile;
                    Script(tempScriptFile, true);
                    // Example: a database named Sales gives "<default working dir>\Sales.sln"; the
                    // solution is named "Sales" and saved in that directory as a project.
                    Project.Options.NetName = Path.Combine(BuildProject.GetDefaultWorkingDirectory(), Project.Options.PackDatabaseName + ".sln");
                    var solution = new Solution(Path.GetFileNameWithoutExtension(Project.Options.NetName), tempScriptFile, true, this);
                    solution.Path = Path.GetDirectoryName(Project.Options.NetName);
                    solution.IsProject = true;
                    solution.Save();
                    break;

                default:
                    string fileName = BuildProject.TemporaryScriptFile;
                    Script(fileName, true);
                    // The same naming as the solution case but with an .exe file name, and
                    // IsProject false makes Save produce a non-project assembly, which is then
                    // compiled.
                    Project.Options.NetExeName = Path.Combine(BuildProject.GetDefaultWorkingDirectory(), Project.Options.PackDatabaseName + ".exe");
                    var assembly = new Solution(Path.GetFileNameWithoutExtension(Project.Options.NetExeName), fileName, true, this);
                    assembly.Path = Path.GetDirectoryName(Project.Options.NetExeName);
                    assembly.IsProject = false;
                    assembly.Save();
                    // Any exception from compiling is swallowed, so Build returns normally after
                    // the solution has been saved.
                    try
                    {
                        assembly.Compile(true);
                    }
                    catch
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs the file named by ScriptFileName, so Script must have run first. The source-control
        /// DDL trigger is disabled at server and database scope before the run and enabled again in
        /// the finally block. Exceptions are logged and not rethrown, so callers learn the outcome
        /// from SqlServerMessages and the log.
        /// </summary>
        internal void ExecuteFullScript(MsSQLConnectionInfo dbi)
        {
            var con = new MsSQLConnection(dbi);
            // The pooling setting is copied onto the connection's own DatabaseInfo.
            con.DatabaseInfo.Pooling = dbi.Pooling;

            try
            {
                con.Connect();
                // Disables the trigger so the script's DDL does not fire it; the IF exists test
                // makes each statement do nothing when the trigger is absent.
                con.Execute("IF exists(SELECT * FROM sys.server_triggers WHERE name = 'SelsaRen_SourceControl_DDLTrigger') DISABLE TRIGGER[SelsaRen_SourceControl_DDLTrigger] ON ALL SERVER");
                con.Execute("IF exists(SELECT * FROM sys.triggers WHERE name = 'SelsaRen_SourceControl_DDLTrigger') DISABLE TRIGGER[SelsaRen_SourceControl_DDLTrigger] ON DATABASE");
                
                // On Azure the database is created first when needed. The connection is then
                // closed and reopened with DatabaseName set to the target, and the script runs
                // over that new connection.
                if (con.IsSQLAzure)
                {
                    object db;

                    if (Project.ProjectType != ProjectType.UpdateDatabase)
                    {
                        // A null database name becomes empty. Closing brackets are doubled for
                        // bracket quoting, so "a]b" becomes [a]]b].
                        string databaseName = Project.Options.PackDatabaseName ?? string.Empty;
                        string query = "CREATE DATABASE [" + databaseName.Replace("]", "]]") + "]";
                        con.ExecuteScalar(query);

                        // Single quotes are doubled because the name sits inside a string literal
                        // in DB_EXISTS_STATEMENT.
                        var queryString = string.Format(DB_EXISTS_STATEMENT, databaseName.Replace("'", "''"));
                        db = con.ExecuteScalar(queryString);
                    }
                    else
                    {
                        // Update projects target a database that must already exist, so the
                        // existence check is skipped.
                        db = "true";
                    }

                    // When the database is not found nothing is executed and no error is raised
                    // here.
                    if (db.ToString() == "true")
                    {
                        con.CloseConnection();
                        con.DatabaseInfo.DatabaseName = Project.Options.PackDatabaseName;
                        con.Connect();
                        con.ExecuteScriptFile(ScriptFileName, false);
                    }
                }
                else
                {
                    // The script runs on the first connection as it is; static data is inserted
                    // only from the GUI and only when the project includes it.
                    con.ExecuteScriptFile(ScriptFileName, false);

                    if (!BuildProcessor.IsConsole && MainForm.Instance.Project.Options.IncludeStaticData)
                    {
                        UpdateSteps(2);
                        BuildHelper.InsertStaticData();
                    }
                }
            }
            catch (Exception exc)
            {
                // The error is logged and not rethrown, so the finally block still re-enables the
                // trigger, saves the messages and deletes the temporary folder.
                Logger.Exception(exc);
            }
            finally
            {
                con.Execute("IF exists(SELECT * FROM sys.server_triggers WHERE name = 'SelsaRen_SourceControl_DDLTrigger') ENABLE TRIGGER[SelsaRen_SourceControl_DDLTrigger] ON ALL SERVER");
                con.Execute("IF exists(SELECT * FROM sys.triggers WHERE name = 'SelsaRen_SourceControl_DDLTrigger') ENABLE TRIGGER[SelsaRen_SourceControl_DDLTrigger] ON DATABASE");
                // Copies the messages before the connection is closed.
                SqlServerMessages = new List<BaseServerMessage>(con.SQLServerMessages);

                if (con.Connected)
                {
                    con.CloseConnection();
                }
                con.ProgressChanged -= ProgressChanged;

                // Removes the folder of per-object parse files created by ParseDatabase, with
                // everything inside it.
                if (Directory.Exists(m_path))
                {
                    Directory.Delete(m_path, true);
                }
            }
        }

        /// <summary>
        /// Parses and writes the temporary dependency script only when no parse has happened since
        /// the last load; otherwise it does nothing.
        /// </summary>
        internal void InvestigateDependencies()
        {
            if (!Parsed)
            {
                InvestigateDependencies(true);
            }
        }

        /// <summary>
        /// Always parses again before linking dependencies; the temporary script written here
        /// leaves out the optional scripts.
        /// </summary>
        internal void InvestigateDependencies(bool doScript)
        {
            ParseDatabase();
            UpdatingDependenciesList();
            if (doScript)
            {
                Script(BuildProject.TemporaryScriptFile, false);
            }
        }

        /// <summary>
        /// Links dependencies against the previous parse. If there has been no parse,
        /// UpdatingDependenciesList returns early but the temporary script is still written.
        /// </summary>
        internal void InvestigateDependenciesWithOutParse()
        {
            UpdatingDependenciesList();
            Script(BuildProject.TemporaryScriptFile, false);
        }

        internal event DelegateOnStageStart OnStageStart;

        internal event DelegateOnUpdateProgress OnUpdateProgress;

        /// <summary>
        /// Raised by the two-argument UpdateProgress overload, which carries a percentage.
        /// </summary>
        internal event DelegateOnUpdateProgress2 OnUpdateProgress2;

        internal event DelegateOnUpdateSteps OnUpdateSteps;

        /// <summary>
        /// Returns false only when Init has not run, since Scripting is then null. It frees the old
        /// datasource and applies the scripter options before the new source loads. If no case
        /// matches and no datasource was ever created, it returns true without loading or changing
        /// the flags. Project types other than build, update and PackageScripts leave the flags
        /// unchanged.
        /// </summary>
        internal bool Reload()
        {
            if (Scripting is null)
            {
                return false;
            }

            m_dataSource?.Free();

            ApplyScripterOptions();

            if (Project.ProjectType == ProjectType.BuildDatabase || Project.ProjectType == ProjectType.UpdateDatabase)
            {
                switch (Project.Options.SourceType)
                {
                    case DataSourceType.ScriptsFolder:
                        m_dataSource = new ScriptFolderDatasource(Project.Options.ScriptFolderPath, this);
                        break;

                    case DataSourceType.ScriptFile:
                        m_dataSource = new ScriptFileDatasource(Project.Options.SourcePath, this);
                        break;

                    case DataSourceType.Snapshot:
                        m_dataSource = new SnapshotDatasource(Project.Options.SnapshotPath, this);
                        break;

                    case DataSourceType.SourceControl:
                        m_dataSource = new SourceControlDatasource(Project.Options.SourceControlConnection, this, m_parentForm);
                        break;
                }

                if (m_dataSource == null)
                {
                    return true;
                }

                m_dataSource.Load();
                Loaded = true;
                Parsed = false;
            }
            else if (Project.ProjectType == ProjectType.PackageScripts)
            {
                // Package projects have no datasource to parse, so they are marked parsed here and
                // the parameterless InvestigateDependencies will not parse them.
                Loaded = true;
                Parsed = true;
            }

            return true;
        }

        /// <summary>
        /// Writes the complete T-SQL file. It writes a header and a database preamble, then the
        /// objects that must stay outside the transaction, then a transactional section with drops
        /// in reverse order, creates in order and foreign keys at the end. After that come the
        /// backup epilogue, the optional scripts and the trigger re-enable. ScriptFileName is
        /// updated only after all of this succeeds.
        /// </summary>
        internal void Script(string fileName, bool writeOptionalScripts)
        {
            Summaries.Clear();

            Scripting.Description.Name = Project.Options.PackDatabaseName;

            Scripting.FormatProvider.Summaries = Summaries;
            Scripting.FormatProvider.Options.AddOwnerCommentForParser = false;
            Scripting.FormatProvider.Options.ScriptAssemblyFiles = true;
            Scripting.FormatProvider.Options.IgnoreLoadingErrors = true;
            Scripting.FormatProvider.Options.IncludeError = false;

            // Applied again here because the project options may have changed since Reload.
            ApplyScripterOptions();

            InvestigateObjectsOrder();

            // Sorts a copy so that Objects keeps its own order; the sort is ascending by
            // SqlObject.Order, and List.Sort is not stable, so objects with equal Order may swap.
            var orderedObjects = new List<CatalogObject>(Objects);
            orderedObjects.Sort(CompareByOrder);

            // A bare file name has no directory part: the empty-name check then throws
            // InvalidOperationException out of Script. An IOException while creating the folder is
            // ignored and left for the StreamWriter to surface.
            string directory = Path.GetDirectoryName(fileName);

            if (!Directory.Exists(directory))
            {
                try
                {
                    if (string.IsNullOrEmpty(directory))
                    {
                        throw new InvalidOperationException();
                    }
                    Directory.CreateDirectory(directory);
                }
                catch (IOException)
                {
                }
            }
            // Overwrites any existing file (append false) and writes UTF-8.
            using (var tw = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                // Holds the closing part of the backup script; it stays empty except for update
                // projects, and it is written after the transactional section.
                string after = string.Empty;

                tw.Write(SqlHelper.TSQLScriptHeader(Project.Options));

                // Solution and executable outputs get no create, backup or USE preamble.
                if (Project.Options.OutputType != OutputType.CSProject && Project.Options.OutputType != OutputType.NETExecutable)
                {
                    if (Project.ProjectType == ProjectType.UpdateDatabase)
                    {
                        // The backup helper produces text for both before and after the object
                        // scripts; only a non-empty "before" part is written here.
                        var helper = new BackupHelper(Project.Options);
                        helper.BackupScript(out var before, out after);
                        if (before.Length > 0)
                        {
                            tw.Write(before);
                        }
                    }
                    else
                    {
                        if (Project.Options.PackDatabaseCompatibility != Enums.DatabaseCompatibilityLevel.AzureSQLDatabase)
                        {
                            SqlHelper.WriteCreateDatabase(tw, this);
                        }
                        else
                        {
                            SqlHelper.WriteCreateDatabaseForAzure(tw, this);
                        }
                    }

                    bool isAzure = Project.Options.PackDatabaseCompatibility == Enums.DatabaseCompatibilityLevel.AzureSQLDatabase;
                    if (Project.Options.ScriptFileGroups && !isAzure)
                    {
                        tw.WriteLine();
                        SqlHelper.WriteAddFiles(tw, this);
                    }

                    // For update projects the collation is also changed, unless it is the literal
                    // placeholder "{server default}". Each statement is ended with GO.
                    if (Project.Options.ScriptUse)
                    {
                        tw.WriteLine();
                        tw.WriteLine("USE [{0}]", Project.Options.PackDatabaseName);

                        if (Project.ProjectType == ProjectType.UpdateDatabase && Project.Options.PackCollate != "{server default}")
                        {
                            tw.WriteLine("GO");
                            tw.WriteLine("ALTER DATABASE [{0}] COLLATE {1}", Project.Options.PackDatabaseName, Project.Options.PackCollate);
                        }
                        tw.WriteLine("GO");
                    }
                }

                if (Project.Options.PackDatabaseCompatibility != Enums.DatabaseCompatibilityLevel.AzureSQLDatabase)
                {
                    // Extended properties are never written for Azure; the last argument is true
                    // for solution and executable outputs.
                    SqlHelper.WriteExtendedProperties(tw, this, (Project.Options.OutputType == OutputType.CSProject || Project.Options.OutputType == OutputType.NETExecutable));
                }

                // IncludeError is saved, held false while the out-of-transaction objects are
                // written, and restored afterwards.
                bool old = Scripting.FormatProvider.Options.IncludeError;
                Scripting.FormatProvider.Options.IncludeError = false;

                // Counts included objects that belong inside the transaction; when transactions
                // are on and this stays 0, the whole transactional section is skipped.
                int cumulative = 0;

                // With transactions on, objects that must be outside it are dropped before
                // anything else, in reverse order so later-ordered objects go first. Users and
                // anything named guest are never dropped, and each drop is guarded by its
                // existence test.
                if (Project.Options.ScriptDrops && Project.Options.IncludeTransaction)
                {
                    for (int i = orderedObjects.Count - 1; i >= 0; i--)
                    {
                        var co = orderedObjects[i];
                        if (co.IncludedInScript && co.MustBeScriptedOutsideTransaction && co.SqlObject.ObjectClass != SqlObjClass.User && !co.Name.Equals("guest"))
                        {
                            tw.Write("IF ({0})\r\n", co.SqlObject.ExistsStatement);
                            co.SqlObject.ScriptDrop(tw);
                        }
                    }
                }

                // Makes sure sp_fulltext_database 'enable' is written at most once per script,
                // just before the first full-text catalog, and only when the server version is 80.
                bool fulltextSwitchedOn = false;
                // Example: transactions on and three included objects, one of which must stay
                // outside: that one is created here and cumulative ends at 2. With transactions
                // off, outside-only objects are neither created nor counted here and are created
                // in the transactional loop instead.
                foreach (var co in orderedObjects)
                {
                    if (co.IncludedInScript)
                    {
                        if (co.MustBeScriptedOutsideTransaction)
                        {
                            if (Project.Options.IncludeTransaction)
                            {
                                if (co.SqlObject.ObjectClass == SqlObjClass.FullTextCatalog && !fulltextSwitchedOn && Scripting.Description.ServerVersion == 80)
                                {
                                    tw.WriteLine("EXEC sp_fulltext_database 'enable'");
                                    tw.WriteLine("GO");
                                    fulltextSwitchedOn = true;
                                }
                                co.ScriptCreate(tw);
                            }
                        }
                        else
                        {
                            cumulative++;
                        }
                    }
                }

                Scripting.FormatProvider.Options.IncludeError = old;

                // Example: transactions on and every included object outside-only gives cumulative
                // 0, so no drops, creates or foreign keys are written in this section.
                if (!Project.Options.IncludeTransaction || cumulative > 0)
                {
                    // With transactions on, full-text indexes are left out of table scripts and
                    // written separately below; foreign keys are held back so they can be added
                    // after every table exists.
                    Scripting.FormatProvider.Options.DontScriptFulltextIndexesInsideTable = Project.Options.IncludeTransaction;
                    Scripting.FormatProvider.Options.IgnoreForeignKeys = true;

                    SqlHelper.WriteTransactionStart(tw, this.Project.Options);

                    // Drops run in reverse order. Tables and views are wrapped in IF exists ...
                    // BEGIN ... END, with the blank delimiter switched on just for that drop;
                    // other objects get an IF guard unless they are system objects. Only a user
                    // named guest is skipped.
                    if (Project.Options.ScriptDrops)
                    {
                        for (int i = orderedObjects.Count - 1; i >= 0; i--)
                        {
                            var co = orderedObjects[i];
                            if (co.IncludedInScript)
                            {
                                if (!Project.Options.IncludeTransaction || !co.MustBeScriptedOutsideTransaction)
                                {
                                    if (co.SqlObject.ObjectClass != SqlObjClass.User || !co.SqlObject.Name.Equals("guest"))
                                    {
                                        if (co.SqlObject.ObjectClass == SqlObjClass.Table || co.SqlObject.ObjectClass == SqlObjClass.View)
                                        {
                                            tw.Write("IF ({0})\r\n", co.SqlObject.ExistsStatement);
                                            co.SqlObject.Formater.Options.UseBlankDelimiter = true;
                                            tw.Write("BEGIN\r\n");
                                            co.SqlObject.ScriptDrop(tw);
                                            tw.Write("END\r\n");
                                            co.SqlObject.Formater.Options.UseBlankDelimiter = false;
                                        }
                                        else
                                        {
                                            if (!co.SqlObject.IsSystemObject)
                                            {
                                                tw.Write("IF ({0})\r\n", co.SqlObject.ExistsStatement);
                                            }

                                            co.SqlObject.ScriptDrop(tw);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Create pass in ascending order. It skips outside-only objects when
                    // transactions are on, file groups when they are not scripted, and the users
                    // guest and dbo.
                    foreach (var co in orderedObjects)
                    {
                        if (co.IncludedInScript)
                        {
                            if (Project.Options.IncludeTransaction && co.MustBeScriptedOutsideTransaction)
                            {
                                continue;
                            }
                            if (co.SqlObject.ObjectClassName == "File Group" && !Project.Options.ScriptFileGroups)
                            {
                                continue;
                            }
                            if (co.ObjClass == SqlObjClass.User && (co.SqlObject.Name.Equals("guest") || co.Name.Equals("dbo")))
                            {
                                continue;
                            }
                            if (co.SqlObject.ObjectClass == SqlObjClass.FullTextCatalog && !fulltextSwitchedOn && Scripting.Description.ServerVersion == 80)
                            {
                                tw.WriteLine("EXEC sp_fulltext_database 'enable'");
                                tw.WriteLine("GO");
                                fulltextSwitchedOn = true;
                            }
                            // Users are created only when they do not exist yet, wrapped in IF NOT
                            // ... BEGIN ... END and followed by GO.
                            if (co.SqlObject.ObjectClass == SqlObjClass.User)
                            {
                                tw.Write("IF NOT ({0})\r\n", co.SqlObject.ExistsStatement);
                                co.SqlObject.Formater.Options.UseBlankDelimiter = true;
                                tw.Write("BEGIN\r\n");
                                co.SqlObject.ScriptCreate(tw);
                                tw.Write("END\r\n");
                                tw.WriteLine("GO");
                                co.SqlObject.Formater.Options.UseBlankDelimiter = false;
                            }
                            else if (Project.ProjectType == ProjectType.UpdateDatabase)
                            {
                                // Update scripts never include server DDL triggers. Objects of any
                                // class named dbo, sys, guest or INFORMATION_SCHEMA are skipped.
                                // The rest are scripted for update with existence checks, and
                                // these formatter settings are left in place on the object.
                                if (co.SqlObject.ObjectClass == SqlObjClass.ServerDdlTrigger)
                                {
                                    continue;
                                }
                                if (!co.SqlObject.Name.Equals("dbo") && !co.SqlObject.Name.Equals("sys") && !co.SqlObject.Name.Equals("guest") && !co.SqlObject.Name.Equals("INFORMATION_SCHEMA"))
                                {
                                    co.SqlObject.Formater.Options.ScriptType = ObjectScriptType.ScriptForUpdate;
                                    co.SqlObject.Formater.Options.CheckForExistence = true;
                                    co.SqlObject.ScriptCreate(tw);
                                }
                            }
                            else
                            {
                                bool done = false;

                                // Tables first try the data-compression rewrite; when it returns
                                // false the table is scripted normally.
                                if (co.ObjClass == SqlObjClass.Table)
                                {
                                    done = ScriptNonPartitionedDataCompressedTable(co, tw);
                                }

                                if (!done)
                                {
                                    co.SqlObject.ScriptCreate(tw);
                                }
                            }

                            // Matches class names containing both "File" and "Group"; non-default
                            // file groups also get an ALTER DATABASE ... ADD FILEGROUP line after
                            // being created.
                            if (co.SqlObject.ObjectClassName.Contains("File") && co.SqlObject.ObjectClassName.Contains("Group"))
                            {
                                if (co.SqlObject is SqlFileGroup sqlFileGroup)
                                {
                                    if (!sqlFileGroup.IsDefault)
                                    {
                                        tw.WriteLine("ALTER DATABASE {0} ADD FILEGROUP {1}", sqlFileGroup.Db.Name, sqlFileGroup.Name);
                                    }
                                }
                            }

                            bool finished = false;
                            // An object that others reference ends the current transaction and
                            // starts a new one, so it is committed before the objects that
                            // reference it are created.
                            if (co.ReferencedByObjects.Count > 0)
                            {
                                SqlHelper.WriteTransactionEnd(tw, this.Project.Options);
                                SqlHelper.WriteTransactionStart(tw, this.Project.Options);
                                finished = true;
                            }

                            // The source-control trigger is disabled as soon as it has been
                            // created, and m_scDdl makes the end of the script enable it again.
                            if (co.SqlObject.ObjectClass == SqlObjClass.DatabaseDdlTrigger && co.SqlObject.Name == "SelsaRen_SourceControl_DDLTrigger")
                            {
                                tw.WriteLine("IF exists(SELECT * FROM sys.triggers WHERE name = 'SelsaRen_SourceControl_DDLTrigger') DISABLE TRIGGER[SelsaRen_SourceControl_DDLTrigger] ON DATABASE");
                                tw.WriteLine("GO");
                                m_scDdl = true;
                            }

                            if (co.SqlObject.ObjectClass == SqlObjClass.Table)
                            {
                                if (co.SqlObject is SqlTable table)
                                {
                                    // With transactions on, a table's full-text index is written
                                    // outside the transaction by ending and restarting it around
                                    // the index. When the transaction was already restarted just
                                    // above, no extra end and start are written and the index
                                    // follows that restart.
                                    if (table.FulltextIndex != null && Project.Options.IncludeTransaction)
                                    {
                                        if (!finished)
                                        {
                                            SqlHelper.WriteTransactionEnd(tw, Project.Options);
                                        }

                                        table.FulltextIndex.ScriptCreate(tw);

                                        if (!finished)
                                        {
                                            SqlHelper.WriteTransactionStart(tw, Project.Options);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    Scripting.FormatProvider.Options.IgnoreForeignKeys = false;

                    // Second pass for non-update projects: ScriptCreate with out parameters
                    // returns the table text (discarded) and its foreign keys, which are written
                    // only when non-empty, after every table has been created.
                    if (Project.ProjectType != ProjectType.UpdateDatabase)
                    {
                        foreach (var co in orderedObjects)
                        {
                            if (co.IncludedInScript)
                            {
                                if (co.SqlObject is SqlTable table)
                                {
                                    table.ScriptCreate(out _, out string foreignKeys);
                                    if (!string.IsNullOrEmpty(foreignKeys))
                                    {
                                        tw.WriteLine(foreignKeys);
                                    }
                                }
                            }
                        }
                    }

                    SqlHelper.WriteTransactionEnd(tw, Project.Options);
                }

                // Backup epilogue for update projects, written after the transaction has ended.
                if (after.Length > 0)
                {
                    tw.Write(after);
                }

                // Each optional script file is copied verbatim and followed by a newline; Build
                // passes true, while the temporary dependency scripts pass false.
                if (writeOptionalScripts)
                {
                    foreach (var script in Project.Options.OptionalScripts)
                    {
                        WriteFromFile(tw, script);
                        tw.WriteLine();
                    }
                }

                if (m_scDdl)
                {
                    tw.WriteLine("IF exists(SELECT * FROM sys.triggers WHERE name = 'SelsaRen_SourceControl_DDLTrigger') ENABLE TRIGGER[SelsaRen_SourceControl_DDLTrigger] ON DATABASE");
                    tw.WriteLine("GO");
                }
                // Resets the options changed for the transactional section so that later scripting
                // starts from the defaults.
                Scripting.FormatProvider.Options.DontScriptFulltextIndexesInsideTable = false;
                Scripting.FormatProvider.Options.IgnoreForeignKeys = false;
            }

            // Left unchanged if writing fails, so ExecuteFullScript would still run the previous
            // file.
            ScriptFileName = fileName;
        }

        internal void StageStart(ProgressStage stage, long countItems)
        {
            OnStageStart?.Invoke(stage, countItems);
        }

        internal void UpdateProgress(string text)
        {
            OnUpdateProgress?.Invoke(text);
        }

        internal void UpdateProgress(string text, int percent)
        {
            OnUpdateProgress2?.Invoke(text, percent);
        }

        /// <summary>
        /// Maps project flags onto the formatter's ignore options, inverting each one.
        /// Compatibility comes from the project except in console runs without an explicit
        /// compatibility switch or project file. There the server version is read, mapped by
        /// GetCompatibility and stored back into the project options. When the returned version is
        /// empty the project's current level is kept.
        /// </summary>
        private void ApplyScripterOptions()
        {
            this.Scripting.FormatProvider.Options.IgnoreANSIOptions = !this.Project.Options.ScriptAnsi;
            this.Scripting.FormatProvider.Options.IgnoreCollations = !this.Project.Options.ScriptCollations;
            // A single ScriptNames flag controls whether both index names and constraint names are
            // ignored.
            Scripting.FormatProvider.Options.IgnoreIndexesName = Scripting.FormatProvider.Options.IgnoreConstraintNames = !Project.Options.ScriptNames;
            this.Scripting.FormatProvider.Options.IgnorePermissions = !this.Project.Options.ScriptPermissions;
            this.Scripting.FormatProvider.Options.IgnoreExtendedProperties = !this.Project.Options.ScriptExtendedProperties;
            this.Scripting.FormatProvider.Options.IgnoreFileGroups = !this.Project.Options.ScriptFileGroups;
            Scripting.FormatProvider.Options.IncludeTriggers = Project.Options.ScriptTriggers;

            if (BuildProcessor.IsConsole)
            {
                if (!BuildProcessor.Instance.Switches.CompatibilityLevel.IsApplied && !BuildProcessor.Instance.Switches.IsProjectFile)
                {
                    var compatibility = Project.Options.PackDatabaseCompatibility;

                    try
                    {
                        string version = MainForm.Instance.GetServerVersion();
                        if (!string.IsNullOrEmpty(version))
                        {
                            Project.Options.PackDatabaseCompatibility = GetCompatibility(version);
                        }
                        this.Scripting.FormatProvider.Options.ScriptCompatibility = Project.Options.PackDatabaseCompatibility.ToNativeLevel();
                        if (m_showMessage)
                        {
                            BuildProcessor.Instance.WriteVerboseLine("Compatibility level changed to " + Project.Options.PackDatabaseCompatibility.ToString());
                            m_showMessage = false;
                        }
                    }
                    catch
                    {
                        this.Scripting.FormatProvider.Options.ScriptCompatibility = compatibility.ToNativeLevel();
                    }
                }
                else
                {
                    this.Scripting.FormatProvider.Options.ScriptCompatibility = Project.Options.PackDatabaseCompatibility.ToNativeLevel();
                }
            }
            else
            {
                this.Scripting.FormatProvider.Options.ScriptCompatibility = Project.Options.PackDatabaseCompatibility.ToNativeLevel();
            }
        }

        /// <summary>
        /// Sort comparison: nulls first, then ascending by SqlObject.Order. The values are compared
        /// instead of subtracted, so long orders cannot overflow the int result. Example: orders 5
        /// and 2 give 1, so the object with order 2 sorts first.
        /// </summary>
        private static int CompareByOrder(CatalogObject x, CatalogObject y)
        {
            if (x is null)
            {
                return y is null ? 0 : -1;
            }

            if (y is null)
            {
                return 1;
            }
            long xo = x.SqlObject.Order;
            long yo = y.SqlObject.Order;

            if (xo != yo)
            {
                return xo > yo ? 1 : -1;
            }

            return 0;
        }

        private void FixWrongPartitionSchemaOrder(OrderItemSet result)
        {
            // The schemes are copied to a separate list first because the loop removes and
            // reinserts items in the set it is reading.
            var partition = result.Where(r => r.ObjectType == ItemClass.PartitionScheme).ToList();

            foreach (var ps in partition)
            {
                MovePartitionSchemaToPartitionFunctionInList(result, ps);
            }
        }

        /// <summary>
        /// Maps a server version string to a compatibility level using the major part, and
        /// sometimes the minor and build parts. Examples: "10.50.1600" gives SQL2008, "10.25.x"
        /// gives Azure, "12.00.1000" gives Azure, "12.00.2000" gives SQL2014, and "16.0.1000" gives
        /// None. Versions starting with 10 need at least two parts and those starting with 12 at
        /// least three; otherwise indexing throws.
        /// </summary>
        private static SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel GetCompatibility(string compatibility)
        {
            compatibility = compatibility.ToLower();
            string[] versionNumbers = compatibility.Split('.');

            switch (versionNumbers[0])
            {
                case "9":
                    return SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.SQL2005;

                case "10":
                    {
                        if (versionNumbers[1] == "25")
                        {
                            return SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.AzureSQLDatabase;
                        }
                        else
                        {
                            return SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.SQL2008;
                        }
                    }

                case "11":
                    return SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.SQL2012;

                case "12":
                    {
                        if (versionNumbers[1] == "00" && versionNumbers[2] == "1000")
                        {
                            return SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.AzureSQLDatabase;
                        }
                        else
                        {
                            return SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.SQL2014;
                        }
                    }

                case "13":
                    return SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.SQL2016;

                case "14":
                    return SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.SQL2017;

                case "15":
                    return SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.SQL2019;
                default:
                    return SelsaRen.Build.Core.Enums.DatabaseCompatibilityLevel.None;
            }
        }

        /// <summary>
        /// Finds the scheme through the scripting engine, with a null schema treated as empty. It
        /// returns -1 when the scheme is missing or not a Sql2005PartitionScheme; otherwise it
        /// returns the index of the first item whose ObjectName equals the scheme's function name,
        /// matching on name only, or -1.
        /// </summary>
        private int GetPartitionFunctionIndex(OrderItemSet orderSet, OrderItem ps)
        {
            string psName = ps.SchemaName ?? string.Empty;

            var sqlPartitionScheme = this.Scripting.GetObject(SqlObjClass.PartitionScheme, psName, ps.ObjectName) as Sql2005PartitionScheme;
            if (sqlPartitionScheme is null)
            {
                return -1;
            }
            string sqlPartitionFunctionName = sqlPartitionScheme.PartitionFunctionName;

            return orderSet.FindIndex(f => f.ObjectName == sqlPartitionFunctionName);
        }

        /// <summary>
        /// Function and Aggregate both map to UserDefinedFunction; any item class not listed maps
        /// to Unknown.
        /// </summary>
        private static SqlObjClass ItemClassToSqlObjClass(ItemClass itemClass)
        {
            switch (itemClass)
            {
                case ItemClass.Table:
                    return SqlObjClass.Table;

                case ItemClass.View:
                    return SqlObjClass.View;

                case ItemClass.StoredProcedure:
                    return SqlObjClass.StoreProcedure;

                case ItemClass.UserDefinedType:
                    return SqlObjClass.UserDefinedDataType;

                case ItemClass.Trigger:
                    return SqlObjClass.Trigger;

                case ItemClass.Rule:
                    return SqlObjClass.Rule;

                case ItemClass.Default:
                    return SqlObjClass.Default;

                case ItemClass.DatabaseDdlTrigger:
                    return SqlObjClass.DatabaseDdlTrigger;

                case ItemClass.Function:
                case ItemClass.Aggregate:
                    return SqlObjClass.UserDefinedFunction;

                case ItemClass.Role:
                    return SqlObjClass.Role;

                case ItemClass.ServerDdlTrigger:
                    return SqlObjClass.ServerDdlTrigger;

                case ItemClass.User:
                    return SqlObjClass.User;

                case ItemClass.UserDefinedTableType:
                    return SqlObjClass.UserDefinedTableType;

                case ItemClass.Sequence:
                    return SqlObjClass.Sequence;

                case ItemClass.Queue:
                    return SqlObjClass.Queue;

                case ItemClass.EventNotification:
                    return SqlObjClass.EventNotification;

                case ItemClass.Schema:
                    return SqlObjClass.Schema;

                case ItemClass.Assembly:
                    return SqlObjClass.Assembly;

                case ItemClass.Route:
                    return SqlObjClass.Route;

                case ItemClass.Service:
                    return SqlObjClass.Service;

                case ItemClass.XmlSchemaCollection:
                    return SqlObjClass.XmlSchemaCollection;

                case ItemClass.RemoteServiceBinding:
                    return SqlObjClass.RemoteServiceBinding;

                case ItemClass.Contract:
                    return SqlObjClass.Contract;

                case ItemClass.MessageType:
                    return SqlObjClass.MessageType;

                case ItemClass.Synonym:
                    return SqlObjClass.Synonym;

                case ItemClass.PartitionFunction:
                    return SqlObjClass.PartitionFunction;

                case ItemClass.PartitionScheme:
                    return SqlObjClass.PartitionScheme;

                case ItemClass.FullTextStopList:
                    return SqlObjClass.FullTextStopList;

                case ItemClass.FullTextCatalog:
                    return SqlObjClass.FullTextCatalog;

                case ItemClass.SecurityPolicy:
                    return SqlObjClass.SecurityPolicy;

                case ItemClass.ExternalFileFormat:
                    return SqlObjClass.ExternalFileFormat;

                case ItemClass.ExternalDataSource:
                    return SqlObjClass.ExternalDataSource;

                default:
                    return SqlObjClass.Unknown;
            }
        }

        /// <summary>
        /// Places a partition scheme right after its partition function, and does nothing when the
        /// function is not found. Example: [PF, A, PS] gives pf 0; removing PS leaves [PF, A], and
        /// inserting at 1 gives [PF, PS, A].
        /// </summary>
        private void MovePartitionSchemaToPartitionFunctionInList(OrderItemSet result, OrderItem ps)
        {
            int pf = GetPartitionFunctionIndex(result, ps);

            if (pf < 0)
            {
                return;
            }

            result.Remove(ps);
            result.Insert(pf + 1, ps);
        }

        /// <summary>
        /// Scripts every object held by the scripting engine to numbered files 0.sql, 1.sql and so
        /// on under m_path, using the system default encoding and owner comments for the parser. It
        /// then parses all of them in one call against the first connected database's name. A new
        /// parser is created and the grammar unloaded on each call.
        /// </summary>
        private void ParseDatabase()
        {
            this.StageStart(ProgressStage.Parsing, -1L);
            this.m_parser = new SelsaRen.Common.Dependency.ServerParser();
            SelsaRen.Common.Dependency.ServerParser.UnloadGrammar();
            this.m_parser.TreatAllObjectsInInformationSchemaAsSystemObjects = false;
            this.m_parser.ReportTemporaryObjects = true;
            this.m_parser.ReportSystemObjects = false;
            this.m_parser.OnParseError = ParseErrorHandler;
            this.Scripting.FormatProvider.Options.AddOwnerCommentForParser = true;
            this.m_parser.ConnectToDatabases(new IScripting[] { this.Scripting });
            // Bound defaults stay ignored after parsing, because this option is not reset in this
            // method.
            this.Scripting.FormatProvider.Options.IgnoreBoundDefaults = true;
            List<string> list = new List<string>();
            int scriptingObjectLookup = 0;
            if (!Directory.Exists(m_path))
            {
                Directory.CreateDirectory(m_path);
            }

            foreach (ISqlObject obj in this.Scripting.Objects)
            {
                string text = this.m_path + scriptingObjectLookup++ + ".sql";
                this.Scripting.Script(obj.ObjectClass, obj.Owner, obj.Name, text, Encoding.Default);
                list.Add(text);
            }
            this.m_parser.ParseScript(list, this.m_parser.ConnectedDatabases[0].DatabaseName);
            this.Scripting.FormatProvider.Options.AddOwnerCommentForParser = false;
            this.Parsed = true;
        }

        /// <summary>
        /// Forwards a connection's progress percentage with fixed text through OnUpdateProgress2.
        /// </summary>
        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.UpdateProgress("Executing script...", e.ProgressPercentage);
        }

        /// <summary>
        /// For non-partitioned Sql2017Table objects whose create text mentions DATA_COMPRESSION, it
        /// takes the first "DATA_COMPRESSION = X" match and puts it in place of every
        /// "DATA_COMPRESSION = w ON PARTITIONS (w)" clause. Example: "DATA_COMPRESSION = PAGE ON
        /// PARTITIONS (1)" becomes "DATA_COMPRESSION = PAGE". It returns true only when it wrote
        /// the table; any exception gives false, and the caller then scripts the table the normal
        /// way.
        /// </summary>
        private static bool ScriptNonPartitionedDataCompressedTable(CatalogObject co, StreamWriter tw)
        {
            bool done = false;

            if (!(co.SqlObject is Sql2017Table table))
            {
                return false;
            }
            if (table.PartitionScheme != null)
            {
                return false;
            }

            co.SqlObject.ScriptCreate(out string tableText);
            if (!tableText.Contains("DATA_COMPRESSION"))
            {
                return false;
            }

            try
            {
                Match match = Regex.Match(tableText, "DATA_COMPRESSION = [A-Z]*", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    string compressionText = match.Value;
                    tableText = Regex.Replace(tableText, @"DATA_COMPRESSION = \b\w+\b ON PARTITIONS \(\w+\)", compressionText, RegexOptions.IgnoreCase);
                    tw.WriteLine(tableText);
                    done = true;
                }
            }
            catch
            {
                //  ignore as this is last try
            }

            return done;
        }

        /// <summary>
        /// Rebuilds the dependency links. The key map keeps the first object for each key. Each
        /// trigger's Parent is set to the catalog object of its parent table when that object is
        /// present. For every parsed object whose catalog entry is checked or has CountDeps above
        /// 0, each unchecked dependency gets that entry added to its ReferencedByObjects.
        /// </summary>
        private void UpdatingDependenciesList()
        {
            StageStart(ProgressStage.InvestigatingDependencies, -1L);
            // The stage is reported even when there is nothing to link because no parse has
            // happened.
            if (m_parser is null || !Parsed)
            {
                return;
            }

            var objects = new Dictionary<string, CatalogObject>();

            foreach (var o in Objects)
            {
                o.ReferencedByObjects.Clear();
                if (!objects.ContainsKey(o.Key))
                {
                    objects.Add(o.Key, o);
                    o.Parent = null;
                }
            }

            foreach (var o in Objects)
            {
                o.Parent = null;
                if (o.ObjClass == SqlObjClass.Trigger)
                {
                    if (o.SqlObject is SqlTrigger trigger)
                    {
                        if (trigger.Parent != null)
                        {
                            var parentKey = CatalogObject.GetKey(trigger.Parent.ObjectClass, trigger.Parent.Owner, trigger.Parent.Name);
                            objects.TryGetValue(parentKey, out var parent);

                            if (parent != null)
                            {
                                o.Parent = parent;
                            }
                        }
                    }
                }
            }

            var parsedObjects = m_parser.GetAllParsedObjects();
            bool refTableChanged;

            // Passes repeat until one adds no new reference, so links added late in one pass are
            // seen by the next pass's Checked and CountDeps test. The Contains check stops
            // duplicates, so the loop ends.
            do
            {
                refTableChanged = false;
                foreach (var po in parsedObjects)
                {
                    if (po.Dependencies.Count > 0)
                    {
                        string key = CatalogObject.GetKey(CatalogObject.ItemClassToSqlObjClass(po.ObjectType), po.SchemaName, po.ObjectName);
                        objects.TryGetValue(key, out var parent);

                        if (parent != null)
                        {
                            if (parent.Checked || parent.CountDeps > 0)
                            {
                                foreach (var dep in po.Dependencies)
                                {
                                    string depKey = CatalogObject.GetKey(CatalogObject.ItemClassToSqlObjClass(dep.ObjectType), dep.SchemaName, dep.ObjectName);
                                    objects.TryGetValue(depKey, out var ch);

                                    if (ch?.Checked == false)
                                    {
                                        if (!ch.ReferencedByObjects.Contains(parent))
                                        {
                                            ch.ReferencedByObjects.Add(parent);
                                            refTableChanged = true;
                                        }
                                    }

                                    // With InvalidObjects on, a dependency that has no catalog
                                    // object, is not a system object and is not a # temporary name
                                    // is reported, e.g. "StoreProcedure usp_a references non
                                    // existing object dbo.T". The message is added to the errors
                                    // of the main form's catalog.
                                    if (ch == null && Project.Options.InvalidObjects && !dep.IsSystemObject && !dep.ObjectName.StartsWith("#"))
                                    {
                                        MainForm.Instance.Catalog.m_dataSource.Errors.Add(string.Format("{0} {1} references non existing object {2}.{3}", CatalogObject.ItemClassToSqlObjClass(po.ObjectType), po.ObjectName, dep.SchemaName, dep.ObjectName));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            while (refTableChanged);

            // Console runs throw with the collected messages. The GUI asks whether to show them,
            // opens the results form unless the answer is No, and then clears the errors either
            // way.
            if (MainForm.Instance.Catalog.m_dataSource.Errors.Count > 0 && Project.Options.InvalidObjects)
            {
                var msgs = new List<BaseServerMessage>();
                foreach (var l in MainForm.Instance.Catalog.m_dataSource.Errors)
                {
                    msgs.Add(new SqlServerMessage(l, 0, 0, 0));
                }
                if (BuildProcessor.IsConsole)
                {
                    throw new ApplicationException(msgs.ToString());
                }

                if (MetroMessage.Show(MainForm.Instance, GuiStrings.UnreferencedObjectsWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.No)
                {
                    using (var res = new ResultsForm(msgs))
                    {
                        res.ShowDialog();
                    }
                }
                MainForm.Instance.Catalog.m_dataSource.Errors.Clear();
            }
        }

        /// <summary>
        /// Copies a file into the script in chunks of 4096 characters, read with the system default
        /// encoding and flushed after each chunk; the loop stops once Read returns 0.
        /// </summary>
        private void WriteFromFile(TextWriter tw, string fileName)
        {
            const int writeCharCount = 4096;
            var buffer = new char[writeCharCount];
            using (var sr = new StreamReader(fileName, Encoding.Default))
            {
                int nRed;
                do
                {
                    nRed = sr.Read(buffer, 0, writeCharCount);
                    if (nRed > 0)
                    {
                        tw.Write(buffer, 0, nRed);
                        tw.Flush();
                    }
                }
                while (nRed > 0);
            }
        }

        /// <summary>
        /// Signature of OnStageStart; the count is -1 for the parsing and dependency stages raised
        /// here.
        /// </summary>
        internal delegate void DelegateOnStageStart(ProgressStage stage, long countItems);

        internal delegate void DelegateOnUpdateProgress(string text);

        internal delegate void DelegateOnUpdateProgress2(string text, int percent);

        internal delegate void DelegateOnUpdateSteps(int step);
    }
}
