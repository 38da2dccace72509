/*
 * Choices for handling an error: stop, continue past it, or ask.
 */
namespace SelsaRen.Build.Core.Enums
{
    public enum ErrorHandlingType
    {
        Abort,
        Ignore,
        Ask
    }
}
