namespace SelsaRen.Common.SourceControl.Delegates
{
    /// <summary>
    /// The namespace of the framework's delegates, which the drivers import (CLIControlItem.cs); none is used yet
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
