/*
 * Carries one download progress report for an updater's progress events; the values are given to
 * the constructor and, with private setters, are not changed afterwards.
 */
using System;

namespace TALTANOR.Update.Interface.UpdateEventArgs
{
    /// <summary>
    /// Download progress. TotalBytes is -1 when the server sent no length.
    /// </summary>
    public class UpdateProgressChangedEventArgs : EventArgs
    {
        public UpdateProgressChangedEventArgs(long totalBytes, long bytesRecieved, int percentComplete)
        {
            TotalBytes = totalBytes;
            BytesRecieved = bytesRecieved;
            PercentComplete = percentComplete;
        }

        public long TotalBytes { get; private set; }

        public long BytesRecieved { get; private set; }

        public int PercentComplete { get; private set; }
    }
}
