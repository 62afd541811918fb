using System;

namespace TALTANOR.DeviceManagement.Interface
{
    /// <summary>
    /// Raised when a licensed device cannot be initialised; the cause is the inner exception.
    /// </summary>
    public class DeviceInitException : Exception
    {
        public DeviceInitException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Name of the device that failed.
        /// </summary>
        public string DeviceType { get; set; }
    }
}
