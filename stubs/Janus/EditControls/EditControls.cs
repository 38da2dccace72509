// Stands in for Janus WinForms (Janus.Windows.EditControls): a check box and a button on the Windows Forms ones; the
// look settings are kept without effect.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{
    public enum ButtonStyle
    {
        Normal,
        Split,
        SplitDropDown,
        DropDown
    }

    public class UICheckBox : CheckBox
    {
        public bool ShowFocusRectangle { get; set; } = true;
    }

    public class UIButton : Button
    {
        public UI.Appearance Appearance { get; set; }
        public ButtonStyle ButtonStyle { get; set; }
        public Color FlatBorderColor { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
        public bool ShowFocusRectangle { get; set; } = true;
        public UIStateStyles StateStyles { get; } = new UIStateStyles();
        public bool UseThemes { get; set; } = true;
    }
}
