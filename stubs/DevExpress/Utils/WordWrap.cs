// Stand-in for WordWrap of the DevExpress WinForms controls: text wrapping; Default leaves the
// control's own.
namespace DevExpress.Utils
{
    public enum WordWrap
    {
        Default,
        Wrap
    }
}
