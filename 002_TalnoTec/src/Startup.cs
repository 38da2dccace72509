using System;
using System.Windows.Forms;
using SelsaRen.Activation;
using SelsaRen.Build.Console;
using SelsaRen.Build.UI.Forms;

namespace SelsaRen.Build
{
    /// <summary>
    /// Start of SelsaRen Build: the window, or with arguments the command line
    /// </summary>
    public static class Startup
    {
        #region Properties

        /// <summary>
        /// Gets the licence of the program
        /// </summary>
        public static ActivationManager BuildActivationManager
        {
            get { return ActivationManager.Instance(); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks the licence, then runs the command line with the arguments given, or else the main window
        /// </summary>
        /// <param name="args">Command line switches</param>
        /// <returns>Exit code: that of the command line, 0 after the window, 1 when the licence does not allow a run</returns>
        [STAThread]
        public static int Main(string[] args)
        {
            if (!BuildActivationManager.IsRunnable)
            {
                ActivationUI.ShowActivation(null, BuildActivationManager);
                return 1;
            }

            if (args.Length > 0)
            {
                return BuildProcessor.Instance.Run(args);
            }

            Application.EnableVisualStyles();
            Application.Run(MainForm.Instance);
            return 0;
        }

        #endregion
    }
}
