/*
 * Static helpers that probe the local machine: whether certain files exist, whether processes with
 * certain names are running, stopping the auto-start process, and comparing two files by SHA-256
 * hash. Nothing is cached, so every property read or call checks the file system or the process
 * list again.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;
using SOD.Common;

namespace TALTANOR.Common
{
    public static class CommonUtilities
    {
        public static int MAX_STRING_SIZE = 300;
        static string SSCAUTOSTART = "ShopStreamConnectAutoStart";
        static string SCANBAYDLL = @"C:\DSS\ScanBayDSS.dll";

        static string OUSAPP = "OnlineUpdateService";

        public static bool OUSInstalled
        {
            get
            {
                // Any exception from building or checking the path is swallowed, so the property
                // reports false rather than throwing.
                try
                {
                    // Expects the executable in a folder named "TALTANOR." plus the app name under the
                    // application base directory.
                    string ousInstallLocation = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TALTANOR." + OUSAPP), OUSAPP + ".exe");
                    return File.Exists(ousInstallLocation) ? true : false;
                }
                catch { }
                return false;
            }
        }

        public static bool OUSRunning
        {
            get
            {
                foreach (Process i in Process.GetProcesses())
                {
                    // Matches by substring and ignores case, so any process whose name contains
                    // the app name counts; isTALTANORAutoStartRunning below is case-sensitive.
                    if (i.ProcessName.ToUpper().Contains(OUSAPP.ToUpper()))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public static bool isScanBayInstalled()
        {
            return File.Exists(SCANBAYDLL);
        }


        /// <summary>
        /// Describes whether ShopStream Connect Auto Start application is running.
        /// </summary>
        /// <returns></returns>
        public static bool isTALTANORAutoStartRunning()
        {
            foreach (Process i in Process.GetProcesses())
            {
                if (i.ProcessName.Contains(SSCAUTOSTART))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Stops the ShopStreamConnectAutoStart App
        /// </summary>
        /// <returns></returns>
        public static bool stopTALTANORAutoStart()
        {
            Logger.WriteLine("Entering StopTALTANORAutoStart");
            try
            {
                // When the process is not running, control skips to the final log line and returns
                // false, the same result as an exception.
                if (isTALTANORAutoStartRunning( ))
                {
                    bool processStopped = false;
                    //list out all the process
                    foreach (Process i in Process.GetProcessesByName(SSCAUTOSTART))
                    {

                        if (i.ProcessName.Contains(SSCAUTOSTART))
                        {
                            Logger.WriteLine("Terminate AutoStart Begin");
                            processStopped = true;
                            // If Kill fails, control jumps to the catch and ends the loop, so
                            // later matches keep running and the method returns false.
                            i.Kill();
                            Logger.WriteLine("Terminate AutoStart OK");
                        }

                    }

                    if (processStopped)
                        Logger.WriteLine("CommonUtilities.stopTALTANORAutoStart(): ShopStreamConnectAutoStart was stopped.");
                    else
                        Logger.WriteLine("CommonUtilities.stopTALTANORAutoStart(): Process not found.");
                    // Returns true once the process was seen running, even when GetProcessesByName
                    // then finds none to kill; the two log lines tell these cases apart.
                    return true;
                }

            }
            catch (Exception e)
            {
                Logger.WriteLine("CommonUtilities.stopTALTANORAutoStart(): An error occurred while trying to stop ShopStreamConnectAutoStart " + e.Message);
            }


            Logger.WriteLine("Exiting StopTALTANORAutoStart");
            return false;

        }

        /// <summary>
        /// Hashes each file in full with SHA-256 and compares the uppercase hex strings, so true
        /// means identical digests. Errors opening either file, such as a missing path, are not
        /// caught and reach the caller.
        /// </summary>
        public static bool CompareFileChecksums(string file1, string file2)
        {
            string computedHashCode1;
            string computedHashCode2;
            using (FileStream file = File.OpenRead(file1))
            {
                using (SHA256Managed sha = new SHA256Managed())
                {
                    // BitConverter.ToString gives pairs such as "3F-A0"; removing the dashes
                    // leaves 64 hex characters for a 32-byte hash.
                    computedHashCode1 = BitConverter.ToString(sha.ComputeHash(file)).Replace("-", string.Empty);
                }
            }

            using (FileStream file = File.OpenRead(file2))
            {
                using (SHA256Managed sha = new SHA256Managed())
                {
                    computedHashCode2 = BitConverter.ToString(sha.ComputeHash(file)).Replace("-", string.Empty);
                }
            }

            if (computedHashCode1 != computedHashCode2)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
