/*
 * Defines the values a command line build accepts for the project kind, the input source and the
 * output form. Each member carries a CliDescriptionAttribute that pairs it with a key in the
 * CliStrings resources, where its description is looked up.
 */
namespace SelsaRen.Build.Core.Enums
{
    /// <summary>
    /// Project kinds: build a database, update one, package scripts or execute them.
    /// </summary>
    public enum CLIProjectType
    {
        [Common.Cli.CliDescriptionAttribute("EnumCliProjectTypeBuildDb", typeof(Properties.CliStrings))]
        build_db,
        [Common.Cli.CliDescriptionAttribute("EnumCliProjectTypeUpdateDb", typeof(Properties.CliStrings))]
        update_db,
        [Common.Cli.CliDescriptionAttribute("EnumCliProjectTypePackageScripts", typeof(Properties.CliStrings))]
        package_scripts,
        [Common.Cli.CliDescriptionAttribute("EnumCliProjectTypeExecuteScripts", typeof(Properties.CliStrings))]
        execute_scripts,
    }
    /// <summary>
    /// Input kinds: a T-SQL script, a folder, a snapshot or source control.
    /// </summary>
    public enum CLISourceType
    {
        [Common.Cli.CliDescriptionAttribute("EnumCliSourceTypeTSQL", typeof(Properties.CliStrings))]
        tsql,
        [Common.Cli.CliDescriptionAttribute("EnumCliSourceTypeFolder", typeof(Properties.CliStrings))]
        folder,
        [Common.Cli.CliDescriptionAttribute("EnumCliSourceTypeSnapshot", typeof(Properties.CliStrings))]
        snapshot,
        [Common.Cli.CliDescriptionAttribute("EnumCliSourceTypeSC", typeof(Properties.CliStrings))]
        sourcecontrol,
    }
    /// <summary>
    /// Output kinds: a live database, T-SQL, C# source or an executable.
    /// </summary>
    public enum CLIOutputType
    {
        [Common.Cli.CliDescriptionAttribute("EnumCliOutputTypeDb", typeof(Properties.CliStrings))]
        db,
        [Common.Cli.CliDescriptionAttribute("EnumCliOutputTypeTSQL", typeof(Properties.CliStrings))]
        tsql,
        [Common.Cli.CliDescriptionAttribute("EnumCliOutputTypeCS", typeof(Properties.CliStrings))]
        csharp,
        [Common.Cli.CliDescriptionAttribute("EnumCliOutputTypeNET", typeof(Properties.CliStrings))]
        exe
    }
}
