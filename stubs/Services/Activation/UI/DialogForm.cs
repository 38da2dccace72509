// Stand-in for the maker's licence and activation service (SelsaRen.Activation.UI): layout shared by its dialogs.
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRen.Activation.UI
{
    /// <summary>
    /// Lays out a small fixed dialog: lines of text and controls from top to bottom, then a Close button
    /// </summary>
    internal static class DialogForm
    {
        internal static void Build(Form form, Icon icon, params object[] items)
        {
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = form.MaximizeBox = false;
            form.ShowIcon = icon != null;
            form.Icon = icon ?? form.Icon;
            form.ClientSize = new Size(360, 40 + 28 * items.Length);
            form.Padding = new Padding(12);
            Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            form.CancelButton = close;
            form.Controls.Add(close);
            for (int i = items.Length - 1; i >= 0; i--)
            {
                Control control = items[i] as Control ?? new Label { Text = (string)items[i], Dock = DockStyle.Top, Height = 28 };
                form.Controls.Add(control);
            }
        }
    }
}
