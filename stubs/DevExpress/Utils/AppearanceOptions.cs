// Stand-in for AppearanceOptions of the DevExpress WinForms controls: which parts of an appearance
// a control applies.
namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseTextOptions { get; set; }
    }
}
