using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using System.Drawing;

using TALTANOR.Viewer.XMLCodesViewer.Helpers;

namespace TALTANOR.Viewer.XMLCodesViewer
{
  // <summary>
  // Interaction logic for MainWindow.xaml
  // </summary>
  public partial class MainWindow : Window
  {
    // variables
    private ShopInfo _shopInfo;
    private string _inputFilePath = string.Empty;
    private string _inputFileName = string.Empty;

    /// <summary>
    /// Order matters: settings are upgraded before anything reads them, arguments are parsed before
    /// the title and view model use them, and InitializeComponent runs before window properties are
    /// set.
    /// </summary>
    public MainWindow()
    {
      try
      {
        // The flag is cleared and saved after one upgrade, so earlier settings are copied only
        // once.
        if (TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.UpgradeRequired)
        {
          // calls an upgrade operation
          MigrateUserSettingsFromPreviousVersion();
        }

        // process the args
        ProcessCommandLineArgs();

        // loads settings before the UI initializes

        InitializeComponent();
        LoadWindowsSettings();
        SetTitleBar();

        // set data context for the main window
        this.DataContext = new MainWindowViewModel(_shopInfo, _inputFilePath, this);
      }
      catch (ArgumentOutOfRangeException argOfRangeException)
      {
        // display error and close application
        ShowMessageBoxToUser(Properties.Resources.Text_MessageBox_Caption, Properties.Resources.Text_ErrorMessage_BadCodesFile);
        System.Diagnostics.EventLog.WriteEntry("Scanner Codes Viewer", argOfRangeException.ToString(), System.Diagnostics.EventLogEntryType.Error);
        this.Close();
      }
      catch (NullReferenceException nullRefException)
      {
        // display error and close application
        ShowMessageBoxToUser(Properties.Resources.Text_MessageBox_Caption, Properties.Resources.Text_ErrorMessage_BadCodesFile);
        System.Diagnostics.EventLog.WriteEntry("Scanner Codes Viewer", nullRefException.ToString(), System.Diagnostics.EventLogEntryType.Error);
        this.Close();
      }
      catch (Exception ex)
      {
        string unhandledErrDlgTitle = string.Format("{0} {1}", Properties.Resources.Text_MainWindow_Title, Properties.Resources.Text_MessageBox_ErrorMessage);
        string errorLogMsg = string.Empty;

        // The file name is known only if argument parsing finished before the failure.
        if (!string.IsNullOrEmpty(_inputFileName))
        {
          errorLogMsg = string.Format("FILE: {0}\nERROR: {1}", _inputFileName, ex.ToString());
        }
        else
        {
          errorLogMsg = ex.ToString();
        }
        System.Diagnostics.EventLog.WriteEntry("Scanner Codes Viewer", errorLogMsg, System.Diagnostics.EventLogEntryType.Error);

        // display error and close application
        ShowMessageBoxToUser(Properties.Resources.Text_MessageBox_Caption, unhandledErrDlgTitle);
        this.Close();
      }
    }

    private static void MigrateUserSettingsFromPreviousVersion()
    {
      // migrates the anonymous user settings from the previous application version
      // to the newest application version
      TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.Upgrade();
      TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.UpgradeRequired = false;
      TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.Save();
    }

    private void ProcessCommandLineArgs()
    {
      // args[0] is the executable path, so 15 entries means a file path plus 13 shop values.
      string[] args = Environment.GetCommandLineArgs();

      // handle print XML codes document message
      if (args.Length.Equals(15))
      {
        _inputFilePath = args[1];
        _inputFileName = Path.GetFileName(_inputFilePath);

        try
        {
          // shop info object
          _shopInfo = new ShopInfo
          {
            PrintShopHeader = System.Boolean.Parse(args[2]),
            ShopName = args[3],
            ShopAddress1 = args[4],
            ShopAddress2 = args[5],
            ShopCity = args[6],
            ShopStateProvince = args[7],
            ShopZipPostalCode = args[8],
            ShopPhone1 = args[9],
            ShopPhone2 = args[10],
            ShopMessage1 = args[11],
            ShopMessage2 = args[12],
            ShopMessage3 = args[13],
            UseTimestamp = System.Boolean.Parse(args[14])
          };
        }
        catch (Exception)
        {
          // if there were arguments passed in... but there was a processing issue with the shop info
          // use an empty / generic shop info object
          _shopInfo = new ShopInfo
          {
            PrintShopHeader = false,
            UseTimestamp = true
          };
        }
      }
      else
      {
        // handle default/user double-click case. the user has not specified any shop information
        try
        {
          // validate the current directory for the supplied file name...
          _inputFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, args[1]);
          // When args[1] is a rooted path, Path.Combine drops the base directory and args[1] is
          // used as given.
          _inputFileName = Path.GetFileName(_inputFilePath);

          _shopInfo = new ShopInfo
          {
            PrintShopHeader = false,
            UseTimestamp = true
          };
        }
        catch (Exception)
        {
          // error occurred getting the file path from the command arg, provide the empty scenario
          _inputFilePath = string.Empty;
          // Reached when no file argument was given (args[1] out of range) or the path holds
          // invalid characters.
          _inputFileName = string.Empty;

          _shopInfo = new ShopInfo
          {
            PrintShopHeader = false,
            UseTimestamp = true
          };
        }
      }
    }

    /// <summary>
    /// Method handles loading the scanner codes viewer windows graphical settings...
    /// </summary>
    private void LoadWindowsSettings()
    {
      // get desktop width and height values...
      double screenWidth = SystemParameters.PrimaryScreenWidth - 200;
      double screenHeight = SystemParameters.PrimaryScreenHeight - 200;

      // set graphical... attributes
      this.MinHeight = TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.MinWindowHeight;
      this.MinWidth = TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.MinWindowWidth;

      // From here on, every move or resize is written back to the user settings.
      this.SizeChanged += MainWindow_SizeChanged;
      this.LocationChanged += MainWindow_LocationChanged;

      if (TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowMaximized)
      {
        // The stored bounds become the restore bounds, so leaving maximized returns there;
        // maximized windows are never staggered.
        this.Top = TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowTop >= 0 ? TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowTop : 0;
        this.Left = TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowLeft >= 0 ? TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowLeft : 0;
        this.Height = TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowHeight >= this.MinHeight ? TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowHeight : this.MinHeight;
        this.Width = TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowWidth >= this.MinWidth ? TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowWidth : this.MinWidth;
        this.WindowState = WindowState.Maximized;
      }
      else
      {
        // check to see how many viewer processes are opened
        int topOffset = 0;
        // The count includes this process, so 1 means no other viewer is running. The name must
        // match the executable name without its extension.
        int processCount = Process.GetProcessesByName("TALTANOR.Viewer.XMLCodesViewer").Count();

        if (processCount.Equals(1))
        {
          // if the process count is one, no offset is needed
          topOffset = 0;
          
          // set the offset user setting to the default value
          TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.ViewerOffset = 1;
          TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.Save();
        }
        else
        {
          // set the graphical scroll offset
          topOffset = (processCount - Properties.Settings.Default.ViewerOffset) * 30;
        }

        if (TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowTop + topOffset >= 0 &&
            TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowTop + topOffset < screenHeight)
        {
          // set the top offset
          this.Top = TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowTop + topOffset;

          // The same offset is added to Left, so copies cascade diagonally.
          if (TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowLeft + topOffset >= 0 &&
              TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowLeft + topOffset < screenWidth)
          {
            // set the horizontal offset
            this.Left = TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowLeft + topOffset;
          }
          else
          {
            // if the previous horizontal left offset is off screen, default to a safe position...
            this.Top = 100;
            this.Left = 100;
            TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowTop = 100;
            TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowLeft = 100;
            TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.ViewerOffset = processCount;
            TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.Save();
          }
        }
        else
        {
          // if the previous top offset is off screen, default to a safe position...
          this.Top = 100;
          this.Left = 100;
          TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowTop = 100;
          TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowLeft = 100;
          TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.ViewerOffset = processCount;
          TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.Save();
        }

        // set the window height and width
        this.Height = TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowHeight >= this.MinHeight ? TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowHeight : this.MinHeight;
        this.Width = TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowWidth >= this.MinWidth ? TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowWidth : this.MinWidth;
      }
    }

    /// <summary>
    /// Method sets the title bar text based on the input file name
    /// </summary>
    private void SetTitleBar()
    {
      // set the icon
      using (Icon appIcon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("TALTANOR.Viewer.XMLCodesViewer.Images.codeview_32x32.ico")))
      {
        this.Icon = appIcon.IconToImageSource();
      }

      // set title bar text
      if (!string.IsNullOrEmpty(_inputFileName))
      {
        this.Title = string.Format("{0} - {1}", _inputFileName, Properties.Resources.Text_MainWindow_Title);
      }
      else
      {
        this.Title = string.Format("{0}", Properties.Resources.Text_MainWindow_Title);
      }
    }
    /// <summary>
    /// Method handles saving the scanner codes viewer windows graphical settings...
    /// </summary>
    private void SaveWindowSettings()
    {
      // RestoreBounds is saved instead of the maximized size. Values that are negative or below
      // the minimum leave the earlier setting in place.
      if (this.WindowState == System.Windows.WindowState.Maximized)
      {
        if (this.RestoreBounds.Top >= 0)
        {
          TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowTop = this.RestoreBounds.Top;
        }
        if (this.RestoreBounds.Left >= 0)
        {
          TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowLeft = this.RestoreBounds.Left;
        }
        if (this.RestoreBounds.Height >= this.MinHeight)
        {
          TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowHeight = this.RestoreBounds.Height;
        }
        if (this.RestoreBounds.Width >= this.MinWidth)
        {
          TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowWidth = this.RestoreBounds.Width;
        }
        
        TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowMaximized = true;
      }
      else
      {
        // check to see how many viewer processes are opened...
        // we will only update graphical properties when only one instance of the viewer is open. This is
        // helpful to prevent overlapping scanner codes viewer windows.
        int processCount = Process.GetProcessesByName("TALTANOR.Viewer.XMLCodesViewer").Count();

        if (processCount.Equals(1))
        {
          if (this.Top >= 0)
          {
            TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowTop = this.Top;
          }

          if (this.Left >= 0)
          {
            TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowLeft = this.Left;
          }

          if (this.Height >= this.MinHeight)
          {
            TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowHeight = this.Height;
          }

          if (this.Width >= this.MinWidth)
          {
            TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowWidth = this.Width;
          }

          TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.WindowMaximized = false;
        }
      }

      // Saves on every call, which includes each move or resize event.
      TALTANOR.Viewer.XMLCodesViewer.Properties.Settings.Default.Save();
    }

    private void ShowMessageBoxToUser(string caption, string message)
    {
      // The shown 1x1 transparent window becomes the active window that MessageBox.Show attaches
      // to, because the main window is not yet shown when this runs from the constructor.
      Window dummy = new Window
      {
        AllowsTransparency = true,
        Background = System.Windows.Media.Brushes.Transparent,
        WindowStyle = WindowStyle.None,
        Top = 0,
        Left = 0,
        Width = 1,
        Height = 1,
        ShowInTaskbar = false
      };

      dummy.Show();
      MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.None);
      dummy.Close();
    }

    #region Control Events
    private void closeMenuItem_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      // capture window size changes
      SaveWindowSettings();
    }

    private void MainWindow_LocationChanged(object sender, EventArgs e)
    {
      // capture window location changes
      SaveWindowSettings();
    }

    private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
      ScrollViewer scv = sender as ScrollViewer;

      if (scv != null)
      {
        // Delta is positive when scrolling up, usually 120 per notch, so subtracting it scrolls up
        // by 120 units per notch. Marking the event handled stops the default scroll from adding
        // to it.
        scv.ScrollToVerticalOffset(scv.VerticalOffset - e.Delta);
        e.Handled = true;
      }
    }
    #endregion
  }
}
