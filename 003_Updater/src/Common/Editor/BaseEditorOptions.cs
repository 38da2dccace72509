namespace SelsaRen.Common.Editor
{
    /// <summary>
    /// Defaults of the editor settings shared by every database type
    /// </summary>
    public class BaseEditorOptions
    {
        /// <summary>
        /// Gets the default arguments of another editor: the script's path. Arguments may hold %FilePath%,
        /// %Server%, %Database%, %Username% and %Password%, replaced by the script and its connection.
        /// </summary>
        public static string DefaultOtherEditorArgsString => "\"%FilePath%\"";
    }
}
