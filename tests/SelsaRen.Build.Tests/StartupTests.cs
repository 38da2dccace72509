using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SelsaRen.Build.Core;
using SelsaRen.Build.UI.Forms;
using Xunit;

namespace SelsaRen.Build.Tests
{
    public class StartupTests
    {
        internal static int Main(out string output, params string[] args)
        {
            TextWriter oldOut = System.Console.Out, oldError = System.Console.Error;
            var writer = new StringWriter();
            System.Console.SetOut(writer);
            System.Console.SetError(writer);
            try
            {
                return Startup.Main(args);
            }
            finally
            {
                System.Console.SetOut(oldOut);
                System.Console.SetError(oldError);
                output = writer.ToString();
                // A run is a process of its own: its error, kept on the main window, ends with it
                var main = (MainForm)typeof(MainForm).GetProperty("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                main.SetError = false;
            }
        }

        [Fact]
        public void Help_ListsTheSwitches()
        {
            Assert.Equal(0, Main(out string output, "/?"));
            Assert.Contains("/pr, /project", output);
            Assert.Contains("/st, /source_type", output);
            Assert.Contains("/ot, /output_type", output);
        }

        [Fact]
        public void MissingProjectFile_FailsWithItsMessage()
        {
            string project = Path.Combine(TestFolders.Create(), "missing.axbd");

            Assert.NotEqual(0, Main(out string output, "/pr:" + project));
            Assert.Contains("Project file " + project + " not found", output);
        }

        [Fact]
        public void ScriptsFolder_BuildsTSqlScriptInDependencyOrder()
        {
            string folder = TestFolders.Create();
            File.WriteAllText(Path.Combine(folder, "a.sql"), "CREATE PROCEDURE dbo.GetOrders AS SELECT Name FROM dbo.CustomerOrders\r\nGO\r\n");
            File.WriteAllText(Path.Combine(folder, "b.sql"), "CREATE VIEW dbo.CustomerOrders AS SELECT c.Name FROM dbo.Customer c JOIN dbo.Orders o ON o.CustomerId = c.Id\r\nGO\r\n");
            File.WriteAllText(Path.Combine(folder, "c.sql"), "CREATE TABLE dbo.Orders (Id int PRIMARY KEY, CustomerId int CONSTRAINT FK_Orders_Customer REFERENCES dbo.Customer(Id))\r\nGO\r\n");
            File.WriteAllText(Path.Combine(folder, "d.sql"), "CREATE TABLE dbo.Customer (Id int PRIMARY KEY, Name nvarchar(50))\r\nGO\r\n");
            string script = Path.Combine(folder, "out", "build.sql");

            Assert.Equal(0, Main(out _, "/st:sf", "/sn:" + folder, "/ot:sql", "/on:" + script, "/cl:SQL2019", "/d:Sales"));

            string text = File.ReadAllText(script);
            int[] positions = Array.ConvertAll(new[] { "DESCRIPTION:", "CREATE DATABASE \"Sales\"", "USE [Sales]", "CREATE TABLE dbo.Customer",
                "CREATE TABLE dbo.Orders", "CREATE VIEW dbo.CustomerOrders", "CREATE PROCEDURE dbo.GetOrders", "FOREIGN KEY" }, text.IndexOf);
            Assert.DoesNotContain(-1, positions);
            Assert.Equal(positions, positions.OrderBy(p => p));
        }

        [Fact]
        public void CSharpSolution_WritesTheProjectWithTheScriptsInDependencyOrder()
        {
            string folder = TestFolders.Create();
            File.WriteAllText(Path.Combine(folder, "a.sql"), "CREATE VIEW dbo.Products AS SELECT Name FROM dbo.Product\r\nGO\r\n");
            File.WriteAllText(Path.Combine(folder, "b.sql"), "CREATE TABLE dbo.Product (Id int PRIMARY KEY, Name nvarchar(50))\r\nGO\r\n");
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;

            Assert.Equal(0, Main(out _, "/st:sf", "/sn:" + folder, "/ot:cs", "/oat:create", "/on:" + Path.Combine(output, "ShopCs.sln"), "/cl:SQL2019", "/d:Shop"));

            Assert.True(File.Exists(Path.Combine(output, "ShopCs.sln")));
            Assert.True(File.Exists(Path.Combine(output, "ShopCs", "ShopCs.csproj")));
            Assert.True(File.Exists(Path.Combine(output, "ShopCs", "Program.cs")));
            Assert.Contains("CREATE DATABASE \"Shop\"", File.ReadAllText(Path.Combine(output, "ShopCs", "CreateDatabase.sql")));
            string script = File.ReadAllText(Path.Combine(output, "ShopCs", "Script.sql"));
            int table = script.IndexOf("CREATE TABLE dbo.Product"), view = script.IndexOf("CREATE VIEW dbo.Products");
            Assert.True(table >= 0 && table < view);
        }

        [Fact]
        public void ConsolidateScripts_WritesTheScriptsOnceEachInTheGivenOrder()
        {
            string folder = TestFolders.Create();
            string first = Path.Combine(folder, "b.sql"), second = Path.Combine(folder, "a.sql"), script = Path.Combine(folder, "all.sql");
            File.WriteAllText(first, "PRINT 'first'\r\nGO\r\n");
            File.WriteAllText(second, "PRINT 'second'\r\nGO\r\n");

            Assert.Equal(0, Main(out _, "/pt:cs", "/st:sql", "/sn:" + first + "," + second, "/ot:sql", "/on:" + script, "/cl:SQL2019"));

            string text = File.ReadAllText(script);
            string[] prints = { "PRINT 'first'", "PRINT 'second'" };
            int[] positions = Array.ConvertAll(prints, text.IndexOf);
            Assert.True(positions[0] >= 0 && positions[0] < positions[1]);
            Assert.Equal(positions, Array.ConvertAll(prints, text.LastIndexOf));
        }

        [Fact]
        public void StaticData_IsAppendedToTheScriptInDependencyOrderOnlyWithItsSwitch()
        {
            string folder = TestFolders.Create();
            string staticData = Path.Combine(folder, "Tables", "StaticData");
            Directory.CreateDirectory(staticData);
            File.WriteAllText(Path.Combine(folder, "Tables", "Sales.sql"), "CREATE SCHEMA Sales\r\nGO\r\n");
            File.WriteAllText(Path.Combine(folder, "Tables", "Sales.Address.sql"), "CREATE TABLE Sales.Address (Id int PRIMARY KEY, CustomerId int REFERENCES Sales.Customer(Id))\r\nGO\r\n");
            File.WriteAllText(Path.Combine(folder, "Tables", "Sales.Customer.sql"), "CREATE TABLE Sales.Customer (Id int PRIMARY KEY, Name nvarchar(50))\r\nGO\r\n");
            File.WriteAllText(Path.Combine(staticData, "Sales.Address [Data].sql"), "INSERT INTO Sales.Address (Id, CustomerId) VALUES (10, 1)\r\nGO\r\n");
            File.WriteAllText(Path.Combine(staticData, "Sales.Customer [Data].sql"), "INSERT INTO Sales.Customer (Id, Name) VALUES (1, N'Ann')\r\nGO\r\n");
            string script = Path.Combine(folder, "build.sql"), plain = Path.Combine(folder, "plain.sql");

            Assert.Equal(0, Main(out _, "/st:sf", "/sn:" + folder, "/ot:sql", "/on:" + script, "/cl:SQL2019", "/d:Sales", "/isd"));
            Assert.Equal(0, Main(out _, "/st:sf", "/sn:" + folder, "/ot:sql", "/on:" + plain, "/cl:SQL2019", "/d:Sales"));

            string text = File.ReadAllText(script);
            int[] positions = Array.ConvertAll(new[] { "CREATE TABLE Sales.Address", "FOREIGN KEY",
                "INSERT INTO Sales.Customer", "INSERT INTO Sales.Address" }, text.IndexOf);
            Assert.DoesNotContain(-1, positions);
            Assert.Equal(positions, positions.OrderBy(p => p));
            Assert.Contains("VALUES (1, N'Ann')" + Environment.NewLine + "GO", text);
            Assert.DoesNotContain("INSERT INTO", File.ReadAllText(plain));
            // given the data files instead of their folder, the helper finds the same scripts
            string fromFiles = new StaticDataUpdaterHelper(PagesTests.Load(Directory.GetFiles(Path.Combine(folder, "Tables"))),
                Directory.GetFiles(staticData), string.Empty, string.Empty).GenerateStaticDataScript();
            Assert.InRange(fromFiles.IndexOf("INSERT INTO Sales.Customer"), 0, fromFiles.IndexOf("INSERT INTO Sales.Address"));
        }
    }
}
