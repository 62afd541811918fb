/*
 * Declares the entry points of the native BundleExtractor.dll for extracting zip contents, running
 * installers and cleaning up directories. Every import uses the cdecl calling convention, passes
 * its strings as UTF-16 wide-character pointers and returns an int status.
 */
using System;
using System.Runtime.InteropServices;

namespace BundleExtractor
{
    public class ExtractorInterface
    {
        /// <summary>
        /// The delegate uses stdcall even though the imports use cdecl, so the native side must
        /// call it with stdcall; it receives one int progress value per call.
        /// </summary>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate void ProgressCallback(int value);
        [DllImport("BundleExtractor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ExtractFileFromZip([MarshalAs(UnmanagedType.LPWStr)] String ZipPath, [MarshalAs(UnmanagedType.LPWStr)] String Filename, [MarshalAs(UnmanagedType.LPWStr)] String ExtractPath);

        [DllImport("BundleExtractor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ExtractPackagesFromZip([MarshalAs(UnmanagedType.LPWStr)] String ZipPath, [MarshalAs(UnmanagedType.LPWStr)] String ExtractPath);
        /// <summary>
        /// The delegate is marshaled as a raw function pointer, so the caller must keep it
        /// referenced for as long as native code may call it, or the garbage collector can collect
        /// it.
        /// </summary>
        [DllImport("BundleExtractor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ExtractPackagesFromZipWithProgress([MarshalAs(UnmanagedType.LPWStr)] String ZipPath, [MarshalAs(UnmanagedType.LPWStr)] String ExtractPath, [MarshalAs(UnmanagedType.FunctionPtr)] ProgressCallback callbackPointer);
        /// <summary>
        /// Without a MarshalAs attribute, the bool parameter is marshaled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("BundleExtractor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ExecuteBundleInstaller([MarshalAs(UnmanagedType.LPWStr)] String InstallPath, bool bSuppressEula);


        [DllImport("BundleExtractor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ExtractSimpleInstall([MarshalAs(UnmanagedType.LPWStr)] String ZipPath, [MarshalAs(UnmanagedType.LPWStr)] String ExtractPath);
        [DllImport("BundleExtractor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ExecuteSimpleInstall([MarshalAs(UnmanagedType.LPWStr)] String ExtractPath, int InstallType);
        [DllImport("BundleExtractor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PreInstallCleanup([MarshalAs(UnmanagedType.LPWStr)] String ZipPath, [MarshalAs(UnmanagedType.LPWStr)] String ExtractPath, [MarshalAs(UnmanagedType.LPWStr)] String Drive);

        [DllImport("BundleExtractor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DirectoryCleanup([MarshalAs(UnmanagedType.LPWStr)] String DeletePath, bool DeleteFolder);
    }
}
