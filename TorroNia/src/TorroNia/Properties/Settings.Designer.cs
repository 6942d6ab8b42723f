namespace TorroNia.Properties {
    
    
    /// <summary>
    /// The user settings of the export screens: remembered logins of the management dashboard and Finan.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ManagementdashUsername {
            get {
                return ((string)(this["ManagementdashUsername"]));
            }
            set {
                this["ManagementdashUsername"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ManagementdashPassword {
            get {
                return ((string)(this["ManagementdashPassword"]));
            }
            set {
                this["ManagementdashPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FinanUsername {
            get {
                return ((string)(this["FinanUsername"]));
            }
            set {
                this["FinanUsername"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FinanPassword {
            get {
                return ((string)(this["FinanPassword"]));
            }
            set {
                this["FinanPassword"] = value;
            }
        }
    }
}
