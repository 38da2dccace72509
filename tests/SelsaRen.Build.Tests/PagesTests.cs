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
        public void SaveAsBatch_TheCommandLineBuildsTheProject()
        {
            string folder = TestFolders.Create();
            string scripts = Directory.CreateDirectory(Path.Combine(folder, "scripts")).FullName;
            File.WriteAllText(Path.Combine(scripts, "Customer.sql"), "CREATE TABLE dbo.Customer (Id int NOT NULL)\r\nGO\r\n");
            BuildProject project = new BuildProject { ProjectType = ProjectType.BuildDatabase };
            project.Options.SourceType = DataSourceType.ScriptsFolder;
            project.Options.ScriptFolderPath = scripts;
            project.Options.OutputType = OutputType.TSQL;
            project.Options.OutputFilePath = Path.Combine(folder, "build.sql");
            project.Options.PackDatabaseName = "BatchDb";
            project.Options.PackDatabaseCompatibility = DatabaseCompatibilityLevel.SQL2019;

            string commandLine = SaveAsBatchForm.GetCommandLine(project, "SelsaRen.Build.exe");
            // the arguments as the command processor passes them: split at spaces outside quotes, quotes dropped
            string[] args = Regex.Matches(commandLine, "(?:\"[^\"]*\"|[^ \"])+").Cast<Match>()
                .Select(m => m.Value.Replace("\"", string.Empty)).Skip(1).ToArray();

            Assert.Equal(0, Startup.Main(args));
            string script = File.ReadAllText(project.Options.OutputFilePath);
            Assert.Contains("USE [BatchDb]", script);
            Assert.Contains("CREATE TABLE dbo.Customer", script);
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

        private static Scripting Load(string[] files)
        {
            Scripting scripting = new Scripting();
            scripting.Init(new MetadataSource(files));
            scripting.Reload();
            return scripting;
        }
    }
}
