/*
 * Sends either one image or a sequence of page renderers to a printer, either through the standard
 * print dialog or through a maximized print preview first. Each public entry point sets the shared
 * fields (_preview, _pages, _currentpage and the dialog for its mode) and then calls PrintImage.
 * PrintImage checks for printers, builds a fresh PrintDocument, attaches the image or renderer
 * page handler depending on whether _pages is set, and prints only if the dialog returns OK. Both
 * page handlers put an optional shop header, read from application preferences, at the top of the
 * page and draw the content below it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using TALTANOR.PrintService.Interface;
using TALTANOR.Common;
using static TALTANOR.Common.ApplicationPreferences;

namespace TALTANOR.PrintService
{
    /// <summary>
    /// TALTANOR PrintService
    /// </summary>
    public class PrintService : IPrintService
    {
        /// <summary>
        /// Document of the latest job; OnPrintPageRenderer reads its PrintController to tell a
        /// preview pass from real printing.
        /// </summary>
        private PrintDocument _doc;
        /// <summary>
        /// Chooses which dialog PrintImage shows; every public entry point sets it before calling
        /// PrintImage.
        /// </summary>
        private bool _preview;
        private PrintDialog _printDlgSettings;
        private PrintPreviewDialog _printpreviewDlgSettings;
        /// <summary>
        /// A null array makes PrintImage take the image path; a non-null array selects the renderer
        /// path, with _currentpage as the index of the next page to draw.
        /// </summary>
        IPageRenderer[] _pages;
        int _currentpage;
        /// <summary>
        /// Image handed to PrintImage and read by doc_PrintImage on each PrintPage event.
        /// </summary>
        Image _image;
        /// <summary>
        /// Used both to measure and to draw the header and the page-number text.
        /// </summary>
        Font _courierFont = new Font("Courier New", 10);

        #region Constructors
        /// <summary>
        /// This is the Constructor for the TALTANOR PrintServices.
        /// </summary>
        public PrintService()
        {
        }
        #endregion

        #region Properties
        #endregion

        #region Methods

        /// <summary>
        /// An unreadable file fails here in the Bitmap constructor, before PrintImage and its error
        /// handling run.
        /// </summary>
        public void PrintBmp(string fullFileName)
        {
            Bitmap image = new Bitmap(fullFileName);
            PrintBmp(image);
        }

        public void PrintBmp(Bitmap bitmap)
        {
            _preview = false;
            // Clearing _pages is what sends PrintImage down the image path.
            _pages = null;

            _printDlgSettings = new PrintDialog();

            PrintImage(bitmap);
        }

        public void PrintPreviewBmp(string fullFileName)
        {
            Bitmap image = new Bitmap(fullFileName);
            PrintPreviewBmp(image);
        }

        public void PrintPreviewBmp(Bitmap bitmap)
        {
            _preview = true;
            _pages = null;

            _printpreviewDlgSettings = new PrintPreviewDialog();

            _printpreviewDlgSettings.WindowState = FormWindowState.Maximized;
            PrintImage(bitmap);
        }

        /// <summary>
        /// This method prints the pages provided to the selected printer.
        /// </summary>
        public void PrintPageRenderer(IPageRenderer[] pages)
        {
            // An empty array returns without showing any dialog or message.
            if (pages.Length != 0)
            {
                _pages = pages;
                _currentpage = 0;
                _preview = false;

                _printDlgSettings = new PrintDialog();

                // No image is passed because the renderer path never reads it.
                PrintImage(null);
            }
        }

        public void PrintPreviewPageRenderer(IPageRenderer[] pages)
        {
            if (pages.Length != 0)
            {
                _pages = pages;
                _currentpage = 0;
                _preview = true;

                _printpreviewDlgSettings = new PrintPreviewDialog();

                _printpreviewDlgSettings.WindowState = FormWindowState.Maximized;
                PrintImage(null);
            }
        }

        /// <summary>
        /// Shared by all entry points; it relies on _pages, _preview and the matching dialog field
        /// having been set by the caller.
        /// </summary>
        private void PrintImage(Image image)
        {
            // First check for installed printers.
            try
            {
                // With no printers installed, a warning is shown and no dialog opens; a failure
                // while querying printers also ends here with a different message.
                if (PrinterSettings.InstalledPrinters.Count == 0)
                {
                    MessageBox.Show(CommonStrings.Text_NoPrinters_Installed, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Logger.WriteLine("There are no installed printers on the machine.");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(CommonStrings.Text_InstalledPrinterError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.WriteLine("There was an issue attempting to determine installed printers " + ex.Message);
                return;
            }


            try
            {
                // A new document per call means handlers attached for earlier jobs are not carried
                // over.
                _doc = new PrintDocument();
                if (_pages != null)
                {
                    _doc.PrintPage += new PrintPageEventHandler(OnPrintPageRenderer);
                }
                else
                {
                    _doc.PrintPage += new PrintPageEventHandler(doc_PrintImage);

                    _image = image;

                    // For example, a 1200 by 800 image prints landscape, while a square one stays
                    // portrait.
                    if (image.Width > image.Height)
                    {
                        _doc.DefaultPageSettings.Landscape = true;
                    }
                }

                // Resetting the page index at the start of each print pass lets printing after a
                // preview start again from the first page.
                _doc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(doc_BeginPrint);

                if (_preview)
                {
                    _printpreviewDlgSettings.Document = _doc;


                    if (_printpreviewDlgSettings.ShowDialog() == DialogResult.OK)
                    {
                        _doc.Print();
                    }
                }
                else
                {
                    _printDlgSettings.Document = _doc;

                    if (_printDlgSettings.ShowDialog() == DialogResult.OK)
                    {
                        _doc.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while building the document, showing the dialog or printing ends
                // in this warning and a log line.
                MessageBox.Show(CommonStrings.Text_PrintingException, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.WriteLine("An exception occurred when attempting to connect to a default printer " + ex.Message);
           }
        }

        /// <summary>
        /// Each dimension is clipped to the margin bounds on its own: a 2000 by 500 image with 650
        /// by 900 margins becomes 650 by 500. The image is drawn at the left edge, below the
        /// header.
        /// </summary>
        void doc_PrintImage(object sender, PrintPageEventArgs e)
        {
            Image img = _image;

            Rectangle rect;
            Size size;

            // Get the size of the image clipped if larger than the printing area.
            int width;

            if (img.Size.Width > e.MarginBounds.Width)
            {
                width = e.MarginBounds.Width;
            }
            else
            {
                width = _image.Size.Width;
            }

            int height;

            if (img.Size.Height > e.MarginBounds.Height)
            {
                height = e.MarginBounds.Height;
            }
            else
            {
                height = _image.Size.Height;
            }

            size = new Size(width, height);

            // Add shop header and find the line's height
            int headerHeight = 0;
            string headerString = buildShopHeader();

            if (headerString.Length != 0)
            {
                // The header height is the header text height plus one extra line, rounded to a
                // whole number, giving a gap before the image.
                headerHeight = Convert.ToInt16(e.Graphics.MeasureString(headerString, _courierFont).Height);
                headerHeight += Convert.ToInt16((e.Graphics.MeasureString(Environment.NewLine, _courierFont).Height)); 
            }

            rect = new Rectangle(new Point(0, headerHeight), size);

            // A scaled thumbnail is made only when clipping changed a dimension; otherwise the
            // original image is drawn.
            if ((width != img.Size.Width) || (height != img.Size.Height))
            {
                if (e.PageSettings.Landscape)
                {
                    img = img.GetThumbnailImage(height, width, null, IntPtr.Zero);
                }
                else
                {
                    img = img.GetThumbnailImage(width, height, null, IntPtr.Zero);
                }
            }

            // print the shop header
            if (headerString.Length != 0)
            {
                e.Graphics.DrawString(headerString, _courierFont, Brushes.Black, 0, 0);
            }

            //Render. This must be last.

            e.Graphics.DrawImage(img, rect);
        }

        /// <summary>
        /// Runs once per page; HasMorePages tells the print system to call again for the next page
        /// in _pages.
        /// </summary>
        void OnPrintPageRenderer(object sender, PrintPageEventArgs e)
        {
            // Start by rendering the header
            string headerString = buildShopHeader();

            // Add the shop header
            int headerHeight;

            if (headerString.Length != 0)
            {
                headerHeight = Convert.ToInt16(e.Graphics.MeasureString(headerString, _courierFont).Height);
                headerHeight += Convert.ToInt16((e.Graphics.MeasureString(Environment.NewLine, _courierFont).Height));

                // When a header exists, the page number is written on the same line, starting at
                // the margin width.
                e.Graphics.DrawString(headerString, _courierFont, Brushes.Black, 0, 0);
                
                //Page numbers start at one, so that's why the currentpage + 1
                e.Graphics.DrawString(String.Format("Page {0} of {1}", _currentpage + 1, _pages.Length), _courierFont, Brushes.Black, e.MarginBounds.Width, 0);
            } else
            {
                headerHeight = 0;
            }

            int width;

            width = e.PageBounds.Width;

            // For example, a page 1100 high with a 30-high header gives the renderer a 1070-high
            // area starting at y 30, across the full page width.
            Size newSize = new Size(width, (e.PageBounds.Height - headerHeight));

            Rectangle rc = new Rectangle(new Point(0, headerHeight), newSize);

            _pages[_currentpage].Draw(e.Graphics, rc);

            // After the last page of a real print the state is cleared; during preview it is kept
            // so that printing from the preview can run the same pages again.
            if (_currentpage == _pages.Length - 1)
            {
                e.HasMorePages = false;
                if (!_doc.PrintController.IsPreview)
                {
                    _currentpage = 0;
                    _pages = null;
                }
            }
            else
            {
                e.HasMorePages = true;
                // Advancing here is the only place the index moves between pages.
                _currentpage++;
            }
        }

        void doc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Runs at the start of every print or preview pass, so each pass starts at page one.
            _currentpage = 0;
        }

        private string buildShopHeader()
        {
            // Build the shop header
            string shopHeaderString = "";

            // Preferences are reloaded on every call, so each page uses the current setting; the
            // result is empty when PrintShopHeader is off.
            Preferences.LoadApplicationPreferences();

            if (Preferences.PrintShopHeader)
            {
                shopHeaderString = Preferences.getShopHeader();
            }

            return shopHeaderString;
        }


        #endregion


    }
}
