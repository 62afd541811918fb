namespace TALTANOR.Update.Interface
{
    /// <summary>
    /// Which update service an updater talks to; the name is also sent to the service as the
    /// application mode.
    /// </summary>
    public enum UpdateMechanismTypes
    {
        Production,
        Staging,
        Sandbox,
        Development
    }
}
