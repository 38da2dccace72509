/*
 * Builds the command-line switch set for the build console. The constructor first creates six help
 * categories. It then creates each switch with a short name, a long name, help text and usually a
 * default, and adds it to one category. Source control switches exist only when at least one
 * source control driver is registered, and their type switch takes its values from an enum emitted
 * at run time with one literal per driver. After the base collection has parsed the arguments,
 * callers read values through the internal properties; the four target connection strings come
 * back empty unless their switch was applied.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using SelsaRen.Build.Properties;
using SelsaRen.Common.Cli;
using SelsaRen.Common.Misc;
using SelsaRen.Common.SC;
using SelsaRen.Common.SourceControl;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Build.Core.Enums;

namespace SelsaRen.Build.Console
{
	/// <summary>
	/// BuildSwitches class
	/// </summary>
	public class BuildSwitches : CliSwitchCollection
	{
		#region Private fields

		/// <summary>
		/// Categories built at the start of the constructor; every switch created later is added to
		/// exactly one of them, so they must exist before any switch is made.
		/// </summary>
		private readonly CliCategory m_catConnection;
		private readonly CliCategory m_catDatabaseOptions;
		private readonly CliCategory m_catOptions;
		private readonly CliCategory m_catPackageOptions;
		private readonly CliCategory m_catSourceControl;
		private readonly CliCategory m_catSpecific;
		/// <summary>
		/// Enum type emitted at run time from the registered drivers; it stays null when the driver
		/// collection is empty.
		/// </summary>
		private readonly Type m_sourceControlTypes;
		/// <summary>
		/// Read directly by ProjectFile, without the applied check that the four connection
		/// switches below go through.
		/// </summary>
		private readonly CliStringSwitch m_swProjectFile;
		/// <summary>
		/// Connection switches assigned only in the constructor and read through
		/// GetStringSwitchArgumentIfApplied, so an unapplied one yields an empty string rather than
		/// its default.
		/// </summary>
		private CliStringSwitch m_swDatabase;
		private CliStringSwitch m_swPassword;
		private CliStringSwitch m_swServer;
		private CliStringSwitch m_swUsername;

		#endregion

		#region Private constants

		/// <summary>
		/// Source control default project path
		/// </summary>
		private string m_scDefaultProjectPath = "$";

        /// <summary>
        /// Source control working folder default path
        /// </summary>
        private string m_scWorkingFolderDefaultPath = Path.Combine(Environment.GetFolderPath(
            Environment.SpecialFolder.LocalApplicationData),
            "SelsaRen", "SelsaRen Build", "Temp", "SourceControl");
        #endregion
        #region Constuctors

        /// <summary>
        /// Constructor
        /// </summary>
        public BuildSwitches() : base()
        {
            // The connection category's header text starts with a line break, while the other five
            // headers are literal strings or resource text with no leading break.
            m_catConnection = AddCategory("Connection", Environment.NewLine +
                CliStrings.CatConnection);
            m_catOptions = AddCategory("Options", "Script options:");
            m_catSpecific = AddCategory("Specific", CliStrings.CatSpecific);
            m_catSourceControl = AddCategory("Source control", "Source control options:");
            m_catDatabaseOptions = AddCategory("Database", "Create database options:");
            m_catPackageOptions = AddCategory("Package", "Package options:");

            //Create local default folder for source control
            IOHelper.CreateDirectory(m_scWorkingFolderDefaultPath);

            //Target
            m_swServer = new CliStringSwitch("s", "server",
                CliStrings.SwTargetServerDescription, "local");
            // Even with the default "local", ServerName returns an empty string when /server is
            // omitted, because the property only returns the value of an applied switch.
            m_catConnection.Add(m_swServer);

            m_swDatabase = new CliStringSwitch("d", "database",
                CliStrings.SwTargetDatabaseDescription, "DefaultDb");
            // As with the server, the "DefaultDb" default never reaches DatabaseName unless
            // /database is actually given.
            m_catConnection.Add(m_swDatabase);

            m_swUsername = new CliStringSwitch("u", "user",
                CliStrings.SwTargetUsernameDescription);
            // User and password have no default; when both are omitted or empty, Username and
            // Password are both empty and IsTrustedConnectionOnTargetServer is true.
            m_catConnection.Add(m_swUsername);

            m_swPassword = new CliStringSwitch("p", "password",
                CliStrings.SwTargetPasswordDescription);
            m_catConnection.Add(m_swPassword);

            //Source control switches
            ProductInfoInternal.ProductName =
                ProductInfo.Instance.ProductName;

            // Everything in this block depends on the registered drivers; with an empty collection
            // it is skipped, so m_sourceControlTypes and all Sc* properties remain null.
            SourceControlDriverCollection driverCollection =
                SourceControlDriverCollection.Instance;
            if (driverCollection.Count > 0)
            {
                // Each construction defines its own run-only dynamic assembly to hold the
                // generated enum; with AssemblyBuilderAccess.Run it is not saved to disk.
                AssemblyName an = new AssemblyName("NDEnum");
                an.Version = new Version("1.0.0.0");
                AppDomain domain = AppDomain.CurrentDomain;
                AssemblyBuilder assemblyBuilder =
                    domain.DefineDynamicAssembly(an, AssemblyBuilderAccess.Run);
                ModuleBuilder moduleBuilder =
                    assemblyBuilder.DefineDynamicModule("NDEnum");

                // The emitted enum is public with int as its underlying type, and CreateType below
                // hands it to CliEnumSwitch as the set of allowed values.
                EnumBuilder builder = moduleBuilder.DefineEnum("SourceControlDriver",
                    TypeAttributes.Public, typeof(int));

                // The DescriptionAttribute constructor that takes one string, looked up once and
                // reused for every literal to carry the driver's unique name as written.
                var attri = typeof(DescriptionAttribute).GetConstructor(
                    new Type[] { typeof(string) });

                // Literal values come from this counter, not from the loop position, so they stay
                // consecutive from 0 when a driver is skipped: with drivers A, the skipped one,
                // and B, A gets 0 and B gets 1.
                int count = 0;
                foreach (SourceControlDriver driver in driverCollection)
                {
                    // The driver with this exact unique name gets no literal, so it can't be
                    // chosen through /sourcecontrol_type; the comparison is ordinal and
                    // case-sensitive.
                    if (driver.Descriptor.UniqueName.Equals("Working folder"))
                        continue;

                    // The attribute keeps the unique name with its original spaces and casing,
                    // while the literal name itself is normalised below.
                    CustomAttributeBuilder cab1 = new CustomAttributeBuilder(attri, new object[]
	                {
	                    driver.Descriptor.UniqueName
	                });

                    // The literal name is the unique name lowercased with spaces removed, so "My
                    // Driver" becomes "mydriver"; the description attribute is set on the field
                    // builder that DefineLiteral returns.
                    builder.DefineLiteral(
                        driver.Descriptor.UniqueName.ToLower().Replace(" ", string.Empty),
                        count).SetCustomAttribute(cab1);
                    count = count + 1;
                }
                // CreateType completes the enum, so every literal must be defined before this
                // call.
                m_sourceControlTypes = builder.CreateType();

                // Null is passed as the default, unlike the enum switches further down, which all
                // get a compiled enum value.
                SourceControlType = new CliEnumSwitch("sct",
                    "sourcecontrol_type",
                    "Type of source control used as the source:",
                    m_sourceControlTypes, null);
                m_catSourceControl.Add(SourceControlType);

                // The remaining source control switches are plain strings; only branch, project
                // path and working folder are given defaults.
                ScUsername = new CliStringSwitch("scu", "sourcecontrol_user",
                    "Source control username");
                m_catSourceControl.Add(ScUsername);

                ScPassword = new CliStringSwitch("scp", "sourcecontrol_password",
                    "Source control password (used with /sourcecontrol_user switch)");
                m_catSourceControl.Add(ScPassword);

                ScServer = new CliStringSwitch("scs", "sourcecontrol_server",
                    "Name of the source control server (TFS server, Perforce host)");
                m_catSourceControl.Add(ScServer);

                ScRepository = new CliStringSwitch("scr", "sourcecontrol_repository",
                    "Repository of the source control server(Git, Mercurial, Subversion repository, " +
                    "and Perforce depot)");
                m_catSourceControl.Add(ScRepository);

                ScBranch = new CliStringSwitch("scb", "sourcecontrol_branch",
                    "Branch name for Git source control type(\"master\" if omitted)", "master");
                m_catSourceControl.Add(ScBranch);

                // Defaults to m_scDefaultProjectPath, which is "$".
                ScProjectPath = new CliStringSwitch("scj", "sourcecontrol_project",
                    "Project path containing script files on the source control server " +
                    "(Git, Mercurial, Subversion, TFS folder, Perforce workspace)", m_scDefaultProjectPath);
                m_catSourceControl.Add(ScProjectPath);

                ScLabel = new CliStringSwitch("scl", "sourcecontrol_label",
                    "Get script files from the source control project used as the source by" +
                    " label(get latest sources if omitted)");
                m_catSourceControl.Add(ScLabel);

                // Defaults to the same local path that was passed to IOHelper.CreateDirectory at
                // the start of the constructor.
                ScWorkingFolder = new CliStringSwitch("scf", "sourcecontrol_folder",
                    "Path of a local working folder with script files" +
                    "(when source control is used as the source)", m_scWorkingFolderDefaultPath);
                m_catSourceControl.Add(ScWorkingFolder);
            }

            #region Specific switches

            //Input and output for project
            m_swProjectFile = new CliStringSwitch("pr", "project", CliStrings.SwProjectFile);
            // Unlike the other specific switches, which are exposed as properties, the project
            // file switch is held in a private readonly field.
            m_catSpecific.Add(m_swProjectFile);

            // Project type is a string switch, not an enum one, so the full and short forms listed
            // in the help are only text here and are not checked by this class.
            ProjectType = new CliStringSwitch("pt", "project_type", "Specifies project type (\"build_db\"" +
                "if omitted): build_db[bdb] - Build a new database update_db[udb] - Update an existing " +
                "database consolidate_scripts[cs] - Consolidate scripts \tArguments cannot be combined."
                , "build_db", true);
            // Project type, output type, output file, source type and source file all pass a
            // trailing boolean after their default, which most other string switches omit.
            m_catSpecific.Add(ProjectType);

            OutputType = new CliStringSwitch("ot", "output_type", "Specifies output type (\"db\" if omitted) " +
                "database[db] - Database sql[s] - SQL csharp[cs] - C# solution exe_installer[ei] - " +
                "Executable installer Arguments cannot be combined.", "database", true);
            m_catSpecific.Add(OutputType);

            OutputFile = new CliStringSwitch("on", "output_name", "Full path to a destination file " +
                "(with coresponding extension \".sql\" or \"servername.databasename.exe\") or folder" +
                    "(\"servername.databasename\")", string.Empty, true);
            m_catSpecific.Add(OutputFile);

            // source type
            SourceType = new CliStringSwitch("st", "source_type", "Specifies source type (\"sql\" if omitted) " +
                "sql[s] - SQL input format script_folder[sf] - Scripts folder input format snapshot[sn] - " +
                "Database snapshot input format sourcecontrol[sc] -Source control input format Arguments " +
                "cannot be combined", "sql", false);
            // Defaults to "sql", the long form of the value, as OutputType's default is
            // "database".
            m_catSpecific.Add(SourceType);

            // source file
            SourceFile = new CliStringSwitch("sn", "source_name", "Full path to source file (with " +
                "coresponding extension \".sql\" or \".axsnp\") or folder, except for source control " +
                "(use source control options for source input). Adding multple source files separated " +
                "with \",\" is only possible when consolidating scripts", string.Empty, true);
            m_catSpecific.Add(SourceFile);

            //Actions that creates database
            OutputActionType = new CliEnumSwitch("oat", "output_action_type", "Specifies output action " +
                "type (\"create_execute\" if omitted)", typeof(CLIOutputActionType), CLIOutputActionType.create_execute);
            // Both this switch and CompatibilityLevel below take a compiled enum type together
            // with one of its values as the default.
            m_catSpecific.Add(OutputActionType);

            //Compatibility level
            CompatibilityLevel = new CliEnumSwitch("cl", "compatibility_level",
                "(None if omitted) Sets database compatibility level", typeof(DatabaseCompatibilityLevel),
                DatabaseCompatibilityLevel.None);
            m_catSpecific.Add(CompatibilityLevel);

            //Optional scripts
            OptionalScripts = new CliMultiStringSwitch("postfp", "postscript_file_path", "Full path to the " +
                "post-deployment script file path, along with the \".sql\" extension");
            // This is the only multi-string switch in the collection; the others hold a single
            // string, boolean or enum value.
            m_catSpecific.Add(OptionalScripts);

            // Takes values of the private flags enum OutputElement declared at the end of this
            // class; its default, Default, is 24, which is the Comments bit 8 plus the
            // PrintStatements bit 16.
            OutputElements = new CliEnumSwitch("oe", "output_elements", "A set of the output elements options:", typeof(OutputElement), OutputElement.Default);

            m_catSpecific.Add(OutputElements);

            // Author
            Author = new CliStringSwitch("auth", "author", "Specifies the name of the author in the header of the build script. Note: If the /author switch is specified, its dependent switch and value /output_elements:a need to be provided", "[Insert author name]");

            // The default is placeholder text; the help ties this switch to OutputElement.Author,
            // whose alias is "a".
            m_catSpecific.Add(Author);

            // Legal
            Legal = new CliStringSwitch("leg", "legal", "Specifies the legal information in the header of the build script. Note: If the /legal switch is specified, its dependent switch and value /output_elements:l need to be provided", "Warning: This  computer program is protected by copyright law and international treaties");

            // The help ties this switch to OutputElement.Legal, whose alias is "l" and whose value
            // is 4.
            m_catSpecific.Add(Legal);

            #endregion

            #region Script options

            // Invalid Objects
            InvalidObjects = new CliBooleanSwitch("io", "invalid_objects", "Enforces deferred name resolution. When it's used, a warning will be generated if an invalid object is referenced by a procedure", false);
            // InvalidObjects is a get-only property, so it can only be assigned here in the
            // constructor, unlike the settable switch properties.
            m_catOptions.Add(InvalidObjects);

            // Static data
            IncludeStaticData = new CliBooleanSwitch("isd", "include_static_data",
                "Insert static data into tables");
            // This boolean switch is built without an explicit default, unlike the other boolean
            // switches in this region.
            m_catOptions.Add(IncludeStaticData);

            // Transaction handling
            IncludeTransactionHandling = new CliBooleanSwitch("ith", "include_transaction",
                Tooltips.IncludeTransactionHandling.Replace(Environment.NewLine,""), false);
            // Line breaks are removed from the tooltip resource text so the help description stays
            // on one line.
            m_catOptions.Add(IncludeTransactionHandling);

            // ANSI options
            ScriptAnsiOptions = new CliBooleanSwitch("sao", "script_ansi_options",
                Tooltips.ScriptAnsi.Replace(Environment.NewLine, ""), true);
            // Script options default to true only for ANSI options, filegroups, logins, names,
            // triggers and the use statement.
            m_catOptions.Add(ScriptAnsiOptions);

            //Script collations
            ScriptCollations = new CliBooleanSwitch("sc", "script_collation",
                Tooltips.ScriptCollations.Replace(Environment.NewLine, ""), false);
            m_catOptions.Add(ScriptCollations);

            // Script drops
            ScriptDrops = new CliBooleanSwitch("sdr", "script_drops",
                Tooltips.ScriptDrops.Replace(Environment.NewLine, ""), false);
            m_catOptions.Add(ScriptDrops);

            // Extended properties
            ScriptExtendedProperties = new CliBooleanSwitch("sep", "script_extended_properties",
                Tooltips.ScriptExtendedProperties, false);
            m_catOptions.Add(ScriptExtendedProperties);

            // Filegroups
            ScriptFilegroups = new CliBooleanSwitch("sfg", "script_filegroups", Tooltips.ScriptFilegroups, true);
            m_catOptions.Add(ScriptFilegroups);

            //Script logins
            ScriptLoginsWithUsers = new CliBooleanSwitch("slg", "script_logins", Tooltips.ScriptLogins, true);
            m_catOptions.Add(ScriptLoginsWithUsers);

            // Script names
            ScriptNames = new CliBooleanSwitch("snm", "script_names", Tooltips.ScriptNames, true);
            m_catOptions.Add(ScriptNames);

            // Script permissions
            ScriptPermissions = new CliBooleanSwitch("sp", "script_permissions", Tooltips.ScriptPermissions, false);
            m_catOptions.Add(ScriptPermissions);

            // Script triggers
            ScriptTriggersWithParent = new CliBooleanSwitch("str", "script_triggers", Tooltips.ScriptTriggers, true);
            m_catOptions.Add(ScriptTriggersWithParent);

            // Script use database
            ScriptUse = new CliBooleanSwitch("su", "script_use", Tooltips.ScriptUse,
                true);
            m_catOptions.Add(ScriptUse);
            #endregion
            #region Database options

            // Collation, data directory and log directory share the placeholder default "{server
            // default}", not an actual path or collation name.
            DatabaseCollation = new CliStringSwitch("dbc", "db_collation", "Database collation", "{server default}", false);
            m_catDatabaseOptions.Add(DatabaseCollation);

            DatabaseDirectory = new CliStringSwitch("dbd", "db_dir", "Database directory", "{server default}", false);
            m_catDatabaseOptions.Add(DatabaseDirectory);

            LogDirectory = new CliStringSwitch("dbld", "db_logdir", "Database log directory", "{server default}", false);
            m_catDatabaseOptions.Add(LogDirectory);

            // Recovery mode defaults to RecoveryModelType.Simple.
            DatabaseRecovery = new CliEnumSwitch("dbrv", "db_recovery", "Database recovery mode (\"simple\" if omitted)",
                typeof(RecoveryModelType), RecoveryModelType.Simple );
            m_catDatabaseOptions.Add(DatabaseRecovery);

            DatabaseSize = new CliStringSwitch("dbs", "db_size", "Database size (example: \"1 MB\")", string.Empty, false);
            m_catDatabaseOptions.Add(DatabaseSize);

            //Drop if exists
            DropIfExists = new CliBooleanSwitch("die", "drop_if_exists", "Checks if database exists and drops it", false);
            m_catDatabaseOptions.Add(DropIfExists);

            // Create database script
            DatabaseScript = new CliStringSwitch("ds", "database_script", "Full path to a script that " +
                "will be used for creating a database (with coresponding extension \".sql\")", string.Empty, false);
            m_catDatabaseOptions.Add(DatabaseScript);

            // Unlike ProjectType, whose default is a long form, this default is the short form
            // "fa".
            DatabaseScriptType = new CliStringSwitch("dst", "database_script_type", "Specifies how database" +
                " script will be created (\"fa\" if omitted) source_control[sc] - takes script from source" +
                " control, scripts_folder[sf] - takes script from scripts folder, custom_script[cs] - " +
                "takes custom script, from_application[fa] - create script in application", "fa");
            m_catDatabaseOptions.Add(DatabaseScriptType);

            #endregion

            #region Package options

            //Compression
            PackageCompression = new CliBooleanSwitch("pkcm", "package_compression", "Compresses the resulting executable", false);
            m_catPackageOptions.Add(PackageCompression);

            //Error handling
            PackageError = new CliEnumSwitch("pke", "package_error", "Package error handling (\"ask\" if omitted)",
                typeof(ErrorHandlingType), ErrorHandlingType.Ask);
            // Package error handling defaults to ErrorHandlingType.Ask.
            m_catPackageOptions.Add(PackageError);

            PackageAuthor = new CliStringSwitch("pcaa", "package_author", "Places the author tag into the about box of the package. (\"[Insert author name]\" if omitted)", 
                    "[Insert author name]");
            m_catPackageOptions.Add(PackageAuthor);

            PackageCompany = new CliStringSwitch("pkco", "package_company", "Places the company tag into the about box of the package. (\"\u007F(C) 2018 [Insert company name]\" if omitted)",
                "(C) 2018 [Insert company name]");
            m_catPackageOptions.Add(PackageCompany);

            PackageLegal = new CliStringSwitch("pkal", "package_legal", "Places the legal tag into the about box  of the package. (\"Warning: This  computer program is protected by copyright law and international treaties\" if omitted)",
                "Warning: This  computer program is protected by copyright law and international treaties");
            m_catPackageOptions.Add(PackageLegal);

            PackageComments = new CliStringSwitch("pkac", "package_comments", "Places the comments tag into the about box of the package. (\"[Insert  comments]\" if omitted)",
                "[Insert  comments]");
            m_catPackageOptions.Add(PackageComments);

            //Version of Visual Studio solution should open in
            VisualStudioVersion = new CliEnumSwitch("vsv", "vs_ver", "Visual studio version (\"VS2017\" if omitted)",
                typeof(OutputProjectFileFormat), OutputProjectFileFormat.VS2017);
            // The solution file format defaults to OutputProjectFileFormat.VS2017.
            m_catPackageOptions.Add(VisualStudioVersion);

            //Create manifest
            CreateManifest = new CliBooleanSwitch("cmf", "create_manifest", "Creates a manifest file that " +
                "contains information regarding OS compatibility versions and sets the Windows user account " +
                "control level to allow the application to run without any additional permissions", false);
            m_catPackageOptions.Add(CreateManifest);

            //Create dat file
            CreateDatFile = new CliBooleanSwitch("cdf", "create_dat", "Creates a .dat file which contains " +
                "SQL scripts for creating a new or updating an existing database", false);
            m_catPackageOptions.Add(CreateDatFile);

            // Create CLI
            CreateCli = new CliBooleanSwitch("ccf", "create_com", "Creates a CLI" +
                               "(Command Line Interface) executable", false);
            // Every boolean package switch defaults to false.
            m_catPackageOptions.Add(CreateCli);

            //Run
            RunInstaller = new CliBooleanSwitch("ren", "run_exe_now", "Runs the package immediately upon creation", false);
            m_catPackageOptions.Add(RunInstaller);

            // OpenInVs
            OpenInVs = new CliBooleanSwitch("ovs", "open_in_vs", "Opens generated C# solution in Visual Studio upon creation", false);
            m_catPackageOptions.Add(OpenInVs);
            #endregion
        }

        #endregion
        #region Switches properties

        //Target options
        internal string ServerName => GetStringSwitchArgumentIfApplied(m_swServer);

        /// <summary>
        /// Returns an empty string unless /database was applied, whatever the switch's default.
        /// </summary>
        internal string DatabaseName => GetStringSwitchArgumentIfApplied(m_swDatabase);

        internal string Username => GetStringSwitchArgumentIfApplied(m_swUsername);

        internal string Password => GetStringSwitchArgumentIfApplied(m_swPassword);

        /// <summary>
        /// These flags report only whether the switch appeared on the command line: IsServer is
        /// false when /server is omitted, even though the switch has the default "local".
        /// </summary>
        internal bool IsDatabase => m_swDatabase.IsApplied;

        internal bool IsServer => m_swServer.IsApplied;

        internal bool IsUsername => m_swUsername.IsApplied;

        internal bool IsPassword => m_swPassword.IsApplied;

        #region Source control switches

        /// <summary>
        /// Assigned only when the driver collection is non-empty; otherwise these properties stay
        /// null.
        /// </summary>
        internal CliEnumSwitch SourceControlType { get; set; }
        internal CliStringSwitch ScUsername { get; set; }
        internal CliStringSwitch ScPassword { get; set; }
        internal CliStringSwitch ScServer { get; set; }
        internal CliStringSwitch ScRepository { get; set; }
        internal CliStringSwitch ScBranch { get; set; }
        internal CliStringSwitch ScProjectPath { get; set; }
        internal CliStringSwitch ScLabel { get; set; }
        internal CliStringSwitch ScWorkingFolder { get; set; }

        /// <summary>
        /// Reads ScUsername and ScPassword without a null check, so these are valid only after the
        /// driver block in the constructor has run.
        /// </summary>
        internal bool IsScUsername => ScUsername.IsApplied;
        internal bool IsScPassword => ScPassword.IsApplied;

        #endregion

        //Specific switches
        internal CliStringSwitch ProjectType { get; set; }

        //Input and output for project
        internal bool IsProjectFile => m_swProjectFile.IsApplied;

        /// <summary>
        /// Returns StringValue whether or not the switch was applied, so callers check
        /// IsProjectFile first.
        /// </summary>
        internal string ProjectFile => m_swProjectFile.StringValue;

        //Output/input for script
        internal CliStringSwitch OutputType { get; set; }

        internal CliStringSwitch OutputFile { get; set; }

        internal CliStringSwitch OutputScript { get; set; }

        internal CliStringSwitch SourceType { get; set; }
        internal CliStringSwitch SourceFile { get; set; }

        internal CliEnumSwitch OutputActionType { get; set; }

        internal CliEnumSwitch CompatibilityLevel { get; set; }

        internal CliMultiStringSwitch OptionalScripts { get; set; }

        internal CliEnumSwitch OutputElements { get; set; }
        internal CliStringSwitch Author { get; set; }
        internal CliStringSwitch Legal { get; set; }
        //Options
        internal CliBooleanSwitch InvalidObjects
        {
            // Only a getter, so this switch can be assigned only in the constructor.
            get;
        }


        internal CliBooleanSwitch IncludeStaticData { get; set; }

        internal CliStringSwitch FileTemplate { get; set; }

        internal CliBooleanSwitch ScriptUse { get; set; }
        internal CliBooleanSwitch ScriptDrops { get; set; }
        internal CliBooleanSwitch ScriptLoginsWithUsers { get; set; }
        internal CliBooleanSwitch ScriptFilegroups { get; set; }
        internal CliBooleanSwitch ScriptExtendedProperties { get; set; }
        internal CliBooleanSwitch ScriptCollations { get; set; }
        internal CliBooleanSwitch ScriptNames { get; set; }
        internal CliBooleanSwitch ScriptAnsiOptions { get; set; }
        internal CliBooleanSwitch IncludeTransactionHandling { get; set; }
        internal CliBooleanSwitch ScriptPermissions { get; set; }
        internal CliBooleanSwitch ScriptTriggersWithParent { get; set; }

        //Database options
        internal CliStringSwitch DatabaseDirectory { get; set; }

        internal CliStringSwitch LogDirectory { get; set; }

        internal CliStringSwitch DatabaseCollation { get; set; }

        internal CliStringSwitch DatabaseSize { get; set; }

        internal CliEnumSwitch DatabaseRecovery { get; set; }

        internal CliBooleanSwitch DropIfExists { get; set; }

        internal CliStringSwitch DatabaseScript { get; set; }

        internal CliStringSwitch DatabaseScriptType { get; set; }
        //Package options
        internal CliBooleanSwitch PackageCompression { get; set; }

        internal CliStringSwitch PackageAuthor { get; set; }

        internal CliStringSwitch PackageCompany { get; set; }

        internal CliStringSwitch PackageLegal { get; set; }

        internal CliStringSwitch PackageComments { get; set; }

        internal CliEnumSwitch PackageError { get; set; }

        internal CliEnumSwitch VisualStudioVersion { get; set; }

        internal CliBooleanSwitch CreateManifest { get; set; }

        /// <summary>
        /// Public, while every other switch property here is internal.
        /// </summary>
        public CliBooleanSwitch CreateDatFile { get; set; }

        internal CliBooleanSwitch CreateCli { get; set; }

        internal CliBooleanSwitch RunInstaller { get; set; }

        internal CliBooleanSwitch OpenInVs { get; set; }

        /// <summary>
        /// Job should use domain server and trusted connection
        /// </summary>
        internal bool IsTrustedConnectionOnTargetServer => Username == string.Empty &&
            Password == string.Empty;

        #endregion

        #region Private methods

        /// <summary>
        /// Gets string value from string switch argument if is applied
        /// </summary>
        /// <param name="cliStringSwitch"></param>
        /// <returns>String value of the switch argument</returns>
        private string GetStringSwitchArgumentIfApplied(CliStringSwitch cliStringSwitch)
        {
            // A null switch and an unapplied switch both give an empty string; for example, with
            // "/s:srv" ServerName is "srv", and without it ServerName is empty.
            return cliStringSwitch != null && cliStringSwitch.IsApplied ? cliStringSwitch.StringValue :
                string.Empty;
        }

        #endregion

        #region Private types

        /// <summary>
        /// Output elements of the build script header
        /// </summary>
        [Flags]
        private enum OutputElement
        {
            /// <summary>
            /// Every value except Default is zero or a single bit, so values can be combined; each
            /// alias attribute gives the value a short name, such as "a" for Author.
            /// </summary>
            [CliAlias("n")]
            None = 0,
            [CliAlias("a")]
            Author = 1,
            [CliAlias("dt")]
            DateTime = 2,
            [CliAlias("l")]
            Legal = 4,
            [CliAlias("cmt")]
            Comments = 8,
            [CliAlias("ps")]
            PrintStatements = 16,
            /// <summary>
            /// Default is 24, which equals Comments (8) plus PrintStatements (16), so the "dft"
            /// alias selects the same bits as "cmt" and "ps" together.
            /// </summary>
            [CliAlias("dft")]
            [CliDescription("ScriptFormattingDefaultValueHelp", typeof(CliStrings))]
            Default = 24
        }

        #endregion
    }
}
