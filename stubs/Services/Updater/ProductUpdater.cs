// Stand-in for the maker's update server (SelsaRen.Updater, and SelsaRen.Common.Util.AutoUpdater where the older
// screens look for it): the server has no update, so the checks install nothing and let the program go on; each check
// is written to the log.
using System.Windows.Forms;
using SelsaRen.Activation;
using SelsaRen.Common.Misc;
using SelsaRen.Common.Updater.Logging;

namespace SelsaRen.Updater
{
    /// <summary>
    /// Update and licence renewal check at the start of the program
    /// </summary>
    public static class ProductUpdater
    {
        /// <summary>
        /// Checks for an update and a licence renewal
        /// </summary>
        /// <param name="owner">Main window</param>
        /// <param name="options">Program options (the program's GuiOptions)</param>
        /// <param name="manager">Licence of the product</param>
        /// <returns>True when an update is being installed and the program must close; never, as there is no update</returns>
        public static bool CheckForUpdatesAndRenewalAtStartup(Form owner, object options, ActivationManager manager)
        {
            Common.Util.AutoUpdater.CheckForUpdates(owner);
            return false;
        }
    }
}

namespace SelsaRen.Common.Util
{

    /// <summary>
    /// Update check asked for by the user
    /// </summary>
    public static class AutoUpdater
    {
        /// <summary>
        /// Checks for an update
        /// </summary>
        /// <param name="owner">Owner window, may be null</param>
        public static void CheckForUpdates(Form owner)
        {
            Logger.Info("Update check: no update for {0} {1}", ProductInfo.Instance.ProductName, ProductInfo.Instance.FormatVersion);
        }
    }
}
