using System.Collections.Generic;

namespace TALTANOR.Viewer.Interface
{
    /// <summary>
    /// A viewer for data files of the extensions it lists (with or without the leading dot).
    /// </summary>
    public interface IFileViewerService
    {
        IEnumerable<string> SupportedFileExtensions { get; }

        void ShowFile(string fullPath);
    }
}
