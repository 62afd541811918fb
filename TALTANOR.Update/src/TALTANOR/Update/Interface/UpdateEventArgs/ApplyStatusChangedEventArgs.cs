using System;

namespace TALTANOR.Update.Interface.UpdateEventArgs
{
    /// <summary>
    /// A line of progress while an update is applied to a device.
    /// </summary>
    public class ApplyStatusChangedEventArgs : EventArgs
    {
        public ApplyStatusChangedEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
