/*
 * Holds four user-scoped settings, each with a default, read and written through the shared
 * Default instance: EnforceVarMinPrice, LoggingLevel, the TaxExemptUnder amount and the
 * UseTaxExemptUnder flag.
 */
namespace POS2_5 {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed partial class DebugSettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the one shared instance so that reads and writes from several threads
        /// are serialised.
        /// </summary>
        private static DebugSettings defaultInstance = ((DebugSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new DebugSettings())));
        
        public static DebugSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User scope means a changed value is kept per user once Save is called, and the default
        /// applies until a value has been saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnforceVarMinPrice {
            get {
                // The settings indexer returns an object, and the cast relies on it holding the
                // property's declared type.
                return ((bool)(this["EnforceVarMinPrice"]));
            }
            set {
                this["EnforceVarMinPrice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TRACE")]
        public string LoggingLevel {
            get {
                // Defaults to TRACE; it is stored as free text, so any string is accepted.
                return ((string)(this["LoggingLevel"]));
            }
            set {
                this["LoggingLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal TaxExemptUnder {
            get {
                // Defaults to zero.
                return ((decimal)(this["TaxExemptUnder"]));
            }
            set {
                this["TaxExemptUnder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseTaxExemptUnder {
            // Defaults to False and is stored separately from TaxExemptUnder, so each keeps its
            // own saved value.
            get {
                return ((bool)(this["UseTaxExemptUnder"]));
            }
            set {
                this["UseTaxExemptUnder"] = value;
            }
        }
    }
}
