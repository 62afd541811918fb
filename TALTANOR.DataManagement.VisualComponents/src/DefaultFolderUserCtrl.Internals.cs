/*
 * Holds one device's name and folder path as read from device settings.
 */
namespace TALTANOR.DataManagement.VisualComponents
{
    public class DeviceFolderInfo
    {
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
