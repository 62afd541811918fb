using System;

namespace TALTANOR.Update
{
    /// <summary>
    /// The operating system the program runs on, as program updates are offered for it.
    /// </summary>
    internal static class OSInfo
    {
        /// <summary>
        /// 64 on a 64-bit operating system, else 32.
        /// </summary>
        public static int Bits
        {
            get { return Environment.Is64BitOperatingSystem ? 64 : 32; }
        }
    }
}
