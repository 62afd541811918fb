// Stand-in for SimpleView of the DevExpress WinForms controls: the plain view of a RichEditControl.
using DevExpress.Portable;

namespace DevExpress.XtraRichEdit
{
    public class SimpleView
    {
        public PortablePadding Padding { get; set; }
    }
}
