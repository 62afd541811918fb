namespace TALTANOR.Update
{
    /// <summary>
    /// The package the update service offers a device: its DID (VersionInfo), where to download
    /// it, its description, file name and size.
    /// </summary>
    public class UpgradeData
    {
        public string VersionInfo { get; set; }

        public string DownloadURL { get; set; }

        public string Description { get; set; }

        public string FileName { get; set; }

        public long FileSize { get; set; }
    }
}
