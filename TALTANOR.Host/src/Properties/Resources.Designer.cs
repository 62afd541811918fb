namespace TALTANOR.Host.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TALTANOR.Host.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string Text_App_InstanceAlreadyRunningMsg {
            get {
                return ResourceManager.GetString("Text_App_InstanceAlreadyRunningMsg", resourceCulture);
            }
        }
        
        internal static string Text_UserPreferenceLoad_error {
            get {
                return ResourceManager.GetString("Text_UserPreferenceLoad_error", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfoDialogBox {
            get {
                return ResourceManager.GetString("Text_ShopInfoDialogBox", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_ShopName_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_ShopName_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_Address1_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_Address1_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_Address2_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_Address2_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_City_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_City_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_State_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_State_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_Zipcode_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_Zipcode_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_Phone1_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_Phone1_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_Phone2_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_Phone2_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_Message_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_Message_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_MessageLine1_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_MessageLine1_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_MessageLine2_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_MessageLine2_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_MessageLine3_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_MessageLine3_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_PrintPreview_label {
            get {
                return ResourceManager.GetString("Text_ShopInfo_PrintPreview_label", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_UseHeader {
            get {
                return ResourceManager.GetString("Text_ShopInfo_UseHeader", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_UseHeader_tooltip {
            get {
                return ResourceManager.GetString("Text_ShopInfo_UseHeader_tooltip", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_UseTimestamp {
            get {
                return ResourceManager.GetString("Text_ShopInfo_UseTimestamp", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfo_UseTimestamp_Tooltip {
            get {
                return ResourceManager.GetString("Text_ShopInfo_UseTimestamp_Tooltip", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfoSaveMessageBox {
            get {
                return ResourceManager.GetString("Text_ShopInfoSaveMessageBox", resourceCulture);
            }
        }
        
        internal static string Text_ShopInfoSaveMessageBox_error {
            get {
                return ResourceManager.GetString("Text_ShopInfoSaveMessageBox_error", resourceCulture);
            }
        }
        
        internal static string Text_App_ToolsMenu {
            get {
                return ResourceManager.GetString("Text_App_ToolsMenu", resourceCulture);
            }
        }
    }
}
