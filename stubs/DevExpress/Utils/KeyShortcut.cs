// Stand-in for KeyShortcut of the DevExpress WinForms controls: the keys that press an editor
// button. The stand-in's buttons are captions that cannot be pressed, so the keys are not kept.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
        }
    }
}
