using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using SqlServerStandIn;
using Xunit;

namespace SelsaRen.Build.Tests
{
    /// <summary>
    /// The command-line jobs that end on a server, against the SQL Server stand-in; their results are read in its data folder
    /// </summary>
    public class ServerTests : IDisposable
    {
        readonly string m_data = TestFolders.Create();
        readonly TdsServer m_server;

        public ServerTests()
        {
            m_server = new TdsServer(new IPEndPoint(IPAddress.Loopback, 0), m_data, "sa", "Secret1");
            m_server.Start();
        }

        public void Dispose() => m_server.Stop();

        /// <summary>
        /// Runs the command line on the stand-in with the login sa; without /cl it asks the server for its version first
        /// </summary>
        int Run(out string output, string password, params string[] args)
        {
            return StartupTests.Main(out output, args.Concat(new[] { "/s:" + m_server.DataSource, "/u:sa", "/p:" + password }).ToArray());
        }

        static string ScriptsFolder()
        {
            string folder = TestFolders.Create();
            File.WriteAllText(Path.Combine(folder, "a.sql"), "CREATE PROCEDURE dbo.GetOrders AS SELECT Id FROM dbo.Orders\r\nGO\r\n");
            File.WriteAllText(Path.Combine(folder, "b.sql"), "CREATE TABLE dbo.Orders (Id int PRIMARY KEY, CustomerId int CONSTRAINT FK_Orders_Customer REFERENCES dbo.Customer(Id))\r\nGO\r\n");
            File.WriteAllText(Path.Combine(folder, "c.sql"), "CREATE TABLE dbo.Customer (Id int PRIMARY KEY, Name nvarchar(50))\r\nGO\r\n");
            return folder;
        }

        /// <summary>
        /// The objects of a database on the stand-in, as "type name"
        /// </summary>
        HashSet<string> Objects(string database)
        {
            return new HashSet<string>(XDocument.Load(Path.Combine(m_data, database, "database.xml")).Root.Elements("Object")
                .Select(o => (string)o.Attribute("Type") + " " + (string)o.Attribute("Name")));
        }

        string Log(string database) => File.ReadAllText(Path.Combine(m_data, database, "statements.sql"));

        [Fact]
        public void DatabaseOutput_BuildsEveryObjectOnTheServer()
        {
            Assert.Equal(0, Run(out _, "Secret1", "/st:sf", "/sn:" + ScriptsFolder(), "/ot:db", "/d:Shop"));

            // The stand-in refuses a foreign key to a table not yet made (error 1767): the key came after both tables
            Assert.Subset(Objects("Shop"), new HashSet<string> { "U Customer", "U Orders", "P GetOrders", "F FK_Orders_Customer" });
        }

        [Fact]
        public void DatabaseOutput_ExistingDatabase_FailsUnlessDroppedFirst()
        {
            string folder = ScriptsFolder();
            Assert.Equal(0, Run(out _, "Secret1", "/st:sf", "/sn:" + folder, "/ot:db", "/d:Shop"));

            Assert.NotEqual(0, Run(out string output, "Secret1", "/st:sf", "/sn:" + folder, "/ot:db", "/d:Shop"));
            Assert.Contains("Database 'Shop' already exists", output);

            Assert.Equal(0, Run(out output, "Secret1", "/st:sf", "/sn:" + folder, "/ot:db", "/d:Shop", "/die"));
            string master = Log("master");
            Assert.DoesNotContain("-- Msg", master.Substring(master.LastIndexOf("DROP DATABASE [Shop]")));
            Assert.Contains("F FK_Orders_Customer", Objects("Shop"));
        }

        [Fact]
        public void DatabaseOutput_WrongPassword_FailsWithTheLoginError()
        {
            Assert.NotEqual(0, Run(out string output, "wrong", "/st:sf", "/sn:" + ScriptsFolder(), "/ot:db", "/d:Shop"));

            Assert.Contains("Login failed for user 'sa'", output);
            Assert.False(Directory.Exists(Path.Combine(m_data, "Shop")));
        }

        [Fact]
        public void UpdateDatabase_BacksUpThenAppliesTheChangedObjects()
        {
            string folder = ScriptsFolder();
            Assert.Equal(0, Run(out _, "Secret1", "/st:sf", "/sn:" + folder, "/ot:db", "/d:Shop"));
            File.WriteAllText(Path.Combine(folder, "a.sql"), "CREATE PROCEDURE dbo.GetOrders AS SELECT Id, CustomerId FROM dbo.Orders ORDER BY Id\r\nGO\r\n");
            File.WriteAllText(Path.Combine(folder, "d.sql"), "CREATE VIEW dbo.CustomerOrders AS SELECT c.Name FROM dbo.Customer c JOIN dbo.Orders o ON o.CustomerId = c.Id\r\nGO\r\n");

            Assert.Equal(0, Run(out _, "Secret1", "/pt:udb", "/st:sf", "/sn:" + folder, "/ot:db", "/d:Shop"));

            Assert.Contains("Print 'Backing up database Shop'", Log("master"));
            string backup = File.ReadAllText(Directory.GetFiles(Path.Combine(m_data, "Backup")).Single());
            Assert.Contains("Name=\"GetOrders\"", backup);
            Assert.DoesNotContain("CustomerOrders", backup);
            Assert.Contains("V CustomerOrders", Objects("Shop"));
            Assert.Contains("ORDER BY Id", Log("Shop"));
        }

        [Fact]
        public void StaticData_InsertedAfterTheObjects()
        {
            string log = BuildWithStaticData("dbo.Customer [Data].sql", file => File.WriteAllText(file,
                "INSERT INTO dbo.Customer (Id, Name) VALUES (1, N'Ann')\r\nGO\r\nINSERT INTO dbo.Customer (Id, Name) VALUES (2, N'Bob')\r\nGO\r\n"));

            Assert.True(log.IndexOf("FOREIGN KEY") < log.IndexOf("VALUES (1, N'Ann')"));
            Assert.Contains("VALUES (2, N'Bob')", log);
        }

        [Fact]
        public void StaticDataXml_BulkLoadsTheRows()
        {
            var data = new DataTable("Customer");
            data.Columns.Add("Id", typeof(int));
            data.Columns.Add("Name", typeof(string));
            data.Rows.Add(1, "Ann");
            data.Rows.Add(2, "O'Brien");

            string log = BuildWithStaticData("dbo.Customer [Data].xml", file => data.WriteXml(file, XmlWriteMode.WriteSchema));

            Assert.True(log.IndexOf("FOREIGN KEY") < log.IndexOf("DELETE FROM [dbo].[Customer]"));
            Assert.Contains("-- bulk load into dbo.Customer (Id, Name): 2 rows\r\n--   (1, N'Ann')\r\n--   (2, N'O''Brien')", log);
        }

        /// <summary>
        /// Builds Shop with /isd from a scripts folder whose Tables/StaticData holds one data file; returns Shop's statement log
        /// </summary>
        string BuildWithStaticData(string fileName, Action<string> write)
        {
            string folder = ScriptsFolder();
            Directory.CreateDirectory(Path.Combine(folder, "Tables", "StaticData"));
            write(Path.Combine(folder, "Tables", "StaticData", fileName));
            Assert.Equal(0, Run(out _, "Secret1", "/st:sf", "/sn:" + folder, "/ot:db", "/d:Shop", "/isd"));
            return Log("Shop");
        }

        [Fact]
        public void ExecutableInstaller_BuildsTheDatabaseOnTheServer()
        {
            string installer = Path.Combine(TestFolders.Create(), "ShopSetup.exe");
            Assert.Equal(0, Run(out _, "Secret1", "/st:sf", "/sn:" + ScriptsFolder(), "/ot:ei", "/on:" + installer, "/oat:create", "/d:ShopSetup"));

            var start = new ProcessStartInfo("mono", $"\"{installer}\" {m_server.DataSource} sa Secret1") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                Assert.Contains("The database ShopSetup was built.", process.StandardOutput.ReadToEnd());
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
            Assert.Subset(Objects("ShopSetup"), new HashSet<string> { "U Customer", "U Orders", "P GetOrders", "F FK_Orders_Customer" });
        }
    }
}
