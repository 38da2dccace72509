using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.UI.Controls.Output;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.ScriptMetadata;
using Xunit;

namespace SelsaRen.Build.Tests
{
    public class PagesTests
    {
        public static IEnumerable<object[]> DatabaseNames => new[]
        {
            new object[] { "Sales 2024", true },
            new object[] { new string('x', 128), true },
            new object[] { new string('x', 129), false },
            new object[] { "  ", false },
            new object[] { "Sales]", false },
            new object[] { "O'Brien", false },
            new object[] { "Sales/2024", false }
        };

        [Fact]
        public void OutputTypeOption_TheChoiceBecomesTheProjectOutputType()
        {
            object main = typeof(MainForm).GetProperty("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            BuildProject project = (BuildProject)typeof(MainForm).GetProperty("Project", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            project.ProjectType = ProjectType.Unknown; // no wizard to move on: a command line run in this process may have left its project
            using (Form form = new Form())
            {
                OutputTypeOption page = new OutputTypeOption();
                form.Controls.Add(page);
                form.Show();
                ((Button)page.Controls.Find("btnNETExecutable", true)[0]).PerformClick();
            }

            Assert.Equal(OutputType.NETExecutable, project.Options.OutputType);
        }

        [Theory]
        [MemberData(nameof(DatabaseNames))]
        public void DatabaseOptions_TakesOnlyNamesTheScriptCanUse(string name, bool valid)
        {
            Assert.Equal(valid, DatabaseOptions.IsValidDatabaseName(name));
        }

        [Fact]
        public void SaveAsBatch_TheCommandLineBuildsTheProjectIntoTheTypedFile()
        {
            string folder = TestFolders.Create();
            string scripts = Directory.CreateDirectory(Path.Combine(folder, "scripts")).FullName;
            File.WriteAllText(Path.Combine(scripts, "Customer.sql"), "CREATE TABLE dbo.Customer (Id int NOT NULL)\r\nGO\r\n");
            Control wizard = StartWizard(ProjectType.BuildDatabase, "buildWizard", out BuildProject project);
            project.Options.SourceType = DataSourceType.ScriptsFolder;
            project.Options.ScriptFolderPath = scripts;
            project.Options.OutputType = OutputType.TSQL;
            project.Options.PackDatabaseName = "BatchDb";
            project.Options.PackDatabaseCompatibility = DatabaseCompatibilityLevel.SQL2019;
            string typed = TypeOutputPath(wizard, "outputOptionsDx1", Path.Combine(folder, "typed.sql"));

            Assert.Equal(0, StartupTests.Main(out _, SaveAsBatch(wizard)));
            string script = File.ReadAllText(typed);
            Assert.Contains("USE [BatchDb]", script);
            Assert.Contains("CREATE TABLE dbo.Customer", script);
        }

        [Fact]
        public void SaveAsBatch_TheConsolidateCommandLineWritesEachScriptOnceInTheListedOrder()
        {
            string folder = TestFolders.Create();
            string first = Path.Combine(folder, "b.sql"), second = Path.Combine(folder, "a.sql");
            File.WriteAllText(first, "PRINT 'first'\r\nGO\r\n");
            File.WriteAllText(second, "PRINT 'second'\r\nGO\r\n");
            Control wizard = StartWizard(ProjectType.PackageScripts, "consolidateWizard", out BuildProject project);
            project.Options.OutputType = OutputType.TSQL;
            object scriptsPage = wizard.GetType().GetField("optionalScript", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
            foreach (string file in new[] { first, second })
            {
                // as the page's Add button does with the file chosen
                scriptsPage.GetType().GetMethod("AddScriptFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scriptsPage, new object[] { file });
            }
            string typed = TypeOutputPath(wizard, "outputOptions", Path.Combine(folder, "consolidated.sql"));

            Assert.Equal(0, StartupTests.Main(out _, SaveAsBatch(wizard)));
            string script = File.ReadAllText(typed);
            Assert.Single(Regex.Matches(script, "PRINT 'first'"));
            Assert.Single(Regex.Matches(script, "PRINT 'second'"));
            Assert.True(script.IndexOf("PRINT 'first'") < script.IndexOf("PRINT 'second'"));
        }

        [Fact]
        public void OpenProject_TheWizardGetsTheSavedDatabaseConnection()
        {
            string file = Path.Combine(TestFolders.Create(), "shop.axbd");
            var saved = new BuildProject();
            saved.New();
            saved.ProjectType = ProjectType.BuildDatabase;
            saved.Options.DatabaseConnection = new MsSQLConnectionInfo { ServerName = "127.0.0.1,14330", DatabaseName = "Shop", TrustedConnection = false,
                Login = "sa", Password = "Secret1", StoreEncryptedPassword = true };
            saved.Options.SourceControlConnection.Password = "ScSecret9";
            saved.Save(file);
            StartWizard(ProjectType.BuildDatabase, "buildWizard", out BuildProject project);

            project.LoadFromFile(file);

            MsSQLConnectionInfo connection = ProjectOptions.Instance.DatabaseConnection;
            Assert.Equal(new[] { "127.0.0.1,14330", "Shop", "sa", "Secret1" }, new[] { connection.ServerName, connection.DatabaseName, connection.Login, connection.Password });
            Assert.Equal("ScSecret9", project.Options.SourceControlConnection.Password);
            Assert.DoesNotContain("ScSecret9", File.ReadAllText(file));
        }

        [Fact]
        public void ExportDataSource_TheScriptFolderHoldsEveryObject()
        {
            string folder = TestFolders.Create();
            string source = Path.Combine(folder, "source.sql");
            File.WriteAllText(source, "CREATE TABLE dbo.T1 (Id int NOT NULL PRIMARY KEY)\r\nGO\r\n" +
                "CREATE VIEW dbo.V1 AS SELECT Id FROM dbo.T1\r\nGO\r\nCREATE PROCEDURE dbo.P1 AS SELECT 1\r\nGO\r\n");
            Scripting loaded = Load(new[] { source });

            ExportDataSourceForm.ExportScripts(loaded, Path.Combine(folder, "export"));
            Scripting reloaded = Load(Directory.GetFiles(Path.Combine(folder, "export"), "*.sql", SearchOption.AllDirectories));

            Assert.Equal(3, reloaded.Objects.Count);
            Assert.Equal(loaded.Objects.Select(o => o.Key).OrderBy(k => k), reloaded.Objects.Select(o => o.Key).OrderBy(k => k));
        }

        [Fact]
        public void ExportDataSource_ASnapshotOfNonAsciiScriptsReadsBack()
        {
            string folder = TestFolders.Create();
            string source = Path.Combine(folder, "source.sql"), snapshot = Path.Combine(folder, "export.axsnp");
            File.WriteAllText(source, "CREATE PROCEDURE dbo.P1 AS SELECT N'" + new string('中', 3000) + "' AS Name\r\nGO\r\n");
            Scripting loaded = Load(new[] { source });

            Snapshot.SaveSnapshot(loaded, snapshot);
            var reloaded = new Scripting();
            reloaded.Init(MetadataSource.FromSnapshot(snapshot));
            reloaded.Reload();

            Assert.Equal(loaded.Objects.Select(o => o.Key), reloaded.Objects.Select(o => o.Key));
        }

        /// <summary>
        /// Starts a wizard as the ribbon's button does, and returns it with the main window's new project
        /// </summary>
        private static Control StartWizard(ProjectType type, string field, out BuildProject project)
        {
            object main = typeof(MainForm).GetProperty("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            typeof(MainForm).GetMethod("InitProject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { type });
            project = (BuildProject)typeof(MainForm).GetProperty("Project", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            return (Control)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        /// <summary>
        /// Shows the wizard's output page and types a script path in it
        /// </summary>
        private static string TypeOutputPath(Control wizard, string page, string path)
        {
            OutputOptions options = (OutputOptions)wizard.GetType().GetField(page, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
            options.UpdateUi();
            options.Controls.Find("beFile", true)[0].Text = path;
            return path;
        }

        /// <summary>
        /// Clicks the wizard's Save as batch and returns the arguments of the command line its dialog shows
        /// </summary>
        private static string[] SaveAsBatch(Control wizard)
        {
            string commandLine = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<SaveAsBatchForm>().FirstOrDefault();
                    if (dialog != null)
                    {
                        timer.Stop();
                        commandLine = dialog.Controls.Find("txtCommandLine", true)[0].Text;
                        dialog.Close();
                    }
                };
                timer.Start();
                wizard.GetType().GetMethod("btnSaveAsBatch_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(wizard, new object[] { null, System.EventArgs.Empty });
            }
            return BatchArguments(commandLine);
        }

        /// <summary>
        /// The arguments of a batch's command line as the command processor passes them: split at spaces outside
        /// quotes, quotes dropped, the program left out
        /// </summary>
        internal static string[] BatchArguments(string commandLine)
        {
            return Regex.Matches(commandLine, "(?:\"[^\"]*\"|[^ \"])+").Cast<Match>()
                .Select(m => m.Value.Replace("\"", string.Empty)).Skip(1).ToArray();
        }

        internal static Scripting Load(string[] files)
        {
            Scripting scripting = new Scripting();
            scripting.Init(new MetadataSource(files));
            scripting.Reload();
            return scripting;
        }
    }
}
