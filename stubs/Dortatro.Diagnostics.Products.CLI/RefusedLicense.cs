// Stand-in for the licence object the maker's licence library Dortatro.Diagnostics.Products.CLI
// returns. Here it only says why the licence was refused; it holds no licence data.
using System;

namespace Dortatro.Diagnostics.Products.CLI
{
    internal class RefusedLicense : ILicense
    {
        public RefusedLicense(LicenseStatus status)
        {
            LicenseStatus = status;
        }

        public LicenseStatus LicenseStatus { get; private set; }

        public string Build_DID { get { return null; } }

        public string Bundle { get { return null; } }

        public Version BuildVersion { get { return null; } }

        public string Market { get { return null; } }

        public SaleStatus SaleStatus { get { return SaleStatus.Unknown; } }
    }
}
