// Stand-in for XtraTabPage of the DevExpress WinForms controls: one page of an XtraTabControl, a
// panel its control shows or hides.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : Panel
    {
    }
}
