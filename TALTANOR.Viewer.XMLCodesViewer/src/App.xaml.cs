using System.Windows;

namespace TALTANOR.Viewer.XMLCodesViewer
{
  // <summary>
  // Interaction logic for App.xaml
  // </summary>
  public partial class App : Application
  {
    /// <summary>
    /// The first window comes from StartupUri in App.xaml, so startup needs nothing here.
    /// </summary>
    public App()
    {
    }
  }
}
