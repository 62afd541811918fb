// Stand-in for LicenseHelpers of the maker's licence library Dortatro.Diagnostics.Products.CLI:
// reading a build DID and serial numbers. The maker's DID format is not known; the stand-in's own
// is "<platform>_<market>_<major>.<minor>.<build>", for example "SCANTOOL_US_7.2.1", and anything
// after a further '_' (a build tag) is not part of the extracted DID.
using System;
using System.Globalization;
using System.Linq;
using System.Numerics;

namespace Dortatro.Diagnostics.Products.CLI
{
    public static class LicenseHelpers
    {
        public static bool IsDID(string did)
        {
            string[] parts = Split(did);
            Version version;
            return parts.Length >= 3 && parts[0].Length > 0 && parts[1].Length > 0 && Version.TryParse(parts[2], out version);
        }

        /// <summary>
        /// The DID without its build tag; an empty string when it is not a DID.
        /// </summary>
        public static string GetExtractedDID(string did)
        {
            return IsDID(did) ? string.Join("_", Split(did).Take(3)) : string.Empty;
        }

        /// <summary>
        /// The platform part; an empty string when it is not a DID.
        /// </summary>
        public static string GetPlatform(string did)
        {
            return IsDID(did) ? Split(did)[0] : string.Empty;
        }

        /// <summary>
        /// The market part; an empty string when it is not a DID.
        /// </summary>
        public static string GetMarket(string did)
        {
            return IsDID(did) ? Split(did)[1] : string.Empty;
        }

        /// <summary>
        /// The version part; null when it is not a DID.
        /// </summary>
        public static Version GetDIDVersion(string did)
        {
            return IsDID(did) ? Version.Parse(Split(did)[2]) : null;
        }

        /// <summary>
        /// The version of the extracted DID; null when it is not a DID.
        /// </summary>
        public static Version GetExtractedDIDVersion(string did)
        {
            return GetDIDVersion(GetExtractedDID(did));
        }

        /// <summary>
        /// The serial bytes from their decimal form (an unsigned big-endian number, as
        /// SOD.Common.SystemBin.GetLongSerialString writes it); null for null.
        /// </summary>
        public static byte[] GetSerialFromLongSerialString(string serial)
        {
            if (serial == null)
            {
                return null;
            }
            byte[] littleEndian = BigInteger.Parse(serial, NumberStyles.None, CultureInfo.InvariantCulture).ToByteArray();
            int length = littleEndian.Length;
            while (length > 1 && littleEndian[length - 1] == 0)
            {
                length--;
            }
            return littleEndian.Take(length).Reverse().ToArray();
        }

        private static string[] Split(string did)
        {
            return (did ?? string.Empty).Split('_');
        }
    }
}
