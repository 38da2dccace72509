// Stand-in for the maker's licence and activation service (SelsaRen.Activation.UI): the About dialog.
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.Misc;

namespace SelsaRen.Activation.UI
{
    /// <summary>
    /// About dialog: product, version and licence state
    /// </summary>
    public class AboutForm : Form
    {
        private AboutForm(ActivationManager manager, Icon icon)
        {
            Text = "About " + ProductInfo.Instance.ProductName;
            DialogForm.Build(this, icon, $"{ProductInfo.Instance.ProductName} {ProductInfo.Instance.FormatVersion}",
                manager.StateText);
        }

        /// <summary>
        /// Shows the dialog
        /// </summary>
        /// <param name="owner">Owner window, may be null</param>
        /// <param name="manager">Licence to show</param>
        /// <param name="icon">Icon of the dialog, may be null</param>
        public static void Show(IWin32Window owner, ActivationManager manager, Icon icon)
        {
            using (AboutForm form = new AboutForm(manager, icon))
            {
                form.ShowDialog(owner);
            }
        }
    }
}
