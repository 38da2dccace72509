using System.Windows.Forms;

namespace SelsaRen.Common.UI
{
    /// <summary>
    /// Tool tips of containers
    /// </summary>
    public static class ToolTipHelper
    {
        /// <summary>
        /// Gives a control and every control inside it a tool tip, so that it shows wherever the mouse rests on the control
        /// </summary>
        /// <param name="toolTip">Tool tip component</param>
        /// <param name="container">Control</param>
        /// <param name="text">Text of the tool tip</param>
        public static void SetContainerTooltip(ToolTip toolTip, Control container, string text)
        {
            toolTip.SetToolTip(container, text);
            foreach (Control control in container.Controls)
            {
                SetContainerTooltip(toolTip, control, text);
            }
        }
    }
}
