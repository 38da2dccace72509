/*
 * Kinds of build project; ExecuteScripts takes the implicit value 3.
 */
namespace SelsaRen.Build.Core.Enums
{
    public enum ProjectType
    {
        Unknown = -1,

        BuildDatabase = 0,

        UpdateDatabase = 1,

        PackageScripts = 2,

        ExecuteScripts
    }
}
