/*
 * Sets up the print preview window by loading its XAML, then its icon from an embedded resource,
 * then its title. Any exception during that setup is written to the Windows event log, reported in
 * a message box, and the window is closed.
 */
using System.Windows;
using System.Windows.Media;
using System.Reflection;

using TALTANOR.Viewer.XMLCodesViewer.Helpers;

namespace TALTANOR.Viewer.XMLCodesViewer
{
  // <summary>
  // Interaction logic for PrintPreviewView.xaml
  // </summary>
  public partial class PrintPreviewView : Window
  {
    public PrintPreviewView()
    {
      try
      {
        // UI components intialize
        InitializeComponent();

        using (System.Drawing.Icon appIcon = new System.Drawing.Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.codeview_32x32.ico")))
        {
          this.Icon = appIcon.IconToImageSource();
        }
        // Uses the same resource text as the print preview menu item.
        this.Title = Properties.Resources.Text_MainWindow_MenuItem_PrintPreview;
      }
      catch (System.Exception ex)
      {
        // The message joins the preview title and the generic error text with a space; the
        // exception details go only to the event log.
        string loadContentErrmsg = string.Format("{0} {1}", Properties.Resources.Text_MainWindow_MenuItem_PrintPreview, Properties.Resources.Text_MessageBox_ErrorMessage);

        System.Diagnostics.EventLog.WriteEntry("Scanner Codes Viewer Print Preview", ex.ToString(), System.Diagnostics.EventLogEntryType.Error);

        MessageBox.Show(loadContentErrmsg,
                        Properties.Resources.Text_MessageBox_Caption,
                        MessageBoxButton.OK,
                        MessageBoxImage.None);
        Close();
      }
    }
  }
}
