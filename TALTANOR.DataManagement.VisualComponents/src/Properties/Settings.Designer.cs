namespace TALTANOR.DataManagement.VisualComponents.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastFolderBrowsed {
            get {
                return ((string)(this["LastFolderBrowsed"]));
            }
            set {
                this["LastFolderBrowsed"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:")]
        public string str_CDrive {
            get {
                return ((string)(this["str_CDrive"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TALTANOR.Viewer.XMLCodesViewer.exe")]
        public string CodesViewerExePath {
            get {
                return ((string)(this["CodesViewerExePath"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ascending")]
        public global::System.Windows.Forms.SortOrder DortaTroFilesSortOrder {
            get {
                return ((global::System.Windows.Forms.SortOrder)(this["DortaTroFilesSortOrder"]));
            }
            set {
                this["DortaTroFilesSortOrder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DortaTroFilesColumnToSort {
            get {
                return ((int)(this["DortaTroFilesColumnToSort"]));
            }
            set {
                this["DortaTroFilesColumnToSort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ascending")]
        public global::System.Windows.Forms.SortOrder PresetFilesSortOrder {
            get {
                return ((global::System.Windows.Forms.SortOrder)(this["PresetFilesSortOrder"]));
            }
            set {
                this["PresetFilesSortOrder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PresetFilesColumnToSort {
            get {
                return ((int)(this["PresetFilesColumnToSort"]));
            }
            set {
                this["PresetFilesColumnToSort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public int folderTreeSplitter {
            get {
                return ((int)(this["folderTreeSplitter"]));
            }
            set {
                this["folderTreeSplitter"] = value;
            }
        }
    }
}
