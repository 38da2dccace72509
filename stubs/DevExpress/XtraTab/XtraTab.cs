// Stands in for DevExpress WinForms (DevExpress.XtraTab): a TabControl whose SelectedPageChanging can cancel a change.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage m_selectedOnInit;

        public event TabPageChangingEventHandler SelectedPageChanging;

        public BorderStyles BorderStyle { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (TabPages.Contains(value))
                {
                    SelectedTab = value;
                }
                else
                {
                    m_selectedOnInit = value;
                }
            }
        }

        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(point))
                {
                    return new XtraTabHitInfo(XtraTabHitTest.PageHeader, TabPages[i] as XtraTabPage);
                }
            }

            return new XtraTabHitInfo(DisplayRectangle.Contains(point) ? XtraTabHitTest.PageClient : XtraTabHitTest.None, null);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (m_selectedOnInit != null && TabPages.Contains(m_selectedOnInit))
            {
                SelectedTab = m_selectedOnInit;
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            var args = new TabPageChangingEventArgs(SelectedTabPage, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
            base.OnSelecting(e);
        }
    }
}
