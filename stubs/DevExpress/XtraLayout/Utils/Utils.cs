// Stands in for DevExpress WinForms (DevExpress.XtraLayout.Utils): layout modes, item visibility and group padding.
namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutMode
    {
        Regular,
        Flow,
        Table
    }

    public enum LayoutVisibility
    {
        Always,
        Never,
        OnlyInCustomization,
        OnlyInRuntime
    }

    public struct Padding
    {
        public Padding(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }
}
