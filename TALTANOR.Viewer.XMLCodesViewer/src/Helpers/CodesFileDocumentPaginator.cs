/*
 * Wraps another DocumentPaginator and stamps a header on every printed page: the page number at
 * the left, the vehicle text centered and, when a date is given, the date at the right. The
 * constructor also reshapes the FlowDocument into one full-width column with a fixed top padding.
 * GetPage takes each page from the wrapped paginator and draws the header over it. Page count,
 * size and source pass straight through to the wrapped paginator.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using TALTANORProperties = TALTANOR.Viewer.XMLCodesViewer.Properties;

namespace TALTANOR.Viewer.XMLCodesViewer.Helpers
{
    public class CodesFileDocumentPaginator : DocumentPaginator
    {
        private readonly DocumentPaginator _paginator;
        private readonly FlowDocument _documentToPaginate;
        private readonly Typeface _typeface = new Typeface(TALTANORProperties.Settings.Default.FontFamilyName);
        private readonly double _pagePaddingValue = TALTANORProperties.Settings.Default.PagePadding;
        private readonly double _headerFontSize = TALTANORProperties.Settings.Default.HeaderFontSize;
        private readonly string _dateText;
        private readonly string _vehicleText;
        private readonly double _printerWidth;
        private readonly double _printerHeight;

        /// <summary>
        /// Height comes before width in the parameter list. The FlowDocument is changed in place,
        /// so the caller's document keeps these settings.
        /// </summary>
        public CodesFileDocumentPaginator(DocumentPaginator paginator, FlowDocument documentToPaginate, string dateText, string vehicleText, double printerHeight, double printerWidth)
        {
            _paginator = paginator;
            _documentToPaginate = documentToPaginate;
            _dateText = dateText;
            _vehicleText = vehicleText;
            _printerHeight = printerHeight;
            _printerWidth = printerWidth;

            // Make some custom adjustments to the The FlowDocument itself so that it lines up with our specs for the page
            _documentToPaginate.PagePadding = new Thickness(0, 75, 0, _pagePaddingValue);
            _documentToPaginate.ColumnGap = 0;
            // With no gap and a column as wide as the page, text flows in one column. This uses
            // PageWidth as it stands when the paginator is built.
            _documentToPaginate.ColumnWidth = _documentToPaginate.PageWidth - _documentToPaginate.ColumnGap;
        }

        /// <summary>
        /// pageNumber is zero-based, so page 0 is labeled 1. The header visual is added after the
        /// page visual, so it draws on top.
        /// </summary>
        public override DocumentPage GetPage(int pageNumber)
        {
            DocumentPage dPage = _paginator.GetPage(pageNumber);
            ContainerVisual c = new ContainerVisual();
            c.Children.Add(dPage.Visual);

            // FormattedText needs the pixels-per-DIP of the page visual's display to lay out its
            // glyphs.
            double dpiScale = VisualTreeHelper.GetDpi(dPage.Visual).PixelsPerDip;

            DrawingVisual dv = new DrawingVisual();
            using (DrawingContext ctx = dv.RenderOpen())
            {
                FormattedText dateText = null;
                // Each header text may span at most the printer width minus padding on both sides;
                // width 816 and padding 40 allow 776.
                FormattedText pageNumberText = new FormattedText(
                    $"{Properties.Resources.Text_Page}: {pageNumber + 1}",
                        CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        _typeface,
                        _headerFontSize,
                        Brushes.Black,
                        dpiScale)
                {
                    MaxTextHeight = _printerHeight - _pagePaddingValue,
                    MaxTextWidth = _printerWidth - (_pagePaddingValue * 2)
                };

                FormattedText vehText = new FormattedText(
                    _vehicleText,
                        CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        _typeface,
                        _headerFontSize,
                        Brushes.Black,
                        dpiScale)
                {
                    MaxTextHeight = _printerHeight - _pagePaddingValue,
                    MaxTextWidth = _printerWidth - (_pagePaddingValue * 2)
                };

                if (!string.IsNullOrEmpty(_dateText))
                {
                    dateText = new FormattedText(
                        $"{Properties.Resources.Text_Date}: {_dateText}",
                            CultureInfo.CurrentCulture,
                            FlowDirection.LeftToRight,
                            _typeface,
                            _headerFontSize,
                            Brushes.Black,
                            dpiScale)
                    {
                        MaxTextHeight = _printerHeight - _pagePaddingValue,
                        MaxTextWidth = _printerWidth - (_pagePaddingValue * 2)
                    };
                }

                ctx.DrawText(pageNumberText, new Point(_pagePaddingValue, _pagePaddingValue));
                // Centered at x = (width - text width) / 2, so width 816 and text 200 wide start
                // at 308.
                ctx.DrawText(vehText, new Point((_printerWidth - vehText.Width) / 2, _pagePaddingValue));

                if (dateText != null)
                {
                    // Right-aligned so the text ends one padding from the right edge, e.g. 816 -
                    // 150 - 40 = 626.
                    ctx.DrawText(dateText, new Point(_printerWidth - dateText.Width - _pagePaddingValue, _pagePaddingValue));
                }
            }

            c.Children.Add(dv);
            return new DocumentPage(c);
        }

        /// <summary>
        /// The header adds no pages, so page count and its validity come from the wrapped
        /// paginator.
        /// </summary>
        public override bool IsPageCountValid
        {
            get { return _paginator.IsPageCountValid; }
        }

        public override int PageCount
        {
            get { return _paginator.PageCount; }
        }

        /// <summary>
        /// Setting PageSize resizes the wrapped paginator, but header positions still use the
        /// printer width and height given to the constructor.
        /// </summary>
        public override Size PageSize
        {
            get
            {
                return _paginator.PageSize;
            }
            set
            {
                _paginator.PageSize = value;
            }
        }

        public override IDocumentPaginatorSource Source
        {
            get { return _paginator.Source; }
        }
    }
}
