/*
 * Chooses the device class for a drive. A ready drive whose volume label DeviceSettings recognises
 * becomes a LicensedDevice, and every other drive, including any that is not ready, becomes a
 * plain DiskDrive.
 */
using System.IO;
using TALTANOR.Common;
using TALTANOR.DeviceManagement.Interface;

namespace TALTANOR.DeviceManagement
{
    class DeviceFactory
    {
        public static IDevice CreateDevice(DriveInfo driveInfo)
        {
            if ((driveInfo.IsReady) && DeviceSettings.IsDortaTroDevice(driveInfo.VolumeLabel))
            {
                return new LicensedDevice(driveInfo);
            }
            else
            {
                return DeviceFactory.CreateDiskDrive(driveInfo);
            }
        }

        public static IDevice CreateDiskDrive(string driveLetter)
        {
            // Example: E: becomes E:\ before the DriveInfo is built.
            return DeviceFactory.CreateDiskDrive(new DriveInfo(driveLetter + Path.DirectorySeparatorChar));
        }

        public static IDevice CreateDiskDrive(DriveInfo driveInfo)
        {
            return new DiskDrive(driveInfo);
        }
    }
}
