// Stands in for DevExpress WinForms (DevExpress.XtraBars): bar items, popup menus and tool bars, built on ToolStrip.
// An item can show in several places (ribbon group, tool bar, menu, status bar); each place gets its own ToolStripItem,
// kept in step with the item's caption, images, check state and visibility, and built anew when its button style or
// drop-down menu is set after it was placed. A click raises ItemClick with e.Item set, on the item and on the ribbon
// that holds it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment
    {
        Default,
        Left,
        Right
    }

    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph
    }

    public enum BarButtonStyle
    {
        Default,
        Check,
        DropDown,
        CheckDropDown
    }

    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Standalone
    }

    public enum BarLinkUserDefines
    {
        None,
        PaintStyle
    }

    /// <summary>Where an item is shown.</summary>
    internal enum LinkKind
    {
        Bar,
        Ribbon,
        Menu,
        Status
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        private Image m_image;
        private Image m_largeImage;

        internal event Action Changed;

        public Image Image
        {
            get { return m_image; }
            set
            {
                m_image = value;
                Changed?.Invoke();
            }
        }

        public Image LargeImage
        {
            get { return m_largeImage; }
            set
            {
                m_largeImage = value;
                Changed?.Invoke();
            }
        }
    }

    /// <summary>A command or caption shown in ribbon groups, tool bars, menus and status bars.</summary>
    public abstract class BarItem : Component
    {
        private readonly List<Link> m_links = new List<Link>();
        private string m_caption;
        private BarItemVisibility m_visibility;
        private BarItemLinkAlignment m_alignment;
        private BarItemPaintStyle m_paintStyle;

        protected BarItem()
        {
            ImageOptions.Changed += UpdateLinks;
        }

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; }
        public int Id { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public string Caption
        {
            get { return m_caption; }
            set
            {
                m_caption = value;
                UpdateLinks();
            }
        }

        public Image Glyph
        {
            get { return ImageOptions.Image; }
            set { ImageOptions.Image = value; }
        }

        public BarItemVisibility Visibility
        {
            get { return m_visibility; }
            set
            {
                m_visibility = value;
                UpdateLinks();
            }
        }

        public BarItemLinkAlignment Alignment
        {
            get { return m_alignment; }
            set
            {
                m_alignment = value;
                UpdateLinks();
            }
        }

        public BarItemPaintStyle PaintStyle
        {
            get { return m_paintStyle; }
            set
            {
                m_paintStyle = value;
                UpdateLinks();
            }
        }

        /// <summary>The ribbon whose Items hold this item; it raises ItemClick too.</summary>
        internal RibbonControl Ribbon { get; set; }

        public void PerformClick()
        {
            OnClick(null);
        }

        internal virtual void OnClick(RibbonControl ribbon)
        {
            var e = new ItemClickEventArgs(this);
            ItemClick?.Invoke(this, e);
            (Ribbon ?? ribbon)?.RaiseItemClick(e);
        }

        internal ToolStripItem CreateLink(LinkKind kind, BarItemPaintStyle? paintStyle, RibbonControl ribbon)
        {
            var link = new Link(kind, paintStyle, ribbon);
            m_links.Add(link);
            Build(link);
            return link.Item;
        }

        private void Build(Link link)
        {
            var item = CreateToolStripItem(link.Kind, link.Ribbon);
            item.Tag = this;
            item.MouseEnter += (sender, e) => item.ToolTipText = SuperTip?.Text;
            link.Item = item;
            UpdateLink(link);
        }

        /// <summary>Builds each place's ToolStripItem anew, in place of the old one, when settings of its kind change.</summary>
        protected void RebuildLinks()
        {
            foreach (var link in m_links)
            {
                var old = link.Item;
                Build(link);
                var items = old.Owner?.Items;
                int index = items?.IndexOf(old) ?? -1;
                if (index >= 0)
                {
                    items.RemoveAt(index);
                    items.Insert(index, link.Item);
                }
            }
        }

        /// <summary>Shows the items in a tool strip or menu, in place of those shown there before.</summary>
        internal static void Fill(IEnumerable<BarItem> links, ToolStripItemCollection items, LinkKind kind, RibbonControl ribbon)
        {
            foreach (ToolStripItem old in items)
            {
                (old.Tag as BarItem)?.m_links.RemoveAll(l => l.Item == old);
            }

            items.Clear();
            foreach (var item in links)
            {
                items.Add(item.CreateLink(kind, null, ribbon));
            }
        }

        internal abstract ToolStripItem CreateToolStripItem(LinkKind kind, RibbonControl ribbon);

        internal virtual void UpdateLink(Link link)
        {
            var item = link.Item;
            var style = link.PaintStyle ?? PaintStyle;
            Image image = link.Kind == LinkKind.Ribbon ? ImageOptions.LargeImage ?? ImageOptions.Image : ImageOptions.Image;
            bool showImage = image != null && (link.Kind == LinkKind.Ribbon || style != BarItemPaintStyle.Caption);
            bool showText = link.Kind != LinkKind.Bar || !showImage || style == BarItemPaintStyle.Caption || style == BarItemPaintStyle.CaptionGlyph;
            item.Text = Caption;
            item.Image = image;
            item.DisplayStyle = showImage && showText ? ToolStripItemDisplayStyle.ImageAndText
                : showImage ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            item.Available = Visibility != BarItemVisibility.Never;
            item.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            if (link.Kind == LinkKind.Ribbon)
            {
                item.TextImageRelation = TextImageRelation.ImageAboveText;
                item.ImageScaling = ToolStripItemImageScaling.None;
            }
        }

        protected void UpdateLinks()
        {
            foreach (var link in m_links)
            {
                UpdateLink(link);
            }
        }

        /// <summary>One place where the item is shown.</summary>
        internal class Link
        {
            public Link(LinkKind kind, BarItemPaintStyle? paintStyle, RibbonControl ribbon)
            {
                Kind = kind;
                PaintStyle = paintStyle;
                Ribbon = ribbon;
            }

            public ToolStripItem Item { get; set; }
            public LinkKind Kind { get; }
            public BarItemPaintStyle? PaintStyle { get; }
            public RibbonControl Ribbon { get; }
        }
    }

    /// <summary>A button; with ButtonStyle Check a click toggles Down, with DropDown it opens its popup menu.</summary>
    public class BarButtonItem : BarItem
    {
        private bool m_down;
        private BarButtonStyle m_buttonStyle;
        private PopupMenu m_dropDownControl;

        public BarButtonStyle ButtonStyle
        {
            get { return m_buttonStyle; }
            set
            {
                m_buttonStyle = value;
                RebuildLinks();
            }
        }

        public PopupMenu DropDownControl
        {
            get { return m_dropDownControl; }
            set
            {
                m_dropDownControl = value;
                RebuildLinks();
            }
        }

        public bool Down
        {
            get { return m_down; }
            set
            {
                m_down = value;
                UpdateLinks();
            }
        }

        internal override void OnClick(RibbonControl ribbon)
        {
            if (ButtonStyle == BarButtonStyle.Check)
            {
                Down = !Down;
            }

            base.OnClick(ribbon);
        }

        internal override ToolStripItem CreateToolStripItem(LinkKind kind, RibbonControl ribbon)
        {
            if (kind != LinkKind.Menu && ButtonStyle == BarButtonStyle.DropDown && DropDownControl != null)
            {
                var split = new ToolStripSplitButton();
                DropDownControl.Attach(split.DropDownItems, ribbon);
                split.ButtonClick += (sender, e) => OnClick(ribbon);
                return split;
            }

            ToolStripItem item = kind == LinkKind.Menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            item.Click += (sender, e) => OnClick(ribbon);
            return item;
        }

        internal override void UpdateLink(Link link)
        {
            base.UpdateLink(link);
            if (link.Item is ToolStripButton button)
            {
                button.Checked = Down;
            }
            else if (link.Item is ToolStripMenuItem menuItem)
            {
                menuItem.Checked = Down;
            }
        }
    }

    /// <summary>A caption (status bar text, tool bar label).</summary>
    public class BarStaticItem : BarItem
    {
        public BorderStyles Border { get; set; }

        internal override ToolStripItem CreateToolStripItem(LinkKind kind, RibbonControl ribbon)
        {
            return new ToolStripLabel();
        }
    }

    /// <summary>A menu of items, shown as drop-down of a button or as context menu.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu()
        {
            ItemLinks.Changed += () => Changed?.Invoke();
        }

        private event Action Changed;

        public string Name { get; set; }
        public RibbonControl Ribbon { get; set; }
        public NotifyingCollection<BarItem> ItemLinks { get; } = new NotifyingCollection<BarItem>();

        public void AddItem(BarItem item)
        {
            ItemLinks.Add(item);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void Attach(ToolStripItemCollection items, RibbonControl ribbon)
        {
            BarItem.Fill(ItemLinks, items, LinkKind.Menu, Ribbon ?? ribbon);
            Changed += () => BarItem.Fill(ItemLinks, items, LinkKind.Menu, Ribbon ?? ribbon);
        }

        internal ContextMenuStrip CreateContextMenu()
        {
            var menu = new ContextMenuStrip();
            Attach(menu.Items, Ribbon);
            return menu;
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool RotateWhenVertical { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A link of a tool bar: the item, a separator before it, its own paint style.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle)
            : this(item, false)
        {
            PaintStyle = paintStyle;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public BarItemPaintStyle? PaintStyle { get; }
    }

    /// <summary>A tool bar: shown as a ToolStrip in the manager's dock control of its side.</summary>
    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        /// <summary>The links left to right; right-aligned ones are added last to first, as ToolStrip lays them out from the right.</summary>
        internal ToolStrip CreateToolStrip()
        {
            var items = new List<ToolStripItem>();
            foreach (var info in LinksPersistInfo)
            {
                var link = info.Item.CreateLink(LinkKind.Bar, info.PaintStyle, null);
                if (info.BeginGroup && items.Count > 0)
                {
                    items.Add(new ToolStripSeparator { Alignment = link.Alignment });
                }

                items.Add(link);
            }

            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Fill };
            strip.Items.AddRange(items.Where(i => i.Alignment == ToolStripItemAlignment.Left).ToArray());
            strip.Items.AddRange(items.Where(i => i.Alignment == ToolStripItemAlignment.Right).Reverse().ToArray());
            return strip;
        }
    }

    public class BarManagerProperties
    {
        public Size DefaultGlyphSize { get; set; }
        public Size DefaultLargeGlyphSize { get; set; }
        public bool ScaleIcons { get; set; }
    }

    /// <summary>Bar look settings (kept, looks only).</summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController()
        {
        }

        public BarAndDockingController(IContainer container)
        {
            container.Add(this);
        }

        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The strip along one side of the form where the bars of that side are shown.</summary>
    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>Holds the tool bars of a control; at EndInit each bar is put into the dock control of its side.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
        }

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool CloseButtonAffectAllTabs { get; set; }
        public bool ShowShortcutInScreenTips { get; set; }
        public int MaxItemId { get; set; }
        public Control Form { get; set; }
        public BarAndDockingController Controller { get; set; }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (var bar in Bars)
            {
                var side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom
                    : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                    : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                var dock = DockControls.FirstOrDefault(d => d.Dock == side);
                if (dock == null)
                {
                    continue;
                }

                var strip = bar.CreateToolStrip();
                dock.Controls.Add(strip);
                if (side == DockStyle.Top || side == DockStyle.Bottom)
                {
                    dock.Height = strip.PreferredSize.Height;
                }
                else
                {
                    dock.Width = strip.PreferredSize.Width;
                }
            }
        }
    }
}
