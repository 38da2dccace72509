using System.Diagnostics;
using System.Drawing;
using System.IO;
using SelsaRen.Common.Db;
using SelsaRen.Common.Misc;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.MsSQL.UI.Classes;
using SelsaRen.Common.UI.Forms;
using CommonEditorType = SelsaRen.Common.Editor.EditorType;

namespace SelsaRen.Common.UI
{
    /// <summary>
    /// Opens scripts in the editor of the user's choice, for the older screens
    /// </summary>
    public static class OpenEditor
    {
        #region Types

        /// <summary>
        /// The editors under the names of the older screens
        /// </summary>
        public static class EditorType
        {
            /// <summary>The editor given by its command</summary>
            public const CommonEditorType Editor = CommonEditorType.OtherEditor;

            /// <summary>The program's own script viewer</summary>
            public const CommonEditorType OpenCommand = CommonEditorType.SelsaRenEditor;

            /// <summary>SQL Server Management Studio 2005</summary>
            public const CommonEditorType SSMS90 = CommonEditorType.Ssms;

            /// <summary>SQL Server Management Studio 2008</summary>
            public const CommonEditorType SSMS100 = CommonEditorType.Ssms;

            /// <summary>SQL Server Management Studio 2012</summary>
            public const CommonEditorType SSMS110 = CommonEditorType.Ssms;
        }

        /// <summary>
        /// Versions of SQL Server Management Studio
        /// </summary>
        public enum SSMSVersion
        {
            SSMS90,
            SSMS100,
            SSMS110
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens a script: in the program's viewer, in Management Studio connected to the database, or in the program
        /// the system opens the file with
        /// </summary>
        /// <param name="databaseInfo">Database the script is for, may be null</param>
        /// <param name="fileName">Path of the script</param>
        /// <param name="editorType">Editor to open it in</param>
        /// <param name="readOnly">Whether the script is shown only; the program's viewer always is</param>
        /// <param name="caption">Caption of the viewer</param>
        /// <param name="icon">Icon of the viewer, may be null</param>
        /// <param name="useDatabase">Whether Management Studio connects to the database as well as the server</param>
        public static void OpenScript(IDatabaseInfo databaseInfo, string fileName, CommonEditorType editorType, bool readOnly, string caption, Icon icon, bool useDatabase)
        {
            switch (editorType)
            {
                case CommonEditorType.Ssms:
                    CurrentSession session = new CurrentSession(databaseInfo ?? new MsSQLConnectionInfo());
                    if (!useDatabase)
                    {
                        session.DatabaseName = string.Empty;
                    }
                    Ssms.OpenManagementStudio(null, session, fileName, editorType);
                    break;
                case CommonEditorType.OtherEditor:
                    Process.Start(fileName);
                    break;
                default:
                    TextEditorForm.ShowFile(null, fileName, null, caption, icon, SyntaxHighlightLanguage.SQL);
                    break;
            }
        }

        /// <summary>
        /// Gets the name of an editor to show
        /// </summary>
        /// <param name="editorType">Editor</param>
        /// <param name="otherEditor">Command of the editor given by its command</param>
        /// <returns>Name of the editor</returns>
        public static string GetEditorName(CommonEditorType editorType, string otherEditor)
        {
            switch (editorType)
            {
                case CommonEditorType.Ssms:
                    return "SQL Server Management Studio";
                case CommonEditorType.OtherEditor:
                    return otherEditor;
                default:
                    return ProductInfo.Instance.ProductName + " editor";
            }
        }

        /// <summary>
        /// Checks that the program of an editor exists
        /// </summary>
        /// <param name="path">Path of the program, may be quoted</param>
        /// <returns>Whether the program exists</returns>
        public static bool CheckExe(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(path.Trim().Trim('"'));
        }

        /// <summary>
        /// Checks that SQL Server Management Studio is installed; when it is not the user is told so
        /// </summary>
        /// <param name="version">Version asked for; the newest installed version opens the scripts</param>
        /// <returns>Whether it is installed</returns>
        public static bool CheckManagementStudio(SSMSVersion version)
        {
            if (Ssms.CheckSsmsExists(CommonEditorType.Ssms))
            {
                return true;
            }
            MetroMessage.Warning(null, "SQL Server Management Studio is not installed.");
            return false;
        }

        #endregion
    }
}
