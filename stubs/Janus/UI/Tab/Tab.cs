// Stands in for Janus WinForms (Janus.Windows.UI.Tab): a tab control with a strip of page buttons (which can be hidden)
// over the selected page; the look settings are kept without effect.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
    public enum PageBorder
    {
        None,
        Flat,
        Etched,
        Bottom
    }

    public enum TabDisplay
    {
        ImageAndText,
        NoIcon,
        Text
    }

    public enum TabVisualStyle
    {
        Standard,
        Office2003,
        Office2007
    }

    public class UITabPage : Panel
    {
        private bool m_tabVisible = true;

        public UITabPage()
        {
            Dock = DockStyle.Fill;
        }

        public string Key { get; set; }
        public UIFormatStyle PanelFormatStyle { get; } = new UIFormatStyle();
        public UIStateStyles StateStyles { get; } = new UIStateStyles();

        internal UITab Tab { get; set; }
        internal RadioButton Header { get; } = new RadioButton { Appearance = System.Windows.Forms.Appearance.Button, AutoSize = true };

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Header.Text = value;
            }
        }

        // Setting true shows this page
        public bool Selected
        {
            get { return Tab != null && Tab.SelectedTab == this; }
            set
            {
                if (value && Tab != null)
                {
                    Tab.SelectedTab = this;
                }
            }
        }

        public bool TabVisible
        {
            get { return m_tabVisible; }
            set
            {
                m_tabVisible = value;
                Header.Visible = value;
            }
        }
    }

    public class UITabPageCollection : Collection<UITabPage>
    {
        private readonly UITab m_owner;

        internal UITabPageCollection(UITab owner)
        {
            m_owner = owner;
        }

        public void AddRange(UITabPage[] pages)
        {
            foreach (UITabPage page in pages)
            {
                Add(page);
            }
        }

        protected override void InsertItem(int index, UITabPage item)
        {
            base.InsertItem(index, item);
            m_owner.Attach(item, index);
        }
    }

    public class UITab : UserControl, ISupportInitialize
    {
        private readonly FlowLayoutPanel m_strip = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        private readonly Panel m_body = new Panel { Dock = DockStyle.Fill };
        private UITabPage m_selected;

        public UITab()
        {
            TabPages = new UITabPageCollection(this);
            Controls.Add(m_body);
            Controls.Add(m_strip);
        }

        public event EventHandler SelectedTabChanged;

        public UITabPageCollection TabPages { get; }

        public bool ShowTabs
        {
            get { return m_strip.Visible; }
            set { m_strip.Visible = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UITabPage SelectedTab
        {
            get { return m_selected; }
            set
            {
                if (value == m_selected || !TabPages.Contains(value))
                {
                    return;
                }
                m_selected = value;
                foreach (UITabPage page in TabPages)
                {
                    page.Visible = page == value;
                    page.Header.Checked = page == value;
                }
                SelectedTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Color FlatBorderColor { get; set; }
        public bool MultiLine { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
        public PageBorder PageBorder { get; set; }
        public UIFormatStyle PanelFormatStyle { get; } = new UIFormatStyle();
        public bool ShowFocusRectangle { get; set; } = true;
        public TabDisplay TabDisplay { get; set; }
        public UIFormatStyle TabStripFormatStyle { get; } = new UIFormatStyle();
        public UIStateStyles TabsStateStyles { get; } = new UIStateStyles();
        public bool UseThemes { get; set; } = true;
        public TabVisualStyle VisualStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void Attach(UITabPage page, int index)
        {
            page.Tab = this;
            page.Visible = m_selected == null;
            page.Header.Click += (sender, e) => SelectedTab = page;
            m_body.Controls.Add(page);
            m_strip.Controls.Add(page.Header);
            m_strip.Controls.SetChildIndex(page.Header, index);
            if (m_selected == null)
            {
                SelectedTab = page;
            }
        }
    }
}
