// Stand-in for the namespace DevExpress.XtraRichEdit.Services of the DevExpress WinForms controls:
// the update wizard imports it but uses nothing from it, so it holds only this internal class.
namespace DevExpress.XtraRichEdit.Services
{
    internal static class NamespaceHolder
    {
    }
}
