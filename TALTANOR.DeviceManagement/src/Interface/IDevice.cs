/*
 * Declares what the program needs from a drive it shows, whether a licensed device or a plain
 * disk: its identity, readiness, folders, list images, subscription status with a change event,
 * and a free-space check.
 */
using System;
using System.Drawing;
using System.IO;

namespace TALTANOR.DeviceManagement.Interface
{
    /// <summary>
    /// A drive the program shows: a licensed device or a plain disk.
    /// </summary>
    public interface IDevice
    {
        event EventHandler SubscriptionStatusChanged;

        void InitDeviceInfo();

        string Name { get; }

        string DriveLetter { get; }

        string DataFolderPath { get; }

        /// <summary>
        /// When a device is added, the shell starts a device update check only if this is true.
        /// </summary>
        bool IsDortatroDevice { get; }

        bool HasPresetFiles { get; }

        bool IsReady { get; }

        DriveType DriveType { get; }

        string BundleName { get; }

        Version Version { get; }

        string DID { get; }

        byte[] DeviceSerial { get; }

        DirectoryInfo ReadDeviceDirectory(string path);

        Image DeviceImage { get; }

        int UnselectedImageIndex { get; }

        int SelectedImageIndex { get; }

        string SubscriptionStatus { get; set; }

        int FreeSpaceThresholdMB { get; }

        bool HasEnoughFreeSpace { get; }
    }
}
