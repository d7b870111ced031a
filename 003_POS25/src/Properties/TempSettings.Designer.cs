namespace POS2_5.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed partial class TempSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static TempSettings defaultInstance = ((TempSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new TempSettings())));
        
        public static TempSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TempTrigger2024_01_29 {
            get {
                return ((bool)(this["TempTrigger2024_01_29"]));
            }
            set {
                this["TempTrigger2024_01_29"] = value;
            }
        }
    }
}
