using System.Drawing;
using SelsaRen.Build.Ide.Shell;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Build.UI.Forms
{
    /// <summary>
    /// The editor created scripts are opened in, a setting of the user, on the Options dialog's editor page
    /// </summary>
    internal class EditorOptionsForm : PageDialog
    {
        private readonly ScriptOptions m_page;

        /// <summary>
        /// Creates the dialog
        /// </summary>
        public EditorOptionsForm() : this(new ScriptOptions())
        {
        }

        private EditorOptionsForm(ScriptOptions page) : base("Editor", page, new Size(560, 240))
        {
            m_page = page;
            page.LoadOptions(GuiOptions.Instance);
        }

        /// <inheritdoc/>
        protected override bool Accept()
        {
            m_page.SaveOptions(GuiOptions.Instance);
            GuiOptions.Instance.SaveOptions();
            return true;
        }
    }
}
