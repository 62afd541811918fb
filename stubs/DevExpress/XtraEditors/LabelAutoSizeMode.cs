// Stand-in for LabelAutoSizeMode of the DevExpress WinForms controls: how a label sizes itself;
// Vertical keeps its width and grows its height to fit the wrapped text.
namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Vertical
    }
}
