using System;

namespace TALTANOR.DeviceManagement.Interface
{
    /// <summary>
    /// Carries either the device an event is about or a device's new subscription status.
    /// </summary>
    public class DeviceEventArgs : EventArgs
    {
        private readonly IDevice m_device;
        private readonly string m_subscriptionStatus;

        /// <summary>
        /// One constructor for both uses, so callers may pass a device, a status or null.
        /// </summary>
        public DeviceEventArgs(object deviceOrStatus)
        {
            m_device = deviceOrStatus as IDevice;
            m_subscriptionStatus = deviceOrStatus as string;
        }

        public IDevice Device
        {
            get { return m_device; }
        }

        public string SubscriptionStatus
        {
            get { return m_subscriptionStatus; }
        }
    }
}
