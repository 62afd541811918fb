// Stand-in for LicenseFiles of the maker's licence library Dortatro.Diagnostics.Products.CLI: the
// licence files of a device (or an unpacked package) read from its folder. The file names are the
// stand-in's own: "license.ini" (legacy licence), "product.cfg" (licence from L2026 on) and
// "build.cfg" (its build file). A missing file leaves its bytes null.
using System.IO;

namespace Dortatro.Diagnostics.Products.CLI
{
    public class LicenseFiles
    {
        private const string LegacyLicenseFileName = "license.ini";
        private const string LicenseFileName = "product.cfg";
        private const string BuildFileName = "build.cfg";

        private readonly bool m_preL2026;

        public LicenseFiles(string folder)
        {
            // An L2026 licence, when present, is used before a legacy one.
            License = ReadFile(folder, LicenseFileName);
            m_preL2026 = License == null;
            if (m_preL2026)
            {
                License = ReadFile(folder, LegacyLicenseFileName);
            }
            else
            {
                BuildFile = ReadFile(folder, BuildFileName);
            }
        }

        public byte[] License { get; private set; }

        public byte[] BuildFile { get; private set; }

        /// <summary>
        /// True unless the folder holds an L2026 licence.
        /// </summary>
        public bool IsPreL2026License()
        {
            return m_preL2026;
        }

        private static byte[] ReadFile(string folder, string fileName)
        {
            string path = Path.Combine(folder, fileName);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
    }
}
