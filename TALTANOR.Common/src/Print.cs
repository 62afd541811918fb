/*
 * Prints a single image on one page. PrintImage stores the image, switches the default page to
 * landscape when the image is wider than tall, shows the print dialog, and prints only when the
 * user clicks OK. The PrintPage handler then draws the stored image at the drawing origin, with
 * each side clamped to the margin bounds. The dialog is created once per Print instance and
 * reused, while each call builds a new document.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace TALTANOR.Common
{
	public class Print
	{
		private PrintDocument _doc;
		private System.Windows.Forms.PrintDialog _printDlgSettings;
        private System.Drawing.Image _image;

		public Print()
		{
			_printDlgSettings = new System.Windows.Forms.PrintDialog();
		}

        public void PrintImage(Image image)
        {
            _doc = new PrintDocument();
            _doc.PrintPage += new PrintPageEventHandler(doc_PrintImage);

            _image = image;

            // A square image stays in portrait.
            if (image.Width > image.Height)
                _doc.DefaultPageSettings.Landscape = true;

            _printDlgSettings.Document = _doc;

            if (_printDlgSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _doc.Print();
            }
        }

        private void doc_PrintImage(object sender, PrintPageEventArgs e)
        {
            Image img = _image;

            Rectangle rectDest;
            Size sizeDest;

            int w, h;

            // Each side is clamped separately to the margin bounds, so the aspect ratio is not
            // kept. Example: a 2000x500 image on 800x1000 margins is drawn at 800x500.
            if (img.Size.Width > e.MarginBounds.Width)
                w = e.MarginBounds.Width;
            else
                w = _image.Size.Width;

            if (img.Size.Height > e.MarginBounds.Height)
                h = e.MarginBounds.Height;
            else
                h = _image.Size.Height;

            sizeDest = new Size(w, h);
            // The image is drawn starting at (0,0), not at the corner of MarginBounds.
            rectDest = new Rectangle(Point.Empty, sizeDest);

            if (w != img.Size.Width || h != img.Size.Height)
            {
                if (e.PageSettings.Landscape)
                    img = img.GetThumbnailImage(h, w, null, System.IntPtr.Zero);
                else
                    img = img.GetThumbnailImage(w, h, null, System.IntPtr.Zero);
            }

            e.Graphics.DrawImage(img, rectDest);
        }
	}
}
