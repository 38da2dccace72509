using System;
using System.Windows.Forms;

namespace SelsaRen.Build.UI.Controls.Dialogs
{
    /// <summary>
    /// Open file dialog of the application
    /// </summary>
    public class axOpenFileDialog : IDisposable
    {
        #region Fields

        private readonly OpenFileDialog m_dialog = new OpenFileDialog();

        #endregion

        #region Properties

        public string Title
        {
            get { return m_dialog.Title; }
            set { m_dialog.Title = value; }
        }

        public string Filter
        {
            get { return m_dialog.Filter; }
            set { m_dialog.Filter = value; }
        }

        public string InitialDirectory
        {
            get { return m_dialog.InitialDirectory; }
            set { m_dialog.InitialDirectory = value; }
        }

        public bool Multiselect
        {
            get { return m_dialog.Multiselect; }
            set { m_dialog.Multiselect = value; }
        }

        public string FileName
        {
            get { return m_dialog.FileName; }
            set { m_dialog.FileName = value; }
        }

        public string[] FileNames
        {
            get { return m_dialog.FileNames; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the dialog
        /// </summary>
        /// <param name="owner">Owner window, or null</param>
        /// <returns>OK when files were chosen</returns>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            return owner == null ? m_dialog.ShowDialog() : m_dialog.ShowDialog(owner);
        }

        public void Dispose()
        {
            m_dialog.Dispose();
        }

        #endregion
    }
}
