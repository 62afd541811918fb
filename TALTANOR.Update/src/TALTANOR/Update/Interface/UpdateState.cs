namespace TALTANOR.Update.Interface
{
    /// <summary>
    /// Where an updater is in its work. The updaters and the wizard name some states differently;
    /// those names share a value, so each pair means one state.
    /// </summary>
    public enum UpdateState
    {
        /// <summary>
        /// A fresh updater: the enum's default.
        /// </summary>
        New = 0,
        ChkForUpdates,
        CheckUpdate = ChkForUpdates,
        Checking = ChkForUpdates,
        GetUpdate,
        DownloadingUpdate = GetUpdate,
        Available,
        Applying,
        Updating,
        Ready,
        Failed,
        Error,
        Canceled,
        Complete,
        Stopped
    }
}
