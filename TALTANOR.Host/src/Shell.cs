using System;
using System.Linq;
using System.Windows.Forms;
using TALTANOR.Common;
using TALTANOR.DeviceManagement;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.PrintService;
using TALTANOR.Host.Properties;
using TALTANOR.Update;
using TALTANOR.Update.Interface;
using TALTANOR.Update.VisualComponents;

namespace TALTANOR.Host
{
    /// <summary>
    /// The main window: a bar with a button for each module, the active module's control, and the
    /// active module's menu merged into the window's own.
    /// </summary>
    public partial class Shell : Form
    {
        private readonly XtServiceBroker m_broker = new XtServiceBroker();
        private readonly ModuleManager m_moduleManager = new ModuleManager();
        private TALTANORModule m_activeModule;

        public Shell()
        {
            InitializeComponent();
            Text = Application.ProductName;
            toolsToolStripMenuItem.Text = Resources.Text_App_ToolsMenu;
            editShopInfoToolStripMenuItem.Text = Resources.Text_ShopInfoDialogBox;

            // The device watcher asks the device settings which drives are devices, so they are
            // loaded before any service starts.
            DeviceSettings.Settings.LoadDeviceSettings();

            // Services are registered before the modules initialize, which is when modules ask
            // the broker for them.
            m_broker.Register(new DortatroDeviceWatcherService());
            m_broker.Register(new PrintServiceProvider());
            m_broker.Register(new PlainFileViewer.PlainFileViewerProvider());
            m_moduleManager.ModuleAdded += ModuleManager_ModulesChanged;
            m_moduleManager.ModuleRemoved += ModuleManager_ModulesChanged;
            m_moduleManager.Initialize(m_broker);
            foreach (TALTANORModule module in m_moduleManager)
            {
                module.InitializeModule();
            }
            BuildModuleBar();
            if (m_moduleManager.Count > 0)
            {
                ActivateModule(m_moduleManager[0]);
            }
        }

        internal void SetMainWindowState()
        {
            WindowState = FormWindowState.Maximized;
        }

        private void BuildModuleBar()
        {
            moduleToolStrip.Items.Clear();
            foreach (TALTANORModule module in m_moduleManager)
            {
                module.ToolStripButton.Click -= ModuleButton_Click;
                module.ToolStripButton.Click += ModuleButton_Click;
                moduleToolStrip.Items.Add(module.ToolStripButton);
            }
        }

        private void ModuleManager_ModulesChanged(object sender, EventArgs e)
        {
            BuildModuleBar();
            if (m_activeModule != null && !m_moduleManager.Contains(m_activeModule))
            {
                ActivateModule(null);
            }
            if (m_activeModule == null && m_moduleManager.Count > 0)
            {
                ActivateModule(m_moduleManager[0]);
            }
        }

        private void ModuleButton_Click(object sender, EventArgs e)
        {
            ActivateModule((TALTANORModule)((ToolStripItem)sender).Tag);
        }

        /// <summary>
        /// Hides the active module, undoing its menu merge, then shows the given one (none when
        /// null).
        /// </summary>
        private void ActivateModule(TALTANORModule module)
        {
            if (module == m_activeModule)
                return;

            if (m_activeModule != null)
            {
                m_activeModule.Deactivate();
                ToolStripManager.RevertMerge(menuStrip);
                if (m_activeModule.ToolStrip != null)
                    Controls.Remove(m_activeModule.ToolStrip);
                contentPanel.Controls.Remove(m_activeModule.Control);
            }

            m_activeModule = module;
            Text = Application.ProductName;
            if (module == null)
                return;

            contentPanel.Controls.Add(module.Control);
            if (module.ToolStrip != null)
            {
                Controls.Add(module.ToolStrip);
                module.ToolStrip.BringToFront();
                contentPanel.BringToFront();
            }
            if (module.MenuStrip != null)
                MergeMenus.MergeMenuStrips(module.MenuStrip, menuStrip);
            module.Activate();
            Text = module.Title + " - " + Application.ProductName;
        }

        private void editShopInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (EditShopInfoDialog dialog = new EditShopInfoDialog())
            {
                dialog.LoadUserPreferences(ApplicationPreferences.Preferences);
                dialog.ShowDialog(this);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SplashScreen.CloseSplash();

            // The program and each device plugged in are checked for updates in the background;
            // the update wizard shows when an update is found.
            StartUpdateCheck(() => new AppUpdater(UpdateInfoUri, UpdateMechanism));
            IDeviceConnectionWatcher watcher = (IDeviceConnectionWatcher)m_broker.GetProvidersOf(typeof(IDeviceConnectionWatcher))
                .First().GetService(typeof(IDeviceConnectionWatcher));
            watcher.DeviceAdded += DeviceWatcher_DeviceAdded;
        }

        // The updaters take the address of their version information, which neither reads (both
        // ask the update service, whose address is in the settings); it is only logged.
        private const string UpdateInfoUri = "http://diagnostics.example/";

        /// <summary>
        /// The update service the common settings name: a mode's name, or "Customer" (the
        /// default), the production service.
        /// </summary>
        private static UpdateMechanismTypes UpdateMechanism
        {
            get
            {
                UpdateMechanismTypes mode;
                return Enum.TryParse(CommonResources.UpdateMechanismType, true, out mode) ? mode : UpdateMechanismTypes.Production;
            }
        }

        /// <summary>
        /// The watcher may report from another thread; the wizard is made on this one.
        /// </summary>
        private void DeviceWatcher_DeviceAdded(object sender, DeviceEventArgs e)
        {
            if (e.Device.IsDortatroDevice)
            {
                BeginInvoke(new MethodInvoker(() => StartUpdateCheck(() => new DeviceUpdater(e.Device, UpdateInfoUri, UpdateMechanism))));
            }
        }

        /// <summary>
        /// Starts a background check with a hidden update wizard, which is shown on its found page
        /// when the check finds an update and disposed when the check ends without one. The
        /// updater's events may come from other threads; they are handled on this one.
        /// </summary>
        private void StartUpdateCheck(Func<IUpdater> newUpdater)
        {
            UpdateManager manager = null;
            try
            {
                IUpdater updater = newUpdater();
                manager = new UpdateManager(updater);
                // The wizard's window is made now, so the wizard can pass the updater's events on
                // to this thread before it is shown.
                IntPtr handle = manager.Handle;
                updater.UpdateCheckComplete += (s, e) => BeginInvoke(new MethodInvoker(() =>
                {
                    if (e.UpdateExFound && e.UpdateEx != null)
                        manager.Show(UpdateManager.ShowState.State_Found, e.UpdateEx);
                    else if (e.Update != null)
                        manager.Show(UpdateManager.ShowState.State_Found, e.Update);
                }));
                // Installing a program update needs the program closed.
                updater.UpdateApplyBegin += (s, e) => { if (e.CloseApp) BeginInvoke(new MethodInvoker(Close)); };
                // The wizard also reports the end of the check when the check, or a download it
                // started, fails after it was shown; the user then closes it.
                manager.backgroundUpdateComplete += (s, e) => BeginInvoke(new MethodInvoker(() => { if (!manager.Visible) manager.Dispose(); }));
                manager.BackgroundCheckForUpdates();
            }
            catch (Exception ex)
            {
                Logger.WriteLine("Shell: update check failed: " + ex);
                if (manager != null)
                    manager.Dispose();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            m_broker.Dispose();
        }
    }
}
