namespace CyleRel.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.11.0.0")]
    internal sealed class CampionatoColumns : global::System.Configuration.ApplicationSettingsBase {
        
        private static CampionatoColumns defaultInstance = ((CampionatoColumns)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new CampionatoColumns())));
        
        public static CampionatoColumns Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool pettorale {
            get {
                return ((bool)(this["pettorale"]));
            }
            set {
                this["pettorale"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool codice_chip {
            get {
                return ((bool)(this["codice_chip"]));
            }
            set {
                this["codice_chip"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool nome {
            get {
                return ((bool)(this["nome"]));
            }
            set {
                this["nome"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool cognome {
            get {
                return ((bool)(this["cognome"]));
            }
            set {
                this["cognome"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool data_nascita {
            get {
                return ((bool)(this["data_nascita"]));
            }
            set {
                this["data_nascita"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool nome_team {
            get {
                return ((bool)(this["nome_team"]));
            }
            set {
                this["nome_team"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool categoria {
            get {
                return ((bool)(this["categoria"]));
            }
            set {
                this["categoria"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool sesso {
            get {
                return ((bool)(this["sesso"]));
            }
            set {
                this["sesso"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool codice_tessera {
            get {
                return ((bool)(this["codice_tessera"]));
            }
            set {
                this["codice_tessera"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool codice_fiscale {
            get {
                return ((bool)(this["codice_fiscale"]));
            }
            set {
                this["codice_fiscale"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ente {
            get {
                return ((bool)(this["ente"]));
            }
            set {
                this["ente"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool nazionalita {
            get {
                return ((bool)(this["nazionalita"]));
            }
            set {
                this["nazionalita"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool tempo_totale {
            get {
                return ((bool)(this["tempo_totale"]));
            }
            set {
                this["tempo_totale"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool gun_start {
            get {
                return ((bool)(this["gun_start"]));
            }
            set {
                this["gun_start"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool n_gare {
            get {
                return ((bool)(this["n_gare"]));
            }
            set {
                this["n_gare"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool posizione_sesso {
            get {
                return ((bool)(this["posizione_sesso"]));
            }
            set {
                this["posizione_sesso"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool posizione_categoria {
            get {
                return ((bool)(this["posizione_categoria"]));
            }
            set {
                this["posizione_categoria"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool posizione {
            get {
                return ((bool)(this["posizione"]));
            }
            set {
                this["posizione"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool punti {
            get {
                return ((bool)(this["punti"]));
            }
            set {
                this["punti"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool posizione_team {
            get {
                return ((bool)(this["posizione_team"]));
            }
            set {
                this["posizione_team"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool tempo_real_time {
            get {
                return ((bool)(this["tempo_real_time"]));
            }
            set {
                this["tempo_real_time"] = value;
            }
        }
    }
}
