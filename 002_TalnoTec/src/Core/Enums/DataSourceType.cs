/*
 * Kinds of source a build reads its database scripts from.
 */
namespace SelsaRen.Build.Core.Enums
{
    public enum DataSourceType
    {
        ScriptFile,
        ScriptsFolder,
        Snapshot,
        SourceControl
    }
}
