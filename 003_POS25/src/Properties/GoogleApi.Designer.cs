namespace POS2_5.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed partial class GoogleApi : global::System.Configuration.ApplicationSettingsBase {
        
        private static GoogleApi defaultInstance = ((GoogleApi)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new GoogleApi())));
        
        public static GoogleApi Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YOUR_GOOGLE_API_KEY")]
        public string ApiKey {
            get {
                return ((string)(this["ApiKey"]));
            }
            set {
                this["ApiKey"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/maps/api/place/textsearch/json?query={0}&key={1}")]
        public string TextSearchApi {
            get {
                return ((string)(this["TextSearchApi"]));
            }
            set {
                this["TextSearchApi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("+")]
        public string TextSearchSpaceReplaceChar {
            get {
                return ((string)(this["TextSearchSpaceReplaceChar"]));
            }
            set {
                this["TextSearchSpaceReplaceChar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://maps.googleapis.com")]
        public string BaseUrl {
            get {
                return ((string)(this["BaseUrl"]));
            }
            set {
                this["BaseUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/maps/api/geocode/json?address={0}&sensor=false&key={1}")]
        public string GeocodingEndpoint {
            get {
                return ((string)(this["GeocodingEndpoint"]));
            }
            set {
                this["GeocodingEndpoint"] = value;
            }
        }
    }
}
