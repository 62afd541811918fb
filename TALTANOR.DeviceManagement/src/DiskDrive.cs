/*
 * Presents an ordinary drive as a device backed by a live DriveInfo. The drive letter and image
 * index are fixed at construction. Name, IsReady and DriveType read the DriveInfo on every call,
 * so a relabelled or ejected volume shows up without rebuilding the object.
 */
using System;
using System.Drawing;
using System.IO;

using TALTANOR.Common;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.DeviceManagement.Properties;

namespace TALTANOR.DeviceManagement
{
    public class DiskDrive : IDevice
    {
        #region Private Members

        /// <summary>
        /// Drive name without trailing spaces or separator, for example E: for E:\; also the prefix
        /// that ReadDeviceDirectory adds to incomplete paths.
        /// </summary>
        protected string m_driveLetter;
        protected string m_volumeName = string.Empty;
        /// <summary>
        /// False unless set through IsDortatroDevice, so a controller that sorts by this flag puts
        /// a drive built here into the disk list.
        /// </summary>
        protected bool m_IsDortatroDevice;
        protected DriveInfo m_DriveInfo;

        private int _imageIndex;

        #endregion

        public event EventHandler SubscriptionStatusChanged;

        #region Constructors

        public DiskDrive(DriveInfo driveInfo)
        {
            this.m_DriveInfo = driveInfo;
            this.m_driveLetter = driveInfo.Name.TrimEnd(new char[] { ' ', Path.DirectorySeparatorChar });

            // VolumeLabel is read only for ready drives, because reading it from a drive without
            // media throws an IOException.
            if (driveInfo.IsReady && string.IsNullOrEmpty(driveInfo.VolumeLabel) == false)
            {
                this.m_volumeName = driveInfo.VolumeLabel;
            }
            if (driveInfo.IsReady && driveInfo.DriveType == DriveType.Network)
            {
                this.m_volumeName = DevMgmt_Resources.Text_Network_Drive;
            }

            // Computed once and reads DriveType from m_DriveInfo, so it must stay after that field
            // is assigned.
            _imageIndex = DiskDrive.GetImageIndex(this);
        }

        #endregion

        #region IDevice Members

        public void InitDeviceInfo()
        {
        }

        /// <summary>
        /// Recomputed on every read, overwriting m_volumeName. Example: a ready drive E: labelled
        /// BACKUP gives &lt;E:&gt; BACKUP, and an unlabelled fixed drive C: gives &lt;C:&gt;
        /// followed by the local-disk text. A network drive always shows the network text instead
        /// of its label.
        /// </summary>
        public string Name
        {
            get
            {
                this.m_volumeName = this.IsReady ? this.m_DriveInfo.VolumeLabel : string.Empty;

                if (this.m_DriveInfo.DriveType == DriveType.Network)
                {
                    this.m_volumeName = DiskDrive.GetDefaultName(this);
                }

                return (this.m_volumeName != string.Empty) ? "<" + this.m_driveLetter + "> " + this.m_volumeName : "<" + this.m_driveLetter + "> " + DiskDrive.GetDefaultName(this);
            }
        }

        public string DriveLetter
        {
            get { return this.m_driveLetter; }
        }

        public string DataFolderPath
        {
            get { return CommonResources.ApplicationDataFolder; }
        }

        public bool IsDortatroDevice
        {
            get { return this.m_IsDortatroDevice; }
            set { m_IsDortatroDevice = value; }
        }

        public bool HasPresetFiles
        {
            get { return true; }
        }

        public bool IsReady
        {
            get { return this.m_DriveInfo.IsReady; }
        }

        public DriveType DriveType
        {
            get { return this.m_DriveInfo.DriveType; }
        }

        public string BundleName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public string BuildNumber
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public Version Version
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public string SerialNumber
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public string DID
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public byte[] DeviceSerial
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Returns null for a drive that is not ready, and an empty path means the drive root. A
        /// path that does not start with the drive letter gets it prefixed, so \logs on E: becomes
        /// E:\logs. A path that does not exist throws DirectoryNotFoundException.
        /// </summary>
        public DirectoryInfo ReadDeviceDirectory(string path)
        {
            if (this.IsReady == false)
            {
                return null;
            }

            if (string.IsNullOrEmpty(path))
            {
                path = m_driveLetter + Path.DirectorySeparatorChar;
            }

            // two cases
            // full path specified 
            path = (path.StartsWith(m_driveLetter)) ? path : path.Insert(0, m_driveLetter);

            // does it exist..
            if (!Directory.Exists(path))
            {
                throw new System.IO.DirectoryNotFoundException("ReadDeviceDirectory could not find path: " + path);
            }

            // still here.. do it 
            return new DirectoryInfo(path);
        }

        public Image DeviceImage
        {
            get { return DevMgmt_Resources.Data_Files; }
        }

        public int UnselectedImageIndex
        {
            get { return _imageIndex; }
        }

        /// <summary>
        /// Selected and unselected share one index, since only the drive type decides it.
        /// </summary>
        public int SelectedImageIndex
        {
            get { return _imageIndex; }
        }

        /// <summary>
        /// Always reports Unknown and discards assignments, so this class never raises
        /// SubscriptionStatusChanged.
        /// </summary>
        public string SubscriptionStatus
        {
            get { return "Unknown"; }
            set { }
        }

        public int FreeSpaceThresholdMB
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Always true; plain drives get no free-space check.
        /// </summary>
        public bool HasEnoughFreeSpace
        {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Text used when a drive has no label. RAM, unknown and no-root drives get an empty
        /// string, which leaves Name as just the bracketed letter and a space.
        /// </summary>
        private static string GetDefaultName(DiskDrive drive)
        {
            switch (drive.DriveType)
            {
                case DriveType.CDRom:
                    return DevMgmt_Resources.Text_CD_DVD_Drive;
                case DriveType.Fixed:
                    return DevMgmt_Resources.Text_Local_Disk;
                case DriveType.Removable:
                    return DevMgmt_Resources.Text_Removable_Disk;
                case DriveType.Network:
                    return DevMgmt_Resources.Text_Network_Drive;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Maps the drive type to the index returned by both image index properties; types without
        /// a case get 0.
        /// </summary>
        private static int GetImageIndex(DiskDrive drive)
        {
            switch (drive.DriveType)
            {
                case DriveType.Removable:
                    return 12;
                case DriveType.CDRom:
                    return 14;
                case DriveType.Fixed:
                    return 15;
                case DriveType.Network:
                    return 16;
                default:
                    return 0;
            }
        }
    }
}
