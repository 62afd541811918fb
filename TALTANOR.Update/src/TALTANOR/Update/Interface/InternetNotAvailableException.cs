using System;

namespace TALTANOR.Update.Interface
{
    /// <summary>
    /// A check for updates stopped because the update service could not be reached.
    /// </summary>
    public class InternetNotAvailableException : Exception
    {
        public InternetNotAvailableException(string message)
            : base(message)
        {
        }
    }
}
