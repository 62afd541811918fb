/*
 * Holds one online update service reply as an XML-serializable record and turns it into actions.
 * Serialize writes the record, and LoadOusInfo reads it back, deletes the file whatever the
 * outcome, and returns null on failure. ReturnedError and DisplayOUSMessage test Status by
 * substring, and the private Set4 helpers map the record or an exception into UpgradeInfoEx
 * results. DoOUS works apart from any instance: it picks a mode from the active configuration,
 * builds a quoted command line and starts the service executable found beside the application
 * without waiting for it.
 */
using TALTANOR.Common;
using Dortatro.Diagnostics.Products.CLI;
using TALTANOR.Update;
using TALTANOR.Update.Interface;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System;
using System.Diagnostics;
using System.Text;

namespace TALTANOR.Update
{
    [XmlTypeAttribute]
    [SerializableAttribute()]
    public class OusInfo
    {
        /// <summary>
        /// Names both the folder and the executable: with base directory B the program is
        /// B\TALTANOR.OnlineUpdateService\OnlineUpdateService.exe.
        /// </summary>
        static string OUSAPP = "OnlineUpdateService";

        private string _bundleName;

        private string _bundleSize;

        private string _dealerID;

        private string _bundleURL;

        private string _fileName;

        private bool _hasNewBundle;

        private string _serverMessage;

        private string _serialNo;

        private string _platformName;

        private string _status;

        private string _bundlePrompt;

        private string _bundleDID;


        /// <summary>
        /// These index into APPMODES, so they must follow its order: 0 is PROD, 1 is SANDBOX and 2
        /// is RD.
        /// </summary>
        private const int PRODMODE = 0;
        private const int SANDBOXMODE = 1;
        private const int RDMODE = 2;
        private static string[] APPMODES = { "PROD", "SANDBOX", "RD" };

        /// <summary>
        /// Each property maps to an XML element of the same name with no namespace qualifier, and
        /// XmlSerializer needs the public setters to fill them on load.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BundleName
        {
            get
            {
                return this._bundleName;
            }
            set
            {
                this._bundleName = value;
            }
        }

        /// <summary>
        /// Kept as text; Set4OUSFoundNewBundle converts it with Convert.ToInt64, where null becomes
        /// 0 and non-numeric text throws FormatException.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BundleSize
        {
            get
            {
                return this._bundleSize;
            }
            set
            {
                this._bundleSize = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DealerID
        {
            get
            {
                return this._dealerID;
            }
            set
            {
                this._dealerID = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BundleURL
        {
            get
            {
                return this._bundleURL;
            }
            set
            {
                this._bundleURL = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FileName
        {
            get
            {
                return this._fileName;
            }
            set
            {
                this._fileName = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool HasNewBundle
        {
            get
            {
                return this._hasNewBundle;
            }
            set
            {
                this._hasNewBundle = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ServerMessage
        {
            get
            {
                return this._serverMessage;
            }
            set
            {
                this._serverMessage = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SerialNo
        {
            get
            {
                return this._serialNo;
            }
            set
            {
                this._serialNo = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PlatformName
        {
            get
            {
                return this._platformName;
            }
            set
            {
                this._platformName = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BundlePrompt
        {
            get
            {
                return this._bundlePrompt;
            }
            set
            {
                this._bundlePrompt = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BundleDID
        {
            get
            {
                return this._bundleDID;
            }
            set
            {
                this._bundleDID = value;
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. Every exception is swallowed, so the caller
        /// is not told when a write fails; the stream is closed in the finally block either way.
        /// </summary>
        internal void Serialize(string fullName)
        {
            FileStream stream = null;

            try
            {
                stream = new FileStream(fullName, FileMode.Create);
                XmlSerializer serializer = new XmlSerializer(typeof(OusInfo));
                serializer.Serialize(stream, this);
            }
            catch
            {
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// return true if there is error.
        /// </summary>
        public bool ReturnedError
        {
            // A case-insensitive substring test, so "Subscription Error" gives true; a null Status
            // throws inside the try and yields false.
            get
            {
                try
                {
                    return Status.ToUpper().Contains("ERROR");
                }
                catch
                {
                }

                return false;
            }
        }

        /// <summary>
        /// Return true if OUS is informing the user of something.
        /// </summary>
        public bool DisplayOUSMessage
        {
            // Same test as ReturnedError but for DISPLAY; both can be true for one Status such as
            // "ERROR DISPLAY".
            get
            {
                try
                {
                    return Status.ToUpper().Contains("DISPLAY");
                }
                catch
                {
                }

                return false;
            }
        }

        /// <summary>
        /// Builds the result for a found bundle: the market and platform are derived from
        /// BundleDID, BundlePrompt travels in Description, and the payload is marked as an OUS
        /// vendor bundle. A non-numeric BundleSize makes the size conversion throw, and that
        /// exception reaches the caller.
        /// </summary>
        private UpgradeInfoEx Set4OUSFoundNewBundle(string driveLetter)
        {
            UpgradeInfoEx result = new UpgradeInfoEx();
            result.OUSUpgrade = true;
            result.DeviceDrive = driveLetter;
            result.FullUpdate = new Update();
            result.FullUpdate.DID = BundleDID;
            result.FullUpdate.Filename = BundleName;
            result.FullUpdate.Description = BundlePrompt; // special case for OUS only.
            result.FullUpdate.CountryCode = LicenseHelpers.GetMarket(BundleDID);
            result.FullUpdate.Size = Convert.ToInt64(BundleSize);
            result.FullUpdate.Type = LicenseHelpers.GetPlatform(BundleDID);
            result.FullUpdate.PayloadType = PayloadType.OUSVendorBundle;

            result.SubscriptionStatus = Status;

            return result;
        }

        /// <summary>
        /// Marks a failed check, keeps the exception itself in Error, and leaves the subscription
        /// status empty.
        /// </summary>
        private static UpgradeInfoEx Set4OUSCheckingFail(Exception ex)
        {
            return new UpgradeInfoEx() { OUSUpgrade = false, OUSUpgradeError = true, Error = ex, SubscriptionStatus = string.Empty };
        }

        /// <summary>
        /// Also flagged as an error, but it carries only the exception's message, as ServerMessage,
        /// with OnlyDisplayUserMessage set; the exception object itself is not kept.
        /// </summary>
        private static UpgradeInfoEx Set4DisplayUserMessage(Exception ex)
        {
            return new UpgradeInfoEx()
            {
                OUSUpgrade = false,
                OUSUpgradeError = true,
                OnlyDisplayUserMessage = true,
                ServerMessage = ex.Message,
                SubscriptionStatus = string.Empty
            };
        }

        /// <summary>
        /// Reports status only, with neither an upgrade nor an error. A Status containing UNKNOWN
        /// in any case is blanked. Unlike the two properties above, a null Status here throws
        /// NullReferenceException to the caller.
        /// </summary>
        private UpgradeInfoEx Set4OUSStatusUpdate()
        {
            UpgradeInfoEx result = new UpgradeInfoEx();
            result.OUSUpgrade = false;
            result.OUSUpgradeError = false;
            if (Status.ToUpper().Contains("UNKNOWN"))
                result.SubscriptionStatus = string.Empty;
            else
                result.SubscriptionStatus = Status;

            return result;
        }

        /// <summary>
        /// Opens the file, deserializes one OusInfo and returns it; on any exception it logs and
        /// returns null. In both cases the finally block closes the stream and deletes the file, so
        /// each saved reply can be loaded only once.
        /// </summary>
        public static OusInfo LoadOusInfo(string fullName)
        {
            Stream stream = null;
            try
            {
                stream = new FileStream(fullName, FileMode.Open);
                XmlSerializer serializer = new XmlSerializer(typeof(OusInfo));
                Console.WriteLine("deserilization");
                OusInfo result = (OusInfo)serializer.Deserialize(stream);
                stream.Close();
                return result;
            }
            catch (Exception ex)
            {
                Logger.WriteLine("Exception while reading ous information.");
                Logger.WriteLine(ex.ToString());
            }
            finally
            {
                if (stream != null)
                    stream.Close();
                if (File.Exists(fullName))
                    File.Delete(fullName);
            }
            return null;
        }


        /// <summary>
        /// Starts the online update service for the given drive.
        /// </summary>
        public static void DoOUS(string driveLetter, string url, string size, string market, byte[] bundleToken)
        {
            Logger.WriteLine("OUSInfo: Do Update - Begin");

            // PROD is the default; SANDBOX or RD is chosen only when the configuration path equals
            // the matching location exactly, using ordinal string equality.
            string MODE = APPMODES[PRODMODE];
            if (CommonResources.Application_Configuration == CommonResources.SandboxConfigFileLocation)
                MODE = APPMODES[SANDBOXMODE];
            else if (CommonResources.Application_Configuration == CommonResources.RDConfigurationFileLocation)
                MODE = APPMODES[RDMODE];

            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string OUSAppPath = Path.Combine(baseDirectory, "TALTANOR." + OUSAPP);
            Logger.WriteLine("OUSInfo: Do Update - Mode=" + MODE + "   Path=" + OUSAppPath);

            try
            {
                Process ousProc = new Process();
                ProcessStartInfo ousStartInfo = new ProcessStartInfo();

                ousStartInfo.FileName = Path.Combine(OUSAppPath, OUSAPP + ".exe");

                // BitConverter.ToString writes uppercase hex pairs joined by hyphens, so { 0x0A,
                // 0xFF } gives "0A-FF". That text holds no spaces, so it is passed unquoted. A
                // null token throws here and is logged and rethrown below.
                string tokenHex = BitConverter.ToString(bundleToken);

                // The arguments go in a fixed order: drive character, mode, URL, size, market,
                // token. Only the first character of driveLetter is sent, so "E:" becomes E; the
                // three free-text values are quoted because they may hold spaces or quotes.
                ousStartInfo.Arguments = string.Format("{0} {1} {2} {3} {4} {5}",
                       new object[] {
                            driveLetter[0],
                            MODE,
                            QuoteArgument(url),
                            QuoteArgument(size),
                            QuoteArgument(market),
                            tokenHex});

                Logger.WriteLine("OUSInfo: Do Update - Start Process");
                ousProc.StartInfo = ousStartInfo;
                // Start returns once the process is launched; DoOUS neither waits for it to finish
                // nor reads its exit code.
                ousProc.Start();
            }
            catch (Exception ex)
            {
                Logger.WriteLine("OUSInfo: Do Update - Error Starting Process >" + ex.Message);
                // Rethrows after logging, so a launch failure, such as a missing executable,
                // reaches the caller.
                throw ex;
            }
            Logger.WriteLine("OUSInfo: Do Update - Exit");
        }

        /// <summary>
        /// Wraps a value in double quotes following the usual Windows command-line rules, so the
        /// started process reads back the exact text. Backslashes are counted rather than copied.
        /// Before a quote they are doubled, with one more added to escape the quote; before any
        /// other character they stay as they are; at the end they are doubled so the closing quote
        /// is not escaped. For C:\dir\ the result is "C:\dir\\", for a"b it is "a\"b", and null
        /// becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
                value = string.Empty;

            StringBuilder builder = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    builder.Append('\\', backslashes * 2 + 1);
                    builder.Append('"');
                }
                else
                {
                    builder.Append('\\', backslashes);
                    builder.Append(c);
                }
                backslashes = 0;
            }
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }
    }
}
