namespace SelsaRen.Build.Core.Enums
{
    /// <summary>
    /// Enums for CLI when output action type is "Create" or "Create and Execute"
    /// </summary>
    public enum CLIOutputActionType
    {
        /// <summary>
        /// Create the build
        /// </summary>
        [SelsaRen.Common.Cli.CliDescriptionAttribute("EnumCliOutputActionTypeCreate", typeof(SelsaRen.Build.Properties.CliStrings))]
        create,

        /// <summary>
        /// Create and execute the build
        /// </summary>
        [SelsaRen.Common.Cli.CliDescriptionAttribute("EnumCliOutputActionTypeCreateAndExecute", typeof(SelsaRen.Build.Properties.CliStrings))]
        create_execute,
    }
}
