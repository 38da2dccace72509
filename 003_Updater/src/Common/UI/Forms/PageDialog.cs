using System.Drawing;
using System.Windows.Forms;

namespace SelsaRen.Common.UI.Forms
{
    /// <summary>
    /// Dialog around one page with OK and Cancel; OK closes it only when the page is accepted
    /// </summary>
    public abstract class PageDialog : Form
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PageDialog"/> class
        /// </summary>
        /// <param name="caption">Caption of the dialog</param>
        /// <param name="page">The page, filling the dialog above its buttons</param>
        /// <param name="clientSize">Size of the dialog's inside</param>
        protected PageDialog(string caption, Control page, Size clientSize)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = MaximizeBox = false;
            ClientSize = clientSize;
            page.Dock = DockStyle.Fill;

            Button ok = new Button { Text = "OK" };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += (sender, e) =>
            {
                if (Accept())
                {
                    DialogResult = DialogResult.OK;
                }
            };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(page);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Takes what the page shows; called when the user clicks OK
        /// </summary>
        /// <returns>Whether the page is accepted and the dialog closes</returns>
        protected abstract bool Accept();

        #endregion
    }
}
