using System.Runtime.InteropServices;

namespace TALTANOR.Common
{
    /// <summary>
    /// The header of a MODIS preset (config) file. Its year, make, sensor and condition indexes
    /// are read and written at the same offsets as a data file's, so it has the same layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MODISCNFGFILEHEADER
    {
        public uint dwStamp;
        public int yearIdx;
        public int makerIdx;
        public int testAreaIdx;
        public int testResultIdx;
    }
}
