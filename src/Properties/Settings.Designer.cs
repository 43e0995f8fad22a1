namespace aes_rijndael.Properties {
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
        internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
                public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SoftClose_check {
            get {
                return ((bool)(this["SoftClose_check"]));
            }
            set {
                this["SoftClose_check"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PassPrint_check {
            get {
                return ((bool)(this["PassPrint_check"]));
            }
            set {
                this["PassPrint_check"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MultiBoot_check {
            get {
                return ((bool)(this["MultiBoot_check"]));
            }
            set {
                this["MultiBoot_check"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OriginalFileDelete_check {
            get {
                return ((bool)(this["OriginalFileDelete_check"]));
            }
            set {
                this["OriginalFileDelete_check"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EncFileDelete_check {
            get {
                return ((bool)(this["EncFileDelete_check"]));
            }
            set {
                this["EncFileDelete_check"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EncFileRecycle_check {
            get {
                return ((bool)(this["EncFileRecycle_check"]));
            }
            set {
                this["EncFileRecycle_check"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CurrentDecSava_check {
            get {
                return ((bool)(this["CurrentDecSava_check"]));
            }
            set {
                this["CurrentDecSava_check"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CreateDecFilePath {
            get {
                return ((string)(this["CreateDecFilePath"]));
            }
            set {
                this["CreateDecFilePath"] = value;
            }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OriginalFileRecycle {
            get {
                return ((bool)(this["OriginalFileRecycle"]));
            }
            set {
                this["OriginalFileRecycle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CurrentEncSava_check {
            get {
                return ((bool)(this["CurrentEncSava_check"]));
            }
            set {
                this["CurrentEncSava_check"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CreateEncFilePath {
            get {
                return ((string)(this["CreateEncFilePath"]));
            }
            set {
                this["CreateEncFilePath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CreateKeyPairPath {
            get {
                return ((string)(this["CreateKeyPairPath"]));
            }
            set {
                this["CreateKeyPairPath"] = value;
            }
        }

        public Settings() {
        }
    }
}
