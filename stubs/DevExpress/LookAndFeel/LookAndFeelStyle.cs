// Stand-in for LookAndFeelStyle of the DevExpress WinForms controls: the drawing styles of the
// controls; only the one the update wizard sets.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat
    }
}
