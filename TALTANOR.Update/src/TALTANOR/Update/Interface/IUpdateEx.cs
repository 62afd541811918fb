namespace TALTANOR.Update.Interface
{
    /// <summary>
    /// The update service's answer for a device: what it requires and what it offers.
    /// </summary>
    public interface IUpdateEx
    {
        bool RequireFullUpgrade { get; }

        bool RequireServiceUpgrade { get; }

        bool OUSUpgrade { get; }

        bool RequireRegistration { get; }

        bool Stop { get; }

        bool Continue { get; }

        bool ShowMessage { get; }

        bool DeviceHasEnoughFreeSpace { get; }

        string ServerMessage { get; }

        string DeviceFreeSpaceThresholdGB { get; }

        IUpdate FullUpdate { get; }

        IUpdate ServiceUpdate { get; }

        byte[] License { get; }

        bool? IsNag { get; }

        IUserInfo UserInfo { get; }
    }
}
