/*
 * Shows a vertical strip of shortcut buttons and resolves device data folders from device
 * settings. Initialize caches the device name/path pairs. GetDeviceFolderPath reloads them, finds
 * one by name and creates its folder under the application data folder. DragDropTarget maps the
 * button under the mouse to the directory in its Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TALTANOR.Common;

namespace TALTANOR.DataManagement.VisualComponents
{
    public partial class DefaultFolderUserCtrl : UserControl
    {
        /// <summary>
        /// Null until Initialize or GetDeviceFolderPath runs, and null again when settings list no
        /// devices.
        /// </summary>
        private List<DeviceFolderInfo> _deviceFolders;

        public event EventHandler<DefaultFolderSelectedEventArgs> FolderSelected;

        public DefaultFolderUserCtrl()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            _deviceFolders = GetDeviceFolderList();
        }

        /// <summary>
        /// A button without a string Tag makes the DirectoryInfo constructor throw; the catch turns
        /// that into null.
        /// </summary>
        public DirectoryInfo DragDropTarget
        {
            get
            {
                try
                {
                    var item = GetSelectedButton();
                    if (item != null)
                    {
                        return new DirectoryInfo(item.Tag as string);
                    }
                }
                catch
                {
                }
                return null;
            }
        }

        /// <summary>
        /// Re-reads settings on every call and compares names case-sensitively. The first match has
        /// its folder created and its configured path returned, not the combined one; no match
        /// gives an empty string.
        /// </summary>
        public string GetDeviceFolderPath(string type)
        {
            DeviceFolderInfo info = null;
            _deviceFolders = GetDeviceFolderList();
            if (_deviceFolders != null)
            {
                foreach (var device in _deviceFolders)
                {
                    if (device.Name.Equals(type))
                    {
                        info = device;
                        CreateDeviceFolder(info);
                        break;
                    }
                }
            }

            if (info != null)
            {
                return info.Path;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns null, not an empty list, when Devices is null or has length zero.
        /// </summary>
        private List<DeviceFolderInfo> GetDeviceFolderList()
        {
            List<DeviceFolderInfo> list = null;

            var devices = DeviceSettings.Settings.Devices;
            if (devices != null)
            {
                if (devices.Length > 0)
                {
                    list = new List<DeviceFolderInfo>();
                }
                foreach (var device in devices)
                {
                    var info = new DeviceFolderInfo
                    {
                        Name = device.name,
                        Path = device.path
                    };
                    list.Add(info);
                }
            }
            return list;
        }

        private void CreateDeviceFolder(DeviceFolderInfo folderInfo)
        {
            if (!Directory.Exists(CommonResources.ApplicationDataFolder))
            {
                Directory.CreateDirectory(CommonResources.ApplicationDataFolder);
            }
            // For example, a base of C:\Data and a device path of Solus give C:\Data\Solus; a
            // rooted device path replaces the base instead.
            var requiredPath = Path.Combine(CommonResources.ApplicationDataFolder, folderInfo.Path);
            if (!Directory.Exists(requiredPath))
            {
                Directory.CreateDirectory(requiredPath);
            }
        }

        private ToolStripButton GetSelectedButton()
        {
            // Cursor.Position is in screen coordinates, so it is converted to strip coordinates
            // before hit-testing; items that are not buttons give null.
            var positon = tsShortcutButtons.PointToClient(Cursor.Position);
            return tsShortcutButtons.GetItemAt(positon) as ToolStripButton;
        }

        public override void Refresh()
        {
            // Clearing between suspend and resume lays the strip out only once, after every button
            // is gone.
            SuspendLayout();
            tsShortcutButtons.Items.Clear();
            ResumeLayout(true);
            base.Refresh();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            foreach (var item in tsShortcutButtons.Items)
            {
                var tsItem = (ToolStripItem) item;
                tsItem.Font = Font;
            }
            base.OnFontChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
