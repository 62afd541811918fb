using System;

namespace TALTANOR.Update.Interface.UpdateEventArgs
{
    /// <summary>
    /// An update is being applied: the program should close (its installer runs) or keep the
    /// user from working meanwhile.
    /// </summary>
    public class ApplyUpdateBeginEventArgs : EventArgs
    {
        public bool CloseApp { get; set; }

        public bool LockApp { get; set; }
    }
}
