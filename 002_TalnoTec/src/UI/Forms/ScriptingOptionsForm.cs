using System.Drawing;
using SelsaRen.Build.Core;
using SelsaRen.Build.UI.Controls;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Build.UI.Forms
{
    /// <summary>
    /// The scripting options of a project, on the older scripting options page
    /// </summary>
    internal class ScriptingOptionsForm : PageDialog
    {
        private readonly ScriptingOptions m_page;

        /// <summary>
        /// Creates the dialog
        /// </summary>
        /// <param name="options">Options of the project, changed on OK</param>
        public ScriptingOptionsForm(ProjectOptions options) : this(new ScriptingOptions { Options = options })
        {
        }

        private ScriptingOptionsForm(ScriptingOptions page) : base("Scripting options", page, new Size(560, 400))
        {
            m_page = page;
            page.LoadOptions(false, null);
        }

        /// <inheritdoc/>
        protected override bool Accept()
        {
            m_page.SaveOptions(false);
            return true;
        }
    }
}
