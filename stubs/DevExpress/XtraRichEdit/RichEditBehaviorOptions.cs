// Stand-in for RichEditBehaviorOptions of the DevExpress WinForms controls: how a RichEditControl
// may be used. The stand-in's view does not zoom, so the smallest zoom factor is only kept.
namespace DevExpress.XtraRichEdit
{
    public class RichEditBehaviorOptions
    {
        public float MinZoomFactor { get; set; }
    }
}
