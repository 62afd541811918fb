// Stand-in for RichEditViewType of the DevExpress WinForms controls: the views of a
// RichEditControl; only the one the update wizard uses.
namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType
    {
        Simple
    }
}
