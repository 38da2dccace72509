// Stands in for DevExpress WinForms (DevExpress.XtraBars.Ribbon gallery): a control painting its items (image at the
// left of the caption, checked ones highlighted) that raises ItemClick for the item clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum GalleryItemAutoSizeMode
    {
        Default,
        None,
        Vertical
    }

    public enum ShowScrollBar
    {
        Auto,
        Show,
        Hide
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item)
        {
            Item = item;
        }

        public GalleryItem Item { get; }
    }

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class GalleryItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class GalleryItem
    {
        private bool m_checked;
        private Image m_image;

        public string Caption { get; set; }
        public object Value { get; set; }
        public GalleryItemAppearances AppearanceCaption { get; } = new GalleryItemAppearances();

        public Image Image
        {
            get { return m_image; }
            set
            {
                m_image = value;
                Group?.Gallery?.Invalidate();
            }
        }

        public bool Checked
        {
            get { return m_checked; }
            set
            {
                m_checked = value;
                Group?.Gallery?.Invalidate();
            }
        }

        internal GalleryItemGroup Group { get; set; }
    }

    public class GalleryItemGroup
    {
        public GalleryItemGroup()
        {
            Items.Added += (index, item) => item.Group = this;
        }

        public string Caption { get; set; }
        public NotifyingCollection<GalleryItem> Items { get; } = new NotifyingCollection<GalleryItem>();

        internal GalleryControlGallery Gallery { get; set; }
    }

    /// <summary>The items of a gallery control, how they are sized, painted and hit.</summary>
    public class GalleryControlGallery
    {
        private readonly GalleryControl m_owner;

        internal GalleryControlGallery(GalleryControl owner)
        {
            m_owner = owner;
            Groups.Added += (index, group) => group.Gallery = this;
        }

        public event GalleryItemClickEventHandler ItemClick;

        public NotifyingCollection<GalleryItemGroup> Groups { get; } = new NotifyingCollection<GalleryItemGroup>();
        public Color BackColor { get; set; }
        public Size ImageSize { get; set; }
        public Size ItemSize { get; set; } = new Size(120, 40);
        public GalleryItemAutoSizeMode ItemAutoSizeMode { get; set; }
        public Locations ItemImageLocation { get; set; }
        public DefaultBoolean ScaleImages { get; set; }
        public bool ShowGroupCaption { get; set; }
        public bool ShowItemText { get; set; } = true;
        public ShowScrollBar ShowScrollBar { get; set; }

        public GalleryItem GetItemByCaption(string caption)
        {
            return GetAllItems().FirstOrDefault(i => i.Caption == caption);
        }

        public List<GalleryItem> GetAllItems()
        {
            return Groups.SelectMany(g => g.Items).ToList();
        }

        internal void Invalidate()
        {
            m_owner.Invalidate(true);
        }

        internal IEnumerable<KeyValuePair<GalleryItem, Rectangle>> Layout(Rectangle bounds)
        {
            int x = bounds.Left;
            int y = bounds.Top;
            foreach (var item in GetAllItems())
            {
                if (x > bounds.Left && x + ItemSize.Width > bounds.Right)
                {
                    x = bounds.Left;
                    y += ItemSize.Height;
                }

                yield return new KeyValuePair<GalleryItem, Rectangle>(item, new Rectangle(new Point(x, y), ItemSize));
                x += ItemSize.Width;
            }
        }

        internal void Paint(Graphics graphics, Rectangle bounds, Font font)
        {
            foreach (var pair in Layout(bounds))
            {
                var item = pair.Key;
                var rect = pair.Value;
                if (item.Checked)
                {
                    graphics.FillRectangle(SystemBrushes.GradientInactiveCaption, rect);
                    graphics.DrawRectangle(SystemPens.Highlight, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                }

                int textLeft = rect.Left + 4;
                if (item.Image != null)
                {
                    var size = ImageSize.IsEmpty ? item.Image.Size : ImageSize;
                    graphics.DrawImage(item.Image, new Rectangle(rect.Left + 4, rect.Top + (rect.Height - size.Height) / 2, size.Width, size.Height));
                    textLeft += size.Width + 4;
                }

                if (ShowItemText)
                {
                    var textRect = new Rectangle(textLeft, rect.Top, rect.Right - textLeft, rect.Height);
                    TextRenderer.DrawText(graphics, item.Caption, font, textRect, SystemColors.ControlText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                }
            }
        }

        internal void Click(Point point, Rectangle bounds)
        {
            var hit = Layout(bounds).FirstOrDefault(p => p.Value.Contains(point)).Key;
            if (hit != null)
            {
                ItemClick?.Invoke(m_owner, new GalleryItemClickEventArgs(hit));
            }
        }
    }

    /// <summary>Shows the gallery's items; the client control, when added, fills it and paints for it.</summary>
    public class GalleryControl : Control, ISupportInitialize
    {
        public GalleryControl()
        {
            Gallery = new GalleryControlGallery(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public GalleryControlGallery Gallery { get; }
        public BorderStyles BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Gallery.Paint(e.Graphics, ClientRectangle, Font);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Gallery.Click(e.Location, ClientRectangle);
        }
    }

    public class GalleryControlClient : Control
    {
        public GalleryControlClient()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public GalleryControl GalleryControl { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            GalleryControl?.Gallery.Paint(e.Graphics, ClientRectangle, Font);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            GalleryControl?.Gallery.Click(e.Location, ClientRectangle);
        }
    }
}
