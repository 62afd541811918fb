/*
 * Sorts drives into recognised devices and plain disks. Each added drive is built by
 * DeviceFactory, and a recognised one is initialised at once; if that fails, the user is told and
 * the drive is rebuilt as a plain DiskDrive. The result goes into DortatroDevices or DiskDevices
 * according to its IsDortatroDevice flag, and removal searches both lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using TALTANOR.Common;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.DeviceManagement.Properties;

namespace TALTANOR.DeviceManagement
{
    public class DortatroDeviceController : DeviceControllerBase
    {
        // The thread that made the controller: in the program the UI thread, where a device
        // message must be shown, since the drive poll adds devices from a thread-pool thread.
        private readonly SynchronizationContext m_uiContext = SynchronizationContext.Current;

        #region Constructors

        public DortatroDeviceController()
            : base()
        {
        }

        #endregion

        #region Events

        public override event EventHandler<DeviceEventArgs> DeviceAdded;

        public override event EventHandler<DeviceEventArgs> DeviceRemoved;

        #endregion

        #region Protected Members

        protected override void AddDevice(DriveInfo drive)
        {
            IDevice device = DeviceFactory.CreateDevice(drive);

            if (device != null)
            {
                if (device.IsDortatroDevice)
                {
                    try
                    {
                        device.InitDeviceInfo();
                    }
                    catch (DeviceInitException ex)
                    {
                        // Shows the inner exception's message in brackets under the general error
                        // text; LicensedDevice.InitDeviceInfo sets that inner exception to the
                        // failure it wrapped.
                        SendOrPostCallback show = state => TopMostMessageBox.Show(DevMgmt_Resources.Text_DeviceInit_Error + Environment.NewLine + Environment.NewLine + "[" + ex.InnerException.Message + "]"
                            , Application.ProductName
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation);
                        // Send is synchronous, so the calling thread waits until the box is
                        // dismissed. Without a captured context, the box is shown on the current
                        // thread.
                        if (m_uiContext != null) m_uiContext.Send(show, null); else show(null);
                        // The fallback DiskDrive has IsDortatroDevice false, so the device lands
                        // in the disk list below.
                        device = DeviceFactory.CreateDiskDrive(device.DriveLetter);
                    }
                }

                if (device.IsDortatroDevice)
                {
                    m_dortatroDevices.Add(device);
                }
                else
                {
                    m_diskDevices.Add(device);
                }

                DelegateMarshaller.ProcessDelegate(DeviceAdded, this, new DeviceEventArgs(device));
            }
        }

        protected override void RemoveDevice(DriveInfo drive)
        {
            IDevice device = null;
            // The disk list is searched first. Find returns null on a miss and Remove(null)
            // returns false, so the loop moves on to the next list. The break stops after the
            // first removal, so at most one device per drive name is removed and announced.
            List<IDevice>[] list = { m_diskDevices, m_dortatroDevices };
            foreach (List<IDevice> deviceList in list)
            {
                DeviceListSearcher searcher = new DeviceListSearcher(drive.Name);
                device = deviceList.Find(searcher.FindDevice);
                if (deviceList.Remove(device))
                {
                    DelegateMarshaller.ProcessDelegate(DeviceRemoved, this, new DeviceEventArgs(device));
                    break;
                }
            }
        }

        #endregion
    }
}
