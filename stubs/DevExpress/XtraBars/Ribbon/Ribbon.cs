// Stands in for DevExpress WinForms (DevExpress.XtraBars.Ribbon): the ribbon form, its ribbon (a TabControl with a page
// per ribbon page, each group a ToolStrip of large buttons above its caption) and its status bar (a ToolStrip).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle
    {
        Default,
        Office2007,
        Office2010,
        Office2013,
        Office2019
    }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public DefaultBoolean AllowFormGlass { get; set; }
    }

    public class RibbonFormPainter : FormPainter
    {
        public RibbonFormPainter(RibbonForm form, ISkinProvider provider)
            : base(form, provider)
        {
        }
    }

    public class RibbonMiniToolbar : Component
    {
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>Page tabs above the groups of the selected page; minimized, only the tabs show until one is clicked.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly TabControl m_tabs = new TabControl { Dock = DockStyle.Fill };
        private bool m_minimized;
        private int m_expandedHeight;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 140;
            Controls.Add(m_tabs);
            Items.Added += (index, item) => item.Ribbon = this;
            Pages.Added += (index, page) => m_tabs.TabPages.Insert(index, page.TabPage);
            m_tabs.MouseClick += (sender, e) => Minimized = false;
        }

        public event ItemClickEventHandler ItemClick;

        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public NotifyingCollection<BarItem> Items { get; } = new NotifyingCollection<BarItem>();
        public NotifyingCollection<RibbonPage> Pages { get; } = new NotifyingCollection<RibbonPage>();
        public List<RibbonMiniToolbar> MiniToolbars { get; } = new List<RibbonMiniToolbar>();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonStatusBar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }

        public bool Minimized
        {
            get { return m_minimized; }
            set
            {
                if (value == m_minimized)
                {
                    return;
                }

                m_minimized = value;
                if (value)
                {
                    m_expandedHeight = Height;
                    Height = m_tabs.DisplayRectangle.Top + 2;
                }
                else
                {
                    Height = m_expandedHeight;
                }
            }
        }

        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            control.ContextMenuStrip = menu.CreateContextMenu();
            if (control == this)
            {
                m_tabs.ContextMenuStrip = control.ContextMenuStrip;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void RaiseItemClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }
    }

    public class RibbonPage : Component
    {
        private readonly FlowLayoutPanel m_groups = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

        public RibbonPage()
        {
            TabPage.Controls.Add(m_groups);
            Groups.Added += (index, group) =>
            {
                m_groups.Controls.Add(group.Panel);
                m_groups.Controls.SetChildIndex(group.Panel, index);
            };
        }

        public string Name { get; set; }
        public NotifyingCollection<RibbonPageGroup> Groups { get; } = new NotifyingCollection<RibbonPageGroup>();

        public string Text
        {
            get { return TabPage.Text; }
            set { TabPage.Text = value; }
        }

        internal TabPage TabPage { get; } = new TabPage();
    }

    /// <summary>Large buttons with the group caption below them.</summary>
    public class RibbonPageGroup : Component
    {
        private readonly ToolStrip m_strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None };
        private readonly Label m_caption = new Label { AutoSize = true, Anchor = AnchorStyles.None, ForeColor = SystemColors.GrayText };

        public RibbonPageGroup()
        {
            Panel.Controls.Add(m_strip);
            Panel.Controls.Add(m_caption);
            ItemLinks.Changed += () => BarItem.Fill(ItemLinks, m_strip.Items, LinkKind.Ribbon, null);
        }

        public string Name { get; set; }
        public bool ShowCaptionButton { get; set; }
        public bool AllowTextClipping { get; set; }
        public NotifyingCollection<BarItem> ItemLinks { get; } = new NotifyingCollection<BarItem>();

        public string Text
        {
            get { return m_caption.Text; }
            set { m_caption.Text = value; }
        }

        internal FlowLayoutPanel Panel { get; } = new FlowLayoutPanel
        {
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
            BorderStyle = BorderStyle.FixedSingle
        };
    }

    /// <summary>Captions (with image and tool tip) along the bottom of the form.</summary>
    public class RibbonStatusBar : ToolStrip
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            GripStyle = ToolStripGripStyle.Hidden;
            ItemLinks.Changed += () => BarItem.Fill(ItemLinks, Items, LinkKind.Status, Ribbon);
        }

        public RibbonControl Ribbon { get; set; }
        public NotifyingCollection<BarItem> ItemLinks { get; } = new NotifyingCollection<BarItem>();
    }
}
