using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using TALTANOR.Common;
using TALTANOR.Update.Properties;

namespace TALTANOR.Update
{
    /// <summary>
    /// Class defines the complete function for the Web control  
    /// This abstracts the connection handling
    /// </summary>
    public class WebCtrlDLStringCompleteEventArgs : EventArgs
    {
        public bool UpdateCheckComplete { get; set; } = true;
    }

    public class WebCtrl
    {
        ExtendedWebClient _webClient;
        #region Public Events Declarations

        // Downloading Event for the DL to start
        internal event Downloading dlStarted;

        // Download Completion Event
        internal event DownloadFileComplete dlFileComplete;

        // Event for the end of a DL String operation
        internal event DownloadStringComplete dlStringComplete;

        // Event for update of Progress bar
        internal event DownloadProgressChanged dlPercentChanged;

        // Event for cancelling a Download
        internal event DownloadCancel dlCancelled;

        // Event for failing a download
        internal event DownloadFailed dlFailed;

        #endregion

        #region Constructors

        public WebCtrl()
        {
            this.ResetClient();
        }

        /// <summary>
        /// Resets the client to initialized state.
        /// </summary>
        private void ResetClient()
        {
            // Each operation gets a new client. The cache is bypassed so every update check
            // returns the current server data, and the timeout is in milliseconds.
            _webClient = new ExtendedWebClient();
            _webClient.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
            _webClient.Encoding = System.Text.Encoding.UTF8;
            _webClient.UseDefaultCredentials = true;
            _webClient.Timeout = 200000; // 200 seconds
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            _webClient.Headers.Add(HttpRequestHeader.UserAgent, assemblyName.Name);

            //This method registers a background operation for the current AppDomain
            NetworkChange.NetworkAddressChanged -= new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);
            NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);

            _webClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(this.DownloadStringFinished);
            _webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.DownloadFileFinished);
            _webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.PercentChanged);
        }

        #endregion

        private bool _connectionErrorMsgDisplayed;

        #region Public Properties / Methods

        /// <summary>
        /// calls a check connection.
        /// </summary>
        public bool HasConnection
        {
            get { return CheckConnection(); }
        }

        /// <summary>
        /// Returns true if a download or getstring is currently in progress
        /// </summary>
        /// 
        public bool IsBusy
        {
            get
            {
                return _webClient == null ? false : _webClient.IsBusy;
            }
        }

        /// <summary>
        /// Event handler for network interface up/down change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Event Args for network interface responses</param>
        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            // On an address change that leaves no working connection, any running download is
            // cancelled. CheckConnection can show a message box from the thread that raised the
            // event.
            if (!CheckConnection())
            {
                CancelDownload();
            }
        }

        /// <summary>
        /// Gets a string representation of the url for the string as the response
        /// </summary>
        /// <param name="uriString">URI to call</param>
        public void GetAsString(string uriString, bool fromCheckComplete)
        {
            try
            {
                GetAsString(new Uri(uriString), fromCheckComplete);
            }
            catch
            {
                Logger.WriteLine($"{uriString} is unreachable.");
                Exception err = new WebException("Unable to connect to the internet", WebExceptionStatus.ConnectFailure);
                this.dlFailed?.Invoke(this, new EventArgs(), err);
            }
        }

        /// <summary>
        /// Gets a string representation of the url for the string as the response
        /// </summary>
        /// <param name="uri">URI to call</param>
        public void GetAsString(Uri uri, bool fromCheckComplete)
        {
            if (!CheckConnection())
            {
                Exception err = new WebException("Unable to connect to the internet", WebExceptionStatus.ConnectFailure);
                this.dlFailed?.Invoke(this, new EventArgs(), err);
                return;
            }

            // A call made while the client is busy is dropped silently, with no event raised.
            if (!this.IsBusy)
            {
                ResetClient();
                // On a background thread the download runs synchronously and raises
                // dlStringComplete directly, with no dlStarted event. Exceptions from
                // DownloadString go to the caller rather than to dlFailed.
                if (Thread.CurrentThread.IsBackground)
                {
                    string result = _webClient.DownloadString(uri);
                    if (this.dlStringComplete != null)
                    {
                        WebCtrlDLStringCompleteEventArgs webCtrlDLStringEventArgs = new WebCtrlDLStringCompleteEventArgs();
                        webCtrlDLStringEventArgs.UpdateCheckComplete = fromCheckComplete;
                        this.dlStringComplete(this, webCtrlDLStringEventArgs, result);
                    }
                }
                else
                {
                    //make async call, process responses in event handlers.
                    _webClient.DownloadStringAsync(uri);
                    this.DownloadStarted();
                }
            }
        }

        /// <summary>
        /// Downloads the specified uri to a particular file location.
        /// </summary>
        /// <param name="uriString">URI to call for the DL</param>
        /// <param name="fileName">Filename to use for the DL</param>
        public void GetFile(string uriString, string fileName)
        {
            GetFile(new Uri(uriString), fileName);
        }

        /// <summary>
        /// Downloads the specified uri to a particular file location.
        /// </summary>
        /// <param name="uri">URI to call for the DL</param>
        /// <param name="fileName">Filename to use for the DL</param>
        public void GetFile(Uri uri, string fileName)
        {
            if (!CheckConnection())
            {
                Exception err = new WebException("Unable to connect to the internet", WebExceptionStatus.ConnectFailure);
                this.dlFailed?.Invoke(this, new EventArgs(), err);
                return;
            }

            if (!this.IsBusy)
            {
                ResetClient();

                _webClient.DownloadFileAsync(uri, fileName);
                this.DownloadStarted();
            }
        }

        /// <summary>
        /// Prematurely ends a downloadasync call triggered by the download method.
        /// </summary>
        public void CancelDownload()
        {
            if (_webClient.IsBusy)
            {
                _webClient.CancelAsync();
            }
        }
        #endregion

        #region Private Functions


        

        private bool InternetProblemMessage()
        {
            // The dialog is shown only once per outage and returns the user's answer. Once it has
            // been shown, this returns true until a probe succeeds.
            if (!_connectionErrorMsgDisplayed)
            {
                _connectionErrorMsgDisplayed = true;
                return System.Windows.Forms.MessageBox.Show(Update_Resources.Text_INetConnxMsg,
                    System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes;
            }
            return true;
        }

        /// <summary>
        /// Function verifies that the internet is working correctly before downloading the file.
        /// </summary>
        /// <returns>boolean value of whether the internet is available</returns>
        private bool CheckConnection()
        {
            // Connectivity needs both an interface that has sent and received traffic and a
            // successful HTTP request to the probe URL (a setting). Any exception counts as no
            // connection.
            try
            {
                if (IsNetworkAvailable())
                {
                    using (WebClient wClient = new WebClient())
                    {
                        using (wClient.OpenRead(Settings.Default.ConnectionProbeUrl))
                        {
                            // A successful probe re-arms the one-time warning dialog so it can
                            // show again after the next outage.
                            _connectionErrorMsgDisplayed = false;
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
            // On a background thread the warning is shown once, but the check still reports a
            // connection, so the request goes ahead and any failure surfaces from the download
            // itself.
            if (Thread.CurrentThread.IsBackground)
            {
                InternetProblemMessage();
                return true;
            }
            else
            {
                // On a foreground thread a Yes answer to the warning continues as if connected.
                // After the first warning, later failures return true without asking again.
                if (InternetProblemMessage())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks for a valid internet connection using the Network Interface class
        /// </summary>
        /// <returns>Connection Status</returns>
        private static bool IsNetworkAvailable()
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (var networkInterface in allNetworkInterfaces)
                {
                    // Tunnel and loopback adapters are skipped, and an interface counts only if it
                    // has both received and sent some bytes.
                    if (networkInterface.OperationalStatus == OperationalStatus.Up && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Tunnel && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        IPv4InterfaceStatistics statistic = networkInterface.GetIPv4Statistics();
                        //First check if this device has ever sent or received bytes. It accounts for
                        //network interface cards that...
                        if ((statistic.BytesReceived > 0) && (statistic.BytesSent > 0))
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Handles the start of the downloads
        /// </summary>
        private void DownloadStarted()
        {
            if (this.dlStarted != null)
            {
                this.dlStarted(this, null);
            }
        }

        /// <summary>
        /// Handles the end of downloads
        /// </summary>
        private void DownloadCancelled()
        {
            if (this.dlCancelled != null)
            {
                this.dlCancelled(this, null);
            }
        }
        #region Event Handlers

        /// <summary>
        /// Handles the end of the DownloadString Activity
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Arguments containing the DL status</param>
        private void DownloadStringFinished(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (this.dlFailed != null)
                {
                    this.dlFailed(this, e, e.Error);
                }
            }
            else if (e.Cancelled)
            {
                DownloadCancelled();
            }
            else
            {
                if (this.dlStringComplete != null)
                {
                    // Async completions always report UpdateCheckComplete as true; the
                    // fromCheckComplete flag passed in is used only on the synchronous path.
                    this.dlStringComplete(this, new WebCtrlDLStringCompleteEventArgs(), e.Result);
                }
            }
        }

        /// <summary>
        /// Handles the end of the Download File Activity
        /// </summary>
        /// <param name="sender">Sender of the Event</param>
        /// <param name="e">Arguments containing the DL status</param>
        private void DownloadFileFinished(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Error is checked before Cancelled, so a download that fails during cancellation is
            // reported as failed, not cancelled.
            if (e.Error != null)
            {
                if (this.dlFailed != null)
                {
                    this.dlFailed(this, e, e.Error);
                }
            }
            else if (e.Cancelled)
            {
                DownloadCancelled();
            }
            else if (this.dlFileComplete != null)
            {
                this.dlFileComplete(this, e);
            }
        }

        /// <summary>
        /// Event Handler for a change in the percent downloaded
        /// </summary>
        /// <param name="sender">Sender of the Event - ignored</param>
        /// <param name="e">DL Status Arguments contianing New Percent DLed</param>
        private void PercentChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (this.dlPercentChanged != null)
            {
                this.dlPercentChanged(this, e, e.TotalBytesToReceive, e.BytesReceived, e.ProgressPercentage);
            }
        }

        #endregion

        #endregion

        #region Delegates
        public delegate void DownloadCancel(object sender, EventArgs e);

        public delegate void DownloadFailed(object sender,EventArgs e, Exception error);

        public delegate void DownloadFileComplete(object sender,EventArgs e);

        public delegate void DownloadProgressChanged(object sender,EventArgs e, long totalBytes, long bytesRecieved, int percentComplete);

        public delegate void DownloadStringComplete(object sender,WebCtrlDLStringCompleteEventArgs e, string result);

        public delegate void Downloading(object sender,EventArgs e);
        #endregion
    }
}
