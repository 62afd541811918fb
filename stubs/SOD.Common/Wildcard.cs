// Stand-in for the maker's SOD.Common.Wildcard: a file name pattern with '*' and '?' as a regular
// expression that matches whole names.
using System.Text.RegularExpressions;

namespace SOD.Common
{
    public class Wildcard : Regex
    {
        public Wildcard(string pattern, RegexOptions options)
            : base("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", options)
        {
        }
    }
}
