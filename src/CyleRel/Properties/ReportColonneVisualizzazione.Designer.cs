namespace CyleRel.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed class ReportColonneVisualizzazione : global::System.Configuration.ApplicationSettingsBase {
        
        private static ReportColonneVisualizzazione defaultInstance = ((ReportColonneVisualizzazione)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ReportColonneVisualizzazione())));
        
        public static ReportColonneVisualizzazione Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bNGiri {
            get {
                return ((bool)(this["bNGiri"]));
            }
            set {
                this["bNGiri"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bCategoria {
            get {
                return ((bool)(this["bCategoria"]));
            }
            set {
                this["bCategoria"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bSesso {
            get {
                return ((bool)(this["bSesso"]));
            }
            set {
                this["bSesso"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bMedia {
            get {
                return ((bool)(this["bMedia"]));
            }
            set {
                this["bMedia"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bDistacco {
            get {
                return ((bool)(this["bDistacco"]));
            }
            set {
                this["bDistacco"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string testo_titolo3 {
            get {
                return ((string)(this["testo_titolo3"]));
            }
            set {
                this["testo_titolo3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string testo_note {
            get {
                return ((string)(this["testo_note"]));
            }
            set {
                this["testo_note"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bRealTime {
            get {
                return ((bool)(this["bRealTime"]));
            }
            set {
                this["bRealTime"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bNome {
            get {
                return ((bool)(this["bNome"]));
            }
            set {
                this["bNome"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bCognome {
            get {
                return ((bool)(this["bCognome"]));
            }
            set {
                this["bCognome"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bTeam {
            get {
                return ((bool)(this["bTeam"]));
            }
            set {
                this["bTeam"] = value;
            }
        }
    }
}
