// Stand-in for License of the maker's licence library Dortatro.Diagnostics.Products.CLI. The real
// library checks the maker's signature on a device licence; that cannot be done here, so every
// licence is refused: a missing one as Missing, any other as Invalid. There is no Valid path.
namespace Dortatro.Diagnostics.Products.CLI
{
    public static class License
    {
        /// <summary>
        /// Loads a licence with its build file. Always refused; the identity, serial, build file
        /// and options are not looked at.
        /// </summary>
        public static ILicense LoadLicense(LicenseUserIdentity identity, byte[] serial, byte[] license, byte[] buildFile, object options = null)
        {
            return Refuse(license);
        }

        /// <summary>
        /// Loads a legacy licence. Always refused; the identity, serial and nag identifier are not
        /// looked at.
        /// </summary>
        public static ILicense LoadLicense(LicenseUserIdentity identity, byte[] serial, byte[] license, NagIdentifier nag)
        {
            return Refuse(license);
        }

        private static ILicense Refuse(byte[] license)
        {
            return new RefusedLicense(license == null || license.Length == 0 ? LicenseStatus.Missing : LicenseStatus.Invalid);
        }
    }
}
