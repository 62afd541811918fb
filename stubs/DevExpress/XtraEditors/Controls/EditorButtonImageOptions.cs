// Stand-in for EditorButtonImageOptions of the DevExpress WinForms controls: the image of an editor
// button. The update wizard's buttons have none, so it holds nothing.
namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonImageOptions
    {
    }
}
