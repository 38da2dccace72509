// Stands in for DevExpress WinForms (DevExpress.XtraLayout): a layout control that places its items' controls in the
// table its root group defines (absolute, percent and auto-sized rows and columns, an auto-sized one as large as its
// controls); an item with Visibility Never hides its control, and its cell stays empty.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        SupportHorzAlignment,
        Custom
    }

    public enum ItemDragDropMode
    {
        Default,
        Enable,
        Disable
    }

    public class ColumnDefinition
    {
        public SizeType SizeType { get; set; } = SizeType.Percent;
        public double Width { get; set; } = 100;
    }

    public class RowDefinition
    {
        public SizeType SizeType { get; set; } = SizeType.Percent;
        public double Height { get; set; } = 100;
    }

    public class OptionsTableLayoutGroup
    {
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
    }

    public class OptionsTableLayoutItem
    {
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public int ColumnSpan { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
    }

    public class BaseLayoutItemCustomization
    {
        public ItemDragDropMode AllowDrag { get; set; }
        public ItemDragDropMode AllowDrop { get; set; }
    }

    public class BaseLayoutItemOptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControlOptionsView
    {
        public bool UseParentAutoScaleFactor { get; set; }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; }
        public BaseLayoutItemCustomization OptionsCustomization { get; } = new BaseLayoutItemCustomization();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal abstract void Arrange(Rectangle bounds);
    }

    /// <summary>One control in a cell of the group's table.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private LayoutVisibility m_visibility;

        public Control Control { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public Size TextSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }

        public LayoutVisibility Visibility
        {
            get { return m_visibility; }
            set
            {
                m_visibility = value;
                Control?.Parent?.PerformLayout();
            }
        }

        internal override void Arrange(Rectangle bounds)
        {
            if (Control == null)
            {
                return;
            }

            // A hidden control keeps its size: an auto-sized row measures its controls by their own size.
            Control.Visible = Visibility != LayoutVisibility.Never;
            if (Visibility == LayoutVisibility.Never)
            {
                return;
            }

            bounds.Inflate(-2, -2);
            if (MaxSize.Width > 0)
            {
                bounds.Width = Math.Min(bounds.Width, MaxSize.Width);
            }

            if (MaxSize.Height > 0)
            {
                bounds.Height = Math.Min(bounds.Height, MaxSize.Height);
            }

            Control.Bounds = bounds;
        }
    }

    /// <summary>Items placed by the table of OptionsTableLayoutGroup (LayoutMode Table) or where the designer put them.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public bool AllowCustomizeChildren { get; set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
        public LayoutMode LayoutMode { get; set; }
        public BaseLayoutItemOptionsItemText OptionsItemText { get; } = new BaseLayoutItemOptionsItemText();
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        public Utils.Padding Padding { get; set; }
        public bool ShowInCustomizationForm { get; set; }

        internal override void Arrange(Rectangle bounds)
        {
            if (LayoutMode != LayoutMode.Table)
            {
                foreach (var item in Items)
                {
                    item.Arrange(new Rectangle(bounds.Location + (Size)item.Location, item.Size));
                }

                return;
            }

            var columns = OptionsTableLayoutGroup.ColumnDefinitions;
            var rows = OptionsTableLayoutGroup.RowDefinitions;
            int[] widths = Sizes(columns.Select(c => c.SizeType).ToList(), columns.Select(c => c.Width).ToList(), bounds.Width,
                i => AutoSize(i, o => o.ColumnIndex, c => c.PreferredSize.Width));
            int[] heights = Sizes(rows.Select(r => r.SizeType).ToList(), rows.Select(r => r.Height).ToList(), bounds.Height,
                i => AutoSize(i, o => o.RowIndex, c => c.PreferredSize.Height));
            foreach (var item in Items)
            {
                var cell = item.OptionsTableLayoutItem;
                int x = bounds.X + widths.Take(cell.ColumnIndex).Sum();
                int y = bounds.Y + heights.Take(cell.RowIndex).Sum();
                int width = widths.Skip(cell.ColumnIndex).Take(cell.ColumnSpan).Sum();
                int height = heights.Skip(cell.RowIndex).Take(cell.RowSpan).Sum();
                item.Arrange(new Rectangle(x, y, width, height));
            }
        }

        /// <summary>Absolute and auto sizes first, then percent sizes share the rest.</summary>
        private static int[] Sizes(List<SizeType> types, List<double> values, int total, Func<int, int> autoSize)
        {
            var sizes = new int[types.Count];
            for (int i = 0; i < sizes.Length; i++)
            {
                sizes[i] = types[i] == SizeType.Absolute ? (int)values[i] : types[i] == SizeType.AutoSize ? autoSize(i) : 0;
            }

            int rest = Math.Max(0, total - sizes.Sum());
            double percents = Enumerable.Range(0, sizes.Length).Where(i => types[i] == SizeType.Percent).Sum(i => values[i]);
            for (int i = 0; i < sizes.Length; i++)
            {
                if (types[i] == SizeType.Percent && percents > 0)
                {
                    sizes[i] = (int)(rest * values[i] / percents);
                }
            }

            return sizes;
        }

        private int AutoSize(int index, Func<OptionsTableLayoutItem, int> position, Func<Control, int> size)
        {
            return Items.OfType<LayoutControlItem>()
                .Where(i => i.Control != null && i.Visibility != LayoutVisibility.Never && position(i.OptionsTableLayoutItem) == index)
                .Select(i => size(i.Control) + 4)
                .DefaultIfEmpty(0)
                .Max();
        }
    }

    /// <summary>Lays its controls out by the items of Root.</summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        private LayoutControlGroup m_root;

        public bool AllowCustomization { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutControlOptionsView OptionsView { get; } = new LayoutControlOptionsView();

        public LayoutControlGroup Root
        {
            get { return m_root; }
            set
            {
                m_root = value;
                PerformLayout();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            m_root?.Arrange(ClientRectangle);
        }
    }
}
