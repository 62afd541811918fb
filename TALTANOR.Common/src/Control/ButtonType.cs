namespace TALTANOR.Common.Control
{
    /// <summary>
    /// The role of a button in a dialog's button panel.
    /// </summary>
    public enum ButtonType
    {
        DialogButton,
        CancelButton
    }
}
