/*
 * Static access point for application-wide settings, paths and runtime flags. Values come from
 * three sources: CommonSettings (read through a helper that turns failures into default values,
 * written through a helper that saves on every write), a value under HKEY_LOCAL_MACHINE used only
 * to seed the data-folder setting, and ApplicationPreferences for the machine id. Several getters
 * fill an empty setting with a fallback and persist it, so the first read can write to disk.
 * Application_Configuration checks the disk on each read, and setting Application_Mode raises a
 * static event.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Reflection;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;

using TALTANOR.Common.Properties;

namespace TALTANOR.Common
{
	/// <summary>
	/// All members are static and there are no instances. The private fields at the end hold the
	/// only in-memory state and live for the whole process.
	/// </summary>
	public class CommonResources
	{
        #region Constants
        /// <summary>
        /// Subkey under HKEY_LOCAL_MACHINE. GetRegistryStringValue opens it read-only, through the
        /// single-argument OpenSubKey overload.
        /// </summary>
        private const string shopStreamRegistrySubKey = @"SOFTWARE\DortaTro Inc.\ShopStream_Connect";

        /// <summary>
        /// Name of the setting that holds the data folder once the registry fallback has been read.
        /// </summary>
        private const string _applicationDataFolder_SettingsKey = "str_application_data_folder";
        /// <summary>
        /// Name of the registry value read from the subkey whenever that setting is null or empty.
        /// </summary>
        private const string _shopStreamDataFolder_RegistryKey = "ShopStream_UserData";
        /// <summary>
        /// Application_Configuration checks these three fixed paths in order (staging, then
        /// sandbox, then rd), and the first file present wins.
        /// </summary>
        private const string _stagingConfigurationFileLocation = @"c:\proxy-staging.cfg";
        private const string _sandboxConfigurationFileLocation = @"c:\proxy-sandbox.cfg";
        private const string _rdConfigurationFileLocation = @"c:\proxy-rd.cfg";

        /// <summary>
        /// Name of the setting read by UpdateMechanismType.
        /// </summary>
        private const string _updateMechanismType_SettingsKey = "str_UpdateMechanism";

        /// <summary>
        /// Written into the setting the first time UpdateMechanismType finds it null or empty.
        /// </summary>
        private const string defaultUpdateMechanismType = "Customer";
        #endregion Constants
        //************ TALTANOR.Common.Properties.Settings **************


        #region Helper Methods
        private static void SetSettingValue(string key, object value)
        {
            // The indexer sets the value by name, and Save follows at once, so every call through
            // this helper persists right away.
            TALTANOR.Common.Properties.CommonSettings.Default[key] = value;
            TALTANOR.Common.Properties.CommonSettings.Default.Save();
        }

        /// <summary>
        /// Casts the stored object to T. A missing setting name or a type mismatch throws inside
        /// the try, and the catch turns either into default(T), which is null for string. Callers
        /// then test with IsNullOrEmpty, which treats a failure like an empty value.
        /// </summary>
        private static T GetSettingValue<T>(string key)
        {
            try
            {
                return (T)TALTANOR.Common.Properties.CommonSettings.Default[key];
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Gets value from registry
        /// </summary>
        /// <param name="key">Key name in registry inside Shopstream_Connect subkey</param>
        /// <returns>Returns null in case of failure.</returns>
        private static string GetRegistryStringValue(string key)
        {
            try
            {
                // OpenSubKey returns null for a missing subkey and GetValue returns null for a
                // missing value. The next member call then throws, and the catch maps all such
                // cases to null.
                return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(shopStreamRegistrySubKey).GetValue(key).ToString();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the stored MID. If it is empty, a new random GUID is generated, stored and
        /// saved, so later calls return the same id. Any exception along the way yields an empty
        /// string instead of propagating.
        /// </summary>
        private static string getApplicationGUID()
        {
            // return MID value
            try
            {
                string guid = ApplicationPreferences.Preferences.MID;
                if (string.IsNullOrEmpty(guid))
                {
                    // ToString without a format gives the 36-character hyphenated form, 8-4-4-4-12
                    // hex digits.
                    guid = System.Guid.NewGuid().ToString();
                    ApplicationPreferences.Preferences.MID = guid;
                    ApplicationPreferences.Preferences.SaveApplicationPreferences();
                }
                return guid;
            }
            catch
            {
                return "";
            }
        }
        #endregion Helper Methods
        #region Public Properties
        public static string ApplicationDataFolder
        {
            get
            {
                // Order matters: the cached setting comes first, and the registry is read only
                // when the setting is null or empty.
                string folder = GetSettingValue<string>(_applicationDataFolder_SettingsKey);
                if (string.IsNullOrEmpty(folder))
                {
                    folder = GetRegistryStringValue(_shopStreamDataFolder_RegistryKey);
                    // Persists whatever the registry gave, even null after a failed read. A stored
                    // null or empty value makes the next read try the registry again.
                    SetSettingValue(_applicationDataFolder_SettingsKey, folder);
                }
                return folder;
            }
            set
            {
                SetSettingValue(_applicationDataFolder_SettingsKey, value);
            }
        }

        public static string ApplicationDirectory
        {
            get
            {
                try
                {
                    // GetEntryAssembly can return null, for example when the process was not
                    // started from a managed executable. The resulting exception becomes a null
                    // result here.
                    return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                }
                catch
                {
                    return null;
                }
            }
        }

        public static string UpdateMechanismType
        {
            get
            {
                // Same lazy pattern as ApplicationDataFolder, but with a fixed default instead of
                // a registry lookup. After the first read the default is stored and saved.
                string type = GetSettingValue<string>(_updateMechanismType_SettingsKey);
                if (string.IsNullOrEmpty(type))
                {
                    type = defaultUpdateMechanismType;
                    SetSettingValue(_updateMechanismType_SettingsKey, type);
                }
                return type;
            }
            set
            {
                SetSettingValue(_updateMechanismType_SettingsKey, value);
            }
        }

        public static string SampleFilesFolder
        {   get {return TALTANOR.Common.Properties.Common_Resources.Text_SampleFilesFolder; }   
        }

        public static string Market
        {
            // Unlike the setters above, this one assigns without calling Save, so the value is
            // written to disk only when CommonSettings is saved elsewhere.
            get { return CommonSettings.Default.Market; }
            set { CommonSettings.Default.Market = value; }
        }

        public static string OUSBundlePdfUrl
        { 
            get { return TALTANOR.Common.Properties.Common_Resources.Text_OUSBundleDetailPdfUrl; }   
        }

        /// <summary>
        /// Plain read of a setting with no fallback, so an empty setting comes back empty.
        /// </summary>
        public static string CommAppDataFolder
        {
            get { return Properties.CommonSettings.Default.CommAppDataFolder; }
        }

        public static string CommAppPreferencesFile   
        {
            get { return Properties.CommonSettings.Default.CommAppPreferencesFile; }
        }

        public static string Application_GUID
        {
            // Each read goes through getApplicationGUID, which may create and persist an id the
            // first time.
            get { return getApplicationGUID(); }
        }

        public static string Application_Configuration
        {
            get
            {
                // Checks the disk on every read, so adding or removing one of the files changes
                // the result without a restart. Example: with only proxy-sandbox.cfg present, the
                // sandbox path is returned; with none present, the empty string.
                if (File.Exists(StagingConfigFileLocation))
                {
                    return StagingConfigFileLocation;
                }
                else if (File.Exists(SandboxConfigFileLocation))
                {
                    return SandboxConfigFileLocation;
                }
                else if (File.Exists(RDConfigurationFileLocation))
                {
                    return RDConfigurationFileLocation;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                _application_configuration = value;
            }
        }

        /// <summary>
        /// Handler signature for applicationModeUpdated. It receives the new mode after it has been
        /// stored.
        /// </summary>
        public delegate void ApplicationModeUpdate(string mode);
        /// <summary>
        /// Static event, so subscribers stay referenced for the life of the process unless they
        /// unsubscribe.
        /// </summary>
        public static event ApplicationModeUpdate applicationModeUpdated;

        public static string Application_Mode
        {
            get { return _application_mode; }
            set 
            {
                _application_mode = value;
                // The null check skips the call when nobody has subscribed. The event fires on
                // every assignment, including one that repeats the current value.
                if (applicationModeUpdated != null)
                {
                    applicationModeUpdated(_application_mode);
                }
            }
        }

        /// <summary>
        /// Exposes the constant for callers outside the class; the value cannot change at runtime.
        /// </summary>
        public static string StagingConfigFileLocation
        {
            get { return _stagingConfigurationFileLocation; }
        }

        public static string SandboxConfigFileLocation
        {
            get { return _sandboxConfigurationFileLocation; }
        }

        public static string RDConfigurationFileLocation
        {
            get { return _rdConfigurationFileLocation; }
        }

        /// <summary>
        /// Plain in-memory value that is not persisted to settings.
        /// </summary>
        public static string WebServiceVersion
        {
            get { return _webservice_version; }
            set { _webservice_version = value; }
        }
        #endregion Public Properties
        #region Private Variables
        private static string _application_configuration = "";
        /// <summary>
        /// Application_Mode starts empty, and no event is raised for this initial value.
        /// </summary>
        private static string _application_mode = "";
        private static string _webservice_version = "-.-.-";
        #endregion Private Variables
    }
}
