/*
 * Drives the update of one attached device: it checks with a web service whether the device may be
 * updated, fetches service-release lists, activates and registers the device, and writes new
 * packages, licenses and marker files onto the device's drive. CheckForUpdates loads the license
 * and then runs CheckDeviceUpgradeEligibility on a thread-pool thread; its completion callback
 * either raises the failed event or the check-complete event, or starts a service-release download
 * that WebCtrl_dlStringComplete finishes. ApplyUpdate and ActivateDevice each dispatch their work
 * through a delegate's BeginInvoke and report through the apply-complete or failed events. The
 * result of the last server call is kept in _upgradeCheckResult, which checking, activation,
 * license renewal and event arguments all read and replace. Progress for extraction and copying is
 * reported as a percentage through FireApplyStatusChanged, with m_progress holding the last value
 * sent so that repeats are suppressed.
 */
using Dortatro.Diagnostics.Products.CLI;
using SOD.BundleCommon;
using SOD.Common;
using TALTANOR.Common;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.Update.Interface;
using TALTANOR.Update.Interface.UpdateEventArgs;
using TALTANOR.Update.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TALTANOR.Update
{
    /// <summary>
    /// The device class is used to manage the updating of the platform based
    /// devices.
    /// </summary>
    public class DeviceUpdater : Updater
    {
        #region Data Members
        /// <summary>
        /// Holds the IDevice object
        /// </summary>
        protected IDevice m_device;

        /// <summary>
        /// Type of update mechanism
        /// </summary>
        private UpdateMechanismTypes m_UpdateMechanismType;


        /// <summary>
        /// flag to let us know if this is a manual requested update
        /// </summary>
        public bool IsManualRequest { get; set; }


        /// <summary>
        /// Full path of the temporary folder that a legacy package is unpacked into, always ending
        /// in a directory separator; set by ApplyUpdate_Contents before extraction, then read by
        /// ExtractDownloadPackage, ExtractContentToDevice and ProcessLicenseFromService, and
        /// deleted after a successful copy.
        /// </summary>
        private string _tempExtractionLocalDir = string.Empty;

        /// <summary>
        /// Last progress percentage passed to FireApplyStatusChanged; every progress handler
        /// compares against it, so the same number is not sent twice in a row, even when the value
        /// comes from a different handler.
        /// </summary>
        private int m_progress;

        /// <summary>
        /// The two halves of the progress message are read from the resources once, when the
        /// updater is built; UpdateProgress puts the percentage between them, whereas the zip and
        /// copy handlers read the resources again on each call.
        /// </summary>
        private readonly string updatingMsg1 = Update_Resources.Text_UpdatingDevice_Part1;
        private readonly string updatingMsg2 = Update_Resources.Text_UpdatingDevice_Part2;

        /// <summary>
        /// Client for the subscription web service, used for the device ping, device status,
        /// registration, license renewal and upgrade-result reporting calls.
        /// </summary>
        private ShopStreamServiceContractWrapper _taltanorServiceContractWrapper;

        /// <summary>
        /// License loaded from the device by CheckForUpdates; reset to null before each load and
        /// left null when loading throws, in which case the eligibility check reports a missing
        /// license.
        /// </summary>
        private ILicense _license = null;
        /// <summary>
        /// Result of the most recent server call; replaced by the eligibility check, registration,
        /// license renewal and the service-release handler, and read when the apply-complete event
        /// is built, so its contents depend on which of those steps ran last.
        /// </summary>
        private UpgradeInfoEx _upgradeCheckResult;
        #endregion

        /// <summary>
        /// The service wrapper gets the update mechanism's enum name as a string, together with the
        /// subscription URL and the market from the common resources.
        /// </summary>
        public DeviceUpdater(IDevice device, string verUriString, UpdateMechanismTypes updatetype)
            : base(verUriString)
        {
            this.m_device = device;
            this.m_UpdateMechanismType = updatetype;
            _taltanorServiceContractWrapper = new ShopStreamServiceContractWrapper(WebServiceRedirect.TALTANORSubscriptionUrl, updatetype.ToString(), CommonResources.Market);

        }

        /// <summary>
        /// Write-only; changes the stored mechanism type but not the string already handed to the
        /// service wrapper in the constructor.
        /// </summary>
        public UpdateMechanismTypes UpdateMechanismType { set { m_UpdateMechanismType = value; } }

        #region Common IUpdate methods

        #region Event declarations

        /// <summary>
        /// Event declaration for Apply update begin.
        /// </summary>
        override public event EventHandler<ApplyUpdateBeginEventArgs> UpdateApplyBegin
        {
            // Public subscriptions are forwarded to the protected event that ApplyUpdate_Contents
            // and ApplyActivationFunc raise.
            add { m_updateApplyBegin += value; }
            remove { m_updateApplyBegin -= value; }
        }

        /// <summary>
        /// Event declaration for Apply update complete.
        /// </summary>
        override public event EventHandler<ApplyUpdateCompleteEventArgs> UpdateApplyComplete
        {
            // Forwarded to the protected event raised on success or failure of applying an update,
            // of activation and by ProcessError.
            add { m_updateApplyComplete += value; }
            remove { m_updateApplyComplete -= value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Used to apply update to the device.
        /// </summary>
        override public void ApplyUpdate(IUpdate update)
        {
            // Subscription payloads are handed to OusInfo synchronously and return at once, with
            // no power warning and no change of State; any other payload is applied on a
            // thread-pool thread.
            Logger.WriteLine("DeviceUpdater: ApplyUpdate - Enter");
            if (update.PayloadType == PayloadType.OusSub)
            {
                Logger.WriteLine("DeviceUpdater: ApplyUpdate - Payload - OUSSub - Enter");
                Logger.WriteLine("DeviceUpdater: ApplyUpdate - Payload - OUSSub - DriveLetter " + m_device.DriveLetter);
                OusInfo.DoOUS(m_device.DriveLetter, update.Uri.ToString(), update.Size.ToString(), update.CountryCode, update.BundleToken);
                Logger.WriteLine("DeviceUpdater: ApplyUpdate - Payload - OUSSub - Exit");
                return;
            }

            Logger.WriteLine("DeviceUpdater: ApplyUpdate - Give Power Warning");
            // Modal warning shown on the calling thread; the update does not start until the user
            // closes it.
            MessageBox.Show(Update_Resources.Text_App_WillBeProgrammed, Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);

            Logger.WriteLine("DeviceUpdater: ApplyUpdate - ApplyContentsUpdateDelegate");
            // Update and State are set before the background work starts, because
            // ApplyUpdate_Contents reads Update.FullPath and the apply-complete event reads State.
            this.Update = update;
            State = UpdateState.Updating;
            // Runs ApplyUpdate_Contents with this updater on a thread-pool thread; OnACUDComplete
            // is called on that thread when it returns, so the events raised there do not arrive
            // on the UI thread.
            new ApplyContentsUpdateDelagate(ApplyUpdate_Contents).BeginInvoke(this, OnACUDComplete, null);
            Logger.WriteLine("DeviceUpdater: ApplyUpdate - Exit");
        }


        /// <summary>
        /// Handles the result of applying the contents update.
        /// </summary>
        /// <param name="result"></param>
        private void OnACUDComplete(IAsyncResult result)
        {
            // Recovers the delegate from the async result so that EndInvoke can return the bool;
            // EndInvoke also rethrows any exception thrown inside ApplyUpdate_Contents on this
            // callback thread.
            ApplyContentsUpdateDelagate caller = (ApplyContentsUpdateDelagate)((AsyncResult)result).AsyncDelegate;
            bool ok = caller.EndInvoke(result);
            // A false result shows the error box and raises apply-complete with Successful set to
            // false through ProcessError; this happens both when the package work fails and when
            // neither a full nor a service upgrade was requested.
            if (ok == false)
            {
                ProcessError(Update_Resources.Text_ReadingSerialNumberError);
            }
        }

        /// <summary>
        /// Used to apply update to the contents of the device.
        /// </summary>
        private bool ApplyUpdate_Contents(DeviceUpdater devUpdater)
        {
            // Device types flagged by DeviceSettings.IsMicroscanDevice are refused with an
            // exception, which surfaces from EndInvoke in OnACUDComplete.
            if (DeviceSettings.IsMicroscanDevice(devUpdater.Type))
            {
                throw new NotSupportedException("Microscan is no longer supported.");
            }

            if (m_updateApplyBegin != null)
            {
                ApplyUpdateBeginEventArgs args = new ApplyUpdateBeginEventArgs();
                // LockApp is set on the begin event so that subscribers can block the application
                // while the device is written.
                args.LockApp = true;
                m_updateApplyBegin(devUpdater, args);
            }
            
            // Only a full or a service upgrade leads to any package work; otherwise the method
            // skips to return false.
            if (devUpdater.UpdateEx.RequireFullUpgrade || devUpdater.UpdateEx.RequireServiceUpgrade)
            {
                // check if it is integrated build package.
                if (LicenseFiles.IsIntegratedBuildPackage(devUpdater.Update.FullPath))
                {
                    Logger.WriteLine("Processing integrated build package.");

                    // Integrated packages use a fixed folder under the user's local application
                    // data, created fresh and cleared of attributes before pre-install and
                    // extraction use it.
                    string tempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TALTANOR_Temp");
                    FileSystemHelper.DirectoryCreate(tempFolder, true);
                    FileSystemHelper.SetFileAttributes(tempFolder, FileAttributes.Normal);
                    
                    // Pre-install cleanup runs before extraction; a failure there is reported
                    // through ProcessError but does not stop the extraction that follows.
                    ExecutePackagePreInstall(devUpdater.Update.FullPath, tempFolder, m_device.DriveLetter);
                    ExtractContentToDevice(devUpdater.Update.FullPath, tempFolder, m_device.DriveLetter);
                }
                else
                {
                    Logger.WriteLine("Processing legacy build package.");

                    if (devUpdater.UpdateEx.RequireFullUpgrade || devUpdater.UpdateEx.RequireServiceUpgrade)
                    {
                        // Unpack the zip file to the temporary location.
                        if (Update_Resources.Text_ExtractingFiles == null)
                        {
                            Logger.WriteLine("Text_ExtractionFiles is not translated");
                        }
                       // Shows the extraction status; a missing translation is only logged and the
                       // null text is still passed on.
                       FireApplyStatusChanged(Update_Resources.Text_ExtractingFiles, "Text_ExtractingFiles");
                                           

                        // The folder name is built from the current time without separators or
                        // padding, for example 14:05 with 37 ms gives "tmp14537", so different
                        // times can produce the same name.
                        string sTempFolderName = "tmp" + DateTime.Now.TimeOfDay.Hours + DateTime.Now.TimeOfDay.Minutes + DateTime.Now.TimeOfDay.Milliseconds;
                        string sPath = GetUpdateDataDirPath();

                        //remove any old folders left from previous updates not completed.
                        try
                        {

                            // Every subfolder of the update data directory is cleared: files
                            // directly inside each one are made writable and deleted, then the
                            // folder is removed; a subfolder that still has nested folders makes
                            // Directory.Delete throw, which ends the loop with the remaining
                            // folders left in place.
                            DirectoryInfo dir = new DirectoryInfo(sPath);
                            //forach directory - delete any file in it - then delete the directory
                            foreach (DirectoryInfo di in dir.GetDirectories())
                            {

                                foreach (FileInfo fi in di.GetFiles())
                                {
                                    File.SetAttributes(fi.FullName, FileAttributes.Normal);
                                    File.Delete(fi.FullName);
                                }

                                Directory.Delete(di.FullName);
                            }


                        }
                        catch (Exception ex)
                        {
                            // The exception is read into a local and dropped, so cleanup failures
                            // are neither logged nor reported.
                            string test = ex.Message;
                            //do nothing cause the directory will be overwritten later.
                        }

                        string localPath = Path.Combine(sPath, sTempFolderName);
                        localPath = Path.GetFullPath(localPath);
                        // The trailing separator lets ExtractContentToDevice combine
                        // "..\\packageTemp" with this path to reach a sibling folder of the
                        // extraction folder.
                        _tempExtractionLocalDir = localPath + Path.DirectorySeparatorChar;
                        Directory.CreateDirectory(_tempExtractionLocalDir);

                        // Unzip and extract the contents of the zip file
                        ExtractDownloadPackage(devUpdater.Update.FullPath);

                        // copy the extracted files from the temporary location to the appropriate place in the device
                        ExtractContentToDevice();
                    }
                }

                // The completion event is raised only when there are subscribers; State is reset
                // to Ready and device info reloaded either way.
                if (m_updateApplyComplete != null)
                {
                    ApplyUpdateCompleteEventArgs args = new ApplyUpdateCompleteEventArgs();
                    // Success is judged from State alone, which ProcessError and the license
                    // checks set to Error when a step fails.
                    args.Successful = State != UpdateState.Error;
                    // The message and result come from _upgradeCheckResult, which the license
                    // renewal during extraction has just replaced with the service's answer.
                    args.Message = _upgradeCheckResult.ServerMessage;
                    args.UpdateEx = _upgradeCheckResult;

                    // When a service upgrade is still required, the handler is subscribed and the
                    // service-release list is requested before the completion event is raised, so
                    // the list can arrive after subscribers have been told the apply step ended.
                    if (_upgradeCheckResult.RequireServiceUpgrade)
                    {
                        WebCtrl.dlStringComplete += new WebCtrl.DownloadStringComplete(WebCtrl_dlStringComplete);
                        WebCtrl.GetAsString(_upgradeCheckResult.SRUrl, false);
                    }

                    m_updateApplyComplete(this, args);
                }
                // Ready is set even after a failed step, so a later check can start from a clean
                // state.
                State = UpdateState.Ready;
                try
                {
                    // Reloads the device information from the drive after writing; if this throws,
                    // the exception is swallowed and the method returns false, which leads to
                    // ProcessError.
                    m_device.InitDeviceInfo();
                    return true;
                }
                catch
                {
                }
            }
            return false;
        }


        /// <summary>
        /// Used to send the user registration info to the server.
        /// </summary>
        private UpgradeInfoEx ReportUserInfo(DeviceUpdater devUpdater)
        {
            // The cast assumes UpdateEx holds an UpgradeInfoEx, as set by the eligibility callback
            // and the activation path.
            UpgradeInfoEx reqInfo = (UpgradeInfoEx)devUpdater.UpdateEx;
            // The current license files are read from the device drive and sent with the device
            // serial and the stored request info; the service's reply becomes the new result.
            LicenseFiles license = new LicenseFiles(m_device.DriveLetter); 

            return _taltanorServiceContractWrapper.SendRegistrationInfo(reqInfo, m_device.DeviceSerial, license);
        }

        /// <summary>
        /// Used to report any server log events.
        /// </summary>
        private void ServerLogUpdateEvent(DeviceUpdater devUpdater, IUpdate update, string reason)
        {
            UpgradeInfoEx reqInfo = (UpgradeInfoEx)devUpdater.UpdateEx;
            // A DID in the recognised format is split into its extracted DID and platform;
            // otherwise the raw DID is sent with an empty platform.
            string did = update.DID;
            string platform = string.Empty;
            if (LicenseHelpers.IsDID( update.DID ))
            {
                did = LicenseHelpers.GetExtractedDID(update.DID);
                platform = LicenseHelpers.GetPlatform(update.DID);
            }
            // Reports the outcome, "UPGRADE" or "SR" from the callers here, together with the
            // build DID recorded when the eligibility check passed the ping.
            _taltanorServiceContractWrapper.sendUpgradeResult(m_device.DeviceSerial, platform, reqInfo.DidStartWith, did, reason);
        }

        /// <summary>
        /// used to cancel the current request.
        /// </summary>
        override public void Cancel()
        {
            // Cancellation is left entirely to the base Updater.
            base.Cancel();
        }

        /// <summary>
        /// This is the type of update object and corresponds to the device
        /// that WILL be updated.
        /// </summary>
        override public string Type
        {
            // The device name doubles as the update type; it is sent with the device ping and,
            // after trimming, used to look up service releases.
            get { return m_device.Name; }
        }

        /// <summary>
        /// This is the device object that will be updated.  IE: The device
        /// that is plugged into the PC.
        /// </summary>
        override public IDevice UpdateDevice
        {
            // The same device object that the updater writes to; WriteUpdateliYesFile takes the
            // drive letter from here.
            get { return m_device; }
        }
        
        /// <summary>
        /// Protected event fields overriding the base declarations; the public events in this class
        /// add and remove handlers on them, and the raising code checks each for null before
        /// calling it.
        /// </summary>
        override protected event EventHandler<CheckUpdatesCompleteEventArgs> m_updateCheckComplete;
        override protected event EventHandler<GetUpdateCompleteEventArgs> m_updateGetComplete;
        override protected event EventHandler<ApplyUpdateBeginEventArgs> m_updateApplyBegin;
        override protected event EventHandler<ApplyUpdateCompleteEventArgs> m_updateApplyComplete;
        override protected event EventHandler<UpdateFailedEventArgs> m_updateFailed;

        /// <summary>
        /// gets the device serial property
        /// </summary>
        string DeviceSerial
        {
            // Converts the device's raw serial bytes to the long serial string; any exception from
            // the conversion yields null instead.
            get
            {
                try
                {
                    return SystemBin.GetLongSerialString(m_device.DeviceSerial);
                }
                catch { }
                return null;
            }
        }

        string DeviceSerial2
        {
            // Decodes the raw serial bytes directly as ASCII, without the long-serial conversion
            // used by DeviceSerial.
            get
            {
                return System.Text.Encoding.ASCII.GetString(m_device.DeviceSerial);
            }
        }

        /// <summary>
        /// the predicate used to filter the list to valid updates only.  All
        /// filtering of update by device will take place here.
        /// </summary>
        override public Predicate<IUpdate> ValidUpdatePredicate
        {
            // Returns the ValidUpdate method as a predicate; WebCtrl_dlStringComplete uses it to
            // filter the service-release list.
            get { return this.ValidUpdate; }
        }

        /// <summary>
        /// Checks whether an update matches the market, platform and version
        /// of the device.
        /// </summary>
        private bool ValidUpdate(IUpdate update)
        {
            // The market embedded in the device DID must equal the update's country code exactly,
            // or the update is rejected before any other test.
            string market = LicenseHelpers.GetMarket(m_device.DID);
            if (update.CountryCode != market)
            {
                return false;
            }

            // A non-null target list decides alone: the update is valid only when it names this
            // device's DID, and platform and version are not compared.
            if (update.Targets != null)
            {
                return update.Targets.Contains(m_device.DID);
            }

            // Platforms are compared after lower-casing both, so case differences in the DIDs do
            // not matter.
            string devicePlatform = LicenseHelpers.GetPlatform(m_device.DID).ToLower();
            string updatePlatform = LicenseHelpers.GetPlatform(update.DID).ToLower();
            if (devicePlatform != updatePlatform)
            {
                return false;
            }

            // Only updates within the device's own major.minor line qualify, for example device
            // 3.2.1 accepts 3.2.4 but not 3.3.0.
            if (m_device.Version.Major != update.Version.Major || m_device.Version.Minor != update.Version.Minor)
            {
                return false;
            }

            // The version must be strictly newer, so an update equal to the installed version is
            // filtered out.
            return update.Version > m_device.Version;
        }

        /// <summary>
        /// Retrieves the latest version number (if there is an update
        /// available).
        /// </summary>
        override public void CheckForUpdates(bool ousChk, bool ousDRChk)
        {
            Logger.WriteLine("DeviceUpdater: Check For Updates - Enter");
            // State stays Checking until the eligibility callback or the service-release handler
            // sets Ready or Error.
            State = UpdateState.Checking;

            _license = null;
            Logger.WriteLine("DeviceUpdater: Check For Updates - GetUserIdentity");
            LicenseUserIdentity identity = GetUserIdentity();
            Logger.WriteLine("DeviceUpdater: Check For Updates - Get Serial Number");
            // DeviceSerial can be null when the serial conversion fails; any resulting exception
            // is not caught here, since it happens before the try block.
            byte[] bserial = LicenseHelpers.GetSerialFromLongSerialString(DeviceSerial);
            try
            {
                Logger.WriteLine("DeviceUpdater: Check For Updates - Get License Files");
                LicenseFiles lfiles = new LicenseFiles(m_device.DriveLetter);
                
                // Licenses not flagged as pre-L2026 are loaded together with the build file; the
                // older INI kind is loaded with NagIdentifier.MaxValue in its place.
                if (lfiles.IsPreL2026License() == false)
                {
                    Logger.WriteLine("DeviceUpdater: Check For Updates - L2026 License found");
                    _license = License.LoadLicense(identity, bserial, lfiles.License, lfiles.BuildFile);
                }
                else
                {
                    Logger.WriteLine("DeviceUpdater: Check For Updates - INI License found");
                    // These diagnostic lines have their own try block, so a failure while logging,
                    // such as a null member of the license files, is logged and the license still
                    // gets loaded.
                    try
                    {
                        Logger.WriteLine("**** identity address =" + identity.Address);
                        Logger.WriteLine("**** identity application =" + identity.Application);
                        Logger.WriteLine("**** identity type =" + identity.ApplicationType.ToString());
                        Logger.WriteLine("**** identity name =" + identity.Name);

                        Logger.WriteLine("**** license files is null =" + (lfiles == null).ToString());
                        Logger.WriteLine("**** license name =" + lfiles.LicenseFileName);
                        Logger.WriteLine("**** license files.license length =" + lfiles.License.Length.ToString());
                        Logger.WriteLine("**** serial bytes length =" + bserial.Length.ToString());
                        Logger.WriteLine("**** serial bytes =" + SystemBin.GetASCIISerialString(bserial));
                        Logger.WriteLine("**** license files serial bytes length =" + lfiles.Serial.Length.ToString());
                        Logger.WriteLine("**** licensefiles serial bytes =" + SystemBin.GetASCIISerialString(lfiles.Serial));
                    }
                    catch (Exception e)
                    {
                        Logger.WriteLine("!!!!!!!!!!!!! Error loading license [" + e.ToString());
                    }
                    Logger.WriteLine("DeviceUpdater: Loading License");
                    _license = License.LoadLicense(identity, bserial, lfiles.License, NagIdentifier.MaxValue);
                    Logger.WriteLine("DeviceUpdater: Loading License Completed");

                }
                lfiles = null;
                
            }
            catch (Exception e)
            {
                // Any failure while reading or loading the license leaves _license null, and the
                // eligibility check is still dispatched so the user gets a result.
                Logger.WriteLine("DeviceUpdater: Check For Updates - Threw exception [" + e.ToString() + "]");
                _license = null;
            }
            Logger.WriteLine("DeviceUpdater: Check For Updates - Call Check Device Upgrade Eligibility");
            // Runs CheckDeviceUpgradeEligibility on a thread-pool thread;
            // OnCheckDeviceUpgradeEligibilityComplete handles its result on that thread.
            new DeviceCheckUpdateDelegate(CheckDeviceUpgradeEligibility).BeginInvoke(_license, DeviceSerial, ousChk, ousDRChk, OnCheckDeviceUpgradeEligibilityComplete, null);
        }

        /// <summary>
        /// Used to get the user information.
        /// </summary>
        /// <returns></returns>
        private LicenseUserIdentity GetUserIdentity()
        {
            // The identity passed to license loading is the current Windows user, marked as an
            // interactive desktop host, with a fixed address and application name.
            return new LicenseUserIdentity
            {
                ApplicationType = HostApplicationType.DesktopInteractive,
                Name = Environment.UserName,
                Address = "0.0.0.0",
                Application = "TALTANOR:DeviceUpdater"
            };

        }

        /// <summary>
        /// This method is used to perform the check for upgrade on the device.  It is separated as a method so that it can be 
        /// dispatched to run asynchronously.  
        /// </summary>
        /// <param name="license">The license info from the device. </param>
        /// <param name="serial">The device serial number. </param>
        /// <returns></returns>
        private UpgradeInfoEx CheckDeviceUpgradeEligibility(ILicense license, string serial, bool ousChk, bool ousDRChk)
        {
            Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Enter");
            // A fresh result is created first so that every early return below hands back an
            // object with Error or ServerMessage filled in.
            _upgradeCheckResult = new UpgradeInfoEx();

            // check permission to update with server
            Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Build Device Check Response");
            // The response object is created before the ping so that the catch block can set
            // AllowUpdate to false on it when the call throws; a null license also ends up here,
            // because license.Market throws inside the try.
            TALTANOR.Update.TALTANORProxyWebService.DeviceCheckResponse devicePingResult = new TALTANORProxyWebService.DeviceCheckResponse();
            try
            {
                Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Device Ping");
                devicePingResult = _taltanorServiceContractWrapper.DevicePing(license.Market, this.Type);
            }
            catch (Exception ex)
            {
                Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Device Ping threw exception [" + ex.ToString() + "]");
                devicePingResult.AllowUpdate = false;

            }
            // A ping that returns null is treated as a server error.
            if (devicePingResult == null)
            {
                Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - ERROR: Null response from device ping.");
                _upgradeCheckResult.Error = new InvalidOperationException(Update_Resources.Text_WS_Server_Error);
                return _upgradeCheckResult;
            }

            if (devicePingResult.AllowUpdate == false)
            {
                // With no server message, the error depends on the license: a loaded license means
                // a server error, a null license means no license file, which is the outcome when
                // CheckForUpdates could not load one.
                if (string.IsNullOrEmpty(devicePingResult.Message))
                {
                    if (license != null)
                    {
                        Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Update Not Allowed - Server Error");
                        _upgradeCheckResult.Error = new InvalidOperationException(Update_Resources.Text_WS_Server_Error);
                    }
                    else
                    {
                        Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Update Not Allowed - No License Found");
                        _upgradeCheckResult.ServerMessage = string.Empty;
                        _upgradeCheckResult.Error = new InvalidOperationException(Update_Resources.Text_NoLicenseFileError);
                    }

                }
                else
                {
                    Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Update Not Allowed - Response = " + devicePingResult.Message);
                    // A refusal that carries a server message passes that message both as
                    // ServerMessage and as the exception text.
                    _upgradeCheckResult.ServerMessage = devicePingResult.Message;
                    _upgradeCheckResult.Error = new InvalidOperationException(devicePingResult.Message);
                }

                return _upgradeCheckResult;
            }
            Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - passed Ping() and allow to continue...");
            // After the ping passes, the result is rebuilt and the license's build DID is
            // recorded; ServerLogUpdateEvent later reports it as the starting DID.
            _upgradeCheckResult = new UpgradeInfoEx();
            _upgradeCheckResult.DidStartWith = license.Build_DID;
            try
            {
                Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Check Device Status - Get License Files");
                LicenseFiles lfiles = new LicenseFiles(m_device.DriveLetter); 
                // A device without readable license bytes cannot be checked and returns the
                // no-license error.
                if (lfiles == null || lfiles.License == null)
                {
                    Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Check Device Status - ERROR: No License Files");
                    _upgradeCheckResult.Error = new InvalidOperationException(Update_Resources.Text_NoLicenseFileError);
                    return _upgradeCheckResult;
                }

                Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Check Device Status - Get Device Status");

                // The device status call replaces the whole result, including the DidStartWith
                // value just set, with the service's answer.
                _upgradeCheckResult = _taltanorServiceContractWrapper.GetDeviceStatus(m_device.DeviceSerial, lfiles,  license.Build_DID, IsManualRequest);
                if (_upgradeCheckResult == null)
                {
                    // A null status answer becomes a new result carrying the server error.
                    Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Check Device Status - ERROR: Web service Error");
                    _upgradeCheckResult = new UpgradeInfoEx();
                    _upgradeCheckResult.Error = new InvalidOperationException(Update_Resources.Text_WS_Server_Error);
                }
                else
                {
                    if (_upgradeCheckResult != null)
                    {
                        _upgradeCheckResult.DeviceHasEnoughFreeSpace = m_device.HasEnoughFreeSpace;

                        if (!_upgradeCheckResult.DeviceHasEnoughFreeSpace)
                        {
                            // The threshold in megabytes is divided by 1000 and shown with one
                            // decimal, for example 2500 MB gives "2.5"; this is only filled in
                            // when the device lacks space.
                            _upgradeCheckResult.DeviceFreeSpaceThresholdGB = (m_device.FreeSpaceThresholdMB / 1000f).ToString("0.0"); // not changing culture/locale because it's parsed via String.Format anyway
                        }

                        // The nag flag is set only for demo licenses.
                        _upgradeCheckResult.IsNag = (license.SaleStatus == SaleStatus.Demo);
                    }

                    Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Check Device Status - Get Subscription status");
                    // The subscription status from the server is copied onto the device object, so
                    // the device reflects it even when the check later fails.
                    m_device.SubscriptionStatus = _upgradeCheckResult.SubscriptionStatus;

                    if (_upgradeCheckResult.RequireLicenseUpdate == true)
                    {
                        Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Check Device Status - Require License Update");
                        // A license the server requires is written to the device before any
                        // upgrade is reported; if saving fails, the check ends with the no-license
                        // error.
                        if (SaveLicenseToDevice(new LicenseFiles(_upgradeCheckResult.License, _upgradeCheckResult.LicenseFileName)) == false)
                        {
                            Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Check Device Status - License Update Failed to Save");
                            _upgradeCheckResult.Error = new InvalidOperationException(Update_Resources.Text_NoLicenseFileError);
                            return _upgradeCheckResult;
                        }
                    }

                    // Full upgrade takes precedence over a service upgrade when both are flagged.
                    if (_upgradeCheckResult.RequireFullUpgrade == true)
                    {
                        Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Check Device Status - Require Full Upgrade");
                        return _upgradeCheckResult;
                    }
                    else if (_upgradeCheckResult.RequireServiceUpgrade == true)
                    {
                        Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Check Device Status - Require Service Upgrade");
                        // Removing the handler before adding it keeps exactly one subscription, so
                        // the service-release list is handled once even when checks repeat.
                        WebCtrl.dlStringComplete -= new WebCtrl.DownloadStringComplete(WebCtrl_dlStringComplete);
                        WebCtrl.dlStringComplete += new WebCtrl.DownloadStringComplete(WebCtrl_dlStringComplete);
                        return _upgradeCheckResult;
                    }

                }
            }
            catch (Exception e)
            {
                Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Threw Exception [" + e.ToString() + "]");
                // Exceptions from the status call or license saving are stored on whichever result
                // object is current at that point.
                _upgradeCheckResult.Error = e;
            }
            Logger.WriteLine("DeviceUpdater: Check Device Upgrade Eligibility - Exit");
            return _upgradeCheckResult;
        }

        /// <summary>
        /// This method is the controller for any changes that need to be made
        /// because of the license.
        /// </summary>
        /// <param name="result">The result of the asynchronous call to
        /// CheckDeviceUpgradeEligibility.</param>
        private void OnCheckDeviceUpgradeEligibilityComplete(IAsyncResult result)
        {
            // check results and make changes as needed
            DeviceCheckUpdateDelegate checkDevice = (DeviceCheckUpdateDelegate)((AsyncResult)result).AsyncDelegate;
            // EndInvoke returns the eligibility result; an exception escaping the checker is
            // rethrown here.
            UpgradeInfoEx results = checkDevice.EndInvoke(result);

            // A message-only result is handled like an error, so subscribers receive the server
            // message through the failed event.
            if (results.Error != null || results.OnlyDisplayUserMessage)
            {
                // The arguments capture State before it is changed to Error, so the failed event
                // reports the state the check was in; payload type is the subscription type only
                // when the server flagged a subscription upgrade error.
                UpdateFailedEventArgs args = new UpdateFailedEventArgs(results.Error, State, results.ServerMessage,
                    results.OUSUpgradeError ? PayloadType.OusSub : PayloadType.Update);
                State = UpdateState.Error;
                if (m_updateFailed != null)
                    m_updateFailed(this, args);
            }
            else
            {
                // The result is stored as UpdateEx before branching, because the apply, activation
                // and logging steps read it later.
                this.UpdateEx = results;

                // The branches are tried in a fixed order: subscription upgrade, registration,
                // full upgrade, service upgrade, license-only, stop; a result matching none of
                // them raises no event and leaves State at Checking.
                if (results.OUSUpgrade == true)
                {
                    CheckUpdatesCompleteEventArgs args = new CheckUpdatesCompleteEventArgs(true, results);
                    this.Update = results.FullUpdate;
                    if (m_updateCheckComplete != null)
                        m_updateCheckComplete(this, args);
                    
                    State = UpdateState.Ready;
                    return;
                }
                else if (results.RequireRegistration == true)
                {
                    // Registration reports no update available yet; activation through
                    // ApplyActivationFunc handles the registration.
                    CheckUpdatesCompleteEventArgs args = new CheckUpdatesCompleteEventArgs(false, results);
                    if (m_updateCheckComplete != null)
                        m_updateCheckComplete(this, args);
                    State = UpdateState.Ready;
                    return;
                }
                else if (results.RequireFullUpgrade == true)
                {
                    CheckUpdatesCompleteEventArgs args = new CheckUpdatesCompleteEventArgs(true, results);
                    this.Update = results.FullUpdate;
                    if (m_updateCheckComplete != null)
                        m_updateCheckComplete(this, args);
                    State = UpdateState.Ready;
                    return;
                }
                else if (results.RequireServiceUpgrade == true)
                {
                    // need to get the most recent service release.
                    WebCtrl.GetAsString(results.SRUrl, true);
                }
                else if (results.RequireLicenseUpdate == true)
                {
                    // in this situation, there is only the license upgrade required, and no other updates are available - this is a complete complete
                    CheckUpdatesCompleteEventArgs args = new CheckUpdatesCompleteEventArgs(true, results);
                    
                    // For a license-only result, State is set to Ready before subscribers are
                    // notified, the reverse of the other branches.
                    State = UpdateState.Ready;
                    if (m_updateCheckComplete != null)
                        m_updateCheckComplete(this, args);
                    
                }
                else if (results.Stop == true)
                {
                    CheckUpdatesCompleteEventArgs args = new CheckUpdatesCompleteEventArgs(false, results);
                    if (m_updateCheckComplete != null)
                        m_updateCheckComplete(this, args);
                    State = UpdateState.Ready;
                }
            }
        }

        /// <summary>
        /// Handles the downloaded service release configuration and picks the
        /// most recent valid service update for the device.
        /// </summary>
        override protected void WebCtrl_dlStringComplete(object sender, WebCtrlDLStringCompleteEventArgs e, string result)
        {
            // The handler unsubscribes itself first, so each requested download is handled once.
            WebCtrl.dlStringComplete -= new WebCtrl.DownloadStringComplete(WebCtrl_dlStringComplete);
            try
            {
                List<IUpdate> updates;
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(result)))
                {
                    TALTANORConfiguration configuration = TALTANORConfiguration.LoadFromFile(stream);
                    string deviceType = Type;
                    // Strips a leading tag in angle brackets before lookup; with "<X> Name", '<'
                    // is at 0 and '>' at 2, so four characters are removed, leaving "Name".
                    if (deviceType.Contains("<") && deviceType.Contains(">"))
                    {
                        deviceType = deviceType.Remove(deviceType.IndexOf('<'), deviceType.IndexOf('>') + 2);
                    }
                    if (deviceType.Contains("(TM)"))
                    {
                        // Cuts the name at "(TM)", searching from index 4, so "ABCDE(TM) Pro"
                        // becomes "ABCDE".
                        deviceType = deviceType.Remove(deviceType.IndexOf("(TM)", 4));
                    }

                    updates = configuration.GetServiceUpdatesByType(deviceType);
                    // The license URL and activation method from the downloaded configuration are
                    // stored in the base updater's fields.
                    _licenseProxyURL = configuration.LicenseURL;
                    _activationMethod = configuration.ActivationMethod;
                    updates = updates.FindAll(ValidUpdatePredicate);
                    // After filtering with ValidUpdate, the list is sorted in ascending order, so
                    // the last entry is taken as the newest release.
                    updates.Sort();
                    if (updates.Count > 0)
                    {
                        this.Update = updates[updates.Count - 1];
                        this.Update.PayloadType = PayloadType.ServiceUpdate;
                    }
                    else
                    {
                        this.Update = null;
                    }
                }

                // A service upgrade is required only when a valid release was found; Continue
                // follows the same value.
                _upgradeCheckResult.RequireServiceUpgrade = this.Update != null;
                _upgradeCheckResult.Continue = _upgradeCheckResult.RequireServiceUpgrade;
                _upgradeCheckResult.ServiceUpdate = this.Update;
                _upgradeCheckResult.DeviceHasEnoughFreeSpace = m_device.HasEnoughFreeSpace;
                // Service-release results carry no nag state, unlike the values set by the
                // eligibility check and registration.
                _upgradeCheckResult.IsNag = null;
                if (!m_device.HasEnoughFreeSpace)
                {
                    _upgradeCheckResult.DeviceFreeSpaceThresholdGB = (m_device.FreeSpaceThresholdMB / 1000f).ToString("0.0");
                }
            }
            catch (Exception ex)
            {
                // Parse and lookup failures are stored on the shared result and reported below as
                // a failed service update.
                _upgradeCheckResult.Error = ex;
            }

            if (_upgradeCheckResult.Error != null)
            {
                UpdateFailedEventArgs args = new UpdateFailedEventArgs(_upgradeCheckResult.Error, State, "", PayloadType.ServiceUpdate);
                State = UpdateState.Error;
                if (m_updateFailed != null)
                    m_updateFailed(this, args);
                return;
            }

            // Whether this download completes the update check comes from the event arguments;
            // when it does not, only State is reset to Ready and no check-complete event is
            // raised.
            if (e.UpdateCheckComplete)
            {
                CheckUpdatesCompleteEventArgs args = new CheckUpdatesCompleteEventArgs(_upgradeCheckResult.RequireServiceUpgrade, _upgradeCheckResult);
                this.UpdateEx = _upgradeCheckResult;
                if (m_updateCheckComplete != null)
                    m_updateCheckComplete(this, args);
            }
            State = UpdateState.Ready;
        }

        /// <summary>
        /// Method used to send a request to the web server to activate the
        /// license for the device.
        /// </summary>
        override public void ActivateDevice()
        {
            // Updating is set before the background work, and ApplyActivationFunc compares State
            // with Error to choose which event to raise.
            State = UpdateState.Updating;

            // Runs ApplyActivationFunc with this updater on a thread-pool thread;
            // OnActivateDeviceComplete reads its result.
            new ActivationDelegate(ApplyActivationFunc).BeginInvoke(this, OnActivateDeviceComplete, null);
        }

        /// <summary>
        /// Handles the result portion of activating the device.
        /// </summary>
        /// <param name="result">The IAsyncResult from the call</param>
        private void OnActivateDeviceComplete(IAsyncResult result)
        {
            // determine if successful
            ActivationDelegate activateDevice = (ActivationDelegate)((AsyncResult)result).AsyncDelegate;
            // EndInvoke returns the bool from ApplyActivationFunc and rethrows any exception it
            // raised.
            bool ok = activateDevice.EndInvoke(result);
            if (ok == false)
            {
                ProcessError(Update_Resources.Text_Activation_Error);
            }
        }

        /// <summary>
        /// This is a delegate used to process the activation of a file on the
        /// device.
        /// </summary>
        private delegate bool ActivationDelegate(DeviceUpdater updater);

        /// <summary>
        /// Delegate used to apply the contents update asynchronously.
        /// </summary>
        private delegate bool ApplyContentsUpdateDelagate(DeviceUpdater devUpdater);

        /// <summary>
        /// Delegate used to check the device upgrade eligibility asynchronously.
        /// </summary>
        private delegate UpgradeInfoEx DeviceCheckUpdateDelegate(ILicense license, string serial, bool ousChk, bool ousDRChk);

        /// <summary>
        /// This activation method will call the activate web method for the
        /// service.
        /// </summary>
        /// <param name="updater"></param>
        /// <returns></returns>
        private bool ApplyActivationFunc(DeviceUpdater updater)
        {
            string message = "";
            // Only a pending registration triggers the server call; otherwise State is still
            // Updating from ActivateDevice, so apply-complete is raised with an empty message and
            // the current UpdateEx.
            if (updater._upgradeCheckResult.RequireRegistration == true)
            {
                // The registration reply replaces the shared result, and the free-space fields and
                // nag flag are then set on the reply.
                _upgradeCheckResult = ReportUserInfo(updater);
                _upgradeCheckResult.DeviceHasEnoughFreeSpace = m_device.HasEnoughFreeSpace;

                if (!_upgradeCheckResult.DeviceHasEnoughFreeSpace)
                {
                    _upgradeCheckResult.DeviceFreeSpaceThresholdGB = (m_device.FreeSpaceThresholdMB / 1000f).ToString("0.0"); // not changing culture/locale because it's parsed via String.Format anyway
                }

                _upgradeCheckResult.IsNag = true;

                if (_upgradeCheckResult != null && _upgradeCheckResult.Error == null)
                {
                    message = _upgradeCheckResult.ServerMessage;
                    // A license sent back with the registration is written to the device; the
                    // result of the save is not checked here.
                    if (_upgradeCheckResult.RequireLicenseUpdate == true)
                    {
                        SaveLicenseToDevice(new LicenseFiles(_upgradeCheckResult.License, _upgradeCheckResult.LicenseFileName));
                    }



                    // The update to apply next is picked from the reply: the full update, or else
                    // the service update.
                    if (_upgradeCheckResult.RequireFullUpgrade == true)
                    {
                        this.Update = _upgradeCheckResult.FullUpdate;
                    }
                    else if (_upgradeCheckResult.RequireServiceUpgrade == true)
                    {
                        this.Update = _upgradeCheckResult.ServiceUpdate;
                        // When the service release is flagged but not included in the reply, its
                        // list is fetched, and WebCtrl_dlStringComplete fills in Update later.
                        if (this.Update == null)
                        {
                            //Service Release available, download later
                            WebCtrl.dlStringComplete += new WebCtrl.DownloadStringComplete(WebCtrl_dlStringComplete);
                            WebCtrl.GetAsString(_upgradeCheckResult.SRUrl, false);
                        }
                    }
                }
                else
                {                    
                    // A failed registration sets Error and attaches a WebException with the server
                    // error text to the result.
                    State = UpdateState.Error;
                    if (_upgradeCheckResult == null)
                        _upgradeCheckResult = new UpgradeInfoEx(); 
                    _upgradeCheckResult.Error = new WebException(Update_Resources.Text_WS_Server_Error);
                    
                    message = _upgradeCheckResult.ServerMessage;

                }
                // UpdateEx is replaced so later steps and the events see the registration reply.
                this.UpdateEx = _upgradeCheckResult;

            }
            // Success or failure is decided from State, which only the failed-registration branch
            // sets to Error.
            if (State != UpdateState.Error)
            {
                if (m_updateApplyComplete != null)
                {
                    ApplyUpdateCompleteEventArgs args = new ApplyUpdateCompleteEventArgs();
                    args.Successful = true;
                    args.Message = message;
                    args.UpdateEx = this.UpdateEx;
                    m_updateApplyComplete(this, args);
                }

            }
            else
            {
                if (m_updateFailed != null)
                {
                    // call error
                    UpdateFailedEventArgs args = new UpdateFailedEventArgs(updater._upgradeCheckResult.Error, updater.State, _upgradeCheckResult.ServerMessage);
                    m_updateFailed(this, args);
                }
            }

            // State is reset to Ready on every path, and true is returned even after a failure,
            // which has already been reported through the failed event.
            updater.State = UpdateState.Ready;
            return true;
        }
        #endregion
        #endregion


        private static string AssemblyDirectory
        {
            get
            {
                // CodeBase is a file URI of the executing assembly; its path part is unescaped so
                // encoded characters such as spaces become plain before the folder name is taken.
                UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        #region Content methods

        /// <summary>
        /// Extracts the downloaded legacy package to the temporary location.
        /// </summary>
        private void ExtractDownloadPackage(string packagePath)
        {
            // The package is first opened without a password; on failure the same extraction is
            // retried with the fixed password.
            try
            {
                ZipLibrary.ExtractArchive(packagePath, _tempExtractionLocalDir, null, null, OverwriteMethod.Always, false);
            }
            catch (Exception ex)
            {
                try
                {
                    Logger.WriteLine(string.Format("ExtractDownloadPackage() package \"{0}\" threw exception on first attempt: {1}", packagePath, ex.Message));
                    ZipLibrary.ExtractArchive(packagePath, _tempExtractionLocalDir, "ARCHIVE_PASSWORD_PLACEHOLDER", null, OverwriteMethod.Always, false);
                    Logger.WriteLine("ExtractDownloadPackage() second attempt was a success!");
                }
                catch (Exception retryEx)
                {
                    Logger.WriteLine(string.Format("ExtractDownloadPackage() package \"{0}\" threw exception on second attempt: {1}", packagePath, retryEx.Message));
                    // When both attempts fail, the error is shown and the downloaded package file
                    // is deleted; the caller goes on to ExtractContentToDevice, where the missing
                    // files lead to further failures.
                    ProcessError(Update_Resources.Text_FileCopyError);
                    FileSystemHelper.RemoveFile(packagePath);
                }
            }
        }

        /// <summary>
        /// Copies the extracted legacy package contents onto the device.
        /// </summary>
        private void ExtractContentToDevice()
        {
            // A new license is obtained from the service before anything is copied; without one,
            // State becomes Error and nothing is written to the device.
            LicenseFiles currentLicense = new LicenseFiles(m_device.DriveLetter);
            LicenseFiles newLicense = ProcessLicenseFromService(currentLicense);
            if (newLicense == null || newLicense.License == null)
            {
                State = UpdateState.Error;
                // The latest server result, which may carry the reason for the refusal, is kept as
                // UpdateEx for the completion event.
                if (_upgradeCheckResult != null)
                {
                    UpdateEx = _upgradeCheckResult;
                }
                return;
            }

            // A maintenance file found in the extracted package is processed against the device
            // drive before the contents are copied.
            Maintenance maintenance = new Maintenance(_tempExtractionLocalDir);
            if (maintenance.Exist(Maintenance.EFileType.MaintenanceFile))
            {
                maintenance.ProcessMaintenance(Maintenance.EFileType.MaintenanceFile, m_device.DriveLetter);
            }

            // The inner package is unpacked into a folder next to the extraction folder, not
            // inside it.
            string packageTempDir = Path.Combine(_tempExtractionLocalDir, "..\\packageTemp");
            try
            {
                // The progress handlers are attached only for the extraction and copy below and
                // are removed in finally; the zip handler maps its progress to 0–33 and the copy
                // handler to 34–100.
                ZipLibrary.ArchiveProgressChanged += ZipLibrary_ArchiveProgressChanged;
                FileSystemHelper.CopyProgressChanged += FileSystemHelper_CopyProgressChanged;

                string packageZip = Path.Combine(_tempExtractionLocalDir, "package.zip");
                string deviceRoot = m_device.DriveLetter + "\\";
                FileSystemHelper.DirectoryCreate(packageTempDir, true);
                // The extracted package.zip is unpacked into the sibling folder, and its contents
                // are copied over the device root, overwriting existing files.
                ZipLibrary.ExtractArchive(packageZip, packageTempDir, null, null, OverwriteMethod.Always, false);
                FileSystemHelper.DirectoryCopy(packageTempDir, deviceRoot, true, OverwriteMethod.Always, true);

                // The license is saved and the upgrade reported only when nothing has set Error so
                // far; the event reason is "UPGRADE" for a full upgrade and "SR" otherwise.
                if (State != UpdateState.Error)
                {
                    SaveLicenseToDevice(newLicense);
                    if (UpdateEx.RequireFullUpgrade)
                    {
                        ServerLogUpdateEvent(this, UpdateEx.FullUpdate, "UPGRADE");
                    }
                    else
                    {
                        ServerLogUpdateEvent(this, UpdateEx.ServiceUpdate, "SR");
                    }
                    UpdateEx = _upgradeCheckResult;
                }

                // When both the INI license and the product configuration file exist on the
                // device, the INI license is deleted.
                if (File.Exists(Path.Combine(deviceRoot, LicenseFiles.LicenseFileNames.LICENSE_INI)) && File.Exists(Path.Combine(deviceRoot, LicenseFiles.LicenseFileNames.PRODUCT_CFG)))
                {
                    FileSystemHelper.RemoveFile(Path.Combine(deviceRoot, LicenseFiles.LicenseFileNames.LICENSE_INI));
                }

                // The finalize check reads the extraction folder again, but the file is processed
                // through the first Maintenance object, which points to the same folder.
                Maintenance finalizeCheck = new Maintenance(_tempExtractionLocalDir);
                if (finalizeCheck.Exist(Maintenance.EFileType.FinalizeFile))
                {
                    maintenance.ProcessMaintenance(Maintenance.EFileType.FinalizeFile, m_device.DriveLetter);
                }
                else
                {
                    string driveRoot = m_device.DriveLetter + "\\";
                    // Without a finalize file, fixed folders on the device root are hidden for
                    // certain device names: only Scanner for devices flagged by IsSMXDevice, and
                    // four folders for the other named model.
                    if (DeviceSettings.IsSMXDevice(m_device.Name))
                    {
                        string scannerDir = Path.Combine(driveRoot, "Scanner");
                        if (Directory.Exists(scannerDir))
                        {
                            File.SetAttributes(scannerDir, FileAttributes.Hidden);
                        }
                    }
                    else if (m_device.Name.Equals("SOLUSPRO", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string[] hiddenFolders = new string[] { "Programs", "Scanner", "Tiburon", "System" };
                        foreach (string folder in hiddenFolders)
                        {
                            string folderPath = Path.Combine(driveRoot, folder);
                            if (Directory.Exists(folderPath))
                            {
                                File.SetAttributes(folderPath, FileAttributes.Hidden);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the copy is logged and shown through ProcessError; the
                // return skips the done status and leaves the extraction folder in place.
                Logger.WriteLine("Unable to update contents onto device. " + ex.Message);
                ProcessError(Update_Resources.Text_FileCopyError);
                return;
            }
            finally
            {
                // Runs on every path, so the static progress events never keep a handler to this
                // updater after the copy, and the sibling package folder is always removed.
                FileSystemHelper.CopyProgressChanged -= FileSystemHelper_CopyProgressChanged;
                ZipLibrary.ArchiveProgressChanged -= ZipLibrary_ArchiveProgressChanged;
                FileSystemHelper.RemoveDirectory(packageTempDir);
            }

            // Reached only after a successful copy; the done status is sent and the extraction
            // folder is deleted.
            if (Update_Resources.Text_UpdateDone == null)
            {
                Logger.WriteLine("Text_UpdateDone is not translated");
            }
            FireApplyStatusChanged(Update_Resources.Text_UpdateDone, "Text_UpdateDone");
            FileSystemHelper.RemoveDirectory(_tempExtractionLocalDir);
        }

        /// <summary>
        /// Requests a new license from the service for the extracted package.
        /// </summary>
        private LicenseFiles ProcessLicenseFromService(LicenseFiles currentDeviceLicense)
        {
            // The license inside the extracted package is read from the temporary extraction
            // folder.
            LicenseFiles packageLicense = new LicenseFiles(_tempExtractionLocalDir);
            // A device without license bytes cannot be renewed; the error is shown and null makes
            // the caller stop before copying.
            if (currentDeviceLicense == null || currentDeviceLicense.License == null || currentDeviceLicense.License.Length == 0)
            {
                ProcessError(Update_Resources.Text_GetNewLicenseError);
                return null;
            }

            if (Update_Resources.Text_Process_License_Activation == null)
            {
                Logger.WriteLine("Text_Process_License_Activation is not translated");
            }

            // The service call replaces the shared result; the returned license is built from its
            // license bytes and file name, which may be null when the service refused.
            _upgradeCheckResult = _taltanorServiceContractWrapper.GetNewLicense(m_device.DeviceSerial, currentDeviceLicense, packageLicense, _upgradeCheckResult);
            return new LicenseFiles(_upgradeCheckResult.License, _upgradeCheckResult.LicenseFileName);
        }

        /// <summary>
        /// Writes the license file to the device.
        /// </summary>
        private bool SaveLicenseToDevice(LicenseFiles newLicense)
        {
            bool saved = false;
            // Nothing is written unless the license has bytes and a non-blank file name; false is
            // returned in that case.
            if (newLicense != null && newLicense.License != null && !string.IsNullOrWhiteSpace(newLicense.LicenseFileName))
            {
                try
                {
                    string licensePath = Path.Combine(m_device.DriveLetter, newLicense.LicenseFileName);
                    // The existing file is removed first, since it is left read-only and hidden by
                    // the previous save.
                    FileSystemHelper.RemoveFile(licensePath);
                    File.WriteAllBytes(licensePath, newLicense.License);
                    // Success is recorded as soon as the bytes are written, so a failure while
                    // setting attributes or writing the marker files is only logged and the method
                    // still returns true.
                    saved = true;
                    File.SetAttributes(licensePath, FileAttributes.ReadOnly | FileAttributes.Hidden);
                    WriteUpdateliYesFile();
                }
                catch
                {
                    Logger.WriteLine("Unable to write license to device.");
                }
            }
            return saved;
        }

        /// <summary>
        /// Shows the error to the user and reports the failed update.
        /// </summary>
        private void ProcessError(string message)
        {
            // Shows a modal error box on whatever thread reached the failure, then marks the
            // update failed and raises apply-complete with Successful false and no message.
            MessageBox.Show(null, message, Update_Resources.Text_UpdateError_MsgBox, MessageBoxButtons.OK, MessageBoxIcon.Error);
            FireApplyStatusChanged(Update_Resources.Text_UpdateFailed, "Text_UpdateFailed");
            State = UpdateState.Error;
            if (m_updateApplyComplete != null)
            {
                ApplyUpdateCompleteEventArgs args = new ApplyUpdateCompleteEventArgs();
                args.Successful = false;
                m_updateApplyComplete(this, args);
            }
        }

        /// <summary>
        /// Requests a new license from the service for an unpacked integrated
        /// build package.
        /// </summary>
        private LicenseFiles ProcessLicenseFromService(LicenseFiles currentDeviceLicense, string unpackedZipFolderPath)
        {
            // Same renewal as the other overload, but the package license is read from the
            // unpacked integrated package folder, and no translation check is made.
            LicenseFiles packageLicense = new LicenseFiles(unpackedZipFolderPath);
            if (currentDeviceLicense == null || currentDeviceLicense.License == null || currentDeviceLicense.License.Length == 0)
            {
                ProcessError(Update_Resources.Text_GetNewLicenseError);
                return null;
            }

            // Replaces the shared result with the service's answer and builds the returned license
            // from it.
            _upgradeCheckResult = _taltanorServiceContractWrapper.GetNewLicense(m_device.DeviceSerial, currentDeviceLicense, packageLicense, _upgradeCheckResult);
            return new LicenseFiles(_upgradeCheckResult.License, _upgradeCheckResult.LicenseFileName);
        }

        /// <summary>
        /// Writes the product configuration file to the device.
        /// </summary>
        private bool SaveProductCfgToDevice(LicenseFiles newLicense)
        {
            bool saved = false;
            // Same steps as SaveLicenseToDevice: write only with non-empty bytes and a file name,
            // replace the existing file, then mark it read-only and hidden and write the marker
            // files.
            if (newLicense != null && newLicense.License != null && !string.IsNullOrWhiteSpace(newLicense.LicenseFileName))
            {
                try
                {
                    string licensePath = Path.Combine(m_device.DriveLetter, newLicense.LicenseFileName);
                    FileSystemHelper.RemoveFile(licensePath);
                    File.WriteAllBytes(licensePath, newLicense.License);
                    saved = true;
                    File.SetAttributes(licensePath, FileAttributes.ReadOnly | FileAttributes.Hidden);
                    WriteUpdateliYesFile();
                }
                catch
                {
                    Logger.WriteLine("Unable to write license to device.");
                }
            }
            return saved;
        }

        /// <summary>
        /// Creates the update marker files on the device.
        /// </summary>
        private void WriteUpdateliYesFile()
        {
            // Marker files are created both at the drive root and in the Scanner\Software folder
            // of the device.
            UpdateLI.Create(UpdateDevice.DriveLetter, false);
            UpdateLI.Create(string.Format("{0}\\Scanner\\Software", UpdateDevice.DriveLetter), false);
        }

        /// <summary>
        /// Runs the pre-install cleanup of an integrated build package.
        /// </summary>
        private void ExecutePackagePreInstall(string packagePath, string tempFolder, string driveLetter)
        {
            try
            {
                // Progress runs 1, 2, 4 and then 5 through the pre-install; extraction then
                // continues from 5 up to 33.
                UpdateProgress(1);
                FileSystemHelper.DirectoryCreate(tempFolder, true);
                UpdateProgress(2);
                // The native pre-install cleanup returns 0 on success; the fixed two-second pause
                // follows every call.
                int errorCode = BundleExtractor.ExtractorInterface.PreInstallCleanup(packagePath, tempFolder, driveLetter);
                Thread.Sleep(2000);
                // A non-zero code triggers a manual cleanup: fixed files and folders are deleted
                // from the drive, journal files are cleared from appdata, and two settings files
                // are moved from userdata to appdata and made read-only and hidden.
                if (errorCode != 0)
                {
                    Logger.WriteLine("ExtractorInterface return error code during PreInstall: " + errorCode.ToString());
                    FileSystemHelper.RemoveFile(Path.Combine(driveLetter, "readme.txt"));
                    FileSystemHelper.RemoveFile(Path.Combine(driveLetter, "product.tem"));
                    FileSystemHelper.RemoveDirectory(Path.Combine(driveLetter, "next"));
                    FileSystemHelper.RemoveDirectory(Path.Combine(driveLetter, "stitch"));

                    string appDataDir = Path.Combine(driveLetter, "appdata");
                    string userDataDir = Path.Combine(driveLetter, "userdata");
                    // The appdata folder is created if needed before it is listed, so
                    // EnumerateFiles has a folder to read.
                    FileSystemHelper.DirectoryCreate(appDataDir, false);
                    foreach (FileInfo journal in new DirectoryInfo(appDataDir).EnumerateFiles("journal.*"))
                    {
                        journal.Delete();
                    }

                    FileSystemHelper.MoveFile(Path.Combine(userDataDir, "networks.bin"), Path.Combine(appDataDir, "networks.bin"));
                    FileSystemHelper.SetFileAttributes(Path.Combine(appDataDir, "networks.bin"), FileAttributes.ReadOnly | FileAttributes.Hidden);
                    FileSystemHelper.MoveFile(Path.Combine(userDataDir, "userpref.ini"), Path.Combine(appDataDir, "userpref.ini"));
                    FileSystemHelper.SetFileAttributes(Path.Combine(appDataDir, "userpref.ini"), FileAttributes.ReadOnly | FileAttributes.Hidden);
                    FileSystemHelper.SetDirectoryAttributes(appDataDir, FileAttributes.ReadOnly | FileAttributes.Hidden);
                    Logger.WriteLine("PreInstall files and directories cleaned up successfully.");
                }
                UpdateProgress(4);
            }
            catch (Exception ex)
            {
                // An exception is shown through ProcessError, but the method still clears the
                // temporary folder and reports 5, and the caller goes on to extraction.
                Logger.WriteLine("ExtractPackagePreInstall threw exception: " + ex.Message);
                ProcessError(Update_Resources.Text_UpdateError);
            }
            finally
            {
                // The temporary folder is removed on every path; ExtractPackageToTemp recreates it
                // before extracting.
                FileSystemHelper.RemoveDirectory(tempFolder);
            }
            UpdateProgress(5);
        }

        /// <summary>
        /// Extracts an integrated build package and copies its contents onto
        /// the device.
        /// </summary>
        private void ExtractContentToDevice(string packagePath, string tempFolder, string driveLetter)
        {
            try
            {
                // Extraction failures throw here and are caught below, where ProcessError reports
                // them.
                ExtractPackageToTemp(packagePath, tempFolder);
                LicenseFiles currentLicense = new LicenseFiles(driveLetter);
                // The new license is requested after extraction, because the package license is
                // read from the unpacked folder.
                LicenseFiles newLicense = ProcessLicenseFromService(currentLicense, tempFolder);
                if (newLicense == null || newLicense.License == null)
                {
                    State = UpdateState.Error;
                    if (_upgradeCheckResult != null)
                    {
                        UpdateEx = _upgradeCheckResult;
                    }
                    return;
                }

                // The copy handler maps copy progress to 34–100 and is removed in finally;
                // maintenance files and folder hiding are not handled on this path.
                FileSystemHelper.CopyProgressChanged += FileSystemHelper_CopyProgressChanged;
                FileSystemHelper.DirectoryCopy(tempFolder, driveLetter, true, OverwriteMethod.Always, true);

                if (State != UpdateState.Error)
                {
                    // The license is written with SaveProductCfgToDevice, and the upgrade is
                    // reported as "UPGRADE" or "SR" only when no step has set Error.
                    SaveProductCfgToDevice(newLicense);
                    if (UpdateEx.RequireFullUpgrade)
                    {
                        ServerLogUpdateEvent(this, UpdateEx.FullUpdate, "UPGRADE");
                    }
                    else
                    {
                        ServerLogUpdateEvent(this, UpdateEx.ServiceUpdate, "SR");
                    }
                    UpdateEx = _upgradeCheckResult;
                }

                // As with legacy packages, the INI license is deleted when a product configuration
                // file is also present.
                if (File.Exists(Path.Combine(driveLetter, LicenseFiles.LicenseFileNames.LICENSE_INI)) && File.Exists(Path.Combine(driveLetter, LicenseFiles.LicenseFileNames.PRODUCT_CFG)))
                {
                    FileSystemHelper.RemoveFile(Path.Combine(driveLetter, LicenseFiles.LicenseFileNames.LICENSE_INI));
                }
                // Progress is forced to 100 before the done status is sent after the finally
                // block.
                UpdateProgress(100);
            }
            catch (Exception ex)
            {
                Logger.WriteLine("Unable to update contents onto device. " + ex.Message);
                ProcessError(Update_Resources.Text_FileCopyError);
                return;
            }
            finally
            {
                FileSystemHelper.CopyProgressChanged -= FileSystemHelper_CopyProgressChanged;
                FileSystemHelper.RemoveDirectory(tempFolder);
            }

            FireApplyStatusChanged(Update_Resources.Text_UpdateDone, "Text_UpdateDone");
        }

        /// <summary>
        /// Extracts the packages of a bundle to the temporary folder, retrying
        /// when the extraction left incomplete folders behind.
        /// </summary>
        public void ExtractPackageToTemp(string sourceZipFilePath, string tempFolder)
        {
            // Counts retries; after five retries that still leave folders whose names begin with
            // "3-", the extraction is treated as failed.
            int attempt = 0;
            FileSystemHelper.DirectoryCreate(tempFolder, true);
            FileSystemHelper.SetDirectoryAttributes(tempFolder, FileAttributes.Normal);
            // The native extractor reports progress through the callback, which maps it into the
            // 5–33 range, and returns 0 on success.
            int errorCode = BundleExtractor.ExtractorInterface.ExtractPackagesFromZipWithProgress(sourceZipFilePath, tempFolder, new BundleExtractor.ExtractorInterface.ProgressCallback(BundleExtractor_ExtractProgressChanged));
            Thread.Sleep(2000);
            DirectoryInfo[] extractedDirs = new DirectoryInfo(tempFolder).GetDirectories();

            // Retries only while the extractor reports success but the folder still holds entries
            // named "3-…"; a non-zero code leaves the loop at once.
            while (errorCode == 0 && extractedDirs.Any(x => x.Name.StartsWith("3-")))
            {
                attempt++;
                if (attempt <= 5)
                {
                    Logger.WriteLine(string.Format("TALTANOR.Update: Attempt #{0} failed when extracting the zip package {1}. Trying again...", attempt, sourceZipFilePath));
                    // The folder is recreated before each retry, so a new attempt starts empty.
                    FileSystemHelper.DirectoryCreate(tempFolder, true);
                    FileSystemHelper.SetDirectoryAttributes(tempFolder, FileAttributes.Normal);
                    errorCode = BundleExtractor.ExtractorInterface.ExtractPackagesFromZipWithProgress(sourceZipFilePath, tempFolder, new BundleExtractor.ExtractorInterface.ProgressCallback(BundleExtractor_ExtractProgressChanged));
                    Thread.Sleep(2000);
                    extractedDirs = new DirectoryInfo(tempFolder).GetDirectories();
                }
                else
                {
                    // The sixth pass sets a non-zero code, which ends the loop and raises the
                    // exception below.
                    errorCode = 1;
                }
            }

            if (errorCode != 0)
            {
                // Thrown for both a native error code and too many retries; the caller catches it
                // and reports a file copy error.
                throw new Exception("ExtractorInterface return error code during ExtractPackagesFromZip: " + errorCode.ToString());
            }
        }

        private void ZipLibrary_ArchiveProgressChanged(object sender, ZipLibrary.ArchiveProgressEventArgs e)
        {
            // Zip progress fills the first third of the bar: 60 percent gives 20, and values are
            // capped at 33.
            int progress = e.ProgressPercentage / 3;
            if (progress > 33)
            {
                progress = 33;
            }
            if (progress != m_progress)
            {
                // Builds the message from the resource parts read on each call and pumps pending
                // Windows messages after sending it.
                string message = Update_Resources.Text_UpdatingDevice_Part1 + progress.ToString() + Update_Resources.Text_UpdatingDevice_Part2;
                FireApplyStatusChanged(message, "Text_UpdatingDevice");
                m_progress = progress;
                Application.DoEvents();
            }
        }

        private void ZipLibrary_IntegratedBuildProgressChanged(object sender, ZipLibrary.ArchiveProgressEventArgs e)
        {
            // Same 0–33 mapping as the legacy zip handler, reported through UpdateProgress.
            int progress = e.ProgressPercentage / 3;
            if (progress > 33)
            {
                progress = 33;
            }
            UpdateProgress(progress);
        }

        private void FileSystemHelper_CopyProgressChanged(object sender, FileSystemHelper.CopyProgressEventArgs e)
        {
            // Copy progress fills 34–100: 0 gives 34, 50 gives 67 and 100 gives 100 in integer
            // arithmetic, with a cap at 100.
            int progress = e.ProgressPercentage * 2 / 3 + 34;
            if (progress > 100)
            {
                progress = 100;
            }
            if (progress != m_progress)
            {
                string message = Update_Resources.Text_UpdatingDevice_Part1 + progress.ToString() + Update_Resources.Text_UpdatingDevice_Part2;
                FireApplyStatusChanged(message, "Text_UpdatingDevice");
                m_progress = progress;
                Application.DoEvents();
            }
        }

        private void FileSystemHelper_IntegratedBuildCopyProgressChanged(object sender, FileSystemHelper.CopyProgressEventArgs e)
        {
            // Same 34-based mapping, capped at 99 so that only the final step reports 100.
            int progress = e.ProgressPercentage * 2 / 3 + 34;
            if (progress > 99)
            {
                progress = 99;
            }
            UpdateProgress(progress);
        }

        private void BundleExtractor_ExtractProgressChanged(int value)
        {
            // Extractor progress is mapped to 5–33: 0 gives 5, 50 gives 19, 100 gives 33.
            int progress = value * 28 / 100 + 5;
            if (progress > 33)
            {
                progress = 33;
            }
            UpdateProgress(progress);
        }

        private void UpdateProgress(int value)
        {
            // The message is always built, but only sent when the value differs from the last one,
            // after which pending Windows messages are pumped.
            string message = updatingMsg1 + value.ToString() + updatingMsg2;
            if (value != m_progress)
            {
                FireApplyStatusChanged(message, "Text_UpdatingDevice");
                m_progress = value;
                Application.DoEvents();
            }
        }

        #endregion

        #region IUpdate methods
        // event declarations
        /// <summary>
        /// Event declaration for get update complete.
        /// </summary>
        override public event EventHandler<GetUpdateCompleteEventArgs> UpdateGetComplete
        {
            // Public subscriptions go to the protected event raised when a file download finishes
            // and validates.
            add { m_updateGetComplete += value; }
            remove { m_updateGetComplete -= value; }
        }
        /// <summary>
        /// Overridden: Utilized to handle the final update file
        /// download.
        /// </summary>
        override protected void WebCtrl_dlFileComplete(object sender, EventArgs e)
        {
            // The downloaded file is validated first; an invalid file is deleted and reported as a
            // failed service update.
            if (this.Update.Validate() == true)
            {
                // Get-complete is raised only when the download happened in the DownloadingUpdate
                // state; State becomes Ready after any valid download.
                if (State == UpdateState.DownloadingUpdate)
                {

                    if (m_updateGetComplete != null)
                    {
                       var getCompleteEventArgs = new GetUpdateCompleteEventArgs(this.Update);

                       m_updateGetComplete(this, getCompleteEventArgs);
                    }

                    
                }

                State = UpdateState.Ready;
            }
            else
            {
                
                DeletePartialDownload(this.Update);

                // The arguments capture State before it is set to Error, so subscribers see the
                // state during the download.
                UpdateFailedEventArgs args = new UpdateFailedEventArgs(new Exception("Download of the update did not complete successfully!"), State, "", PayloadType.ServiceUpdate);
                
                if (m_updateFailed != null)
                {
                    m_updateFailed(this, args);
                }

                State = UpdateState.Error;
            }
        }

        /// <summary>
        /// Event declaration for update fail.
        /// </summary>
        override public event EventHandler<UpdateFailedEventArgs> UpdateFailed
        {
            add
            {
                // Handlers are kept on the protected failed event, which checks, downloads and
                // activation raise.
                m_updateFailed += value;
            }
            remove
            {
                m_updateFailed -= value;
            }
        }

        /// <summary>
        /// handle updated failed event
        /// </summary>
        /// <param name="sender">the web ctrl object</param>
        /// <param name="e">the event</param>
        /// <param name="error">execptional error</param>
        override protected void WebCtrl_dlFailed(object sender, System.EventArgs e, System.Exception error)
        {
            // The failure is reported as a service update with an empty message; as above, the
            // arguments capture the state before it changes to Error.
            UpdateFailedEventArgs args = new UpdateFailedEventArgs(error, State, "", PayloadType.ServiceUpdate);


            State = UpdateState.Error;
            if (m_updateFailed != null)
            {
                m_updateFailed(this, args);
            }
        }

        #endregion

    }

}
