using System;

namespace TALTANOR.Update.Interface.UpdateEventArgs
{
    /// <summary>
    /// A step failed: the error, the state the updater was in, the service's message (empty when
    /// the service gave none) and the kind of update concerned.
    /// </summary>
    public class UpdateFailedEventArgs : EventArgs
    {
        public UpdateFailedEventArgs(Exception error, UpdateState state, string serverMessage, PayloadType source)
            : this(error, state, serverMessage)
        {
            Source = source;
        }

        public UpdateFailedEventArgs(Exception error, UpdateState state, string serverMessage)
        {
            Error = error;
            State = state;
            ServerMessage = serverMessage;
        }

        public Exception Error { get; private set; }

        public UpdateState State { get; private set; }

        public string ServerMessage { get; private set; }

        public PayloadType Source { get; private set; }
    }
}
