namespace TALTANOR.Update.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"TALTANOR.Update\Updates")]
        public string UpdateFolder {
            get {
                return ((string)(this["UpdateFolder"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://diagnostics.example")]
        public string DortatroUpdateServer {
            get {
                return ((string)(this["DortatroUpdateServer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/display/DocMgmtDisplayFile.aspx?fileid=37965")]
        public string Version_info_location_Cust {
            get {
                return ((string)(this["Version_info_location_Cust"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/display/DocMgmtDisplayFile.aspx?fileid=37966")]
        public string Version_info_location_Sandbox {
            get {
                return ((string)(this["Version_info_location_Sandbox"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Customer")]
        public string UpdateMechanism {
            get {
                return ((string)(this["UpdateMechanism"]));
            }
            set {
                this["UpdateMechanism"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/display/DocMgmtDisplayFile.aspx?fileid=38203")]
        public string Version_info_location_Dev {
            get {
                return ((string)(this["Version_info_location_Dev"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://updates.example")]
        public string SdupdatesServer {
            get {
                return ((string)(this["SdupdatesServer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Dortatro Incorporated\\Shopstream Connect")]
        public string CommAppDataFolder {
            get {
                return ((string)(this["CommAppDataFolder"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://subscriptions.example/ProxyWebService.asmx")]
        public string ProxyWebServiceUrl_Production {
            get {
                return ((string)(this["ProxyWebServiceUrl_Production"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://staging.subscriptions.example/ProxyWebService.asmx")]
        public string ProxyWebServiceUrl_Staging {
            get {
                return ((string)(this["ProxyWebServiceUrl_Staging"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://sandbox.subscriptions.example/ProxyService/ProxyWebService.asmx")]
        public string ProxyWebServiceUrl_Sandbox {
            get {
                return ((string)(this["ProxyWebServiceUrl_Sandbox"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://dev.subscriptions.example/ProxyService/ProxyWebService.asmx")]
        public string ProxyWebServiceUrl_Development {
            get {
                return ((string)(this["ProxyWebServiceUrl_Development"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://google.com/generate_204")]
        public string ConnectionProbeUrl {
            get {
                return ((string)(this["ConnectionProbeUrl"]));
            }
        }
    }
}
