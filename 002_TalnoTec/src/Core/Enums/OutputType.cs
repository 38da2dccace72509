/*
 * Kinds of build output, each with an explicit value and Unknown at -1.
 */
namespace SelsaRen.Build.Core.Enums
{
    public enum OutputType
    {
        Unknown = -1,
        NETExecutable = 0,
        CSProject = 1,
        TSQL = 2,
        Database = 3,
        NuGet = 4
    }
}
