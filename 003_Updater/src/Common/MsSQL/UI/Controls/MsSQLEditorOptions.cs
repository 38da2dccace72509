using SelsaRen.Common.Editor;

namespace SelsaRen.Common.MsSQL.UI.Controls
{
    /// <summary>
    /// Defaults of the editor settings for SQL Server scripts
    /// </summary>
    public class MsSQLEditorOptions : BaseEditorOptions
    {
        /// <summary>
        /// Gets the default other editor: Notepad
        /// </summary>
        public string DefaultOtherEditorString => "notepad.exe";
    }
}
