/*
 * Downloads one file from a URL to a local path and returns whether it worked, giving up early
 * with false when no network is available. Any failure is logged and the destination file is
 * removed, so a failed call does not leave a partial download behind.
 */
using System;
using System.IO;
using TALTANOR.Common;

namespace TALTANOR.Update
{
    public class DeviceSettingsUpdater
    {
        public static bool DownloadDeviceSettingsFile(string url, string file)
        {
            bool result = true;
            try
            {
                // if network is not available, return
                if(!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                {
                    Logger.WriteLine("This computer is not connected to any network.");
                    return false;
                }

                using (ExtendedWebClient client = new ExtendedWebClient())
                {
                    client.Timeout = 60000;
                    client.DownloadFile(new Uri(url), file);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLine(String.Format("ERROR in download device settings file: {0} {1}", ex.Message, ex.InnerException));

                // This also deletes a file that was already at this path before the call, because
                // any exception from Uri parsing or the download lands here.
                if (File.Exists(file))
                    File.Delete(file);

                result = false;
            }

            return result;
        }
    }
}
