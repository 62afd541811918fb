using System;

namespace TALTANOR.Update.Interface.UpdateEventArgs
{
    /// <summary>
    /// A check for updates has ended: whether an update was found, and the program update or the
    /// service's answer for a device.
    /// </summary>
    public class CheckUpdatesCompleteEventArgs : EventArgs
    {
        public CheckUpdatesCompleteEventArgs(bool found, IUpdate update)
        {
            UpdateExFound = found;
            Update = update;
        }

        public CheckUpdatesCompleteEventArgs(bool found, IUpdateEx updateEx)
        {
            UpdateExFound = found;
            UpdateEx = updateEx;
        }

        public bool UpdateExFound { get; private set; }

        public IUpdate Update { get; private set; }

        public IUpdateEx UpdateEx { get; private set; }
    }
}
