using System.Diagnostics;
using System.Windows.Forms;
using SelsaRen.Common.Editor;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Common.MsSQL.UI.Classes
{
    /// <summary>
    /// Opens SQL scripts in the editor of the settings
    /// </summary>
    public static class MsSQLEditor
    {
        /// <summary>
        /// Opens a script: another editor is started with its arguments (see
        /// <see cref="BaseEditorOptions.DefaultOtherEditorArgsString"/>), otherwise the script is shown in the
        /// product's viewer
        /// </summary>
        /// <param name="owner">Window the viewer belongs to, may be null</param>
        /// <param name="options">Editor settings</param>
        /// <param name="fileName">Path of the script</param>
        /// <param name="connection">Connection the script is for</param>
        /// <param name="caption">Caption of the viewer</param>
        public static void ShowEditor(IWin32Window owner, IEditorOptions options, string fileName, MsSQLEditorConnection connection, string caption)
        {
            if (options.CurrentEditorType == EditorType.OtherEditor)
            {
                Process.Start(options.OtherEditorString, GetArguments(options.OtherEditorArguments, connection, fileName));
                return;
            }
            TextEditorForm.ShowFile(owner, fileName, null, caption, null, SyntaxHighlightLanguage.SQL);
        }

        private static string GetArguments(string arguments, MsSQLEditorConnection connection, string fileName)
        {
            MsSQLConnectionInfo info = connection.ConnectionInfo;
            bool login = !info.TrustedConnection;
            return arguments.Replace("%FilePath%", fileName)
                .Replace("%Server%", info.ServerName)
                .Replace("%Database%", connection.UseDatabase ? info.DatabaseName : string.Empty)
                .Replace("%Username%", login ? info.Login : string.Empty)
                .Replace("%Password%", login ? info.Password : string.Empty);
        }
    }
}
