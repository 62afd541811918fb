using System;

namespace TALTANOR.Update.Interface.UpdateEventArgs
{
    /// <summary>
    /// Applying an update or activating a device has ended.
    /// </summary>
    public class ApplyUpdateCompleteEventArgs : EventArgs
    {
        public bool Successful { get; set; }

        /// <summary>
        /// The service's message, if any.
        /// </summary>
        public string Message { get; set; }

        public IUpdateEx UpdateEx { get; set; }
    }
}
