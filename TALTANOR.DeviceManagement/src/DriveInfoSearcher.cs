/*
 * Supplies predicates for List.FindAll and Find over DriveInfo lists. An instance holds either one
 * drive name, which HasDrive matches, or a cached drive list, against which IsNewDevice reports
 * drives not seen before. The static helpers classify drives and list those that are gone between
 * two readings.
 */
using System.Collections.Generic;
using System.IO;

using TALTANOR.Common;

namespace TALTANOR.DeviceManagement
{
    public class DriveInfoSearcher
    {
        private string _driveName;
        private List<DriveInfo> _cachedDriveList;

        /// <summary>
        /// Recognised devices are never disk drives, which keeps this filter apart from
        /// DeviceSettings.IsDortaTroDevice. Of the rest, fixed, removable, CD-ROM and network
        /// drives count, while RAM, unknown and no-root drives do not.
        /// </summary>
        public static bool IsDiskDrive(DriveInfo driveInfo)
        {
            bool result = false;
            if (DeviceSettings.IsDortaTroDevice(driveInfo))
            {
                return false;
            }

            switch (driveInfo.DriveType)
            {
                case DriveType.Fixed:
                    result = true;
                    break;
                case DriveType.Removable:
                    result = true;
                    break;
                case DriveType.CDRom:
                    result = true;
                    break;
                case DriveType.Network:
                    result = true;
                    break;
            }

            return result;
        }

        public static bool IsReadyDrive(DriveInfo driveInfo)
        {
            return driveInfo.IsReady;
        }

        /// <summary>
        /// Returns the entries from the original list whose names are absent, ignoring case, from
        /// the new list. Example: an original list of C:\ and E:\ and a new list of C:\ give E:\.
        /// </summary>
        public static List<DriveInfo> FindRemovedDrives(List<DriveInfo> originalDriveList, List<DriveInfo> newDriveList)
        {
            List<DriveInfo> removedDriveList = new List<DriveInfo>();

            foreach (DriveInfo cachedDriveInfo in originalDriveList)
            {
                DriveInfoSearcher searcher = new DriveInfoSearcher(cachedDriveInfo.Name);
                if (newDriveList.Find(searcher.HasDrive) == null)
                {
                    removedDriveList.Add(cachedDriveInfo);
                }
            }

            return removedDriveList;
        }

        public DriveInfoSearcher(string driveName)
        {
            this._driveName = driveName;
            this._cachedDriveList = new List<DriveInfo>();
        }

        public DriveInfoSearcher(List<DriveInfo> cachedDriveList)
        {
            this._driveName = null;
            this._cachedDriveList = cachedDriveList;
        }

        /// <summary>
        /// Names are compared exactly, including case, unlike HasDrive, which ignores case.
        /// </summary>
        public bool IsNewDevice(DriveInfo driveInfo)
        {
            foreach (DriveInfo cachedDrive in this._cachedDriveList)
            {
                if (cachedDrive.Name == driveInfo.Name)
                {
                    return false;
                }
            }
            return true;
        }

        public bool HasDrive(DriveInfo driveInfo)
        {
            // A searcher built from a drive list has no name, so it matches nothing.
            if (string.IsNullOrEmpty(this._driveName))
            {
                return false;
            }
            return (string.Compare(driveInfo.Name, this._driveName, true) == 0);
        }
    }
}
