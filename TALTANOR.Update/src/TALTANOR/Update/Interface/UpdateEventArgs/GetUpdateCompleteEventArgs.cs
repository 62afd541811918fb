using System;

namespace TALTANOR.Update.Interface.UpdateEventArgs
{
    /// <summary>
    /// An update has been downloaded and its size checked.
    /// </summary>
    public class GetUpdateCompleteEventArgs : EventArgs
    {
        public GetUpdateCompleteEventArgs(IUpdate update)
        {
            Update = update;
        }

        public IUpdate Update { get; private set; }
    }
}
