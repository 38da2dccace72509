using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using IOPath = System.IO.Path;

namespace SelsaRen.Build.Core.Package
{
    /// <summary>
    /// The C# solution of a console program that builds the database from the build script: Program.cs, the
    /// scripts as embedded resources (CreateDatabase.sql, Script.sql), the project and the solution file; compiled,
    /// the .NET installer
    /// </summary>
    internal class Solution
    {
        #region Fields

        private const string PROGRAM_FILE = "Program.cs";
        private const string CREATE_DATABASE_FILE = "CreateDatabase.sql";
        private const string SCRIPT_FILE = "Script.sql";

        private readonly string m_name;
        private readonly string m_scriptFile;
        private readonly bool m_createDatabase;
        private readonly Catalog m_catalog;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the solution
        /// </summary>
        /// <param name="name">Name of the solution, its project and program</param>
        /// <param name="scriptFile">Build script of the objects</param>
        /// <param name="createDatabase">Whether the program creates the database first</param>
        /// <param name="catalog">Catalog of the project</param>
        internal Solution(string name, string scriptFile, bool createDatabase, Catalog catalog)
        {
            m_name = name;
            m_scriptFile = scriptFile;
            m_createDatabase = createDatabase;
            m_catalog = catalog;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the folder of the solution, or of the compiled program
        /// </summary>
        internal string Path { get; set; }

        /// <summary>
        /// Gets or sets whether the solution is saved as a Visual Studio solution; otherwise its sources are saved,
        /// in the temporary folder, for <see cref="Compile"/>, and the .dat file (option) beside the installer
        /// </summary>
        internal bool IsProject { get; set; }

        private string SourceFolder
        {
            get { return IsProject ? IOPath.Combine(Path, m_name) : IOPath.Combine(BuildProject.TemporaryPath, "Package", m_name); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the files of the solution
        /// </summary>
        internal void Save()
        {
            ProjectOptions options = m_catalog.Project.Options;
            string folder = SourceFolder;
            Directory.CreateDirectory(folder);

            File.WriteAllText(IOPath.Combine(folder, PROGRAM_FILE), Template("Program")
                .Replace("%TITLE%", Literal(string.IsNullOrEmpty(options.PackageAppName) ? m_name : options.PackageAppName))
                .Replace("%AUTHOR%", Literal(options.PackageAuthor))
                .Replace("%COPYRIGHT%", Literal(options.PackageCopyright))
                .Replace("%LEGAL%", Literal(options.PackageLegal))
                .Replace("%COMMENTS%", Literal(options.PackageComments))
                .Replace("%ERRORHANDLING%", options.ErrorHandlingType.ToString())
                .Replace("%DATABASE%", Literal(options.PackDatabaseName))
                .Replace("%COMPRESSED%", options.UseNetCompression ? "true" : "false")
                .Replace("%NAME%", m_name));
            string createDatabase = m_createDatabase ? SqlHelper.WriteCreateDatabase(m_catalog) : string.Empty;
            string script = File.ReadAllText(m_scriptFile);
            WriteScript(IOPath.Combine(folder, CREATE_DATABASE_FILE), createDatabase, options.UseNetCompression);
            WriteScript(IOPath.Combine(folder, SCRIPT_FILE), script, options.UseNetCompression);

            if (!IsProject && options.CreateDatFile)
            {
                // The scripts as the installer runs them: the database created on master, then the objects in it
                File.WriteAllText(IOPath.Combine(Path, m_name + ".dat"), (createDatabase + "USE [{%#DBNAME%}]\r\nGO\r\n" + script)
                    .Replace("{%#DBNAME%}", options.PackDatabaseName));
            }

            if (IsProject)
            {
                File.WriteAllText(IOPath.Combine(folder, m_name + ".csproj"), Template("Project").Replace("%NAME%", m_name));
                string visualStudio = typeof(Enums.OutputProjectFileFormat).GetField(options.OutputProjectFileFormat.ToString())
                    .GetCustomAttribute<DescriptionAttribute>().Description;
                File.WriteAllText(IOPath.Combine(Path, m_name + ".sln"), Template("Solution")
                    .Replace("%VISUALSTUDIO%", visualStudio)
                    .Replace("%NAME%", m_name)
                    .Replace("%GUID%", Guid.NewGuid().ToString("B").ToUpperInvariant().Trim('{', '}')));
            }
        }

        /// <summary>
        /// Compiles the saved sources into Path, with the manifest and the command line twin (.com) the options add
        /// </summary>
        /// <param name="generateExecutable">An .exe, or else a library</param>
        /// <exception cref="CompileException">The sources did not compile</exception>
        internal void Compile(bool generateExecutable)
        {
            ProjectOptions options = m_catalog.Project.Options;
            string folder = SourceFolder;
            string output = IOPath.Combine(Path, m_name + (generateExecutable ? ".exe" : ".dll"));
            string manifest = options.CreateManifestFile ? output + ".manifest" : null;
            if (manifest != null)
            {
                File.WriteAllText(manifest, Template("Manifest").Replace("%NAME%", m_name));
            }
            Package.Compile.CompileAssembly(new[] { IOPath.Combine(folder, PROGRAM_FILE) },
                new[] { IOPath.Combine(folder, CREATE_DATABASE_FILE) }, new[] { "System.dll", "System.Data.dll" },
                "DatabaseInstaller.Program", output, manifest,
                IOPath.Combine(folder, SCRIPT_FILE), generateExecutable, null);
            if (options.CreateComFile)
            {
                File.Copy(output, IOPath.ChangeExtension(output, ".com"), true);
            }
        }

        /// <summary>
        /// Writes a script of the solution, gzip-compressed when the package uses compression
        /// </summary>
        private static void WriteScript(string path, string text, bool compress)
        {
            using (Stream file = File.Create(path))
            using (var writer = new StreamWriter(compress ? new GZipStream(file, CompressionMode.Compress) : file))
            {
                writer.Write(text);
            }
        }

        /// <summary>
        /// Text of a C# string literal, without its quotes
        /// </summary>
        private static string Literal(string text)
        {
            return (text ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// A template of the solution's files, embedded in the program
        /// </summary>
        private static string Template(string name)
        {
            using (var reader = new StreamReader(typeof(Solution).Assembly.GetManifestResourceStream("SelsaRen.Build.Core.Package.Templates." + name + ".txt")))
            {
                return reader.ReadToEnd();
            }
        }

        #endregion
    }
}
