using System.IO;
using System.IO.Compression;
using System.Reflection;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using Xunit;

namespace SelsaRen.Build.Tests
{
    public class PackageOptionsTests
    {
        [Fact]
        public void InstallerOptions_WriteTheirFilesBesideTheCompressedInstaller()
        {
            string folder = TestFolders.Create();
            File.WriteAllText(Path.Combine(folder, "customer.sql"), "CREATE TABLE dbo.Customer (Id int PRIMARY KEY, Name nvarchar(50))\r\nGO\r\n");
            string exe = Path.Combine(folder, "Sales.exe");

            Assert.Equal(0, Startup.Main(new[] { "/st:sf", "/sn:" + folder, "/ot:ei", "/on:" + exe, "/cl:SQL2019", "/d:Sales",
                "/cdf", "/ccf", "/cmf", "/pkcm", "/ren:false" }));

            string dat = File.ReadAllText(Path.Combine(folder, "Sales.dat"));
            Assert.True(dat.IndexOf("CREATE DATABASE \"Sales\"") < dat.IndexOf("USE [Sales]"));
            Assert.True(dat.IndexOf("USE [Sales]") < dat.IndexOf("CREATE TABLE dbo.Customer"));
            Assert.Equal(File.ReadAllBytes(exe), File.ReadAllBytes(Path.Combine(folder, "Sales.com")));
            Assert.Contains("requestedExecutionLevel level=\"asInvoker\"", File.ReadAllText(exe + ".manifest"));
            Stream script = Assembly.Load(File.ReadAllBytes(exe)).GetManifestResourceStream("Script.sql");
            using (var reader = new StreamReader(new GZipStream(script, CompressionMode.Decompress)))
            {
                Assert.Contains("CREATE TABLE dbo.Customer", reader.ReadToEnd());
            }
        }

        [Fact]
        public void InstallerInformation_TextOnSeveralLinesCompilesIntoTheInstaller()
        {
            string folder = TestFolders.Create();
            File.WriteAllText(Path.Combine(folder, "customer.sql"), "CREATE TABLE dbo.Customer (Id int PRIMARY KEY)\r\nGO\r\n");
            string exe = Path.Combine(folder, "Sales.exe"), file = Path.Combine(folder, "sales.axbd");
            var project = new BuildProject();
            project.New();
            project.ProjectType = ProjectType.BuildDatabase;
            project.Options.SourceType = DataSourceType.ScriptsFolder;
            project.Options.ScriptFolderPath = folder;
            project.Options.OutputType = OutputType.NETExecutable;
            project.Options.OutputFilePath = exe;
            project.Options.PackDatabaseName = "Sales";
            project.Options.PackageComments = "First line\r\nSecond line";
            project.Save(file);

            Assert.Equal(0, Startup.Main(new[] { "/pr:" + file }));
            Assert.Equal("First line\r\nSecond line", Assembly.Load(File.ReadAllBytes(exe)).GetCustomAttribute<AssemblyDescriptionAttribute>().Description);
        }
    }
}
