/*
 * Builds a WPF FlowDocument that shows one vehicle code-scan record, either for on-screen viewing
 * or for printing. CreateFlowDocument sets the page size and a default paragraph style.
 * ProcessDataItems then copies values out of VDocData into fields, LoadEmbeddedImages and
 * CreateDocumentWatermark load bitmaps from embedded resources, and CreateBody appends blocks in a
 * fixed order: shop header, title, vehicle info, user note, code-scan tables and readiness-monitor
 * tables. Every table comes from InitializeTable, which reserves row 0 for the header, so each row
 * builder is given the index of the row it has just added. The user note is a live TextBox inside
 * the document; its mouse handlers store the edited text in VDocData, pass it to WriteCodesFile
 * and record whether the note should appear on the printed copy.
 */
using TALTANOR.Viewer.XMLCodesViewer.Properties;
using System;
using System.Linq;
using System.Windows;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Text.RegularExpressions;

namespace TALTANOR.Viewer.XMLCodesViewer.Helpers
{
    /// <summary>
    /// Each instance holds one record's parsed data and its latest FlowDocument. Every call to
    /// CreateFlowDocument makes a new document, but the fields below keep their values between
    /// calls unless ProcessDataItems overwrites them.
    /// </summary>
    public class CodeScanFile_17_2 : CodeScanFile
    {
        #region Vars
        /// <summary>
        /// Comes from the display item named INFOBAR, compared ignoring case. It falls back to a
        /// resource title when empty, and the single-system branch of CreateCodeScanResultsSection
        /// may rewrite it again before it becomes that table's header.
        /// </summary>
        private string _infoBarTitle;

        /// <summary>
        /// CreateVehicleInformationSection strips newlines and hyphens from this field in place,
        /// and shows it only when exactly 17 characters remain.
        /// </summary>
        private string _vehicleVin;
        /// <summary>
        /// Value of the vehicle info item named SYSTEM, or empty. It is used only to choose the
        /// header of the single-system code table.
        /// </summary>
        private string _system;
        /// <summary>
        /// Items of DataItems[0]. Each becomes a name/value row in the vehicle info table.
        /// </summary>
        private Common.Item[] _vehicleInfoItems;
        /// <summary>
        /// Items of DataItems[1]. They are searched only for the TITLEBAR and INFOBAR entries.
        /// </summary>
        private Common.Item[] _displayInfoItems;
        /// <summary>
        /// Value of UserNote[0]. When it is null or empty, the note box shows placeholder resource
        /// text instead.
        /// </summary>
        private string _userNote;
        /// <summary>
        /// Multi-system results. When this is non-null, CreateCodeScanResultsSection uses it and
        /// ignores _codeScansSingleSystem.
        /// </summary>
        private Common.CodeScanSystems _codeScansSystems;
        /// <summary>
        /// Stays null when DataItems[2] carries no readiness monitors, and the readiness section is
        /// then skipped.
        /// </summary>
        private Common.ReadinessMonitors _readinessMonitors;
        /// <summary>
        /// Flat code list. It is rendered only when _codeScansSystems is null.
        /// </summary>
        private Common.Item[] _codeScansSingleSystem;

        /// <summary>
        /// Set on every CreateFlowDocument call. It decides whether the title bar/date header is
        /// built and whether the note section includes the print checkbox panel.
        /// </summary>
        private bool _isForPrinter;
        /// <summary>
        /// Changed only by the MouseLeave handler, from the checkbox state, and false until then.
        /// When building for the printer, the note section is included only if this is true.
        /// </summary>
        private bool _printUserNote;

        // 8.5" x 11" (at 96dpi)
        private const double _pageWidth = 816.0;
        /// <summary>
        /// 8.5 × 96 = 816 and 11 × 96 = 1056 device-independent units.
        /// </summary>
        private const double _pageHeight = 1056.0;

        /// <summary>
        /// These font settings are read once, when the instance is constructed, so later settings
        /// changes do not reach an existing instance.
        /// </summary>
        private readonly double _defaultFontSize = Settings.Default.DefaultFontSize;
        private readonly double _headerFontSize = Settings.Default.HeaderFontSize;
        private readonly FontFamily _font = new FontFamily(Settings.Default.FontFamilyName);
        private readonly Thickness _zeroThickness = new Thickness(0);
        private readonly Brush _vehicleInfoBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 127, 140, 153));
        private readonly Brush _documentTitleTextColor = new SolidColorBrush(Color.FromArgb(255, 0, 62, 99));
        private readonly Brush _sectionTitleTextColor = new SolidColorBrush(Color.FromArgb(255, 76, 114, 153));
        /// <summary>
        /// Full page padding on the sides and half of it on top. For example, a PagePadding of 40
        /// gives (40, 20, 40, 0).
        /// </summary>
        private readonly Thickness _headerPadding = new Thickness(Settings.Default.PagePadding, Settings.Default.PagePadding / 2, Settings.Default.PagePadding, 0);
        /// <summary>
        /// _bodyPadding1 adds 10 units above the block and is used for the title and user note
        /// blocks. _bodyPadding2 has no top gap and is used for shop header lines and for every
        /// table.
        /// </summary>
        private readonly Thickness _bodyPadding1 = new Thickness(Settings.Default.PagePadding, 10, Settings.Default.PagePadding, 0);
        private readonly Thickness _bodyPadding2 = new Thickness(Settings.Default.PagePadding, 0, Settings.Default.PagePadding, 0);
        private readonly double _documentTitleFontSize = 36;
        /// <summary>
        /// Used for the edge padding of vehicle info cells and for the gap below header and summary
        /// cells.
        /// </summary>
        private readonly double _tableCellPadding = 2;

        /// <summary>
        /// Filled by LoadEmbeddedImages. CreateTableRowWithIcon falls back to an empty cell when
        /// one of these is null.
        /// </summary>
        private BitmapImage _yellowCautionImage;
        private BitmapImage _greenCheckImage;
        private BitmapImage _greyCircleImage;
        /// <summary>
        /// Default group names for readiness monitors. CreateReadinessMonitorsSection may replace
        /// them with values taken from the data, and because they are fields, the replacements
        /// carry over to later builds of the same instance.
        /// </summary>
        private string _testsCompleteName = "tests complete";
        private string _testsNotCompleteName = "not complete";
        #endregion

        #region Constructors
        /// <summary>
        /// Initialise CodeScanFileContent_17-2 instance
        /// </summary>
        /// <param name="codesFile"></param>
        /// <param name="shopInfo"></param>
        /// <param name="vdocData"></param>
        public CodeScanFile_17_2(string codesFile, ShopInfo shopInfo, Common.VDoc vdocData)
        {
            // The constructor only stores its inputs; nothing is parsed until CreateFlowDocument
            // runs.
            CodesFile = codesFile;
            ShopInfo = shopInfo;
            VDocData = vdocData;
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Create the content for the flow document
        /// </summary>
        public override void CreateFlowDocument(bool isForPrinter)
        {
            // Stored so that CreateUserNoteSection and CreateHeader decisions can read it later in
            // the same build.
            _isForPrinter = isForPrinter;

            // A fresh document on each call means blocks from an earlier build are not carried
            // over.
            this.FlowDocument = new FlowDocument()
            {
                FontFamily = _font,
                FontSize = _defaultFontSize,
                FontWeight = FontWeights.Normal,
                FontStyle = FontStyles.Normal,
                PageWidth = _pageWidth,
                PageHeight = _pageHeight,
                // allow for the watermark
                PagePadding = new Thickness(0, 0, 0, Settings.Default.PagePadding) // at the bottom only
            };

            // An implicit style keyed by the Paragraph type zeroes the default paragraph margin
            // throughout the document. Stacked shop lines and table cell text then sit without
            // gaps unless a paragraph sets its own margin.
            Style myParagraphStyle = new Style(typeof(Paragraph));
            myParagraphStyle.Setters.Add(new Setter(Paragraph.MarginProperty, _zeroThickness));
            this.FlowDocument.Resources.Add(typeof(Paragraph), myParagraphStyle);

            // The order matters. ProcessDataItems fills the fields the body builders read, and
            // LoadEmbeddedImages must finish before CreateBody, because icon rows read the image
            // fields.
            ProcessDataItems();
            LoadEmbeddedImages();
            CreateDocumentWatermark();

            // The printed copy omits the title bar and date row.
            if (!_isForPrinter)
            {
                CreateHeader();
            }

            CreateBody();
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Read in the various codes and vehicle data items from the Flat Rate XML file
        /// </summary>
        private void ProcessDataItems()
        {
            // When VDocData is null, nothing is read and every field keeps its current value.
            if (VDocData != null)
            {
                // check we use date or timestamp
                if (ShopInfo.UseTimestamp)
                {
                    // In timestamp mode the date text is kept exactly as stored.
                    DateCreated = VDocData.DateCreated;
                }
                else
                {
                    // Otherwise only the first run of digits/digits/digits is kept, which drops
                    // any time part after it. When there is no such run, the group value is an
                    // empty string.
                    DateCreated = Regex.Match(VDocData.DateCreated, @"([\d]+\/[\d]+\/[\d]+)").Groups[1].Value;
                }

                // Get vehicle ident
                _vehicleVin = VDocData.VehicleIdentificationNumber;

                // Get vehicle infobar items && get system info bar text - this will pickup SureTrack
                _vehicleInfoItems = VDocData.VDocSection.DataItems[0].Item;
                // DataItems is read by fixed position: [0] vehicle info, [1] display info, [2]
                // scan results. An array shorter than three throws IndexOutOfRangeException here
                // or below.
                _displayInfoItems = VDocData.VDocSection.DataItems[1].Item;
                // Assumes UserNote holds at least one entry.
                _userNote = VDocData.UserNote[0].Value;

                // don't assume the codesScanSystems is a TALTANOR, it could also be SureTrack
                if (VDocData.VDocSection.DataItems[2].CodeScanSystems != null)
                {
                    // Each part is copied only when present. A missing part leaves the field at
                    // whatever value it already had.
                    _codeScansSystems = VDocData.VDocSection.DataItems[2].CodeScanSystems;
                }
                if (VDocData.VDocSection.DataItems[2].ReadinessMonitors != null)
                {
                    _readinessMonitors = VDocData.VDocSection.DataItems[2].ReadinessMonitors;
                }

                // The name is upper-cased before comparing, so matching ignores case.
                // SingleOrDefault throws InvalidOperationException when two items share the name,
                // and returns null when none does, which leads to the empty-string branch.
                if (_displayInfoItems.Where(x => x.name.ToUpper().Equals("TITLEBAR")).SingleOrDefault() != null)
                {
                    TitlebarTitle = _displayInfoItems.Where(x => x.name.ToUpper().Equals("TITLEBAR")).SingleOrDefault().value;
                }
                else
                {
                    TitlebarTitle = string.Empty;
                }

                if (_displayInfoItems.Where(x => x.name.ToUpper().Equals("INFOBAR")).SingleOrDefault() != null)
                {
                    _infoBarTitle = _displayInfoItems.Where(x => x.name.ToUpper().Equals("INFOBAR")).SingleOrDefault().value;
                }
                else
                {
                    _infoBarTitle = string.Empty;
                }

                // Same single-match lookup as above, for the SYSTEM entry among the vehicle info
                // items.
                if (_vehicleInfoItems.Where(x => x.name.ToUpper().Equals("SYSTEM")).SingleOrDefault() != null)
                {
                    _system = _vehicleInfoItems.Where(x => x.name.ToUpper().Equals("SYSTEM")).SingleOrDefault().value;
                }
                else
                {
                    _system = string.Empty;
                }

                // The flat item list of DataItems[2], used when there are no multi-system results.
                if (VDocData.VDocSection.DataItems[2].Item != null)
                {
                    _codeScansSingleSystem = VDocData.VDocSection.DataItems[2].Item;
                }

                // This runs after the lookups, so both a missing INFOBAR entry and an empty one
                // end up with the resource title.
                if (string.IsNullOrEmpty(_infoBarTitle))
                {
                    _infoBarTitle = Resources.Text_MainWindow_SectionTitle_VehicleCodes;
                }
            }
        }

        private void LoadEmbeddedImages()
        {
            // Resource names combine the assembly's namespace, the Images folder and the file
            // name. GetManifestResourceStream returns null when no resource has that name.
            var a = Assembly.GetExecutingAssembly();

            _yellowCautionImage = new BitmapImage();
            // StreamSource is assigned between BeginInit and EndInit, so the image is initialized
            // from the stream when EndInit is called.
            _yellowCautionImage.BeginInit();
            _yellowCautionImage.StreamSource = a.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.alert_24x24.png");
            _yellowCautionImage.EndInit();

            _greenCheckImage = new BitmapImage();
            _greenCheckImage.BeginInit();
            _greenCheckImage.StreamSource = a.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.check_24x24.png");
            _greenCheckImage.EndInit();

            _greyCircleImage = new BitmapImage();
            _greyCircleImage.BeginInit();
            _greyCircleImage.StreamSource = a.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.off_24x24.png");
            _greyCircleImage.EndInit();
        }

        /// <summary>
        /// Add a watermark at the bottom right corner of the document
        /// </summary>
        private void CreateDocumentWatermark()
        {
            // The watermark is reloaded from the assembly on every build.
            var a = Assembly.GetExecutingAssembly();

            BitmapImage watermark = new BitmapImage();
            watermark.BeginInit();
            watermark.StreamSource = a.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.streetLines_500x175.png");
            watermark.EndInit();

            // Stretch.None draws the bitmap at its natural size, anchored to the bottom-right of
            // the document background. The bottom page padding set in CreateFlowDocument keeps
            // text clear of that strip.
            var b = new ImageBrush();
            b.ImageSource = watermark;
            b.AlignmentY = System.Windows.Media.AlignmentY.Bottom;
            b.AlignmentX = System.Windows.Media.AlignmentX.Right;
            b.Stretch = Stretch.None;
            FlowDocument.Background = b;
        }

        private void CreateHeader()
        {
            // 3 columns - leftside is empty, center is the title bar title, rightside is the date of the codescan
            var columnWidths = new GridLength[]
            {
                GridLength.Auto,
                GridLength.Auto,
                GridLength.Auto
            };
            // No header text is passed, so InitializeTable leaves row 0 as an empty row.
            var t = InitializeTable(3, columnWidths);
            t.Padding = _headerPadding;
            // The whole header table uses the header font size from settings rather than the
            // document default.
            t.FontSize = _headerFontSize;

            // add a new row to the table
            t.RowGroups[0].Rows.Add(new TableRow());
            // Rows[0] is the empty row InitializeTable created, so the three cells are placed
            // there, and the row added just above stays empty beneath it.
            TableRow row = t.RowGroups[0].Rows[0];

            // 1st column
            row.Cells.Add(new TableCell());

            // 2nd column
            row.Cells.Add(new TableCell(new Paragraph(new Run(TitlebarTitle))
            {
                TextAlignment = TextAlignment.Center
            })
            {
                // Alignment is set on both the paragraph and the cell.
                TextAlignment = TextAlignment.Center
            });

            // 3rd column
            row.Cells.Add(new TableCell(new Paragraph(new Run(String.Format("{0}: {1}", Resources.Text_Date, DateCreated)))
            {
                // The date uses the value ProcessDataItems stored, either full or trimmed to the
                // date part.
                TextAlignment = TextAlignment.Right
            })
            {
                TextAlignment = TextAlignment.Right
            });

            // Because this is appended before CreateBody runs, the header is the first block on
            // screen.
            FlowDocument.Blocks.Add(t);
        }

        private void CreateBody()
        {
            // The order of these calls is the order of the blocks in the document.
            CreateShopHeader();
            CreateDocumentTitle();
            CreateVehicleInformationSection();
            CreateUserNoteSection();
            CreateCodeScanResultsSection();
            CreateReadinessMonitorsSection();
        }

        private void CreateShopHeader()
        {
            // Only runs when PrintShopHeader is set. Each non-empty field becomes its own
            // paragraph, and only the shop name is bold.
            if (ShopInfo.PrintShopHeader)
            {
                if (!string.IsNullOrEmpty(ShopInfo.ShopName))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopName, isBold: true));
                }

                if (!string.IsNullOrEmpty(ShopInfo.ShopAddress1))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopAddress1, isBold: false));
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopAddress2))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopAddress2, isBold: false));
                }
                // City, state and postal code share one line: "A, B C" when all three are present,
                // "A, B" without a code, and just "A" without a state. A state or code without a
                // city is not printed.
                if (!string.IsNullOrEmpty(ShopInfo.ShopCity))
                {
                    if (!string.IsNullOrEmpty(ShopInfo.ShopStateProvince))
                    {
                        if (!string.IsNullOrEmpty(ShopInfo.ShopZipPostalCode))
                        {
                            FlowDocument.Blocks.Add(CreateShopHeaderParagraph(String.Format("{0}, {1} {2}", ShopInfo.ShopCity, ShopInfo.ShopStateProvince, ShopInfo.ShopZipPostalCode), isBold: false));
                        }
                        else
                        {
                            FlowDocument.Blocks.Add(CreateShopHeaderParagraph(String.Format("{0}, {1}", ShopInfo.ShopCity, ShopInfo.ShopStateProvince), isBold: false));
                        }
                    }
                    else
                    {
                        FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopCity, isBold: false));
                    }
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopPhone1))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopPhone1, isBold: false));
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopPhone2))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopPhone2, isBold: false));
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopMessage1))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopMessage1, isBold: false));
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopMessage2))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopMessage2, isBold: false));
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopMessage3))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopMessage3, isBold: false));
                }
            }
        }

        private Paragraph CreateShopHeaderParagraph(string text, bool isBold)
        {
            // Margin is set explicitly as well as by the document style, and the side padding
            // matches the tables below.
            var p = new Paragraph()
            {
                Margin = _zeroThickness,
                Padding = _bodyPadding2
            };

            if (isBold)
                p.Inlines.Add(new Bold(new Run(text)));
            else
                p.Inlines.Add(new Run(text));

            return p;
        }

        private void CreateDocumentTitle()
        {
            // Large bold title using the resource text, with _bodyPadding1 giving a 10-unit gap
            // above it.
            var p = new Paragraph()
            {
                FontSize = _documentTitleFontSize,
                Padding = _bodyPadding1,
                Foreground = _documentTitleTextColor
            };

            string text = Resources.Text_Title;
            p.Inlines.Add(new Bold(new Run(text)));

            FlowDocument.Blocks.Add(p);
        }

        private void CreateVehicleInformationSection()
        {
            // Holds the index of the last row added. It starts at 0, the header row, and is
            // incremented before each Add, so Rows[rowNumber] is always the new row.
            int rowNumber = 0;
            var columnWidths = new GridLength[]
            {
                // fixed 150 pixels
                CommonUtilities.ColumnWidthConverter(150),

                // auto
                GridLength.Auto
            };
            // InitializeTable upper-cases this section title and spans it across both columns.
            Table table = InitializeTable(2, columnWidths, Resources.Text_MainWindow_SectionTitle_VehicleInfo);

            // VIN never comes in the "Info Items"!
            if (!string.IsNullOrEmpty(_vehicleVin))
            {
                // Newlines and hyphens are removed before the length test, so a hyphenated VIN
                // still passes if 17 characters remain. The cleaned value is written back to the
                // field.
                _vehicleVin = _vehicleVin.Replace(Environment.NewLine, string.Empty);
                _vehicleVin = _vehicleVin.Replace("-", string.Empty);

                var vinLength = _vehicleVin.Length;
                // A VIN of any other length is left out of the table.
                if (vinLength.Equals(17))
                {
                    rowNumber++;

                    table.RowGroups[0].Rows.Add(new TableRow());
                    TableRow row = table.RowGroups[0].Rows[rowNumber];
                    row.Cells.Add(CreateVehicleInformationCell("VIN", isBold: false));
                    row.Cells.Add(CreateVehicleInformationCell(_vehicleVin, isBold: false) );
                }
            }

            foreach (var item in _vehicleInfoItems)
            {
                // Items named "ben", in any letter case, are skipped. An item with a null name
                // throws NullReferenceException at ToLower.
                if (!item.name.ToLower().Equals("ben"))
                {
                    rowNumber++;

                    table.RowGroups[0].Rows.Add(new TableRow());
                    TableRow row = table.RowGroups[0].Rows[rowNumber];
                    row.Cells.Add(CreateVehicleInformationCell(item.name, isBold: false));
                    row.Cells.Add(CreateVehicleInformationCell(item.value, isBold: false));
                }
            }

            // Padding is applied after all rows exist, because it depends on which row ends up
            // first and which last.
            table = CreateVehicleInformationCellPadding(table);

            FlowDocument.Blocks.Add(table);
        }

        private TableCell CreateVehicleInformationCell(string text, bool isBold)
        {
            var p = new Paragraph()
            {
                Margin = _zeroThickness
            };
            var c = new TableCell()
            {
                Background = _vehicleInfoBackgroundColor,
                Foreground = Brushes.White,
                BorderThickness = _zeroThickness,
                BorderBrush = _vehicleInfoBackgroundColor
            };

            if (isBold)
                p.Inlines.Add(new Bold(new Run(text)));
            else
                p.Inlines.Add(new Run(text));

            c.Blocks.Add(p);
            return c;
        }

        /// <summary>
        /// Add some padding to this table
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private Table CreateVehicleInformationCellPadding(Table table)
        {
            if (table != null)
            {
                // The inner loops index Cells up to the column count, so every data row must have
                // one cell per column.
                int columns = table.Columns.Count;

                // start at 1 because the header is at index 0
                for (int i = 1; i < table.RowGroups[0].Rows.Count; ++i)
                {
                    // Example with rows 0..3: row 1 gets left and top, row 2 left only, row 3 left
                    // and bottom. With a single data row the first branch wins, so that row gets
                    // no bottom padding.
                    TableRow row = table.RowGroups[0].Rows[i];

                    // 1st = left & top
                    if (i.Equals(1))
                    {
                        // Thickness arguments are left, top, right, bottom.
                        for (int c = 0; c < columns; ++c)
                            row.Cells[c].Padding = new Thickness(_tableCellPadding, _tableCellPadding, 0, 0);
                    }
                    // last = left & bottom
                    else if (i.Equals(table.RowGroups[0].Rows.Count - 1))
                    {
                        for (int c = 0; c < columns; ++c)
                            row.Cells[c].Padding = new Thickness(_tableCellPadding, 0, 0, _tableCellPadding);
                    }
                    // middle = left only
                    else
                    {
                        for (int c = 0; c < columns; ++c)
                            row.Cells[c].Padding = new Thickness(_tableCellPadding, 0, 0, 0);
                    }
                }
            }
            return table;
        }

        private void CreateCodeScanResultsSection()
        {
            // multi-systems (CodeScanResults_17-2.xml) for TechAuth and Sure-Scans
            if (_codeScansSystems != null)
            {
                // Summary table: an icon column and a text column, with one row per system.
                int numberOfColumns = 2;
                var columnWidths = new GridLength[]
                {
                    // fixed 25 pixels
                    CommonUtilities.ColumnWidthConverter(25),

                    // auto
                    GridLength.Auto
                };
                Table table = InitializeTable(numberOfColumns, columnWidths, Resources.Text_CodeScanResults);

                // The system count is taken as a string straight from the data and displayed as
                // is.
                string totalFound = _codeScansSystems.value;
                int rowNumber = 1; // start at 1 because the header is at index 0

                // Row 1 holds the bold count line spanning both columns; system rows start at
                // index 2.
                CreateSectionSummaryHeader(ref table, rowNumber, numberOfColumns, String.Format("{0}: {1}", Resources.Text_SystemsAnalyzed, totalFound));
                
                if (_codeScansSystems.System != null)
                {
                    foreach (var system in _codeScansSystems.System)
                    {
                        // A system with at least one item gets the caution icon and any other
                        // system gets the check icon. The text reads "name - Codes: value". The
                        // pre-increment keeps rowNumber equal to the index of the row each call
                        // adds.
                        if (system.Item != null && system.Item.Length > 0)
                            CreateYellowCautionTableRow(ref table, ++rowNumber, String.Format("{0} - {1}: {2}", system.name, Resources.Text_Codes, system.value));
                        else
                            CreateGreenCheckmarkTableRow(ref table, ++rowNumber, String.Format("{0} - {1}: {2}", system.name, Resources.Text_Codes, system.value));
                    }
                }
                
                // don't miss this...
                FlowDocument.Blocks.Add(table);

                // now the actual data
                if (_codeScansSystems.System != null)
                {
                    // Second pass over the same systems: each system with items gets its own
                    // four-column detail table after the summary, and systems without items get
                    // none.
                    foreach (var system in _codeScansSystems.System)
                    {
                        if (system.Item != null && system.Item.Length > 0)
                        {
                            // OBD2/J1939CAT_17-2.xml
                            numberOfColumns = 4;
                            // Columns: spacer, code, a divider column holding "|", and
                            // description.
                            columnWidths = new GridLength[]
                            {
                                // spacer
                                // fixed 10 pixels
                                CommonUtilities.ColumnWidthConverter(10),

                                // status/DTC column width
                                CalculateCodeColumnLength(system.Item),               

                                // spacer
                                // fixed 20 pixels
                                CommonUtilities.ColumnWidthConverter(20),

                                // description column width
                                GridLength.Auto
                            };
                            // No header text here, so row 0 stays empty and the system name goes
                            // into row 1 as a bold summary.
                            table = InitializeTable(numberOfColumns, columnWidths);

                            rowNumber = 1; // start at 1 because the header is at index 0
                            CreateSectionSummaryHeader(ref table, rowNumber, numberOfColumns, system.name);
                            foreach (var item in system.Item)
                            {
                                CreateCodeTableRow(ref table, ++rowNumber, item.name, item.value);
                            }

                            FlowDocument.Blocks.Add(table);
                        }
                    }
                }
            }
            // single system (CodeScanResults_17-5.xml)
            else if (_codeScansSingleSystem != null)
            {
                // Header choice: with no SYSTEM value, the code-scan results title is used. With a
                // SYSTEM value and an info bar title containing the checked text (ignoring case),
                // "<system> Codes" is used. Otherwise the title is left unchanged.
                if (string.IsNullOrEmpty(_system))
                {
                    _infoBarTitle = Resources.Text_CodeScanResults;
                }
                else
                {
                    if (_infoBarTitle.ToLower().Contains("suretrack"))
                    {
                        _infoBarTitle = String.Format("{0} Codes", _system);
                    }
                }
                
                int numberOfColumns = 4;
                var columnWidths = new GridLength[]
                {
                    // spacer
                    // fixed 10 pixels
                    CommonUtilities.ColumnWidthConverter(10),

                    // status/DTC column width
                    CalculateCodeColumnLength(_codeScansSingleSystem),

                    // spacer
                    // fixed 20 pixels
                    CommonUtilities.ColumnWidthConverter(20),

                    // description column width
                    // auto column width
                    GridLength.Auto
                };
                // The header is built from the freshly chosen _infoBarTitle.
                Table table = InitializeTable(numberOfColumns, columnWidths, _infoBarTitle);

                // There is no summary row in this table, so it starts from the header index and
                // the first code lands at index 1.
                int rowNumber = 0;
                foreach (var item in _codeScansSingleSystem)
                {
                    CreateCodeTableRow(ref table, ++rowNumber, item.name, item.value);
                }

                FlowDocument.Blocks.Add(table);
            }
        }

        /// <summary>
        /// Estimates the code column width from the longest item name at 9 units per character; a
        /// 5-character name gives 45. An empty array makes FirstOrDefault return null, and the
        /// .name access then throws.
        /// </summary>
        private GridLength CalculateCodeColumnLength(Common.Item[] codeScanItems)
        {
            // number of characters, times 9 pixels
            return CommonUtilities.ColumnWidthConverter(System.Convert.ToDouble(codeScanItems.OrderByDescending(x => x.name.Length).FirstOrDefault().name.Length) * 9);
        }

        private void CreateReadinessMonitorsSection()
        {
            // Assumes Item is non-null whenever the monitors object exists.
            if (_readinessMonitors != null && _readinessMonitors.Item.Length > 0)
            {
                // don't assume the values will be 'Tests Complete' or 'Not Complete'
                var uniqueMonitors = _readinessMonitors.Item
                    .GroupBy(x => x.value)
                    .Select(x => x.First().value)
                    .ToList();

                // GroupBy keeps the order of first appearance. If the first distinct value equals
                // "not complete" (ignoring case), it names the not-complete group; otherwise it
                // names the complete group. Example: values "Complete" then "Incomplete" give
                // _testsCompleteName "Complete" and _testsNotCompleteName "Incomplete".
                if (uniqueMonitors.Count >= 1)
                {
                    if (uniqueMonitors[0].ToLower().Equals("not complete"))
                    {
                        _testsNotCompleteName = uniqueMonitors[0];
                    }
                    else
                    {
                        _testsCompleteName = uniqueMonitors[0];
                    }
                }
                // A second distinct value becomes the name of the other group. Items whose value
                // matches neither name appear in neither table.
                if (uniqueMonitors.Count > 1)
                {
                    if (uniqueMonitors[0].ToLower().Equals("not complete"))
                    {
                        _testsCompleteName = uniqueMonitors[1];
                    }
                    else
                    {
                        _testsNotCompleteName = uniqueMonitors[1];
                    }
                }

                // These matches are exact and case-sensitive, against the names chosen above.
                bool hasComplete = _readinessMonitors.Item.Where(x => x.value.Equals(_testsCompleteName)).Any();
                bool hasNotComplete = _readinessMonitors.Item.Where(x => x.value.Equals(_testsNotCompleteName)).Any();

                bool bHasBothSections = false;
                // bHasBothSections becomes true only when exactly one group has items and that
                // group still carries its default name (ignoring case). Example: all values are
                // "Tests Complete", so only hasComplete is true, the name matches, and the 25-unit
                // icon column is kept.
                if (hasComplete ^ hasNotComplete)
                {
                    if (hasComplete)
                    {
                        if (_testsCompleteName.ToLower().Equals("tests complete"))
                        {
                            bHasBothSections = true;
                        }
                    }
                    else if (hasNotComplete)
                    {
                        if (_testsNotCompleteName.ToLower().Equals("not complete"))
                        {
                            bHasBothSections = true;
                        }
                    }
                }
                
                Table table1 = null;
                Table table2 = null;

                // hasComplete are first in the list
                int numberOfColumns = 2;
                GridLength[] columnWidths;
                // When only one group exists under a non-default name, the icon column is given
                // width 0; in every other case it is 25.
                if (hasComplete ^ hasNotComplete && !bHasBothSections)
                {
                    columnWidths = new GridLength[]
                    {
                        // spacer
                        // fixed 0 pixels
                        CommonUtilities.ColumnWidthConverter(0),

                        // auto
                        GridLength.Auto
                    };
                }
                else
                {
                    columnWidths = new GridLength[]
                    {
                        // spacer
                        // fixed 25 pixels
                        CommonUtilities.ColumnWidthConverter(25),

                        // auto
                        GridLength.Auto
                    };
                }
                // table1 always carries the section header, which is the readiness monitors name.
                table1 = InitializeTable(numberOfColumns, columnWidths, _readinessMonitors.name);

                // The complete group fills table1 from row 1. table2 is then created fresh,
                // without a header, for the not-complete group.
                if (hasComplete)
                {
                    int rowNumber = 1; // start at 1 because the header is at index 0
                    CreateSectionSummaryHeader(ref table1, rowNumber, numberOfColumns, _testsCompleteName);
                    foreach (var item in _readinessMonitors.Item.Where(x => x.value.Equals(_testsCompleteName)))
                    {
                        CreateGreenCheckmarkTableRow(ref table1, ++rowNumber, item.name);
                    }

                    FlowDocument.Blocks.Add(table1);

                    numberOfColumns = 2;
                    if (hasComplete ^ hasNotComplete && !bHasBothSections)
                    {
                        columnWidths = new GridLength[]
                        {
                            // spacer
                            // fixed 0 pixels
                            CommonUtilities.ColumnWidthConverter(0),

                            // auto
                            GridLength.Auto
                        };
                    }
                    else
                    {
                        columnWidths = new GridLength[]
                        {
                            // spacer
                            // fixed 25 pixels
                            CommonUtilities.ColumnWidthConverter(25),

                            // auto
                            GridLength.Auto
                        };
                    }
                    table2 = InitializeTable(numberOfColumns, columnWidths);
                }
                else
                {
                    // With no complete group, the not-complete rows go into table1 under its
                    // header, so the section title still appears.
                    table2 = table1;
                }
                
                if (hasNotComplete)
                {
                    // Row 1 again: table2 is either new, or it is table1 with rows 1 and up still
                    // unused.
                    int rowNumber = 1; // start at 1 because the header is at index 0
                    CreateSectionSummaryHeader(ref table2, rowNumber, numberOfColumns, _testsNotCompleteName);
                    foreach (var item in _readinessMonitors.Item.Where(x => x.value.Equals(_testsNotCompleteName)))
                    {
                        CreateGreyCircleTableRow(ref table2, ++rowNumber, item.name);
                    }

                    FlowDocument.Blocks.Add(table2);
                }
            }
        }

        /// <summary>
        /// row must equal the current row count, so that Rows[row] is the row just added. The
        /// summary cell spans columnSpan columns.
        /// </summary>
        private void CreateSectionSummaryHeader(ref Table table, int row, int columnSpan, string text)
        {
            table.RowGroups[0].Rows.Add(new TableRow());
            TableRow row2 = table.RowGroups[0].Rows[row];

            TableCell summaryTotalCell = new TableCell(new Paragraph(new Bold(new Run(text))))
            {
                ColumnSpan = columnSpan,
                BorderThickness = _zeroThickness,
                Padding = new Thickness(0, 0, 0, _tableCellPadding)
            };
            row2.Cells.Add(summaryTotalCell);
        }

        private void CreateUserNoteSection()
        {
            // only show the section for the print document,
            // only if the user has chosen to add this to the document
            if ((_isForPrinter && _printUserNote) || !_isForPrinter)
            {
                // this is a UIElement item we are adding to the document for display
                StackPanel stack = new StackPanel();
                // Bring-into-view requests raised inside the panel are marked handled; see the
                // handler below.
                stack.RequestBringIntoView += new RequestBringIntoViewEventHandler(stackpanel1_RequestBringIntoView);

                // horizontal panel
                StackPanel hStack = new StackPanel()
                {
                    Visibility = Visibility.Hidden,
                    Orientation = Orientation.Horizontal
                };

                // the 'User Note" title
                Label label = new Label()
                {
                    Content = Resources.Text_UserNote,
                    FontFamily = _font,
                    FontSize = _defaultFontSize,
                    FontWeight = FontWeights.Bold,
                    Foreground = _sectionTitleTextColor
                };

                // add the a capture area for the user note
                TextBox textBox = new TextBox()
                {
                    MinLines = 1,
                    MaxLines = 10,
                    MaxLength = 960,
                    TextWrapping = TextWrapping.Wrap,
                    AcceptsReturn = true,
                    VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
                    SelectionStart = 0,
                    Background = Brushes.Transparent,
                    BorderBrush = Brushes.Transparent
                };
                // TextChanged trims trailing line breaks once the line count exceeds MaxLines.
                // PreviewMouseDown clears the placeholder text.
                textBox.TextChanged += textbox_TextChanged;
                textBox.PreviewMouseDown += textbox_PreviewMouseDown;

                // add default text
                if (string.IsNullOrEmpty(_userNote))
                {
                    textBox.Text = Resources.Text_TypeUserNoteHere;
                }
                else
                {
                    textBox.Text = _userNote;
                }

                // add the label and text box to the stack
                stack.Children.Add(label);
                // The order of children matters: the mouse handlers read Children[1] as the
                // TextBox and Children[2] as the checkbox panel.
                stack.Children.Add(textBox);

                // add the horizontal panel that will contain the check box and its label
                //  Only need to show it when not printing
                CheckBox cBox = new CheckBox()
                {
                    Margin = new Thickness(0, 3, 0, 0)
                };
                // The checkbox starts unticked on every build, whatever _printUserNote currently
                // holds.
                hStack.Children.Add(cBox);

                Label printNoteLabel = new Label()
                {
                    Margin = new Thickness(3, 3, 0, 0),
                    Content = Resources.Text_AddUserNoteForPrinter
                };
                hStack.Children.Add(printNoteLabel);

                // don't show the 'Print' check box for the printer version
                if (!_isForPrinter)
                {
                    // The printed copy holds only the label and the text box.
                    stack.Children.Add(hStack);
                }

                // now create the package to use for display
                // we want to change the margins when we have the user note section
                BlockUIContainer package = new BlockUIContainer()
                {
                    Padding = _bodyPadding1
                };

                // when the cursor hovers over the package, display extra info
                // when the mouse cursor LEAVES the object hide the info
                package.MouseEnter += new MouseEventHandler(uiCont1_MouseEnter);
                package.MouseLeave += new MouseEventHandler(uiCont1_MouseLeave);

                // set the package to the stackpanel and add it to the document
                package.Child = stack;
                // Wrapping the panel in a BlockUIContainer lets live controls sit in the flow
                // document. The enter and leave handlers are attached to this container.
                FlowDocument.Blocks.Add(package);
            }
        }

        /// <summary>
        /// Adds one row at index row, which must equal the current row count. A null code throws at
        /// Trim.
        /// </summary>
        private void CreateCodeTableRow(ref Table table, int row, string code, string description)
        {
            table.RowGroups[0].Rows.Add(new TableRow());
            TableRow tableRow = table.RowGroups[0].Rows[row];

            // OBD2/J1939CAT_17-2.xml data
            if (string.IsNullOrEmpty(code.Trim()) && !string.IsNullOrEmpty(description))
            {
                // just skip to cell#1 and colspan the description
                var descriptionCell = new TableCell(new Paragraph(new Run(description)))
                {
                    // A blank code with a description becomes a single cell spanning all four
                    // columns, with no divider shown.
                    TextAlignment = TextAlignment.Left,
                    ColumnSpan = 4
                };
                tableRow.Cells.Add(descriptionCell);
                return;
            }

            // 1st column will always be empty to provide a left side padding column
            var cell1 = new TableCell();
            
            // 2nd column
            var cell2 = new TableCell(new Paragraph(new Run(code)))
            {
                TextAlignment = TextAlignment.Left
            };

            // 3rd column
            var cell3 = new TableCell(new Paragraph(new Run("|")))
            {
                TextAlignment = TextAlignment.Center
            };

            // 4th column
            var cell4 = new TableCell(new Paragraph(new Run(description)))
            {
                TextAlignment = TextAlignment.Left
            };

            // add the cells to the row
            tableRow.Cells.Add(cell1);
            // Cells are added in column order: spacer, code, divider, description.
            tableRow.Cells.Add(cell2);
            tableRow.Cells.Add(cell3);
            tableRow.Cells.Add(cell4);
        }

        /// <summary>
        /// These three wrappers differ only in the icon they pass.
        /// </summary>
        private void CreateGreenCheckmarkTableRow(ref Table table, int row, string text)
        {
            CreateTableRowWithIcon(ref table, _greenCheckImage, row, text);
        }

        private void CreateYellowCautionTableRow(ref Table table, int row, string text)
        {
            CreateTableRowWithIcon(ref table, _yellowCautionImage, row, text);
        }

        private void CreateGreyCircleTableRow(ref Table table, int row, string text)
        {
            CreateTableRowWithIcon(ref table, _greyCircleImage, row, text);
        }

        /// <summary>
        /// Builds a two-cell row: icon, then text. The text cell has no ColumnSpan, so it sits in
        /// the second column.
        /// </summary>
        private void CreateTableRowWithIcon(ref Table table, BitmapImage bitmap, int row, string text)
        {
            table.RowGroups[0].Rows.Add(new TableRow());
            TableRow tableRow = table.RowGroups[0].Rows[row];

            // A null bitmap, such as a missing resource, gives an empty icon cell, so the text
            // still lands in column two.
            if (bitmap != null)
            {
                BlockUIContainer uiContainer = new BlockUIContainer(
                    new System.Windows.Controls.Image()
                    {
                        Source = bitmap,
                        Margin = new Thickness(5, 0, 5, 0)
                    });

                var icon = new TableCell(uiContainer)
                {

                };
                tableRow.Cells.Add(icon);
            }
            else
            {
                var icon = new TableCell();
                tableRow.Cells.Add(icon);
            }

            var item = new TableCell();
            item.Blocks.Add(new Paragraph(new Run(text)));
            tableRow.Cells.Add(item);
        }

        /// <summary>
        /// When columnWidths is given, it needs at least numberOfColumns entries. Without it, every
        /// column is Auto.
        /// </summary>
        private Table InitializeTable(int numberOfColumns, GridLength[] columnWidths = null, string headerText = null)
        {
            var t = new Table()
            {
                CellSpacing = 0,
                BorderThickness = _zeroThickness,
                Padding = _bodyPadding2
            };

            for (int i = 0; i < numberOfColumns; ++i)
            {
                if (columnWidths != null)
                    t.Columns.Add(new TableColumn() { Width = columnWidths[i] });
                else
                    t.Columns.Add(new TableColumn() { Width = GridLength.Auto });
            }

            // All row code in this class works on this single row group, RowGroups[0].
            t.RowGroups.Add(new TableRowGroup());

            // (there will always be a header even if it's an empty string)
            t.RowGroups[0].Rows.Add(new TableRow());

            // only add a header if we have text for it
            if (!string.IsNullOrEmpty(headerText))
            {
                TableRow header = t.RowGroups[0].Rows[0];
                // Header text is upper-cased, spans every column and uses the section title
                // colour.
                TableCell headerCell = new TableCell(new Paragraph(new Bold(new Run(headerText.ToUpper()))))
                {
                    ColumnSpan = numberOfColumns,
                    BorderThickness = _zeroThickness,
                    Foreground = _sectionTitleTextColor,
                    Padding = new Thickness(0, 0, 0, _tableCellPadding)
                };
                header.Cells.Add(headerCell);
            }

            // The returned table always has exactly one row, row 0, whether or not the header has
            // a cell.
            return t;
        }
        #endregion

        #region Event Delegates
        /// <summary>
        /// Constrain the number of lines the user can enter in the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox text = sender as TextBox;
            // Only trailing line breaks are removed, so lines that overflow through wrapping alone
            // are left as typed.
            if (text != null && text.LineCount > text.MaxLines)
            {
                // remove trailing returns
                text.Text = text.Text.TrimEnd('\r', '\n');

                // Move the cursor to the end...
                text.CaretIndex = text.Text.Length;
            }
        }

        /// <summary>
        /// Cursor mouse hover event to display 'Print Note' checkbox for print view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiCont1_MouseEnter(object sender, MouseEventArgs e)
        {
            // On hover the note box gets a visible border and the print checkbox panel is shown.
            BlockUIContainer stack = sender as BlockUIContainer;
            if (stack != null)
            {
                StackPanel stackControl = stack.Child as StackPanel;
                if (stackControl != null)
                {
                    TextBox textBox = stackControl.Children[1] as TextBox;
                    if (textBox != null)
                    {
                        textBox.BorderBrush = Brushes.AliceBlue;
                    }

                    StackPanel hStack = stackControl.Children[2] as StackPanel;
                    if (hStack != null && hStack != null)
                    {
                        hStack.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Cursor mouse leave event to hide 'Print Note' checkbox for print view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiCont1_MouseLeave(object sender, MouseEventArgs e)
        {
            BlockUIContainer stack = sender as BlockUIContainer;
            if (stack != null)
            {
                StackPanel stackControl = stack.Child as StackPanel;
                if (stackControl != null)
                {
                    TextBox textBox = stackControl.Children[1] as TextBox;
                    if (textBox != null)
                    {
                        textBox.BorderBrush = Brushes.Transparent;

                        // The placeholder text is never saved. Any other text, including an empty
                        // box, is stored in VDocData.Content, and WriteCodesFile is called on
                        // every mouse leave.
                        if (!textBox.Text.Equals(Resources.Text_TypeUserNoteHere))
                        {
                            // Write the xml again, this will update the file with the correct note data
                            // But only if the user has moved away from the note section
                            if (VDocData.Content != null && !VDocData.Content.Equals(textBox.Text))
                            {
                                VDocData.Content = textBox.Text;
                            }
                            else
                            {
                                VDocData.Content = textBox.Text;
                            }

                            WriteCodesFile(VDocData);
                        }
                    }

                    StackPanel hStack = stackControl.Children[2] as StackPanel;
                    if (hStack != null)
                    {
                        hStack.Visibility = Visibility.Hidden;
                        CheckBox cBox = hStack.Children[0] as CheckBox;
                        if (cBox != null)
                        {
                            // IsChecked is a nullable bool; both null and false count as not
                            // ticked.
                            if (cBox.IsChecked != null && cBox.IsChecked.Equals(true))
                            {
                                // The flag only takes effect in the next CreateFlowDocument call
                                // with isForPrinter set to true.
                                _printUserNote = true;
                            }
                            else
                            {
                                _printUserNote = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is a "hack" to clear the area instead of 'Select All'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textbox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                // Clicking clears only the placeholder (or an empty box); a real note is left as
                // typed.
                if (tb.Text.Equals(Resources.Text_TypeUserNoteHere) ||
                   string.IsNullOrEmpty(tb.Text))
                {
                    tb.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Prevent the app from bringing the textbox into view due to a text change and how margins are hidden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stackpanel1_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled stops the document from scrolling to the panel whenever
            // its text changes.
            e.Handled = true;
        }
        #endregion
    }
}
