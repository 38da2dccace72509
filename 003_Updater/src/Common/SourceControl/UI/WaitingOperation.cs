using System;
using System.Windows.Forms;

namespace SelsaRen.Common.SourceControl.UI
{
    /// <summary>
    /// Shows the wait cursor on a form while a long operation runs (until disposed)
    /// </summary>
    public class WaitingOperation : IDisposable
    {
        private readonly Form m_form;

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitingOperation"/> class
        /// </summary>
        /// <param name="form">The form that waits</param>
        public WaitingOperation(Form form)
        {
            m_form = form;
            m_form.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            m_form.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }
    }
}
