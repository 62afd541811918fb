/*
 * Builds a WPF FlowDocument report of vehicle code scan results from a parsed VDoc and shop
 * details, for the screen or for a printer. CreateFlowDocument is the entry point: it sets the
 * page geometry, copies the values it needs out of VDocData into fields through ProcessDataItems,
 * loads the icon bitmaps and sets a watermark background. It then adds a header (screen only) and
 * appends the body sections top to bottom. Most section methods wrap WPF controls in a
 * BlockUIContainer appended to FlowDocument.Blocks, so their call order fixes the page order. The
 * user note block is editable on screen; its mouse handlers write the note back into VDocData and
 * the codes file, and record whether a later printer render should include it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using TALTANOR.Common;

namespace TALTANOR.Viewer.XMLCodesViewer.Helpers
{
    /// <summary>
    /// Holds per-render state in fields filled by ProcessDataItems and LoadEmbeddedImages; the
    /// section builders read those fields, so they only produce meaningful output after
    /// CreateFlowDocument has run those two steps.
    /// </summary>
    public class CodeScanFile_17_4 : CodeScanFile
    {
        #region Instance Variables

        /// <summary>
        /// Section title used by the single-system layout; taken from the CODETYPE vehicle item, or
        /// the localized "code scan results" text when that item is absent.
        /// </summary>
        private string _codeType;
        /// <summary>
        /// Copied as-is from VDocData; CreateVehicleInformationSection later strips newlines and
        /// hyphens from this field in place.
        /// </summary>
        internal string _vehicleVin;
        internal string _licensePlateNumber;
        internal string _odometer;
        private string _system;
        /// <summary>
        /// Items from DataItems[0]; each becomes a two-column row in the vehicle section, except
        /// those named ben or codetype.
        /// </summary>
        internal Item[] _vehicleInfoItems;
        /// <summary>
        /// Items from DataItems[1]; only the TITLEBAR entry is read, to fill TitlebarTitle for the
        /// screen header.
        /// </summary>
        private Item[] _displayInfoItems;
        private string _userNote;
        /// <summary>
        /// Multi-system scan result; when it is non-null it takes precedence over
        /// _codeScansSingleSystem in CreateCodeScanResultsSection.
        /// </summary>
        private CodeScanSystems _codeScansSystems;
        private ReadinessMonitorsTestsComplete _readinessMonitorsTestsComplete;
        private ReadinessMonitorsNotComplete _readinessMonitorsNotComplete;
        /// <summary>
        /// Flat code list from DataItems[2].Item, rendered only when no CodeScanSystems block is
        /// present.
        /// </summary>
        private Item[] _codeScansSingleSystem;
        /// <summary>
        /// Set at the start of each CreateFlowDocument call; it decides whether the screen header,
        /// the note checkbox panel and the note section itself are built.
        /// </summary>
        internal bool _isForPrinter;
        /// <summary>
        /// Changed only by uiCont1_MouseLeave from the note checkbox, so a printer render includes
        /// the note only after the box was ticked on screen and the mouse then left the note block.
        /// </summary>
        private bool _printUserNote;

        // 8.5" wide by 11" tall OR 612 px wide by 792 px tall @ 72 dots per inch; 816 x 1056 @ 96 DPI
        internal const double _pageWidth = 816;
        private const double _pageHeight = 1056;

        /// <summary>
        /// Font size of the large report title drawn by CreateDocumentTitle.
        /// </summary>
        internal const double _documentTitleFontSize = 36;

        /// <summary>
        /// Settings values are read once, when the instance is constructed, so later settings
        /// changes need a new instance to take effect.
        /// </summary>
        private readonly double _defaultFontSize = Properties.Settings.Default.DefaultFontSize;
        private readonly double _headerFontSize = Properties.Settings.Default.HeaderFontSize;
        /// <summary>
        /// Three header labels of 272 each add up to 816, the full page width, so the header row
        /// spans the page exactly.
        /// </summary>
        private readonly double _headerLabelWidth = 272;
        private readonly FontFamily _font = new FontFamily(Properties.Settings.Default.FontFamilyName);
        internal readonly Thickness _zeroThickness = new Thickness(0d);
        /// <summary>
        /// Slate grey behind the vehicle information rows; both columns and their panel use it so
        /// the gaps between cells stay the same colour.
        /// </summary>
        internal readonly Brush _vehicleInfoBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 127, 140, 153));
        internal readonly Brush _documentTitleTextColor = new SolidColorBrush(Color.FromArgb(255, 0, 62, 99));
        private readonly Brush _sectionTitleTextColor = new SolidColorBrush(Color.FromArgb(255, 76, 114, 153));

        /// <summary>
        /// Outer header padding: PagePadding on the left and right with half of it on top; with a
        /// PagePadding of 40 this gives 40, 20, 40, 0.
        /// </summary>
        private readonly Thickness _headerPadding1 = new Thickness(Properties.Settings.Default.PagePadding, Properties.Settings.Default.PagePadding / 2, Properties.Settings.Default.PagePadding, 0d);
        /// <summary>
        /// The centred title label only takes the top offset, so its text stays centred in its own
        /// 272-wide slot.
        /// </summary>
        private readonly Thickness _headerPadding2 = new Thickness(0d, Properties.Settings.Default.PagePadding / 2, 0d, 0d);
        /// <summary>
        /// Padding for the first block of a section: page margins left and right plus a 20 gap
        /// above, separating it from the previous section.
        /// </summary>
        internal readonly Thickness _bodyPadding1 = new Thickness(Properties.Settings.Default.PagePadding, 20d, Properties.Settings.Default.PagePadding, 0d);
        /// <summary>
        /// Padding for continuation blocks: same side margins but no top gap, so they sit directly
        /// under the section header.
        /// </summary>
        private readonly Thickness _bodyPadding2 = new Thickness(Properties.Settings.Default.PagePadding, 0d, Properties.Settings.Default.PagePadding, 0d);

        /// <summary>
        /// Small bottom gap used under individual result rows and sub-headers.
        /// </summary>
        private readonly double _subHeaderPadding = 2d;

        /// <summary>
        /// Icon bitmaps shared by the row helpers; they stay null until LoadEmbeddedImages runs.
        /// </summary>
        private BitmapImage _yellowCautionImage;
        private BitmapImage _greenCheckImage;
        private BitmapImage _whiteAsterickImage;
        private BitmapImage _greyCircleImage;
        #endregion

        #region Exposed Methods

        /// <summary>
        /// Only stores the inputs; no document exists until CreateFlowDocument is called.
        /// </summary>
        public CodeScanFile_17_4(string codesFile, ShopInfo shopInfo, VDoc vdocData)
        {
            this.CodesFile = codesFile;
            this.ShopInfo = shopInfo;
            this.VDocData = vdocData;
        }

        /// <summary>
        /// Builds a fresh FlowDocument on every call, replacing any earlier one, so the screen and
        /// printer versions are separate renders of the same data.
        /// </summary>
        public override void CreateFlowDocument(bool isForPrinter)
        {
            _isForPrinter = isForPrinter;

            // Only the bottom page padding is set; horizontal margins come from the per-block
            // paddings so the full-width header and vehicle rows can touch the page edges.
            this.FlowDocument = new FlowDocument
            {
                FontFamily = _font,
                FontSize = _defaultFontSize,
                FontWeight = FontWeights.Normal,
                FontStyle = FontStyles.Normal,
                PageWidth = _pageWidth,
                PageHeight = _pageHeight,
                PagePadding = new Thickness(0d, 0d, 0d, Properties.Settings.Default.PagePadding),
            };

            // Must run before the section builders, which read the fields it fills; the bitmaps
            // must likewise be loaded before any icon row is created.
            this.ProcessDataItems();

            // load images
            this.LoadEmbeddedImages();

            // create the document background
            this.CreateDocumentWatermark();

            // The titlebar/date header is omitted on paper.
            if (!_isForPrinter)
            {
                // create the document header (screen only)
                this.CreateHeader();
            }

            // create the document body
            this.CreateBody();
        }

        /// <summary>
        /// Unpacks VDocData by position: DataItems[0] holds vehicle details, [1] display settings
        /// and [2] the scan results. When VDocData is null nothing is copied and every field keeps
        /// its current value.
        /// </summary>
        private void ProcessDataItems()
        {
            if (this.VDocData != null)
            {
                // With UseTimestamp the whole DateCreated string is shown; otherwise only its
                // first digits/digits/digits run is kept.
                if (this.ShopInfo.UseTimestamp == true)
                {
                    this.DateCreated = this.VDocData.DateCreated;
                }
                else
                {
                    // For a value such as "digits/digits/digits then a time", Groups[1] keeps just
                    // the slashed part; when nothing matches the group is unsuccessful and its
                    // Value is empty.
                    this.DateCreated = System.Text.RegularExpressions.Regex.Match(this.VDocData.DateCreated, "([\\d]+\\/[\\d]+\\/[\\d]+)").Groups[1].Value;
                }
                _vehicleVin = this.VDocData.VehicleIdentificationNumber;
                _licensePlateNumber = this.VDocData.LicensePlateNumber;
                _odometer = this.VDocData.Odometer;
                _vehicleInfoItems = this.VDocData.VDocSection.DataItems[0].Item;
                _displayInfoItems = this.VDocData.VDocSection.DataItems[1].Item;
                _userNote = this.VDocData.UserNote[0].Value;
                // Each of the three result parts is optional; a null part leaves the corresponding
                // field as it was.
                if (this.VDocData.VDocSection.DataItems[2].CodeScanSystems != null)
                    _codeScansSystems = this.VDocData.VDocSection.DataItems[2].CodeScanSystems;
                if (this.VDocData.VDocSection.DataItems[2].ReadinessMonitorsTestsComplete != null)
                    _readinessMonitorsTestsComplete = this.VDocData.VDocSection.DataItems[2].ReadinessMonitorsTestsComplete;
                if (this.VDocData.VDocSection.DataItems[2].ReadinessMonitorsNotComplete != null)
                    _readinessMonitorsNotComplete = this.VDocData.VDocSection.DataItems[2].ReadinessMonitorsNotComplete;

                // Names are compared case-insensitively through ToUpper; SingleOrDefault throws
                // when more than one item carries the same name, and yields null when none does,
                // which selects the fallback branch.
                if (_displayInfoItems.Where(x => x.name.ToUpper().Equals("TITLEBAR")).SingleOrDefault() != null)
                    this.TitlebarTitle = _displayInfoItems.Where(x => x.name.ToUpper().Equals("TITLEBAR")).SingleOrDefault().value;
                else
                    this.TitlebarTitle = string.Empty;

                // CODETYPE both titles the single-system section and is hidden from the vehicle
                // rows.
                if (_vehicleInfoItems.Where(x => x.name.ToUpper().Equals("CODETYPE")).SingleOrDefault() != null)
                    _codeType = _vehicleInfoItems.Where(x => x.name.ToUpper().Equals("CODETYPE")).SingleOrDefault().value;
                else
                    _codeType = Properties.Resources.Text_CodeScanResults;

                if (_vehicleInfoItems.Where(x => x.name.ToUpper().Equals("SYSTEM")).SingleOrDefault() != null)
                    _system = _vehicleInfoItems.Where(x => x.name.ToUpper().Equals("SYSTEM")).SingleOrDefault().value;
                else
                    _system = string.Empty;

                // Kept alongside the systems block; which one is drawn is decided later by
                // CreateCodeScanResultsSection.
                if (this.VDocData.VDocSection.DataItems[2].Item != null)
                {
                    _codeScansSingleSystem = this.VDocData.VDocSection.DataItems[2].Item;
                }
            }
        }

        /// <summary>
        /// Each BitmapImage gets its stream between BeginInit and EndInit, which decodes it.
        /// Manifest resource names are the default namespace plus folder plus file name, so
        /// renaming or moving an image changes its name and GetManifestResourceStream then returns
        /// null.
        /// </summary>
        private void LoadEmbeddedImages()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            _yellowCautionImage = new BitmapImage();
            _yellowCautionImage.BeginInit();
            _yellowCautionImage.StreamSource = assembly.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.alert_24x24.png");
            _yellowCautionImage.EndInit();

            _greenCheckImage = new BitmapImage();
            _greenCheckImage.BeginInit();
            _greenCheckImage.StreamSource = assembly.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.check_24x24.png");
            _greenCheckImage.EndInit();

            _whiteAsterickImage = new BitmapImage();
            _whiteAsterickImage.BeginInit();
            _whiteAsterickImage.StreamSource = assembly.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.asterick.png");
            _whiteAsterickImage.EndInit();

            _greyCircleImage = new BitmapImage();
            _greyCircleImage.BeginInit();
            _greyCircleImage.StreamSource = assembly.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.off_24x24.png");
            _greyCircleImage.EndInit();
        }

        /// <summary>
        /// Uses a single image as the document background instead of placing it in the content
        /// flow, so it sits behind every section.
        /// </summary>
        private void CreateDocumentWatermark()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            BitmapImage backgroundImage = new BitmapImage();
            backgroundImage.BeginInit();
            backgroundImage.StreamSource = assembly.GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.streetLines_500x175.png");
            backgroundImage.EndInit();

            ImageBrush imageBrush = new ImageBrush();
            imageBrush.ImageSource = backgroundImage;
            // Anchored to the bottom-right corner and drawn at its own pixel size, with no tiling
            // or stretching.
            imageBrush.AlignmentY = AlignmentY.Bottom;
            imageBrush.AlignmentX = AlignmentX.Right;
            imageBrush.Stretch = Stretch.None;

            this.FlowDocument.Background = imageBrush;
        }

        /// <summary>
        /// Builds the screen-only header as one horizontal row of three equal labels: blank left,
        /// title centred, date right.
        /// </summary>
        private void CreateHeader()
        {
            StackPanel stackPanel1 = new StackPanel
            {
                Orientation = Orientation.Horizontal,
            };

            Label label = new Label
            {
                FontSize = _headerFontSize,
                Width = _headerLabelWidth,
                Padding = _headerPadding1,
            };

            // Shows the TITLEBAR value found by ProcessDataItems, or nothing when that item was
            // absent.
            Label label2 = new Label
            {
                FontSize = _headerFontSize,
                Width = _headerLabelWidth,
                Padding = _headerPadding2,
                HorizontalContentAlignment = HorizontalAlignment.Center,
                Content = this.TitlebarTitle
            };

            // Combines the localized "Date" text with DateCreated as trimmed by ProcessDataItems.
            Label label3 = new Label
            {
                FontSize = _headerFontSize,
                Width = _headerLabelWidth,
                Padding = _headerPadding1,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Content = $"{Properties.Resources.Text_Date}: {this.DateCreated}"
            };

            stackPanel1.Children.Add(label);
            stackPanel1.Children.Add(label2);
            stackPanel1.Children.Add(label3);

            // BlockUIContainer is what lets an ordinary WPF element live inside the flow
            // document's block list.
            BlockUIContainer uiContainer = new BlockUIContainer
            {
                Child = stackPanel1
            };

            this.FlowDocument.Blocks.Add(uiContainer);
        }

        /// <summary>
        /// Sections are appended in this order, which is the order they appear on the page.
        /// </summary>
        private void CreateBody()
        {
            this.CreateShopHeader();

            this.CreateDocumentTitle();

            this.CreateVehicleInformationSection();

            this.CreateUserNoteSection();

            this.CreateCodeScanResultsSection();

            this.CreateReadinessMonitorsSection();
        }

        /// <summary>
        /// One line of the shop header; bold is used only for the shop name.
        /// </summary>
        private Label CreateShopHeaderLabel(string text, bool isBold)
        {
            Label label = new Label
            {
                Margin = _zeroThickness,
                Content = text
            };

            if (isBold)
            {
                label.FontWeight = FontWeights.Bold;
            }

            return label;
        }

        /// <summary>
        /// Estimates a column width of 9 units per character of the longest code name; for names
        /// "P0300" and "U0100A" the longest has 6 characters, giving 54.
        /// </summary>
        private double CalculateCodeLabelWidth(Item[] codeScanItems)
        {
            return Convert.ToDouble(codeScanItems.OrderByDescending(x => x.name.Length).FirstOrDefault().name.Length) * 9d;
        }

        /// <summary>
        /// Builds one result line in one of three forms: indented name and wrapped value separated
        /// by a bar when the name is present, the value alone when only the value is set, and the
        /// localized "no codes present" text when both are empty.
        /// </summary>
        private UIElement CreateCodeScanElement(Item codeScanItem, double codeWidth)
        {
            Label label = null;
            StackPanel stackPanel = null;
            if (!string.IsNullOrEmpty(codeScanItem.name))
            {
                stackPanel = new StackPanel
                {
                    Orientation = Orientation.Horizontal
                };

                // The two-space prefix indents codes under their system header, and the suffix
                // draws the bar separating the code from its description.
                Label prefixLabel = new Label
                {
                    Padding = new Thickness(0d, 0d, 0d, _subHeaderPadding),
                    Content = "  "
                };

                Label codeLabel = new Label
                {
                    Width = codeWidth,
                    Padding = new Thickness(0d, 0d, 0d, _subHeaderPadding),
                    Content = codeScanItem.name,
                };

                Label suffixLabel = new Label
                {
                    Padding = new Thickness(0d, 0d, 0d, _subHeaderPadding),
                    Content = " |  ",
                };

                // Measuring against unlimited space makes DesiredSize report each label's natural
                // width; the code label's fixed Width makes its share equal codeWidth, so every
                // row of one system gets the same left part.
                prefixLabel.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                codeLabel.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                suffixLabel.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                double labelWidth = prefixLabel.DesiredSize.Width + codeLabel.DesiredSize.Width + suffixLabel.DesiredSize.Width;

                // The description gets what remains of the page after both side paddings, the
                // measured labels and 20 extra; with a PagePadding of 40 and labels totalling 100
                // it is 816 - 80 - 120 = 616 wide and wraps inside that.
                const double ex_AdditionalWidth = 20d;
                TextBlock valueText = new TextBlock
                {
                    Padding = new Thickness(0d, 0d, 0d, _subHeaderPadding),
                    Text = codeScanItem.value,
                    TextWrapping = TextWrapping.Wrap,
                    Width = _pageWidth - (Properties.Settings.Default.PagePadding * 2) - (labelWidth + ex_AdditionalWidth),
                };

                stackPanel.Children.Add(prefixLabel);
                stackPanel.Children.Add(codeLabel);
                stackPanel.Children.Add(suffixLabel);
                stackPanel.Children.Add(valueText);
            }
            else if (!string.IsNullOrEmpty(codeScanItem.value))
            {
                // Value-only items are shown as plain text with no indent or separator.
                label = new Label
                {
                    Padding = new Thickness(0d, 0d, 0d, _subHeaderPadding),
                    Content = string.Format("{0}", codeScanItem.value),
                };
            }
            else
            {
                label = new Label
                {
                    Padding = new Thickness(0d, 0d, 0d, _subHeaderPadding),
                    Content = Properties.Resources.Text_NoCodesPresent,
                };
            }

            // Exactly one of the two locals was built, so the non-null one is returned.
            if (label != null)
                return label;
            else
                return stackPanel;
        }

        /// <summary>
        /// The four row helpers differ only in the icon they pass; the names describe the icon
        /// meaning, which the section code relies on.
        /// </summary>
        private StackPanel CreateGreenCheckmarkRow(string text)
        {
            return CreateRowWithIcon(_greenCheckImage, text);
        }

        private StackPanel CreateYellowCautionRow(string text)
        {
            return CreateRowWithIcon(_yellowCautionImage, text);
        }

        private StackPanel CreateBlackAsterickRow(string text)
        {
            return CreateRowWithIcon(_whiteAsterickImage, text);
        }

        private StackPanel CreateGreyCircleRow(string text)
        {
            return CreateRowWithIcon(_greyCircleImage, text);
        }

        /// <summary>
        /// Lays out an 18-wide icon with 5 on each side followed by a 798-wide text label in one
        /// horizontal row.
        /// </summary>
        private StackPanel CreateRowWithIcon(BitmapImage bitmap, string text)
        {
            StackPanel stackPanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
            };

            Image image = new Image
            {
                Width = 18d,
                Source = bitmap,
                Margin = new Thickness(5d, 0d, 5d, 0d),
            };

            Label label = new Label
            {
                Width = 798,
                Content = text
            };

            stackPanel.Children.Add(image);
            stackPanel.Children.Add(label);

            return stackPanel;
        }

        /// <summary>
        /// Common style for section titles; callers pass the text already upper-cased.
        /// </summary>
        internal Label CreateSectionHeader(string headerText)
        {
            return new Label
            {
                Foreground = _sectionTitleTextColor,
                FontWeight = FontWeights.Bold,
                Margin = _zeroThickness,
                Content = headerText
            };
        }

        /// <summary>
        /// Label column of a vehicle row; its 185 width plus the value column's 631 equals the 816
        /// page width.
        /// </summary>
        internal Label CreateVehicleInformationColumn1(string text)
        {
            return new Label
            {
                Margin = new Thickness(1d),
                Width = 185,
                Background = _vehicleInfoBackgroundColor,
                Foreground = Brushes.White,
                BorderThickness = _zeroThickness,
                Content = text
            };
        }

        /// <summary>
        /// The small left padding nudges the values away from the label column's edge.
        /// </summary>
        internal Label CreateVehicleInformationColumn2(string text)
        {
            return new Label
            {
                Margin = _zeroThickness,
                Padding = new Thickness(2.35, 0, 0, 0),
                Width = 631,
                Background = _vehicleInfoBackgroundColor,
                Foreground = Brushes.White,
                BorderThickness = _zeroThickness,
                Content = text
            };
        }

        /// <summary>
        /// Adds the shop block only when PrintShopHeader is true; each shop field that is null or
        /// empty is skipped, so no blank lines appear.
        /// </summary>
        internal virtual void CreateShopHeader()
        {
            if (this.ShopInfo.PrintShopHeader == true)
            {
                StackPanel stackPanel = new StackPanel
                {
                    Orientation = Orientation.Vertical,
                };

                if (!string.IsNullOrEmpty(this.ShopInfo.ShopName))
                {
                    stackPanel.Children.Add(CreateShopHeaderLabel(this.ShopInfo.ShopName, true));
                }
                if (!string.IsNullOrEmpty(this.ShopInfo.ShopAddress1))
                {
                    stackPanel.Children.Add(CreateShopHeaderLabel(this.ShopInfo.ShopAddress1, false));
                }
                if (!string.IsNullOrEmpty(this.ShopInfo.ShopAddress2))
                {
                    stackPanel.Children.Add(CreateShopHeaderLabel(this.ShopInfo.ShopAddress2, false));
                }

                // The city line is built only when a city exists: city, state and postal code give
                // "City, State Postal"; without a postal code "City, State"; without a state just
                // the city. A state or postal code without a city is not shown.
                if (!string.IsNullOrEmpty(this.ShopInfo.ShopCity))
                {
                    if (!string.IsNullOrEmpty(this.ShopInfo.ShopStateProvince))
                    {
                        if (!string.IsNullOrEmpty(this.ShopInfo.ShopZipPostalCode))
                        {
                            stackPanel.Children.Add(CreateShopHeaderLabel(string.Format("{0}, {1} {2}", this.ShopInfo.ShopCity, this.ShopInfo.ShopStateProvince, this.ShopInfo.ShopZipPostalCode), false));
                        }
                        else
                        {
                            stackPanel.Children.Add(CreateShopHeaderLabel(string.Format("{0}, {1}", this.ShopInfo.ShopCity, this.ShopInfo.ShopStateProvince), false));
                        }
                    }
                    else
                    {
                        stackPanel.Children.Add(CreateShopHeaderLabel(this.ShopInfo.ShopCity, false));
                    }
                }

                if (!string.IsNullOrEmpty(this.ShopInfo.ShopPhone1))
                {
                    stackPanel.Children.Add(CreateShopHeaderLabel(this.ShopInfo.ShopPhone1, false));
                }

                if (!string.IsNullOrEmpty(this.ShopInfo.ShopPhone2))
                {
                    stackPanel.Children.Add(CreateShopHeaderLabel(this.ShopInfo.ShopPhone2, false));
                }

                if (!string.IsNullOrEmpty(this.ShopInfo.ShopMessage1))
                {
                    stackPanel.Children.Add(CreateShopHeaderLabel(this.ShopInfo.ShopMessage1, false));
                }
                if (!string.IsNullOrEmpty(this.ShopInfo.ShopMessage2))
                {
                    stackPanel.Children.Add(CreateShopHeaderLabel(this.ShopInfo.ShopMessage2, false));
                }
                if (!string.IsNullOrEmpty(this.ShopInfo.ShopMessage3))
                {
                    stackPanel.Children.Add(CreateShopHeaderLabel(this.ShopInfo.ShopMessage3, false));
                }

                // Wrapped with the first-block padding so the shop lines align with the rest of
                // the body.
                var uiContainer = new BlockUIContainer()
                {
                    Padding = _bodyPadding1,
                    Child = stackPanel
                };

                this.FlowDocument.Blocks.Add(uiContainer);
            }
        }

        /// <summary>
        /// Adds the fixed localized report title in large bold text.
        /// </summary>
        internal virtual void CreateDocumentTitle()
        {
            var documentTitle = new Label
            {
                FontSize = _documentTitleFontSize,
                FontWeight = FontWeights.Bold,
                Foreground = _documentTitleTextColor,
                Margin = _zeroThickness,
                Padding = _bodyPadding1,
                Content = Properties.Resources.Text_Title
            };

            var uiContainer = new BlockUIContainer
            {
                Child = documentTitle
            };

            this.FlowDocument.Blocks.Add(uiContainer);
        }

        /// <summary>
        /// Builds the vehicle section as a header followed by a grey block of label/value rows:
        /// first the VIN, then each remaining vehicle item in its stored order.
        /// </summary>
        internal virtual void CreateVehicleInformationSection()
        {
            var stackPanel = new StackPanel
            {
                Orientation = Orientation.Vertical
            };

            var vehicleInformationLabel = CreateSectionHeader(Properties.Resources.Text_MainWindow_SectionTitle_VehicleInfo.ToUpper());
            stackPanel.Children.Add(vehicleInformationLabel);

            var vehicleInformationStackPanel = new StackPanel
            {
                Orientation = Orientation.Vertical,
                Background = _vehicleInfoBackgroundColor
            };

            #region VIN

            if (!string.IsNullOrEmpty(_vehicleVin))
            {
                // Normalizes the VIN in the field itself, so later reads see the stripped form; a
                // value with two hyphens and 17 other characters becomes 17 characters.
                _vehicleVin = _vehicleVin.Replace(Environment.NewLine, string.Empty);
                _vehicleVin = _vehicleVin.Replace("-", string.Empty);
                var vinLength = _vehicleVin.Length;

                // Only a value of exactly 17 characters after stripping gets a VIN row; any other
                // length shows no VIN row at all.
                if (vinLength.Equals(17))
                {
                    var vinRow = new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                    };

                    vinRow.Children.Add(CreateVehicleInformationColumn1("VIN"));
                    vinRow.Children.Add(CreateVehicleInformationColumn2(_vehicleVin));
                    vehicleInformationStackPanel.Children.Add(vinRow);
                }
            }

            #endregion VIN

            #region Vehicle Info Items

            // Item names are compared in lower case, so "BEN" or "CodeType" are also skipped; all
            // other items are shown under their own name.
            foreach (var item in _vehicleInfoItems)
            {
                if (!item.name.ToLower().Equals("ben") && !item.name.ToLower().Equals("codetype"))
                {
                    var vehicleInfoItemRow = new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                    };

                    vehicleInfoItemRow.Children.Add(CreateVehicleInformationColumn1(item.name));
                    vehicleInfoItemRow.Children.Add(CreateVehicleInformationColumn2(item.value));
                    vehicleInformationStackPanel.Children.Add(vehicleInfoItemRow);
                }
            }

            #endregion Vehicle Info Items

            stackPanel.Children.Add(vehicleInformationStackPanel);

            var uiContainer = new BlockUIContainer
            {
                Padding = _bodyPadding1,
                Child = stackPanel
            };

            this.FlowDocument.Blocks.Add(uiContainer);
        }

        /// <summary>
        /// On screen the note block is always built; on paper only when _printUserNote was set
        /// through the checkbox.
        /// </summary>
        internal virtual void CreateUserNoteSection()
        {
            if ((this._isForPrinter == true && this._printUserNote == true) || (this._isForPrinter == false))
            {
                var stackPanel = new StackPanel();
                // Handled by stackpanel1_RequestBringIntoView, which marks the request handled so
                // clicking into the note does not scroll the document.
                stackPanel.RequestBringIntoView += new RequestBringIntoViewEventHandler(this.stackpanel1_RequestBringIntoView);
                // Starts hidden; uiCont1_MouseEnter shows it while the mouse is over the note
                // block.
                var buttonsPanel = new StackPanel
                {
                    Visibility = Visibility.Hidden,
                    Orientation = Orientation.Horizontal
                };

                var userNoteLabel = new Label
                {
                    Content = Properties.Resources.Text_UserNote,
                    FontFamily = _font,
                    FontSize = _defaultFontSize,
                    FontWeight = FontWeights.Bold,
                    Foreground = _sectionTitleTextColor,
                };

                // MaxLines in WPF limits how many lines the box shows, not how many it holds, so
                // textbox_TextChanged enforces the 10-line cap; MaxLength caps the note at 960
                // characters.
                var userNoteField = new TextBox
                {
                    MinLines = 1,
                    MaxLines = 10,
                    MaxLength = 960,
                    TextWrapping = TextWrapping.Wrap,
                    AcceptsReturn = true,
                    VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
                    SelectionStart = 0,
                    Background = Brushes.Transparent,
                    BorderBrush = Brushes.Transparent,
                };
                userNoteField.TextChanged += this.textbox_TextChanged;
                userNoteField.PreviewMouseDown += this.textbox_PreviewMouseDown;

                // An empty note shows the localized prompt text, which the mouse handlers treat as
                // "no note".
                if (string.IsNullOrEmpty(_userNote))
                {
                    userNoteField.Text = Properties.Resources.Text_TypeUserNoteHere;
                }
                else
                {
                    userNoteField.Text = _userNote;
                }

                // The mouse handlers read this panel by index: child 1 must be the text box and
                // child 2 the buttons panel, so this order must be kept.
                stackPanel.Children.Add(userNoteLabel);
                stackPanel.Children.Add(userNoteField);

                var printCheckBox = new CheckBox
                {
                    Margin = new Thickness(0, 3, 0, 0)
                };
                buttonsPanel.Children.Add(printCheckBox);

                var printCheckBoxLabel = new Label
                {
                    Margin = new Thickness(3, 3, 0, 0),
                    Content = Properties.Resources.Text_AddUserNoteForPrinter
                };
                buttonsPanel.Children.Add(printCheckBoxLabel);

                // The checkbox panel exists only on screen; a printed note block holds just the
                // label and the text.
                if (this._isForPrinter == false)
                {
                    stackPanel.Children.Add(buttonsPanel);
                }

                var uiContainer1 = new BlockUIContainer()
                {
                    Padding = _bodyPadding1,
                };
                // Hovering shows the border and checkbox; leaving the block saves the note and
                // reads the checkbox state.
                uiContainer1.MouseEnter += this.uiCont1_MouseEnter;
                uiContainer1.MouseLeave += this.uiCont1_MouseLeave;
                uiContainer1.Child = stackPanel;

                this.FlowDocument.Blocks.Add(uiContainer1);
            }
        }

        /// <summary>
        /// Uses the per-system layout when a CodeScanSystems block exists, otherwise falls back to
        /// the flat list; with neither, the section is omitted.
        /// </summary>
        internal virtual void CreateCodeScanResultsSection()
        {
            if (_codeScansSystems != null)
            {
                #region Code Scan Results

                // Code Scan Results Section Header
                var sectionLabel = CreateSectionHeader(Properties.Resources.Text_CodeScanResults.ToUpper());

                var uiContainer = new BlockUIContainer
                {
                    Padding = _bodyPadding1,
                    Child = sectionLabel
                };

                this.FlowDocument.Blocks.Add(uiContainer);

                // Number of Systems Analyzed
                var systemsAnalyzedLabel = new Label
                {
                    FontWeight = FontWeights.Bold,
                    Padding = new Thickness(0d, 0d, 0d, _subHeaderPadding),
                    Content = string.IsNullOrWhiteSpace(_codeScansSystems?.value) ? $"{Properties.Resources.Text_SystemsAnalyzed}: {_codeScansSystems.System.Length}" : $"{Properties.Resources.Text_SystemsAnalyzed}: {_codeScansSystems.value}"
                };

                // The count line above shows the block's own value when it is non-blank, otherwise
                // the number of systems; for three systems and a blank value it reads "Systems
                // Analyzed: 3".
                var uiContainer1 = new BlockUIContainer
                {
                    Padding = _bodyPadding2,
                    Child = systemsAnalyzedLabel
                };

                this.FlowDocument.Blocks.Add(uiContainer1);

                // Green checks or yellow alerts
                if (_codeScansSystems.System != null)
                {
                    // First pass draws one status row per system, in order, before any code
                    // details.
                    foreach (var system in _codeScansSystems.System)
                    {
                        // A system that carries codes always gets a caution row, with its type in
                        // the text when present.
                        if (system.Item != null && system.Item.Length > 0)
                        {
                            StackPanel stackpanel = null;
                            if (!string.IsNullOrEmpty(system.type))
                            {
                                stackpanel = this.CreateYellowCautionRow(string.Format("{0} - {1}: {2}", system.name, system.type, system.value));
                            }
                            else
                            {
                                stackpanel = this.CreateYellowCautionRow(string.Format("{0}: {1}", system.name, system.value));
                            }

                            var uiContainer2 = new BlockUIContainer()
                            {
                                Padding = _bodyPadding2,
                                Child = stackpanel
                            };

                            this.FlowDocument.Blocks.Add(uiContainer2);
                        }
                        else
                        {
                            // Without codes the icon depends on type and value: with a type and
                            // value "0" it gets a green check, except OBDII which gets the
                            // asterisk row without its value; with a type and any other value a
                            // caution row; with no type always a green check.
                            StackPanel stackpanel = null;
                            if (!string.IsNullOrEmpty(system.type))
                            {
                                if (system.value.Equals("0"))
                                {
                                    // The name is trimmed and upper-cased before comparing, so "
                                    // obdii " also matches.
                                    if (system.name.ToUpper().Trim().Equals("OBDII"))
                                    {
                                        stackpanel = this.CreateBlackAsterickRow(string.Format("{0} - {1}", system.name, system.type));
                                    }
                                    else
                                    {
                                        stackpanel = this.CreateGreenCheckmarkRow(string.Format("{0} - {1}: {2}", system.name, system.type, system.value));
                                    }
                                }
                                else
                                {
                                    stackpanel = this.CreateYellowCautionRow(string.Format("{0} - {1}: {2}", system.name, system.type, system.value));
                                }
                            }
                            else
                            {
                                stackpanel = this.CreateGreenCheckmarkRow(string.Format("{0}: {1}", system.name, system.value));
                            }

                            var uiContainer2 = new BlockUIContainer()
                            {
                                Padding = _bodyPadding2,
                                Child = stackpanel
                            };

                            this.FlowDocument.Blocks.Add(uiContainer2);
                        }
                    }
                }

                // Error Codes
                if (_codeScansSystems.System != null)
                {
                    // Second pass lists the codes of every system that has any, each under a bold
                    // header of its name and type, after all status rows.
                    foreach (var system in _codeScansSystems.System)
                    {
                        if (system.Item != null)
                        {
                            if (system.Item.Length > 0)
                            {
                                var stackpanel = new StackPanel()
                                {
                                    Orientation = Orientation.Vertical
                                };

                                var sysheader = string.Empty;
                                if (!string.IsNullOrEmpty(system.type))
                                {
                                    sysheader = string.Format("{0} - {1}", system.name, system.type);
                                }
                                else
                                {
                                    sysheader = string.Format("{0}", system.name);
                                }

                                var codeScanSystemHeaderLabel = new Label()
                                {
                                    FontWeight = FontWeights.Bold,
                                    Padding = new Thickness(0d, 10d, 0d, _subHeaderPadding),
                                    Content = sysheader,
                                };
                                stackpanel.Children.Add(codeScanSystemHeaderLabel);

                                // The code column width is computed per system, so codes line up
                                // within one system but may differ between systems.
                                double codeLabelWidth = this.CalculateCodeLabelWidth(system.Item);
                                foreach (var item in system.Item)
                                {
                                    stackpanel.Children.Add(this.CreateCodeScanElement(item, codeLabelWidth));
                                }

                                var uiContainer2 = new BlockUIContainer()
                                {
                                    Padding = _bodyPadding2,
                                    Child = stackpanel
                                };

                                this.FlowDocument.Blocks.Add(uiContainer2);
                            }
                        }
                    }
                }

                #endregion Code Scan Results
            }
            else if (_codeScansSingleSystem != null)
            {
                #region Code Scan Systems

                // Flat layout: one header followed by a single block holding every code line.
                Label sectionLabel = null;
                if (!string.IsNullOrEmpty(_codeType))
                {
                    sectionLabel = CreateSectionHeader(_codeType.ToUpper());
                }
                else
                {
                    // Used only when _codeType is empty, such as when CODETYPE exists with an
                    // empty value.
                    sectionLabel = CreateSectionHeader("Code Scan Results");
                }

                var uiContainer = new BlockUIContainer
                {
                    Padding = _bodyPadding1,
                    Child = sectionLabel
                };
                FlowDocument.Blocks.Add(uiContainer);

                var stackpanel = new StackPanel()
                {
                    Orientation = Orientation.Vertical
                };

                // One width for the whole list keeps every description starting at the same
                // column.
                double codeLabelWidth = this.CalculateCodeLabelWidth(_codeScansSingleSystem);
                foreach (var codeScanItem in _codeScansSingleSystem)
                {
                    stackpanel.Children.Add(this.CreateCodeScanElement(codeScanItem, codeLabelWidth));
                }

                var uiContainer1 = new BlockUIContainer()
                {
                    Padding = _bodyPadding2,
                    Child = stackpanel
                };

                this.FlowDocument.Blocks.Add(uiContainer1);

                #endregion Code Scan Systems
            }
        }

        /// <summary>
        /// Draws the readiness section only when at least one of the complete and not-complete
        /// lists has items.
        /// </summary>
        internal virtual void CreateReadinessMonitorsSection()
        {
            bool readinessMonitorsAreNotEmpty = false;

            if (_readinessMonitorsTestsComplete != null)
            {
                if (_readinessMonitorsTestsComplete.Item != null)
                {
                    if (_readinessMonitorsTestsComplete.Item.Length > 0)
                    {
                        readinessMonitorsAreNotEmpty = true;
                    }
                }
            }

            if (_readinessMonitorsNotComplete != null)
            {
                if (_readinessMonitorsNotComplete.Item != null)
                {
                    if (_readinessMonitorsNotComplete.Item.Length > 0)
                    {
                        readinessMonitorsAreNotEmpty = true;
                    }
                }
            }

            if (readinessMonitorsAreNotEmpty)
            {
                var stackPanel2 = new StackPanel
                {
                    Orientation = Orientation.Vertical
                };

                // The header text is the completed block's name, else the not-complete block's
                // name, else the localized "Readiness Monitors" text.
                var tempString = _readinessMonitorsTestsComplete != null && !string.IsNullOrEmpty(_readinessMonitorsTestsComplete.name) ? _readinessMonitorsTestsComplete.name :
                            _readinessMonitorsNotComplete != null && !string.IsNullOrEmpty(_readinessMonitorsNotComplete.name) ? _readinessMonitorsNotComplete.name : Properties.Resources.Text_ReadinessMonitors;

                // Section Header Label: Readiness Monitors
                var headerLabel = CreateSectionHeader(tempString.ToUpper());
                stackPanel2.Children.Add(headerLabel);

                // Recomputed per list because either list can be empty while the other has items.
                var testsAreNotEmpty = _readinessMonitorsTestsComplete != null && _readinessMonitorsTestsComplete.Item != null && _readinessMonitorsTestsComplete.Item.Length > 0;
                var notCompleteAreNotEmpty = _readinessMonitorsNotComplete != null && _readinessMonitorsNotComplete.Item != null && _readinessMonitorsNotComplete.Item.Length > 0;

                #region Completed

                if (testsAreNotEmpty)
                {
                    // The block's value is used as the sub-header text above its green-checked
                    // monitor names.
                    var testsCompleteString = _readinessMonitorsTestsComplete.value;

                    var readinessHeader1 = new Label
                    {
                        FontWeight = FontWeights.Bold,
                        Padding = new Thickness(0d, 0d, 0d, _subHeaderPadding),
                        Content = testsCompleteString
                    };
                    stackPanel2.Children.Add(readinessHeader1);

                    foreach (var test in _readinessMonitorsTestsComplete.Item)
                    {
                        var stackPanelRow = this.CreateGreenCheckmarkRow(test.name);
                        stackPanel2.Children.Add(stackPanelRow);
                    }
                }

                #endregion Completed

                #region Not Complete

                if (notCompleteAreNotEmpty)
                {
                    var notCompleteString = _readinessMonitorsNotComplete.value;

                    Thickness thickNess;
                    // The second sub-header gets a 10 top gap only when the completed list is
                    // drawn above it, separating the two groups.
                    if (!testsAreNotEmpty)
                    {
                        thickNess = new Thickness(0d, 0d, 0d, _subHeaderPadding);
                    }
                    else
                    {
                        thickNess = new Thickness(0d, 10d, 0d, _subHeaderPadding);
                    }

                    var readinessHeader2 = new Label
                    {
                        FontWeight = FontWeights.Bold,
                        Padding = thickNess,
                        Content = notCompleteString
                    };
                    stackPanel2.Children.Add(readinessHeader2);


                    // Not-complete monitors are marked with the grey circle icon.
                    foreach (var test in _readinessMonitorsNotComplete.Item)
                    {
                        var stackPanelRow = this.CreateGreyCircleRow(test.name);
                        stackPanel2.Children.Add(stackPanelRow);
                    }
                }

                #endregion Not Complete

                var uiContainer = new BlockUIContainer
                {
                    Padding = _bodyPadding1,
                    Child = stackPanel2
                };

                this.FlowDocument.Blocks.Add(uiContainer);
            }
        }

        #endregion //Exposed Methods

        #region Helper Methods

        /// <summary>
        /// Enforces the 10-line note limit: when a change pushes LineCount past MaxLines, trailing
        /// line breaks are stripped and the caret goes to the end.
        /// </summary>
        private void textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox tb)
            {
                if (tb.LineCount > tb.MaxLines)
                {
                    // Only line breaks at the very end are removed; for "a\r\nb\r\n" the text
                    // becomes "a\r\nb". Setting Text raises TextChanged again, where the smaller
                    // line count ends the check.
                    tb.Text = tb.Text.TrimEnd('\r', '\n'); //remove the last newline that was been entered
                    tb.CaretIndex = tb.Text.Length; //place the caret at the correct position
                }
            }
        }

        /// <summary>
        /// Highlights the note box and shows the checkbox panel while the mouse is over the note
        /// block; both depend on the child order set in CreateUserNoteSection.
        /// </summary>
        private void uiCont1_MouseEnter(object sender, MouseEventArgs e)
        {
            if (sender is BlockUIContainer blockUI)
            {
                if (blockUI.Child is StackPanel stackPanel)
                {
                    if (stackPanel.Children[1] is TextBox userNoteTextBox)
                    {
                        userNoteTextBox.BorderBrush = Brushes.AliceBlue;
                    }
                    if (stackPanel.Children[2] is StackPanel buttonsPanel)
                    {
                        buttonsPanel.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// On leaving the note block, hides its border and checkbox panel, stores the note text in
        /// VDocData.Content and writes the codes file, and copies the checkbox state into
        /// _printUserNote.
        /// </summary>
        private void uiCont1_MouseLeave(object sender, MouseEventArgs e)
        {
            if (sender is BlockUIContainer blockUI)
            {
                if (blockUI.Child is StackPanel stackPanel)
                {
                    if (stackPanel.Children[1] is TextBox userNoteTextBox)
                    {
                        userNoteTextBox.BorderBrush = Brushes.Transparent;
                        // The prompt text is never saved, so an untouched note leaves VDocData and
                        // the file unchanged.
                        if (!userNoteTextBox.Text.Equals(Properties.Resources.Text_TypeUserNoteHere))
                        {
                            if (this.VDocData.Content != null && !this.VDocData.Content.Equals(userNoteTextBox.Text))
                            {
                                this.VDocData.Content = userNoteTextBox.Text;
                            }
                            else
                            {
                                this.VDocData.Content = userNoteTextBox.Text;
                            }

                            // The file is written on every leave of the block while the text
                            // differs from the prompt, even when the note did not change.
                            WriteCodesFile(this.VDocData);
                        }
                    }
                    if (stackPanel.Children[2] is StackPanel buttonsPanel)
                    {
                        buttonsPanel.Visibility = Visibility.Hidden;

                        if (buttonsPanel.Children[0] is CheckBox printCheckBox)
                        {
                            // A null (indeterminate) IsChecked counts as unchecked.
                            if (printCheckBox.IsChecked.HasValue && printCheckBox.IsChecked.Equals(true))
                            {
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
        /// Clears the prompt text on the first click so the user types into an empty box; a real
        /// note is left untouched.
        /// </summary>
        private void textbox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is TextBox userNoteTextBox)
            {
                if (userNoteTextBox.Text.Equals(Properties.Resources.Text_TypeUserNoteHere) || string.IsNullOrEmpty(userNoteTextBox.Text))
                {
                    userNoteTextBox.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Keeps the document from scrolling away when the user note text box requests to be brought into view.
        /// </summary>
        private void stackpanel1_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            e.Handled = true;
        }

        #endregion //Helper Methods
    }
}
