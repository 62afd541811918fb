/*
 * Exposes localized captions, messages and glossary keys as static read-only properties. Each
 * property forwards to a generated resource class, so callers never touch the resource classes
 * directly. CommonStrings reads from Common_Resources and Glossary reads from GlossaryRes. Neither
 * class keeps any state: every getter reads the resource again on each call and caches nothing
 * here.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using TALTANOR.Common.Properties;

namespace TALTANOR.Common
{
    /// <summary>
    /// Every property returns the matching Common_Resources entry as is, with no formatting or
    /// fallback. Because each entry is bound by name at compile time, removing or renaming a
    /// resource entry breaks the build instead of failing at runtime. Most public names equal the
    /// resource names, but a few differ and are marked below.
    /// </summary>
    public class CommonStrings
    {
        /// <summary>
        /// Text_SendGuid, Text_GuidSent and Text_GuidNotSent are three separate entries. Nothing
        /// here ties their wording together, so editing one does not change the others.
        /// </summary>
        public static string Text_SendGuid { get { return Common_Resources.Text_SendGuid; } }
        public static string Text_GuidSent { get { return Common_Resources.Text_GuidSent; } }
        public static string Text_GuidNotSent { get { return Common_Resources.Text_GuidNotSent; } }
        public static string Text_Success { get { return Common_Resources.Text_Success; } }
        public static string Text_Failure { get { return Common_Resources.Text_Failure; } }
        public static string Text_ServerNotResponding { get { return Common_Resources.Text_ServerNotResponding; } }
        public static string Text_Ok { get { return Common_Resources.Text_Ok; } }
        public static string Text_Cancel { get { return Common_Resources.Text_Cancel; } }
        public static string Text_Next { get { return Common_Resources.Text_Next; } }
        public static string Text_Finish { get { return Common_Resources.Text_Finish; } }
        public static string Text_Download { get { return Common_Resources.Text_Download; } }
        public static string Text_Continue { get { return Common_Resources.Text_Continue; } }
        public static string Text_Year { get { return Common_Resources.Text_Year; } }
        public static string Text_Make { get { return Common_Resources.Text_Make; } }
        public static string Text_Component { get { return Common_Resources.Text_Component; } }
        public static string Text_Condition { get { return Common_Resources.Text_Condition; } }
        public static string Text_FileName { get { return Common_Resources.Text_FileName; } }
        public static string Text_PresetFileName { get { return Common_Resources.Text_PresetFileName; } }
        public static string Text_Type { get { return Common_Resources.Text_Type; } }
        public static string Text_Modified { get { return Common_Resources.Text_Modified; } }
        public static string Text_FileSize { get { return Common_Resources.Text_FileSize; } }
        /// <summary>
        /// Same forwarding as the one-line properties. It is written over several lines only
        /// because of the long name, and it behaves no differently.
        /// </summary>
        public static string Text_MaxUserShortcutsAllowedMsg
        {
            get { return Common_Resources.Text_MaxUserShortcutsAllowedMsg; }
        }
        /// <summary>
        /// MoveFile in this document appends ": " and the file name to this text. The resource
        /// entry should therefore read as a lead-in, without its own trailing punctuation.
        /// </summary>
        public static string Text_CannotMoveFileMsg { get { return Common_Resources.Text_CannotMoveFileMsg; } }
        /// <summary>
        /// MoveFile and CopyFile both show this text followed by two line breaks and the clashing
        /// path. The wording must fit a question answered with Yes/No or with the multi-file
        /// dialog.
        /// </summary>
        public static string Text_FileAlreadyExists { get { return Common_Resources.Text_FileAlreadyExists; } }
        /// <summary>
        /// CreateNewDirectory and RenameDirectory show this text without adding the folder name, so
        /// the message has to stand on its own.
        /// </summary>
        public static string Text_FolderAlreadyExists { get { return Common_Resources.Text_FolderAlreadyExists; } }
        /// <summary>
        /// RenameDirectory shows this text when the folder to rename no longer exists on disk.
        /// </summary>
        public static string Text_FolderNotExist { get { return Common_Resources.Text_FolderNotExist; } }
        public static string Text_FolderNotExistPrompt
        {
            get { return Common_Resources.Text_FolderNotExistPrompt; }
        }
        public static string Text_ErrorOccurred { get { return Common_Resources.Text_ErrorOccurred; } }
        public static string Text_App_ShortcutTo { get { return Common_Resources.Text_App_ShortcutTo; } } 
        public static string Text_App_ToolsMenuOptions { get { return Common_Resources.Text_App_ToolsMenuOptions; } }
        public static string Text_Save { get { return Common_Resources.Text_Save; } }
        /// <summary>
        /// The public name differs from the resource entry Text_NoPrinter. A rename on either side
        /// must keep this pairing intact.
        /// </summary>
        public static string Text_NoPrinters_Installed { get { return Common_Resources.Text_NoPrinter; } }
        /// <summary>
        /// The public name lacks the Msg suffix that the resource entry Text_PrintingExceptionMsg
        /// carries.
        /// </summary>
        public static string Text_PrintingException { get { return Common_Resources.Text_PrintingExceptionMsg; } }
        /// <summary>
        /// Forwards to Text_InstalledPrinter_error, whose casing and underscore differ from the
        /// public name.
        /// </summary>
        public static string Text_InstalledPrinterError { get { return Common_Resources.Text_InstalledPrinter_error; } }
        public static string Text_Install { get { return Common_Resources.Text_Install; } }
        public static string Text_Back { get { return Common_Resources.Text_Back; } }
        /// <summary>
        /// Forwards to Text_Button_Reload, so the public name drops the Button part.
        /// </summary>
        public static string Text_Reload { get { return Common_Resources.Text_Button_Reload; } }
        public static string Text_Agree { get { return Common_Resources.Text_Agree; } }
        public static string Text_Decline { get { return Common_Resources.Text_Decline; } }
        public static string Text_Exit { get { return Common_Resources.Text_Exit; } }
        public static string Text_UpgradeDetail { get { return Common_Resources.Text_UpgradeDetail; } }
        public static string Text_AvailableMsg { get { return Common_Resources.Text_AvailableMsg; } }
        public static string Text_DownloadSize { get { return Common_Resources.Text_DownloadSize; } }
        public static string Text_ServiceMessage { get { return Common_Resources.Text_ServiceMessage; } }
        public static string Text_InstallUpdateMsg { get { return Common_Resources.Text_InstallUpdateMsg; } }
    }

    /// <summary>
    /// Reads from GlossaryRes rather than Common_Resources, keeping names and keys apart from the
    /// user-facing messages. Like CommonStrings, each getter is a plain forward with no caching.
    /// </summary>
    public class Glossary
    {
        /// <summary>
        /// The public name DortatroSeparatorName maps to the resource entry
        /// str_buttonSeparator_Name. Keep both sides in step when renaming either one.
        /// </summary>
        public static string DortatroSeparatorName
        { 
            get { return GlossaryRes.str_buttonSeparator_Name; }            
        }

        public static string UserShortcutName
        { 
            get { return GlossaryRes.str_UserShortcut_Name; }   
        }

        public static string UserShortcutSeparatorName
        { 
            get { return GlossaryRes.str_UserShortcutSeparator_Name; }    
        }

        /// <summary>
        /// ClipboardKey, ClipboardCopyKey and ClipboardCutKey are three independent resource
        /// entries. This class does nothing to keep their values distinct.
        /// </summary>
        public static string ClipboardKey
        { 
            get { return GlossaryRes.str_clipboard_key; }    
        }

        public static string ClipboardCopyKey
        { 
            get { return GlossaryRes.str_clipboard_copy_key; }            
        }

        public static string ClipboardCutKey
        { 
            get { return GlossaryRes.str_clipboard_cut_key; }  
        }

        /// <summary>
        /// Returns the resource string itself, not a loaded image. Any loading happens in the
        /// caller.
        /// </summary>
        public static string PreviewDefaultImage
        { 
            get { return GlossaryRes.str_previewDefaultImage; }     
        }
    }
}
