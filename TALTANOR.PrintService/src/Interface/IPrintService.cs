using System.Drawing;

namespace TALTANOR.PrintService.Interface
{
    /// <summary>
    /// Prints, or previews, an image or a set of pages, under the shop header when one is set.
    /// </summary>
    public interface IPrintService
    {
        void PrintBmp(string fullFileName);
        void PrintBmp(Bitmap bitmap);
        void PrintPreviewBmp(string fullFileName);
        void PrintPreviewBmp(Bitmap bitmap);
        void PrintPageRenderer(IPageRenderer[] pages);
        void PrintPreviewPageRenderer(IPageRenderer[] pages);
    }
}
