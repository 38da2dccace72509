using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SelsaRen.Build.Core;
using SelsaRen.Common.Compress.GZip;
using SelsaRen.Common.Dependency;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.ScriptMetadata;
using Xunit;
using QuoteType = SelsaRen.Common.Dependency.QuoteType;

namespace SelsaRen.Build.Tests
{
    public class ScriptingTests
    {
        const string Schema = "CREATE SCHEMA sales AUTHORIZATION dbo\r\nGO\r\nCREATE TYPE dbo.Phone FROM varchar(20)\r\n";
        const string Customer = "SET QUOTED_IDENTIFIER ON\r\nGO\r\nCREATE TABLE Customer (id int IDENTITY CONSTRAINT PK_Customer PRIMARY KEY, phone dbo.Phone,"
            + " name varchar(50) COLLATE Latin1_General_CI_AS NOT NULL) ON [PRIMARY]\r\nGO\r\nGRANT SELECT ON Customer TO public\r\nGO\r\n"
            + "INSERT INTO Customer (phone, name) VALUES ('1', 'a')\r\nPRINT 'done'\r\n";
        const string Orders = "CREATE TABLE sales.Orders (id int PRIMARY KEY, customer int REFERENCES Customer(id), parent int,"
            + " CONSTRAINT FK_Orders_Parent FOREIGN KEY (parent) REFERENCES sales.Orders (id))\r\nGO\r\n"
            + "ALTER TABLE sales.Orders ADD owner int CONSTRAINT FK_Orders_Owner FOREIGN KEY REFERENCES dbo.Customer(id)\r\nGO\r\n"
            + "CREATE TRIGGER trOrders ON sales.Orders AFTER INSERT AS UPDATE o SET parent = NULL FROM Orders o JOIN inserted i ON i.id = o.id\r\n";
        const string Code = "CREATE VIEW sales.OrderList AS WITH c AS (SELECT id FROM Customer) SELECT o.id FROM Orders o JOIN c ON c.id = o.customer\r\nGO\r\n"
            + "CREATE PROCEDURE sales.ListOrders AS SELECT * INTO #t FROM OrderList; SELECT * FROM #t; SELECT * FROM sys.objects; EXEC sp_who\r\n";

        [Fact]
        public void AFolderLoadsIntoClassesOwnersAndNamesPassingOverDataAndParseErrors()
        {
            var scripting = Load(out List<string> errors, Schema, Customer, "CREATE TABLE Broken (", Orders, Code);

            Assert.Equal(new[] { "Schema .sales 1", "User Defined Data Type dbo.Phone 1", "Table dbo.Customer 2", "Table sales.Orders 4", "Trigger sales.trOrders 4",
                "View sales.OrderList 5", "Stored Procedure sales.ListOrders 5" }, scripting.Objects.Select(o => $"{o.ObjectClassName} {o.Owner}.{o.Name} {o.ScriptIndex}"));
            Assert.Contains(errors, e => e.Contains("3.sql"));
            Assert.Equal(2, scripting.Tables.Count);
            Assert.True(scripting.Tables[0].Columns[0].IsIdentity);
            Assert.Same(scripting.Tables[1], ((SqlTrigger)scripting.GetObject(SqlObjClass.Trigger, "sales", "trOrders")).Parent);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ReferencesResolveOnePartNamesToTheOwnSchemaThenDboAndLeaveOutSystemAndLocalNames(bool throughScriptFiles)
        {
            var parser = Parse(Load(out _, Schema, Customer, Orders, Code), throughScriptFiles);

            var references = parser.GetAllParsedObjects().ToDictionary(p => p.SchemaName + "." + p.ObjectName,
                p => p.Dependencies.Select(d => (d.ObjectType, d.SchemaName + "." + d.ObjectName)).OrderBy(d => d.Item2).ToArray());
            Assert.Equal(new[] { (ItemClass.DataType, "dbo.Phone") }, references["dbo.Customer"]);
            Assert.Equal(new[] { (ItemClass.Table, "dbo.Customer") }, references["sales.Orders"]);
            Assert.Equal(new[] { (ItemClass.Table, "sales.Orders") }, references["sales.trOrders"]);
            Assert.Equal(new[] { (ItemClass.Table, "dbo.Customer"), (ItemClass.Table, "sales.Orders") }, references["sales.OrderList"]);
            Assert.Equal(new[] { (ItemClass.Table, ".#t"), (ItemClass.View, "sales.OrderList") }, references["sales.ListOrders"]);
        }

        [Fact]
        public void CreationOrderPutsEveryObjectAfterWhatItReferences()
        {
            var parser = Parse(Load(out _, Code, Orders, Customer, Schema), false);

            var order = parser.EstablishCreationOrder(new CreationOrderOptions(), "db").Select(o => o.SchemaName + "." + o.ObjectName).ToList();
            Assert.Equal(new[] { ".sales", "dbo.Phone", "dbo.Customer", "sales.Orders", "sales.OrderList", "sales.ListOrders", "sales.trOrders" }, order);
            var tables = parser.GetAllParsedObjects().Where(o => o.ObjectType == ItemClass.DBTable).Reverse().ToArray();
            var reversed = parser.EstablishCreationOrder(new CreationOrderOptions { ForObjects = tables, ReverseOrder = true }, "db");
            Assert.Equal(new[] { "Orders", "Customer" }, reversed.Select(o => o.ObjectName));
        }

        [Fact]
        public void ATablesForeignKeysComeOutAsAlterTableStatements()
        {
            var table = Load(out _, Customer, Orders).Tables[1];

            table.ScriptCreate(out string create, out string foreignKeys);
            Assert.DoesNotContain("REFERENCES", create);
            Assert.Contains("owner int", create);
            Assert.Equal(new[] { "FK_Orders_Owner", "FK_Orders_Parent", "customer" }, Statements(foreignKeys).Cast<AlterTableAddTableElementStatement>()
                .Select(s => ((ForeignKeyConstraintDefinition)s.Definition.TableConstraints.Single()))
                .Select(k => k.ConstraintIdentifier?.Value ?? k.Columns.Single().Value).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(4, Statements(create).Count);
        }

        [Theory]
        [InlineData("IgnoreCollations", "COLLATE Latin1_General_CI_AS")]
        [InlineData("IgnoreConstraintNames", "CONSTRAINT PK_Customer")]
        [InlineData("IgnoreFileGroups", "ON [PRIMARY]")]
        [InlineData("IgnorePermissions", "GRANT SELECT")]
        [InlineData("IgnoreANSIOptions", "SET QUOTED_IDENTIFIER ON")]
        [InlineData("UseBlankDelimiter", "GO")]
        [InlineData("IncludeTriggers", "CREATE TRIGGER", "Orders", false)]
        public void AnOptionLeavesItsTextOutOrInAndTheRestStillParses(string option, string text, string table = "Customer", bool leftOut = true)
        {
            var scripting = Load(out _, Schema, Customer, Orders);
            SqlObject obj = scripting.Tables.Single(t => t.Name == table);
            obj.ScriptCreate(out string before);
            typeof(ScriptingOptions).GetProperty(option).SetValue(scripting.FormatProvider.Options, true);
            obj.ScriptCreate(out string after);

            Assert.Contains(text, leftOut ? before : after);
            Assert.DoesNotContain(text, leftOut ? after : before);
            Assert.NotEmpty(Statements(after));
        }

        [Fact]
        public void ScriptedForUpdateAModuleIsDroppedFirstAndATableIsCreatedOnlyWhenMissing()
        {
            var scripting = Load(out _, Schema, Customer, Orders, Code);
            scripting.FormatProvider.Options.ScriptType = ObjectScriptType.ScriptForUpdate;
            scripting.FormatProvider.Options.CheckForExistence = true;
            scripting.FormatProvider.Options.IgnoreANSIOptions = true;

            scripting.GetObject(SqlObjClass.View, "sales", "OrderList").ScriptCreate(out string view);
            scripting.GetObject(SqlObjClass.Table, "dbo", "Customer").ScriptCreate(out string table);
            Assert.StartsWith("IF (OBJECT_ID(N'[sales].[OrderList]') IS NOT NULL)\r\nDROP VIEW [sales].[OrderList]\r\nGO\r\nCREATE VIEW", view);
            Assert.StartsWith("IF NOT (OBJECT_ID(N'[dbo].[Customer]') IS NOT NULL)\r\nEXEC (N'CREATE TABLE Customer", table);
            Assert.Equal(3, Statements(view + table).Count);
        }

        [Theory]
        [InlineData("CREATE TABLE s.T (a int)", "DROP TABLE [s].[T]", "OBJECT_ID(N'[s].[T]') IS NOT NULL")]
        [InlineData("CREATE FUNCTION F() RETURNS int AS BEGIN RETURN 1 END", "DROP FUNCTION [dbo].[F]", "OBJECT_ID(N'[dbo].[F]') IS NOT NULL")]
        [InlineData("CREATE TYPE s.T AS TABLE (a int)", "DROP TYPE [s].[T]", "TYPE_ID(N'[s].[T]') IS NOT NULL")]
        [InlineData("CREATE SCHEMA s", "DROP SCHEMA [s]", "SCHEMA_ID(N's') IS NOT NULL")]
        [InlineData("CREATE ROLE r", "DROP ROLE [r]", "DATABASE_PRINCIPAL_ID(N'r') IS NOT NULL")]
        [InlineData("CREATE XML SCHEMA COLLECTION s.X AS N'<schema/>'", "DROP XML SCHEMA COLLECTION [s].[X]", "EXISTS (SELECT * FROM sys.xml_schema_collections WHERE name = N'X' AND schema_id = SCHEMA_ID(N's'))")]
        [InlineData("CREATE PARTITION FUNCTION P (int) AS RANGE LEFT FOR VALUES (1)", "DROP PARTITION FUNCTION [P]", "EXISTS (SELECT * FROM sys.partition_functions WHERE name = N'P')")]
        [InlineData("CREATE TRIGGER D ON DATABASE FOR CREATE_TABLE AS PRINT 1", "DROP TRIGGER [D] ON DATABASE", "EXISTS (SELECT * FROM sys.triggers WHERE name = N'D')")]
        public void DropAndExistsTextFollowTheClass(string create, string drop, string exists)
        {
            SqlObject obj = Load(out _, create).Objects.Single();
            var tw = new StringWriter();
            obj.ScriptDrop(tw);

            Assert.Equal(drop + "\r\nGO\r\n", tw.ToString());
            Assert.Equal(exists, obj.ExistsStatement);
            Assert.Single(Statements("IF (" + exists + ") " + drop));
        }

        [Fact]
        public void ASnapshotWrittenAndReadBackGivesTheSameObjects()
        {
            var scripting = Load(out _, Schema, Customer, Orders, Code, "EXEC sp_addextendedproperty N'Owner', N'Team'");
            string file = Path.Combine(TestFolders.Create(), "db.axsnp");
            var text = new MemoryStream();
            scripting.CreateSnapshot2(text);
            WriteSnapshotFile(text.ToArray(), file);

            var loaded = new Scripting();
            loaded.Init(MetadataSource.FromSnapshot(file));
            loaded.Reload();
            Assert.Equal(scripting.Objects.Select(o => o.Key + o.ExistsStatement), loaded.Objects.Select(o => o.Key + o.ExistsStatement));
            Assert.Equal(Create(scripting.Tables[1]), Create(loaded.Tables[1]));
            Assert.Equal("Team", loaded.ExProperties.Single().Value);
        }

        [Fact]
        public void ASummaryGivenAsPlainTextIsListed()
        {
            var summaries = new SummaryCollection();
            summaries.Add("Set database options");

            Assert.Equal(new[] { "Set database options" }, summaries.GetSummariesList());
        }

        [Theory]
        [InlineData(QuoteType.Square, DelimitingRule.BeforeAfter, "CREATE VIEW [Sales].[V] AS SELECT 1 AS a")]
        [InlineData(QuoteType.AsObjectNamesIsInSource, DelimitingRule.RightIfNecessary, "CREATE VIEW Sales.\"V\" AS SELECT 1 AS a")]
        public void PreviewNamesTakeTheOwnerAndDelimitersAsked(QuoteType quote, DelimitingRule rule, string expected)
        {
            var parameters = new ObjectNameHandlingParameters { Including = IncludingType.Always, Delimiter = quote, Rule = rule, ObjectOwnerSchema = "Sales", ObjectName = "V" };

            Assert.Equal(expected, ServerParser.ScriptTools.HandleObjectNames("CREATE VIEW \"v\" AS SELECT 1 AS a", parameters, false));
        }

        static Scripting Load(out List<string> errors, params string[] scripts)
        {
            string folder = TestFolders.Create();
            var files = scripts.Select((s, i) => Path.Combine(folder, (i + 1) + ".sql")).ToArray();
            for (int i = 0; i < files.Length; i++)
            {
                File.WriteAllText(files[i], scripts[i]);
            }
            var source = new MetadataSource(files);
            var messages = errors = new List<string>();
            source.OnParseError += messages.Add;
            var scripting = new Scripting();
            scripting.Init(source);
            scripting.Reload();
            scripting.Description.Name = "db";
            return scripting;
        }

        /// <summary>Parses as the catalog does (each object scripted to a file) or as the static data sorter does.</summary>
        static ServerParser Parse(Scripting scripting, bool throughScriptFiles)
        {
            var parser = new ServerParser { ReportTemporaryObjects = true };
            parser.ConnectToDatabases(new IScripting[] { scripting });
            if (!throughScriptFiles)
            {
                parser.ParseDatabase("db");
                return parser;
            }
            string folder = TestFolders.Create();
            scripting.FormatProvider.Options.AddOwnerCommentForParser = true;
            var files = scripting.Objects.Select((o, i) => Path.Combine(folder, i + ".sql")).ToList();
            scripting.Objects.Select((o, i) => { scripting.Script(o.ObjectClass, o.Owner, o.Name, files[i], Encoding.UTF8); return 0; }).ToList();
            parser.ParseScript(files, parser.ConnectedDatabases[0].DatabaseName);
            return parser;
        }

        static string Create(SqlObject obj)
        {
            obj.ScriptCreate(out string text);
            return text;
        }

        static IList<TSqlStatement> Statements(string sql)
        {
            var script = (TSqlScript)new TSql170Parser(true).Parse(new StringReader(sql), out IList<ParseError> errors);
            Assert.Empty(errors);
            return script.Batches.SelectMany(b => b.Statements).ToList();
        }

        /// <summary>The outer format of Snapshot.SaveSnapshot: header, SHA1 of the UTF-16 text, Base64 of the gzipped UTF-8 text.</summary>
        static void WriteSnapshotFile(byte[] utf8, string file)
        {
            string text = Encoding.UTF8.GetString(utf8);
            var zipped = new MemoryStream();
            using (var gzip = new GZipOutputStream(zipped))
            {
                gzip.Write(utf8, 0, utf8.Length);
                gzip.Finish();
                string hash = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.Unicode.GetBytes(text)));
                File.WriteAllText(file, "SelsaRen Build 1\r\nhttp://www.vendor.example\r\n".PadRight(1000) + "\r\nHASH:" + hash + "\r\n" + Convert.ToBase64String(zipped.ToArray()));
            }
        }
    }
}
