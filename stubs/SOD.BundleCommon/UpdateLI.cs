// Stand-in for the maker's SOD.BundleCommon.UpdateLI: the marker that tells a device its licence
// was renewed by an update. The marker's name and content are the stand-in's own: a file
// "updateli.txt" holding "YES" in the given folder.
using System.IO;

namespace SOD.BundleCommon
{
    public static class UpdateLI
    {
        private const string FileName = "updateli.txt";

        /// <summary>
        /// Writes the marker into the folder, hidden if asked; nothing happens when the folder does
        /// not exist.
        /// </summary>
        public static void Create(string folder, bool hidden)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }
            string path = Path.Combine(folder, FileName);
            if (File.Exists(path))
            {
                File.SetAttributes(path, FileAttributes.Normal);
            }
            File.WriteAllText(path, "YES");
            if (hidden)
            {
                File.SetAttributes(path, FileAttributes.Hidden);
            }
        }
    }
}
