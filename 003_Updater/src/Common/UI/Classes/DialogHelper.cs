using System.Windows.Forms;

namespace SelsaRen.Common.UI.Classes
{
    /// <summary>
    /// Open and save file dialogs
    /// </summary>
    public static class DialogHelper
    {
        #region Methods

        /// <summary>
        /// Asks for an existing file
        /// </summary>
        /// <param name="owner">Window the dialog belongs to, may be null</param>
        /// <param name="title">Title of the dialog</param>
        /// <param name="filter">File types, e.g. "SQL script file (*.sql)|*.sql"</param>
        /// <param name="fileName">File name proposed</param>
        /// <param name="initialDirectory">Folder shown first</param>
        /// <returns>Path of the file, or "" when the user cancels</returns>
        public static string ShowOpenFileDialog(IWin32Window owner, string title, string filter, string fileName, string initialDirectory)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { CheckFileExists = true })
            {
                return Show(dialog, owner, title, filter, fileName, initialDirectory);
            }
        }

        /// <summary>
        /// Asks where to save a file; an existing file is replaced only when the user confirms
        /// </summary>
        /// <param name="owner">Window the dialog belongs to, may be null</param>
        /// <param name="title">Title of the dialog</param>
        /// <param name="filter">File types, e.g. "SQL script file (*.sql)|*.sql"</param>
        /// <param name="defaultName">File name proposed</param>
        /// <param name="initialDirectory">Folder shown first</param>
        /// <returns>Path of the file, or "" when the user cancels</returns>
        public static string ShowSaveFileDialog(IWin32Window owner, string title, string filter, string defaultName, string initialDirectory)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { OverwritePrompt = true })
            {
                return Show(dialog, owner, title, filter, defaultName, initialDirectory);
            }
        }

        private static string Show(FileDialog dialog, IWin32Window owner, string title, string filter, string fileName, string initialDirectory)
        {
            dialog.Title = title;
            dialog.Filter = filter;
            dialog.FileName = fileName;
            dialog.InitialDirectory = initialDirectory;
            return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : string.Empty;
        }

        #endregion
    }
}
