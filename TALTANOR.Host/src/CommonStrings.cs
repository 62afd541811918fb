/*
 * Exposes a public set of shared UI strings as static read-only properties. Each getter forwards
 * to the property of the same name on Properties.Common_Resources and keeps no copy, so every read
 * goes back to that class.
 */
namespace TALTANOR.Host
{
    /// <summary>
    /// All members are static getters, so callers use the type name and never need an instance.
    /// </summary>
    public class CommonStrings
    {
        /// <summary>
        /// Returns whatever the wrapped property returns, including null, with no fallback text, so
        /// code that displays it must cope with a missing entry.
        /// </summary>
        public static string Text_Ok
        {
            get
            {
                return Properties.Common_Resources.Text_Ok;
            }
        }

        public static string Text_Cancel
        {
            get
            {
                return Properties.Common_Resources.Text_Cancel;
            }
        }

        public static string Text_Next
        {
            get
            {
                return Properties.Common_Resources.Text_Next;
            }
        }

        public static string Text_Finish
        {
            get
            {
                return Properties.Common_Resources.Text_Finish;
            }
        }

        public static string Text_Download
        {
            get
            {
                return Properties.Common_Resources.Text_Download;
            }
        }

        public static string Text_Year
        {
            get
            {
                return Properties.Common_Resources.Text_Year;
            }
        }

        public static string Text_Make
        {
            get
            {
                return Properties.Common_Resources.Text_Make;
            }
        }

        public static string Text_Component
        {
            get
            {
                return Properties.Common_Resources.Text_Component;
            }
        }

        public static string Text_Condition
        {
            get
            {
                return Properties.Common_Resources.Text_Condition;
            }
        }

        /// <summary>
        /// Wraps Text_FileName only; Text_PresetFileName below reads a separate entry and is not
        /// derived from this one.
        /// </summary>
        public static string Text_FileName
        {
            get
            {
                return Properties.Common_Resources.Text_FileName;
            }
        }

        public static string Text_PresetFileName
        {
            get
            {
                return Properties.Common_Resources.Text_PresetFileName;
            }
        }

        public static string Text_Type
        {
            get
            {
                return Properties.Common_Resources.Text_Type;
            }
        }

        public static string Text_Modified
        {
            get
            {
                return Properties.Common_Resources.Text_Modified;
            }
        }

        public static string Text_FileSize
        {
            get
            {
                return Properties.Common_Resources.Text_FileSize;
            }
        }

        /// <summary>
        /// Returned exactly as stored; this class does no formatting, so any argument substitution
        /// is left to the caller.
        /// </summary>
        public static string Text_MaxUserShortcutsAllowedMsg
        {
            get
            {
                return Properties.Common_Resources.Text_MaxUserShortcutsAllowedMsg;
            }
        }

        public static string Text_CannotMoveFileMsg
        {
            get
            {
                return Properties.Common_Resources.Text_CannotMoveFileMsg;
            }
        }

        public static string Text_FileAlreadyExists
        {
            get
            {
                return Properties.Common_Resources.Text_FileAlreadyExists;
            }
        }

        public static string Text_FolderAlreadyExists
        {
            get
            {
                return Properties.Common_Resources.Text_FolderAlreadyExists;
            }
        }

        public static string Text_FolderNotExist
        {
            get
            {
                return Properties.Common_Resources.Text_FolderNotExist;
            }
        }

        public static string Text_FolderNotExistPrompt
        {
            get
            {
                return Properties.Common_Resources.Text_FolderNotExistPrompt;
            }
        }

        /// <summary>
        /// Wraps the generic error text only; no exception detail is added here.
        /// </summary>
        public static string Text_ErrorOccurred
        {
            get
            {
                return Properties.Common_Resources.Text_ErrorOccurred;
            }
        }
      
        /// <summary>
        /// Making another shared string public means adding one more getter of this same shape that
        /// forwards to the resource property of the same name.
        /// </summary>
        public static string Text_App_ShortcutTo
        {
            get
            {
                return Properties.Common_Resources.Text_App_ShortcutTo;
            }
        }
    }
}
