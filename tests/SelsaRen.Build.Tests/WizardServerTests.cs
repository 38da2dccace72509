using System.IO;
using System.Net;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.MsSQL.Db;
using SqlServerStandIn;
using Xunit;

namespace SelsaRen.Build.Tests
{
    /// <summary>
    /// What the wizards hand on to a server job, against the SQL Server stand-in
    /// </summary>
    public class WizardServerTests
    {
        [Fact]
        public void SaveAsBatch_TheBatchInsertsTheStaticDataAndRunsThePostDeploymentScripts()
        {
            string data = TestFolders.Create(), folder = TestFolders.Create();
            var server = new TdsServer(new IPEndPoint(IPAddress.Loopback, 0), data, "sa", "Secret1");
            server.Start();
            try
            {
                string scripts = Directory.CreateDirectory(Path.Combine(folder, "scripts", "Tables", "StaticData")).Parent.Parent.FullName;
                File.WriteAllText(Path.Combine(scripts, "Customer.sql"), "CREATE TABLE dbo.Customer (Id int PRIMARY KEY, Name nvarchar(50))\r\nGO\r\n");
                File.WriteAllText(Path.Combine(scripts, "Tables", "StaticData", "dbo.Customer [Data].sql"), "INSERT INTO dbo.Customer (Id, Name) VALUES (1, N'Ann')\r\nGO\r\n");
                string post = Path.Combine(folder, "post.sql");
                File.WriteAllText(post, "PRINT 'Shop is ready'\r\nGO\r\n");
                BuildProject project = new BuildProject { ProjectType = ProjectType.BuildDatabase };
                project.Options.SourceType = DataSourceType.ScriptsFolder;
                project.Options.ScriptFolderPath = scripts;
                project.Options.OutputType = OutputType.Database;
                project.Options.DatabaseConnection = new MsSQLConnectionInfo { ServerName = server.DataSource, TrustedConnection = false, Login = "sa", Password = "Secret1" };
                project.Options.PackDatabaseName = "Shop";
                project.Options.PackDatabaseCompatibility = DatabaseCompatibilityLevel.SQL2019;
                project.Options.OptionalScripts.Add(post);

                string[] args = PagesTests.BatchArguments(SaveAsBatchForm.GetCommandLine(project, "SelsaRen.Build.exe"));

                Assert.Equal(0, StartupTests.Main(out _, args));
                string log = File.ReadAllText(Path.Combine(data, "Shop", "statements.sql"));
                Assert.Contains("PRINT 'Shop is ready'", log);
                Assert.Contains("VALUES (1, N'Ann')", log);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
