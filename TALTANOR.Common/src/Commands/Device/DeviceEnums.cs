namespace TALTANOR.Common.Commands.Device
{
    public class DeviceEnums
    {
        /// <summary>
        /// The country codes a device can report.
        /// </summary>
        public enum SupportedCountryCodes
        {
            UNKNOWN
        }
    }
}
