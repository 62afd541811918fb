using System;
using System.Windows.Forms;
using System.Threading;
using TALTANOR.Host.Properties;
using TALTANOR.Common;
using static TALTANOR.Common.ApplicationPreferences;

namespace TALTANOR.Host
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool isNewInst;
            // Ensure that a new instance of application launches, there is only one instance of the application
            // running at anytime.
            Mutex appMutex = new Mutex(true, "ShopStream Connect™ 7.2", out isNewInst);

            // A false flag means another process already holds the named mutex, so this copy exits
            // before logging or opening any window.
            if (isNewInst == false)
            {
                MessageBox.Show(Resources.Text_App_InstanceAlreadyRunningMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

			    Logger.Reset();
    
            Logger.WriteLine("Main(): Application Begin - Mutex Created Successfully");

            //Load the user preferences from xml file
            if (false == Preferences.LoadApplicationPreferences())
            {
                // A failed preference load only warns, and startup still continues.
                MessageBox.Show(Resources.Text_UserPreferenceLoad_error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

		    Logger.WriteLine("Main(): Begin - SplashScreen");

            SplashScreen.ShowSplash();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CommonResources.Market = Settings.Default.Market;

            Shell shell = new Shell();
            shell.SetMainWindowState();            
            
            Logger.WriteLine("Main(): Begin - App.Run");
            Application.Run(shell);
            // Keeps the mutex referenced until Run returns, so the garbage collector cannot
            // reclaim it while the window is open and release the single-instance lock early.
            GC.KeepAlive(appMutex);
        }
    }
}
