using System;
using System.Linq;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Common.Cli;

namespace SelsaRen.Build.Console
{
    /// <summary>
    /// Creates the project of a command line run
    /// </summary>
    internal static class BuildProjectFactory
    {
        #region Methods

        /// <summary>
        /// Creates a project from the CLI switches: the project file of /project first when given,
        /// then every switch given on the command line (without a project file, the switches' defaults too)
        /// </summary>
        /// <param name="switches">Parsed switches</param>
        /// <returns>Project to build</returns>
        internal static BuildProject InitializeProjectFromCliSwitches(BuildSwitches switches)
        {
            var project = new BuildProject();
            project.New();
            if (BuildCliHelper.ProjectFileIsAppliedAndExists(switches))
            {
                project.LoadFromFile(switches.ProjectFile);
            }

            ProjectOptions options = project.Options;
            project.ProjectType = BuildCliHelper.GetProjectType(switches.ProjectType, project);
            options.SourceType = BuildCliHelper.GetSourceType(switches.SourceType, project);
            if (switches.SourceFile.IsApplied)
            {
                string source = BuildCliHelper.ReturnPathIfExists(switches.SourceFile, project, false);
                if (project.ProjectType == ProjectType.PackageScripts)
                {
                    options.OptionalScripts.AddRange(source.Split(',').Select(s => s.Trim('"', ' ')));
                }
                else if (options.SourceType == DataSourceType.ScriptsFolder)
                {
                    options.ScriptFolderPath = BuildCliHelper.GetDirectory(source);
                }
                else if (options.SourceType == DataSourceType.Snapshot)
                {
                    options.SnapshotPath = source;
                }
                else
                {
                    options.SourcePath = source;
                }
            }
            if (options.SourceType == DataSourceType.SourceControl && switches.SourceControlType != null)
            {
                options.SourceControlConnection = BuildCliHelper.GetSourceControlConnectionInfo(switches, project);
            }

            options.OutputType = BuildCliHelper.GetOutputType(switches.OutputType, project);
            options.OutputFilePath = BuildCliHelper.ReturnPathIfExists(switches.OutputFile, project, true);
            options.OutputActionType = BuildCliHelper.GetOutputActionType(switches.OutputActionType, project);
            CliBooleanSwitch runOutput = options.OutputType == OutputType.NETExecutable ? switches.RunInstaller
                : options.OutputType == OutputType.CSProject ? switches.OpenInVs : null;
            if (runOutput != null && runOutput.IsApplied)
            {
                options.OutputActionType = (bool)runOutput.Value ? OutputActionType.CreateAndExecute : OutputActionType.Create;
            }
            options.PackDatabaseCompatibility = BuildCliHelper.GetCompatibilityLevel(switches.CompatibilityLevel, project);
            options.PackRecoveryMode = BuildCliHelper.GetDatabaseRecoveryMode(switches.DatabaseRecovery, project);
            options.DatabaseCreation = new BuildCliHelper().GetDatabaseCreatingMode(switches.DatabaseScriptType, project);
            if (switches.DatabaseSize.IsApplied)
            {
                BuildCliHelper.GetDatabaseSize(switches.DatabaseSize.StringValue, options);
            }
            options.DatabaseConnection = BuildCliHelper.GetDatabaseConnection(switches, project);
            options.OptionalScripts.AddRange((string[])switches.OptionalScripts.Value);

            if (Takes(switches.OutputElements))
            {
                int elements = Convert.ToInt32(switches.OutputElements.Value);
                options.OutputElements = switches.OutputElements.Value.ToString();
                options.IncludeHeader = options.IncludeOutputElements = elements != 0;
                options.IncludeAuthor = (elements & 1) != 0;
                options.IncludeDateAndTime = (elements & 2) != 0;
                options.IncludeLegal = (elements & 4) != 0;
                options.ScriptComments = options.IncludeComments = (elements & 8) != 0;
                options.ScriptPrint = options.IncludePrintStatements = (elements & 16) != 0;
            }
            options.Author = Take(switches.Author, options.Author);
            options.Legal = Take(switches.Legal, options.Legal);

            options.InvalidObjects = Take(switches.InvalidObjects, options.InvalidObjects);
            options.IncludeStaticData = Take(switches.IncludeStaticData, options.IncludeStaticData);
            options.IncludeTransaction = Take(switches.IncludeTransactionHandling, options.IncludeTransaction);
            options.ScriptAnsi = Take(switches.ScriptAnsiOptions, options.ScriptAnsi);
            options.ScriptCollations = Take(switches.ScriptCollations, options.ScriptCollations);
            options.ScriptDrops = Take(switches.ScriptDrops, options.ScriptDrops);
            options.ScriptExtendedProperties = Take(switches.ScriptExtendedProperties, options.ScriptExtendedProperties);
            options.ScriptFileGroups = Take(switches.ScriptFilegroups, options.ScriptFileGroups);
            options.ScriptLogins = Take(switches.ScriptLoginsWithUsers, options.ScriptLogins);
            options.ScriptNames = Take(switches.ScriptNames, options.ScriptNames);
            options.ScriptPermissions = Take(switches.ScriptPermissions, options.ScriptPermissions);
            options.ScriptTriggers = Take(switches.ScriptTriggersWithParent, options.ScriptTriggers);
            options.ScriptUse = Take(switches.ScriptUse, options.ScriptUse);

            options.PackCollate = Take(switches.DatabaseCollation, options.PackCollate);
            options.PackDatabaseLocation = Take(switches.DatabaseDirectory, options.PackDatabaseLocation);
            options.PackLogLocation = Take(switches.LogDirectory, options.PackLogLocation);
            options.DropIfExists = Take(switches.DropIfExists, options.DropIfExists);
            options.DatabaseScriptPath = Take(switches.DatabaseScript, options.DatabaseScriptPath);

            options.UseNetCompression = Take(switches.PackageCompression, options.UseNetCompression);
            options.ErrorHandlingType = Takes(switches.PackageError) ? (ErrorHandlingType)switches.PackageError.Value : options.ErrorHandlingType;
            options.PackageAuthor = Take(switches.PackageAuthor, options.PackageAuthor);
            options.PackageCopyright = Take(switches.PackageCompany, options.PackageCopyright);
            options.PackageLegal = Take(switches.PackageLegal, options.PackageLegal);
            options.PackageComments = Take(switches.PackageComments, options.PackageComments);
            options.OutputProjectFileFormat = Takes(switches.VisualStudioVersion) ? (OutputProjectFileFormat)switches.VisualStudioVersion.Value : options.OutputProjectFileFormat;
            options.CreateManifestFile = Take(switches.CreateManifest, options.CreateManifestFile);
            options.CreateDatFile = Take(switches.CreateDatFile, options.CreateDatFile);
            options.CreateComFile = Take(switches.CreateCli, options.CreateComFile);

            return project;
        }

        /// <summary>
        /// Tells whether a switch sets its option: when given, or, without a project file, by its default
        /// </summary>
        private static bool Takes(CliSwitch cliSwitch)
        {
            return cliSwitch.IsApplied || !BuildCliHelper.IsProjectApplied;
        }

        private static bool Take(CliBooleanSwitch cliSwitch, bool current)
        {
            return Takes(cliSwitch) ? (bool)cliSwitch.Value : current;
        }

        private static string Take(CliStringSwitch cliSwitch, string current)
        {
            return Takes(cliSwitch) ? cliSwitch.StringValue : current;
        }

        #endregion
    }
}
