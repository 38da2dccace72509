// Stands in for DevExpress WinForms (DevExpress.XtraGrid.Drawing): the painter of grid group rows.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>Paints a group row: check box (in the check column), expand sign by level, then the group text.</summary>
    public class GridGroupRowPainter : ObjectPainter
    {
        public void DrawGroupRowBackground(ObjectInfoArgs e)
        {
            e.Cache.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);
        }

        public override void DrawObject(ObjectInfoArgs e)
        {
            var info = (GridGroupRowInfo)e;
            var graphics = info.Cache.Graphics;
            var bounds = info.Bounds;
            int middle = bounds.Top + bounds.Height / 2;
            int x = bounds.Left + 4;
            if (info.CheckBounds != null)
            {
                var check = info.CheckBounds.Value;
                ControlPaint.DrawCheckBox(graphics, new Rectangle(check.Left + (check.Width - 13) / 2, middle - 6, 13, 13),
                    info.Checked ? ButtonState.Checked : ButtonState.Normal);
                x = check.Right + 4;
            }

            x += info.Level * 16;
            graphics.DrawRectangle(SystemPens.ControlDarkDark, x, middle - 4, 8, 8);
            graphics.DrawLine(SystemPens.ControlText, x + 2, middle, x + 6, middle);
            if (!info.Expanded)
            {
                graphics.DrawLine(SystemPens.ControlText, x + 4, middle - 2, x + 4, middle + 2);
            }

            x += 14;
            TextRenderer.DrawText(graphics, info.GroupText, info.Font, new Rectangle(x, bounds.Top, bounds.Right - x, bounds.Height),
                SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }
}
