// Stand-in for the maker's licence and activation service (SelsaRen.Activation): the entry points of its dialogs.
using System.Windows.Forms;
using SelsaRen.Activation.UI;

namespace SelsaRen.Activation
{
    /// <summary>
    /// Opens the licence dialogs
    /// </summary>
    public static class ActivationUI
    {
        /// <summary>
        /// Shows the About dialog with the licence state
        /// </summary>
        public static void ShowAbout(IWin32Window owner, ActivationManager manager)
        {
            AboutForm.Show(owner, manager, null);
        }

        /// <summary>
        /// Shows the activation dialog
        /// </summary>
        public static void ShowActivation(IWin32Window owner, ActivationManager manager)
        {
            ActivationForm.Show(owner, manager, null);
        }
    }
}
