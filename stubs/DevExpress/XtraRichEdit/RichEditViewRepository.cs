// Stand-in for RichEditViewRepository of the DevExpress WinForms controls: the views of a
// RichEditControl; only the simple view is used.
namespace DevExpress.XtraRichEdit
{
    public class RichEditViewRepository
    {
        public RichEditViewRepository()
        {
            SimpleView = new SimpleView();
        }

        public SimpleView SimpleView { get; private set; }
    }
}
