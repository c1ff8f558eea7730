namespace CyleRel.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.9.0.0")]
    internal sealed class SubscriptionsColumns : global::System.Configuration.ApplicationSettingsBase {
        
        private static SubscriptionsColumns defaultInstance = ((SubscriptionsColumns)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SubscriptionsColumns())));
        
        public static SubscriptionsColumns Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool id {
            get {
                return ((bool)(this["id"]));
            }
            set {
                this["id"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool id_gara {
            get {
                return ((bool)(this["id_gara"]));
            }
            set {
                this["id_gara"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool id_percorso {
            get {
                return ((bool)(this["id_percorso"]));
            }
            set {
                this["id_percorso"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool id_iscrizione_live {
            get {
                return ((bool)(this["id_iscrizione_live"]));
            }
            set {
                this["id_iscrizione_live"] = value;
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
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool codice_team {
            get {
                return ((bool)(this["codice_team"]));
            }
            set {
                this["codice_team"] = value;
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
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool tipo_pagamento {
            get {
                return ((bool)(this["tipo_pagamento"]));
            }
            set {
                this["tipo_pagamento"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool pagato {
            get {
                return ((bool)(this["pagato"]));
            }
            set {
                this["pagato"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool stato_certificato {
            get {
                return ((bool)(this["stato_certificato"]));
            }
            set {
                this["stato_certificato"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool stato_tessera {
            get {
                return ((bool)(this["stato_tessera"]));
            }
            set {
                this["stato_tessera"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool real_time_start {
            get {
                return ((bool)(this["real_time_start"]));
            }
            set {
                this["real_time_start"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool stato_gara {
            get {
                return ((bool)(this["stato_gara"]));
            }
            set {
                this["stato_gara"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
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
        public bool spunta {
            get {
                return ((bool)(this["spunta"]));
            }
            set {
                this["spunta"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ora_spunta {
            get {
                return ((bool)(this["ora_spunta"]));
            }
            set {
                this["ora_spunta"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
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
        public bool media {
            get {
                return ((bool)(this["media"]));
            }
            set {
                this["media"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool n_giri {
            get {
                return ((bool)(this["n_giri"]));
            }
            set {
                this["n_giri"] = value;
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool email {
            get {
                return ((bool)(this["email"]));
            }
            set {
                this["email"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool is_inserimento_manuale {
            get {
                return ((bool)(this["is_inserimento_manuale"]));
            }
            set {
                this["is_inserimento_manuale"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool quota_iscrizione {
            get {
                return ((bool)(this["quota_iscrizione"]));
            }
            set {
                this["quota_iscrizione"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool numero_ordine {
            get {
                return ((bool)(this["numero_ordine"]));
            }
            set {
                this["numero_ordine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool categoria_override {
            get {
                return ((bool)(this["categoria_override"]));
            }
            set {
                this["categoria_override"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool n_ondata {
            get {
                return ((bool)(this["n_ondata"]));
            }
            set {
                this["n_ondata"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool id_circuit_subscription {
            get {
                return ((bool)(this["id_circuit_subscription"]));
            }
            set {
                this["id_circuit_subscription"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool circuit_subscription_tax_description {
            get {
                return ((bool)(this["circuit_subscription_tax_description"]));
            }
            set {
                this["circuit_subscription_tax_description"] = value;
            }
        }
    }
}
