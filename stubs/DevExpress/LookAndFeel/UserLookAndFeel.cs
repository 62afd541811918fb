// Stand-in for UserLookAndFeel of the DevExpress WinForms controls: a control's drawing style. The
// stand-in controls draw as plain Windows Forms controls, so the settings are only kept.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }

        public bool UseDefaultLookAndFeel { get; set; }
    }
}
