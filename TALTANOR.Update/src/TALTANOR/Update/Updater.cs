using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TALTANOR.Common;
using TALTANOR.Update.Interface;
using TALTANOR.Update.Interface.UpdateEventArgs;
using TALTANOR.Update.Properties;
using Dortatro.Diagnostics.Products.CLI;

namespace TALTANOR.Update
{
    /// <summary>
    /// A class that handles all Updating from a client's computer.
    ///  This will do a check for updates, apply the update to disk and then install.
    /// </summary>
    public abstract class Updater : IUpdater, IDisposable
    {

        #region Private Attributes

        private WebCtrl         _webCtrl;
        protected string        _licenseProxyURL;
        private Uri             _verInfoUri;
        private IUpdate         _update;
        private IUpdateEx       _updateEx;
        private IUpdateEx       _devUpdate;
        private UpdateState     _state;
        /* 
         * This variable is used to serialize all the updates
         */
        private readonly string _lockMe = "LockUpdating";

        #endregion

        #region Protected Attributes

        protected string _activationMethod = "TRANSFER";

        #endregion

        #region Constructors

        /// <summary>
        /// Throws if the string is not an absolute URI. All WebCtrl events are wired here to the
        /// handlers of this instance, and Dispose unwires them.
        /// </summary>
        protected Updater(string verUriString)
        {
            Logger.WriteLine("Updater1: URI param=" + verUriString);
            Uri verUri;
            try
            {
                verUri = new Uri(verUriString);
                Logger.WriteLine("Updater1: Param to URI - OK");
            }
            catch (UriFormatException ex)
            {
                throw new Exception("Error with the specified update uri", ex);
            }

            // A fresh updater starts in the enum's default state, with no update selected until a
            // derived class sets one.
            _state = default(UpdateState);
            _update = null;
            _verInfoUri = verUri;
            Logger.WriteLine("Updater1: Loading xml from url: " + verUriString);

            _webCtrl = new WebCtrl();
            _webCtrl.dlPercentChanged   += new WebCtrl.DownloadProgressChanged(WebCtrl_dlPercentChanged);
            _webCtrl.dlStarted          += new WebCtrl.Downloading(WebCtrl_dlBegin);
            _webCtrl.dlStringComplete   += new WebCtrl.DownloadStringComplete(WebCtrl_dlStringComplete);
            _webCtrl.dlFileComplete     += new WebCtrl.DownloadFileComplete(WebCtrl_dlFileComplete);
            _webCtrl.dlCancelled        += new WebCtrl.DownloadCancel(WebCtrl_dlCancelled);
            _webCtrl.dlFailed           += new WebCtrl.DownloadFailed(WebCtrl_dlFailed);
            Logger.WriteLine("Updater1: Web Control Created");
        }

        #endregion

        #region Protected Functions

        /// <summary>
        /// This function processes the _webCtrl_dlStringComplete(WebCtrl ctrl,WebCtrlDLStringCompleteEventArgs e, string result)
        /// When overriden, it parses the info retrieved from the specified URI for the check fors updates.
        /// </summary>
        /// <param name="result">result in xml formatted string</param>
        protected abstract void WebCtrl_dlStringComplete(object sender, WebCtrlDLStringCompleteEventArgs e, string result);
       
        /// <summary>
        /// This function processes the _webCtrl_dlFileComplete(object sender, EventArgs e)
        /// When overriden, it validates the file downloaded and returns an event telling the Workflow that it has finished and the state of the DL.
        /// </summary>
        protected abstract void WebCtrl_dlFileComplete(object sender, EventArgs e);
        
        /// <summary>
        /// This function processes the _webCtrl_dlFailed(object sender, EventArgs e, Exception error)
        /// When overriden, it fires the dl failure event for reporting by the Workflow.
        /// </summary>
        protected abstract void WebCtrl_dlFailed(object sender, EventArgs e, Exception error);

        #endregion // Protected Functions

        #region Virtual Functions

        #region Functions - Protected / Virtual

        protected void FireApplyStatusChanged(string message, string description)
        {
            // An empty or blank message means no translated text was found; the description is
            // logged instead, and the event is still raised with the empty message.
            if (string.IsNullOrWhiteSpace(message))
            {
                Logger.WriteLine(description + " is not translated"); // Logging not translated message
            }
            
            this.m_applyStatusChanged?.Invoke(this, new ApplyStatusChangedEventArgs(message));
        }

        protected string LicenseProxyURL
        {
            get { return _licenseProxyURL; }
        }

        protected Uri VerInfoUri
        {
            get { return _verInfoUri; }
            set { _verInfoUri = value; }
        }

        #endregion
        #region Functions - Public / Virtual

        public virtual void Cancel()
        {
            // The state is set before cancelling, so WebCtrl_dlCancelled then sees Canceled as the
            // old state and does not raise UpdateGetCancelled for this path.
            State = UpdateState.Canceled;
            this.WebCtrl.CancelDownload();
        }

        public virtual void DeletePartialDownload(IUpdate update)
        {
            if (update != null)
            {
                try
                {
                    SOD.Common.FileSystemHelper.RemoveFile(update.FullPath);
                }
                catch { }
            }
        }

        /// <summary>
        /// This function processes any check for updates for the Updater.
        /// If implemented for a concrete method then the class will do everything it needs to check the update availability.
        /// </summary>
        public virtual void CheckForUpdates(bool ousChk, bool ousDRChk)
        {
            Logger.WriteLine("*** UpdateService: CheckForUpdates - Virtual Enter");
            try
            {
                State = UpdateState.ChkForUpdates;
                // The check runs synchronously on background threads and asynchronously otherwise
                // (see WebCtrl.GetAsString). Any exception thrown here is reported as a lost
                // internet connection, whatever its real cause.
                WebCtrl.GetAsString(VerInfoUri, true);
            }
            catch (Exception)
            {
                Logger.WriteLine("CheckForUpdates: Url for xml= " + VerInfoUri.AbsoluteUri);
                // Throw specific error regarding internet connection
                throw new InternetNotAvailableException("Search software update has stopped because this computer is not connected to Internet.");
            }
        }

        /// <summary>
        /// virtual implementation response for calling the delta downloader or
        /// the dealer apply update downloader
        /// </summary>
        /// <param name="path" type="string">
        ///     filename to be downloaded
        /// </param>
        public virtual void GetUpdate(string path)
        {
            // Only one caller may run a download setup at a time; a second caller returns at once
            // with no event raised, rather than blocking. The lock object is a private readonly
            // string instance, and Monitor.Exit in the finally block pairs with this single
            // successful TryEnter.
            if (!Monitor.TryEnter(_lockMe))
            {
                return;
            }

            try
            {
                State = UpdateState.GetUpdate;

                string filename = Path.GetFileName(path);
                if (filename != string.Empty)
                {
                    Update.Filename = filename;
                }

                string dir;
                // Path.GetDirectoryName throws ArgumentException on invalid path characters and
                // returns null or an empty string for a bare file name or a root. In each of those
                // cases the update data directory is used instead.
                try { dir = Path.GetDirectoryName(path); }
                catch (ArgumentException) { dir = GetUpdateDataDirPath(); }

                // GetUpdateDataDirPath itself returns an empty string when the common application
                // data folder is missing. That value then reaches Directory.Exists and
                // CreateDirectory below, where a failure is caught by the outer handler and
                // reported as a failed download.
                if (string.IsNullOrWhiteSpace(dir)) { dir = GetUpdateDataDirPath(); }

                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                Update.FullPath = Path.Combine(dir, Update.Filename);

                if (!Update.Uri.AbsoluteUri.Contains(Update.Filename))
                {
                    string uriString = Update.Uri.AbsoluteUri + "/" + Update.Filename;
                    Update.Uri = new Uri(uriString);
                }

                // A file already on disk whose length equals Update.Size counts as a finished
                // download, so completion fires without touching the network. Any other length is
                // treated as partial and deleted so the new download starts from an empty file.
                if (File.Exists(Update.FullPath))
                {
                    FileInfo fi = new FileInfo(Update.FullPath);
                    if (fi.Length == Update.Size)
                    {
                        WebCtrl_dlFileComplete(this, new EventArgs());
                        return;
                    }
                    else
                    {
                        try
                        {
                            // Clearing the attributes first lets Delete succeed on a file marked
                            // read-only.
                            fi.Attributes = FileAttributes.Normal;
                            fi.Delete();
                        }
                        catch
                        {
                            WebCtrl_dlFailed(this, new EventArgs(), new Exception("Can't remove the partial download file."));
                            return;
                        }
                    }
                }

                WebCtrl.GetFile(Update.Uri.AbsoluteUri, Update.FullPath);

            }
            catch (Exception exp)
            {
                Logger.WriteLine(string.Format("Updater.GetUpdate(): Exception occured while updating {0}",
                    exp.Message));
                // The exception detail is only logged; subscribers receive a generic failure
                // through the derived class's WebCtrl_dlFailed.
                WebCtrl_dlFailed(this, new EventArgs(), new Exception("An error occured while attempting the update."));
            }
            finally
            {
                Monitor.Exit(_lockMe);
            }
        }

        protected virtual IUpdate Update
        {
            get { return _update; }
            set { _update = value; }
        }

        protected virtual IUpdateEx UpdateEx
        {
            get { return _updateEx; }
            set { _updateEx = value; }
        }

        protected virtual IUpdateEx DevUpdate
        {
            get { return _devUpdate; }
            set { _devUpdate = value; }
        }

        public abstract void ApplyUpdate(IUpdate update);
        public virtual void ActivateDevice()
        {
            //return default implementation
        }

        #endregion

        #region events

        protected virtual event EventHandler<ApplyStatusChangedEventArgs> m_applyStatusChanged;
        protected virtual event EventHandler                              m_updateCheckBegin;
        protected virtual event EventHandler<UpdateProgressChangedEventArgs> m_updateCheckProgressChanged;
        protected virtual event EventHandler<CheckUpdatesCompleteEventArgs> m_updateCheckComplete;
        protected virtual event EventHandler                              m_updateGetBegin;
        protected virtual event EventHandler<UpdateProgressChangedEventArgs> m_updateGetProgressChanged;
        protected virtual event EventHandler<GetUpdateCompleteEventArgs>  m_updateGetComplete;
        protected virtual event EventHandler                              m_updateGetCancelled;
        protected virtual event EventHandler<ApplyUpdateBeginEventArgs>   m_updateApplyBegin;
        protected virtual event EventHandler m_updateApplyProgressChanged;
        protected virtual event EventHandler<ApplyUpdateCompleteEventArgs>m_updateApplyComplete;
        protected virtual event EventHandler<UpdateFailedEventArgs>       m_updateFailed;

        #region Event Handlers - [Protect = Virtual]

        /// <summary>
        /// WebCtrl raises progress for both string and file downloads. The current State decides
        /// which public progress event receives it, and in any other state the progress is dropped.
        /// </summary>
        protected virtual void WebCtrl_dlPercentChanged(object sender, EventArgs e, long totalBytes, long bytesRecieved, int percentComplete)
        {

            if (State == UpdateState.GetUpdate && m_updateGetProgressChanged != null)
            {
                UpdateProgressChangedEventArgs args = new UpdateProgressChangedEventArgs(totalBytes, bytesRecieved, percentComplete);
                m_updateGetProgressChanged(this, args);
            }

            if (State == UpdateState.ChkForUpdates && m_updateCheckProgressChanged != null)
            {
                UpdateProgressChangedEventArgs args = new UpdateProgressChangedEventArgs(totalBytes, bytesRecieved, percentComplete);
                m_updateCheckProgressChanged(this, args);
            }
        }
        protected virtual void WebCtrl_dlBegin(object sender, EventArgs e)
        {
            Logger.WriteLine("WebCtrl - BeginStart");
            // The same WebCtrl start event is routed by State. A download begun while in any other
            // state raises no public event.
            switch (State)
            {
                case (UpdateState.ChkForUpdates):
                    if (m_updateCheckBegin != null)
                    {
                        m_updateCheckBegin(this, e);
                    }
                    break;
                case (UpdateState.GetUpdate):
                    if (m_updateGetBegin != null)
                    {
                        m_updateGetBegin(this, e);
                    }
                    break;
                default:
                    break;
            }
            Logger.WriteLine("WebCtrl - BeginExit");
        }
        protected virtual void WebCtrl_dlCancelled(object sender, EventArgs e)
        {
            // The previous state is captured before it is overwritten, because UpdateGetCancelled
            // is raised only when a file download, and not a check, was cancelled.
            UpdateState oldState = State;
            State = UpdateState.Canceled;
            if (oldState == UpdateState.GetUpdate && m_updateGetCancelled != null)
            {
                m_updateGetCancelled(this, e);
            }

        }

        #endregion
        #region Properties

        protected WebCtrl WebCtrl
        {
            get { return _webCtrl; }
        }

        public abstract string Type { get; }
        public abstract TALTANOR.DeviceManagement.Interface.IDevice UpdateDevice { get; }
        public abstract Predicate<IUpdate> ValidUpdatePredicate { get; }
        
        public delegate void UpdaterStateChanged(object sender, UpdaterStateChangedEventArgs e);
        public event UpdaterStateChanged updaterStateChanged;

        public virtual bool RestartOnApply { get { return false; } }

        public virtual bool IsDownloading
        {
            get { return _webCtrl.IsBusy; }
        }

        public UpdateState State
        {
            get { return _state; }
            protected set
            {
                // The event args are built before _state is assigned so they carry both the old
                // and the new value. Handlers run synchronously on the thread that set the state.
                UpdaterStateChangedEventArgs e = new UpdaterStateChangedEventArgs(this, _state, value);
                _state = value;
                
                if (updaterStateChanged != null)
                    updaterStateChanged(this, e);
            }

        }

        public string ActivationMethod
        {
            get { return _activationMethod; }
        }

        public bool IsAdminUser
        {
            // A standard (TokenElevationTypeDefault) token counts as not admin. Both the elevated
            // and the limited split tokens count as admin here.
            get { return !(UACController.GetElevationType() == TOKEN_ELEVATION_TYPE.TokenElevationTypeDefault); }
        }

        #endregion

        #region Events - Public

        /// <summary>
        /// The public events forward to the protected virtual backing events, so a derived class
        /// can override either side.
        /// </summary>
        public event EventHandler<ApplyStatusChangedEventArgs> ApplyStatusChanged  { add { m_applyStatusChanged += value; }
                                                                                     remove { m_applyStatusChanged -= value; } }
        public event EventHandler UpdateCheckBegin                                 { add { m_updateCheckBegin += value; }
                                                                                     remove { m_updateCheckBegin -= value; } }
        public event EventHandler<UpdateProgressChangedEventArgs> UpdateCheckProgressChanged { add { m_updateCheckProgressChanged += value; }
                                                                                     remove { m_updateCheckProgressChanged -= value; } }
        public virtual event EventHandler<CheckUpdatesCompleteEventArgs> UpdateCheckComplete         { add { m_updateCheckComplete += value; }
                                                                                     remove { m_updateCheckComplete -= value; } }
        public event EventHandler UpdateGetBegin                                   { add { m_updateGetBegin += value; }
                                                                                     remove { m_updateGetBegin -= value; } }

        
        public event EventHandler<UpdateProgressChangedEventArgs> UpdateGetProgressChanged     { add { m_updateGetProgressChanged += value; }
                                                                                     remove { m_updateGetProgressChanged -= value; } }
        public virtual event EventHandler<GetUpdateCompleteEventArgs> UpdateGetComplete          { add { m_updateGetComplete += value; }
                                                                                     remove { m_updateGetComplete -= value; } }
        public event EventHandler UpdateGetCancelled                               { add { m_updateGetCancelled += value; }
                                                                                     remove { m_updateGetCancelled -= value; } }

        /// <summary>
        /// The public add and remove throw here; a derived class has to override this event before
        /// anyone subscribes.
        /// </summary>
        public virtual event EventHandler<ApplyUpdateBeginEventArgs> UpdateApplyBegin          { add { throw new NotImplementedException("Use the override function please."); }
                                                                                     remove { throw new NotImplementedException("Use the override function please."); } } 
        public event EventHandler UpdateApplyProgressChanged                       { add { m_updateApplyProgressChanged += value; }
                                                                                     remove { m_updateApplyProgressChanged -= value; } }
        /// <summary>
        /// As with UpdateApplyBegin, subscribing throws unless a derived class overrides this
        /// event.
        /// </summary>
        public virtual event EventHandler<ApplyUpdateCompleteEventArgs> UpdateApplyComplete { add { throw new NotImplementedException("Use the override function please."); }
                                                                                     remove { throw new NotImplementedException("Use the override function please."); } }

        public virtual event EventHandler<UpdateFailedEventArgs> UpdateFailed { add { m_updateFailed += value; }
                                                                                     remove { m_updateFailed -= value; } }
        #endregion // Events - Public


        #endregion

        /// <summary>
        /// Gets the configured directory
        /// </summary>
        /// <returns></returns>
        internal static string GetUpdaterDirPath()
        {
            // An empty UpdateFolder setting yields an empty string, not the startup path.
            var currentDirectory = Application.StartupPath;
            var updateSubPath = Settings.Default.UpdateFolder;
            if (string.IsNullOrEmpty(updateSubPath))
            {
                return string.Empty;
            }
            return Path.Combine(currentDirectory, updateSubPath);
        }

        /// <summary>
        /// Gets the configured directory
        /// </summary>
        /// <returns></returns>
        internal static string GetUpdateDataDirPath()
        {
            var commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            commonAppData = Path.Combine(commonAppData, Settings.Default.CommAppDataFolder);

            // Returns an empty string, with nothing created, when the base company folder under
            // common application data is absent. Only the UpdateFolder subfolders are created on
            // demand.
            if (!Directory.Exists(commonAppData))
            {
                return string.Empty;
            }

            // UpdateFolder may hold several levels separated by backslashes, and each level is
            // trimmed and created in order. For example, "A\ B" gives ...\A\B.
            string[] paths = Settings.Default.UpdateFolder.Split('\\');
            for (int i = 0; i < paths.Length; i++)
            {
                commonAppData = Path.Combine(commonAppData, paths[i].Trim());
                if (!Directory.Exists(commonAppData))
                {
                    Directory.CreateDirectory(commonAppData);
                }
            }

            return commonAppData;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only the WebCtrl handlers are detached; the string-complete handler stays attached after
        /// this call.
        /// </summary>
        public void Dispose()
        {
            if (_webCtrl != null)
            {
                _webCtrl.dlPercentChanged   -= new WebCtrl.DownloadProgressChanged(WebCtrl_dlPercentChanged);
                _webCtrl.dlStarted          -= new WebCtrl.Downloading(WebCtrl_dlBegin);
                _webCtrl.dlFileComplete     -= new WebCtrl.DownloadFileComplete(WebCtrl_dlFileComplete);
                _webCtrl.dlCancelled        -= new WebCtrl.DownloadCancel(WebCtrl_dlCancelled);
                _webCtrl.dlFailed           -= new WebCtrl.DownloadFailed(WebCtrl_dlFailed);
            }
        }

        #endregion
    }

    

    /// <summary>
    /// Object to contain the updated xml element Upgrade from the server
    /// </summary>
    public class UpgradeInfoEx : IUpdateEx
    {                                            
        #region Private Functions - Conversion of WS Upgrade Data -> GetUpgradeData

        /// <summary>
        /// Converts WS data into an IUpdate object for subscription responses
        /// </summary>
        /// <returns></returns>
        private IUpdate ConvertWSUpgradeData()
        {
            // Any failure while parsing the server data, such as a bad URL, a DID, or a missing
            // UpgradeInfo, returns null instead of throwing. Because FullUpdate caches only
            // non-null results, a failed conversion is retried on each get.
            try
            {
                IUpdate retData = new Update();
                retData.DID = UpgradeInfo.VersionInfo;
                retData.Type = LicenseHelpers.GetPlatform(retData.DID);

                retData.Uri = new Uri(UpgradeInfo.DownloadURL);

                Version ver = LicenseHelpers.GetExtractedDIDVersion(retData.DID);

                // A null extracted version falls back to the plain DID version. Only the major,
                // minor and build parts are kept, and revision is forced to 0.
                if (ver == null)
                {
                    ver = LicenseHelpers.GetDIDVersion(retData.DID); //shouldn't happen
                }

                retData.Version = new Version(ver.Major, ver.Minor, ver.Build, 0);
                retData.Description = UpgradeInfo.Description;
                retData.CountryCode = LicenseHelpers.GetMarket(UpgradeInfo.VersionInfo);
                retData.Filename = UpgradeInfo.FileName;
                retData.Size = UpgradeInfo.FileSize;
                // BundleToken is copied at conversion time; setting the token after FullUpdate has
                // been read does not change the cached update.
                retData.PayloadType = OUSUpgrade ? PayloadType.OUS : PayloadType.CoreApplication;
                retData.BundleToken = BundleToken; 

                return retData;
            }
            catch { }

            return default;
        }

        #endregion

        
        #region Public Properties - Server Response

        /// <summary>
        /// Gets or sets the bundling service URL
        /// </summary>
        public string SRUrl { get; set; } = string.Empty;
        /// <summary>
        /// Gets or sets the string denoting only the device version to request updates for
        /// </summary>
        public string DidStartWith { get; set; } = string.Empty;
        /// <summary>
        /// Server Message - This value is typically for the Updater to display a "Message Box"
        ///     for feedback from the TALTANOR. In particular, the message would be shown at the start
        ///     of the Update process. </summary>
        public string ServerMessage { get; set; } = string.Empty;
        /// <summary>
        /// Subscription Status (Active, Renewed, Inactive Suspended or Inactive Terminated)
        ///     Note that the only push for a warning is when detected as "Suspended" and that the
        ///     update is not required (does have a filename).
        ///  Expecting one of:
        ///     "Active", "Renewed", "Inactive Suspended" or "Inactive Terminated"
        /// </summary>
        public string SubscriptionStatus { get; set; } = string.Empty;

        #endregion // Public Properties - Server Response

        public UpgradeInfoEx()
        {
            // CustomerInfo starts as an empty object so UserInfo is never null unless a caller
            // sets it.
            this.CustomerInfo = new CustomerData();
            this.OUSUpgrade = false;
            this.OUSUpgradeError = false;
            this.OnlyDisplayUserMessage = false;
        }

        public bool OUSUpgrade { get; set; }
        public bool OUSUpgradeError { get; set; }

        public bool OnlyDisplayUserMessage { get; set; }
        /// <summary>
        /// Optional Device Drive to use when considering an Update (FullUpdate)
        /// </summary>
        public string DeviceDrive { get; set; }
        
        #region Server blockers

        public bool RequireFullUpgrade { get; set; }

        public bool RequireServiceUpgrade { get; set; }

        //Can't perform update if internal device is different from external
        //           testing especially for Software Diagnostic updates.
        public bool SerialInternalMatchExternal { get; set; }

        #endregion

        /// <summary>
        /// Gets or sets the details for the core application update
        /// </summary>
        public UpgradeData UpgradeInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the customer/user login information
        /// </summary>
        public CustomerData CustomerInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the details for the core application update
        /// </summary>
        public IUpdate FullUpdate
        {
            get
            {
                // The update is built lazily from UpgradeInfo on first read, so UpgradeInfo and
                // BundleToken have to be set before FullUpdate is read.
                if (_fullUpdate == null)
                {
                    //convert WSUpgrade Data to this FullUpdate...
                    _fullUpdate = ConvertWSUpgradeData();
                }

                return _fullUpdate;
            }
            set { _fullUpdate = value; }
        }
        private IUpdate _fullUpdate = null;

        /// <summary>
        /// Gets or sets the details for the service update
        /// </summary>
        public IUpdate ServiceUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the user information
        /// </summary>
        public IUserInfo UserInfo
        {
            // Returns the CustomerInfo instance itself, so it is null if CustomerInfo has been set
            // to null.
            get { return this.CustomerInfo; }
        }

        /// <summary>
        /// Gets or sets any errors that occurred in processing the upgrade response
        /// </summary>
        public Exception Error
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the license requires registration or not
        /// </summary>
        public bool RequireRegistration
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the application requires a license update
        /// </summary>
        public bool RequireLicenseUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets license for the application if applicable
        /// </summary>
        public byte[] License
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets licensefilename if applicable
        /// </summary>
        public string LicenseFileName
        {
            get;
            set;
        }

        private byte[] _bundleToken = null;
        /// <summary>
        /// Gets or sets the Bundle Token
        /// </summary>
        public byte[] BundleToken 
        { 
            get
            {
                return _bundleToken;
            }
            set
            {
                // Null clears the token; any non-null value must be exactly 64 bytes long or the
                // setter throws and keeps the old value.
                if (value != null && value.Length != 64)
                {
                    throw new ArgumentOutOfRangeException("Bundle Token must be 64 byte value");
                }
                _bundleToken = value;
            }
        }

        /// <summary>
        /// Gets or sets to continue with upgrade
        /// </summary>
        public bool Continue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets to stop upgrade
        /// </summary>
        public bool Stop
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets should a message be displayed in UI from server
        /// </summary>
        public bool ShowMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the device has enough free space for the update
        /// </summary>
        public bool DeviceHasEnoughFreeSpace { get; set; }

        /// <summary>
        /// Gets or sets the free device space threshold in binary GB (this needs to be included in error message sent back to client)
        /// </summary>
        public string DeviceFreeSpaceThresholdGB { get; set; }

        /// <summary>
        /// Gets or sets whether the notification is a nag or not
        /// </summary>
        public bool? IsNag { get; set; }
    }

}
