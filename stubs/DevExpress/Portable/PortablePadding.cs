// Stand-in for PortablePadding of the DevExpress controls: the space around a document view. The
// stand-in's document view is a plain rich text box without such space, so it is not kept.
namespace DevExpress.Portable
{
    public class PortablePadding
    {
        public PortablePadding(int left, int top, int right, int bottom)
        {
        }
    }
}
