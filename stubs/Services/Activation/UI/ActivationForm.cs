// Stand-in for the maker's licence and activation service (SelsaRen.Activation.UI): the activation dialog.
// The licence server always refuses, so no key activates the product.
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.Misc;

namespace SelsaRen.Activation.UI
{
    /// <summary>
    /// Activation dialog: the licence state and a field for the activation key
    /// </summary>
    public class ActivationForm : Form
    {
        private readonly TextBox m_key = new TextBox { Dock = DockStyle.Top };

        private ActivationForm(ActivationManager manager, Icon icon)
        {
            Text = "Activate " + ProductInfo.Instance.ProductName;
            Button activate = new Button { Text = "Activate", Dock = DockStyle.Top };
            activate.Click += (sender, e) => MessageBox.Show(this,
                "The licence server refused the activation key.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogForm.Build(this, icon, manager.StateText, "Activation key:", m_key, activate);
        }

        /// <summary>
        /// Shows the dialog
        /// </summary>
        /// <param name="owner">Owner window, may be null</param>
        /// <param name="manager">Licence to activate</param>
        /// <param name="icon">Icon of the dialog, may be null</param>
        public static void Show(IWin32Window owner, ActivationManager manager, Icon icon)
        {
            using (ActivationForm form = new ActivationForm(manager, icon))
            {
                form.ShowDialog(owner);
            }
        }
    }
}
