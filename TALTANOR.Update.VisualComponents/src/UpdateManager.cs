/*
 * Runs an update wizard over an IUpdater. It checks for, downloads and applies updates, and when
 * the extended server result asks for it, it also runs a device activation flow and a licence
 * agreement flow. Updater events drive the changes: each Set... method picks one page of
 * tabPagesContainer and decides which footer buttons are visible, enabled and in front, and most
 * also record the page in _displayState. btnNext_Click, btnBack_Click and btnContinue_Click switch
 * on that value. Shared state is _update, the payload to download or apply, and _updateEx, the
 * extended server result; both are replaced as check, get and apply events arrive. Several
 * handlers re-post themselves through BeginInvoke before they touch controls. Handlers added in
 * the constructor are removed in OnClosing only when the close goes ahead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using Resources = TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources;
using TALTANOR.Update.Interface;
using TALTANOR.Update.Interface.UpdateEventArgs;
using DevExpress.Utils;
using TALTANOR.Common;
using DevExpress.XtraRichEdit.Services;


namespace TALTANOR.Update.VisualComponents
{
    public partial class UpdateManager : System.Windows.Forms.Form
    {
        #region INTERFACE


        /// <summary>
        /// The page identifiers held in _displayState. The navigation buttons switch on the current
        /// value to choose the next page. State_Unknown is the value until the first Set... method
        /// assigns one.
        /// </summary>
        public enum ShowState
        {
            State_SubscriptionBundle,  // used to prompt to upgrade ous to full content with or w/o license change.
            State_SubscriptionError,
            State_NeedsActivation,
            State_EnterUserData,
            State_EnterShopData,
            State_DisplayStatement,
            State_ReadyToActivate,
            State_ActivateDone,
            State_Applying,
            State_Checking,
            State_Failed,
            State_Finished_Failed,
            State_Finished_Success,
            State_Found,
            State_Getting,
            State_Got,
            State_NotFound,
            State_Start,
            State_Applying_Activation,
            State_Continue,
            State_Stop,
            State_EulaAgree,
            State_EulaDecline,
            State_Unknown
        }

        /// <summary>
        /// Raised by BackgroundCheckComplete with arguments that wrap the updater, after a check
        /// started by BackgroundCheckForUpdates ends.
        /// </summary>
        public delegate void BackgroundUpdateComplete(object sender, BackgroundUpdateCompleteEventArgs e);
        /// <summary>
        /// Raised from OnClosing only when the close is not cancelled.
        /// </summary>
        public delegate void UpdateManagerClosed(object sender, EventArgs e);


        /// <summary>
        /// InitializeComponent must run before UpdateUIText, because UpdateUIText writes into the
        /// designer's controls. _updater must be assigned before the subscriptions below. Each
        /// event added here has a matching removal in OnClosing; a handler added in one place must
        /// be added in the other too.
        /// </summary>
        public UpdateManager(IUpdater updater)
        {
            Logger.WriteLine("UpdateManager: Constructor - Begin");

            this.InitializeComponent();

            this._updater = updater;

            // Replaces the designer's placeholder captions with localized strings and hides the
            // Back, Agree, Decline and Exit buttons until a page needs them.
            this.UpdateUIText();

            // Some of these events are marshalled to the UI thread by their handlers and some are
            // not, so check a handler before you let it touch controls from another thread.
            this._updater.UpdateCheckBegin += new EventHandler(_updater_UpdateCheckBegin);
            this._updater.UpdateCheckProgressChanged += new EventHandler<UpdateProgressChangedEventArgs>(_updater_UpdateCheckProgressChanged);
            this._updater.UpdateCheckComplete += new EventHandler<CheckUpdatesCompleteEventArgs>(_updater_UpdateCheckComplete);
            this._updater.UpdateGetBegin += new EventHandler(_updater_UpdateGetBegin);
            this._updater.UpdateGetProgressChanged += new EventHandler<UpdateProgressChangedEventArgs>(_updater_UpdateGetProgressChanged);
            this._updater.UpdateGetComplete += new EventHandler<GetUpdateCompleteEventArgs>(_updater_UpdateGetComplete);
            this._updater.UpdateApplyBegin += new EventHandler<ApplyUpdateBeginEventArgs>(_updater_UpdateApplyBegin);
            this._updater.UpdateApplyComplete += new EventHandler<ApplyUpdateCompleteEventArgs>(_updater_UpdateApplyComplete);
            this._updater.UpdateFailed += new EventHandler<UpdateFailedEventArgs>(_updater_UpdateFailed);

            Logger.WriteLine("UpdateManager: Constructor - Complete");
        }

        #endregion


        #region FIELDS

        /// <summary>
        /// Bytes per megabyte (1024 × 1024), used as a float divisor. For example, a Size of
        /// 5242880 divided by MB gives 5.0, which is shown as "5.00".
        /// </summary>
        private const float MB = 1048576f;
        /// <summary>
        /// Appended after the formatted size. Because of its leading space, the text reads like
        /// "5.00  MB" when it follows a format string that already ends in a space.
        /// </summary>
        private const string DISPLAY_MB = " MB";

        /// <summary>
        /// Payload handed to GetUpdate, ApplyUpdate and DeletePartialDownload. It is replaced by
        /// the check result, by the downloaded update in _updater_UpdateGetComplete, and by the
        /// next payload chosen in UpdateComplete.
        /// </summary>
        private IUpdater _updater = null;
        private IUpdate _update = null;
        /// <summary>
        /// Extended server result. It decides between registration, the OUS bundle, full, service
        /// and licence-only flows, and carries the UserInfo that SetUserdataInfo fills.
        /// </summary>
        private IUpdateEx _updateEx = null;
        /// <summary>
        /// The page currently shown, as the navigation handlers see it. SetForChecking,
        /// SetForGetting, SetForGot, SetForNoUpdateFound and SetForFinished_Failed leave it
        /// unchanged.
        /// </summary>
        private ShowState _displayState = ShowState.State_Unknown;
        /// <summary>
        /// A component-by-component copy of the version of the update being offered, made on the
        /// found pages.
        /// </summary>
        private Version _versionToGet = null;
        /// <summary>
        /// Set just before a background check starts. BackgroundCheckComplete clears it once the
        /// completion event has been raised, so a later close does not raise the event a second
        /// time.
        /// </summary>
        private bool _backgroundUpdate = false;
        /// <summary>
        /// Created on demand for the statement page and disposed when that page is left, so each
        /// visit builds a fresh control.
        /// </summary>
        private RichEditControl _rtfAgreement;
        /// <summary>
        /// Monitor object for btnBack_Click and btnNext_Click. With TryEnter, a click that arrives
        /// while another thread holds it returns at once instead of waiting. The same thread can
        /// re-enter, because Monitor locks are reentrant.
        /// </summary>
        private object _lockMe = "LockMe";

        #endregion


        /// <summary>
        /// On load, only a state already set to State_Found rebuilds its page here. Any other state
        /// is left to OnShown.
        /// </summary>
        private void UpdateManager_Load(object sender, EventArgs e)
        {
            Logger.WriteLine("UpdateManager: UpdateManager_Load - Enter");
            // The designer leaves tab headers on. Turning them off means the user cannot pick a
            // page, and only code changes the selected page.
            tabPagesContainer.ShowTabHeader = DefaultBoolean.False;
            if (_displayState != ShowState.State_Unknown)
            {
                if (_displayState == ShowState.State_Found)
                {
                    SetForUpdateFound();
                }

            }
            Logger.WriteLine("UpdateManager: UpdateManager_Load - Exit");

        }

        /// <summary>
        /// Any state other than State_Found is ignored, and the form is not shown. _update is
        /// stored before Show() so that OnShown finds it and picks the application update page.
        /// </summary>
        public void Show(ShowState state, IUpdate update)
        {
            if (state == ShowState.State_Found)
            {
                this._update = update;
                this.Show();
            }
            return;
        }

        /// <summary>
        /// Accepts only Found, NeedsActivation and Stop, and the state itself is not stored.
        /// OnShown decides from _update and _updateEx alone, so with _update still null this path
        /// opens on the start page.
        /// </summary>
        public void Show(ShowState state, IUpdateEx updateEx)
        {
            if (state == ShowState.State_Found ||
                state == ShowState.State_NeedsActivation ||
                state == ShowState.State_Stop)
            {
                this._updateEx = updateEx;
                this.Show();
            }

            return;
        }

        protected override void OnShown(EventArgs e)
        {
            // A plain update, handed in without extended data, gets the application's found page.
            if (this._update != null && this._updateEx == null)
            {
                this.SetForAppUpdateFound();
            }
            else if (this._update != null)
            {
                this.SetForUpdateFound();
            }
            else
            {
                this.SetForStart();
            }
            // The base call comes after the page is chosen, so Shown subscribers see the final
            // page.
            base.OnShown(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Only an updater that is neither New, Complete nor already Canceled needs
            // confirmation; Canceled is also the state in which CancelUpdate closes the form.
            // CancelUpdate returns false when the user answers No, and that keeps the form open.
            if (this._updater.State != UpdateState.New && this._updater.State != UpdateState.Complete &&
                this._updater.State != UpdateState.Canceled)
            {
                e.Cancel = !this.CancelUpdate();
            }
            if (!e.Cancel)
            {
                // Each removal must match an addition in the constructor. ApplyStatusChanged is not
                // listed because it is attached later, in SetForApplying. A form kept open still
                // follows the updater.
                this._updater.UpdateCheckBegin -= new EventHandler(_updater_UpdateCheckBegin);
                this._updater.UpdateCheckProgressChanged -= new EventHandler<UpdateProgressChangedEventArgs>(_updater_UpdateCheckProgressChanged);
                this._updater.UpdateCheckComplete -= new EventHandler<CheckUpdatesCompleteEventArgs>(_updater_UpdateCheckComplete);
                this._updater.UpdateGetBegin -= new EventHandler(_updater_UpdateGetBegin);
                this._updater.UpdateGetProgressChanged -= new EventHandler<UpdateProgressChangedEventArgs>(_updater_UpdateGetProgressChanged);
                this._updater.UpdateGetComplete -= new EventHandler<GetUpdateCompleteEventArgs>(_updater_UpdateGetComplete);
                this._updater.UpdateApplyBegin -= new EventHandler<ApplyUpdateBeginEventArgs>(_updater_UpdateApplyBegin);
                this._updater.UpdateApplyComplete -= new EventHandler<ApplyUpdateCompleteEventArgs>(_updater_UpdateApplyComplete);
                this._updater.UpdateFailed -= new EventHandler<UpdateFailedEventArgs>(_updater_UpdateFailed);
            }
            // Listeners hear about the close only when it actually proceeds; a cancelled close
            // raises nothing.
            if (this.updateManagerClosed != null && !e.Cancel)
            {
                this.updateManagerClosed(this, new EventArgs());
            }
            // A background check that is still flagged at close (for example, one that ended on a
            // found page) reports completion here instead.
            if (this._backgroundUpdate && !e.Cancel)
            {
                this.BackgroundCheckComplete();
            }

            base.OnClosing(e);
        }

        private void UpdateUIText()
        {
            this.Text = Resources.Text_UpdateWiz_dlgTitle;

            this.btnCancel.Text = CommonStrings.Text_Cancel;
            this.btnNext.Text = CommonStrings.Text_Next;
            this.btnFinish.Text = CommonStrings.Text_Finish;
            this.btnDownload.Text = CommonStrings.Text_Download;
            this.btnInstall.Text = CommonStrings.Text_Install;
            this.btnBack.Text = CommonStrings.Text_Back;
            this.btnContinue.Text = CommonStrings.Text_Continue;

            this.gbSaleInfo.Text = Resources.Text_Sale_Info_Page;
            this.gpbUserData.Text = Resources.Text_Registration_Info;
            // Bundle Detail starts with the reload caption. SetOUS swaps in the upgrade-detail
            // caption for the markets where it shows the button.
            this.btnBundleDetail.Text = CommonStrings.Text_Reload;

            this.btnDecline.Text = CommonStrings.Text_Decline;
            this.btnEulaAgree.Text = CommonStrings.Text_Agree;
            this.btnExit.Text = CommonStrings.Text_Exit;

            // These buttons sit at the same footer spots as others, so they stay hidden until a
            // page that uses them makes them visible.
            this.btnBack.Visible = false;
            this.btnEulaAgree.Visible = false;
            this.btnDecline.Visible = false;
            this.btnExit.Visible = false;

        }

        /// <summary>
        /// With a null updater this does nothing and the flag stays false. The flag is set before
        /// CheckForUpdates because the completion or failure handlers test it, and they may run
        /// while the call is still in progress.
        /// </summary>
        public void BackgroundCheckForUpdates()
        {
            Logger.WriteLine("*** UpdateService: BackgroundCheckForUpdates -  Enter");
            if (this._updater != null)
            {
                Logger.WriteLine("*** UpdateService: BackgroundCheckForUpdates -  Call CheckForUpdates");
                this._backgroundUpdate = true;
                this._updater.CheckForUpdates(true, false);
            }
            Logger.WriteLine("*** UpdateService: BackgroundCheckForUpdates -  Exit");

        }

        /// <summary>
        /// Called from the no-update path of the check result, from both failure paths, and from
        /// OnClosing. It clears the flag after raising, so only the first of these calls for a
        /// given check raises the event.
        /// </summary>
        private void BackgroundCheckComplete()
        {
            if (this.backgroundUpdateComplete != null)
            {
                BackgroundUpdateCompleteEventArgs e = new BackgroundUpdateCompleteEventArgs(this._updater);
                this.backgroundUpdateComplete(this, e);
            }
            this._backgroundUpdate = false;
            return;
        }

        public event BackgroundUpdateComplete backgroundUpdateComplete = null;

        public event UpdateManagerClosed updateManagerClosed = null;


        #region Update event Handlers

        private delegate void CheckUpdateCompleteDelegate(object sender, CheckUpdatesCompleteEventArgs e);
        private delegate void UpdateApplyBeginDelegate(object sender, ApplyUpdateBeginEventArgs e);
        private delegate void UpdateCompleteDel(bool success, string message, IUpdateEx updateex);
        private delegate void UpdateFailedDelegate(object sender, UpdateFailedEventArgs e);

        /// <summary>
        /// Runs without any thread check, so it relies on the updater raising it where controls may
        /// be updated. When TotalBytes is known, its percentage is used directly. Otherwise the
        /// percentage is estimated from _update.Size, so _update must not be null here.
        /// </summary>
        void _updater_UpdateGetProgressChanged(object sender, UpdateProgressChangedEventArgs e)
        {
            if (e.TotalBytes > 0)
            {
                this.pbDownloadProgress.Value = e.PercentComplete;

                // For example, 25 percent of 10000000 bytes reads "[25%]   2500000", then "of"
                // from label6, then "10000000" and the bytes-downloaded caption.
                lblStatus_Part.Text = "[" + e.PercentComplete.ToString() + "%]   " + e.BytesRecieved.ToString();
                lblStatus_Total.Text = e.TotalBytes.ToString();
            }
            else
            {
                // Estimate from the known payload size. For example, 2500000 bytes received of
                // 10000000 gives 2500000 × 100 / 10000000 = 25, plus 1 gives 26.
                this.pbDownloadProgress.Value = (int)(e.BytesRecieved * 100 / this._update.Size + 1) % 100;

                lblStatus_Part.Text = "[" + this.pbDownloadProgress.Value.ToString() + "%]   " + e.BytesRecieved.ToString();
                lblStatus_Total.Text = this._update.Size.ToString();
            }

            // Repaints the progress labels at once, so the counts change during a long download.
            this.flpProgressDetail.Refresh();

        }

        /// <summary>
        /// Keeps the update object the get operation returned, so Install applies that object
        /// rather than the one from the check.
        /// </summary>
        void _updater_UpdateGetComplete(object sender, GetUpdateCompleteEventArgs e)
        {
            this._update = e.Update;

            this.SetForGot();

        }

        void _updater_UpdateGetBegin(object sender, EventArgs e)
        {
            this.SetForGetting();
        }

        /// <summary>
        /// The bar is updated only when the event arrives on a foreground thread. An event raised
        /// on a background thread is dropped, not marshalled.
        /// </summary>
        void _updater_UpdateCheckProgressChanged(object sender, UpdateProgressChangedEventArgs e)
        {
            if (!Thread.CurrentThread.IsBackground)
            {
                this.pbDownloadProgress.Value = e.PercentComplete;
            }
        }
 

        /// <summary>
        /// Main decision point after a check. The tests run in this order: server stop, required
        /// registration, then, if an extended update was found, the OUS bundle, a full or service
        /// payload, or a licence-only result. A plain update without extended data goes to the
        /// application update page. Everything else ends on the no-update page. Only that last path
        /// completes a background check here.
        /// </summary>
        void _updater_UpdateCheckComplete(object sender, CheckUpdatesCompleteEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CheckUpdateCompleteDelegate(this._updater_UpdateCheckComplete),
                    new object[] { sender, e });
                return;
            }

            // Stays empty unless the server asks for its message to be shown, so the no-update
            // page hides its extra label in that case.
            String serverMessage = "";

            if (e.UpdateEx != null)
            {
                this._updateEx = e.UpdateEx;

                if (_updateEx.ShowMessage)
                {
                    serverMessage = _updateEx.ServerMessage;
                }

                // Tested before registration and the found cases, so a stop from the server
                // overrides every other flag.
                if (_updateEx.Stop)
                {
                    this.SetStopMessage(_updateEx.ServerMessage);
                    return;
                }
                     
                if (_updateEx.RequireRegistration)
                {
                    // Captions are loaded before the activation flow begins, so the data pages
                    // show resource labels instead of the designer's starred text.
                    this.SetUserInfoPageUI();
                    this.SetForRegistration(_updateEx.ServerMessage);
                    return;                        
                }

                if (e.UpdateExFound)
                {
                    // The OUS bundle takes the full payload and its own bundle page. This is
                    // tested first, so it wins over the full and service flags.
                    if (_updateEx.OUSUpgrade)
                    {
                        this._update = this._updateEx.FullUpdate;

                        this.SetOUS();
                        return;
                    }

                    // When both the full and the service flag are set, the full payload is chosen.
                    if (_updateEx.RequireFullUpgrade)
                    {                     
                          this._update = this._updateEx.FullUpdate;                                                
                    }
                    else if (_updateEx.RequireServiceUpgrade)
                    {
                        this._update = this._updateEx.ServiceUpdate;
                    }
               
                    else if (_updateEx.License != null)
                    {
                        this.SetForLicenseOnlyUpdate_Success(_updateEx.ServerMessage);
                        return;
                    }

                    // SetForUpdateFound reads _updateEx again to pick the full, non-EULA or OUS
                    // page for the payload chosen above.
                    this.SetForUpdateFound();
                    return;
                }
            }

            else if (e.Update != null)
            {
                this._update = e.Update;
                this.SetForAppUpdateFound();
                return;
            }

            // Reached when an extended result was returned but UpdateExFound is false, or when
            // neither kind of result came back.
            this.SetForNoUpdateFound(serverMessage);

            if (this._backgroundUpdate)
            {
                this.BackgroundCheckComplete();
            }
        }

        /// <summary>
        /// Switches to the progress page with Cancel disabled while the check runs. This handler
        /// does not marshal.
        /// </summary>
        void _updater_UpdateCheckBegin(object sender, EventArgs e)
        {
            Logger.WriteLine("UpdateManager: UpdateCheck - Begin");
            this.SetForChecking();
            Logger.WriteLine("UpdateManager: UpdateCheck - End");
        }

        void _updater_UpdateApplyComplete(object sender, ApplyUpdateCompleteEventArgs e)
        {
            // If the apply event has no extended result, the previous _updateEx is kept, so
            // UpdateComplete tests Continue against the latest one known.
            if (e.UpdateEx != null)
            {
                this._updateEx = e.UpdateEx;
            }

            this.UpdateComplete(e.Successful, e.Message, e.UpdateEx);

        }


        /// <summary>
        /// Re-posts to the UI thread when needed. It re-enables the form that
        /// _updater_UpdateApplyBegin disabled, then shows success, success with a next step, or
        /// failure.
        /// </summary>
        private void UpdateComplete(bool success, string message, IUpdateEx updateex)
        {
            if (this.InvokeRequired)
            {
                UpdateManager.UpdateCompleteDel updateComplete = new UpdateManager.UpdateCompleteDel(this.UpdateComplete);
                this.BeginInvoke(updateComplete, new object[] { success, message, updateex });
                return;
            }

            this.Enabled = true;
            if (success)
            {
                // Without _updateEx, from the check or from the apply event, there is nothing to
                // continue. Continue picks the next payload and moves to State_Continue, so Next
                // re-enters SetForUpdateFound.
                if (this._updateEx != null && this._updateEx.Continue)
                {
                    // Picks the payload for the next round, preferring full over service. With
                    // neither flag set, _update keeps the payload just applied.
                    if (this._updateEx.RequireFullUpgrade)
                    {
                        this._update = this._updateEx.FullUpdate;
                    }
                    else if (this._updateEx.RequireServiceUpgrade)
                    {
                        this._update = this._updateEx.ServiceUpdate;
                    }

                    this.SetForFinished_Success(message, true);                   
                }               
                else
                {
                    this.SetForFinished_Success(message, false);
                }
            }
            else
            {
                this.SetForFinished_Failed(message);
            }
        }

        /// <summary>
        /// The whole form is disabled for the duration of the apply, so nothing can be clicked.
        /// UpdateComplete turns it back on.
        /// </summary>
        void _updater_UpdateApplyBegin(object sender, ApplyUpdateBeginEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateManager.UpdateApplyBeginDelegate(this._updater_UpdateApplyBegin),
                    new object[] { sender, e });
                return;
            }
            this.Enabled = false;

        }

        /// <summary>
        /// OUS failures show the server text verbatim, or, when there is none, the subscription
        /// error page, whose Continue starts a new check. No partial download is deleted on that
        /// path. Other failures prefer the server text over the exception message and then delete
        /// the partial download of _update.
        /// </summary>
        void _updater_UpdateFailed(object sender, UpdateFailedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateFailedDelegate(this._updater_UpdateFailed),
                    new object[] { sender, e });
                return;
            }
            Logger.WriteLine("UpdateManager: UpdaterUpdateFailed");
            string strError = "";
            bool isServerMsg = false;

            if (e.Source == TALTANOR.Update.Interface.PayloadType.OUS)
            {
                if (!string.IsNullOrEmpty(e.ServerMessage))
                {
                    this.SetForFailed(e.ServerMessage, true);
                }
                else
                {
                    this.SetOUSError();
                }

                if (this._backgroundUpdate)
                {
                    this.BackgroundCheckComplete();
                }
                return;

            }

            // Without server text, the exception's message is passed with isServerMsg false, so
            // SetForFailed shows its standard three-line message and sends this text only to the
            // log.
            if (string.IsNullOrEmpty(e.ServerMessage))
            {
                strError = e.Error.Message;
            }
            else
            {
                strError = e.ServerMessage;
                isServerMsg = true;
            }

            this.SetForFailed(strError, isServerMsg);
            // Runs after the failed page is shown, so the cleanup happens with the final page
            // already on screen.
            this._updater.DeletePartialDownload(this._update);
           
            if (this._backgroundUpdate)
            {
                this.BackgroundCheckComplete();
            }
        }

        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close goes through OnClosing, which asks for confirmation when the updater is busy.
            this.Close();
        }

        /// <summary>
        /// The question is asked only when the updater is not Complete, Stopped or New; in those
        /// three states the answer counts as Yes without a dialog. Yes cancels the updater, deletes
        /// the partial download, closes the form and returns true. No returns false and leaves
        /// everything as it was.
        /// </summary>
        private bool CancelUpdate()
        {
            DialogResult dlgResult = DialogResult.Yes;

            if (this._updater.State != UpdateState.Complete &&
                this._updater.State != UpdateState.Stopped &&
                this._updater.State != UpdateState.New)
            {
                dlgResult = MessageBox.Show(
                    Resources.Text_ConfirmCancelUpdateMsg,
                    Resources.Text_ConfirmCancelUpdateTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }
            if (dlgResult == DialogResult.Yes)
            {
                this._updater.Cancel();
                this._updater.DeletePartialDownload(this._update);

                this.Close();
                return true;
            }

            return false;


        }

        /// <summary>
        /// Without a prompt, the update is cancelled and the form closed with no dialog, and no
        /// DeletePartialDownload call is made on this path.
        /// </summary>
        public bool CancelUpdate(bool prompt)
        {
            if (prompt)
            {
                return this.CancelUpdate();

            }
            else
            {
                this._updater.Cancel();
                this.Close();
                return true;
            }

        }

        /// <summary>
        /// Steps back one page in the activation flow: from the user data page to the shop page,
        /// from the ready page to the user data page, and from the decline page to the agreement
        /// page. On any other page the click only hides Back.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (!Monitor.TryEnter(this._lockMe))
            {
                //return immediately if locked and another thread is in the critical section
                return;
            }

            // The page setters put the cursor back to Default, so the wait cursor lasts only until
            // the new page is built.
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                // The statement page has no case here, because Back is hidden there and on the
                // shop page.
                switch (this._displayState)
                {
                    case ShowState.State_EnterUserData:
                        SetCollectShopInfo();
                        break;

                    case ShowState.State_ReadyToActivate:
                        SetCollectUserInfo();
                        break;

                    case ShowState.State_EulaDecline:
                        SetForDisplayEulaAgreement();
                        break;

                    default:
                        this.btnBack.Visible = false;
                        break;
                }

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                Monitor.Exit(this._lockMe);
            }

        }

        /// <summary>
        /// Moves the wizard forward. Start begins a check. The activation flow goes NeedsActivation
        /// → statement → shop data → user data → ready → ActivateDevice. Continue re-enters the
        /// found logic, Stop shows the server message, a subscription error checks again, and Found
        /// or SubscriptionBundle open the licence agreement.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (!Monitor.TryEnter(this._lockMe))
            {
                //return immediately if locked and another thread is in the critical section
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Next is disabled before the switch. Each target page then enables it by its own
                // rule, and a page that does not touch it, such as after ActivateDevice, leaves it
                // off.
                this.btnNext.Enabled = false;

                switch (this._displayState)
                {
                    case ShowState.State_Start:
                        this._updater.CheckForUpdates(true, false);
                        break;

                    case ShowState.State_NeedsActivation:
                        this.SetDisplayStatement();
                        break;

                    case ShowState.State_DisplayStatement:
                        this.SetCollectShopInfo();
                        break;

                    case ShowState.State_EnterShopData:
                        this.SetCollectUserInfo();
                        break;

                    case ShowState.State_EnterUserData:
                        this.SetUserdataInfo();
                        break;

                    case ShowState.State_ReadyToActivate:
                        // The state changes before ActivateDevice, so anything that runs during
                        // the call sees activation in progress instead of the ready page.
                        this._displayState = ShowState.State_Applying_Activation;
                        this._updater.ActivateDevice();
                        break;

                    case ShowState.State_Continue:
                        this.SetContinue();                       
                        break;

                    case ShowState.State_Stop:
                        // _updateEx must be set here, because its ServerMessage is read.
                        this.SetStopMessage(_updateEx.ServerMessage);
                        break;

                    case ShowState.State_SubscriptionError:
                        // Reached through btnContinue_Click on the subscription error page, and
                        // starts the check again with different arguments from the start page.
                        this._updater.CheckForUpdates(false, false);
                        break;

                    case ShowState.State_Found:

                        // With _updateEx null, SetForDisplayEulaAgreement returns without changing
                        // the page, and Next stays disabled.
                        this.SetForDisplayEulaAgreement();
                        break;           

                    case ShowState.State_SubscriptionBundle:
                        this.SetForDisplayEulaAgreement();   
                        break;


                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                Monitor.Exit(this._lockMe);
            }
        }

        private void chkStatementAgree_CheckedChanged(object sender, EventArgs e)
        {
            // The statement must be acknowledged before Next can move on to the shop data page.
            this.btnNext.Enabled = this.chkStatementAgree.Checked;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;
            // Only starts the download. The page changes come through the UpdateGetBegin,
            // UpdateGetProgressChanged and UpdateGetComplete events.
            this._updater.GetUpdate(string.Empty);
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Close goes through OnClosing, which skips the prompt when the updater is New or
            // Complete.
            this.Close();

        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            Logger.WriteLine("UpdateManager: btnInstallClick - Enter");
            // The OUS bundle path applies the update and closes at once, with no restart prompt
            // and no applying page. btnEulaAgree_Click sets this state just before calling here.
            if (this._displayState == ShowState.State_SubscriptionBundle)
            {
                Logger.WriteLine("UpdateManager: btnInstallClick - OUS Bundle Yield");
                this._updater.ApplyUpdate(this._update);
                this.Close();
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            DialogResult msgResult = DialogResult.OK;
            if (this._updater.RestartOnApply)
            {
                // The default button is Cancel, so pressing Enter keeps the application running
                // and the page unchanged.
                msgResult = MessageBox.Show(Resources.Text_CloseAppForUpdateMsg, Resources.Text_CloseAppForUpdateTitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
            }

            if (msgResult == DialogResult.OK)
            {
                // SetForApplying attaches the ApplyStatusChanged handler before ApplyUpdate
                // starts, so the first status messages reach the list.
                this.SetForApplying();
                this._updater.ApplyUpdate(this._update);
            }

            Logger.WriteLine("UpdateManager: btnInstallClick - Exit");
        }

        private void bteMandatoryFields_EditValueChanged(object sender, EventArgs e)
        {
            // The non-short-circuit & reads every field on each call. Next is enabled only when
            // all six trimmed fields are non-empty, so a City made only of spaces keeps it
            // disabled. Address2 and Region are optional. SetCollectUserInfo calls this with null
            // arguments to set Next for the values already typed.
            this.btnNext.Enabled = this.bteLastName.Text.Trim().Length > 0 &
                                   this.bteGivenName.Text.Trim().Length > 0 &
                                   this.bteAddress.Text.Trim().Length > 0 &
                                   this.bteCity.Text.Trim().Length > 0 &
                                   this.bteZip.Text.Trim().Length > 0 &
                                   this.bteCountry.Text.Trim().Length > 0;
        }

        private void bteShopMandatoryField_EditValueChanged(object sender, EventArgs e)
        {
            // The same rule for the shop page: business name, phone, email and reseller code are
            // required, and Fax is optional.
            this.btnNext.Enabled = this.bteBusinessName.Text.Trim().Length > 0 &
                                   this.btePhone.Text.Trim().Length > 0 &
                                   this.bteEmail.Text.Trim().Length > 0 &
                                   this.bteResellerCode.Text.Trim().Length > 0;
        }

        private void SetUserInfoPageUI()
        {
            // Each editor has the single glyph button the designer added, so index 0 is its
            // caption. These resource strings replace the designer's starred captions.
            bteAddress.Properties.Buttons[0].Caption = Resources.Label_Field_Address;
            bteAddress2.Properties.Buttons[0].Caption = Resources.Label_Field_Address2;
            bteBusinessName.Properties.Buttons[0].Caption = Resources.Label_Field_ShopName;
            bteCity.Properties.Buttons[0].Caption = Resources.Label_Field_City;
            bteEmail.Properties.Buttons[0].Caption = Resources.Label_Field_Email;
            bteFax.Properties.Buttons[0].Caption = Resources.Label_Field_Fax;
            bteGivenName.Properties.Buttons[0].Caption = Resources.Label_Field_FirstName;
            bteLastName.Properties.Buttons[0].Caption = Resources.Label_Field_LastName;
            btePhone.Properties.Buttons[0].Caption = Resources.Label_Field_Phone;
            bteResellerCode.Properties.Buttons[0].Caption = Resources.Label_Field_ResellerCode;
            bteResellerCode.Properties.Buttons[0].ToolTip = Resources.Label_Field_ResellerCode_Tooltip;
            bteZip.Properties.Buttons[0].Caption = Resources.Label_Field_ZIP;
            bteCountry.Properties.Buttons[0].Caption = Resources.Label_Field_Country;
            bteRegion.Properties.Buttons[0].Caption = Resources.Label_Field_Province;
            chkStatementAgree.Text = Resources.Text_ACK_Statement;
            
        }
        #region UserInterfaceUpdate


        /// <summary>
        /// Entry page of the activation flow. With no server message, the text is built from the
        /// resource format filled with the updater type and the device's drive letter. Setting
        /// State_NeedsActivation makes Next go on to the statement.
        /// </summary>
        private void SetForRegistration(String message)
        {
            this.tabPagesContainer.SelectedTabPage = this.pageActivation;

            this.btnBack.Visible = false;
            this.btnDownload.Enabled = false;
            this.btnFinish.Enabled = false;
            this.btnInstall.Enabled = false;
            this.btnBundleDetail.Visible = false;

            this.btnDecline.Visible = false;
            this.btnEulaAgree.Visible = false;

            this.btnNext.Enabled = true;
            this.btnCancel.Enabled = true;

            // Next, Finish, Download, Install, Continue and Exit all share one footer location, so
            // BringToFront decides which of the visible buttons the user sees and clicks. Back and
            // Bundle Detail share another location.
            this.btnNext.BringToFront();

            if (String.IsNullOrEmpty(message))
            {
                lblActivate.Text = String.Format(Resources.Text_ActivationRequiredMsg,
                    _updater.Type, _updater.UpdateDevice.DriveLetter);

            }
            else
            {
                lblActivate.Text = message;
            }

            lblFTAGuide.Text = Resources.Text_ActivationGuideMsg;
            lblFTAPrompt.Text = Resources.Text_Next_Navigation;

            this._displayState = ShowState.State_NeedsActivation;

        }

        /// <summary>
        /// Does nothing without _updateEx. Agree starts disabled and the checkbox is cleared, so
        /// every visit, including a return from the decline page, needs a fresh tick. Bundle Detail
        /// is shown only for an OUS upgrade.
        /// </summary>
        private void SetForDisplayEulaAgreement()
        {
            if (_updateEx == null)
            {
                return;
            }

            this.tabPagesContainer.SelectedTabPage = this.pageEulaAgreement;
            this._displayState = ShowState.State_EulaAgree;

            this.btnBack.Visible = false;
            this.btnNext.Enabled = false;
            this.btnDownload.Visible = false;
            this.btnFinish.Visible = false;
            this.btnInstall.Visible = false;

            this.btnEulaAgree.Enabled = false;
            this.btnCancel.Enabled = true;
            btnCancel.Visible = true;
            this.btnBundleDetail.Visible = _updateEx.OUSUpgrade;


            this.btnEulaAgree.Visible = true;
            this.btnDecline.Visible = true;

            this.btnEulaAgree.BringToFront();

            lblEulaAgreement.Text = Resources.Text_License_Agreement;
            lblEulaText.Text = Resources.Text_Eula_Agreement;

            chkAgree.Checked = false;
        }

        /// <summary>
        /// Leaves only Exit and Back. btnDecline_Click sets State_EulaDecline before calling here,
        /// so Back returns to the agreement, and Exit closes through the normal cancel path.
        /// </summary>
        private void SetForEulaDeclined()
        {
            this.tabPagesContainer.SelectedTabPage = this.pageEulaDecline;

            this.btnNext.Visible = false;
            this.btnDownload.Visible = false;
            this.btnFinish.Visible = false;
            this.btnCancel.Visible = false;
            this.btnInstall.Visible = false;
            this.btnBundleDetail.Visible = false;



            this.btnEulaAgree.Visible = false;
            this.btnDecline.Visible = false;

            this.btnExit.Visible = true;
            this.btnExit.Enabled = true;
            this.btnExit.BringToFront();

            this.btnBack.Visible = true;
            this.btnBack.Enabled = true;
            this.btnBack.BringToFront();
            this.btnBack.Focus();

            lblLicenseAgreement2.Text = Resources.Text_License_Agreement;
            lblDeclineMsg.Text = Resources.Text_UpdateWiz_EulaDeclineMsg;
            lblDeclineConfirmation.Text = Resources.Text_UpdateWiz_EulaDeclineConfirmation;
        }

        /// <summary>
        /// The checkbox is cleared, so Next stays disabled until the statement is acknowledged. The
        /// text comes from agreement.rtf next to the executing assembly; if the file is missing,
        /// the viewer is left empty and no error is shown.
        /// </summary>
        private void SetDisplayStatement()
        {
            this._displayState = ShowState.State_DisplayStatement;

            this.btnBack.Visible = false;
            this.btnNext.Enabled = false;
            this.btnDownload.Visible = false;
            this.btnFinish.Visible = false;
            this.btnInstall.Visible = false;
            this.btnBundleDetail.Visible = false;
            this.btnCancel.Enabled = true;
            this.chkStatementAgree.Checked = false;

            this.btnNext.BringToFront();
            Cursor.Current = Cursors.Default;

            // The viewer must exist before LoadDocument. CreateRtfControl returns early when one
            // is already present.
            this.CreateRtfControl();

            FileInfo f = new FileInfo(Assembly.GetExecutingAssembly().Location);
            String statementFile = Path.Combine(f.DirectoryName, "agreement.rtf");
            if (File.Exists(statementFile))
            {
                this._rtfAgreement.LoadDocument(statementFile, DocumentFormat.Rtf);
            }
            this.tabPagesContainer.SelectedTabPage = this.pageStatement;

        }

        /// <summary>
        /// First data page of the activation flow, so Back is hidden. The check at the end sets
        /// Next from the values already typed, so fields kept from an earlier visit do not have to
        /// be entered again.
        /// </summary>
        private void SetCollectShopInfo()
        {
            this._displayState = ShowState.State_EnterShopData;

            this.btnNext.Enabled = false;

            this.btnDownload.Visible = false;
            this.btnFinish.Visible = false;
            this.btnInstall.Visible = false;
            this.btnBack.Visible = false;
            this.btnBundleDetail.Visible = false;
            btnCancel.Enabled = true;

            this.btnNext.Visible = true;
            this.btnNext.BringToFront();

            this.tabPagesContainer.SelectedTabPage = this.pageBusinessData;

            Cursor.Current = Cursors.Default;

            bteShopMandatoryField_EditValueChanged(this, null);

        }

        /// <summary>
        /// Back is visible here and returns to the shop page. The closing call enables Next when
        /// the six required fields are already filled.
        /// </summary>
        private void SetCollectUserInfo()
        {
            this._displayState = ShowState.State_EnterUserData;

            this.btnNext.Enabled = false;

            this.btnDownload.Visible = false;
            this.btnFinish.Visible = false;
            this.btnInstall.Visible = false;
            this.btnBundleDetail.Visible = false;
            this.btnBack.Visible = true;
           btnCancel.Enabled = true;

            this.btnNext.BringToFront();

            this.tabPagesContainer.SelectedTabPage = this.pageUserData;
            Cursor.Current = Cursors.Default;

            bteMandatoryFields_EditValueChanged(this, null);

        }

        /// <summary>
        /// Copies the trimmed values from both data pages into _updateEx.UserInfo before the ready
        /// page, so they are in place when Next calls ActivateDevice. _updateEx is not null here,
        /// because this page is only reached through SetForRegistration, which follows a check that
        /// stored an extended result.
        /// </summary>
        private void SetUserdataInfo()
        {

            this._updateEx.UserInfo.Address1 = this.bteAddress.Text.Trim();
            this._updateEx.UserInfo.Address2 = this.bteAddress2.Text.Trim();
            this._updateEx.UserInfo.City = this.bteCity.Text.Trim();
            this._updateEx.UserInfo.Email = this.bteEmail.Text.Trim();
            this._updateEx.UserInfo.ExternalSerNum = this._updateEx.UserInfo.ExternalSerNum;
            this._updateEx.UserInfo.FaxNumber = this.bteFax.Text.Trim();
            this._updateEx.UserInfo.FirstName = this.bteGivenName.Text.Trim();
            this._updateEx.UserInfo.LastName = this.bteLastName.Text.Trim();
            this._updateEx.UserInfo.PhoneNumber = this.btePhone.Text.Trim();
            this._updateEx.UserInfo.PostalCode = this.bteZip.Text.Trim();
            this._updateEx.UserInfo.DistributorCode = this.bteResellerCode.Text.Trim();
            this._updateEx.UserInfo.ShopName = this.bteBusinessName.Text.Trim();
            this._updateEx.UserInfo.Country = this.bteCountry.Text.Trim();
            this._updateEx.UserInfo.ProvinceStateRegion = this.bteRegion.Text.Trim();

            this.SetReadyToActivate();

        }



        /// <summary>
        /// Offers Continue instead of Download, and enables it only when the device has enough free
        /// space. Continue then leads through btnContinue_Click: to a direct download when
        /// registration is required, otherwise through btnNext_Click to the licence agreement.
        /// Without enough space, the prompt is hidden and the three warning lines are shown
        /// instead.
        /// </summary>
        private void SetForFullUpgradeFound()
        {

            this._displayState = ShowState.State_Found;

            this.btnNext.Enabled = false;

            this.btnCancel.Enabled = true;
            this.btnDownload.Visible = false;
            this.btnEulaAgree.Visible = false;
            this.btnDecline.Visible = false;

            this.btnContinue.Enabled = this._updateEx.DeviceHasEnoughFreeSpace;
            this.btnContinue.Visible = true;
            this.btnContinue.BringToFront();

            btnBack.Visible = false;
            this.btnBundleDetail.Visible = false;


            if (this._updateEx.DeviceHasEnoughFreeSpace)
            {
                this.label4.Text = Resources.Text_UpdateWiz_DLContinuePrompt;
                this.DisableFreeSpaceWarningMessage();

            }
            else
            {
                this.EnableFreeSpaceWarningMessage();                       
            }

            label4.Visible = this._updateEx.DeviceHasEnoughFreeSpace;
            this.lblUpdateFoundFor.Font = new Font(this.lblUpdateFoundFor.Font, FontStyle.Regular);
            this.lblUpdateFoundFor.Text = Resources.Text_Activation_DownloadMsg;

            this.SetUpdateDetails();

            this.tabPagesContainer.SelectedTabPage = this.pageFound;
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Last page before activation. Back returns to the user data page, and Next calls
        /// ActivateDevice.
        /// </summary>
        private void SetReadyToActivate()
        {
            this._displayState = ShowState.State_ReadyToActivate;

            this.btnNext.Enabled = true;
            this.btnCancel.Enabled = true;
            this.btnDownload.Enabled = false;

            this.btnBack.Visible = true;
            this.btnBundleDetail.Visible = false;


            this.btnNext.Visible = true;
            this.btnNext.BringToFront();

            this.lblActivateReadyMsg.Text = Resources.TEXT_Activation_READY_MSG;
            this.lblContinue.Text = Resources.TEXT_Activation_READY_PROMPT;
            this.tabPagesContainer.SelectedTabPage = this.pageReadyToActivate;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Next on this page starts the check, because State_Start is its switch case.
        /// </summary>
        private void SetForStart()
        {
            this.tabPagesContainer.SelectedTabPage = this.pageStart;

            this.lblUpdateType.Text = this._updater.Type;
            this.label1.Text = Resources.Text_UpdateWiz_CheckingPrompt;
            this.label2.Text = Resources.Text_UpdateWiz_ContinuePrompt;
            this.btnFinish.Enabled = false;
            this.btnDownload.Enabled = false;
            this.btnInstall.Enabled = false;
            this.btnCancel.Enabled = true;
            this.btnNext.Enabled = true;
            this.btnNext.BringToFront();
            this.btnBack.Visible = false;
            this.btnBundleDetail.Visible = false;


            this._displayState = ShowState.State_Start;

        }

        /// <summary>
        /// Leaves _displayState unchanged. Only the checking caption of the three overlapping
        /// action labels stays visible, and the byte counters are hidden, because a check has no
        /// byte totals.
        /// </summary>
        private void SetForChecking()
        {
            Logger.WriteLine("UpdateManager: SetForChecking - Begin");
            this.pbDownloadProgress.Value = 0;

            this.lblAction_Checking.Text = Resources.Text_UpdateWiz_Checking;

            this.btnCancel.Enabled = false;
            this.btnNext.Enabled = false;
            this.btnBack.Visible = false;
            this.btnNext.BringToFront();

            this.btnBundleDetail.Visible = false;


            this.lblAction_Applying.Visible = false;
            this.lblAction_Downloading.Visible = false;
            this.lblAction_Checking.Visible = true;

            this.lblAction_Checking.BringToFront();

            this.lblCurrentActionDetail.Text = Resources.Text_CheckingForUpdatesMsg;

            this.flpProgressDetail.Visible = false;

            this.tabPagesContainer.SelectedTabPage = this.pageAction;
            Cursor.Current = Cursors.Default;
            Logger.WriteLine("UpdateManager: SetForChecking - End");
        }

        /// <summary>
        /// An account without administrator rights gets an explanation page and cannot download.
        /// Otherwise Download is offered directly with no licence step, and the server message is
        /// shown only when _updateEx asks for it.
        /// </summary>
        private void SetForAppUpdateFound()
        {
            Logger.WriteLine("UpdateManager: SetForAppUpdate - Begin");
            if (!this._updater.IsAdminUser)
            {
                Logger.WriteLine("UpdateManager: SetForAppUpdate - ChangeToAdminNeeded");
                this.SetForInformStandardUserToGetAdmin();
                return;
            }

            this._displayState = ShowState.State_Found;

            this.btnNext.Visible = false;
            this.btnCancel.Visible = true;
            this.btnCancel.Enabled = true;
            this.btnBack.Visible = false;
            this.btnBundleDetail.Visible = false;

            this.btnContinue.Visible = false;
            this.btnEulaAgree.Visible = false;
            this.btnDecline.Visible = false;

            this.btnDownload.Enabled = true;

            this.btnDownload.Visible = true;
            this.btnDownload.BringToFront();
            this.btnDownload.Focus();

            this.DisableFreeSpaceWarningMessage();
            this.label4.Text = Resources.Text_UpdateWiz_DLPrompt;
            this.lblUpdateFoundFor.Font = new Font(this.lblUpdateFoundFor.Font, FontStyle.Regular);
            this.lblUpdateFoundFor.Text = Resources.Text_UpdateAvailableForMsg + this._updater.Type;
            // Requires _update.Version to have all four parts, because System.Version rejects
            // negative components and unset Build or Revision values read as -1.
            this._versionToGet = new Version(
                this._update.Version.Major,
                this._update.Version.Minor,
                this._update.Version.Build,
                this._update.Version.Revision);

            this.SetUpdateDetails();
            if (this._updateEx != null && this._updateEx.ShowMessage)
            {
                lblSubStatusMessage.Text = _updateEx.ServerMessage;
                lblSubStatusMessage.Visible = true;
            }
            else
            {
                lblSubStatusMessage.Text = "";
                lblSubStatusMessage.Visible = false;

            }

            this.tabPagesContainer.SelectedTabPage = this.pageFound;
            Cursor.Current = Cursors.Default;
            Logger.WriteLine("UpdateManager: SetForAppUpdate - End");
        }

        /// <summary>
        /// Shown to non-administrators. Next, Cancel, Download and Continue are hidden, Finish is
        /// enabled, and both labels are in bold with the updater type filled into their resource
        /// formats.
        /// </summary>
        private void SetForInformStandardUserToGetAdmin()
        {
            Logger.WriteLine("UpdateManager: SetForInformStandardUserToGetAdmin - Begin");
            this._displayState = ShowState.State_Found;

            this.btnNext.Visible = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Enabled = false;
            this.btnBack.Visible = false;
            this.btnBundleDetail.Visible = false;

            this.btnContinue.Visible = false;
            this.btnEulaAgree.Visible = false;
            this.btnDecline.Visible = false;

            this.btnFinish.Enabled = true;
            this.btnDownload.Enabled = false;

            this.btnDownload.Visible = false;
            this.btnCancel.Focus();
            this.lblUpdateFoundFor.Font = new Font(this.lblUpdateFoundFor.Font, FontStyle.Bold);
            this.lblUpdateFoundFor.Text = string.Format(Resources.Text_UpdateNeedsAdmin, this._updater.Type);
            this.SetUpdateDetails();
            label4.Visible = false;

            this.lblSubStatusMessage.Font = new Font(this.lblSubStatusMessage.Font, FontStyle.Bold);
            this.lblSubStatusMessage.Text = String.Format(
                Resources.Text_UpdateNeedsAdmin_Detail, _updater.Type);
            this.lblSubStatusMessage.Visible = true;

            this.tabPagesContainer.SelectedTabPage = this.pageFound;
            Cursor.Current = Cursors.Default;
            Logger.WriteLine("UpdateManager: SetForInformStandardUserToGetAdmin - End");
        }

        /// <summary>
        /// Picks the found page from _updateEx in this order. First comes a licensed full upgrade
        /// marked Continue: its IsNag flag chooses the full upgrade page when false and the plain
        /// download page when true. Then come the OUS bundle, any other full upgrade, a service
        /// upgrade, and finally the no-update page. With _updateEx null, the page does not change.
        /// </summary>
        private void SetForUpdateFound()
        {
            Logger.WriteLine("UpdateManager: SetForUpdateFound - Begin");

            if (this._updateEx != null)
            {
                if (this._updateEx.License != null && this._updateEx.RequireFullUpgrade && this._updateEx.Continue)
                {
                    if (!_updateEx.IsNag.Value)
                    {
                        this.SetForFullUpgradeFound();
                    }
                    else
                    {
                        this.SetForNonEulaUpdateFound();
                    }
                }
                else if (this._updateEx.OUSUpgrade)
                {
                    this.SetOUS();
                }
                else if (this._updateEx.RequireFullUpgrade)
                {
                    this.SetForFullUpgradeFound();
                }
                else if (this._updateEx.RequireServiceUpgrade)
                {
                    this.SetForNonEulaUpdateFound();
                }
                else
                {
                    this.SetForNoUpdateFound(string.Empty);
                }
            }
            Logger.WriteLine("UpdateManager: SetForUpdateFound - End");
        }

        private void SetUpdateDetails()
        {
            Logger.WriteLine("UpdateManager: SetUpdateDetails - Update=Null?");
            if (this._update == null)
            {
                return;
            }
            Logger.WriteLine("UpdateManager: SetUpdateDetails - Begin - Update Exists");
            float sizeMB = this._update.Size / (MB);
            // "{0,4:n2}" gives two decimals in a field at least four characters wide. For example,
            // 0.5 becomes "0.50" and 123.456 becomes "123.46".
            string strSize = string.Format("{0,4:n2}", sizeMB);
            this.lblUpdateDetails.Text = Resources.Text_Version + ": " + this._update.Version.ToString();
            if (!string.IsNullOrEmpty(this._update.CountryCode))
            {
                this.lblUpdateDetails.Text += "   ["+this._update.CountryCode+"]";
            }
            
            this.lblUpdateDetails.Text += String.Format("      {0}: {1} {2}", 
                Resources.Text_Size, strSize, DISPLAY_MB);


            // The description arrives with literal backslash-r and backslash-n sequences, which
            // are turned into real line breaks for the label.
            this.lblUpdateDescription.Text = this._update.Description.Replace(@"\r", "\r").Replace(@"\n", "\n");
            Logger.WriteLine("UpdateManager: SetUpdateDetails - Exit");
        }

        private void DisableFreeSpaceWarningMessage()
        {
            lblFreeSpaceWarning1.Visible = false;
            lblFreeSpaceWarning2.Visible = false;
            lblFreeSpaceWarning3.Visible = false;
        }

        /// <summary>
        /// The first warning line gets the server's free-space threshold in gigabytes through the
        /// resource format. The other two lines are fixed text.
        /// </summary>
        private void EnableFreeSpaceWarningMessage()
        {
            lblFreeSpaceWarning1.Text = String.Format(
                Resources.Text_FreeSpaceWarning, _updateEx.DeviceFreeSpaceThresholdGB);
            lblFreeSpaceWarning2.Text =  Resources.Text_FreeSpaceWarning2;
            lblFreeSpaceWarning3.Text =  Resources.Text_FreeSpaceWarning3;

            lblFreeSpaceWarning1.Visible = true;
            lblFreeSpaceWarning2.Visible = true;
            lblFreeSpaceWarning3.Visible = true;

        }

        /// <summary>
        /// Plain download page, used for service upgrades and for licensed full upgrades that IsNag
        /// marks. Download is enabled only when the device has enough free space. _update must
        /// already be set, because its Version and Size are read.
        /// </summary>
        private void SetForNonEulaUpdateFound()
        {
            Logger.WriteLine("UpdateManager: SetForNonEulaUpdateFound - Begin");
            this.btnNext.Visible = false;
            this.btnCancel.Visible = true;
            this.btnCancel.Enabled = true;
            this.btnBack.Visible = false;
            this.btnEulaAgree.Visible = false;
            this.btnDecline.Visible = false;
            this.btnContinue.Visible = false;
            this.btnBundleDetail.Visible = false;

            this.btnDownload.Visible = true;
            this.btnDownload.Enabled = this._updateEx.DeviceHasEnoughFreeSpace;
            this.btnDownload.BringToFront();
            this.btnDownload.Focus();

            this._displayState = ShowState.State_Found;

            if (this._updateEx.DeviceHasEnoughFreeSpace)
            {
                this.label4.Visible = true;
                this.label4.Text = Resources.Text_UpdateWiz_DLPrompt;
                this.DisableFreeSpaceWarningMessage();
            }
            else
            {
                this.label4.Visible = false;
                this.EnableFreeSpaceWarningMessage();
                   
            }

            this.lblUpdateFoundFor.Font = new Font(this.lblUpdateFoundFor.Font, FontStyle.Regular);
            this.lblUpdateFoundFor.Text = Resources.Text_UpdateAvailableForMsg + this._updater.Type;
            this._versionToGet = new Version(
                this._update.Version.Major,
                this._update.Version.Minor,
                this._update.Version.Build,
                this._update.Version.Revision);

            this.SetUpdateDetails();
            if (this._updateEx != null)
            {
                if (this._updateEx.ShowMessage)
                {
                    lblSubStatusMessage.Text = this._updateEx.ServerMessage;
                    lblSubStatusMessage.Visible = true;
                }
                else
                {
                    lblSubStatusMessage.Text = "";
                    lblSubStatusMessage.Visible = false;
                }
            }

            this.tabPagesContainer.SelectedTabPage = this.pageFound;
            Cursor.Current = Cursors.Default;
            Logger.WriteLine("UpdateManager: SetForNonEulaUpdateFound - Exit");
        }

        /// <summary>
        /// Leaves _displayState unchanged. The extra label appears only for a non-empty message,
        /// and Finish is the only way forward.
        /// </summary>
        private void SetForNoUpdateFound(string message)
        {
            Logger.WriteLine("UpdateManager: SetForNoUpdateFound - Begin");

            if (!String.IsNullOrEmpty(message))
            {
                lblSubStatusMsg_NoUpdate.Text = message;
                lblSubStatusMsg_NoUpdate.Visible = true;
            }
            else
            {
                lblSubStatusMsg_NoUpdate.Text = "";
                lblSubStatusMsg_NoUpdate.Visible = false;
            }

            this.label5.Text = Resources.Text_UpdateWiz_NoUpdatesFoundMsg;
            this.lblUpdateType2.Text = this._updater.Type;

            this.btnNext.Enabled = false;
            this.btnBack.Visible = false;
            this.btnBundleDetail.Visible = false;


            this.btnFinish.Enabled = true;
            this.btnFinish.Visible = true;
            btnFinish.BringToFront();

            this.tabPagesContainer.SelectedTabPage = this.pageNotFound;
            Cursor.Current = Cursors.Default;
            Logger.WriteLine("UpdateManager: SetForNoUpdateFound - Exit");
        }

        /// <summary>
        /// Resets the counters to 0 of _update.Size before the first progress event arrives. Of the
        /// three overlapping action labels, only the downloading caption stays visible.
        /// </summary>
        private void SetForGetting()
        {
            Logger.WriteLine("UpdateManager: SetForGetting - Begin");

            this.lblAction_Downloading.Text = Resources.Text_UpdateWiz_DLDownloading;
            this.label6.Text = Resources.Text_UpdateWiz_DL_of;
            this.label7.Text = Resources.Text_UpdateWiz_DL_bytesDL;

            this.btnNext.Enabled = false;
            this.btnDownload.Enabled = false;
            this.btnFinish.Enabled = false;
            this.btnCancel.Enabled = true;
            this.btnBundleDetail.Visible = false;
            this.btnEulaAgree.Visible = false;
            this.btnDecline.Visible = false;
            this.btnContinue.Visible = false;
            this.btnExit.Visible = false;

            this.lblAction_Applying.Visible = false;
            this.lblAction_Checking.Visible = false;
            btnBack.Visible = false;

            this.lblAction_Downloading.Visible = true;
            this.lblAction_Downloading.BringToFront();

            this.lblCurrentActionDetail.Text = Resources.Text_DownloadingUpdateMsg;
            this.lblStatus_Part.Text = "0";
            this.lblStatus_Total.Text = this._update.Size.ToString();
            this.pbDownloadProgress.Value = 0;
            this.flpProgressDetail.Visible = true;

            // Repaints the panel before the page switch, so it does not show the previous check's
            // labels.
            this.pnlAction.Refresh();
            this.tabPagesContainer.SelectedTabPage = this.pageAction;
            Cursor.Current = Cursors.Default;

            Logger.WriteLine("UpdateManager: SetForGetting - Exit");
        }

        private void SetForApplying()
        {
            Logger.WriteLine("UpdateManager: SetForApplying - Begin");
            // The handler is removed before it is added, so repeated installs in one session keep
            // a single subscription and each status line appears once.
            this._updater.ApplyStatusChanged -= new EventHandler<ApplyStatusChangedEventArgs>(
                this._updater_ApplyStatusChanged);
            this._updater.ApplyStatusChanged += new EventHandler<ApplyStatusChangedEventArgs>(
                this._updater_ApplyStatusChanged);
            

            this.btnNext.Enabled = false;
            this.btnFinish.Enabled = false;
            this.btnCancel.Enabled = false;
            this.btnInstall.Enabled = false;
            // Install stays visible but disabled, so it cannot be clicked again while the apply
            // runs.
            this.btnInstall.Visible = true;
            this.btnBack.Visible = false;
            this.btnBundleDetail.Visible = false;
            this.btnDecline.Visible = false;
            this.btnEulaAgree.Visible = false;
            this.btnContinue.Visible = false;
            this.btnExit.Visible = false;


            this.lblApplying.Text = Resources.Text_UpdateWiz_ApplyingMsg;
            this.lbApplying.Items.Clear();
            this.pnlApplying.Visible = true;
            this.tabPagesContainer.SelectedTabPage = this.pageApplying;
            Cursor.Current = Cursors.Default;

            Logger.WriteLine("UpdateManager: SetForApplying - Exit");
        }

        /// <summary>
        /// Reached by Next after UpdateComplete chose the next payload. SetForUpdateFound then
        /// builds the page for that payload.
        /// </summary>
        private void SetContinue()
        {
            Logger.WriteLine("UpdateManager: SetForContinue - Begin");

            this._displayState = ShowState.State_Found;

            this.SetForUpdateFound();

            Logger.WriteLine("UpdateManager: SetForContinue - Exit");            
        }

        /// <summary>
        /// Shows the server's text on the service message page, with Finish as the only button
        /// left. The state is recorded as finished successfully.
        /// </summary>
        private void SetStopMessage(string message)
        {
            Logger.WriteLine("UpdateManager: SetStopMessage - Begin");

            this._displayState = ShowState.State_Finished_Success;
            this.btnFinish.Enabled = true;
            this.btnFinish.Visible = true;
            this.btnNext.Visible = false;
            this.btnCancel.Visible = false;

            this.btnInstall.Enabled = false;
            this.btnInstall.Visible = false;
            this.btnBack.Visible = false;
            this.btnBundleDetail.Visible = false;

            this.panelServiceMessage.Visible = true;
            this.txtServiceMessage.Text = message;

            this.tabPagesContainer.SelectedTabPage = pageServiceMsg;
            Cursor.Current = Cursors.Default;


            Logger.WriteLine("UpdateManager: SetStopMessage - Exit");
        }


       /*
        * OUS related userinterface settings follow.
        * */

        private void DisableOUSFreeSpaceWarningMessage()
        {
            // Restores the install instruction in place of the three OUS warning lines; this is
            // the reverse of EnableOUSFreeSpaceWarningMessage.
            lblDiskSizeWarning1.Visible = false;
            lblDiskSizeWarning2.Visible = false;
            lblDiskSizeWarning3.Visible = false;
            lblInstruction.Text = CommonStrings.Text_InstallUpdateMsg;
            lblInstruction.Visible = true;
        }

        private void EnableOUSFreeSpaceWarningMessage()
        {
            // Fills the bundle page's warning lines with the free-space threshold and hides the
            // instruction, because Continue is disabled in this case.
            lblDiskSizeWarning1.Text = String.Format(
                Resources.Text_FreeSpaceWarning, _updateEx.DeviceFreeSpaceThresholdGB);
            lblDiskSizeWarning2.Text = Resources.Text_FreeSpaceWarning2;
            lblDiskSizeWarning3.Text = Resources.Text_FreeSpaceWarning3;

            lblDiskSizeWarning1.Visible = true;
            lblDiskSizeWarning2.Visible = true;
            lblDiskSizeWarning3.Visible = true;
            lblInstruction.Text = "";
            lblInstruction.Visible = false;
        }

        /// <summary>
        /// Bundle upgrade page. Continue is enabled only when the device has enough free space. It
        /// leads through btnContinue_Click and btnNext_Click to the agreement, whose Agree applies
        /// the bundle and closes the form. The description line is filled with the full payload's
        /// file name, country code and size in megabytes.
        /// </summary>
        private void SetOUS()
        {
            Logger.WriteLine("UpdateManager: SetOUS - Begin");

            string prtAvailableMsg = CommonStrings.Text_AvailableMsg;           
            string prtUpgradeSize = CommonStrings.Text_DownloadSize;

            this._displayState = ShowState.State_SubscriptionBundle;
            this.btnFinish.Enabled = false;
            this.btnFinish.Visible = false;
            this.btnNext.Visible = false;
            this.btnContinue.Visible = false;
            btnCancel.Visible = true;
            this.btnCancel.Enabled = true;
            this.btnInstall.Visible = false;
            btnBack.Visible = false;

            this.btnNext.Enabled = false;
            btnBack.Visible = false;
            this.btnContinue.Enabled = _updateEx.DeviceHasEnoughFreeSpace;
            this.btnContinue.Visible = true;
            this.btnContinue.BringToFront();
            this.btnContinue.Focus();

            String market = CommonResources.Market.ToUpper();
            // Bundle Detail is offered only when the upper-cased market is US, GB or AU; in every
            // other market it is disabled and hidden.
            if (market == @"US" || market == @"GB" || market == @"AU")
            {
                this.btnBundleDetail.Text = CommonStrings.Text_UpgradeDetail;
                this.btnBundleDetail.Enabled = true;
                this.btnBundleDetail.Visible = true;
            }
            else
            {
                this.btnBundleDetail.Enabled = false;
                this.btnBundleDetail.Visible = false;
            }
            

            Logger.WriteLine("UpdateManager: SetOUS - Compute Bundle Size");
            lblDeviceInfo.Text = String.Format(prtAvailableMsg, 
                _updater.UpdateDevice.DriveLetter, _updateEx.FullUpdate.Type);
            lblDeviceInfo.Visible = true;
            string strSize = String.Format("{0,4:n2}", (_updateEx.FullUpdate.Size / MB));

            this.lblUpdateBundleDescription.Text = String.Format(prtUpgradeSize,
                _updateEx.FullUpdate.Filename, _updateEx.FullUpdate.CountryCode, strSize);
            this.lblUpdateBundleDescription.Visible = true;

            Logger.WriteLine("UpdateManager: SetOUS - UpdateDescriptions");
            this.lblServerPrompt.Text = this._updateEx.FullUpdate.Description;
            this.lblServerPrompt.Visible = true;

            if (this._updateEx.DeviceHasEnoughFreeSpace)
            {
                this.DisableOUSFreeSpaceWarningMessage();
            }
            else
            {
                this.EnableOUSFreeSpaceWarningMessage();
            }

            this.tabPagesContainer.SelectedTabPage = this.pageSubscriptionBundle;
            Cursor.Current = Cursors.Default;
            Logger.WriteLine("UpdateManager: SetOUS - Exit");
        }

        /// <summary>
        /// Subscription error page. Continue routes through btnNext_Click to
        /// State_SubscriptionError, which starts a new check.
        /// </summary>
        private void SetOUSError()
        {
            Logger.WriteLine("UpdateManager: SetOUSError - Enter");

            this._displayState = ShowState.State_SubscriptionError;

            this.btnBack.Enabled = false;
            this.btnBack.Visible = false;
            this.btnCancel.Enabled = true;
            this.btnCancel.Visible = true;
            this.btnContinue.Enabled = true;
            this.btnContinue.Visible = true;
            this.btnDownload.Enabled = false;
            this.btnDownload.Visible = false;
            this.btnFinish.Enabled = false;
            this.btnFinish.Visible = false;
            this.btnInstall.Enabled = false;
            this.btnInstall.Visible = false;
            this.btnNext.Visible = false;
            this.btnNext.Enabled = false;
            this.btnBundleDetail.Enabled = false;
            this.btnBundleDetail.Visible = false;

            this.txtServiceMessage.Text = CommonStrings.Text_ServiceMessage;
            this.txtServiceMessage.Visible = true;

            this.tabPagesContainer.SelectedTabPage = this.pageServiceMsg;

            Logger.WriteLine("UpdateManager: SetOUSError - Exit");
        }



        private delegate void ApplyStatusTextDel(String text);
        /// <summary>
        /// Forwards each status line from the updater to the applying list.
        /// </summary>
        private void _updater_ApplyStatusChanged(object sender, ApplyStatusChangedEventArgs e)
        {
            this.ApplyStatusText(e.Message);
        }

        /// <summary>
        /// Uses Invoke, not BeginInvoke, so the thread that raised the status waits until the line
        /// has been added. Selecting the new item keeps it in view and draws it highlighted through
        /// lbApplying_DrawItem.
        /// </summary>
        private void ApplyStatusText(String text)
        {
            if (this.InvokeRequired)
            {
                UpdateManager.ApplyStatusTextDel applyStatusText = new ApplyStatusTextDel(this.ApplyStatusText);
                this.Invoke(applyStatusText, new object[] { text });
                return;
            }

            int index = this.lbApplying.Items.Add(text);
            this.lbApplying.SelectedIndex = index;
        }

        /// <summary>
        /// Leaves _displayState unchanged, so btnInstall_Click still sees the state left by the
        /// agreement page. Install is enabled and brought in front of the other buttons at its
        /// location.
        /// </summary>
        private void SetForGot()
        {
            Logger.WriteLine("UpdateManager: SetForGot - Enter");

            this.label9.Text = Resources.Text_UpdateWiz_DLComplete + Environment.NewLine +
                Resources.Text_UpdateWiz_DLCompleteInstall;

            this.btnDownload.Enabled = false;
            this.btnInstall.Enabled = true;


            this.btnInstall.Visible = true;
            this.btnInstall.BringToFront();
            this.btnBack.Visible = false;
            this.btnBundleDetail.Visible = false;

            this.btnDecline.Visible = false;
            this.btnEulaAgree.Visible = false;
            this.btnContinue.Visible = false;
            this.btnExit.Visible = false;

            this.tabPagesContainer.SelectedTabPage = this.pageGot;
            Cursor.Current = Cursors.Default;
            Logger.WriteLine("UpdateManager: SetForGot - Exit");
        }

        private delegate void SetForFailedDelegate(string error, bool isServerMsg);
        /// <summary>
        /// Re-posts to the UI thread when needed. With isServerMsg true, the text is shown as it
        /// is. Otherwise a fixed three-line message is shown and the actual error goes only to the
        /// log. Cancel is disabled, leaving Finish.
        /// </summary>
        private void SetForFailed(string error, bool isServerMsg)
        {

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetForFailedDelegate(this.SetForFailed), new object[] { error, isServerMsg });
                return;
            }
            

            Logger.WriteLine("UpdateManager: SetForFailed - Enter");
            this._displayState = ShowState.State_Failed;
            this.btnNext.Enabled = false;
            this.btnDownload.Enabled = false;
            this.btnCancel.Enabled= false;
            this.btnFinish.Enabled = true;
            
            this.btnFinish.Visible = true;
            this.btnFinish.BringToFront();
            this.btnBack.Visible = false;
            this.btnBundleDetail.Visible = false;

            if (isServerMsg)
            {
                this.lblOutcome_Failed.Text = error;
            }
            else
            {
                this.lblOutcome_Failed.Text = Resources.Text_UpdateFailedMsg + Environment.NewLine +
                    Resources.Text_UpdateServerProblemMsg + Environment.NewLine +
                    Resources.Text_UpdateFailedVerifyConnectionMsg;                    
            }

            Logger.WriteLine("UpdateManager.SetForFailed: " + error);
            this.tabPagesContainer.SelectedTabPage = this.pageFailed;
            Cursor.Current = Cursors.Default;
            Logger.WriteLine("UpdateManager: SetForGot - Exit");
        }

        /// <summary>
        /// Finished page for a result that changes only the licence. With no message, the resource
        /// success text is shown.
        /// </summary>
        private void SetForLicenseOnlyUpdate_Success(string message)
        {
            this.btnBack.Visible = false;
            this.btnInstall.Enabled = false;
            this.btnCancel.Enabled = false;
            this.btnBundleDetail.Visible = false;
            this.btnFinish.Enabled = true;

            this.btnFinish.Visible = true;
            this.btnFinish.BringToFront();
            this.btnFinish.Focus();


            if (string.IsNullOrEmpty(message))
            {
                this.txtOutcome.Text = Resources.Text_SuccessUpdateToVersionMsg;
            }
            else
            {
                this.txtOutcome.Text = message;              
            }

            this._displayState = ShowState.State_Finished_Success;
            this.tabPagesContainer.SelectedTabPage = this.pageFinished;
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// With continueNext, Next takes the place of Finish and the state becomes State_Continue,
        /// so the next click runs SetContinue for the payload UpdateComplete picked. Without it,
        /// Finish closes the form.
        /// </summary>
        private void SetForFinished_Success(string message, bool continueNext)
        {
            Logger.WriteLine("UpdateManager: SetForFinished - Enter");

            this.btnBack.Visible = false;
            this.btnInstall.Enabled = false;
            this.btnCancel.Enabled = false;
            this.btnBundleDetail.Visible = false;

            this.btnFinish.Enabled = true;
            this.btnFinish.Visible = true;
            this.btnFinish.BringToFront();
            this.btnFinish.Focus();

            if (continueNext)
            {
                this._displayState = ShowState.State_Continue;

                this.btnFinish.Visible = false;
                this.btnNext.Visible = true;
                this.btnNext.Enabled = true;
                this.btnNext.BringToFront();
                this.btnNext.Focus();

                if (_versionToGet != null)
                {
                    _versionToGet.ToString();
                }               

            }
            else
            {
                if (this._update != null)
                {
                    if (this._update.Version != null)
                    {
                        this._update.Version.ToString();
                    }
                }

                
            }

            // An empty message from the apply result falls back to the resource success text.
            if (string.IsNullOrEmpty(message))
            {
                this.txtOutcome.Text = Resources.Text_SuccessUpdateToVersionMsg;
            }
            else
            {
                this.txtOutcome.Text = message;
            }

            this.tabPagesContainer.SelectedTabPage = this.pageFinished;
            Cursor.Current = Cursors.Default;
            Logger.WriteLine("UpdateManager: SetForFinished - Exit");
        }

        /// <summary>
        /// Leaves _displayState unchanged and shows the apply message on the failed page, or, when
        /// it is empty, the resource not-completed text.
        /// </summary>
        private void SetForFinished_Failed(string message)
        {
            this.btnBack.Visible = false;
            this.btnInstall.Enabled = false;
            this.btnCancel.Enabled = false;
            this.btnBundleDetail.Visible = false;
            this.btnFinish.Enabled = true;

            this.btnFinish.Visible = true;
            this.btnFinish.BringToFront();

            if (string.IsNullOrEmpty(message))
            {
                this.lblOutcome_Failed.Text = Resources.Text_UpdateNotCompletedMsg;
            }
            else
            {
                this.lblOutcome_Failed.Text = message;
            }

            this.tabPagesContainer.SelectedTabPage = this.pageFailed;
            Cursor.Current = Cursors.Default;
        }
       
        #endregion

        #region RtfViewer

        private void CreateRtfControl()
        {
            // Idempotent: a viewer already in place is kept, with its loaded document.
            if(_rtfAgreement != null)
                return;

            this.SuspendLayout();
            this._rtfAgreement = new DevExpress.XtraRichEdit.RichEditControl();
            this._rtfAgreement.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;

            this._rtfAgreement.Location = new System.Drawing.Point(3, 3);
            this._rtfAgreement.Name = "rtfAgreement";
            this._rtfAgreement.Options.Behavior.MinZoomFactor = 0f;
            // The height of 200 ends above the acknowledgement checkbox, which sits lower on the
            // same page.
            this._rtfAgreement.Size = new System.Drawing.Size(545, 200);
            this._rtfAgreement.TabIndex = 2;
            this._rtfAgreement.Text = "richEditControl1";
            this._rtfAgreement.Views.SimpleView.Padding = new DevExpress.Portable.PortablePadding(5, 1, 10, 0);
            // Read-only, so the statement text cannot be edited.
            this._rtfAgreement.ReadOnly = true;
            

            this.pageStatement.Controls.Add(this._rtfAgreement);
            this.ResumeLayout();
        }
        /// <summary>
        /// Disposes the viewer and clears the field, so the next CreateRtfControl builds a new one.
        /// </summary>
        private void RemoveRtfControl()
        {
            if(_rtfAgreement == null)
                return;

            this.SuspendLayout();

            this.pageStatement.Controls.Remove(this._rtfAgreement);
            _rtfAgreement.Dispose();
            _rtfAgreement = null;
            this.ResumeLayout();
        }

        /// <summary>
        /// Leaving the statement page frees the viewer and its document.
        /// </summary>
        private void pageStatement_Leave(object sender, EventArgs e)
        {
            this.RemoveRtfControl();
        }

        /// <summary>
        /// Continue has two meanings. On a found page that requires registration it starts the
        /// download directly. Everywhere else it acts as Next for the current state, such as the
        /// bundle page or the subscription error page.
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            if (this._displayState == ShowState.State_Found && _updateEx.RequireRegistration)
            {
                this.btnDownload_Click(sender, e);
            }
            else
            {
                this.btnNext_Click(sender, e);
            }

        }

        #endregion RtfView

        /// <summary>
        /// Hides itself when the update is not an OUS bundle. Otherwise it opens the bundle
        /// document in IExplore.exe. The address is built from the full payload's country code and
        /// an environment name: SANDBOX when either configuration file exists, PROD otherwise. Any
        /// failure is written to the log and nothing is shown to the user.
        /// </summary>
        private void btnBundleDetail_Click(object sender, EventArgs e)
        {
            if (!_updateEx.OUSUpgrade)
            {
                this.btnBundleDetail.Enabled = false;
                this.btnBundleDetail.Visible = false;
                return;

            }

            string url = string.Empty;

            try
            {
                string environment = "PROD";

                if (File.Exists(CommonResources.SandboxConfigFileLocation) || File.Exists(CommonResources.RDConfigurationFileLocation))
                {
                    environment = "SANDBOX";
                }

                url = string.Format(CommonResources.OUSBundlePdfUrl, _updateEx.FullUpdate.CountryCode, environment).Trim();
                System.Diagnostics.Process.Start("IExplore.exe", url);
            }
            catch (Exception excp)
            {
                Logger.WriteLine("Exception while open IE for bundle detail PDF:" + url);
                Logger.WriteLine(excp.ToString());
            }
        }

        private void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            // Agree follows the checkbox, so a tick is needed before Agree can be clicked.
            this.btnEulaAgree.Enabled = chkAgree.Checked;
        }

        /// <summary>
        /// An OUS upgrade goes to the bundle install path. Anything else starts the download.
        /// </summary>
        private void btnEulaAgree_Click(object sender, EventArgs e)
        {
            Logger.WriteLine("UpdateManager: EulaAgreeClick - Enter");

            if (this._updateEx.OUSUpgrade)
            {
                // The state must be set before the call, because btnInstall_Click tests for
                // State_SubscriptionBundle to apply the bundle and close.
                this._displayState = ShowState.State_SubscriptionBundle;
                btnInstall_Click(sender, e);                              
            }

            else
            {
                this._displayState = ShowState.State_Getting;
                btnDownload_Click(sender, e);
            }
            Logger.WriteLine("UpdateManager: EulaAgreeClick - Exit");
        }


        private void btnDecline_Click(object sender, EventArgs e)
        {
            // The state is set before the page, so Back on the decline page returns to the
            // agreement.
            this._displayState = ShowState.State_EulaDecline;
            this.SetForEulaDeclined();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Exit shares Cancel's path: Close, then OnClosing's confirmation.
            this.btnCancel_Click(sender, e);
        }


        /// <summary>
        /// The list is drawn by this handler. The selected row gets a light yellow background and
        /// the others white, and the text is drawn in black at the item's rectangle.
        /// </summary>
        private void lbApplying_DrawItem(object sender, DrawItemEventArgs e)
        {            
            e.DrawBackground();

            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            int index = e.Index;

            // The index check skips drawing when an owner-drawn ListBox passes -1 or an index past
            // the end, for example while the list is empty or being cleared.
            if (index >= 0 && index < lbApplying.Items.Count)
            {
                Graphics g = e.Graphics;

                //Draw the background of the ListBox control for each item.
                SolidBrush myBrush = new SolidBrush(
                    selected ?   System.Drawing.Color.LightGoldenrodYellow : System.Drawing.Color.White);
                g.FillRectangle(myBrush, e.Bounds);

                // Draw the current item text
                string text = lbApplying.Items[index].ToString();
                SolidBrush textBrush = new SolidBrush(System.Drawing.Color.Black);
                g.DrawString(text, e.Font, textBrush, lbApplying.GetItemRectangle(index).Location);
                // Both brushes are disposed after each item is drawn, because a new pair is
                // created for every row.
                myBrush.Dispose();
                textBrush.Dispose();
              
            }
            e.DrawFocusRectangle();

        }

     
    }
}
