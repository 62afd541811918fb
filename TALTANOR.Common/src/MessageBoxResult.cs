namespace TALTANOR.Common
{
    /// <summary>
    /// The button a MultiFileOperationMessageBox was closed with.
    /// </summary>
    public enum MessageBoxResult
    {
        None,
        Yes,
        YesToAll,
        No,
        Cancel
    }
}
