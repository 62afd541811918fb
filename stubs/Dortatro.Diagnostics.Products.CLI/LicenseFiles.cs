// Stand-in for LicenseFiles of the maker's licence library Dortatro.Diagnostics.Products.CLI: the
// licence files of a device (or an unpacked package) read from its folder. The file names are the
// stand-in's own: "license.ini" (legacy licence), "product.cfg" (licence from L2026 on) and
// "build.cfg" (its build file). A missing file leaves its bytes null. The stand-in does not read
// a serial number out of a licence, so Serial stays null.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Dortatro.Diagnostics.Products.CLI
{
    public class LicenseFiles
    {
        /// <summary>
        /// The names of the licence files on a device.
        /// </summary>
        public static class LicenseFileNames
        {
            public const string LICENSE_INI = "license.ini";
            public const string PRODUCT_CFG = "product.cfg";
        }

        private const string BuildFileName = "build.cfg";

        private readonly bool m_preL2026;

        public LicenseFiles(string folder)
        {
            // An L2026 licence, when present, is used before a legacy one.
            LicenseFileName = LicenseFileNames.PRODUCT_CFG;
            License = ReadFile(folder, LicenseFileName);
            m_preL2026 = License == null;
            if (m_preL2026)
            {
                LicenseFileName = LicenseFileNames.LICENSE_INI;
                License = ReadFile(folder, LicenseFileName);
            }
            else
            {
                BuildFile = ReadFile(folder, BuildFileName);
            }
        }

        /// <summary>
        /// A licence received from the update service, to be written under the given name.
        /// </summary>
        public LicenseFiles(byte[] license, string licenseFileName)
        {
            License = license;
            LicenseFileName = licenseFileName;
            m_preL2026 = !LicenseFileNames.PRODUCT_CFG.Equals(licenseFileName, StringComparison.OrdinalIgnoreCase);
        }

        public byte[] License { get; private set; }

        public byte[] BuildFile { get; private set; }

        public byte[] Serial { get; private set; }

        public string LicenseFileName { get; private set; }

        /// <summary>
        /// True unless the folder holds an L2026 licence.
        /// </summary>
        public bool IsPreL2026License()
        {
            return m_preL2026;
        }

        /// <summary>
        /// True when the zip is an integrated build package: in the stand-in's own form, one that
        /// holds at its top an inner package named "3-*.zip" (the form the BundleExtractor
        /// stand-in unpacks). False for any other zip or a file that is not a zip.
        /// </summary>
        public static bool IsIntegratedBuildPackage(string zipPath)
        {
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(zipPath))
                {
                    return zip.Entries.Any(e => e.FullName.StartsWith("3-") && !e.FullName.Contains("/")
                        && e.FullName.EndsWith(".zip", StringComparison.OrdinalIgnoreCase));
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static byte[] ReadFile(string folder, string fileName)
        {
            string path = Path.Combine(folder, fileName);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
    }
}
