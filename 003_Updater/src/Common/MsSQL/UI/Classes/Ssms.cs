using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelsaRen.Common.Editor;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Common.MsSQL.UI.Classes
{
    /// <summary>
    /// SQL Server Management Studio, looked for where its setups install it
    /// </summary>
    public static class Ssms
    {
        #region Methods

        /// <summary>
        /// Checks that the editor is Management Studio and that it is installed
        /// </summary>
        /// <param name="editorType">Editor of the settings</param>
        /// <returns>Whether Management Studio can open the scripts</returns>
        public static bool CheckSsmsExists(EditorType editorType)
        {
            return editorType == EditorType.Ssms && FindSsms() != null;
        }

        /// <summary>
        /// Opens a script in Management Studio, connected to the server
        /// </summary>
        /// <param name="owner">Window a warning belongs to, may be null</param>
        /// <param name="connection">Server, login and database</param>
        /// <param name="fileName">Path of the script</param>
        /// <param name="editorType">Editor of the settings</param>
        public static void OpenManagementStudio(IWin32Window owner, MsSQLConnectionInfo connection, string fileName, EditorType editorType)
        {
            string ssms = editorType == EditorType.Ssms ? FindSsms() : null;
            if (ssms == null)
            {
                MetroMessage.Warning(owner, "SQL Server Management Studio is not installed.");
                return;
            }
            string arguments = string.Format("\"{0}\" -S \"{1}\"", fileName, connection.ServerName);
            if (!string.IsNullOrEmpty(connection.DatabaseName))
            {
                arguments += string.Format(" -d \"{0}\"", connection.DatabaseName);
            }
            arguments += connection.TrustedConnection ? " -E" : string.Format(" -U \"{0}\"", connection.Login);
            Process.Start(ssms, arguments);
        }

        /// <summary>
        /// Finds the newest Ssms.exe under the program folders
        /// </summary>
        /// <returns>Path of Ssms.exe, null when it is not installed</returns>
        private static string FindSsms()
        {
            string[] programFolders =
            {
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)
            };
            return programFolders
                .Where(folder => folder.Length > 0 && Directory.Exists(folder))
                .SelectMany(folder => Directory.GetDirectories(folder, "Microsoft SQL Server Management Studio *"))
                .OrderByDescending(studio => studio)
                .Select(studio => Path.Combine(studio, "Common7", "IDE", "Ssms.exe"))
                .FirstOrDefault(File.Exists);
        }

        #endregion
    }
}
