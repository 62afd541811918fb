using System.Runtime.InteropServices;

namespace TALTANOR.Common
{
    /// <summary>
    /// The 20-byte header of a MODIS data file: the stamp, then the year, make, sensor and
    /// condition indexes, each a little-endian 32-bit value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MODISDATEFILEHEADER
    {
        public uint dwStamp;
        public int yearIdx;
        public int makerIdx;
        public int testAreaIdx;
        public int testResultIdx;
    }
}
