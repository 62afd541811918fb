/*
 * Checks a web service for a newer application build, picks the best matching update from a
 * downloaded configuration, and launches its installer. CheckForUpdates pings the service. When an
 * update exists and is allowed, it starts an asynchronous string download from the returned URL.
 * WebCtrl_dlStringComplete then parses that text and filters the updates with ValidUpdate. It
 * keeps the greatest one after sorting and raises the check-complete event. The file-download
 * handlers and ApplyUpdate carry the chosen Update forward, and the inherited State property
 * records progress between these asynchronous steps.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;

using TALTANOR.Update;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.Common;
using TALTANOR.Update.Interface;
using TALTANOR.Update.Properties;
using TALTANOR.Update.Interface.UpdateEventArgs;
using TALTANOR.Update.TALTANORProxyWebService;
using System.Xml;
using System.IO;

namespace TALTANOR.Update
{
    public class AppUpdater : Updater
    {
        /// <summary>
        /// One Process instance is reused for every installer launch; only its StartInfo is
        /// replaced each time.
        /// </summary>
        private Process _process;

        /// <summary>
        /// Built once with the subscription URL, the mechanism type's name and the market, and
        /// shared by HasAppUpdate and CheckForUpdates.
        /// </summary>
        private ShopStreamServiceContractWrapper _taltanorServiceContractWrapper;

        /// <summary>
        /// Setting this later through UpdateMechanismType does not change the string already handed
        /// to the wrapper in the constructor.
        /// </summary>
        private UpdateMechanismTypes m_UpdateMechanismType;

        public AppUpdater(string verUriString, UpdateMechanismTypes updateType) : base(verUriString)
        {
            _process = new Process();

            m_UpdateMechanismType = updateType;

            _taltanorServiceContractWrapper = new ShopStreamServiceContractWrapper(WebServiceRedirect.TALTANORSubscriptionUrl, updateType.ToString(), CommonResources.Market);
        }

        protected override event EventHandler<ApplyUpdateBeginEventArgs> m_updateApplyBegin;

        protected override event EventHandler<ApplyUpdateCompleteEventArgs> m_updateApplyComplete;

        /// <summary>
        /// The public events only forward handlers to the protected events that this class raises.
        /// </summary>
        public override event EventHandler<ApplyUpdateBeginEventArgs> UpdateApplyBegin
        {
            add
            {
                m_updateApplyBegin += value;
            }
            remove
            {
                m_updateApplyBegin -= value;
            }
        }

        public override event EventHandler<ApplyUpdateCompleteEventArgs> UpdateApplyComplete
        {
            add
            {
                m_updateApplyComplete += value;
            }
            remove
            {
                m_updateApplyComplete -= value;
            }
        }


        public override void ApplyUpdate(IUpdate update)
        {
            State = UpdateState.Applying;
            ApplyUpdateBeginEventArgs arg = new ApplyUpdateBeginEventArgs();

            // The app closes only when the installer started; otherwise the apply is reported
            // as failed.
            arg.CloseApp = LaunchUpdateInstaller(update.FullPath);

            // Begin handlers receive the same args object, and CloseApp is read again afterwards,
            // so a handler that clears it causes the complete event to be raised.
            if (m_updateApplyBegin != null) m_updateApplyBegin(this, arg);

            if (!arg.CloseApp && m_updateApplyComplete != null) m_updateApplyComplete(this, new ApplyUpdateCompleteEventArgs());
        }

        /// <summary>
        /// Returns true only when starting the process threw no exception. An empty or whitespace
        /// path logs an error and returns false without trying.
        /// </summary>
        private bool LaunchUpdateInstaller(string installerPath)
        {
            bool started = false;
            Logger.WriteLine("AppUpdater: Enter LaunchUpdateInstaller.");

            // Auto-start is stopped before the path is even checked, so it happens whether or not
            // the installer launches.
            CommonUtilities.stopTALTANORAutoStart();
            
            try
            {
                if (!string.IsNullOrWhiteSpace(installerPath))
                {
                    Logger.WriteLine("Shell: Start New Installer Proc.");
                    _process.StartInfo = new System.Diagnostics.ProcessStartInfo(installerPath);
                    _process.Start();
                    started = true;
                }
                else
                {
                    Logger.WriteLine("Shell: Error No Installer Path.");
                }
            }
            catch (Exception e)
            {
                // Launch errors are logged and swallowed; the caller only sees false.
                Logger.WriteLine("Shell: Proc Start Error:" + e.Message);
            }
            Logger.WriteLine("AppUpdater: Exit LaunchUpdateInstaller.");
            return started;
        }

        public override string Type
        {
            get
            {
                // Used as the key passed to GetServiceUpdatesByType when reading the downloaded
                // configuration.
                return "ShopStream Connect";
            }
        }

        public override IDevice UpdateDevice
        {
            get
            {
                return null;
            }
        }

        public override bool RestartOnApply
        {
            get
            {
                return true;
            }
        }

        public override Predicate<IUpdate> ValidUpdatePredicate
        {
            get
            {
                return ValidUpdate;
            }
        }

        /// <summary>
        /// Checks run in order, and the first failure rejects the update. First the market must
        /// appear in the pipe-separated CountryCode, then the OS bitness must match, then either
        /// the target list or the version comparison decides.
        /// </summary>
        private bool ValidUpdate(IUpdate update)
        {
            Assembly copierAssembly = Assembly.GetEntryAssembly();
            AssemblyName copierAssemblyName = AssemblyName.GetAssemblyName(copierAssembly.Location);
            Version copierVersion = copierAssembly.GetName().Version;

            string[] countryCodes = update.CountryCode.Split(new char[] { '|' });
            string currentMarket = CommonResources.Market;
            bool validCountryCode = false;

            for (int i = 0; i < countryCodes.Length; i++)
            {
                // Each code is trimmed before an exact comparison, so "US | CA" with market "CA"
                // matches on the second entry.
                if (currentMarket == countryCodes[i].Trim())
                {
                    validCountryCode = true;
                    break;
                }
            }

            if (!validCountryCode)
            {
                return false;
            }

            if (OSInfo.Bits != update.OsType)
            {
                return false;
            }

            if (update.Targets != null)
            {
                return (update.Targets.Contains(string.Format("{0}.{1}.{2}", copierVersion.Major, copierVersion.Minor, copierVersion.Build)));
            }

            // Strictly greater: an update with the same version as the running build is rejected.
            if (update.Version > copierVersion)
            {
                return true;
            }

            return false;
        }
        protected override event EventHandler<GetUpdateCompleteEventArgs> m_updateGetComplete;

        protected override event EventHandler<CheckUpdatesCompleteEventArgs> m_updateCheckComplete;

        public UpdateMechanismTypes UpdateMechanismType { set => m_UpdateMechanismType = value; }

        protected override event EventHandler<UpdateFailedEventArgs> m_updateFailed;

        /// <summary>
        /// Returns true when the service reports an application update that is allowed.
        /// </summary>
        /// <returns></returns>
        public bool HasAppUpdate()
        {
            try
            {
                // Any exception, a null response, or a response missing either flag all give
                // false.
                AppUpdateResponse result = _taltanorServiceContractWrapper.AppPing();

                if (result != null)
                {
                    if ((result.AllowUpdate) && (result.UpdateExists))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                // Some ugly problem. Ignore all.
            }

            return false;
        }

        public override void CheckForUpdates(bool ousChk, bool ousDRChk)
        {
            Logger.WriteLine("AppUpdater: Check For Updates - Enter");

            try
            {
                Logger.WriteLine("AppUpdater: Check For Updates - Build AppUpdateResponse");
                AppUpdateResponse result = new AppUpdateResponse();

                try
                {
                    Logger.WriteLine("AppUpdater: Check For Updates - AppPing");
                    result = _taltanorServiceContractWrapper.AppPing();
                }
                catch (Exception e)
                {
                    Logger.WriteLine("AppUpdater: Check For Updates - AppPing Threw Exception [" + e.ToString() + "]");

                    // The args capture State before it is set to Failed, so handlers receive the
                    // state the check was in.
                    UpdateFailedEventArgs arg =
                        new UpdateFailedEventArgs(
                          new InvalidOperationException(Update_Resources.Text_WS_Server_Error),
                          State,
                          "",
                          PayloadType.Software);

                    State = UpdateState.Failed;

                    if (m_updateFailed != null)
                        m_updateFailed(this, arg);

                    return;
                }

                // A null response is reported the same way as a thrown ping.
                if (result == null)
                {
                    Logger.WriteLine("AppUpdater: Check For Updates - AppPing returned Null");

                    UpdateFailedEventArgs arg =
                        new UpdateFailedEventArgs(
                          new InvalidOperationException(Update_Resources.Text_WS_Server_Error),
                          State,
                          "",
                          PayloadType.Software);

                    State = UpdateState.Failed;

                    if (m_updateFailed != null)
                        m_updateFailed(this, arg);

                    return;
                }

                // Both flags are required. An update that exists but is not allowed follows the
                // no-update path.
                if ((result.AllowUpdate) && (result.UpdateExists))
                {
                    Logger.WriteLine("AppUpdater: Check For Updates - AppPing Passed and Update Exists");


                    string url = result.Url;

                    State = UpdateState.CheckUpdate;

                    // Removing before adding keeps exactly one subscription if a check is started
                    // again before the previous download finishes.
                    WebCtrl.dlStringComplete -= WebCtrl_dlStringComplete;
                    WebCtrl.dlStringComplete += new WebCtrl.DownloadStringComplete(WebCtrl_dlStringComplete);
                    // The call returns at once, and State stays CheckUpdate until
                    // WebCtrl_dlStringComplete runs.
                    WebCtrl.GetAsString(url, true);
                }
                else
                {
                    Logger.WriteLine("AppUpdater: Check For Updates - AppPing Passed and No Update Found or Not Allowed");

                    Update u = null;
                    // Handlers run before State becomes Available, so during the event they still
                    // see the earlier state.
                    CheckUpdatesCompleteEventArgs arg = new CheckUpdatesCompleteEventArgs(false, u);
                    if (m_updateCheckComplete != null)
                    {
                        m_updateCheckComplete(this, arg);
                    }
                    State = UpdateState.Available;
                }
            }
            catch (Exception exception)
            {
                Logger.WriteLine("AppUpdater: Check For Updates - Threw Exception [" + exception.ToString() + "]");
                // Any other exception, including one thrown by an event handler above, is replaced
                // by this one; the original is only logged.
                throw new InternetNotAvailableException("Search software update has stopped with error.");
            }
        }

        protected override void WebCtrl_dlStringComplete(object sender, WebCtrlDLStringCompleteEventArgs e, string result)
        {
            // Unsubscribes first so one download triggers this handler at most once.
            WebCtrl.dlStringComplete -= WebCtrl_dlStringComplete;

            // An empty result ends the check silently: no event is raised and State remains
            // CheckUpdate.
            if (string.IsNullOrEmpty(result))
            {
                return;
            }

            TALTANORConfiguration config = null;
            List<IUpdate> updates = null;

            try
            {
                // The downloaded text is re-encoded as UTF-8 bytes so the configuration loader can
                // read it as a stream. The license URL is kept on the base class for later use.
                config = TALTANORConfiguration.LoadFromFile(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(result)));
                updates = config.GetServiceUpdatesByType(Type);
                _licenseProxyURL = config.LicenseURL;
            }
            catch (XmlException exception)
            {
                // Only XmlException and InvalidOperationException are turned into failure events;
                // other exception types propagate to the caller of the handler.
                if (m_updateFailed != null)
                    m_updateFailed(this, new UpdateFailedEventArgs(exception, State, "", PayloadType.Software));

                State = UpdateState.Failed;

                Logger.WriteLine("failed to parse downloaded configuration file. " + exception.Message);
                return;
            }
            catch (InvalidOperationException exception)
            {
                if (m_updateFailed != null)
                    m_updateFailed(this, new UpdateFailedEventArgs(exception, State, "", PayloadType.Software));

                Logger.WriteLine("failed to parse downloaded configuration file. " + exception.Message);
                State = UpdateState.Failed;
                return;
            }

            // After filtering, the list is sorted with the update type's own comparison, and the
            // last element is chosen as the greatest. With three valid updates, index 2 is taken.
            updates = updates.FindAll(ValidUpdatePredicate);
            updates.Sort();

            if (updates.Count > 0)
            {
                Update = updates[updates.Count - 1];
                // The chosen update is tagged as software so later steps and events report the
                // right payload.
                Update.PayloadType = PayloadType.Software;
            }
            else
            {
                Update = null;
            }

            // The first argument is false exactly when no update passed the filter.
            CheckUpdatesCompleteEventArgs eventArg =
              new CheckUpdatesCompleteEventArgs(Update != null, Update);

            if (m_updateCheckComplete != null)
            {
                m_updateCheckComplete(this, eventArg);
            }

            State = UpdateState.Available;
        }

        protected override void WebCtrl_dlFileComplete(object sender, EventArgs e)
        {
            // A downloaded file that fails validation is deleted and reported as a failed
            // download, whatever the current State.
            if (Update.Validate())
            {
                // The get-complete event fires only when the download was started in the GetUpdate
                // state. State becomes Available either way.
                if ((State == UpdateState.GetUpdate) && (m_updateGetComplete != null))
                {
                    GetUpdateCompleteEventArgs eventArg = new GetUpdateCompleteEventArgs(Update);
                    if (m_updateGetComplete != null)
                        m_updateGetComplete(this, eventArg);
                }

                State = UpdateState.Available;
                return;
            }

            DeletePartialDownload(Update);
            Logger.WriteLine(Update.Description + " did not complete successfully.");
            UpdateFailedEventArgs arg =
              new UpdateFailedEventArgs(new Exception(Update_Resources.Text_Download_Failed), State, "", PayloadType.Software);

            if (m_updateFailed != null)
                m_updateFailed(this, arg);

            State = UpdateState.Failed;
        }

        protected override void WebCtrl_dlFailed(object sender, EventArgs e, Exception error)
        {
            // The args capture State before it changes, but handlers reading State during the
            // event already see Failed, unlike the other failure paths that raise first.
            UpdateFailedEventArgs arg =
                    new UpdateFailedEventArgs(error, State, "", PayloadType.Software);
            Logger.WriteLine(error.Message);
            State = UpdateState.Failed;

            if (m_updateFailed != null)
                m_updateFailed(this, arg);
        }
    }
}
