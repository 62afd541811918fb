// Stand-in for the maker's file viewer plug-ins: opens each file it is given in a
// PlainFileViewerForm, for every data file extension the program knows.
using System.Collections.Generic;
using TALTANOR.Common;
using TALTANOR.Viewer.Interface;

namespace PlainFileViewer
{
    public class PlainFileViewerService : IFileViewerService
    {
        public IEnumerable<string> SupportedFileExtensions
        {
            get { return DortatroFile.FILE_EXTENSIONS_ALL; }
        }

        /// <summary>
        /// Shows the file in a window of its own; a file that cannot be read throws.
        /// </summary>
        public void ShowFile(string fullPath)
        {
            new PlainFileViewerForm(new DortatroFile(fullPath)).Show();
        }
    }
}
