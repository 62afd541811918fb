// Stand-in for BorderStyles of the DevExpress WinForms controls: border styles; only the one the
// update wizard sets.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        NoBorder
    }
}
