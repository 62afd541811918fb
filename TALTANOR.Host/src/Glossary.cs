/*
 * Publishes fixed names and keys for the host. Each static getter forwards to one entry of
 * Properties.GlossaryResources and stores nothing, so the values are changed in that resource set,
 * not here.
 */
using System.Windows.Forms;

using XtCoreInterfaces;

namespace TALTANOR.Host
{
    public class Glossary
    {
        public static string DortatroSeparatorName
        {
            get
            {
                return Properties.GlossaryResources.str_buttonSeparator_Name;
            }
        }

        public static string UserShortcutName
        {
            get
            {
                return Properties.GlossaryResources.str_UserShortcut_Name;
            }
        }

        public static string UserShortcutSeparatorName
        {
            get
            {
                return Properties.GlossaryResources.str_UserShortcutSeparator_Name;
            }
        }

        /// <summary>
        /// ClipboardKey, ClipboardCopyKey and ClipboardCutKey read three separate entries, and
        /// nothing here ties their values together.
        /// </summary>
        public static string ClipboardKey
        {
            get
            {
                return Properties.GlossaryResources.str_clipboard_key;
            }
        }

        public static string ClipboardCopyKey
        {
            get
            {
                return Properties.GlossaryResources.str_clipboard_copy_key;
            }
        }

        public static string ClipboardCutKey
        {
            get
            {
                return Properties.GlossaryResources.str_clipboard_cut_key;
            }
        }

        /// <summary>
        /// Returns the resource string itself, not a loaded image.
        /// </summary>
        public static string PreviewDefaultImage
        {
            get
            {
                return Properties.GlossaryResources.str_previewDefaultImage;
            }
        }
    }
}
