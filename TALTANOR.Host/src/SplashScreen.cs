using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace TALTANOR.Host
{
    /// <summary>
    /// A plain splash window shown on its own thread while the main window is built, so Main
    /// goes on at once. The main window closes it when it is shown.
    /// </summary>
    internal class SplashScreen : Form
    {
        private static readonly object s_lock = new object();
        private static SplashScreen s_splash;
        private static bool s_closeRequested;

        private SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(400, 150);
            BackColor = SystemColors.Window;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(FontFamily.GenericSansSerif, 16f),
                Text = Application.ProductName
            });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lock (s_lock)
            {
                // The main window may have been shown before this window got its handle.
                if (s_closeRequested)
                    BeginInvoke(new MethodInvoker(Close));
            }
        }

        internal static void ShowSplash()
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Mono's drawing is not safe from two threads, and Mono allows a window before
                // SetCompatibleTextRenderingDefault, so there the splash shares the main thread.
                s_splash = new SplashScreen();
                s_splash.Show();
                s_splash.Update();
                return;
            }
            Thread thread = new Thread(() =>
            {
                SplashScreen splash = new SplashScreen();
                lock (s_lock)
                    s_splash = splash;
                Application.Run(splash);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        internal static void CloseSplash()
        {
            lock (s_lock)
            {
                s_closeRequested = true;
                if (s_splash != null && s_splash.IsHandleCreated)
                    s_splash.BeginInvoke(new MethodInvoker(s_splash.Close));
            }
        }
    }
}
