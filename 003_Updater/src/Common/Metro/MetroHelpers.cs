using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Common.Metro
{
    /// <summary>
    /// Panel of the older screens that groups buttons
    /// </summary>
    public class AxMetroPanel : Panel
    {
    }

    /// <summary>
    /// The product's styled message boxes
    /// </summary>
    public static class MetroMessageBox
    {
        /// <summary>
        /// Turns on the styled message boxes: the windows use the visual styles of the system
        /// </summary>
        public static void TurnOn()
        {
            Application.EnableVisualStyles();
        }
    }

    /// <summary>
    /// Look of the older screens
    /// </summary>
    public static class MetroBase
    {
        /// <summary>
        /// Gives a window the colours of the current theme
        /// </summary>
        /// <param name="form">Window</param>
        public static void SetTheme(Form form)
        {
            Theming.ApplyTheme(form);
        }
    }

    /// <summary>
    /// The product's help: pages in the folder Help beside the program
    /// </summary>
    public static class ProductHelp
    {
        /// <summary>
        /// Opens a page of the help
        /// </summary>
        /// <param name="topic">Path of the page in the help, e.g. "Other/Consolidate_scripts_into_a_single_script.htm"</param>
        public static void ShowHelp(string topic)
        {
            ShowHelp(topic, string.Empty);
        }

        /// <summary>
        /// Opens a place of a page of the help; when the help is not installed the user is told so
        /// </summary>
        /// <param name="topic">Path of the page in the help</param>
        /// <param name="anchor">Place in the page, empty for its top</param>
        public static void ShowHelp(string topic, string anchor)
        {
            string page = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", topic);
            if (!File.Exists(page))
            {
                MetroMessage.Warning(null, "The help page " + topic + " is not installed.");
                return;
            }
            try
            {
                Process.Start(new Uri(page).AbsoluteUri + (string.IsNullOrEmpty(anchor) ? string.Empty : "#" + anchor));
            }
            catch (Exception e)
            {
                MetroMessage.Warning(null, e.Message);
            }
        }
    }
}
