// Stand-in for ToolTipAnchor of the DevExpress WinForms controls: where a tooltip is placed; only
// the one the update wizard uses.
namespace DevExpress.Utils
{
    public enum ToolTipAnchor
    {
        Default
    }
}
