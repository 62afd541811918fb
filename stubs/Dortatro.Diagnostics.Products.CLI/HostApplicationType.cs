// Stand-in for HostApplicationType of the maker's licence library Dortatro.Diagnostics.Products.CLI.
namespace Dortatro.Diagnostics.Products.CLI
{
    public enum HostApplicationType
    {
        Host,
        DesktopInteractive
    }
}
