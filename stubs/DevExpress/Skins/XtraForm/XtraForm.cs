// Stands in for DevExpress WinForms (DevExpress.Skins.XtraForm): OptionsForm and RibbonFormPainterEx import the
// namespace and use none of its types (FormPainter is in DevExpress.Skins), so it holds nothing public.
namespace DevExpress.Skins.XtraForm
{
    internal static class NamespaceMarker
    {
    }
}
