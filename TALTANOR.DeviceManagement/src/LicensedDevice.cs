/*
 * Represents a drive recognised by its volume label as a licensed device. The constructor uses
 * only the label: a cleaned form of it selects device and type entries in DeviceSettings, which
 * supply the image indexes, icon, logical root folder and free-space threshold. InitDeviceInfo
 * must then be called to read the serial number from the device, load and check the license, and
 * fill in DID, display serial, bundle, version and market. Every failure there is rethrown as
 * DeviceInitException. Paths handed out are built from the drive letter plus the logical root.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;

using Dortatro.Diagnostics.Products.CLI;

using SOD.Common;

using TALTANOR.Common;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.DeviceManagement.Properties;

namespace TALTANOR.DeviceManagement
{
    public class LicensedDevice : DortaTroDeviceInfo, IDevice
    {
        /// <summary>
        /// Raw serial read by InitDeviceInfo and returned as DeviceSerial; null until that call
        /// gets past the serial read.
        /// </summary>
        private byte[] _serialNumberBytes;
        private ILicense _license;

        /// <summary>
        /// Volume label exactly as read, kept uncleaned for Name and IsSmxDevice.
        /// </summary>
        private readonly string _volumeName;
        private readonly Image _deviceImage;

        public event EventHandler SubscriptionStatusChanged;

        public LicensedDevice(DriveInfo driveInfo)
        {
            m_DriveInfo = driveInfo;
            string volumeName = m_DriveInfo.VolumeLabel;  // Need this to get SMX Device Identity String
            // Example: F:\ becomes F:.
            m_driveLetter = driveInfo.Name.TrimEnd(new char[] { ' ', '\\' });
            if (driveInfo.IsReady && string.IsNullOrEmpty(driveInfo.VolumeLabel) == false)
            {
                m_volumeName = driveInfo.VolumeLabel;
            }
            _volumeName = volumeName;

            // Remove brand icon and "TM"
            string volumeLabelNoImage = _volumeName;
            if (volumeLabelNoImage.Contains("<") && volumeLabelNoImage.Contains(">"))
            {
                volumeLabelNoImage = volumeLabelNoImage.Remove(volumeLabelNoImage.IndexOf('<'), volumeLabelNoImage.IndexOf('>') + 2);
            }
            if (volumeLabelNoImage.Contains("(TM)"))
            {
                volumeLabelNoImage = volumeLabelNoImage.Remove(volumeLabelNoImage.IndexOf("(TM)", 4));
            }

            // Get image index from VolumeName
            Common.Device device = Common.DeviceSettings.GetDevice(volumeLabelNoImage);
            Common.DeviceType type = Common.DeviceSettings.GetDeviceType(volumeLabelNoImage);

            // Both lookups must succeed for the settings to be used. Otherwise the indexes are 0,
            // the root and icon stay null, and FreeSpaceThresholdMB stays 0. As a result
            // HasEnoughFreeSpace always passes and DataFolderPath is just the drive root, for
            // example F:\.
            if (device != null && type != null)
            {
                m_unselectedImageIndex = device.unselectedindex;
                m_selectedImageIndex = device.selectedindex;
                m_logicalRoot = type.root;
                _deviceImage = GetImage(device.image);
                FreeSpaceThresholdMB = device.minfreespacethresholdmb;
            }
            else
            {
                m_unselectedImageIndex = 0;
                m_selectedImageIndex = 0;
                m_logicalRoot = null;
            }
        }

        /// <summary>
        /// The steps run in a fixed order and each one throws on failure, so the bundle, version
        /// and market fields are set only when every earlier check has passed.
        /// </summary>
        public void InitDeviceInfo()
        {
            try
            {
                StringBuilder drivePath = new StringBuilder(DriveLetter + "\\");
                // A null result means the device gave no serial, which stops initialisation here.
                _serialNumberBytes = SPIFInterface.GetSysbinDeviceSerialNumberByteArray(drivePath.ToString(), IsSmxDevice);

                if (_serialNumberBytes == null)
                {
                    throw new Exception(DevMgmt_Resources.Text_Missing_Invalid_SerialNumber);
                }

                // The license files are located from the drive root name, for example F:\.
                LicenseFiles licenseFiles = new LicenseFiles(m_DriveInfo.Name);
                
                // Newer license files are loaded together with their build file; legacy ones are
                // loaded with the anonymous legacy identifier instead.
                if (licenseFiles.IsPreL2026License() == false)
                {
                    // L2026 or later: 
                    _license = License.LoadLicense(GetUserIdentity(), _serialNumberBytes, licenseFiles.License, licenseFiles.BuildFile, null);

                }
                else
                {
                    // Legacy: 
                    _license = License.LoadLicense(GetUserIdentity(), _serialNumberBytes, licenseFiles.License, /* Note: Always */NagIdentifier.AnonymousLegacyLicense);
                }

                licenseFiles = null;

                // A missing or invalid license is thrown as AccessViolationException and then
                // wrapped by the catch below like every other failure.
                if (_license == null || _license.LicenseStatus != LicenseStatus.Valid)
                {
                    throw new AccessViolationException(DevMgmt_Resources.Text_Invalid_License);
                }

                m_DID = _license.Build_DID;
                if (string.IsNullOrEmpty(m_DID))
                {
                    throw new Exception(DevMgmt_Resources.Text_Invalid_Missing_DID);
                }

                // The display serial is written into a buffer with a capacity of 255; both a true
                // result and a non-empty string are required.
                StringBuilder stringBuilder = new StringBuilder(255);
                bool result = SPIFInterface.GetDeviceSerialNumberDisplayString(drivePath, stringBuilder, IsSmxDevice);

                if (String.IsNullOrEmpty(stringBuilder.ToString()) == false && result != false)
                {
                    m_serialNumberDisplay = stringBuilder.ToString();
                }
                else
                {
                    throw new Exception(DevMgmt_Resources.Text_SPIF_SerialNumber_Error);
                }

                m_bundleName = _license.Bundle;
                m_versionNumber = _license.BuildVersion;
                m_countryCode = _license.Market;
            }
            catch (DllNotFoundException notFound)
            {
                // DeviceType on the wrapper carries this device's Name, which is the drive letter
                // plus the raw label.
                throw new DeviceInitException("Unable to initialise Dortatro device", notFound) { DeviceType = this.Name };
            }
            catch (Exception exception)
            {
                throw new DeviceInitException("Unable to initialise Dortatro device", exception) { DeviceType = this.Name };
            }
        }

        /// <summary>
        /// Identity passed to both license loads: host application type, the current user name and
        /// a fixed application tag.
        /// </summary>
        private LicenseUserIdentity GetUserIdentity()
        {
            return new LicenseUserIdentity
            {
                ApplicationType = HostApplicationType.Host,
                Name = Environment.UserName,
                Address = "0.0.0.0", // Not applicable
                Application = "TALTANOR:DeviceManagement"
            };
        }

        /// <summary>
        /// Decided from the uncleaned label rather than the form used for the settings lookup.
        /// </summary>
        private bool IsSmxDevice
        {
            get
            {
                return DeviceSettings.IsSMXDevice(_volumeName);
            }
        }

        #region IDevice Members

        /// <summary>
        /// Example: drive F: with label L gives &lt;F:&gt; L, using the raw label rather than the
        /// cleaned one.
        /// </summary>
        public string Name
        {
            get
            {
                return String.Format("<{0}> {1}", this.m_driveLetter, _volumeName);
            }
        }

        public string DriveLetter
        {
            get { return this.m_driveLetter.ToString(); }
        }

        /// <summary>
        /// Drive letter, logical root and a trailing separator; when the label matched no settings
        /// the root is null and this gives just the drive root.
        /// </summary>
        public string DataFolderPath
        {
            get
            {
                string result = string.Empty;

                result = m_driveLetter + m_logicalRoot + Path.DirectorySeparatorChar.ToString();
                return result;
            }
        }

        public bool IsDortatroDevice
        {
            get { return true; }
        }

        /// <summary>
        /// Licensed devices report no preset files, unlike DiskDrive.
        /// </summary>
        public bool HasPresetFiles
        {
            get { return false; }
        }

        public bool IsReady
        {
            get { return m_DriveInfo.IsReady; }
        }

        public DriveType DriveType
        {
            get { return m_DriveInfo.DriveType; }
        }

        /// <summary>
        /// Returns null when not ready. An empty path becomes the data folder, which then takes the
        /// second branch below. Any path that fits none of the three forms throws
        /// AccessViolationException.
        /// </summary>
        public System.IO.DirectoryInfo ReadDeviceDirectory(string path)
        {
            if (IsReady == false)
            {
                return null;
            }

            if (string.IsNullOrEmpty(path))
            {
                path = m_driveLetter + m_logicalRoot + Path.DirectorySeparatorChar.ToString();
            }

            if (path.StartsWith(@"\"))
            {
                // ie. "\data_log"
                return ReadDirectoryOnDisk(path.Insert(0, m_logicalRoot));
            }
            else if (path.StartsWith(m_driveLetter + m_logicalRoot))
            {
                // ie. "F:\data_log"
                return this.ReadDirectoryOnDisk(path);
            }
            else if (path.StartsWith("<"))
            {
                // ie. "<F> Ethos"
                return ReadDirectoryOnDisk(DriveLetter + m_logicalRoot);
            }

            string error = path + " is inaccessible";
            throw new AccessViolationException(error);
        }

        public string BundleName { get { return m_bundleName; } }

        public Version Version { get { return m_versionNumber; } }

        public string SubscriptionStatus
        {
            get
            {
                /*
                 * Subscription Status Updated through Maintenance Manager
                 */
                return m_subscriptionstatus;
            }
            // Handlers run before the new value is stored, so during SubscriptionStatusChanged the
            // getter still returns the old value. Handler exceptions are logged and swallowed, and
            // the finally block stores the value either way. Setting the same value again raises
            // nothing.
            set
            {
                try
                {
                    /* Has it changed */
                    if (this.m_subscriptionstatus != value)
                    {
                        //Update the device: fires off an event so
                        //the UI will refresh itself.
                        if (this.SubscriptionStatusChanged != null)
                        {
                            this.SubscriptionStatusChanged(this, new DeviceEventArgs(value));
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.WriteLine(string.Format("Exception thrown while saving the subscription status of {0}: {1}", value, e.Message));
                    //and allow the process to continue..
                }
                finally
                {
                    //finally, update the status..
                    m_subscriptionstatus = value;
                }
            }
        }

        public Image DeviceImage { get { return _deviceImage; } }

        public int UnselectedImageIndex { get { return m_unselectedImageIndex; } }

        public int SelectedImageIndex { get { return m_selectedImageIndex; } }

        public string DID { get { return this.m_DID; } }

        public byte[] DeviceSerial { get { return this._serialNumberBytes; } }

        public int FreeSpaceThresholdMB { get; private set; }
        /// <summary>
        /// The threshold in MB is converted to bytes, so a threshold of 100 needs at least
        /// 104,857,600 free bytes.
        /// </summary>
        public bool HasEnoughFreeSpace { get { return m_DriveInfo.TotalFreeSpace >= (this.FreeSpaceThresholdMB * 1024 * 1024); } }

        #endregion

        /// <summary>
        /// Maps an icon name from the device settings, lower-cased, to a built-in resource image;
        /// any name not listed gives null.
        /// </summary>
        private static Image GetImage(string imageName)
        {
            Image image = null;

            switch (imageName.ToLower())
            {
                case "ethos_icon_16x16":
                    image = DevMgmt_Resources.Ethos_Icon_16x16;
                    break;
                case "modis_icon_16x16":
                    image = DevMgmt_Resources.Modis_Icon_16x16;
                    break;
                case "microscan_icon_16x16":
                    image = DevMgmt_Resources.Microscan_Icon_16x16;
                    break;
                case "solus_icon_16x16":
                    image = DevMgmt_Resources.Solus_Icon_16x16;
                    break;
                case "solus_pro_icon_16x16":
                    image = DevMgmt_Resources.Solus_pro_Icon_16x16;
                    break;
                case "vantage_icon_16x16":
                    image = DevMgmt_Resources.Vantage_Icon_16x16;
                    break;
            }

            return image;
        }
    }//END of class LicensedDevice
}
