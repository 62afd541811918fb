using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace TALTANOR.Update
{
    /// <summary>
    /// The User Account Control elevation of the program's process.
    /// </summary>
    internal static class UACController
    {
        private const uint TOKEN_QUERY = 0x0008;

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr processHandle, uint desiredAccess, out IntPtr tokenHandle);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool GetTokenInformation(IntPtr tokenHandle, TOKEN_INFORMATION_CLASS tokenInformationClass,
            out TOKEN_ELEVATION_TYPE tokenInformation, int tokenInformationLength, out int returnLength);

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr handle);

        [DllImport("libc")]
        private static extern uint geteuid();

        /// <summary>
        /// The elevation type of the process token. Where there is no such token (Mono on Linux),
        /// the superuser counts as elevated and any other user as a standard user.
        /// </summary>
        public static TOKEN_ELEVATION_TYPE GetElevationType()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return geteuid() == 0 ? TOKEN_ELEVATION_TYPE.TokenElevationTypeFull : TOKEN_ELEVATION_TYPE.TokenElevationTypeDefault;
            }

            IntPtr token;
            if (!OpenProcessToken(Process.GetCurrentProcess().Handle, TOKEN_QUERY, out token))
            {
                return TOKEN_ELEVATION_TYPE.TokenElevationTypeDefault;
            }
            try
            {
                TOKEN_ELEVATION_TYPE type;
                int length;
                return GetTokenInformation(token, TOKEN_INFORMATION_CLASS.TokenElevationType, out type, sizeof(int), out length)
                    ? type : TOKEN_ELEVATION_TYPE.TokenElevationTypeDefault;
            }
            finally
            {
                CloseHandle(token);
            }
        }
    }
}
