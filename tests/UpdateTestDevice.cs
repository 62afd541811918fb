using System;
using System.Drawing;
using System.IO;
using TALTANOR.DeviceManagement.Interface;

namespace TALTANOR.Tests
{
    /// <summary>
    /// A device for the device updater tests: a folder with a name, serial and DID, as a device
    /// would be once its licence was accepted (the licence library's stand-in accepts none, so
    /// the program itself never makes one). Members the updater does not read are not offered.
    /// </summary>
    public class UpdateTestDevice : IDevice
    {
        public UpdateTestDevice(string folder) { DriveLetter = folder; }

        public event EventHandler SubscriptionStatusChanged { add { } remove { } }

        public void InitDeviceInfo() { }

        public string Name { get { return "SCANTOOL"; } }
        public string DriveLetter { get; private set; }
        public string DID { get { return "SCANTOOL_US_7.2.1"; } }
        public Version Version { get { return new Version(7, 2, 1); } }
        public byte[] DeviceSerial { get { return new byte[] { 0x01, 0x02, 0x03, 0x04 }; } }
        public string SubscriptionStatus { get; set; }
        public int FreeSpaceThresholdMB { get { return 1000; } }
        public bool HasEnoughFreeSpace { get { return true; } }

        public string DataFolderPath { get { throw new NotSupportedException(); } }
        public bool IsDortatroDevice { get { throw new NotSupportedException(); } }
        public bool HasPresetFiles { get { throw new NotSupportedException(); } }
        public bool IsReady { get { throw new NotSupportedException(); } }
        public DriveType DriveType { get { throw new NotSupportedException(); } }
        public string BundleName { get { throw new NotSupportedException(); } }
        public Image DeviceImage { get { throw new NotSupportedException(); } }
        public int UnselectedImageIndex { get { throw new NotSupportedException(); } }
        public int SelectedImageIndex { get { throw new NotSupportedException(); } }
        public DirectoryInfo ReadDeviceDirectory(string path) { throw new NotSupportedException(); }
    }
}
