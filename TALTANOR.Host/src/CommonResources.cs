/*
 * Centralizes host configuration lookups. User settings are read and written through small helpers
 * over the application settings store, machine-wide values come from one fixed HKEY_LOCAL_MACHINE
 * subkey, and a few values come from the shared resource class. String settings with a fallback
 * use a registry value or a constant on the first read and write it back into settings, so later
 * reads skip the fallback. Each read helper turns any exception into null or -1 instead of
 * throwing.
 */
using System.Reflection;
using System.IO;
using Microsoft.Win32;

namespace TALTANOR.Host
{
    public class CommonResources
    {
        /// <summary>
        /// Saves right after assigning, so each setter call persists the settings store at once;
        /// there is no batching of several changes.
        /// </summary>
        private static void SetSettingStringValue(string key, string value)
        {
            Properties.Settings.Default[key] = value;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Null when the key is not defined or its stored value is null, because the indexer or the
        /// ToString call throws and the catch absorbs it.
        /// </summary>
        private static string GetSettingStringValue(string key)
        {
            try
            {
                return Properties.Settings.Default[key].ToString();
            }
            catch
            {
                return null;
            }
        }

        private static void SetSettingIntValue(string key, int value)
        {
            Properties.Settings.Default[key] = value;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Returns -1 when the key is missing or the stored value is not a boxed int, so a stored
        /// -1 cannot be told apart from a failed read.
        /// </summary>
        private static int GetSettingIntValue(string key)
        {
            try
            {
                return (int)Properties.Settings.Default[key];
            }
            catch
            {
                return -1;
            }
        }

        private const string shopStreamRegistrySubKey = @"SOFTWARE\DortaTro Inc.\ShopStream_Connect";

        private const string _shopStreamApplicationMarket_RegistryKey = @"Market";
        private const string _applicationDataFolder_SettingsKey = @"str_application_data_folder";
        private const string _shopStreamDataFolder_RegistryKey = "ShopStream_UserData";

        /// <summary>
        /// A missing subkey makes OpenSubKey return null, and a missing value makes GetValue return
        /// null; either way the next call throws, and the catch turns that, like access errors,
        /// into null.
        /// </summary>
        private static string GetRegistryStringValue(string key)
        {
            try
            {
                return Registry.LocalMachine.OpenSubKey(shopStreamRegistrySubKey).GetValue(key).ToString();
            }
            catch
            {
                return null;
            }
        }

        public static string ApplicationDataFolder
        {
            get
            {
               
                string result = GetSettingStringValue(_applicationDataFolder_SettingsKey);
                if (string.IsNullOrEmpty(result))
                {
                    // If the registry has no value either, null is saved, and later reads retry
                    // the registry because the setting still counts as empty.
                    result = GetRegistryStringValue(_shopStreamDataFolder_RegistryKey);

                    // Save Setting
                    SetSettingStringValue(_applicationDataFolder_SettingsKey, result);
                }
              
                return result;
            }
            set
            {
                SetSettingStringValue(_applicationDataFolder_SettingsKey, value);
            }
        }

        public static string ApplicationDirectory
        {
            get
            {
                try
                {
                    return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                }
                catch
                {
                    return null;
                }
            }
        }

       
        private const string _updateMechanismType_SettingsKey = @"str_UpdateMechanism";
        private const string defaultUpdateMechanismType = "Customer";
        public static string UpdateMechanismType
        {
            get
            {
                string result = GetSettingStringValue(_updateMechanismType_SettingsKey);

                if (string.IsNullOrEmpty(result))
                {
                    result = defaultUpdateMechanismType;

                    // Save Setting
                    SetSettingStringValue(_updateMechanismType_SettingsKey, result);
                }

                return result;
            }
            set
            {
                SetSettingStringValue(_updateMechanismType_SettingsKey, value);
            }
        }

        public static string SampleFilesFolder
        {
            get
            {
                return Properties.Common_Resources.Text_SampleFilesFolder;
            }
        }
        /// <summary>
        /// Gets the Application Market from the registry if it's there
        /// </summary>
        public static string ApplicationMarketRegistryValue
        {
            get
            {

                // Read from the registry on every access and never copied into settings, unlike
                // ApplicationDataFolder.
                string result = GetRegistryStringValue(_shopStreamApplicationMarket_RegistryKey);
                if (string.IsNullOrEmpty(result))
                {
                    result = "US"; // Defaults to US!
                }

                return result;
            }
        }      
    }
}
