using System;

namespace TALTANOR.Update.Interface.UpdateEventArgs
{
    /// <summary>
    /// A check for updates started without showing the wizard has ended.
    /// </summary>
    public class BackgroundUpdateCompleteEventArgs : EventArgs
    {
        public BackgroundUpdateCompleteEventArgs(IUpdater updater)
        {
            Updater = updater;
        }

        public IUpdater Updater { get; private set; }
    }
}
