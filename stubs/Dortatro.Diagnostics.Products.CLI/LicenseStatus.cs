// Stand-in for LicenseStatus of the maker's licence library Dortatro.Diagnostics.Products.CLI. The
// stand-in never returns Valid.
namespace Dortatro.Diagnostics.Products.CLI
{
    public enum LicenseStatus
    {
        Valid,
        Missing,
        Invalid
    }
}
