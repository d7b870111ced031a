namespace POS2_5.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed partial class CustomLayout : global::System.Configuration.ApplicationSettingsBase {
        
        private static CustomLayout defaultInstance = ((CustomLayout)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new CustomLayout())));
        
        public static CustomLayout Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pivotCartItems {
            get {
                return ((string)(this["pivotCartItems"]));
            }
            set {
                this["pivotCartItems"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pivotCartItems_SO {
            get {
                return ((string)(this["pivotCartItems_SO"]));
            }
            set {
                this["pivotCartItems_SO"] = value;
            }
        }
    }
}
