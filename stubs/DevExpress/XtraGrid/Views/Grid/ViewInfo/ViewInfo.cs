// Stands in for DevExpress WinForms (DevExpress.XtraGrid.Views.Grid.ViewInfo): what a grid view paints with.
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewInfo
    {
        internal GridViewInfo(GridView view)
        {
            PaintAppearance = view.PaintAppearance;
        }

        public GridViewAppearances PaintAppearance { get; }
    }

    /// <summary>A group row to paint: its texts, level, expanded and check state.</summary>
    public class GridGroupRowInfo : ObjectInfoArgs
    {
        public string GroupText { get; set; }
        public string GroupValueText { get; set; }

        internal int Level { get; set; }
        internal bool Expanded { get; set; }
        internal bool Checked { get; set; }
        internal Rectangle? CheckBounds { get; set; }
        internal Font Font { get; set; }
    }
}
