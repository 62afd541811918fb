// Stand-in for HorzAlignment of the DevExpress WinForms controls: horizontal text alignment;
// Default leaves the control's own.
namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Center
    }
}
