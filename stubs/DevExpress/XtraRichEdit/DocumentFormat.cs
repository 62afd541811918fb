// Stand-in for DocumentFormat of the DevExpress WinForms controls: document formats a
// RichEditControl loads; only the one the update wizard loads.
namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat
    {
        Rtf
    }
}
