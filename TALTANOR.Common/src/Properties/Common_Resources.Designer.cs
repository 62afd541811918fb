namespace TALTANOR.Common.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Common_Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Common_Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TALTANOR.Common.Properties.Common_Resources", typeof(Common_Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Text_Agree {
            get {
                return ResourceManager.GetString("Text_Agree", resourceCulture);
            }
        }
        
        internal static string Text_App_ShortcutTo {
            get {
                return ResourceManager.GetString("Text_App_ShortcutTo", resourceCulture);
            }
        }
        
        internal static string Text_App_ToolsMenuOptions {
            get {
                return ResourceManager.GetString("Text_App_ToolsMenuOptions", resourceCulture);
            }
        }
        
        internal static string Text_AvailableMsg {
            get {
                return ResourceManager.GetString("Text_AvailableMsg", resourceCulture);
            }
        }
        
        internal static string Text_Back {
            get {
                return ResourceManager.GetString("Text_Back", resourceCulture);
            }
        }
        
        internal static string Text_Button_Reload {
            get {
                return ResourceManager.GetString("Text_Button_Reload", resourceCulture);
            }
        }
        
        internal static string Text_Cancel {
            get {
                return ResourceManager.GetString("Text_Cancel", resourceCulture);
            }
        }
        
        internal static string Text_CannotMoveFileMsg {
            get {
                return ResourceManager.GetString("Text_CannotMoveFileMsg", resourceCulture);
            }
        }
        
        internal static string Text_Component {
            get {
                return ResourceManager.GetString("Text_Component", resourceCulture);
            }
        }
        
        internal static string Text_Condition {
            get {
                return ResourceManager.GetString("Text_Condition", resourceCulture);
            }
        }
        
        internal static string Text_Continue {
            get {
                return ResourceManager.GetString("Text_Continue", resourceCulture);
            }
        }
        
        internal static string Text_Date {
            get {
                return ResourceManager.GetString("Text_Date", resourceCulture);
            }
        }
        
        internal static string Text_Decline {
            get {
                return ResourceManager.GetString("Text_Decline", resourceCulture);
            }
        }
        
        internal static string Text_Download {
            get {
                return ResourceManager.GetString("Text_Download", resourceCulture);
            }
        }
        
        internal static string Text_DownloadSize {
            get {
                return ResourceManager.GetString("Text_DownloadSize", resourceCulture);
            }
        }
        
        internal static string Text_ErrorOccurred {
            get {
                return ResourceManager.GetString("Text_ErrorOccurred", resourceCulture);
            }
        }
        
        internal static string Text_Exit {
            get {
                return ResourceManager.GetString("Text_Exit", resourceCulture);
            }
        }
        
        internal static string Text_Failure {
            get {
                return ResourceManager.GetString("Text_Failure", resourceCulture);
            }
        }
        
        internal static string Text_FileAlreadyExists {
            get {
                return ResourceManager.GetString("Text_FileAlreadyExists", resourceCulture);
            }
        }
        
        internal static string Text_FileName {
            get {
                return ResourceManager.GetString("Text_FileName", resourceCulture);
            }
        }
        
        internal static string Text_FileSize {
            get {
                return ResourceManager.GetString("Text_FileSize", resourceCulture);
            }
        }
        
        internal static string Text_Finish {
            get {
                return ResourceManager.GetString("Text_Finish", resourceCulture);
            }
        }
        
        internal static string Text_FolderAlreadyExists {
            get {
                return ResourceManager.GetString("Text_FolderAlreadyExists", resourceCulture);
            }
        }
        
        internal static string Text_FolderNotExist {
            get {
                return ResourceManager.GetString("Text_FolderNotExist", resourceCulture);
            }
        }
        
        internal static string Text_FolderNotExistPrompt {
            get {
                return ResourceManager.GetString("Text_FolderNotExistPrompt", resourceCulture);
            }
        }
        
        internal static string Text_GuidNotSent {
            get {
                return ResourceManager.GetString("Text_GuidNotSent", resourceCulture);
            }
        }
        
        internal static string Text_GuidSent {
            get {
                return ResourceManager.GetString("Text_GuidSent", resourceCulture);
            }
        }
        
        internal static string Text_Install {
            get {
                return ResourceManager.GetString("Text_Install", resourceCulture);
            }
        }
        
        internal static string Text_InstallUpdateMsg {
            get {
                return ResourceManager.GetString("Text_InstallUpdateMsg", resourceCulture);
            }
        }
        
        internal static string Text_InstalledPrinter_error {
            get {
                return ResourceManager.GetString("Text_InstalledPrinter_error", resourceCulture);
            }
        }
        
        internal static string Text_LicensePlate {
            get {
                return ResourceManager.GetString("Text_LicensePlate", resourceCulture);
            }
        }
        
        internal static string Text_Make {
            get {
                return ResourceManager.GetString("Text_Make", resourceCulture);
            }
        }
        
        internal static string Text_MaxUserShortcutsAllowedMsg {
            get {
                return ResourceManager.GetString("Text_MaxUserShortcutsAllowedMsg", resourceCulture);
            }
        }
        
        internal static string Text_Modified {
            get {
                return ResourceManager.GetString("Text_Modified", resourceCulture);
            }
        }
        
        internal static string Text_Next {
            get {
                return ResourceManager.GetString("Text_Next", resourceCulture);
            }
        }
        
        internal static string Text_NoPrinter {
            get {
                return ResourceManager.GetString("Text_NoPrinter", resourceCulture);
            }
        }
        
        internal static string Text_OUSBundleDetailPdfUrl {
            get {
                return ResourceManager.GetString("Text_OUSBundleDetailPdfUrl", resourceCulture);
            }
        }
        
        internal static string Text_Odometer {
            get {
                return ResourceManager.GetString("Text_Odometer", resourceCulture);
            }
        }
        
        internal static string Text_Ok {
            get {
                return ResourceManager.GetString("Text_Ok", resourceCulture);
            }
        }
        
        internal static string Text_PresetFileName {
            get {
                return ResourceManager.GetString("Text_PresetFileName", resourceCulture);
            }
        }
        
        internal static string Text_PrintingExceptionMsg {
            get {
                return ResourceManager.GetString("Text_PrintingExceptionMsg", resourceCulture);
            }
        }
        
        internal static string Text_SampleFilesFolder {
            get {
                return ResourceManager.GetString("Text_SampleFilesFolder", resourceCulture);
            }
        }
        
        internal static string Text_Save {
            get {
                return ResourceManager.GetString("Text_Save", resourceCulture);
            }
        }
        
        internal static string Text_SendGuid {
            get {
                return ResourceManager.GetString("Text_SendGuid", resourceCulture);
            }
        }
        
        internal static string Text_ServerNotResponding {
            get {
                return ResourceManager.GetString("Text_ServerNotResponding", resourceCulture);
            }
        }
        
        internal static string Text_ServiceMessage {
            get {
                return ResourceManager.GetString("Text_ServiceMessage", resourceCulture);
            }
        }
        
        internal static string Text_Success {
            get {
                return ResourceManager.GetString("Text_Success", resourceCulture);
            }
        }
        
        internal static string Text_Type {
            get {
                return ResourceManager.GetString("Text_Type", resourceCulture);
            }
        }
        
        internal static string Text_UpgradeDetail {
            get {
                return ResourceManager.GetString("Text_UpgradeDetail", resourceCulture);
            }
        }
        
        internal static string Text_Year {
            get {
                return ResourceManager.GetString("Text_Year", resourceCulture);
            }
        }
    }
}
