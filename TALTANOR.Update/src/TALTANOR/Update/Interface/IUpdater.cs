using System;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.Update.Interface.UpdateEventArgs;

namespace TALTANOR.Update.Interface
{
    /// <summary>
    /// Checks for, downloads and applies the updates of the program or of a device, reporting
    /// each step through its events.
    /// </summary>
    public interface IUpdater
    {
        event EventHandler UpdateCheckBegin;

        event EventHandler<UpdateProgressChangedEventArgs> UpdateCheckProgressChanged;

        event EventHandler<CheckUpdatesCompleteEventArgs> UpdateCheckComplete;

        event EventHandler UpdateGetBegin;

        event EventHandler<UpdateProgressChangedEventArgs> UpdateGetProgressChanged;

        event EventHandler<GetUpdateCompleteEventArgs> UpdateGetComplete;

        event EventHandler<ApplyUpdateBeginEventArgs> UpdateApplyBegin;

        event EventHandler<ApplyUpdateCompleteEventArgs> UpdateApplyComplete;

        event EventHandler<UpdateFailedEventArgs> UpdateFailed;

        event EventHandler<ApplyStatusChangedEventArgs> ApplyStatusChanged;

        UpdateState State { get; }

        /// <summary>
        /// What is updated: the program's name or the device's.
        /// </summary>
        string Type { get; }

        /// <summary>
        /// The device updated, or null for the program.
        /// </summary>
        IDevice UpdateDevice { get; }

        bool RestartOnApply { get; }

        bool IsAdminUser { get; }

        void CheckForUpdates(bool ousChk, bool ousDRChk);

        void GetUpdate(string path);

        void ApplyUpdate(IUpdate update);

        void ActivateDevice();

        void Cancel();

        void DeletePartialDownload(IUpdate update);
    }
}
