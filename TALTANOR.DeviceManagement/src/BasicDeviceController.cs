/*
 * Treats every drive the base controller reports as an ordinary disk drive. Each added drive is
 * wrapped in a DiskDrive, appended to DiskDevices and announced through DeviceAdded. Each removed
 * drive is looked up by name in that same list and announced through DeviceRemoved only if it was
 * found and taken out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;

using TALTANOR.Common;
using TALTANOR.DeviceManagement.Interface;

namespace TALTANOR.DeviceManagement
{
    public class BasicDeviceController : DeviceControllerBase
    {
        #region Public Members

        public BasicDeviceController()
        {
            // Replaces the base list with an empty one, which this controller never adds to.
            m_dortatroDevices = new List<IDevice>(0);
        }

        public override event EventHandler<DeviceEventArgs> DeviceAdded;

        public override event EventHandler<DeviceEventArgs> DeviceRemoved;

        #endregion

        #region Private Members

        protected override void AddDevice(DriveInfo drive)
        {
            IDevice device = DeviceFactory.CreateDiskDrive(drive);
            m_diskDevices.Add(device);
            DelegateMarshaller.ProcessDelegate(DeviceAdded, this, new DeviceEventArgs(device));
        }

        protected override void RemoveDevice(DriveInfo drive)
        {
            IDevice device = null;
            DeviceListSearcher searcher = new DeviceListSearcher(drive.Name);
            device = m_diskDevices.Find(searcher.FindDevice);
            if (device != null && m_diskDevices.Remove(device))
            {
                DelegateMarshaller.ProcessDelegate(DeviceRemoved, this, new DeviceEventArgs(device));
            }
        }

        #endregion
    }
}
