namespace SelsaRen.Common.Editor
{
    /// <summary>
    /// Settings of the program that opens the scripts
    /// </summary>
    public interface IEditorOptions
    {
        /// <summary>
        /// Program that opens the scripts
        /// </summary>
        EditorType CurrentEditorType { get; set; }

        /// <summary>
        /// Path of the other program, for <see cref="EditorType.OtherEditor"/>
        /// </summary>
        string OtherEditorString { get; set; }

        /// <summary>
        /// Command-line arguments of the other program; see <see cref="BaseEditorOptions.DefaultOtherEditorArgsString"/>
        /// </summary>
        string OtherEditorArguments { get; set; }
    }
}
