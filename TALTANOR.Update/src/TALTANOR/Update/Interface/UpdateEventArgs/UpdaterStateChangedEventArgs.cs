/*
 * Carries one state change of an updater, fixed when built because every setter is private.
 */
using System;

namespace TALTANOR.Update.Interface.UpdateEventArgs
{
    /// <summary>
    /// An updater moved from one state to another.
    /// </summary>
    public class UpdaterStateChangedEventArgs : EventArgs
    {
        public UpdaterStateChangedEventArgs(object updater, UpdateState oldState, UpdateState newState)
        {
            Updater = updater;
            OldState = oldState;
            NewState = newState;
        }

        /// <summary>
        /// Typed as object, so a handler must cast it before using the updater's members.
        /// </summary>
        public object Updater { get; private set; }

        public UpdateState OldState { get; private set; }

        public UpdateState NewState { get; private set; }
    }
}
