using System;
using System.Collections.Generic;

namespace TALTANOR.DeviceManagement.Interface
{
    /// <summary>
    /// Keeps the lists of attached devices and reports devices as they come and go.
    /// </summary>
    public interface IDeviceConnectionWatcher : IDisposable
    {
        IList<IDevice> DiskDevices { get; }

        IList<IDevice> DortatroDevices { get; }

        event EventHandler<DeviceEventArgs> DeviceAdded;

        event EventHandler<DeviceEventArgs> DeviceRemoved;

        event EventHandler<DeviceEventArgs> DeviceChanged;

        void Start();

        void Stop();

        void RePopulate();
    }
}
