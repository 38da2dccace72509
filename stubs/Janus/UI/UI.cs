// Stands in for Janus WinForms (Janus.Windows.UI): the look settings shared by the Janus controls, kept without effect.
using System.Drawing;

namespace Janus.Windows.UI
{
    public enum Appearance
    {
        Normal,
        FlatBorderless,
        Office2007
    }

    public enum Office2007ColorScheme
    {
        Default,
        Blue,
        Black,
        Silver,
        Custom
    }

    public enum BackgroundGradientMode
    {
        None,
        Horizontal,
        Vertical,
        ForwardDiagonal,
        BackwardDiagonal
    }

    public enum TriState
    {
        Empty,
        True,
        False
    }

    public class UIFormatStyle
    {
        public Color BackColor { get; set; }
        public Color BackColorGradient { get; set; }
        public Color ForeColor { get; set; }
        public BackgroundGradientMode BackgroundGradientMode { get; set; }
        public TriState FontBold { get; set; }
    }

    public class UIStateStyles
    {
        public UIFormatStyle FormatStyle { get; } = new UIFormatStyle();
        public UIFormatStyle HotFormatStyle { get; } = new UIFormatStyle();
        public UIFormatStyle PressedFormatStyle { get; } = new UIFormatStyle();
        public UIFormatStyle SelectedFormatStyle { get; } = new UIFormatStyle();
    }
}
