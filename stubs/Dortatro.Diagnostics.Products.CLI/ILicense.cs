// Stand-in for ILicense of the maker's licence library Dortatro.Diagnostics.Products.CLI: a loaded
// device licence.
using System;

namespace Dortatro.Diagnostics.Products.CLI
{
    public interface ILicense
    {
        LicenseStatus LicenseStatus { get; }

        string Build_DID { get; }

        string Bundle { get; }

        Version BuildVersion { get; }

        string Market { get; }

        SaleStatus SaleStatus { get; }
    }
}
