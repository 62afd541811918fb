/*
 * Appends timestamped lines to Logger.txt in the shared application data folder, and can delete
 * that file. Both methods return without doing anything when the folder is missing, and both
 * swallow every exception, so logging does not throw into callers.
 */
using System;
using System.IO;

namespace TALTANOR.Common
{
    public class Logger
    {
        public static void WriteLine(string message)
        {
            try
            {
                //Get the location for the shared pmuser settings
                string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                appDataFolder = Path.Combine(appDataFolder, CommonResources.CommAppDataFolder);

                //Do not log if the folder doesn't exist
                if (!Directory.Exists(appDataFolder))
                {
                    // The folder is not created here. Until other code creates it, such as
                    // ApplicationPreferences' file lookup, calls are dropped.
                    return;
                }

                // Builds month/day/year and 24-hour time with two-digit fields and a four-digit
                // year, independent of culture, in the form MM/dd/yyyy HH:mm:ss.
                string timestamp = DateTime.Now.Month.ToString("d2") + "/" + DateTime.Now.Day.ToString("d2") + "/" + DateTime.Now.Year.ToString("d4") + " " + DateTime.Now.Hour.ToString("d2") + ":" + DateTime.Now.Minute.ToString("d2") + ":" + DateTime.Now.Second.ToString("d2");
                FileInfo myfile = new FileInfo(appDataFolder + @"\Logger.txt");
                string messageToWrite = string.Empty;
                // Each entry is one line: the timestamp, a pipe, the message, then the platform
                // newline.
                messageToWrite = string.Format("{0}|{1}{2}", timestamp, message, Environment.NewLine);

                //if the log file doesn't exist yet
                if (!myfile.Exists)
                {
                    // write the contents to a file
                    using (StreamWriter writer = myfile.CreateText())
                    {
                        writer.Write(messageToWrite);
                    }
                }
                else
                {
                    //append the contents to the file.
                    using (StreamWriter appender = myfile.AppendText())
                    {
                        appender.Write(messageToWrite);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any failure, such as the file being open elsewhere, is swallowed and the log stays in
        /// place.
        /// </summary>
        public static void Reset()
        {
            try
            {
                //Get the location for the shared pmuser settings
                string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                appDataFolder = Path.Combine(appDataFolder, CommonResources.CommAppDataFolder);

                //Remove the file if it Exists
                if (!Directory.Exists(appDataFolder))
                {
                    return;
                }

                FileInfo fileInfo = new FileInfo(appDataFolder + @"\Logger.txt");
                if (fileInfo.Exists)
                {
                    // Clearing the attributes first lets a read-only log file be deleted, since
                    // Delete fails on a read-only file.
                    fileInfo.Attributes = FileAttributes.Normal;
                    fileInfo.Delete();
                }
            }
            catch (Exception)
            {
            }
        }   
    }
}
