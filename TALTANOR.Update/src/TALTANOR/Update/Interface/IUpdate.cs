using System;
using System.Collections.Generic;

namespace TALTANOR.Update.Interface
{
    /// <summary>
    /// One update offered by the update service. Updates sort by version.
    /// </summary>
    public interface IUpdate : IComparable<IUpdate>
    {
        string Type { get; set; }

        long Size { get; set; }

        string Description { get; set; }

        string DID { get; set; }

        int OsType { get; set; }

        string CountryCode { get; set; }

        string Filename { get; set; }

        byte[] BundleToken { get; set; }

        PayloadType PayloadType { get; set; }

        Version Version { get; set; }

        /// <summary>
        /// Where the downloaded file is kept.
        /// </summary>
        string FullPath { get; set; }

        Uri Uri { get; set; }

        /// <summary>
        /// The versions this update applies to, or null when it is not limited.
        /// </summary>
        List<string> Targets { get; set; }

        /// <summary>
        /// True when the downloaded file has the size the service gave.
        /// </summary>
        bool Validate();
    }
}
