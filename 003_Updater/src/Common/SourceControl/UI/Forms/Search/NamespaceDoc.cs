namespace SelsaRen.Common.SourceControl.UI.Forms.Search
{
    /// <summary>
    /// The namespace of the repository search dialogs, which the older source screen imports; none is used yet
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
