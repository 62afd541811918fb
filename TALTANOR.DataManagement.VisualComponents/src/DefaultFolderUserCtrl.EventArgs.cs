/*
 * Carries a folder path to FolderSelected handlers; the path is set once at construction and
 * cannot change.
 */
using System;

namespace TALTANOR.DataManagement.VisualComponents
{
    public class DefaultFolderSelectedEventArgs : EventArgs
    {
        private readonly string _path;

        public DefaultFolderSelectedEventArgs(string path)
        {
            _path = path;
        }

        public string Path
        {
            get { return _path; }
        }
    }
}
