/*
 * Carries the DortatroFile that a list control reports as activated to handlers of its
 * FileActivated event.
 */
using System;

using TALTANOR.Common;

namespace TALTANOR.DataManagement.VisualComponents
{
    public class FileListEventArgs : EventArgs
    {
        #region Public

        #region Properties

        public DortatroFile File
        {
            get
            {
                return m_file;
            }
        }

        #endregion Properties

        #endregion Public

        #region Private

        #region Members

        /// <summary>
        /// File of interest
        /// </summary>
        private DortatroFile m_file;

        #endregion Members


        /// <summary>
        /// The file is stored as given, null included, and the File property returns it unchanged.
        /// </summary>
        public FileListEventArgs(DortatroFile file)
        {
            m_file = file;
        }

        #endregion Private
    }
}
