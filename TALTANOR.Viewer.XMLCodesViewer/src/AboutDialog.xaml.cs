using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Reflection;
using System.Drawing;

using TALTANOR.Viewer.XMLCodesViewer.Helpers;

namespace TALTANOR.Viewer.XMLCodesViewer
{
  // <summary>
  // Interaction logic for AboutDialog.xaml
  // </summary>
  public partial class AboutDialog : Window
  {
    /// <summary>
    /// Loads only the XAML; the public constructor chains here so that ImgBanner exists before the
    /// banner is assigned to it.
    /// </summary>
    protected AboutDialog()
    {
      InitializeComponent();
    }

    public AboutDialog(Window parent) : this()
    {
      this.Owner = parent;
      BitmapImage tmpImg = new BitmapImage();
      // The lookup is by exact manifest resource name; a name that does not match gives null
      // instead of a stream.
      System.IO.Stream bannerStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.about_graphic.png");
      // StreamSource may only be set between BeginInit and EndInit; the image is built from the
      // stream when EndInit runs.
      tmpImg.BeginInit();
      tmpImg.StreamSource = bannerStream;
      tmpImg.EndInit();
      ImgBanner.Source = tmpImg;
    }

    #region Properties
    public static string ProductTitle
    {
      // gets the product title
      get
      {
        // A format string with a single placeholder just returns the resource text unchanged.
        string title = string.Format("{0}", Properties.Resources.Text_MainWindow_MenuItem_About);
        return title;
      }
    }

    public static ImageSource ProductIcon
    {
      // gets the product icon
      get
      {
        // Each read opens the embedded icon again; the Icon is disposed when the using block ends.
        using (Icon appIcon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.codeview_32x32.ico")))
        {
          return appIcon.IconToImageSource();
        }
      }
    }

    public static string Version
    {
      // gets the product version
      get
      {
        string version = string.Empty;
        System.Version assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;

        if (assemblyVersion != null)
        {
          version = string.Format("{0} - {1}", Properties.Resources.Text_Version, assemblyVersion);
        }
        return version;
      }
    }

    public static string Product
    {
      // gets product name
      get
      {
        string prod = Properties.Resources.Text_MainWindow_Title;
        return prod;
      }
    }

    public static string Copyright
    {
      // gets product copyright
      get
      {
        // The year comes from the local clock on each read and is followed by the Company resource
        // text.
        string copyright = string.Format("© {0} {1}", DateTime.Now.Year, Company);
        return copyright;
      }
    }

    public static string RightsStatement
    {
      // gets product rights statement
      get
      {
        string statement = Properties.Resources.Text_CopyrightRightsStatement;
        return statement;
      }
    }

    public static string Company
    {
      // gets product company
      get
      {
        string company = Properties.Resources.Text_CompanyName;
        return company;
      }
    }

    public static string OkButtonText
    {
      // gets product button text
      get
      {
        string buttonText = Properties.Resources.Text_OK_Button;
        return buttonText;
      }
    }
    #endregion
  }
}
