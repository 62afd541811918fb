// Stand-in for AppearanceObject of the DevExpress WinForms controls: colours, font and text options
// a control applies where the matching Use option is set.
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public Color ForeColor { get; set; }

        public Font Font { get; set; }

        public AppearanceOptions Options { get; private set; }

        public TextOptions TextOptions { get; private set; }
    }
}
