/*
 * Whether the build output is only created or also executed.
 */
namespace SelsaRen.Build.Core.Enums
{
    public enum OutputActionType
    {
        Create,
        CreateAndExecute
    }
}
