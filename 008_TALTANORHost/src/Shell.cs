using System;
using System.Windows.Forms;
using TALTANOR.Common;
using TALTANOR.DeviceManagement;
using TALTANOR.PrintService;
using TALTANOR.Host.Properties;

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
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            m_broker.Dispose();
        }
    }
}
