using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Common.SC;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.Interfaces;
using SelsaRen.Common.SourceControl.Interfaces.Types;
using SelsaRen.Common.SourceControl.UI.Controls.ComparisonOptions;
using SelsaRen.Common.SourceControl.UI.Forms;
using Xunit;

namespace SelsaRen.Build.Tests
{
    // The dialog test must not run beside the Updater's form: Mono's Windows Forms hangs with two message loops at once
    [Collection("Logger")]
    public class SourceControlTests
    {
        // A bare repository made from "seed", and "checkout", a clone of it: the CLI driver's repository
        readonly string m_root = TestFolders.Create();
        string Seed => Path.Combine(m_root, "seed");
        string Bare => Path.Combine(m_root, "remote.git");
        string Checkout => Path.Combine(m_root, "checkout");
        string WorkingFolder => Path.Combine(m_root, "working");

        public SourceControlTests()
        {
            Git(m_root, "init -q seed");
            Commit(Seed, "tables", ("Tables/t.sql", "CREATE TABLE t (id int)"), ("Views/v.sql", "CREATE VIEW v AS SELECT 1 AS a"));
            Git(m_root, "clone -q --bare seed remote.git");
            Git(m_root, "clone -q remote.git checkout");
            Configure(Checkout);
        }

        static string Git(string folder, string arguments)
        {
            var info = new ProcessStartInfo("git", arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process git = Process.Start(info))
            {
                string output = git.StandardOutput.ReadToEnd();
                git.WaitForExit();
                Assert.True(git.ExitCode == 0, "git " + arguments);
                return output.Trim();
            }
        }

        static void Configure(string repository)
        {
            Git(repository, "config user.name Tester");
            Git(repository, "config user.email tester@example.com");
        }

        static void Commit(string repository, string message, params (string path, string text)[] files)
        {
            Configure(repository);
            foreach (var file in files)
            {
                string path = Path.Combine(repository, file.path);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, file.text);
            }
            Git(repository, "add -A");
            Git(repository, "commit -q -m " + message);
        }

        ScConnectionInfo Connection(string repository) => new ScConnectionInfo
        {
            SourceControlType = "CLI",
            Repository = repository,
            ProjectPath = "$",
            WorkingFolder = WorkingFolder,
            SourceControlFolder = WorkingFolder
        };

        // As SourceControlDatasource.RetrieveFiles gets the latest version
        static ISourceControlResponse GetLatest(ScConnectionInfo connection)
        {
            SrcControl sourceControl = SrcControl.Instance;
            Assert.True(sourceControl.SetActiveSourceControlImplementor(connection.SourceControlType), sourceControl.ErrorMessage);
            sourceControl.SetConnectionString(connection.ConnectionString);
            sourceControl.SetWorkingFolder(connection.WorkingFolder);
            try
            {
                Assert.True(sourceControl.Connect(false), sourceControl.ErrorMessage);
                ISourceControlFolder folder = sourceControl.FindRepositoryNodeWhenTreeDoesntExpanded(connection.ProjectPath);
                folder.SetLocalPath(connection.SourceControlFolder, true);
                return folder.GetLatestVersion(connection.SourceControlFolder, true, true);
            }
            finally
            {
                sourceControl.Disconnect();
            }
        }

        string Working(string path) => File.ReadAllText(Path.Combine(WorkingFolder, path));

        [Fact]
        public void GetLatestMirrorsTheCheckoutAndUpdateBringsNewCommits()
        {
            Directory.CreateDirectory(WorkingFolder);
            File.WriteAllText(Path.Combine(WorkingFolder, "DatabaseSettings.xml"), "<Settings/>");
            File.WriteAllText(Path.Combine(WorkingFolder, "stale.sql"), "old");

            ISourceControlResponse response = GetLatest(Connection(Checkout));

            Assert.False(response.IsError, response.ErrorMessage);
            Assert.Equal("CREATE TABLE t (id int)", Working("Tables/t.sql"));
            Assert.Equal("CREATE VIEW v AS SELECT 1 AS a", Working("Views/v.sql"));
            Assert.False(File.Exists(Path.Combine(WorkingFolder, "stale.sql")));
            Assert.True(File.Exists(Path.Combine(WorkingFolder, "DatabaseSettings.xml")));
            Assert.False(Directory.Exists(Path.Combine(WorkingFolder, ".git")));

            Commit(Seed, "procedure", ("Procedures/p.sql", "CREATE PROCEDURE p AS SELECT 1"), ("Tables/t.sql", "CREATE TABLE t (id int, name nvarchar(50))"));
            Git(Seed, "push -q " + Bare + " HEAD");
            response = GetLatest(Connection(Checkout));

            Assert.False(response.IsError, response.ErrorMessage);
            Assert.Equal("CREATE PROCEDURE p AS SELECT 1", Working("Procedures/p.sql"));
            Assert.Equal("CREATE TABLE t (id int, name nvarchar(50))", Working("Tables/t.sql"));
        }

        string[] CommandLine(string repository, string script) => new[] { "/st:sc", "/sct:cli", "/scr:" + repository,
            "/scf:" + WorkingFolder, "/ot:sql", "/on:" + script, "/cl:SQL2019", "/d:Shop" };

        [Fact]
        public void CommandLine_BuildsScriptFromTheCheckoutAfterUpdatingIt()
        {
            string script = Path.Combine(m_root, "build.sql");
            Commit(Seed, "view", ("Views/v.sql", "CREATE VIEW v AS SELECT id FROM t"));
            Git(Seed, "push -q " + Bare + " HEAD");

            Assert.Equal(0, StartupTests.Main(out string output, CommandLine(Checkout, script)));

            Assert.Equal("CREATE TABLE t (id int)", Working("Tables/t.sql"));
            string text = File.ReadAllText(script);
            Assert.True(text.IndexOf("CREATE TABLE t") >= 0 && text.IndexOf("CREATE TABLE t") < text.IndexOf("CREATE VIEW v AS SELECT id"), output);

            Commit(Seed, "procedure", ("Procedures/p.sql", "CREATE PROCEDURE p AS SELECT id FROM v"));
            Git(Seed, "push -q " + Bare + " HEAD");
            Assert.Equal(0, StartupTests.Main(out output, CommandLine(Checkout, script)));

            Assert.Contains("CREATE PROCEDURE p AS SELECT id FROM v", File.ReadAllText(script));
        }

        [Fact]
        public void CommandLine_RepositoryThatIsNoCheckout_FailsWithTheDriversError()
        {
            string folder = Path.Combine(m_root, "plain");
            Directory.CreateDirectory(folder);

            Assert.NotEqual(0, StartupTests.Main(out string output, CommandLine(folder, Path.Combine(m_root, "build.sql"))));
            Assert.Contains("not a git repository", output);
        }

        [Fact]
        public void CommittedChangeSetLandsAsACommitInTheCheckout()
        {
            Assert.False(GetLatest(Connection(Checkout)).IsError);
            File.WriteAllText(Path.Combine(WorkingFolder, "Tables", "t.sql"), "CREATE TABLE t (id bigint)");
            File.WriteAllText(Path.Combine(WorkingFolder, "Tables", "u v.sql"), "CREATE TABLE [u v] (id int)");
            SrcControl sourceControl = SrcControl.Instance;
            Assert.True(sourceControl.Connect(false));

            ISourceControlChangeSet changes = sourceControl.Implementor.ChangeSet;
            changes.AddChangeForCommit(Path.Combine(WorkingFolder, "Tables", "t.sql"), CommitChangeType.Change);
            changes.AddChangeForCommit(Path.Combine(WorkingFolder, "Tables", "u v.sql"), CommitChangeType.Add);
            changes.AddChangeForCommit(Path.Combine(WorkingFolder, "Views", "v.sql"), CommitChangeType.Delete);
            ISourceControlResponse response = changes.CommitChanges(WorkingFolder, "Widen \"t\"");
            sourceControl.Disconnect();

            Assert.False(response.IsError, response.ErrorMessage);
            Assert.Equal("Widen \"t\"", Git(Checkout, "log -1 --format=%s"));
            Assert.Equal("M\tTables/t.sql\nA\tTables/u v.sql\nD\tViews/v.sql", Git(Checkout, "show --name-status --format= HEAD"));
            Assert.Equal("", Git(Checkout, "status --short"));
        }

        [Theory]
        [InlineData("repository removed")]
        [InlineData("working folder is a file")]
        public void GetLatestFailureGivesAnErrorResponse(string failure)
        {
            ScConnectionInfo connection = Connection(Checkout);
            if (failure == "repository removed")
            {
                Directory.Delete(Bare, true);
            }
            else
            {
                connection.SourceControlFolder = Path.Combine(m_root, "file.sql");
                File.WriteAllText(connection.SourceControlFolder, "");
            }

            ISourceControlResponse response = GetLatest(connection);

            Assert.True(response.IsError);
            Assert.Contains(failure == "repository removed" ? "remote.git" : "Can't checkout item", response.ErrorMessage);
        }

        [Fact]
        public void ConnectionErrorsAreReportedNotThrown()
        {
            SrcControl sourceControl = SrcControl.Instance;
            Assert.False(sourceControl.SetActiveSourceControlImplementor("Perforce"));
            Assert.Contains("Perforce", sourceControl.ErrorMessage);

            Assert.True(sourceControl.SetActiveSourceControlImplementor("CLI"));
            sourceControl.SetConnectionString("server=host");
            Assert.False(sourceControl.Connect(false));
            Assert.Contains("Missing mandatory parameters", sourceControl.ErrorMessage);
            Assert.Contains("'repository'", sourceControl.ErrorMessage);
        }

        [Fact]
        public void WizardGetsTheProjectAndReturnsTheConnection()
        {
            // As the SourceType page opens it
            var map = new DbTypeToFileNameMap();
            map.Items.Add(new DbTypeToFileName { DbType = "Table", FileName = "Tables" });
            using (var wizard = new SourceControlWizard(new WizardParameters("SelsaRen Build", null, map, ComparisonOptions.DefaultComparisonOptions)))
            {
                wizard.IsLabel = true;
                wizard.DataDirectory = WorkingFolder;
                wizard.RecentConnections = new System.Collections.Generic.List<ScConnectionInfo> { new ScConnectionInfo { SourceControlType = "CLI", Repository = Seed } };
                wizard.SelectedConnection = new ScConnectionInfo { SourceControlType = "CLI", Repository = Checkout };
                wizard.Shown += (sender, e) =>
                {
                    ((Button)wizard.AcceptButton).PerformClick();
                    wizard.Close();
                };

                Assert.Equal(DialogResult.OK, wizard.ShowDialog());

                ScConnectionInfo selected = wizard.SelectedConnection;
                Assert.Equal("repository=" + Checkout, selected.ConnectionString);
                Assert.Equal(("CLI", "$", WorkingFolder, ""), (selected.SourceControlType, selected.ProjectPath, selected.WorkingFolder, selected.Label));
                Assert.Equal("CREATE TABLE t (id int)", File.ReadAllText(Path.Combine(selected.SourceControlFolder, "Tables", "t.sql")));
                Assert.Equal(new[] { Checkout, Seed }, wizard.RecentConnections.ConvertAll(c => c.Repository));
                Assert.Equal("Tables", wizard.Map.Items[0].FileName);
            }
        }
    }
}
