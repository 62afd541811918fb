// Stand-in for SaleStatus of the maker's licence library Dortatro.Diagnostics.Products.CLI: how a
// device licence was sold. A refused licence says Unknown.
namespace Dortatro.Diagnostics.Products.CLI
{
    public enum SaleStatus
    {
        Unknown,
        Demo
    }
}
