// Stand-in for NagIdentifier of the maker's licence library Dortatro.Diagnostics.Products.CLI.
namespace Dortatro.Diagnostics.Products.CLI
{
    public enum NagIdentifier
    {
        AnonymousLegacyLicense,
        MaxValue
    }
}
