/*
 * Sources from which the target database can be created.
 */
namespace SelsaRen.Build.Core.Enums
{
    public enum DatabaseCreation
    {
        ScriptsFolder,
        SourceControl,
        CustomScript,
        FromApplication
    }
}
