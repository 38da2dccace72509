// Stands in for Janus WinForms (Janus.Windows.Common): a super tip on a Windows Forms tool tip, with a header and a text;
// the look settings are kept without effect.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    public enum Office2007ColorScheme
    {
        Default,
        Blue,
        Black,
        Silver,
        Custom
    }

    public class SuperTipSettings
    {
        public string HeaderText { get; set; }
        public string Text { get; set; }
        public object ImageListProvider { get; set; }
    }

    public class ToolTipPopUpEventArgs : EventArgs
    {
        public ToolTipPopUpEventArgs(Control control, SuperTipSettings toolTipSettings)
        {
            Control = control;
            ToolTipSettings = toolTipSettings;
        }

        public Control Control { get; }
        public SuperTipSettings ToolTipSettings { get; }
    }

    public delegate void ToolTipPopUpEventHandler(object sender, ToolTipPopUpEventArgs e);

    public class JanusSuperTip : Component
    {
        private readonly ToolTip m_toolTip = new ToolTip();

        public JanusSuperTip()
        {
        }

        public JanusSuperTip(IContainer container)
        {
            container?.Add(this);
        }

        public event ToolTipPopUpEventHandler ToolTipPopUp;

        public int AutoPopDelay
        {
            get { return m_toolTip.AutoPopDelay; }
            set { m_toolTip.AutoPopDelay = value; }
        }

        public ImageList ImageList { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }

        // Shows the settings, as completed by ToolTipPopUp, when the mouse rests on the control
        public void SetSuperTip(Control control, SuperTipSettings settings)
        {
            control.MouseHover += (sender, e) => Show(settings, control, Control.MousePosition);
            control.MouseLeave += (sender, e) => m_toolTip.Hide(control);
        }

        // Shows the settings, as completed by ToolTipPopUp, at a point of the screen
        public void Show(SuperTipSettings settings, Control control, Point screenPoint)
        {
            SuperTipSettings shown = new SuperTipSettings { HeaderText = settings.HeaderText, Text = settings.Text };
            ToolTipPopUp?.Invoke(this, new ToolTipPopUpEventArgs(control, shown));
            m_toolTip.ToolTipTitle = shown.HeaderText ?? string.Empty;
            m_toolTip.Show(shown.Text ?? string.Empty, control, control.PointToClient(screenPoint), AutoPopDelay);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
