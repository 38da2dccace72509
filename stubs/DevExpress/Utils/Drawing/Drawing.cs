// Stands in for DevExpress WinForms (DevExpress.Utils.Drawing): what custom-draw handlers paint with.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    /// <summary>The graphics a custom-draw handler paints on.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }
    }

    /// <summary>What a painter draws: where and on which graphics.</summary>
    public class ObjectInfoArgs
    {
        public GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
    }

    public abstract class ObjectPainter
    {
        public abstract void DrawObject(ObjectInfoArgs e);
    }
}
