// Stand-in for LicenseUserIdentity of the maker's licence library Dortatro.Diagnostics.Products.CLI:
// who asks for a licence to be loaded.
namespace Dortatro.Diagnostics.Products.CLI
{
    public class LicenseUserIdentity
    {
        public HostApplicationType ApplicationType { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }

        public string Application { get; set; }
    }
}
