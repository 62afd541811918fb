// Stand-in for ButtonPredefines of the DevExpress WinForms controls: kinds of editor button; only
// the one the update wizard uses, a button showing its caption.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph
    }
}
