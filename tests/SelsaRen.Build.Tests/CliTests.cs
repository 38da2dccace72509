using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using SelsaRen.Common.Cli;
using Xunit;

namespace SelsaRen.Build.Tests
{
    using Console = System.Console;

    public class CliTests
    {
        enum Recovery { Simple, Full, BulkLogged }

        [Flags]
        enum Parts
        {
            [CliAlias("n")] None = 0,
            [CliAlias("a")] Author = 1,
            [CliAlias("dt")] DateTime = 2,
            [CliAlias("dft")] [CliDescription("DefaultPartsHelp", typeof(TestStrings))] Default = 3
        }

        static class TestStrings
        {
            internal static string DefaultPartsHelp => "author and date";
        }

        // Built at run time like the source-control driver enum of BuildSwitches
        static readonly Type s_drivers = CreateDriverEnum("Git", "Team Foundation Server");

        class TestSwitches : CliSwitchCollection
        {
            public readonly CliStringSwitch Server = new CliStringSwitch("s", "server", "Server name", "local");
            public readonly CliStringSwitch Project = new CliStringSwitch("pr", "project", "Project file");
            public readonly CliBooleanSwitch Drops = new CliBooleanSwitch("sdr", "script_drops", "Script drops", false);
            public readonly CliBooleanSwitch Use = new CliBooleanSwitch("su", "script_use", "Script USE", true);
            public readonly CliEnumSwitch Recovery = new CliEnumSwitch("dbrv", "db_recovery", "Recovery model", typeof(Recovery), CliTests.Recovery.Simple);
            public readonly CliEnumSwitch Parts = new CliEnumSwitch("oe", "output_elements", "Header parts", typeof(Parts), CliTests.Parts.Default);
            public readonly CliEnumSwitch Driver = new CliEnumSwitch("sct", "sourcecontrol_type", "Source control", s_drivers, null);
            public readonly CliMultiStringSwitch Scripts = new CliMultiStringSwitch("postfp", "postscript_file_path", "Post script");

            public TestSwitches()
            {
                CliCategory connection = AddCategory("Connection", Environment.NewLine + "Connection options:");
                connection.Add(Server);
                connection.Add(Project);
                CliCategory options = AddCategory("Options", "Script options:");
                foreach (CliSwitch item in new CliSwitch[] { Drops, Use, Recovery, Parts, Driver, Scripts })
                {
                    options.Add(item);
                }
            }
        }

        class TestProcessor : CliProcessor
        {
            public TestSwitches Switches;
            public Exception Failure;

            protected override CliSwitchCollection CreateSwitches() => new TestSwitches();

            protected override void InitializeAndValidateOptions(CliSwitchCollection switches) => Switches = (TestSwitches)switches;

            protected override int Process()
            {
                WriteVerboseLine("verbose detail");
                WriteLine("processed");
                if (Failure != null)
                {
                    throw Failure;
                }
                return (int)CliExitCode.SUCCESS;
            }
        }

        static int Run(TestProcessor processor, out string output, out string error, params string[] args)
        {
            TextWriter oldOut = Console.Out, oldError = Console.Error;
            var outWriter = new StringWriter();
            var errorWriter = new StringWriter();
            Console.SetOut(outWriter);
            Console.SetError(errorWriter);
            try
            {
                return processor.Run(args);
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetError(oldError);
                output = outWriter.ToString();
                error = errorWriter.ToString();
            }
        }

        [Theory]
        [InlineData("/s:db1", "/sdr", "/su:false", "/dbrv:FULL", "/oe:a,DT", "/sct:git", "/postfp:a.sql", "/postfp:b.sql", "/v")]
        [InlineData("/server:db1", "/script_drops:true", "/script_use:False", "/db_recovery:full", "/output_elements:author,datetime",
            "/sourcecontrol_type:GIT", "/postscript_file_path:a.sql", "/postscript_file_path:b.sql", "/verbose")]
        public void ShortAndLongNamesSetTheValues(params string[] args)
        {
            var processor = new TestProcessor();
            Assert.Equal(0, Run(processor, out string output, out _, args));
            TestSwitches s = processor.Switches;
            Assert.Equal("db1", s.Server.StringValue);
            Assert.Equal(true, s.Drops.Value);
            Assert.Equal(false, s.Use.Value);
            Assert.Equal(Recovery.Full, s.Recovery.Value);
            Assert.Equal(Parts.Default, s.Parts.Value);
            Assert.Equal("git", s.Driver.Value.ToString());
            Assert.Equal(new[] { "a.sql", "b.sql" }, (string[])s.Scripts.Value);
            Assert.Contains("verbose detail", output);
        }

        [Fact]
        public void AbsentSwitchesGiveTheirDefaults()
        {
            var processor = new TestProcessor();
            Assert.Equal(0, Run(processor, out string output, out _));
            TestSwitches s = processor.Switches;
            Assert.False(s.Server.IsApplied);
            Assert.Equal("local", s.Server.StringValue);
            Assert.Equal(string.Empty, s.Project.StringValue);
            Assert.Equal(false, s.Drops.Value);
            Assert.Equal(true, s.Use.Value);
            Assert.Equal(Recovery.Simple, s.Recovery.Value);
            Assert.Equal(Parts.Default, s.Parts.Value);
            Assert.Null(s.Driver.Value);
            Assert.Empty((string[])s.Scripts.Value);
            Assert.DoesNotContain("verbose detail", output);
        }

        [Theory]
        [InlineData("/bogus")]
        [InlineData("/se:x")]
        [InlineData("server:x")]
        [InlineData("/s")]
        [InlineData("/su:maybe")]
        [InlineData("/dbrv:fast")]
        [InlineData("/dbrv:full,simple")]
        [InlineData("/oe:a,x")]
        public void AnUnknownSwitchOrABadValueIsAnErrorAndNothingRuns(string arg)
        {
            var processor = new TestProcessor();
            Assert.Equal((int)CliExitCode.GENERAL_ERROR, Run(processor, out string output, out string error, "/s:db1", arg));
            Assert.Null(processor.Switches);
            Assert.Equal(string.Empty, output);
            Assert.NotEqual(string.Empty, error.Trim());
        }

        [Fact]
        public void HelpListsTheCategoriesSwitchesDefaultsAndValues()
        {
            var processor = new TestProcessor();
            Assert.Equal(0, Run(processor, out string output, out _, "/?"));
            Assert.Null(processor.Switches);
            foreach (string text in new[] { "Connection options:", "Script options:", "/s, /server:<value>", "Server name (default: \"local\")",
                "/su, /script_use[:true|false]", "Script USE (default: true)", "BulkLogged", "Default [dft]", "author and date",
                "/oe, /output_elements:<value>[,<value>...]", "teamfoundationserver", "Team Foundation Server", "/v, /verbose" })
            {
                Assert.Contains(text, output);
            }
        }

        [Fact]
        public void ACliExceptionEndsTheRunWithItsCode()
        {
            var processor = new TestProcessor { Failure = new CliException(9, "Project file x.axbd not found") };
            Assert.Equal(9, Run(processor, out _, out string error));
            Assert.Contains("Project file x.axbd not found", error);
        }

        static Type CreateDriverEnum(params string[] names)
        {
            ModuleBuilder module = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("CliTestsEnum"),
                AssemblyBuilderAccess.Run).DefineDynamicModule("CliTestsEnum");
            EnumBuilder builder = module.DefineEnum("SourceControlDriver", TypeAttributes.Public, typeof(int));
            ConstructorInfo description = typeof(DescriptionAttribute).GetConstructor(new[] { typeof(string) });
            for (int i = 0; i < names.Length; i++)
            {
                builder.DefineLiteral(names[i].ToLower().Replace(" ", string.Empty), i)
                    .SetCustomAttribute(new CustomAttributeBuilder(description, new object[] { names[i] }));
            }
            return builder.CreateType();
        }
    }
}
