/*
 * Turns a VDoc's three positional item arrays (vehicle info, display info, codes) and a ShopInfo
 * into a printable WPF FlowDocument. CreateFlowDocument sets up the page and then calls
 * ProcessDataItems, which copies the date, titles, system name and item arrays into fields. It
 * then adds an optional title/date header table and the body: shop header lines, a vehicle
 * information table, and one or more code tables. Each section table comes from InitializeTable,
 * which reserves row 0 for a section title, and goes through FinalizeSection, which draws cell
 * borders and appends the table. The Create methods read the fields ProcessDataItems fills, so it
 * must run before any of them.
 */
using TALTANOR.Common;
using TALTANOR.Viewer.XMLCodesViewer.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Xml.Serialization;

namespace TALTANOR.Viewer.XMLCodesViewer.Helpers
{
    public class CodeScanFileLegacy : CodeScanFile
    {
        // Private Member Variables
        private string _infoBarTitle;
        /// <summary>
        /// Raw VIN from the VDoc; CreateVehicleInformationSection strips newlines and dashes from
        /// it in place.
        /// </summary>
        private string _vehicleVin;
        private string _system;
        /// <summary>
        /// The three arrays below are DataItems[0], [1] and [2] of the VDoc section, taken by
        /// position and not by any name.
        /// </summary>
        private TALTANOR.Common.Item[] _vehicleInfoItems;
        private TALTANOR.Common.Item[] _displayInfoItems;
        private TALTANOR.Common.Item[] _codesItems;
        /// <summary>
        /// Built once by ProcessDataItems; because it stays non-null afterwards, repeated
        /// CreateFlowDocument calls reuse the first result.
        /// </summary>
        private CodeScanResults _codeScanResults;

        // Constants
        private const double _pageWidth = 816.00;
        /// <summary>
        /// At WPF's 96 device-independent units per inch, 816 by 1056 gives an 8.5 by 11 inch page.
        /// </summary>
        private const double _pageHeight = 1056.00;

        // Settings
        private readonly double _defaultFontSize = Settings.Default.DefaultFontSize;
        /// <summary>
        /// Used only for the title/date header table; everything else inherits _defaultFontSize
        /// from the document.
        /// </summary>
        private readonly double _headerFontSize = Settings.Default.HeaderFontSize;

        // Common Fonts
        private readonly FontFamily _font = new FontFamily(Settings.Default.FontFamilyName);

        // Common Thickness
        private readonly Thickness _zeroThickness = new Thickness(0.00);

        // Common Colors
        private readonly Brush _backgroundColor = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xE5, 0xE5, 0xE5));

        // Page Padding
        private readonly Thickness _headerPadding = new Thickness(Settings.Default.PagePadding, Settings.Default.PagePadding / 2, Settings.Default.PagePadding, 0.00);

        // Body Padding
        private readonly Thickness _bodyPadding = new Thickness(Settings.Default.PagePadding, 0.00, Settings.Default.PagePadding, 0.00);

        // Table Cell Padding
        private readonly double _tableCellPadding = 2.00;

        // Error Message Padding
        private readonly Thickness _errorMessagePadding = new Thickness(25.00);

        /// <summary>
        /// Only stores the inputs; no document is built until CreateFlowDocument is called.
        /// </summary>
        public CodeScanFileLegacy(ShopInfo shopInfo, VDoc vdocData)
        {
            ShopInfo = shopInfo;
            VDocData = vdocData;
        }

        /// <summary>
        /// Each call replaces FlowDocument with a new one; isForPrinter true leaves out the
        /// title/date header table and keeps the body.
        /// </summary>
        public override void CreateFlowDocument(bool isForPrinter)
        {
            // Only bottom page padding is set here; side padding comes from each table's or
            // paragraph's own Padding.
            FlowDocument = new FlowDocument
            {
                FontFamily = _font,
                FontSize = _defaultFontSize,
                FontWeight = FontWeights.Normal,
                FontStyle = FontStyles.Normal,
                PageWidth = _pageWidth,
                PageHeight = _pageHeight,
                PagePadding = new Thickness(0, 0, 0, Settings.Default.PagePadding)
            };

            // Fix to ensure paragraphs don't have margins
            Style paragraphStyle = new Style(typeof(Paragraph));
            // A style keyed by the Paragraph type applies implicitly to every Paragraph in the
            // document, including those inside table cells, so none of them carries a default
            // margin.
            paragraphStyle.Setters.Add(new Setter(Paragraph.MarginProperty, _zeroThickness));
            FlowDocument.Resources.Add(typeof(Paragraph), paragraphStyle);

            // Must come before CreateHeader and CreateBody, which read the titles, date and item
            // arrays this step stores.
            ProcessDataItems();

            if (!isForPrinter)
            {
                CreateHeader();
            }

            CreateBody();
        }

        private void ProcessDataItems()
        {
            // With no VDoc the title and date fields are left unset and no code results are built.
            if (VDocData != null)
            {
                // Get the timestamp or send the datestamp
                if (ShopInfo.UseTimestamp)
                {
                    DateCreated = VDocData.DateCreated;
                }
                else
                {
                    // Keeps only the first run of three slash-separated digit groups and drops
                    // anything after it, such as a time; with no match Groups[1].Value is an empty
                    // string.
                    DateCreated = Regex.Match(VDocData.DateCreated, @"([\d]+\/[\d]+\/[\d]+)").Groups[1].Value;
                }

                // Store these items for easier use later
                _vehicleVin = VDocData.VehicleIdentificationNumber;
                // Indexing assumes DataItems has at least three entries in this fixed order.
                _vehicleInfoItems = VDocData.VDocSection.DataItems[0].Item;
                _displayInfoItems = VDocData.VDocSection.DataItems[1].Item;
                _codesItems = VDocData.VDocSection.DataItems[2].Item;

                // Names are compared case-insensitively through ToUpper; SingleOrDefault throws
                // InvalidOperationException if two items share the name, and returns null when
                // none match.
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

                if (_vehicleInfoItems.Where(x => x.name.ToUpper().Equals("SYSTEM")).SingleOrDefault() != null)
                {
                    _system = _vehicleInfoItems.Where(x => x.name.ToUpper().Equals("SYSTEM")).SingleOrDefault().value;
                }
                else
                {
                    _system = string.Empty;
                }

                // Checked after the lookup so both a missing and an empty INFOBAR value fall back
                // to the resource title.
                if (string.IsNullOrEmpty(_infoBarTitle))
                {
                    _infoBarTitle = Resources.Text_MainWindow_SectionTitle_VehicleCodes;
                }
            }

            // All codes go into a single SystemAnalysis named after _system with an empty header;
            // an empty codes array yields results with an empty SystemAnalyses list.
            if (_codeScanResults == null && _codesItems != null)
            {
                _codeScanResults = new CodeScanResults();
                _codeScanResults.SystemAnalyses = new List<SystemAnalysis>();

                SystemAnalysis systemAnalysis = null;

                foreach (TALTANOR.Common.Item item in _codesItems)
                {
                    // Only the first iteration creates the analysis; every later item is appended
                    // to SystemAnalyses[0].
                    if (_codeScanResults.SystemAnalyses.Count.Equals(0))
                    {
                        systemAnalysis = new SystemAnalysis();
                        systemAnalysis.SystemHeader = string.Empty;
                        systemAnalysis.SystemName = _system;
                        systemAnalysis.CodeScans = new List<CodeScan>();

                        _codeScanResults.SystemAnalyses.Add(systemAnalysis);
                    }

                    CodeScan codeScan = new CodeScan();

                    // Item name becomes the code and item value its description, matching the two
                    // columns of the codes table.
                    codeScan.Code = item.name;
                    codeScan.Description = item.value;

                    _codeScanResults.SystemAnalyses[0].CodeScans.Add(codeScan);
                }
            }
        }
        /// <summary>
        /// Three auto-width columns with an empty first cell, so the title sits in the middle cell
        /// and the date in the right-hand one.
        /// </summary>
        private void CreateHeader()
        {
            GridLength[] columnWidths = { GridLength.Auto, GridLength.Auto, GridLength.Auto };
            Table table = InitializeTable(3, columnWidths);

            table.Padding = _headerPadding;
            table.FontSize = _headerFontSize;

            table.RowGroups[0].Rows.Add(new TableRow());
            // Cells go into row 0, the row InitializeTable already created, not into the row added
            // on the line above; this table never goes through FinalizeSection, so it has no
            // borders.
            TableRow headerRow = table.RowGroups[0].Rows[0];

            headerRow.Cells.Add(new TableCell());
            headerRow.Cells.Add(new TableCell(new Paragraph(new Run(TitlebarTitle)) { TextAlignment = TextAlignment.Center }) { TextAlignment = TextAlignment.Center });

            headerRow.Cells.Add(new TableCell(new Paragraph(new Run(string.Format("{0}: {1}", Resources.Text_Date, DateCreated))) { TextAlignment = TextAlignment.Right }) { TextAlignment = TextAlignment.Right});

            FlowDocument.Blocks.Add(table);
        }
        /// <summary>
        /// Sections are appended in this order because each method adds its blocks directly to the
        /// end of FlowDocument.Blocks.
        /// </summary>
        private void CreateBody()
        {
            // Shop Header
            CreateShopHeader();

            // Vehicle Information
            CreateVehicleInformationSection();

            // Codes Section
            CreateCodesSection();
        }
        private void CreateShopHeader()
        {
            // Nothing is printed unless PrintShopHeader is set; each line is skipped when its
            // value is null or empty.
            if (ShopInfo.PrintShopHeader)
            {
                if (!string.IsNullOrEmpty(ShopInfo.ShopName))
                {
                    // Only the shop name is bold.
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopName, true));
                }

                if (!string.IsNullOrEmpty(ShopInfo.ShopAddress1))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopAddress1));
                }

                if (!string.IsNullOrEmpty(ShopInfo.ShopAddress2))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopAddress2));
                }

                // State and zip appear only together with the city: city, state and zip print as
                // "City, State Zip", city and state as "City, State", and a state or zip without a
                // city is not printed.
                if (!string.IsNullOrEmpty(ShopInfo.ShopCity))
                {
                    if (!string.IsNullOrEmpty(ShopInfo.ShopStateProvince))
                    {
                        if (!string.IsNullOrEmpty(ShopInfo.ShopZipPostalCode))
                        {
                            FlowDocument.Blocks.Add(CreateShopHeaderParagraph(string.Format("{0}, {1} {2}", ShopInfo.ShopCity, ShopInfo.ShopStateProvince, ShopInfo.ShopZipPostalCode)));
                        }
                        else
                        {
                            FlowDocument.Blocks.Add(CreateShopHeaderParagraph(string.Format("{0}, {1}", ShopInfo.ShopCity, ShopInfo.ShopStateProvince)));
                        }
                    }
                    else
                    {
                        FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopCity));
                    }
                }

                if (!string.IsNullOrEmpty(ShopInfo.ShopPhone1))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopPhone1));
                }

                if (!string.IsNullOrEmpty(ShopInfo.ShopPhone2))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopPhone2));
                }

                if (!string.IsNullOrEmpty(ShopInfo.ShopMessage1))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopMessage1));
                }

                if (!string.IsNullOrEmpty(ShopInfo.ShopMessage2))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopMessage2));
                }

                if (!string.IsNullOrEmpty(ShopInfo.ShopMessage3))
                {
                    FlowDocument.Blocks.Add(CreateShopHeaderParagraph(ShopInfo.ShopMessage3));
                }
            }
        }

        /// <summary>
        /// Uses _bodyPadding so the shop lines line up with the left edge of the tables below.
        /// </summary>
        private Paragraph CreateShopHeaderParagraph(string text, bool isBold = false)
        {
            Paragraph paragraph = new Paragraph
            {
                Margin = _zeroThickness,
                Padding = _bodyPadding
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

        private void CreateVehicleInformationSection()
        {
            // Starts at 0 because row 0 is the section title row; after each increment the new
            // row's index equals rowCounter.
            int rowCounter = 0;
            GridLength fixedColumnWidth = CommonUtilities.ColumnWidthConverter(150.00);
            GridLength star = CommonUtilities.ColumnWidthConverter(300.00);
            GridLength[] columnWidths = { fixedColumnWidth, star };
            Table table = InitializeTable(2, columnWidths, Resources.Text_MainWindow_SectionTitle_VehicleInfo);

            // Vehicle Identificaion Number
            if (!string.IsNullOrEmpty(_vehicleVin))
            {
                // Newlines and dashes are removed before the length check, so a VIN written with
                // dash separators can still count as 17 characters.
                _vehicleVin = _vehicleVin.Replace(Environment.NewLine, string.Empty);
                _vehicleVin = _vehicleVin.Replace("-", string.Empty);

                int vinLength = _vehicleVin.Length;

                // Only a VIN of exactly 17 characters gets a row; any other length is left out
                // with no message.
                if (vinLength.Equals(17))
                {
                    rowCounter++;

                    table.RowGroups[0].Rows.Add(new TableRow());
                    TableRow row = table.RowGroups[0].Rows[rowCounter];

                    TableCell tableCell1 = new TableCell
                    {
                        Background = _backgroundColor
                    };
                    tableCell1.Blocks.Add(new Paragraph(new Run("VIN")));
                    row.Cells.Add(tableCell1);

                    TableCell tableCell2 = new TableCell();
                    tableCell2.Blocks.Add(new Paragraph(new Run(_vehicleVin)));
                    row.Cells.Add(tableCell2);
                }
            }

            // Vehicle Information Items
            foreach (TALTANOR.Common.Item item in _vehicleInfoItems)
            {
                // Matched case-insensitively; skipping before rowCounter++ keeps rowCounter equal
                // to the next row's index.
                if (item.name.ToLower().Equals("ben"))
                {
                    continue; // Do not print "Battery Energy Number"
                }

                rowCounter++;

                table.RowGroups[0].Rows.Add(new TableRow());
                TableRow row = table.RowGroups[0].Rows[rowCounter];

                TableCell tableCell1 = new TableCell
                {
                    Background = _backgroundColor
                };
                tableCell1.Blocks.Add(new Paragraph(new Run(item.name)));
                row.Cells.Add(tableCell1);

                TableCell tableCell2 = new TableCell();
                tableCell2.Blocks.Add(new Paragraph(new Run(item.value)));
                row.Cells.Add(tableCell2);
            }

            FinalizeSection(table);
        }
        /// <summary>
        /// Builds one table per run of codes, starting a new table at each row whose value contains
        /// "memory codes:" and shading that row.
        /// </summary>
        private void CreateCodesSection()
        {
            int rowCounter = 0;
            Table table = null;
            string title = _infoBarTitle;

            // Title choice: no system gives the generic results title; a system plus an info bar
            // title containing "suretrack" gives "<system> Codes"; otherwise the info bar title is
            // kept.
            if (string.IsNullOrEmpty(_system))
            {
                title = Resources.Text_CodeScanResults;
            }
            else
            {
                if (_infoBarTitle.ToLower().Contains("suretrack"))
                {
                    title = string.Format("{0} Codes", _system);
                }
            }

            foreach (TALTANOR.Common.Item item in _codesItems)
            {
                rowCounter++;

                // Determine if this is a memory code
                bool isMemoryCode = item.value.ToLower().Contains("memory codes:");

                if (isMemoryCode)
                {
                    // A memory row after the first row closes the current table and restarts
                    // counting. For items A, B, M (memory), C: A opens the titled table, B is row
                    // 2, M finalizes it and opens a new table with M as row 1, and C becomes row 2
                    // there.
                    if (!rowCounter.Equals(1))
                    {
                        FinalizeSection(table);

                        rowCounter = 1;
                    }

                    if (rowCounter.Equals(1))
                    {
                        GridLength fixedColumnWidth = CommonUtilities.ColumnWidthConverter(150.00);
                        GridLength auto = GridLength.Auto;
                        GridLength[] columnWidths = { fixedColumnWidth, auto };

                        if (title != null)
                        {
                            table = InitializeTable(2, columnWidths, title);
                        }
                        else
                        {
                            table = InitializeTable(2, columnWidths, title);
                        }

                        // Cleared only on memory rows, so the title appears on the first table and
                        // on the first table opened by a memory row; later memory tables keep an
                        // empty row 0.
                        title = null;
                    }
                }
                else
                {
                    // A non-memory row opens a table only when it is the first item, since
                    // rowCounter never resets to 1 outside the memory branch.
                    if (rowCounter.Equals(1))
                    {
                        GridLength fixedColumnWidth = CommonUtilities.ColumnWidthConverter(150.00);
                        GridLength auto = GridLength.Auto;
                        GridLength[] columnWidths = { fixedColumnWidth, auto };

                        table = InitializeTable(2, columnWidths, title);
                    }
                }

                table.RowGroups[0].Rows.Add(new TableRow());
                // The row just added sits at index rowCounter because row 0 already holds the
                // title.
                TableRow row = table.RowGroups[0].Rows[rowCounter];

                TableCell tableCell1 = new TableCell();
                tableCell1.Blocks.Add(new Paragraph(new Run(item.name)));
                // Both cells of a memory row are shaded so the row reads as a sub-heading inside
                // its table.
                if (isMemoryCode)
                {
                    tableCell1.Background = _backgroundColor;
                }
                row.Cells.Add(tableCell1);

                TableCell tableCell2 = new TableCell();
                tableCell2.Blocks.Add(new Paragraph(new Run(item.value)));
                if (isMemoryCode)
                {
                    tableCell2.Background = _backgroundColor;
                }
                row.Cells.Add(tableCell2);
            }

            // Appends the last open table; with no codes table stays null and no codes section is
            // produced.
            FinalizeSection(table);
        }
        /// <summary>
        /// Draws a grid on every row except row 0 (the title row with a single spanning cell), then
        /// appends the table to the document.
        /// </summary>
        private void FinalizeSection(Table table)
        {
            if (table != null)
            {
                // Each bordered row is expected to have one cell per column; row 0 is skipped
                // because its single cell spans all columns.
                int tableColumnCount = table.Columns.Count;

                for (int i = 1; i < table.RowGroups[0].Rows.Count; i++)
                {
                    TableRow row = table.RowGroups[0].Rows[i];

                    for (int j = 0; j < tableColumnCount; j++)
                    {
                        // Outer edges get thickness 1 and shared inner edges 0.5 on each side, so
                        // two adjacent halves add up to match the outer lines. Thickness order is
                        // left, top, right, bottom.
                        row.Cells[j].BorderBrush = Brushes.Black;
                    }

                    // The first data row gets a full top edge; a table with only one data row
                    // takes this branch, so its bottom edge stays at 0.5.
                    if (i.Equals(1))
                    {
                        for (int k = 0; k < tableColumnCount; k++)
                        {
                            if (k.Equals(0))
                            {
                                row.Cells[k].BorderThickness = new Thickness(1, 1, 0.5, 0.5);
                            }
                            else if (k.Equals(tableColumnCount - 1))
                            {
                                row.Cells[k].BorderThickness = new Thickness(0.5, 1, 1, 0.5);
                            }
                            else
                            {
                                row.Cells[k].BorderThickness = new Thickness(0.5, 1, 0.5, 0.5);
                            }
                        }
                    }
                    else if (i.Equals(table.RowGroups[0].Rows.Count - 1))
                    {
                        // The last data row gets a full bottom edge.
                        for (int k = 0; k < tableColumnCount; k++)
                        {
                            if (k.Equals(0))
                            {
                                row.Cells[k].BorderThickness = new Thickness(1, 0.5, 0.5, 1);
                            }
                            else if (k.Equals(tableColumnCount - 1))
                            {
                                row.Cells[k].BorderThickness = new Thickness(0.5, 0.5, 1, 1);
                            }
                            else
                            {
                                row.Cells[k].BorderThickness = new Thickness(0.5, 0.5, 0.5, 1);
                            }
                        }
                    }
                    else
                    {
                        // Middle rows get full edges only on the outer left and right sides.
                        for (int k = 0; k < tableColumnCount; k++)
                        {
                            if (k.Equals(0))
                            {
                                row.Cells[k].BorderThickness = new Thickness(1, 0.5, 0.5, 0.5);
                            }
                            else if (k.Equals(tableColumnCount - 1))
                            {
                                row.Cells[k].BorderThickness = new Thickness(0.5, 0.5, 1, 0.5);
                            }
                            else
                            {
                                row.Cells[k].BorderThickness = new Thickness(0.5, 0.5, 0.5, 0.5);
                            }
                        }
                    }
                }

                // Tables land in the document in the order they are finalized.
                FlowDocument.Blocks.Add(table);
            }
        }
        /// <summary>
        /// When columnWidths is given it needs at least numberOfColumns entries. Row 0 is always
        /// created, even without headerText, and every caller's row indexing depends on it.
        /// </summary>
        private Table InitializeTable(int numberOfColumns, GridLength[] columnWidths = null, string headerText = null)
        {
            Table table = new Table
            {
                CellSpacing = 0,
                BorderThickness = _zeroThickness,
                Padding = _bodyPadding
            };

            for (int i = 0; i < numberOfColumns; i++)
            {
                if (columnWidths != null)
                {
                    table.Columns.Add(new TableColumn() { Width = columnWidths[i] });
                }
                else
                {
                    table.Columns.Add(new TableColumn { Width = GridLength.Auto });
                }
            }

            // Technically using a "header" is incorrect for tables
            // What we are really doing is adding paragraph to the tables flow document
            // Don't use table.Rows.Count only set that row in RowGroup (which is auto added)            
            table.RowGroups.Add(new TableRowGroup());
            // The first row of the group serves as the title slot, so data rows start at index 1.
            table.RowGroups[0].Rows.Add(new TableRow());

            if (!string.IsNullOrEmpty(headerText))
            {
                TableRow headerRow = table.RowGroups[0].Rows[0];

                // The title is upper-cased, bold, spans every column, has no border and gets only
                // a small bottom gap before the data rows.
                TableCell headerCell = new TableCell(new Paragraph(new Bold(new Run(headerText.ToUpper())))) { ColumnSpan = numberOfColumns, BorderThickness = _zeroThickness, Padding = new Thickness(0.00, 0.00, 0.00, _tableCellPadding) };
                headerRow.Cells.Add(headerCell);
            }

            return table;
        }
    }
}
