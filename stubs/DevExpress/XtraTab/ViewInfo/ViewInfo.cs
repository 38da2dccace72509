// Stands in for DevExpress WinForms (DevExpress.XtraTab.ViewInfo): what a point of a tab control hits.
namespace DevExpress.XtraTab.ViewInfo
{
    public enum XtraTabHitTest
    {
        None,
        PageHeader,
        PageClient
    }

    public class XtraTabHitInfo
    {
        internal XtraTabHitInfo(XtraTabHitTest hitTest, XtraTabPage page)
        {
            HitTest = hitTest;
            Page = page;
        }

        public XtraTabHitTest HitTest { get; }
        public XtraTabPage Page { get; }
    }
}
