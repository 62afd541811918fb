/*
 * Builds a printable WPF FlowDocument for a vehicle code-scan report from a parsed VDoc and the
 * shop settings. CreateFlowDocument is the only entry point and fixes the order of work.
 * ProcessDataItems first reads the three data-item groups into fields and parses the codes list
 * into system analyses and readiness-monitor lists. The images are loaded next, and then the
 * header and body builders append tables and paragraphs to the document. Every table comes from
 * InitializeTable, which always creates row 0, so each helper that adds a row expects rows to be
 * appended in index order starting at 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TALTANOR.Viewer.XMLCodesViewer.Helpers
{
    /// <summary>
    /// Renders one report layout on top of the CodeScanFile base. The base supplies ShopInfo,
    /// VDocData, DateCreated, TitlebarTitle and FlowDocument.
    /// </summary>
    public class CodeScanFileModisEdge : CodeScanFile
    {
        /// <summary>
        /// Section title for the code results. ProcessDataItems sets it, and
        /// CreateCodeScanResultsSection may replace it when only one system analysis exists.
        /// </summary>
        private string _infoBarTitle;
        /// <summary>
        /// Raw VIN from the VDoc. CreateVehicleInformationSection overwrites it with the value
        /// stripped of newlines and hyphens.
        /// </summary>
        private string _vehicleVin;
        /// <summary>
        /// Value of the "SYSTEM" vehicle-info item, or empty. When it is non-empty, the scan may be
        /// treated as a single-system scan.
        /// </summary>
        private string _system;

        /// <summary>
        /// DataItems[0] of the VDoc section. Each item becomes a name/value row in the vehicle
        /// information table.
        /// </summary>
        private TALTANOR.Common.Item[] _vehicleInfoItems;
        /// <summary>
        /// DataItems[1] of the VDoc section. Only the "TITLEBAR" and "INFOBAR" entries are read
        /// from it.
        /// </summary>
        private TALTANOR.Common.Item[] _displayInfoItems;
        /// <summary>
        /// DataItems[2] of the VDoc section. This is the flat list of headers, codes and readiness
        /// markers that ProcessDataItems parses.
        /// </summary>
        private TALTANOR.Common.Item[] _codesItems;

        /// <summary>
        /// When true, every codes item is one code of a single system, and the readiness section is
        /// not rendered.
        /// </summary>
        private bool _singleSystemCodeScan;
        /// <summary>
        /// Parsed system analyses. They are built only while this field or _readinessMonitors is
        /// still null, so a second CreateFlowDocument call reuses the first parse.
        /// </summary>
        private CodeScanResults _codeScanResults;
        /// <summary>
        /// Readiness monitor names, split into completed and not-completed lists by the markers
        /// found in the codes items.
        /// </summary>
        private ReadinessMonitors _readinessMonitors;

        private readonly double _defaultFontSize = Properties.Settings.Default.DefaultFontSize;
        private readonly double _headerFontSize = Properties.Settings.Default.HeaderFontSize;

        private readonly FontFamily _font = new FontFamily(Properties.Settings.Default.FontFamilyName);

        private readonly Thickness _zeroThickness = new Thickness(0);

        private readonly double _documentTitleFontSize = 36;

        /// <summary>
        /// Shared by vehicle-info cells as both their background and their border brush, so the
        /// cells read as one solid block.
        /// </summary>
        private readonly Brush _vehicleInfoBackgroundColor = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 127, 140, 153));
        private readonly Brush _documentTitleTextColor = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 62, 99));
        private readonly Brush _sectionTitleTextColor = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 76, 114, 153));

        /// <summary>
        /// Full page padding on the left and right, half of it on top, and none at the bottom. Used
        /// only by the on-screen header table.
        /// </summary>
        private readonly Thickness _headerPadding = new Thickness(Properties.Settings.Default.PagePadding, Properties.Settings.Default.PagePadding / 2, Properties.Settings.Default.PagePadding, 0);
        /// <summary>
        /// Gives the document title 10 units of space above it.
        /// </summary>
        private readonly Thickness _bodyPadding1 = new Thickness(Properties.Settings.Default.PagePadding, 10, Properties.Settings.Default.PagePadding, 0);
        /// <summary>
        /// Default padding for shop header lines and for every table made by InitializeTable.
        /// </summary>
        private readonly Thickness _bodyPadding2 = new Thickness(Properties.Settings.Default.PagePadding, 0, Properties.Settings.Default.PagePadding, 0);

        private readonly double _tableCellPadding = 2;

        private readonly Thickness _errorMessagePadding = new Thickness(25);

        /// <summary>
        /// Page size in WPF device-independent units, assigned to PageWidth and PageHeight.
        /// </summary>
        private const double _pageWidth = 816.0;
        private const double _pageHeight = 1056.0;

        /// <summary>
        /// Icons used in icon rows. Each is set by LoadEmbeddedImages and must be loaded before any
        /// icon row is built.
        /// </summary>
        private BitmapImage _yellowCautionImage;
        private BitmapImage _greenCheckImage;
        private BitmapImage _greyCircleImage;

        #region Public Methods

        /// <summary>
        /// Only stores the inputs. Parsing and layout wait until CreateFlowDocument is called.
        /// </summary>
        public CodeScanFileModisEdge(ShopInfo shopInfo, TALTANOR.Common.VDoc vdocData)
        {
            ShopInfo = shopInfo;
            VDocData = vdocData;
        }

        /// <summary>
        /// Rebuilds FlowDocument from scratch each time it is called. isForPrinter leaves out the
        /// title/date header row, and everything else is the same.
        /// </summary>
        public override void CreateFlowDocument(bool isForPrinter)
        {
            // Only the bottom gets page padding; horizontal and top spacing come from the padding
            // on each block.
            FlowDocument = new FlowDocument
            {
                FontFamily = _font,
                FontSize = _defaultFontSize,
                FontWeight = System.Windows.FontWeights.Normal,
                FontStyle = System.Windows.FontStyles.Normal,
                PageWidth = _pageWidth,
                PageHeight = _pageHeight,
                PagePadding = new Thickness(0, 0, 0, Properties.Settings.Default.PagePadding)
            };

            // An implicit style keyed by the Paragraph type zeroes the default paragraph margin
            // for every paragraph in the document. This keeps the rows of the stacked tables
            // tight.
            var paragraphStyle = new Style(typeof(Paragraph));
            paragraphStyle.Setters.Add(new Setter(Block.MarginProperty, _zeroThickness));
            FlowDocument.Resources.Add(typeof(Paragraph), paragraphStyle);

            // Must run before any builder, because the header, vehicle, code and readiness
            // sections all read the fields it fills.
            ProcessDataItems();

            // Loaded before CreateBody, because the code-summary and readiness rows take their
            // icons from these fields.
            LoadEmbeddedImages();

            CreateDocumentWatermark();

            // Header
            if (!isForPrinter)
            {
                CreateHeader();
            }

            // Document Body
            CreateBody();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the report fields from VDocData, then turns _codesItems into system analyses and
        /// readiness lists. Items are matched by name case-insensitively. If two items share the
        /// name "TITLEBAR", "INFOBAR" or "SYSTEM", SingleOrDefault throws
        /// InvalidOperationException.
        /// </summary>
        private void ProcessDataItems()
        {
            if (VDocData != null)
            {
                // With UseTimestamp the full created text is shown. Otherwise only the first
                // digits/digits/digits group is kept, which drops any time text that follows it.
                // If no such group exists, the date becomes an empty string.
                if (ShopInfo.UseTimestamp)
                {
                    DateCreated = VDocData.DateCreated;
                }
                else
                {
                    DateCreated = System.Text.RegularExpressions.Regex.Match(VDocData.DateCreated, @"([\d]+\/[\d]+\/[\d]+)").Groups[1].Value;
                }

                _vehicleVin = VDocData.VehicleIdentificationNumber;
                // Fixed positions are assumed: index 0 holds vehicle info, index 1 display info
                // and index 2 the codes list.
                _vehicleInfoItems = VDocData.VDocSection.DataItems[0].Item;
                _displayInfoItems = VDocData.VDocSection.DataItems[1].Item;
                _codesItems = VDocData.VDocSection.DataItems[2].Item;

                if ((_displayInfoItems.Where(x => x.name.ToUpper().Equals("TITLEBAR"))).SingleOrDefault() != null)
                {
                    TitlebarTitle = (_displayInfoItems.Where(x => x.name.ToUpper().Equals("TITLEBAR"))).SingleOrDefault().value;
                }
                else
                {
                    TitlebarTitle = string.Empty;
                }
                if ((_displayInfoItems.Where(x => x.name.ToUpper().Equals("INFOBAR"))).SingleOrDefault() != null)
                {
                    _infoBarTitle = (_displayInfoItems.Where(x => x.name.ToUpper().Equals("INFOBAR"))).SingleOrDefault().value;
                }
                else
                {
                    _infoBarTitle = string.Empty;
                }
                if ((_vehicleInfoItems.Where(x => x.name.ToUpper().Equals("SYSTEM"))).SingleOrDefault() != null)
                {
                    _system = (_vehicleInfoItems.Where(x => x.name.ToUpper().Equals("SYSTEM"))).SingleOrDefault().value;
                }
                else
                {
                    _system = string.Empty;
                }

                // If no infobar title, set title
                if (string.IsNullOrEmpty(_infoBarTitle))
                {
                    _infoBarTitle = Properties.Resources.Text_MainWindow_SectionTitle_VehicleCodes;
                }

                // If there is a system (from vehicle info) then this is a single system code scan
                if (!string.IsNullOrEmpty(_system))
                {
                    // Chances are we will have a single system code scan
                    _singleSystemCodeScan = true;

                    // If the first code value contains "- codes:", the list is laid out as
                    // multi-system text even though a system name is present, so the multi-system
                    // parser is used instead.
                    if (_codesItems != null && _codesItems.Length > 0 && _codesItems[0].value.ToLower().Contains("- codes:"))
                    {
                        _singleSystemCodeScan = false;
                    }
                }
                else
                {
                    _singleSystemCodeScan = false;
                }
            }
            // The parse runs once per instance. Later calls keep the lists built by the first
            // call.
            if (_codeScanResults == null || _readinessMonitors == null)
            {
                _codeScanResults = new CodeScanResults();
                _codeScanResults.SystemAnalyses = new List<SystemAnalysis>();

                _readinessMonitors = new ReadinessMonitors();
                _readinessMonitors.TestsComplete = new List<string>();
                _readinessMonitors.NotComplete = new List<string>();

                SystemAnalysis systemAnalysis = null;
                // Index of the last analysis in SystemAnalyses. It starts at -1 and follows every
                // Add and RemoveAt, so code lines always go to the most recent system.
                int sysAnalCount = -1;

                // Once set, it stays true for the rest of the loop. After that, every nameless
                // item is a readiness marker or a monitor name, never a system header.
                bool readinessMonitors = false;
                // These two flags decide which readiness list receives the nameless items that
                // follow. A nameless item that comes before either marker is dropped.
                bool testsComplete = false;
                bool notComplete = false;

                foreach (var item in _codesItems)
                {
                    if (_singleSystemCodeScan)
                    {
                        // In single-system mode, one analysis named after _system is created on
                        // the first item, and every item becomes a code under it. An empty codes
                        // list leaves SystemAnalyses empty.
                        if (_codeScanResults.SystemAnalyses.Count.Equals(0))
                        {
                            systemAnalysis = new SystemAnalysis
                            {
                                SystemHeader = string.Empty,
                                SystemName = _system,
                                CodeScans = new List<CodeScan>()
                            };
                            _codeScanResults.SystemAnalyses.Add(systemAnalysis);
                            ++sysAnalCount;
                        }

                        var codeScan = new CodeScan { Code = item.name, Description = item.value };
                        _codeScanResults.SystemAnalyses[sysAnalCount].CodeScans.Add(codeScan);
                    }
                    else
                    {
                        // In multi-system mode, an item with no name is a header or marker, and an
                        // item with a name is a code or a readiness entry.
                        if (string.IsNullOrEmpty(item.name))
                        {
                            // This means this is is a system header
                            if (readinessMonitors || item.value.ToLower().Equals("readiness monitors"))
                            {
                                // The remaining data are the readiness monitors
                                if (item.value.ToLower().Equals("readiness monitors"))
                                {
                                    readinessMonitors = true;
                                }
                                else if (item.value.ToLower().Equals("tests complete"))
                                {
                                    // The markers switch between the two lists, so the monitor
                                    // names after "tests complete" go to TestsComplete until a
                                    // "not complete" marker switches the target.
                                    testsComplete = true;
                                    notComplete = false;
                                }
                                else if (item.value.ToLower().Equals("not complete"))
                                {
                                    notComplete = true;
                                    testsComplete = false;
                                }
                                else
                                {
                                    if (testsComplete)
                                    {
                                        _readinessMonitors.TestsComplete.Add(item.value);
                                    }
                                    if (notComplete)
                                    {
                                        _readinessMonitors.NotComplete.Add(item.value);
                                    }
                                }
                            }
                            else
                            {
                                // A standalone "no codes present" line removes the analysis
                                // created by the header just before it, so that system has no
                                // analysis, summary row or code table.
                                if (item.value.ToLower().Equals("no codes present"))
                                {
                                    if (_codeScanResults.SystemAnalyses[sysAnalCount] != null)
                                    {
                                        _codeScanResults.SystemAnalyses.RemoveAt(sysAnalCount);
                                        --sysAnalCount;
                                    }
                                }
                                else
                                {
                                    // SystemHeader keeps the full header text for the summary row.
                                    // SystemName gets the shortened form computed below.
                                    systemAnalysis = new SystemAnalysis
                                    {
                                        SystemHeader = item.value,
                                        SystemName = string.Empty,
                                        CodeScans = new List<CodeScan>()
                                    };
                                    _codeScanResults.SystemAnalyses.Add(systemAnalysis);
                                    ++sysAnalCount;

                                    // Sometimes this value includes 2-3 different statuses and they are split by "-"
                                    // i.e.: PCM - No Codes Present - OBD II, EOBD, OBD
                                    // Detect the portion of the string to use for the system name text
                                    var parts = item.value.Split('-');
                                    // Drops the last dash-separated part. "PCM - No Codes Present
                                    // - OBD II, EOBD, OBD" splits into three parts and becomes
                                    // "PCM - No Codes Present". "A - B" becomes "A", and text
                                    // without a dash is kept whole after trimming.
                                    var systemName = parts[0].Trim();
                                    for (int i = 1; i < parts.Length - 1; i++)
                                    {
                                        systemName += string.Format(" - {0}", parts[i].Trim());
                                    }

                                    _codeScanResults.SystemAnalyses[sysAnalCount].SystemName = systemName;
                                }
                            }
                        }
                        else
                        {
                            // This mean this is a code scan line
                            if (item.name.ToLower().Equals("tests complete"))
                            {
                                // A named "tests complete" or "not complete" line adds its value
                                // straight to that list, without needing the readiness marker
                                // first.
                                _readinessMonitors.TestsComplete.Add(item.value);
                            }
                            else if (item.name.ToLower().Equals("not complete"))
                            {
                                _readinessMonitors.NotComplete.Add(item.value);
                            }
                            else
                            {
                                // Any other named line is a code of the most recent system header.
                                CodeScan codeScan = new CodeScan { Code = item.name, Description = item.value };
                                _codeScanResults.SystemAnalyses[sysAnalCount].CodeScans.Add(codeScan);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decodes the three row icons from manifest resources in this assembly. Each StreamSource
        /// must be set between BeginInit and EndInit for the BitmapImage to decode from the stream.
        /// </summary>
        private void LoadEmbeddedImages()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            // Yellow Caution Icon
            _yellowCautionImage = new BitmapImage();
            _yellowCautionImage.BeginInit();
            _yellowCautionImage.StreamSource = assembly.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.alert_24x24.png");
            _yellowCautionImage.EndInit();

            // Green Check Icon
            _greenCheckImage = new BitmapImage();
            _greenCheckImage.BeginInit();
            _greenCheckImage.StreamSource = assembly.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.check_24x24.png");
            _greenCheckImage.EndInit();

            // Grey Circle Icon
            _greyCircleImage = new BitmapImage();
            _greyCircleImage.BeginInit();
            _greyCircleImage.StreamSource = assembly.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.off_24x24.png");
            _greyCircleImage.EndInit();
        }

        /// <summary>
        /// Sets the document background to an embedded image. With no stretch and bottom/right
        /// alignment, the image is drawn at its natural size in the bottom-right corner of each
        /// page.
        /// </summary>
        private void CreateDocumentWatermark()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            BitmapImage streetLines = new BitmapImage();
            streetLines.BeginInit();
            streetLines.StreamSource = assembly.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.streetLines_500x175.png");
            streetLines.EndInit();

            ImageBrush myBrush = new ImageBrush();
            myBrush.ImageSource = streetLines;
            myBrush.AlignmentY = AlignmentY.Bottom;
            myBrush.AlignmentX = AlignmentX.Right;
            myBrush.Stretch = Stretch.None;
            FlowDocument.Background = myBrush;
        }

        /// <summary>
        /// Builds a three-column row: an empty left cell, the centred titlebar text, and the
        /// right-aligned date. The empty left cell helps keep the title centred between the other
        /// two.
        /// </summary>
        private void CreateHeader()
        {
            GridLength[] columnWidths = new GridLength[3] { GridLength.Auto, GridLength.Auto, GridLength.Auto };
            Table table = InitializeTable(3, columnWidths);
            table.Padding = _headerPadding;
            table.FontSize = _headerFontSize;

            // InitializeTable already made row 0, so the cells below go into row 0, and this
            // appended row stays without cells.
            table.RowGroups[0].Rows.Add(new TableRow());

            // Row Empty
            TableRow tableRow = table.RowGroups[0].Rows[0];
            tableRow.Cells.Add(new TableCell());

            // Header
            TableCell tableCellMiddle = new TableCell(new Paragraph(new Run(TitlebarTitle))
            {
                TextAlignment = TextAlignment.Center
            });
            // Alignment is set on both the paragraph and the cell.
            tableCellMiddle.TextAlignment = TextAlignment.Center;
            tableRow.Cells.Add(tableCellMiddle);

            // Date
            TableCell tableCellRight = new TableCell(new Paragraph(new Run(string.Format("{0}: {1}", Properties.Resources.Text_Date, DateCreated)))
            {
                TextAlignment = TextAlignment.Right
            });
            tableCellRight.TextAlignment = TextAlignment.Right;
            tableRow.Cells.Add(tableCellRight);

            // Add Table to Document...
            FlowDocument.Blocks.Add(table);
        }

        /// <summary>
        /// The call order here is the top-to-bottom order of the sections on the page.
        /// </summary>
        private void CreateBody()
        {
            CreateShopHeader();

            CreateDocumentTitle();

            CreateVehicleInformationSection();

            CreateCodeScanResultsSection();

            CreateReadinessMonitorsSection();
        }

        /// <summary>
        /// Adds one paragraph per non-empty shop field, with the shop name in bold. Nothing is
        /// added unless PrintShopHeader is set.
        /// </summary>
        private void CreateShopHeader()
        {
            if (ShopInfo.PrintShopHeader)
            {
                if (!string.IsNullOrEmpty(ShopInfo.ShopName))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopName, true));
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopAddress1))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopAddress1, false));
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopAddress2))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopAddress2, false));
                }
                // City, state and zip share one line, and city is required for it. The zip is
                // shown only when a state is also present: "City, ST 12345", "City, ST" or "City".
                if (!string.IsNullOrEmpty(ShopInfo.ShopCity))
                {
                    if (!string.IsNullOrEmpty(ShopInfo.ShopStateProvince))
                    {
                        if (!string.IsNullOrEmpty(ShopInfo.ShopZipPostalCode))
                        {
                            FlowDocument.Blocks.Add(CreateShopHeaderParagraph(string.Format("{0}, {1} {2}", ShopInfo.ShopCity, ShopInfo.ShopStateProvince, ShopInfo.ShopZipPostalCode), false));
                        }
                        else
                        {
                            FlowDocument.Blocks.Add(CreateShopHeaderParagraph(string.Format("{0}, {1}", ShopInfo.ShopCity, ShopInfo.ShopStateProvince), false));
                        }
                    }
                    else
                    {
                        FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopCity, false));
                    }
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopPhone1))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopPhone1, false));
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopPhone2))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopPhone2, false));
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopMessage1))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopMessage1, false));
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopMessage2))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopMessage2, false));
                }
                if (!string.IsNullOrEmpty(ShopInfo.ShopMessage3))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopMessage3, false));
                }
            }
        }

        /// <summary>
        /// Returns one shop header line with the body padding and zero margin, bold only when
        /// asked.
        /// </summary>
        private Paragraph CreateShopHeaderParagraph(string text, bool isBold)
        {
            var paragraph = new Paragraph
            {
                Margin = _zeroThickness,
                Padding = _bodyPadding2
            };
            if (isBold)
            {
                paragraph.Inlines.Add(new Bold(new Run(text)));
            }
            else
            {
                paragraph.Inlines.Add(new Run(text));
            }
            return paragraph;
        }

        /// <summary>
        /// The title text comes from resources, not from the VDoc, so it is the same for every
        /// report.
        /// </summary>
        private void CreateDocumentTitle()
        {
            var paragraph = new Paragraph
            {
                FontSize = _documentTitleFontSize,
                Padding = _bodyPadding1,
                Foreground = _documentTitleTextColor
            };
            string title = Properties.Resources.Text_Title;
            paragraph.Inlines.Add(new Bold(new Run(title)));
            FlowDocument.Blocks.Add(paragraph);
        }

        /// <summary>
        /// Two-column table titled from resources. An optional VIN row comes first, followed by one
        /// row per vehicle-info item. rowCount starts at 0 because row 0 holds the section title.
        /// </summary>
        private void CreateVehicleInformationSection()
        {
            int rowCount = 0;
            GridLength[] columnWidths = new GridLength[2] { CommonUtilities.ColumnWidthConverter(150), GridLength.Auto };
            Table table = InitializeTable(2, columnWidths, Properties.Resources.Text_MainWindow_SectionTitle_VehicleInfo);

            // VIN
            if (!string.IsNullOrEmpty(_vehicleVin))
            {
                // The cleaned VIN is kept in the field. The row is added only if exactly 17
                // characters remain, so a VIN of any other length is left out without notice.
                _vehicleVin = _vehicleVin.Replace(Environment.NewLine, string.Empty);
                _vehicleVin = _vehicleVin.Replace("-", string.Empty);
                var vinLength = _vehicleVin.Length;
                if (vinLength.Equals(17))
                {
                    ++rowCount;
                    table.RowGroups[0].Rows.Add(new TableRow());
                    TableRow tableRow = table.RowGroups[0].Rows[rowCount];
                    tableRow.Cells.Add(CreateVehicleInformationCell("VIN", false));
                    tableRow.Cells.Add(CreateVehicleInformationCell(_vehicleVin, false));
                }
            }

            foreach (var item in _vehicleInfoItems)
            {
                // Items named "ben" in any letter case are left out of the table.
                if (!item.name.ToLower().Equals("ben"))
                {
                    ++rowCount;
                    table.RowGroups[0].Rows.Add(new TableRow());
                    TableRow tableRow = table.RowGroups[0].Rows[rowCount];
                    tableRow.Cells.Add(CreateVehicleInformationCell(item.name, false));
                    tableRow.Cells.Add(CreateVehicleInformationCell(item.value, false));
                }
            }

            // Runs after all rows exist, because the top and bottom padding depend on which data
            // row comes first and which comes last.
            table = CreateVehicleInformationCellPadding(table);
            FlowDocument.Blocks.Add(table);
        }

        /// <summary>
        /// Each cell gets the shared grey background and white text. isBold is false at every call
        /// in this class.
        /// </summary>
        private TableCell CreateVehicleInformationCell(string text, bool isBold)
        {
            Paragraph paragraph = new Paragraph() { Margin = _zeroThickness };
            if (isBold)
            {
                paragraph.Inlines.Add(new Bold(new Run(text)));
            }
            else
            {
                paragraph.Inlines.Add(new Run(text));
            }
            var tableCell = new TableCell
            {
                Background = _vehicleInfoBackgroundColor,
                Foreground = System.Windows.Media.Brushes.White,
                BorderThickness = _zeroThickness,
                BorderBrush = _vehicleInfoBackgroundColor
            };
            tableCell.Blocks.Add(paragraph);
            return tableCell;
        }

        /// <summary>
        /// Skips row 0, the title. The first data row gets left and top padding, the last gets left
        /// and bottom padding, and rows between get left padding only. With rows 0–3, row 1 is the
        /// top, row 2 the middle and row 3 the bottom. With a single data row, the first-row branch
        /// wins, so it gets no bottom padding.
        /// </summary>
        private Table CreateVehicleInformationCellPadding(Table table)
        {
            if (table != null)
            {
                var columnWidthsCount = table.Columns.Count;
                for (int i = 1; i < table.RowGroups[0].Rows.Count; i++)
                {
                    TableRow tableRow = table.RowGroups[0].Rows[i];
                    if (i.Equals(1))
                    {
                        for (int j = 0; j < columnWidthsCount; j++)
                        {
                            tableRow.Cells[j].Padding = new Thickness(_tableCellPadding, _tableCellPadding, 0, 0);
                        }
                    }
                    else
                    {
                        if (i.Equals(table.RowGroups[0].Rows.Count - 1))
                        {
                            for (int j = 0; j < columnWidthsCount; j++)
                            {
                                tableRow.Cells[j].Padding = new Thickness(_tableCellPadding, 0, 0, _tableCellPadding);
                            }
                        }
                        else
                        {
                            for (int j = 0; j < columnWidthsCount; j++)
                            {
                                tableRow.Cells[j].Padding = new Thickness(_tableCellPadding, 0, 0, 0);
                            }
                        }
                    }
                }
            }
            return table;
        }
        
        /// <summary>
        /// With exactly one analysis, a single code table is drawn. With more, a summary table is
        /// drawn, followed by one table for each system that has codes. With none, nothing is
        /// added.
        /// </summary>
        private void CreateCodeScanResultsSection()
        {
            int sysAnalCount = _codeScanResults.SystemAnalyses.Count;

            if (sysAnalCount.Equals(1))
            {
                // The title depends on the system name. With no system name, the generic "code
                // scan results" title is used. With a system name, "<system> Codes" is used only
                // when the infobar title contains the lowercase marker tested here; otherwise the
                // infobar title is kept.
                if(string.IsNullOrEmpty(_system))
                {
                    _infoBarTitle = Properties.Resources.Text_CodeScanResults;
                }
                else if (_infoBarTitle.ToLower().Contains("suretrack"))
                {
                    _infoBarTitle = string.Format("{0} Codes", _system);
                }
                // Four columns: a 10-unit spacer, the code, a 20-unit column holding a "|"
                // separator, and the description.
                int columns = 4;

                GridLength c1 = CommonUtilities.ColumnWidthConverter(10);
                // With no codes in the single system, the code column is sized automatically.
                GridLength c2 = _codeScanResults.SystemAnalyses[0].CodeScans.Count > 0 ? CalculateCodeColumnLength(_codeScanResults.SystemAnalyses[0].CodeScans) : GridLength.Auto;
                GridLength c3 = CommonUtilities.ColumnWidthConverter(20);
                GridLength c4 = GridLength.Auto;

                var columnWidths = new GridLength[] { c1, c2, c3, c4 };

                var table = InitializeTable(columns, columnWidths, _infoBarTitle);

                // Code rows start at 1 because row 0 holds the section title.
                int row = 0;
                foreach (var item in _codeScanResults.SystemAnalyses[0].CodeScans)
                {
                    CreateCodeTableRow(ref table, ++row, item.Code, item.Description);
                }

                FlowDocument.Blocks.Add(table);
            }
            else
            {
                if (_codeScanResults.SystemAnalyses.Count > 0)
                {
                    // Create Systems Analyzed Header
                    int columns = 2;

                    GridLength c1 = CommonUtilities.ColumnWidthConverter(25);
                    GridLength c2 = GridLength.Auto;

                    var columnWidths = new GridLength[] { c1, c2 };

                    var table = InitializeTable(columns, columnWidths, Properties.Resources.Text_CodeScanResults);

                    // The summary count includes every remaining analysis, both those with codes
                    // and those without.
                    int systemsAnalayzed = _codeScanResults.SystemAnalyses.Count;
                    int row = 1;

                    CreateSectionSummaryHeader(ref table, row, columns, string.Format("{0}: {1}", Properties.Resources.Text_SystemsAnalyzed, systemsAnalayzed));

                    // A system with codes gets a caution icon and one without codes gets a check,
                    // both showing the full SystemHeader text.
                    foreach (SystemAnalysis item in _codeScanResults.SystemAnalyses)
                    {
                        if (item.CodeScans.Count > 0)
                        {
                            CreateYellowCautionTableRow(ref table, ++row, item.SystemHeader);
                        }
                        else
                        {
                            CreateGreenCheckmarkTableRow(ref table, ++row, item.SystemHeader);
                        }
                    }

                    FlowDocument.Blocks.Add(table);

                    // Create tables for each system with code scans
                    foreach (var item in _codeScanResults.SystemAnalyses)
                    {
                        if (item.CodeScans.Count > 0)
                        {
                            columns = 4;

                            c1 = CommonUtilities.ColumnWidthConverter(10);
                            c2 = CalculateCodeColumnLength(item.CodeScans);
                            GridLength c3 = CommonUtilities.ColumnWidthConverter(20);
                            GridLength c4 = GridLength.Auto;

                            columnWidths = new GridLength[] { c1, c2, c3, c4 };

                            // These per-system tables have no title. Row 0 stays empty, and the
                            // shortened SystemName goes in row 1 as a bold line spanning all
                            // columns.
                            table = InitializeTable(columns, columnWidths);

                            row = 1;
                            CreateSectionSummaryHeader(ref table, row, columns, item.SystemName);

                            foreach (var child in item.CodeScans)
                            {
                                CreateCodeTableRow(ref table, ++row, child.Code, child.Description);
                            }

                            FlowDocument.Blocks.Add(table);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Width comes from the longest code's character count times 9. For codes "P0301" and
        /// "U0100A", the length is 6, so 54 is passed to ColumnWidthConverter. It is called only
        /// for lists that have at least one code.
        /// </summary>
        private GridLength CalculateCodeColumnLength(List<CodeScan> codeScanItems)
        {
            return CommonUtilities.ColumnWidthConverter(Convert.ToDouble(codeScanItems.OrderByDescending(x => x.Code.Length).FirstOrDefault().Code.Length) * 9.0);
        }

        /// <summary>
        /// Drawn only for multi-system scans that have at least one readiness entry. Tests Complete
        /// appears first, then Not Complete.
        /// </summary>
        private void CreateReadinessMonitorsSection()
        {
            if (!_singleSystemCodeScan)
            {
                if (_readinessMonitors.TestsComplete.Count > 0 || _readinessMonitors.NotComplete.Count > 0)
                {
                    Table testsCompleteTable = null;
                    Table notCompleteTable = null;

                    int row;

                    int columns = 2;

                    GridLength c1 = CommonUtilities.ColumnWidthConverter(25);
                    GridLength c2 = GridLength.Auto;

                    var columnWidths = new GridLength[] { c1, c2 };

                    // Create the first table (which is for Tests Complete)
                    // Establish if the First can display both Tests Complete and Not Complete
                    testsCompleteTable = InitializeTable(columns, columnWidths, Properties.Resources.Text_ReadinessMonitors);

                    // Create Tests Complete Section
                    if (_readinessMonitors.TestsComplete.Count > 0)
                    {
                        row = 1;

                        CreateSectionSummaryHeader(ref testsCompleteTable, row, columns, Properties.Resources.Text_TestsComplete);

                        if (_readinessMonitors.TestsComplete.Count > 0)
                        {
                            foreach (var item in _readinessMonitors.TestsComplete)
                            {
                                CreateGreenCheckmarkTableRow(ref testsCompleteTable, ++row, item);
                            }
                        }

                        FlowDocument.Blocks.Add(testsCompleteTable);

                        columns = 2;
                        c1 = CommonUtilities.ColumnWidthConverter(25);
                        c2 = GridLength.Auto;

                        columnWidths = new GridLength[] { c1, c2 };

                        // When Tests Complete was drawn, Not Complete goes in a new untitled
                        // table, with its header in row 1 below an empty row 0.
                        notCompleteTable = InitializeTable(columns, columnWidths);
                    }
                    else
                    {
                        // With no completed tests, the titled table is reused, so the readiness
                        // title sits directly above the Not Complete rows.
                        notCompleteTable = testsCompleteTable;
                    }
                    
                    // Create Not Complete Section
                    if (_readinessMonitors.NotComplete.Count > 0)
                    {
                        // Row 1 is correct in both cases, because each table already has exactly
                        // one row at index 0.
                        row = 1;

                        CreateSectionSummaryHeader(ref notCompleteTable, row, columns, Properties.Resources.Text_NotComplete);

                        if (_readinessMonitors.NotComplete.Count > 0)
                        {
                            foreach (var item in _readinessMonitors.NotComplete)
                            {
                                CreateGreyCircleTableRow(ref notCompleteTable, ++row, item);
                            }
                        }

                        FlowDocument.Blocks.Add(notCompleteTable);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a bold line spanning columnSpan columns. row must equal the row count before the
        /// call, because the new row is looked up by that index.
        /// </summary>
        private void CreateSectionSummaryHeader(ref Table table, int row, int columnSpan, string text)
        {
            table.RowGroups[0].Rows.Add(new TableRow());
            var tableRow = table.RowGroups[0].Rows[row];
            var tableCell = new TableCell(new Paragraph(new Bold(new Run(text))))
            {
                ColumnSpan = columnSpan,
                BorderThickness = _zeroThickness,
                Padding = new Thickness(0, 0, 0, _tableCellPadding)
            };
            tableRow.Cells.Add(tableCell);
        }

        /// <summary>
        /// Appends one row to a four-column code table. row must equal the current row count.
        /// </summary>
        private void CreateCodeTableRow(ref Table table, int row, string code, string description)
        {
            table.RowGroups[0].Rows.Add(new TableRow());
            var tableRow = table.RowGroups[0].Rows[row];

            // A "no codes present" description, in any letter case, becomes one left-aligned cell
            // across all four columns, and the code is not shown.
            if (description.ToLower().Equals("no codes present"))
            {
                tableRow.Cells.Add(new TableCell(new Paragraph(new Run(description)))
                {
                    TextAlignment = TextAlignment.Left,
                    ColumnSpan = 4
                });                
            }
            else
            {
                // An empty first cell fills the narrow spacer column, so the code lines up in the
                // second column.
                tableRow.Cells.Add(new TableCell());
                tableRow.Cells.Add(new TableCell(new Paragraph(new Run(code)))
                {
                    TextAlignment = TextAlignment.Left
                });

                tableRow.Cells.Add(new TableCell(new Paragraph(new Run("|")))
                {
                    TextAlignment = TextAlignment.Center
                });

                tableRow.Cells.Add(new TableCell(new Paragraph(new Run(description)))
                {
                    TextAlignment = TextAlignment.Left
                });
            }
        }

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
        /// Appends a two-cell row: the icon, or an empty cell if the bitmap is null, and then the
        /// text. row must equal the current row count.
        /// </summary>
        private void CreateTableRowWithIcon(ref Table table, BitmapImage bitmap, int row, string text)
        {
            table.RowGroups[0].Rows.Add(new TableRow());
            var tableRow = table.RowGroups[0].Rows[row];
            if (bitmap != null)
            {
                // The image sits in a BlockUIContainer because a TableCell can hold only blocks.
                // The margin adds 5 units on each side of the icon.
                var blockContainer = new BlockUIContainer(new Image
                {
                    Source = bitmap,
                    Margin = new Thickness(5, 0, 5, 0)
                });
                tableRow.Cells.Add(new TableCell(blockContainer));
            }
            else
            {
                tableRow.Cells.Add(new TableCell());
            }

            var tableCell = new TableCell();
            tableCell.Blocks.Add(new Paragraph(new Run(text)));
            tableRow.Cells.Add(tableCell);
        }

        /// <summary>
        /// Every table gets one row group and a row 0, even without header text. Callers therefore
        /// number their own rows from 1. When columnWidths is given, it needs at least
        /// numberOfColumns entries.
        /// </summary>
        private Table InitializeTable(int numberOfColumns, GridLength[] columnWidths = null, string headerText = null)
        {
            var table = new Table
            {
                CellSpacing = 0,
                BorderThickness = _zeroThickness,
                Padding = _bodyPadding2
            };

            for (int i = 0; i < numberOfColumns; i++)
            {
                if (columnWidths != null)
                {
                    table.Columns.Add(new TableColumn() { Width = columnWidths[i] });
                }
                else
                {
                    table.Columns.Add(new TableColumn() { Width = GridLength.Auto });
                }
            }

            table.RowGroups.Add(new TableRowGroup());
            table.RowGroups[0].Rows.Add(new TableRow());
            if (!string.IsNullOrEmpty(headerText))
            {
                TableRow tableRow = table.RowGroups[0].Rows[0];
                // The header is drawn in upper case, bold and in the section colour, spanning
                // every column.
                TableCell tableCell = new TableCell(new Paragraph(new Bold(new Run(headerText.ToUpper()))))
                {
                    ColumnSpan = numberOfColumns,
                    BorderThickness = _zeroThickness,
                    Foreground = _sectionTitleTextColor,
                    Padding = new Thickness(0, 0, 0, _tableCellPadding)
                };
                tableRow.Cells.Add(tableCell);
            }
            return table;
        }

        /// <summary>
        /// Holds the readiness monitor names in the order they were parsed. Both lists are created
        /// in ProcessDataItems before any entries are added.
        /// </summary>
        public class ReadinessMonitors
        {
            public List<string> TestsComplete { get; set; }
            public List<string> NotComplete { get; set; }
        }
        #endregion
    }
}
