namespace POS2_5.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed partial class LastLoadedLayout : global::System.Configuration.ApplicationSettingsBase {
        
        private static LastLoadedLayout defaultInstance = ((LastLoadedLayout)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new LastLoadedLayout())));
        
        public static LastLoadedLayout Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long gvPOSTransferList {
            get {
                return ((long)(this["gvPOSTransferList"]));
            }
            set {
                this["gvPOSTransferList"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long gvPOSPurchaseOrders {
            get {
                return ((long)(this["gvPOSPurchaseOrders"]));
            }
            set {
                this["gvPOSPurchaseOrders"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long pivotReportInventory {
            get {
                return ((long)(this["pivotReportInventory"]));
            }
            set {
                this["pivotReportInventory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LayoutList {
            get {
                return ((string)(this["LayoutList"]));
            }
            set {
                this["LayoutList"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long pivotProductSalesComp {
            get {
                return ((long)(this["pivotProductSalesComp"]));
            }
            set {
                this["pivotProductSalesComp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long GetStyleItemOrderQtys {
            get {
                return ((long)(this["GetStyleItemOrderQtys"]));
            }
            set {
                this["GetStyleItemOrderQtys"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long gvWorkOrderCustomers
        {
            get
            {
                return ((long)(this["gvWorkOrderCustomers"]));
            }
            set
            {
                this["gvWorkOrderCustomers"] = value;
            }
        }
    }
}
