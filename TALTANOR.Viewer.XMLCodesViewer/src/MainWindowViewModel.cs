/*
 * Reads a codes file when constructed and picks a CodeScanFile subclass from the platform name,
 * software bundle version, market and vehicle system report. It then exposes that object's
 * on-screen FlowDocument for binding. Print and print preview both rebuild the document in printer
 * form and wrap it in CodesFileDocumentPaginator with the creation date, title and printable area.
 * Preview renders the pages into an in-memory XPS package and exposes the result as FixedDocument
 * to a dialog bound to this view model. A missing input file replaces the document with an error
 * message and removes the print commands; any other failure also removes them and rethrows.
 */
using System;
using System.IO;
using System.Printing;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Xps.Packaging;
using System.Windows.Xps;
using System.Windows.Markup;
using TALTANOR.Common;
using TALTANOR.Viewer.XMLCodesViewer.Helpers;
using TALTANOR.Viewer.XMLCodesViewer.Properties;
using System.IO.Packaging;

namespace TALTANOR.Viewer.XMLCodesViewer
{
    public class MainWindowViewModel : ViewModelBase
    {
        #region Fields

        private readonly MainWindow _mainWindow;
        private readonly ShopInfo _shopInfo;
        private readonly string _inputFile;
        /// <summary>
        /// These fields are filled by ReadInputFile, and the constructor's subclass choice reads
        /// them, so the file must be read before that choice.
        /// </summary>
        private VDoc _vdocData;
        private string _platformName;
        private Version _softwareBundleNumber;
        private string _vehicleSystemReport;
        private string _market;
        private CodeScanFile _codeScanFile;

        /// <summary>
        /// 816 by 1056 units is 8.5 by 11 inches at 96 device-independent units per inch; these
        /// sizes are used by PrintErrorMessage.
        /// </summary>
        private const double _pageWidth = 816;
        private const double _pageHeight = 1056;

        private FlowDocument _flowDocument;
        private FixedDocument _fixedDocument;

        #endregion

        #region Menu Item Text Properties

        public static string FileMenuItemText
        {
            get { return TALTANOR.Viewer.XMLCodesViewer.Properties.Resources.Text_MainWindow_MenuItem_File; }
        } // FileMenuItemText

        public static string ExitMenuItemText
        {
            get { return TALTANOR.Viewer.XMLCodesViewer.Properties.Resources.Text_MainWindow_MenuItem_Exit; }
        } // ExitMenuItemText

        public static string PrintMenuItemText
        {
            get { return TALTANOR.Viewer.XMLCodesViewer.Properties.Resources.Text_MainWindow_MenuItem_Print; }
        } // PrintMenuItemText

        public static string PrintPreviewMenuItemText
        {
            get { return TALTANOR.Viewer.XMLCodesViewer.Properties.Resources.Text_MainWindow_MenuItem_PrintPreview; }
        } // PrintPreviewMenuItemText

        public static string HelpMenuItemText
        {
            get { return Properties.Resources.Text_MainWindow_MenuItem_Help; }
        } // HelpMenuItemText

        public static string AboutMenuItemText
        {
            get { return string.Format("{0} {1}", TALTANOR.Viewer.XMLCodesViewer.Properties.Resources.Text_MainWindow_MenuItem_About, TALTANOR.Viewer.XMLCodesViewer.Properties.Resources.Text_MainWindow_Title); }
        } // AboutMenuItemText

        public static string UsersManualMenuItemText
        {
            get { return Properties.Resources.Text_MainWindow_MenuItem_UsersManual; }
        } // UsersManualMenuItemText

        #endregion

        #region Document Properties

        public FlowDocument FlowDocument
        {
            get { return _flowDocument; }
            set
            {
                // The change event is raised only when a different instance is assigned, so
                // bindings do not refresh for the same document.
                if (_flowDocument != value)
                {
                    _flowDocument = value;
                    RaisePropertyChanged("FlowDocument");
                }
            }
        }

        /// <summary>
        /// OnPrintPreview sets this, and the preview view reads it through its DataContext.
        /// </summary>
        public FixedDocument FixedDocument
        {
            get
            {
                return _fixedDocument;
            }

            set
            {
                if (_fixedDocument != value)
                {
                    _fixedDocument = value;
                    RaisePropertyChanged("FixedDocument");
                }
            }
        }

        /// <summary>
        /// This holds the printer-form document built for each print or preview; the bound
        /// FlowDocument property is not reassigned by printing.
        /// </summary>
        private FlowDocument PrinterFlowDocument { get; set; }

        #endregion

        #region Command Properties

        public RelayCommand PrintCommand { get; private set; }

        public RelayCommand PrintPreviewCommand { get; private set; }

        public RelayCommand AboutCommand { get; private set; }

        #endregion

        private readonly Thickness _errorMessagePadding = new Thickness(25);

        #region Constructor

        public MainWindowViewModel(ShopInfo shopInfo, string inputFile, MainWindow mainWindow)
        {
            try
            {
                _shopInfo = shopInfo;
                _inputFile = inputFile;

                _mainWindow = mainWindow;

                // The commands are created before the file is read, and the catch blocks below set
                // the print commands back to null when loading fails.
                PrintCommand = new RelayCommand(OnPrint);
                PrintPreviewCommand = new RelayCommand(OnPrintPreview);
                AboutCommand = new RelayCommand(OnAbout);

                // ReadInputFile throws FileNotFoundException for a missing file and
                // NullReferenceException when the VDoc or its section is null.
                ReadInputFile();

                // The branches run from newest format to oldest, so the first match wins. For
                // example, bundle 18.3 on modisedge fails the 19.4 test, then matches the 18.2
                // branch. A report of "enabled" below 19.4 still reaches CodeScanFile_18_2 through
                // the last clause of the second test. _market is stored upper-case, and ToLower
                // makes it comparable with "es".
                if (_softwareBundleNumber.CompareTo(new Version("19.4")) >= 0 && !string.IsNullOrEmpty(_vehicleSystemReport) && _vehicleSystemReport.Trim().ToLower().Equals("enabled"))
                {
                    _codeScanFile = new CodeScanFile_19_4(_inputFile, _shopInfo, _vdocData);
                }
                else if ((_platformName.Trim().ToLower().Equals("pdl5600") && _market.ToLower().Equals("es") && _softwareBundleNumber.CompareTo(new Version("18.2")) >= 0) ||
                         (_platformName.Trim().ToLower().Equals("modisedge") && _softwareBundleNumber.CompareTo(new Version("18.2")) >= 0) ||
                         (_platformName.Trim().ToLower().Equals("eems343") && _softwareBundleNumber.CompareTo(new Version("18.4")) >= 0) ||
                         (!string.IsNullOrEmpty(_vehicleSystemReport) && _vehicleSystemReport.Trim().ToLower().Equals("enabled")))
                {
                    _codeScanFile = new CodeScanFile_18_2(_inputFile, _shopInfo, _vdocData);
                }
                else if ((_platformName.Trim().ToLower().Equals("pdl5600") && _market.ToLower().Equals("es") && _softwareBundleNumber.CompareTo(new Version("17.4")) >= 0) ||
                        (_platformName.Trim().ToLower().Equals("modisedge") && _softwareBundleNumber.CompareTo(new Version("17.4")) >= 0))
                {
                    _codeScanFile = new CodeScanFile_17_4(_inputFile, _shopInfo, _vdocData);
                }
                else if (_platformName.Trim().ToLower().Equals("modisedge") && _softwareBundleNumber.CompareTo(new Version("17.2")) >= 0)
                {
                    _codeScanFile = new CodeScanFile_17_2(_inputFile, _shopInfo, _vdocData);
                }
                else if (_platformName.Trim().ToLower().Equals("modisedge"))
                {
                    _codeScanFile = new CodeScanFileModisEdge(_shopInfo, _vdocData);
                }
                else
                {
                    _codeScanFile = new CodeScanFileLegacy(_shopInfo, _vdocData);
                }

                // false asks for the on-screen form; the print handlers rebuild with true.
                _codeScanFile.CreateFlowDocument(false);

                FlowDocument = _codeScanFile.FlowDocument;
            }
            catch (FileNotFoundException)
            {
                // For a missing file the view model still constructs, showing the message in place
                // of the codes document with printing unavailable.
                PrintErrorMessage(Resources.Text_ErrorMessage_BadCodesFile);
                PrintCommand = null;
                PrintPreviewCommand = null;
            }
            catch (Exception)
            {
                PrintCommand = null;
                PrintPreviewCommand = null;
                // The bare throw rethrows the original exception with its stack trace after the
                // commands are cleared.
                throw;
            }
        } // Constructor

        #endregion

        #region Purpose: Helper method to read data from input file

        private void ReadInputFile()
        {
            if (File.Exists(_inputFile))
            {
                _vdocData = DortatroCodesFile.DeserializeCodesFile(_inputFile);

                if (_vdocData != null)
                {
                    if (_vdocData.VDocSection != null)
                    {
                        _platformName = _vdocData.PlatformName;
                        // An unparsable bundle becomes 0.0, which passes no version threshold.
                        // Only the report-enabled clause, the modisedge-only branch or the legacy
                        // branch can then match.
                        if (!Version.TryParse(_vdocData.SoftwareBundleNumber, out _softwareBundleNumber))
                            _softwareBundleNumber = new Version();
                        // If the report is empty, _vehicleSystemReport stays null; the constructor
                        // guards it with IsNullOrEmpty.
                        if (!string.IsNullOrEmpty(_vdocData.VehicleSystemReport))
                        {
                            _vehicleSystemReport = _vdocData.VehicleSystemReport;
                        }
                        _market =
                            Regex.Match(_vdocData.SoftwareBuildNumber,
                                          @"\d+.\d+.\d+.\d+ ([A-Za-z][A-Za-z])").Groups[1].ToString().
                                ToUpper().Trim();
                    }
                    else
                        throw new NullReferenceException("VDocSection reference is null!");
                }
                else
                    throw new NullReferenceException("VDoc reference is null!");
            }
            else
                throw new FileNotFoundException(String.Format("Input file {0} not found!", _inputFile));
        } // ReadInputFile

        #endregion

        #region Command Handlers

        private void OnPrint(object parameter)
        {
            // The document is rebuilt in printer form on every print, replacing the subclass's
            // current FlowDocument.
            _codeScanFile.CreateFlowDocument(true);
            PrinterFlowDocument = _codeScanFile.FlowDocument;

            PrintDialog printDialog = new PrintDialog();
            // ShowDialog returns bool?, so cancel and null both skip printing.
            if (printDialog.ShowDialog() == true)
            {
                FlowDocument flowDocument = this.PrinterFlowDocument;
                // The printable area comes from the printer and settings chosen in the dialog,
                // passed height first, then width.
                CodesFileDocumentPaginator paginator = new CodesFileDocumentPaginator(
                    ((IDocumentPaginatorSource)flowDocument).DocumentPaginator, flowDocument, _codeScanFile.DateCreated,
                    _codeScanFile.TitlebarTitle, printDialog.PrintableAreaHeight, printDialog.PrintableAreaWidth);

                printDialog.PrintDocument(paginator, "Dortatro Codes");
            }            
        } // OnPrint

        private void OnPrintPreview(object parameter)
        {            
            _codeScanFile.CreateFlowDocument(true);
            PrinterFlowDocument = _codeScanFile.FlowDocument;

            // This dialog is never shown, so the printable area reflects its default print
            // settings.
            PrintDialog printDialog = new PrintDialog();
            FlowDocument flowDocument = this.PrinterFlowDocument;
            CodesFileDocumentPaginator codesFileDocumentPaginator = new CodesFileDocumentPaginator(
                ((IDocumentPaginatorSource)flowDocument).DocumentPaginator, flowDocument, _codeScanFile.DateCreated,
                _codeScanFile.TitlebarTitle, printDialog.PrintableAreaHeight, printDialog.PrintableAreaWidth);

            // The package lives only in memory and is registered in PackageStore under a fixed
            // URI. AddPackage throws if that URI is already registered, so the entry from an
            // earlier preview is removed first.
            Package package = Package.Open(new MemoryStream(), FileMode.Create, FileAccess.ReadWrite);
            Uri packageUri = new Uri("pack://temp.xps");
            PackageStore.RemovePackage(packageUri);
            PackageStore.AddPackage(packageUri, package);
            using (XpsDocument xpsDocument1 = new XpsDocument(package, CompressionOption.NotCompressed, packageUri.ToString()))
            {
                XpsDocument.CreateXpsDocumentWriter(xpsDocument1).Write(codesFileDocumentPaginator);
                // The preview takes the first document of the written sequence; true forces it to
                // be loaded fresh rather than taken from a cache.
                FixedDocument = xpsDocument1.GetFixedDocumentSequence().References[0].GetDocument(true);
            }

            // DataContext is this view model, so the preview binds to FixedDocument; setting Owner
            // ties the modal window to the main window.
            PrintPreviewView printView = new PrintPreviewView
            {
                DataContext = this,
                Owner = _mainWindow
            };

            try
            {
                // Any exception raised while the preview dialog runs is ignored, and the method
                // returns.
                printView.ShowDialog();
            }
            catch (Exception) {}
        } // OnPrintPreview

        private void OnAbout(object parameter)
        {
            AboutDialog aboutDialog = new AboutDialog(_mainWindow);
            aboutDialog.ShowDialog();
        } // OnAbout

        #endregion

        #region Helper Methods

        /// <summary>
        /// The bound document is replaced with a new one holding a single paragraph with the
        /// message. It uses the settings font, a letter-size page and 25-unit padding on every
        /// side.
        /// </summary>
        public void PrintErrorMessage(string message)
        {
            Paragraph para = new Paragraph(new Run(message));

            FlowDocument = new FlowDocument
            {
                FontFamily = new FontFamily(Settings.Default.FontFamilyName),
                FontSize = Settings.Default.DefaultFontSize,
                FontWeight = FontWeights.Normal,
                FontStyle = FontStyles.Normal,
                PageWidth = _pageWidth,
                PageHeight = _pageHeight,
                PagePadding = _errorMessagePadding
            };

            if (FlowDocument != null)
            {
                FlowDocument.Blocks.Add(para);
            }
        } // PrintErrorMessage

        #endregion
    }
}
