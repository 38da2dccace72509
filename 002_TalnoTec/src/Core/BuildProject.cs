namespace SelsaRen.Build.Core
{
    #region Namespaces

    using SelsaRen.Build.Core.Enums;
    using SelsaRen.Common.Misc;
    using SelsaRen.Common.MsSQL.Db;
    using System;
    using System.IO;
    using System.Xml;

    #endregion

    /// <summary>
    /// SelsaRen Build project: its type and options, saved as an .axbd file
    /// </summary>
    public class BuildProject : Project
    {
        #region Constant and read-only fields

        /// <summary>
        /// Project XSD node of the project type
        /// </summary>
        private const string XS_PROJECT_TYPE = "ProjectType";

        #endregion

        #region Properties

        /// <summary>
        /// Folder for the temporary files of the program
        /// </summary>
        public static string TemporaryPath
        {
            get { return Path.Combine(ProductInfo.Instance.ApplicationAppDataFolder, "Temp"); }
        }

        /// <summary>
        /// Temporary script file the build script is written to
        /// </summary>
        public static string TemporaryScriptFile
        {
            get { return Path.Combine(TemporaryPath, "script.sql"); }
        }

        /// <summary>
        /// Folder the source control files are retrieved to
        /// </summary>
        public static string SourceControlTempFolder
        {
            get { return Path.Combine(TemporaryPath, "SourceControl"); }
        }

        /// <summary>
        /// Gets the connection string of the database to build
        /// </summary>
        public string ConnectionString
        {
            get
            {
                var info = new MsSQLConnectionInfo();
                info.CopyFrom(Options.DatabaseConnection);
                info.DatabaseName = Options.PackDatabaseName;
                return info.ConnectionString;
            }
        }

        /// <inheritdoc/>
        public override string CurrentExt
        {
            get { return "axbd"; }
        }

        /// <summary>
        /// Gets the connection to the server of the project
        /// </summary>
        public MsSQLConnection Database
        {
            get { return new MsSQLConnection(Options.DatabaseConnection); }
        }

        /// <summary>
        /// Gets or sets the time the project was processed
        /// </summary>
        public DateTime DateProcessed { get; set; }

        /// <inheritdoc/>
        public override string Filter
        {
            get { return "SelsaRen Build project (*.axbd)|*.axbd"; }
        }

        /// <summary>
        /// Gets the project options
        /// </summary>
        public ProjectOptions Options { get; private set; } = new ProjectOptions();

        /// <summary>
        /// Gets or sets the type of the project
        /// </summary>
        public ProjectType ProjectType { get; set; } = ProjectType.Unknown;

        #endregion

        #region Methods

        /// <summary>
        /// Gets the folder the user's projects and files go to by default
        /// </summary>
        /// <returns>Folder path</returns>
        public static string GetDefaultWorkingDirectory()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ProductInfo.Instance.ProductName);
        }

        /// <inheritdoc/>
        public override void FillProjectDocument()
        {
            GetXmlElement(XS_PROJECT_TYPE).InnerText = ProjectType.ToString();
            Options.SaveToXml(GetXmlElement(XS_OPTIONS_PROFILE));
        }

        /// <summary>
        /// New project: default options, unknown type
        /// </summary>
        public override void New()
        {
            base.New();
            Options = new ProjectOptions();
            ProjectType = ProjectType.Unknown;
        }

        /// <inheritdoc/>
        public override bool ReadProjectDocument(bool firstTime)
        {
            XmlElement type = xe[XS_PROJECT_TYPE];
            ProjectType = type == null ? ProjectType.Unknown : (ProjectType)Enum.Parse(typeof(ProjectType), type.InnerText);
            XmlElement options = xe[XS_OPTIONS_PROFILE];
            return options != null && Options.LoadFromXml(options);
        }

        #endregion
    }
}
