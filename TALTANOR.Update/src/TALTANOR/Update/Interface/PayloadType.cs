namespace TALTANOR.Update.Interface
{
    /// <summary>
    /// What an update carries. The online update service bundle goes by three names in the
    /// updaters and the wizard; they share a value.
    /// </summary>
    public enum PayloadType
    {
        Software,
        CoreApplication,
        Update,
        ServiceUpdate,
        OUS,
        OusSub = OUS,
        OUSVendorBundle = OUS
    }
}
