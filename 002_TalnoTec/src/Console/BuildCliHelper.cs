/*
 * Static helpers that turn build CLI switch values into build project settings. When a switch is
 * not applied, most of them fall back to the matching value in the project's options. Several of
 * them write aligned "label: value" lines through BuildProcessor.Instance.WriteVerboseLine.
 * GetDatabaseConnection and GetDatabaseSize write switch values back into the project options, and
 * GetSourceControlConnectionInfo fills the connection object it takes from those options.
 * ProjectFileIsAppliedAndExists sets the static IsProjectApplied flag, which other code can read
 * later.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Common.Cli;
using SelsaRen.Common.Misc;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.SC;
using SelsaRen.Common.Shared;
using SelsaRen.Common.SourceControl;
using Environment = System.Environment;

namespace SelsaRen.Build.Console
{
    /// <summary>
    /// Contains various useful  methods for SelsaRen Build CLI
    /// </summary>
    public class BuildCliHelper
    {
        #region Properties

        /// <summary>
        /// Gets and sets if project CLI switch is applied
        /// </summary>
        internal static bool IsProjectApplied { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Gets compatibility level from CLI switches
        /// </summary>
        /// <param name="cliSwitch">BuildCompatibility switch</param>
        /// <param name="project">SelsaRen Build project</param>
        /// <returns>DatabaseCompatibilityLevel enum</returns>
        internal static DatabaseCompatibilityLevel GetCompatibilityLevel(CliEnumSwitch cliSwitch, BuildProject project)
        {
            // When the switch is not applied, nothing is logged and the project's packed
            // compatibility level is returned unchanged.
            if (cliSwitch.IsApplied)
            {
                // The switch value is cast straight to the enum, so any integer is accepted here;
                // the switch below filters it.
                DatabaseCompatibilityLevel compatibility = (DatabaseCompatibilityLevel)cliSwitch.Value;
                switch (compatibility)
                {
                    case DatabaseCompatibilityLevel.SQL2005: return DatabaseCompatibilityLevel.SQL2005;
                    case DatabaseCompatibilityLevel.SQL2008: return DatabaseCompatibilityLevel.SQL2008;
                    case DatabaseCompatibilityLevel.AzureSQLDatabase: return DatabaseCompatibilityLevel.AzureSQLDatabase;
                    case DatabaseCompatibilityLevel.SQL2012: return DatabaseCompatibilityLevel.SQL2012;
                    case DatabaseCompatibilityLevel.SQL2014: return DatabaseCompatibilityLevel.SQL2014;
                    case DatabaseCompatibilityLevel.SQL2016: return DatabaseCompatibilityLevel.SQL2016;
                    case DatabaseCompatibilityLevel.SQL2017: return DatabaseCompatibilityLevel.SQL2017;
                    case DatabaseCompatibilityLevel.SQL2019: return DatabaseCompatibilityLevel.SQL2019;
                    // A value that matches none of the listed members, such as an out-of-range
                    // integer, falls back to SQL2019 rather than raising an error.
                    default: return DatabaseCompatibilityLevel.SQL2019;
                }

            }
            return project.Options.PackDatabaseCompatibility;
        }

        /// <summary>
        /// Builds the source control connection from the connection held in the project options. It
        /// first resolves the type, then applies fields that depend on the type, then credentials,
        /// folders and label, and finally a few fixed settings.
        /// </summary>
        internal static ScConnectionInfo GetSourceControlConnectionInfo(BuildSwitches switches, BuildProject project)
        {
            BuildProcessor.Instance.WriteVerboseLine(" ");
            BuildProcessor.Instance.WriteVerboseLine($"Applying source control options:");
            ScConnectionInfo scConnection = project.Options.SourceControlConnection;

            // The resolved type is a display name such as "Team Foundation Server". When the
            // driver lookup in GetSourceControlType finds no match, it is an empty string.
            scConnection.SourceControlType = GetSourceControlType(switches.SourceControlType, project);
            BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Type:", scConnection.SourceControlType));
            // The same resolution is repeated into a local string, and the type branches below
            // compare against that string.
            string type = GetSourceControlType(switches.SourceControlType, project);

            //neeed project path first to validate TFS SC manualy added
            if (switches.ScProjectPath.IsApplied) { scConnection.ProjectPath = scConnection.Workspace = switches.ScProjectPath.StringValue; }

            // Only exact, case-sensitive display names match. A "tfs" switch value reaches this
            // branch because GetSourceControlType maps it to "Team Foundation Server".
            if (type.Equals("Team Foundation Server"))
            {
                if (switches.ScServer.IsApplied)
                {
                    scConnection.Server = switches.ScServer.StringValue;
                }
                BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Server:", scConnection.Server));
                BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Project path:", scConnection.ProjectPath));
            }
            if (type.Equals("Perforce"))
            {
                if (switches.ScServer.IsApplied)
                {
                    scConnection.Server = switches.ScServer.StringValue;
                }
                if (switches.ScRepository.IsApplied)
                {
                    scConnection.Depot = switches.ScRepository.StringValue;
                }
                BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Server:", scConnection.Server));
                BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Project path:", scConnection.ProjectPath));
                // The project path is logged first and then forced to "$", so the verbose output
                // shows the earlier value and not "$".
                scConnection.ProjectPath = "$";
            }
            if (type.Equals("Git") || type.Equals("Mercurial") || type.Equals("Subversion"))
            {
                if (switches.ScRepository.IsApplied)
                {
                    scConnection.Server = switches.ScRepository.StringValue.Remove(switches.ScRepository.StringValue.LastIndexOf('/'));
                    scConnection.Repository = switches.ScRepository.StringValue.Substring(switches.ScRepository.StringValue.LastIndexOf('/') + 1);
                }
                // This logs the raw switch value whether or not the repository switch was applied.
                BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Repository:", switches.ScRepository.StringValue));
                if (type.Equals("Git"))
                {
                    // For Git, the branch is "master" unless the branch switch is applied. For
                    // Mercurial and Subversion, the Branch field is left untouched.
                    scConnection.Branch = switches.ScBranch.IsApplied ? switches.ScBranch.StringValue : "master";
                    BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Branch:", scConnection.Branch));
                }
                BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Project path:", scConnection.ProjectPath));
            }
            // For the "CLI" type, the whole repository value is stored as given, with no
            // server/repository split.
            if (type.Equals("CLI") && switches.ScRepository.IsApplied) { scConnection.Repository = switches.ScRepository.StringValue; }
            // Username and password replace the project's values only when supplied, so stored
            // credentials survive a run without these switches.
            if (switches.ScUsername.IsApplied) { scConnection.UserName = switches.ScUsername.StringValue; }

            if (switches.ScPassword.IsApplied)
            {
                scConnection.Password = switches.ScPassword.StringValue;
            }
            // The working folder is taken from the switch even when that switch is not applied.
            scConnection.WorkingFolder = switches.ScWorkingFolder.StringValue;

            // This check reads the type stored on the connection, not the local string, although
            // both come from the same resolution.
            if (!scConnection.SourceControlType.Equals("Perforce"))
            {

                // The working folder and project path are combined, every '$' is removed and
                // whitespace is trimmed. For example, "C:\w" and "Proj" give "C:\w\Proj". A
                // project path of "$" reduces to "C:\w\".
                scConnection.SourceControlFolder = Path.Combine(scConnection.WorkingFolder, scConnection.ProjectPath).Replace("$", "").Trim();
            }
            else
            {
                // For Perforce, a LastChanges folder under the user's local application data is
                // used, and the source control folder is the working folder itself.
                scConnection.LastChangesFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SelsaRen", "TalnoTec", "Temp", "LastChanges");
                scConnection.SourceControlFolder = scConnection.WorkingFolder;
            }
            BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Folder:", scConnection.WorkingFolder));

            if (switches.ScLabel.IsApplied) { scConnection.Label = switches.ScLabel.StringValue; }
            // An empty or null label is reported as "Latest".
            BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Label:", string.IsNullOrEmpty(scConnection.Label) ? "Latest" : scConnection.Label));

            // These settings are fixed for every CLI run, whatever switches are given. The product
            // name is copied into the source control library's static product info.
            scConnection.IsNative = true;
            scConnection.DatabaseModel = DatabaseModel.OneRepositoryPerDatabase;
            SelsaRen.Common.SourceControl.ProductInfoInternal.ProductName = ProductInfo.Instance.ProductName;

            return scConnection;
        }

        /// <summary>
        /// Gets the project source type from cli switch
        /// </summary>
        /// <param name="cliDataSourceType">Source type switch</param>
        /// <param name="project">Current project</param>
        /// <returns>Project source type</returns>
        internal static DataSourceType GetSourceType(CliStringSwitch cliDataSourceType, BuildProject project)
        {
            // The label includes its tab. Padding it to 24 characters lines the value up with the
            // "\t{0, -23}" lines written by other methods, because the tab plus 23 columns makes
            // 24.
            string label = "\tSource type:";

            // Without the switch, the project's own source type is returned and nothing is logged.
            if (cliDataSourceType.IsApplied)
            {
                // Matching is exact and case-sensitive, so "SF" is not read as "sf"; it falls to
                // the default.
                switch (cliDataSourceType.StringValue)
                {
                    case "script_folder":
                    case "sf":
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}Scripts folder");
                        return DataSourceType.ScriptsFolder;

                    case "snapshot":
                    case "sn":
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}Database snapshot");
                        return DataSourceType.Snapshot;
                    case "source_control":
                    case "sc":
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}Source control");
                        return DataSourceType.SourceControl;

                    case "sql":
                    case "s":
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}SQL");
                        return DataSourceType.ScriptFile;

                    // Unknown values are treated as a single SQL script file and logged as "SQL".
                    default:
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}SQL");
                        return DataSourceType.ScriptFile;
                }
            }

            return project.Options.SourceType;
        }

        /// <summary>
        /// Gets project type from CLI switch
        /// </summary>
        /// <param name="projectTypeSwitch">Project type switch</param>
        /// <param name="project">BuildProject instance</param>
        /// <returns>ProjectType</returns>
        internal static ProjectType GetProjectType(CliStringSwitch projectTypeSwitch, BuildProject project)
        {
            string label = "\tProject type:";

            // Both long and short forms are accepted, for example "update_db" or "udb".
            if (projectTypeSwitch.IsApplied)
            {
                switch (projectTypeSwitch.StringValue)
                {
                    case "update_db":
                    case "udb":
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}Update an existing database");
                        return ProjectType.UpdateDatabase;
                    case "consolidate_scripts":
                    case "cs":
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}Consolidate scripts");
                        return ProjectType.PackageScripts;

                    case "build_db":
                    case "bdb":
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}Build a new database");
                        return ProjectType.BuildDatabase;

                    // Unrecognised values build a new database, the same as "build_db".
                    default:
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}Build a new database");
                        return ProjectType.BuildDatabase;
                }
            }

            // Without the switch, the result is BuildDatabase; the project's options are not read
            // here.
            return ProjectType.BuildDatabase;
        }

        /// <summary>
        /// Gets the output action type from CLI switch
        /// </summary>
        /// <param name="cliOutputActionType">Output action type switch</param>
        /// <param name="project">BuildProject instance</param>
        /// <returns>OutputActionType</returns>
        internal static OutputActionType GetOutputActionType(CliEnumSwitch cliOutputActionType, BuildProject project)
        {
            // The switch value is cast to the CLI-side enum and mapped to the core enum. Every
            // path except "create" yields CreateAndExecute, including an unapplied switch.
            if (cliOutputActionType.IsApplied)
            {
                switch ((CLIOutputActionType)cliOutputActionType.Value)
                {
                    case CLIOutputActionType.create: return OutputActionType.Create;
                    case CLIOutputActionType.create_execute: return OutputActionType.CreateAndExecute;

                    default: return OutputActionType.CreateAndExecute;
                }
            }

            return OutputActionType.CreateAndExecute;
        }

        /// <summary>
        /// Gets recovery model type from CLI switch
        /// </summary>
        /// <param name="cliSwitch">BuildRecoveryMode switch</param>
        /// <param name="project">SelsaRen Build project</param>
        /// <returns>RecoveryModelType enum</returns>
        internal static RecoveryModelType GetDatabaseRecoveryMode(CliEnumSwitch cliSwitch, BuildProject project)
        {
            // An applied switch is cast to RecoveryModelType. Simple, BulkLogged and Full pass
            // through unchanged.
            if (cliSwitch.IsApplied)
            {
                switch ((RecoveryModelType)cliSwitch.Value)
                {
                    case RecoveryModelType.Simple: return RecoveryModelType.Simple;
                    case RecoveryModelType.BulkLogged: return RecoveryModelType.BulkLogged;
                    case RecoveryModelType.Full: return RecoveryModelType.Full;

                    // Any other integer value becomes Simple.
                    default: return RecoveryModelType.Simple;
                }
            }
            // Without the switch, the packed recovery mode stored in the project is used.
            return project.Options.PackRecoveryMode;
        }

        /// <summary>
        /// Gets source control type
        /// </summary>
        /// <param name="scType">CliSwitch</param>
        /// <param name="project">BuildProject</param>
        /// <returns>source control</returns>
        private static string GetSourceControlType(CliSwitch scType, BuildProject project)
        {
            // The switch value is compared in lower case, so "Git", "GIT" and "git" all give
            // "Git".
            if (scType.IsApplied)
            {
                switch (scType.Value.ToString().ToLower())
                {
                    case "git": return "Git";

                    case "mercurial": return "Mercurial";

                    case "tfs":
                    case "teamfoundationserver":
                        return "Team Foundation Server";
                    case "perforce": return "Perforce";

                    case "svn":
                    case "subversion":
                        return "Subversion";

                    default:
                        // Other values are looked up among the registered source control drivers.
                        // A driver's unique name is lowercased and its spaces removed before
                        // comparison, so a driver named "My Tool" matches the switch value
                        // "mytool".
                        SourceControlDriver driver = SourceControlDriverCollection.Instance.FirstOrDefault(d =>
                            d.Descriptor.UniqueName.ToLower().Replace(" ", string.Empty) == scType.Value.ToString().ToLower());
                        // When no driver matches, an empty string is returned, which matches none
                        // of the type branches in GetSourceControlConnectionInfo.
                        return driver?.Descriptor.UniqueName ?? string.Empty;
                }
            }
            else
            {
                // Without the switch, the type already stored in the project's connection is kept.
                return project.Options.SourceControlConnection.SourceControlType;
            }
        }

        /// <summary>
        /// Gets database connection
        /// </summary>
        /// <param name="switches">Cli switches</param>
        /// <param name="project">Project</param>
        /// <returns>SqlConnection</returns>
        internal static MsSQLConnectionInfo GetDatabaseConnection(BuildSwitches switches, BuildProject project)
        {
            // Integrated authentication is chosen only by the rule below, after the console
            // overrides have been applied.
            bool isIntegrated = false;

            //user forced settings from console
            if (!string.IsNullOrEmpty(switches.ServerName)) { project.Options.DatabaseConnection.ServerName = switches.ServerName; }
            // Each non-empty console value overwrites the project option, so these switches take
            // priority over values from a project file.
            if (!string.IsNullOrEmpty(switches.DatabaseName)) { project.Options.PackDatabaseName = switches.DatabaseName; }
            if (!string.IsNullOrEmpty(switches.Username)) { project.Options.DatabaseConnection.Login = switches.Username; }
            if (!string.IsNullOrEmpty(switches.Password)) { project.Options.DatabaseConnection.Password = switches.Password; }

            // Integrated security is used only when both login and password are empty. A username
            // without a password still gives SQL authentication with an empty password.
            if (string.IsNullOrEmpty(project.Options.DatabaseConnection.Login) && string.IsNullOrEmpty(project.Options.DatabaseConnection.Password)) { isIntegrated = true; }

            BuildProcessor.Instance.WriteVerboseLine(" ");
            BuildProcessor.Instance.WriteVerboseLine($"Applying connection options:");
            BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Server:", project.Options.DatabaseConnection.ServerName));
            BuildProcessor.Instance.WriteVerboseLine(string.Format("\t{0, -23}{1}", "Database:", project.Options.PackDatabaseName));

            // The database is passed as an empty string; the target database name stays in
            // PackDatabaseName and is only logged here.
            return new MsSQLConnectionInfo(project.Options.DatabaseConnection.ServerName, string.Empty, isIntegrated,
                project.Options.DatabaseConnection.Login, project.Options.DatabaseConnection.Password,
                SqlAuthenticationMethod.NotSpecified, false, true);
        }

        /// <summary>
        /// Gets database creating mode
        /// </summary>
        /// <param name="cliSwitch">Database creation CLI switch</param>
        /// <param name="project">BuildProject instance</param>
        /// <returns>DatabaseCreating</returns>
        internal DatabaseCreation GetDatabaseCreatingMode(CliStringSwitch cliSwitch, BuildProject project)
        {
            // The long and short forms map to the same creation mode. The match is case-sensitive.
            if (cliSwitch.IsApplied)
            {
                switch (cliSwitch.StringValue)
                {
                    case "cs":
                    case "custom_script":
                        return DatabaseCreation.CustomScript;

                    case "sf":
                    case "scripts_folder":
                        return DatabaseCreation.ScriptsFolder;

                    case "sc":
                    case "source_control":
                        return DatabaseCreation.SourceControl;

                    case "fa":
                    case "from_application":
                        return DatabaseCreation.FromApplication;

                    // An unrecognised value creates the database from the application, the same as
                    // "fa".
                    default:
                        return DatabaseCreation.FromApplication;
                }
            }

            else
            {
                // Without the switch, the project's stored creation mode is returned.
                return project.Options.DatabaseCreation;
            }
        }

        /// <summary>
        /// Gets the size of database
        /// </summary>
        /// <param name="size">Database size</param>
        /// <param name="options">Project options</param>
        internal static void GetDatabaseSize(string size, ProjectOptions options)
        {
            // The size is split on single spaces. For example, "10 GB" gives ["10", "GB"]. Tokens
            // after the second are ignored.
            string[] splited = size.Split(' ');
            // A value with no space, such as "10GB", fails here with error code 7.
            if (splited.Length < 2)
            {
                throw new CliException(7, $"Value must be in format '1 MB'");
            }
            else
            {
                string sizeNumericPart = splited[0];
                string sizeUnit = splited[1];

                // The unit check is case-sensitive, so "gb" is rejected. Two spaces ("10  GB")
                // leave an empty second token, which is rejected too.
                if (!sizeUnit.Equals("MB") && !sizeUnit.Equals("GB") && !sizeUnit.Equals("TB"))
                {
                    throw new CliException(7, $"Size unit is invalid. It must be MB, GB or TB");
                }
                // The numeric part is stored as text without being parsed, so "abc MB" passes this
                // method.
                options.PackDatabaseSize = sizeNumericPart;
                options.PackDatabaseSizeUnit = sizeUnit;
            }
        }

        /// <summary>
        /// Gets the project output type from command lin i/p
        /// </summary>
        /// <param name="cliOutputType">CliSwitch argument</param>
        /// <param name="project">BuildProject instance</param>
        /// <returns>Project output type</returns>
        internal static OutputType GetOutputType(CliStringSwitch cliOutputType, BuildProject project)
        {
            string label = "\tOutput type:";

            // Each output type has a long and a short name, for example "exe_installer" or "ei".
            if (cliOutputType.IsApplied)
            {
                switch (cliOutputType.StringValue)
                {
                    case "csharp":
                    case "cs":
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}C# solution");
                        return OutputType.CSProject;

                    case "exe_installer":
                    case "ei":
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}Executable installer");
                        return OutputType.NETExecutable;

                    case "sql":
                    case "s":
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}T-SQL");
                        return OutputType.TSQL;

                    case "database":
                    case "db":
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}Database");
                        return OutputType.Database;

                    // Unknown values produce a database output.
                    default:
                        BuildProcessor.Instance.WriteVerboseLine($"{label, -24}Database");
                        return OutputType.Database;
                }
            }
            // Without the switch, the project's stored output type is returned and nothing is
            // logged.
            return project.Options.OutputType;
        }

        /// <summary>
        /// Gets target location path from command line input
        /// </summary>
        /// <param name="cliSwitch">CliSwitch argument</param>
        /// <param name="project">Project instance</param>
        /// <param name="isOutput">Tells whether the result is output path</param>
        /// <returns>Target location path</returns>
        internal static string ReturnPathIfExists(CliStringSwitch cliSwitch, BuildProject project, bool isOutput)
        {
            // An applied switch value is returned as given, without checking the file system.
            // Otherwise isOutput chooses between the project's output file path and its source
            // path.
            if (cliSwitch.IsApplied) return cliSwitch.StringValue;
            else if (isOutput) return project.Options.OutputFilePath;
            else return project.Options.SourcePath;
        }

        /// <summary>
        /// Gets directory path from its path or folder name
        /// </summary>
        /// <param name="location">Folder name or path</param>
        /// <returns></returns>
        internal static string GetDirectory(string location)
        {
            // A missing directory raises CLI error code 9. An existing one is returned exactly as
            // passed.
            if (!Directory.Exists(location))
            {
                throw new CliException(9, $"Directory {location} not found");
            }
            return location;
        }

        /// <summary>
        /// Checks if project file contains full file path and if file exists
        /// </summary>
        /// <param name="switches">BuildSwitches instance</param>
        internal static bool ProjectFileIsAppliedAndExists(BuildSwitches switches)
        {
            // The && short-circuits: without a project file switch the file is not checked and the
            // flag becomes false. With the switch but a missing file, ProjectFileExists throws
            // before the assignment, so the flag keeps its previous value.
            IsProjectApplied = switches.IsProjectFile && ProjectFileExists(switches.ProjectFile);
            return IsProjectApplied;
        }


        /// <summary>
        /// Helper method for checking if project exists
        /// </summary>
        /// <param name="projectFile">File path</param>
        /// <returns></returns>
        private static bool ProjectFileExists(string projectFile)
        {
            // This check either returns true or throws; it never returns false.
            if (!File.Exists(projectFile))
            {
                // The message is formatted with the invariant culture, so its text does not depend
                // on the machine's locale.
                throw new CliException(9, string.Format(CultureInfo.InvariantCulture, "Project file {0} not found", projectFile));
            }
            return true;
        }
        #endregion
    }
}
