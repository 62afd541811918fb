using System;
using System.IO;
using System.Xml.Serialization;
using System.Globalization;

namespace TALTANOR.Common
{
    /// <summary>
    /// This class defines application-wide preferences.  They are serialized
    /// to the Program Data directory so that they are accessible to all users 
    /// on the computer.
    /// 
    /// To access the current preferences object as an application-wide singleton,
    /// use the static property Preferences.  
    /// 
    /// ApplicationPreferences prefs = ApplicationPreferences.Preferences;
    /// </summary>
    [Serializable]
    public class ApplicationPreferences
    {
        /// <summary>
        /// The static initializer builds a default object; LoadApplicationPreferences may later
        /// replace this reference with a deserialized one, so callers should re-read Preferences
        /// after loading rather than keep an earlier reference.
        /// </summary>
        private static ApplicationPreferences instance = new ApplicationPreferences();
        /// <summary>
        /// Starts from the configured version; a loaded file overwrites it through the sscversion
        /// attribute.
        /// </summary>
        private string _version = Properties.CommonSettings.Default.version;

        /// <summary>
        /// Access a singleton instance of ApplicationPreferences.
        /// </summary>
        public static ApplicationPreferences Preferences
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// TALTANOR version property.
        /// </summary>
        [XmlAttribute]
        public string sscversion
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        /// <summary>
        /// Automatically start applicable apps when a DortaTro device is connected.
        /// </summary>
        public bool AutoStart
        {
            get;
            set;
        } = true;

        /// <summary>
        /// Use the time stamp in CodeScan Viewer to filter scan data.
        /// </summary>
        public bool UseTimestampInCodeScanViewer
        {
            get;
            set;
        } = true;

        /// <summary>
        /// Print a shop name and address on the printed report.
        /// </summary>
        public bool PrintShopHeader
        { get; set; }

        /// <summary>
        /// The name of the shop where the device is being used.
        /// </summary>
        public string ShopName
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// The first address line for the shop.
        /// </summary>
        public string ShopAddress1
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// The second address line for the shop.
        /// </summary>
        public string ShopAddress2
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// The city for the shop.
        /// </summary>
        public string ShopCity
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// The state or province for the shop.
        /// </summary>
        public string ShopStateProvince
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// The zip or postal code for the shop.
        /// </summary>
        public string ShopZipPostalCode
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// The first phone number for the shop.
        /// </summary>
        public string ShopPhone1
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// The second phone number for the shop.
        /// </summary>
        public string ShopPhone2
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// The first Ethos report header line for the report.
        /// </summary>
        public string ShopMessage1
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// The second Ethos report header line for the header. 
        /// </summary>
        public string ShopMessage2
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// The third Ethos report header line for the header.
        /// </summary>
        public string ShopMessage3
        {
            get;
            set;
        } = string.Empty;

        public string MID
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Private so that instances come only from the singleton field or from XmlSerializer,
        /// which can construct types with a private parameterless constructor.
        /// </summary>
        private ApplicationPreferences()
        {
        }

        /// <summary>
        /// Load preferences from file.  The load is attempted from
        /// a known location for application wide user settings (Program Data)
        /// </summary>
        public bool LoadApplicationPreferences()
        {
            bool bRet = false;
            FileInfo userPrefInfo = getFileInfo();

            if (userPrefInfo != null)
            {
                if (userPrefInfo.Exists)
                {
                    bRet = deserializeAppPreferences(userPrefInfo);
                }
                else
                {
                    FileStream stream = null;
                    try
                    {
                        // An empty file is created first so that a failure to create it is logged
                        // and reported as false before any serialization is tried.
                        stream = userPrefInfo.Create();
                    }
                    catch (Exception e)
                    {
                        Logger.WriteLine("ApplicationPreferences.LoadApplicationPreferences(): An error occurred when attempting to create default application preferences file " + e.Message);
                        return bRet;
                    }
                    finally
                    {
                        if (stream != null)
                            stream.Close();
                    }
                    // Writes the current defaults into the new file, so the first run leaves a
                    // complete preferences file behind.
                    return serializeAppPrefereces();
                }
            }
            return bRet;
        }


        /// <summary>
        ///  Save current preferences to file.
        /// </summary>
        public bool SaveApplicationPreferences()
        {
            return serializeAppPrefereces();
        }


        private bool deserializeAppPreferences(FileInfo userPrefInfo)
        {
            bool bRet = false;
            XmlSerializer serializer = new XmlSerializer(typeof(ApplicationPreferences));
            FileStream stream = null;

            try
            {
                stream = userPrefInfo.OpenRead();
                // Replaces the singleton. If the file holds a different root type, "as" yields
                // null and Preferences becomes null even though true is returned.
                instance = serializer.Deserialize(stream) as ApplicationPreferences;
                bRet = true;
            }
            catch (Exception e)
            {
                Logger.WriteLine("ApplicationPreferences.deserializeUserPreferences: An error occurred when reading application preferences " + e.Message);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return bRet;
        }


        private bool serializeAppPrefereces()
        {
            bool bRet = false;
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ApplicationPreferences));
            FileInfo userPrefInfo = getFileInfo();
            if (userPrefInfo == null)
                return bRet;

            TextWriter writer = null;

            try
            {
                // Overwrites the file (append is false) with UTF-8 text, so a save always replaces
                // the whole document.
                writer = new StreamWriter(userPrefInfo.FullName, false, System.Text.Encoding.UTF8);
                xmlSerializer.Serialize(writer, this);
                bRet = true;
            }
            catch (Exception e)
            {
                Logger.WriteLine("ApplicationPreferences.serializeUserPrefereces: An error occurred when saving application preferences " + e.Message);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }

            return bRet;


        }

        /// <summary>
        /// Returns null when the folder cannot be resolved or created; both load and save then
        /// report false.
        /// </summary>
        private FileInfo getFileInfo()
        {
            try
            {
                //Get the location for the shared pmuser settings
                string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                appDataFolder = Path.Combine(appDataFolder, CommonResources.CommAppDataFolder);

                //Create the folder if it doesn't exist
                if (!Directory.Exists(appDataFolder))
                {
                    // The folder is created here, which is also what lets Logger start writing,
                    // because Logger skips logging when this folder is missing.
                    Directory.CreateDirectory(appDataFolder);
                }
                FileInfo info = new FileInfo(Path.Combine(appDataFolder, CommonResources.CommAppPreferencesFile));
                return info;

            }
            catch (Exception e)
            {
                Logger.WriteLine("ApplicationPreferences.getFileInfo(): An error occurred when attempting to locate the application preferences " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns an empty string when PrintShopHeader is false. Otherwise every line ends in a
        /// newline and the first line is the current time in the current culture's short date and
        /// time patterns.
        /// </summary>
        public string getShopHeader()
        {
            string szShopHeader = "";
            if (!PrintShopHeader)
                return szShopHeader;
            string cityStateProvSpace = " ";
            string stateProvZipSpace = " ";
            string phonesShpingChar = " ";
            String dateTimeFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            szShopHeader += DateTime.Now.ToString(dateTimeFormat) + Environment.NewLine;
            szShopHeader += ShopName + Environment.NewLine;
            // Empty strings still add a line here; only ShopAddress2 is skipped when empty.
            if (ShopAddress1 != null)
                szShopHeader += ShopAddress1 + Environment.NewLine;
            if (!string.IsNullOrEmpty(ShopAddress2))
                szShopHeader += ShopAddress2 + Environment.NewLine;
            // Entering on any one non-null value and then reading Length on all three throws if
            // one of them is null, for example after an XML file sets only some of them.
            if (ShopCity != null || ShopStateProvince != null || ShopZipPostalCode != null)
            {
                // Drops the separator after an empty city, so "", "ON", "K1A" gives "ON K1A" with
                // no leading space.
                if (ShopCity.Length == 0)
                    cityStateProvSpace = "";
                if (ShopStateProvince.Length == 0)
                    stateProvZipSpace = "";
                szShopHeader += ShopCity + cityStateProvSpace + ShopStateProvince + stateProvZipSpace + ShopZipPostalCode + Environment.NewLine;
            }
            if (ShopPhone1 != null || ShopPhone2 != null)
            {
                // With an empty first phone, the second is printed without a leading space.
                if (ShopPhone1.Length == 0)
                    phonesShpingChar = "";
                szShopHeader += ShopPhone1 + phonesShpingChar + ShopPhone2 + Environment.NewLine;
            }
            if (ShopMessage1 != null)
                szShopHeader += ShopMessage1 + Environment.NewLine;
            if (ShopMessage2 != null)
                szShopHeader += ShopMessage2 + Environment.NewLine;
            if (ShopMessage3 != null)
                szShopHeader += ShopMessage3 + Environment.NewLine;

            return szShopHeader;
        }
    }
}
