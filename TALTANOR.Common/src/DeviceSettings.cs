/*
 * Holds a device catalogue read from an XML file kept inside a password-protected zip archive: the
 * market, version, device types, devices and help menu sections. LoadDeviceSettings extracts the
 * archive into its own folder, deserializes the XML into a temporary object, copies its fields
 * onto the shared instance and deletes the extracted file. The static query methods then read the
 * shared instance's Devices and DeviceTypes, most of them after stripping a drive-letter suffix
 * and a "(TM)" marker from the volume name. The static file paths are set by the constructor,
 * which runs when the shared instance is created, before any static member reads them.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using SOD.Common;

namespace TALTANOR.Common
{
    /// <summary>
    /// Device settings controller. To access the current settings use the Settings property. To
    /// check a device's type use the IsDortaTroDevice method.
    /// </summary>
    [XmlRoot("DeviceSettings", IsNullable = false)]
    public class DeviceSettings
    {
        /// <summary>
        /// This field is readonly, so LoadDeviceSettings fills the object's fields in place instead
        /// of replacing it; references taken from Settings before loading see the loaded data.
        /// </summary>
        private static readonly DeviceSettings instance = new DeviceSettings();

        /// <summary>
        /// The leading and trailing backslashes let this be appended directly to the common
        /// application data path. Passed to Path.Combine instead, the leading backslash would make
        /// it count as rooted and drop that path.
        /// </summary>
        private const string SccHomeFolder = @"\Dortatro Incorporated\Shopstream Connect\";
        
        /// <summary>
        /// The current singleton instance of the settings.
        /// </summary>
        public static DeviceSettings Settings { get { return instance; } }

        [XmlAttribute]
        public string market;
        
        [XmlAttribute]
        public string version;
        
        [XmlArray("DeviceTypes")]
        public DeviceType[] DeviceTypes;
        
        [XmlArray("Devices")]
        public Device[] Devices;

        [XmlArray("HelpMenuSections")]
        public HelpMenuSection[] HelpMenuSections;

        /// <summary>
        /// Static, but assigned by the instance constructor. Each new DeviceSettings, including the
        /// temporary one XmlSerializer builds while loading, sets both paths again to the same
        /// values.
        /// </summary>
        public static string UnzippedDeviceSettingsFile { get; private set; }

        public static string ZippedDeviceSettingsFile { get; private set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create objects during
        /// Deserialize.
        /// </summary>
        public DeviceSettings()
        {
            string devFilesDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + SccHomeFolder;

            UnzippedDeviceSettingsFile = System.IO.Path.Combine(devFilesDir, Properties.CommonSettings.Default.UnzippedDeviceSettingsFile);
            ZippedDeviceSettingsFile = System.IO.Path.Combine(devFilesDir, Properties.CommonSettings.Default.ZippedDeviceSettingsFile);
        }

        public bool LoadDeviceSettings()
        {
            Logger.WriteLine("Entering LoadDeviceSettings");

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(DeviceSettings));
            
            try
            {
                AddSerializerEvents(xmlSerializer);

                // Extract the settings file from the protected archive.
                UnencryptDeviceSettingsFile();
                
                // UnencryptDeviceSettingsFile logs and swallows its own errors, so a failed
                // extraction shows up here as an open failure when no extracted file exists, and
                // the catch below turns that into false.
                using (FileStream fs = new FileStream(UnzippedDeviceSettingsFile, FileMode.Open))
                {
                    // The "as" cast yields null instead of throwing when the root is not a
                    // DeviceSettings; malformed XML still throws InvalidOperationException, which
                    // leads to false.
                    DeviceSettings temp = xmlSerializer.Deserialize(fs) as DeviceSettings;
                    if (temp != null)
                    {
                        // Fields are copied one by one because the shared instance cannot be
                        // swapped. A new serialized field has to be added here, or it stays empty
                        // after loading.
                        market = temp.market;
                        version = temp.version;
                        DeviceTypes = temp.DeviceTypes;
                        Devices = temp.Devices;
                        HelpMenuSections = temp.HelpMenuSections;
                        
                        Logger.WriteLine(String.Format("{0} market, version {1} device settings are loaded.", market, version));
                    }
                    else
                    {
                        Logger.WriteLine("ERROR: There was a problem deserializing the device settings file.");
                    }
                }

                Logger.WriteLine(String.Format("Remove temporary file.", market, version));
                // Deleting the extracted copy leaves only the archive on disk; this step runs only
                // when deserialization did not throw.
                File.Delete(UnzippedDeviceSettingsFile);
                Logger.WriteLine(String.Format("Temporary file removed successfully.", market, version));
            }
            catch (Exception e)
            {
                Logger.WriteLine(String.Format("ERROR in loading device settings: {0} {1}", e.Message, e.InnerException));
                return false;
            }
            finally
            {
                RemoveSerializerEvents(xmlSerializer);
            }

            Logger.WriteLine("Exiting LoadDeviceSettings");

            // Returns true whenever no exception escaped, including when the cast above gave null
            // and nothing was copied.
            return true;
        }

        /// <summary>
        /// The name is compared as given, ignoring case. Unlike IsDortaTroDevice, it does not strip
        /// drive letters or "(TM)", and it throws if Devices is null.
        /// </summary>
        public static Device GetDevice(string volumeName)
        {
            foreach (Device d in Settings.Devices)
            {
                if (volumeName.Equals(d.name, StringComparison.InvariantCultureIgnoreCase))
                    return d;
            }
            return null;
        }
        /// <summary>
        /// Compares the volume name as given, ignoring case, with no stripping. For each matching
        /// device it looks for a type whose name equals the device's type, so a device with an
        /// unlisted type gives null unless a later device with the same name resolves.
        /// </summary>
        public static DeviceType GetDeviceType(string volumeName)
        {
            DeviceType[] deviceTypes = Settings.DeviceTypes;

            foreach (Device d in Settings.Devices)
            {
                if (volumeName.Equals(d.name, StringComparison.InvariantCultureIgnoreCase))
                {
                    foreach (DeviceType t in deviceTypes)
                    {
                        if (t.name.Equals(d.type, StringComparison.InvariantCultureIgnoreCase))
                            return t; 
                    }
                }
            }

            return null;
        }

        public static bool IsDortaTroDevice(DriveInfo driveInfo)
        {
            // IsReady is checked first because reading VolumeLabel on a drive that is not ready
            // throws IOException.
            return driveInfo.IsReady && IsDortaTroDevice(driveInfo.VolumeLabel);
        }

        public static bool IsDortaTroDevice(string volumeName)
        {
            volumeName = RemoveDriveLetterFromVolumeName(volumeName);
            volumeName = RemoveTrademarkFromVolumeName(volumeName);

            // A null Devices, as before any successful load, gives false here, while IsSMXDevice,
            // IsWinCEDevice and IsMicroscanDevice dereference it without a check.
            if (Settings.Devices != null)
            {
                foreach (Device d in Settings.Devices)
                {
                    if (d.name.Equals(volumeName, StringComparison.InvariantCultureIgnoreCase))
                        return true;
                }
            }
            return false;
        }

        public static bool IsSMXDevice(string volumeName)
        {
            volumeName = RemoveDriveLetterFromVolumeName(volumeName);
            volumeName = RemoveTrademarkFromVolumeName(volumeName);

            foreach (Device d in Settings.Devices)
            {
                // Both the stripped name and the type must match, so a device listed with type
                // "smx" under a different name gives false.
                if (d.name.Equals(volumeName, StringComparison.InvariantCultureIgnoreCase) && 
                    d.type.Equals("smx", StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        public static bool IsWinCEDevice(string volumeName)
        {
            volumeName = RemoveDriveLetterFromVolumeName(volumeName);
            volumeName = RemoveTrademarkFromVolumeName(volumeName);

            foreach (Device d in Settings.Devices)
            {
                // Same test as IsSMXDevice, with the type "wince".
                if (d.name.Equals(volumeName, StringComparison.InvariantCultureIgnoreCase) &&
                    d.type.Equals("wince", StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        public static bool IsMicroscanDevice(string volumeName)
        {
            volumeName = RemoveDriveLetterFromVolumeName(volumeName);
            volumeName = RemoveTrademarkFromVolumeName(volumeName);

            foreach (Device d in Settings.Devices)
            {
                if (d.name.Equals(volumeName, StringComparison.InvariantCultureIgnoreCase) &&
                    d.type.Equals("microscan", StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the text from the first '&lt;' through the first '&gt;' and trims. For "Mango
        /// &lt;E:\&gt;", start is 6 and end is 10, so five characters go and "Mango " trims to
        /// "Mango". If '&gt;' comes before '&lt;', the name is returned unchanged.
        /// </summary>
        private static string RemoveDriveLetterFromVolumeName(string volumeName)
        {
            // Remove any excessive strings such as drive letter
            //  ex) Mango <E:\>
            if (volumeName.Contains("<") && volumeName.Contains(">"))
            {
                int start = volumeName.IndexOf('<');
                int end = volumeName.IndexOf('>');
                if (end > start)
                    volumeName = volumeName.Remove(start, end - start + 1).Trim();
            }
            return volumeName;
        }

        /// <summary>
        /// Removes only the first "(TM)" and does not trim. "PDL3000(TM)" has it at index 7,
        /// leaving "PDL3000", but "PDL3000 (TM)" leaves a trailing space that the later comparison
        /// keeps.
        /// </summary>
        private static string RemoveTrademarkFromVolumeName(string volumeName)
        {
            // Remove any excessive strings such as (TM)
            //  ex) PDL3000(TM)
            if (volumeName.Contains("(TM)"))
            {
                volumeName = volumeName.Remove(volumeName.IndexOf("(TM)"), 4);
            }
            return volumeName;
        }

        /// <summary>
        /// Packs the unzipped settings file into the archive path; errors are logged and swallowed,
        /// so callers get no sign of failure.
        /// </summary>
        public static void EncryptDeviceSettingsFile()
        {
      
            try
            {
                string tempFileFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + SccHomeFolder;

                string[] fileNamesToZip = {UnzippedDeviceSettingsFile};
                SOD.Common.ZipLibrary.CreateArchive(ZippedDeviceSettingsFile, fileNamesToZip, tempFileFolder, "<archive-password>", ZipCompressionLevel.Maximum, null, null);
            }
            catch (Exception e)
            {
                Logger.WriteLine(String.Format("ERROR in zipping device settings: {0} {1}", e.Message, e.InnerException));
            }
        }

        /// <summary>
        /// Extracts into the same folder that holds the archive, which is where LoadDeviceSettings
        /// then opens the file; errors are logged and swallowed.
        /// </summary>
        public static void UnencryptDeviceSettingsFile()
        {
            try
            {
                string tempFileFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + SccHomeFolder;
                SOD.Common.ZipLibrary.ExtractArchive(ZippedDeviceSettingsFile, tempFileFolder, "<archive-password>", null, OverwriteMethod.Always, false);
            }
            catch (Exception e)
            {
                Logger.WriteLine(String.Format("ERROR in unzipping device settings: {0} {1}", e.Message, e.InnerException));
            }
        }

        private void AddSerializerEvents(XmlSerializer serializer)
        {
            serializer.UnknownNode += new XmlNodeEventHandler(Serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(Serializer_UnknownAttribute);
        }

        /// <summary>
        /// Removing with new delegate instances works because delegates compare equal when they
        /// wrap the same method on the same target.
        /// </summary>
        private void RemoveSerializerEvents(XmlSerializer serializer)
        {
            serializer.UnknownNode -= new XmlNodeEventHandler(Serializer_UnknownNode);
            serializer.UnknownAttribute -= new XmlAttributeEventHandler(Serializer_UnknownAttribute);
        }

        private void Serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
               var n = e?.Name ?? string.Empty;
        }

        private void Serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            var n = e?.Attr?.Name ?? string.Empty;
        }
    }

    /// <summary>
    /// Catalogue entries that GetDeviceType matches by name against Device.type.
    /// </summary>
    public class DeviceType
    {
        /// <summary>
        /// Name
        /// </summary>
        [XmlAttribute]
        public string name;

        /// <summary>
        /// Root
        /// </summary>
        [XmlAttribute]
        public string root;
     }

    /// <summary>
    /// Device
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Device volume name.
        /// </summary>
        [XmlAttribute]
        public string name;

        /// <summary>
        /// Device type.
        /// </summary>
        [XmlAttribute]
        public string type;

        /// <summary>
        /// Relative path to folder containing data
        /// </summary>
        [XmlAttribute]
        public string path;

        /// <summary>
        /// Image filename for icon image to be displayed when the device volume is selected.
        /// </summary>
        [XmlAttribute]
        public string image = string.Empty;

        /// <summary>
        /// Index of the selected image used to display the icon for the device.
        /// </summary>
        [XmlAttribute]
        public int selectedindex;

        /// <summary>
        /// Index of the unselected image used to display the icon for the device.
        /// </summary>
        [XmlAttribute]
        public int unselectedindex;

        [XmlAttribute]
        public int minfreespacethresholdmb;
    }

    /// <summary>
    /// A help menu group read from the settings file; each section holds its own array of items.
    /// </summary>
    public class HelpMenuSection
    {
        [XmlAttribute]
        public string heading;

        [XmlArray]
        public HelpMenuItem[] HelpMenuItems;
    }

    public class HelpMenuItem
    {
        [XmlAttribute]
        public string text;

        [XmlAttribute]
        public string url;

        [XmlAttribute]
        public string shortcutKey;
    }
}
