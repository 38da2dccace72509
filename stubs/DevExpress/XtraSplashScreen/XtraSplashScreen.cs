// Stands in for DevExpress WinForms (DevExpress.XtraSplashScreen): MainForm imports the namespace and uses none of its
// types, so it holds nothing public.
namespace DevExpress.XtraSplashScreen
{
    internal static class NamespaceMarker
    {
    }
}
