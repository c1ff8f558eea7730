namespace CyleRel.Properties
{
    using System;


    /// <summary>
    ///   Metodo di risoluzione fortemente tipizzato per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str o ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class resource
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal resource()
        {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache usata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyleRel.Properties.resource", typeof(resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data arrivo.
        /// </summary>
        public static string a_data {
            get {
                return ResourceManager.GetString("a_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pettorale.
        /// </summary>
        public static string a_pettorale {
            get {
                return ResourceManager.GetString("a_pettorale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Abilita.
        /// </summary>
        public static string abilita {
            get {
                return ResourceManager.GetString("abilita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Abilita notifiche.
        /// </summary>
        public static string abilita_notifiche {
            get {
                return ResourceManager.GetString("abilita_notifiche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Abilita pubblicazione Real Time.
        /// </summary>
        public static string abilita_real_time_publish {
            get {
                return ResourceManager.GetString("abilita_real_time_publish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Abilita salvataggio file json.
        /// </summary>
        public static string abilita_salvataggio_json {
            get {
                return ResourceManager.GetString("abilita_salvataggio_json", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Abilita tabellone.
        /// </summary>
        public static string abilita_tabellone {
            get {
                return ResourceManager.GetString("abilita_tabellone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Accedi.
        /// </summary>
        public static string accedi {
            get {
                return ResourceManager.GetString("accedi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Accedi a Live.
        /// </summary>
        public static string accedi_a_live {
            get {
                return ResourceManager.GetString("accedi_a_live", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Accetta.
        /// </summary>
        public static string accetta {
            get {
                return ResourceManager.GetString("accetta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attiva.
        /// </summary>
        public static string active {
            get {
                return ResourceManager.GetString("active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Le gare sono state aggiornate con successo!.
        /// </summary>
        public static string aggiornamento_gare_ok_msg {
            get {
                return ResourceManager.GetString("aggiornamento_gare_ok_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiornati.
        /// </summary>
        public static string aggiornati {
            get {
                return ResourceManager.GetString("aggiornati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiungi.
        /// </summary>
        public static string aggiungi {
            get {
                return ResourceManager.GetString("aggiungi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiungi dispositivo.
        /// </summary>
        public static string aggiungi_dispositivo {
            get {
                return ResourceManager.GetString("aggiungi_dispositivo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aiuto.
        /// </summary>
        public static string aiuto {
            get {
                return ResourceManager.GetString("aiuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cap.
        /// </summary>
        public static string anagrafica_cap {
            get {
                return ResourceManager.GetString("anagrafica_cap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Categoria.
        /// </summary>
        public static string anagrafica_categoria {
            get {
                return ResourceManager.GetString("anagrafica_categoria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cf.
        /// </summary>
        public static string anagrafica_cf {
            get {
                return ResourceManager.GetString("anagrafica_cf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Codice team.
        /// </summary>
        public static string anagrafica_codice_team {
            get {
                return ResourceManager.GetString("anagrafica_codice_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cognome.
        /// </summary>
        public static string anagrafica_cognome {
            get {
                return ResourceManager.GetString("anagrafica_cognome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data nascita.
        /// </summary>
        public static string anagrafica_data_nascita {
            get {
                return ResourceManager.GetString("anagrafica_data_nascita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data scadenza.
        /// </summary>
        public static string anagrafica_data_scadenza {
            get {
                return ResourceManager.GetString("anagrafica_data_scadenza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data tesseramento.
        /// </summary>
        public static string anagrafica_data_tesseramento {
            get {
                return ResourceManager.GetString("anagrafica_data_tesseramento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Email.
        /// </summary>
        public static string anagrafica_email {
            get {
                return ResourceManager.GetString("anagrafica_email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ente.
        /// </summary>
        public static string anagrafica_ente {
            get {
                return ResourceManager.GetString("anagrafica_ente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Indirizzo.
        /// </summary>
        public static string anagrafica_indirizzo {
            get {
                return ResourceManager.GetString("anagrafica_indirizzo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Indirizzo residenza.
        /// </summary>
        public static string anagrafica_indirizzo_residenza {
            get {
                return ResourceManager.GetString("anagrafica_indirizzo_residenza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Luogo nascita.
        /// </summary>
        public static string anagrafica_luogo_nascita {
            get {
                return ResourceManager.GetString("anagrafica_luogo_nascita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Luogo residenza.
        /// </summary>
        public static string anagrafica_luogo_residenza {
            get {
                return ResourceManager.GetString("anagrafica_luogo_residenza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a N Tessera.
        /// </summary>
        public static string anagrafica_n_tessera {
            get {
                return ResourceManager.GetString("anagrafica_n_tessera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nazionalita.
        /// </summary>
        public static string anagrafica_nazionalita {
            get {
                return ResourceManager.GetString("anagrafica_nazionalita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome.
        /// </summary>
        public static string anagrafica_nome {
            get {
                return ResourceManager.GetString("anagrafica_nome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome team.
        /// </summary>
        public static string anagrafica_nome_team {
            get {
                return ResourceManager.GetString("anagrafica_nome_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Regione.
        /// </summary>
        public static string anagrafica_regione {
            get {
                return ResourceManager.GetString("anagrafica_regione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sesso.
        /// </summary>
        public static string anagrafica_sesso {
            get {
                return ResourceManager.GetString("anagrafica_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sigla categoria.
        /// </summary>
        public static string anagrafica_sigla_categoria {
            get {
                return ResourceManager.GetString("anagrafica_sigla_categoria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Telefono.
        /// </summary>
        public static string anagrafica_telefono {
            get {
                return ResourceManager.GetString("anagrafica_telefono", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Annulla.
        /// </summary>
        public static string annulla {
            get {
                return ResourceManager.GetString("annulla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Array.
        /// </summary>
        public static string array {
            get {
                return ResourceManager.GetString("array", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Arrivo.
        /// </summary>
        public static string arrivo {
            get {
                return ResourceManager.GetString("arrivo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna.
        /// </summary>
        public static string assegna {
            get {
                return ResourceManager.GetString("assegna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna chip uguale al pettorale.
        /// </summary>
        public static string assegna_chip_uguale_pettorale {
            get {
                return ResourceManager.GetString("assegna_chip_uguale_pettorale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna destinazione.
        /// </summary>
        public static string assegna_destinazione {
            get {
                return ResourceManager.GetString("assegna_destinazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna esistente.
        /// </summary>
        public static string assegna_esistente {
            get {
                return ResourceManager.GetString("assegna_esistente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna gun start.
        /// </summary>
        public static string assegna_gun_start {
            get {
                return ResourceManager.GetString("assegna_gun_start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gun Start da Real Time.
        /// </summary>
        public static string assegna_gun_start_rt {
            get {
                return ResourceManager.GetString("assegna_gun_start_rt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna handicap.
        /// </summary>
        public static string assegna_handicap {
            get {
                return ResourceManager.GetString("assegna_handicap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Associa pettorale/chip.
        /// </summary>
        public static string assegna_pettorale_chip {
            get {
                return ResourceManager.GetString("assegna_pettorale_chip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna pettorali.
        /// </summary>
        public static string assegna_pettorali {
            get {
                return ResourceManager.GetString("assegna_pettorali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna pettorali per percorso.
        /// </summary>
        public static string assegna_pettorali_per_percorso {
            get {
                return ResourceManager.GetString("assegna_pettorali_per_percorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna solo paganti.
        /// </summary>
        public static string assegna_solo_paganti {
            get {
                return ResourceManager.GetString("assegna_solo_paganti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a start Ondata.
        /// </summary>
        public static string assegna_start_ondata {
            get {
                return ResourceManager.GetString("assegna_start_ondata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna team.
        /// </summary>
        public static string assegna_team {
            get {
                return ResourceManager.GetString("assegna_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna team da codice radio.
        /// </summary>
        public static string assegna_team_da_codice {
            get {
                return ResourceManager.GetString("assegna_team_da_codice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegnazione automatica percorso.
        /// </summary>
        public static string assegnazione_automatica {
            get {
                return ResourceManager.GetString("assegnazione_automatica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegnazione in corso.
        /// </summary>
        public static string assegnazione_in_corso {
            get {
                return ResourceManager.GetString("assegnazione_in_corso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Associa.
        /// </summary>
        public static string associa {
            get {
                return ResourceManager.GetString("associa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Associa percorsi.
        /// </summary>
        public static string associa_percorsi {
            get {
                return ResourceManager.GetString("associa_percorsi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Associazione team.
        /// </summary>
        public static string associa_team_int {
            get {
                return ResourceManager.GetString("associa_team_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi procedere con l&apos;associazione dei team basandosi sulle prime tre lettere del codice radio? (Esempio: AGR01, esiste il team AGR-Esempio e quindi tutti i record del team AGR-Esempio saranno associati).
        /// </summary>
        public static string associa_team_msg {
            get {
                return ResourceManager.GetString("associa_team_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Atleta.
        /// </summary>
        public static string atleta {
            get {
                return ResourceManager.GetString("atleta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Atleti.
        /// </summary>
        public static string atleti {
            get {
                return ResourceManager.GetString("atleti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Avviso.
        /// </summary>
        public static string avviso {
            get {
                return ResourceManager.GetString("avviso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Azzera tabellone.
        /// </summary>
        public static string azzera_tabellone {
            get {
                return ResourceManager.GetString("azzera_tabellone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiungi.
        /// </summary>
        public static string b_add {
            get {
                return ResourceManager.GetString("b_add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiungi.
        /// </summary>
        public static string b_add_device {
            get {
                return ResourceManager.GetString("b_add_device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiungi.
        /// </summary>
        public static string b_add_device1 {
            get {
                return ResourceManager.GetString("b_add_device1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiungi.
        /// </summary>
        public static string b_add1 {
            get {
                return ResourceManager.GetString("b_add1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Database.
        /// </summary>
        public static string b_database {
            get {
                return ResourceManager.GetString("b_database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Database.
        /// </summary>
        public static string b_database1 {
            get {
                return ResourceManager.GetString("b_database1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dispositivi.
        /// </summary>
        public static string b_devices {
            get {
                return ResourceManager.GetString("b_devices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dispositivi.
        /// </summary>
        public static string b_devices1 {
            get {
                return ResourceManager.GetString("b_devices1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gara.
        /// </summary>
        public static string b_race {
            get {
                return ResourceManager.GetString("b_race", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gara.
        /// </summary>
        public static string b_race1 {
            get {
                return ResourceManager.GetString("b_race1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cerca.
        /// </summary>
        public static string b_search {
            get {
                return ResourceManager.GetString("b_search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cerca.
        /// </summary>
        public static string b_search1 {
            get {
                return ResourceManager.GetString("b_search1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invia richiesta.
        /// </summary>
        public static string b_send_request {
            get {
                return ResourceManager.GetString("b_send_request", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invia richiesta.
        /// </summary>
        public static string b_send_request1 {
            get {
                return ResourceManager.GetString("b_send_request1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impostazioni.
        /// </summary>
        public static string b_settings {
            get {
                return ResourceManager.GetString("b_settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impostazioni.
        /// </summary>
        public static string b_settings1 {
            get {
                return ResourceManager.GetString("b_settings1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Abbonamenti.
        /// </summary>
        public static string b_subscriptions {
            get {
                return ResourceManager.GetString("b_subscriptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Abbonamenti.
        /// </summary>
        public static string b_subscriptions1 {
            get {
                return ResourceManager.GetString("b_subscriptions1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Backup database.
        /// </summary>
        public static string backup_db_int {
            get {
                return ResourceManager.GetString("backup_db_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il backup è stato creato con successo!.
        /// </summary>
        public static string backup_db_msg {
            get {
                return ResourceManager.GetString("backup_db_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Bandiera scacchi.
        /// </summary>
        public static string bandiera_scacchi {
            get {
                return ResourceManager.GetString("bandiera_scacchi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore nel calcolo della categoria.
        /// </summary>
        public static string calcola_categoria_msg_error {
            get {
                return ResourceManager.GetString("calcola_categoria_msg_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calcolo categorie.
        /// </summary>
        public static string calcola_categorie_int {
            get {
                return ResourceManager.GetString("calcola_categorie_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Categorie iscrizioni calcolate con successo!.
        /// </summary>
        public static string calcola_categorie_msg {
            get {
                return ResourceManager.GetString("calcola_categorie_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calcola sesso da nome.
        /// </summary>
        public static string calcola_sesso_nome_int {
            get {
                return ResourceManager.GetString("calcola_sesso_nome_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il sesso è stato aggiornato con successo!.
        /// </summary>
        public static string calcola_sesso_nome_msg {
            get {
                return ResourceManager.GetString("calcola_sesso_nome_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calcola categorie.
        /// </summary>
        public static string calcolo_categorie_tooltip {
            get {
                return ResourceManager.GetString("calcolo_categorie_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calcolo punteggi.
        /// </summary>
        public static string calcolo_punteggi {
            get {
                return ResourceManager.GetString("calcolo_punteggi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Campi disponibili.
        /// </summary>
        public static string campi_disponibili {
            get {
                return ResourceManager.GetString("campi_disponibili", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Campi extra.
        /// </summary>
        public static string campi_extra {
            get {
                return ResourceManager.GetString("campi_extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Campionati.
        /// </summary>
        public static string campionati {
            get {
                return ResourceManager.GetString("campionati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Campionato.
        /// </summary>
        public static string campionato {
            get {
                return ResourceManager.GetString("campionato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Campionati associati alle gare.
        /// </summary>
        public static string campionato_associa_gara {
            get {
                return ResourceManager.GetString("campionato_associa_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella.
        /// </summary>
        public static string cancella {
            get {
                return ResourceManager.GetString("cancella", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella chip.
        /// </summary>
        public static string cancella_chip {
            get {
                return ResourceManager.GetString("cancella_chip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Verranno eliminate tutte le rilivazioni registrate, vuoi procedere?.
        /// </summary>
        public static string cancella_db_domanda_msg {
            get {
                return ResourceManager.GetString("cancella_db_domanda_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella database.
        /// </summary>
        public static string cancella_db_ok_int {
            get {
                return ResourceManager.GetString("cancella_db_ok_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Le rilevazioni sono state eliminate con successo!.
        /// </summary>
        public static string cancella_db_ok_msg {
            get {
                return ResourceManager.GetString("cancella_db_ok_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella pettorale/i.
        /// </summary>
        public static string cancella_pettorale {
            get {
                return ResourceManager.GetString("cancella_pettorale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella risultati.
        /// </summary>
        public static string cancella_risultati {
            get {
                return ResourceManager.GetString("cancella_risultati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a I rilevamenti della gara, a partire da adesso, non saranno più visualizzati su RALMETEC Live. Desideri effettuare ora un aggiornamento?.
        /// </summary>
        public static string cancella_risultati_live {
            get {
                return ResourceManager.GetString("cancella_risultati_live", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Carica logo primario.
        /// </summary>
        public static string carica_logo_gara {
            get {
                return ResourceManager.GetString("carica_logo_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Carica logo secondario.
        /// </summary>
        public static string carica_logo_secondario {
            get {
                return ResourceManager.GetString("carica_logo_secondario", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cartella salvataggio json.
        /// </summary>
        public static string cartella_salvataggio_json {
            get {
                return ResourceManager.GetString("cartella_salvataggio_json", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Anno max.
        /// </summary>
        public static string categoria_anno_nascita_max {
            get {
                return ResourceManager.GetString("categoria_anno_nascita_max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Anno min.
        /// </summary>
        public static string categoria_anno_nascita_min {
            get {
                return ResourceManager.GetString("categoria_anno_nascita_min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calcolo categoria tramite anno di nascita.
        /// </summary>
        public static string categoria_calcolo_per_eta {
            get {
                return ResourceManager.GetString("categoria_calcolo_per_eta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Categoria override.
        /// </summary>
        public static string categoria_override {
            get {
                return ResourceManager.GetString("categoria_override", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Categorie.
        /// </summary>
        public static string categorie {
            get {
                return ResourceManager.GetString("categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Categorie generali.
        /// </summary>
        public static string categorie_generali {
            get {
                return ResourceManager.GetString("categorie_generali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Certificato medico.
        /// </summary>
        public static string certificato_medico {
            get {
                return ResourceManager.GetString("certificato_medico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Certificato non valido.
        /// </summary>
        public static string certificato_non_valido {
            get {
                return ResourceManager.GetString("certificato_non_valido", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Da verificare.
        /// </summary>
        public static string certificato_stato_da_verificare {
            get {
                return ResourceManager.GetString("certificato_stato_da_verificare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a NON Valido.
        /// </summary>
        public static string certificato_stato_ko {
            get {
                return ResourceManager.GetString("certificato_stato_ko", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Valido.
        /// </summary>
        public static string certificato_stato_ok {
            get {
                return ResourceManager.GetString("certificato_stato_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Certificato valido.
        /// </summary>
        public static string certificato_valido {
            get {
                return ResourceManager.GetString("certificato_valido", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessuna connessione Internet rilevata.
        ///Verra&apos; attivato il gestionale in modalita&apos; demo.
        ///Per utilizzare la versione completa, accedi..
        /// </summary>
        public static string check_internet_connection {
            get {
                return ResourceManager.GetString("check_internet_connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Checkbox.
        /// </summary>
        public static string checkbox {
            get {
                return ResourceManager.GetString("checkbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chiudi.
        /// </summary>
        public static string chiudi {
            get {
                return ResourceManager.GetString("chiudi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Fattore Circuito.
        /// </summary>
        public static string circuito_quota {
            get {
                return ResourceManager.GetString("circuito_quota", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica.
        /// </summary>
        public static string classifica {
            get {
                return ResourceManager.GetString("classifica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CLASSIFICA ASSOLUTA.
        /// </summary>
        public static string classifica_assoluta_titolo {
            get {
                return ResourceManager.GetString("classifica_assoluta_titolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CLASSIFICA PER CATEGORIA.
        /// </summary>
        public static string classifica_categoria_titolo {
            get {
                return ResourceManager.GetString("classifica_categoria_titolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica individuale.
        /// </summary>
        public static string classifica_individuale {
            get {
                return ResourceManager.GetString("classifica_individuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica individuale per categorie.
        /// </summary>
        public static string classifica_individuale_categorie {
            get {
                return ResourceManager.GetString("classifica_individuale_categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica individuale categorie tappe.
        /// </summary>
        public static string classifica_individuale_categorie_tappe {
            get {
                return ResourceManager.GetString("classifica_individuale_categorie_tappe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica individuale per sesso.
        /// </summary>
        public static string classifica_individuale_sesso {
            get {
                return ResourceManager.GetString("classifica_individuale_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica individuale tappe.
        /// </summary>
        public static string classifica_individuale_sesso_tappe {
            get {
                return ResourceManager.GetString("classifica_individuale_sesso_tappe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica presenze team.
        /// </summary>
        public static string classifica_presenze_team {
            get {
                return ResourceManager.GetString("classifica_presenze_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica punteggi concorrenti.
        /// </summary>
        public static string classifica_punteggi_concorrenti {
            get {
                return ResourceManager.GetString("classifica_punteggi_concorrenti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica team (punteggio).
        /// </summary>
        public static string classifica_punteggi_team {
            get {
                return ResourceManager.GetString("classifica_punteggi_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica punteggi team tappe.
        /// </summary>
        public static string classifica_punteggi_team_tappe {
            get {
                return ResourceManager.GetString("classifica_punteggi_team_tappe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CLASSIFICA PER SESSO.
        /// </summary>
        public static string classifica_sesso_titolo {
            get {
                return ResourceManager.GetString("classifica_sesso_titolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CLASSIFICA TEAM.
        /// </summary>
        public static string classifica_team_titolo {
            get {
                return ResourceManager.GetString("classifica_team_titolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Prim colore.
        /// </summary>
        public static string colore_primario {
            get {
                return ResourceManager.GetString("colore_primario", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sec. colore.
        /// </summary>
        public static string colore_secondario {
            get {
                return ResourceManager.GetString("colore_secondario", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Comandi.
        /// </summary>
        public static string comandi {
            get {
                return ResourceManager.GetString("comandi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Comandi manuali.
        /// </summary>
        public static string comandi_manuali {
            get {
                return ResourceManager.GetString("comandi_manuali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Comandi tabellone.
        /// </summary>
        public static string comandi_tabellone {
            get {
                return ResourceManager.GetString("comandi_tabellone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Completati.
        /// </summary>
        public static string completati {
            get {
                return ResourceManager.GetString("completati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Condizioni.
        /// </summary>
        public static string condizioni {
            get {
                return ResourceManager.GetString("condizioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Campi.
        /// </summary>
        public static string configura_campi {
            get {
                return ResourceManager.GetString("configura_campi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Configura campi report.
        /// </summary>
        public static string configura_campi_report {
            get {
                return ResourceManager.GetString("configura_campi_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Contagiri arrivo.
        /// </summary>
        public static string contagiri_arrivo {
            get {
                return ResourceManager.GetString("contagiri_arrivo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Contenuto.
        /// </summary>
        public static string contenuto {
            get {
                return ResourceManager.GetString("contenuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Controlli.
        /// </summary>
        public static string controlli {
            get {
                return ResourceManager.GetString("controlli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Controllo.
        /// </summary>
        public static string controllo {
            get {
                return ResourceManager.GetString("controllo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a converti in maiuscolo.
        /// </summary>
        public static string converti_maiuscolo {
            get {
                return ResourceManager.GetString("converti_maiuscolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Crea / Aggiorna gare.
        /// </summary>
        public static string crea_aggiorna_gare_int {
            get {
                return ResourceManager.GetString("crea_aggiorna_gare_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Crea modello.
        /// </summary>
        public static string crea_modello {
            get {
                return ResourceManager.GetString("crea_modello", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Crea nuovo account live.
        /// </summary>
        public static string crea_nuovo_online {
            get {
                return ResourceManager.GetString("crea_nuovo_online", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Crea Ondata.
        /// </summary>
        public static string crea_ondata {
            get {
                return ResourceManager.GetString("crea_ondata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Crea percorsi.
        /// </summary>
        public static string crea_percorsi {
            get {
                return ResourceManager.GetString("crea_percorsi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Creare almeno un percorso.
        /// </summary>
        public static string creare_almeno_un_percorso_int {
            get {
                return ResourceManager.GetString("creare_almeno_un_percorso_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Per creare una gara online bisogna creare almeno un percorso.
        /// </summary>
        public static string creare_almeno_un_percorso_msg {
            get {
                return ResourceManager.GetString("creare_almeno_un_percorso_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Le gare sono state create con successo!.
        /// </summary>
        public static string creazione_gare_ok_msg {
            get {
                return ResourceManager.GetString("creazione_gare_ok_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Carta di credito.
        /// </summary>
        public static string creditcard {
            get {
                return ResourceManager.GetString("creditcard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il file CSV contiene dei chip non corretti!\nI chip devono contenere solo numeri e devono essere di lunghezza uguale alla varibile &quot;lunghezza chip&quot; presente nel file delle impostazioni.\n\nRecord N°{0} non consentito, record inserito: {1}, atteso: ^[0-9]{{{2}}}.
        /// </summary>
        public static string csv_errore_formato_chip {
            get {
                return ResourceManager.GetString("csv_errore_formato_chip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il file CSV contiene delle date non corrette!\nLe date devono contenere solo numeri e il formato deve essere:\ndd/mm/yyyy hh:mm:ss:xx.
        /// </summary>
        public static string csv_errore_formato_data {
            get {
                return ResourceManager.GetString("csv_errore_formato_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Elementi del file CSV non validi! L&apos;id dei percorsi in spunta deve contenere solo numeri!
        ///Ricerca del record:\nN record: {0}\nDati: {1}.
        /// </summary>
        public static string csv_errore_id_percorsi {
            get {
                return ResourceManager.GetString("csv_errore_id_percorsi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il file CSV contiene dei valori numerici errati!\nI intere devono contenere solo numeri.
        /// </summary>
        public static string csv_errore_int {
            get {
                return ResourceManager.GetString("csv_errore_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella riga.
        /// </summary>
        public static string csv_excel_import_cancella_riga {
            get {
                return ResourceManager.GetString("csv_excel_import_cancella_riga", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Conferma.
        /// </summary>
        public static string csv_excel_import_conferma {
            get {
                return ResourceManager.GetString("csv_excel_import_conferma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore nella convalida della cella!.
        /// </summary>
        public static string csv_excel_import_error_validate_cell {
            get {
                return ResourceManager.GetString("csv_excel_import_error_validate_cell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Record inseriti.
        /// </summary>
        public static string csv_excel_import_record_inseriti_int {
            get {
                return ResourceManager.GetString("csv_excel_import_record_inseriti_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sono stati inseriti correttamente {0} record!\nRicorda di confermare cliccando sul pulsante &quot;Conferma&quot; per salvare i record nel database..
        /// </summary>
        public static string csv_excel_import_record_inseriti_msg {
            get {
                return ResourceManager.GetString("csv_excel_import_record_inseriti_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Da data.
        /// </summary>
        public static string da_data {
            get {
                return ResourceManager.GetString("da_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Da pettorale.
        /// </summary>
        public static string da_pettorale {
            get {
                return ResourceManager.GetString("da_pettorale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data emissione.
        /// </summary>
        public static string data_emissione {
            get {
                return ResourceManager.GetString("data_emissione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ultima verifica.
        /// </summary>
        public static string data_verifica {
            get {
                return ResourceManager.GetString("data_verifica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non è possibile creare la copia del database, utilizzare il backup automatico.
        /// </summary>
        public static string db_error {
            get {
                return ResourceManager.GetString("db_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Database.
        /// </summary>
        public static string db_error1 {
            get {
                return ResourceManager.GetString("db_error1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Copia database.
        /// </summary>
        public static string db_ok {
            get {
                return ResourceManager.GetString("db_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Copia database.
        /// </summary>
        public static string db_ok1 {
            get {
                return ResourceManager.GetString("db_ok1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a DB Tesserati.
        /// </summary>
        public static string db_tesserati {
            get {
                return ResourceManager.GetString("db_tesserati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Descrizione.
        /// </summary>
        public static string descrizione {
            get {
                return ResourceManager.GetString("descrizione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Destinazione.
        /// </summary>
        public static string destinazione {
            get {
                return ResourceManager.GetString("destinazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dettaglio giri.
        /// </summary>
        public static string dettaglio_giri {
            get {
                return ResourceManager.GetString("dettaglio_giri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dettaglio giri con intermedi.
        /// </summary>
        public static string dettaglio_giri_intermedi {
            get {
                return ResourceManager.GetString("dettaglio_giri_intermedi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dettaglio giri rilevazioni.
        /// </summary>
        public static string dettaglio_giri_rilevazioni {
            get {
                return ResourceManager.GetString("dettaglio_giri_rilevazioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dettaglio intermedi.
        /// </summary>
        public static string dettaglio_intermedi {
            get {
                return ResourceManager.GetString("dettaglio_intermedi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dettaglio punti di controllo.
        /// </summary>
        public static string dettaglio_punti_controllo {
            get {
                return ResourceManager.GetString("dettaglio_punti_controllo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiungi.
        /// </summary>
        public static string dev_cloud_list_add_selected {
            get {
                return ResourceManager.GetString("dev_cloud_list_add_selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiungi.
        /// </summary>
        public static string dev_cloud_list_add_selected1 {
            get {
                return ResourceManager.GetString("dev_cloud_list_add_selected1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lista dispositivi cloud.
        /// </summary>
        public static string dev_cloud_list_label {
            get {
                return ResourceManager.GetString("dev_cloud_list_label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lista dispositivi cloud.
        /// </summary>
        public static string dev_cloud_list_label1 {
            get {
                return ResourceManager.GetString("dev_cloud_list_label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a N. antenne.
        /// </summary>
        public static string dev_cloud_list_n_antenne {
            get {
                return ResourceManager.GetString("dev_cloud_list_n_antenne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a N. antenne.
        /// </summary>
        public static string dev_cloud_list_n_antenne1 {
            get {
                return ResourceManager.GetString("dev_cloud_list_n_antenne1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona.
        /// </summary>
        public static string dev_cloud_list_select {
            get {
                return ResourceManager.GetString("dev_cloud_list_select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona.
        /// </summary>
        public static string dev_cloud_list_select1 {
            get {
                return ResourceManager.GetString("dev_cloud_list_select1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo.
        /// </summary>
        public static string dev_cloud_list_type {
            get {
                return ResourceManager.GetString("dev_cloud_list_type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vai alla web app dispositivo.
        /// </summary>
        public static string dev_detail_open_web {
            get {
                return ResourceManager.GetString("dev_detail_open_web", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rimuovi.
        /// </summary>
        public static string dev_detail_remove {
            get {
                return ResourceManager.GetString("dev_detail_remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rimuovi.
        /// </summary>
        public static string dev_detail_remove1 {
            get {
                return ResourceManager.GetString("dev_detail_remove1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Distacco.
        /// </summary>
        public static string distacco {
            get {
                return ResourceManager.GetString("distacco", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Distanza start.
        /// </summary>
        public static string distanza_da_start {
            get {
                return ResourceManager.GetString("distanza_da_start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Distanza.
        /// </summary>
        public static string distanza_percorsa {
            get {
                return ResourceManager.GetString("distanza_percorsa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salva.
        /// </summary>
        public static string download {
            get {
                return ResourceManager.GetString("download", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Effetti sonori.
        /// </summary>
        public static string effetti_sonori {
            get {
                return ResourceManager.GetString("effetti_sonori", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Elimina.
        /// </summary>
        public static string elimina {
            get {
                return ResourceManager.GetString("elimina", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Elimina concorrente.
        /// </summary>
        public static string elimina_concorrente {
            get {
                return ResourceManager.GetString("elimina_concorrente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eliminare il template {0}?.
        /// </summary>
        public static string eliminare_template_msg {
            get {
                return ResourceManager.GetString("eliminare_template_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Associazione dei concorrenti tramite intermedio.
        /// </summary>
        public static string en_associa_per_intermedio {
            get {
                return ResourceManager.GetString("en_associa_per_intermedio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna pettorali ai concorrenti.
        /// </summary>
        public static string en_associa_per_pettorale {
            get {
                return ResourceManager.GetString("en_associa_per_pettorale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il formato dell&apos; ora deve essere: hh:mm:ss:ff .
        /// </summary>
        public static string error_time_format {
            get {
                return ResourceManager.GetString("error_time_format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore.
        /// </summary>
        public static string errore {
            get {
                return ResourceManager.GetString("errore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Esporta.
        /// </summary>
        public static string esporta {
            get {
                return ResourceManager.GetString("esporta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Esporta classifica.
        /// </summary>
        public static string esporta_classifica {
            get {
                return ResourceManager.GetString("esporta_classifica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Esporta in excel.
        /// </summary>
        public static string esporta_excel {
            get {
                return ResourceManager.GetString("esporta_excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eventi.
        /// </summary>
        public static string eventi {
            get {
                return ResourceManager.GetString("eventi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eventi futuri.
        /// </summary>
        public static string eventi_futuri {
            get {
                return ResourceManager.GetString("eventi_futuri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eventi passati.
        /// </summary>
        public static string eventi_passati {
            get {
                return ResourceManager.GetString("eventi_passati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eventi.
        /// </summary>
        public static string eventi_tutti {
            get {
                return ResourceManager.GetString("eventi_tutti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Femmina.
        /// </summary>
        public static string femmina {
            get {
                return ResourceManager.GetString("femmina", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Femminile.
        /// </summary>
        public static string femminile {
            get {
                return ResourceManager.GetString("femminile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il file è stato eliminato.
        /// </summary>
        public static string file_eliminato_successo_msg {
            get {
                return ResourceManager.GetString("file_eliminato_successo_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Filtra Orari.
        /// </summary>
        public static string filtra_orari {
            get {
                return ResourceManager.GetString("filtra_orari", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Filtri.
        /// </summary>
        public static string filtri {
            get {
                return ResourceManager.GetString("filtri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Filtro tag.
        /// </summary>
        public static string filtro_tag {
            get {
                return ResourceManager.GetString("filtro_tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eliminazione dispositivi.
        /// </summary>
        public static string form_devices_delete_int {
            get {
                return ResourceManager.GetString("form_devices_delete_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eliminazione dispositivi.
        /// </summary>
        public static string form_devices_delete_int1 {
            get {
                return ResourceManager.GetString("form_devices_delete_int1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancellare i dispositivi selezionati ?\n\nAttenzione: in caso di selezione applicazioni in real time non sarà più disponibile la visualizzazione in real time..
        /// </summary>
        public static string form_devices_delete_msg {
            get {
                return ResourceManager.GetString("form_devices_delete_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancellare i dispositivi selezionati ?\n\nAttenzione: in caso di selezione applicazioni in real time non sarà più disponibile la visualizzazione in real time.\nPer cancellare il database dei dispositivi, click su pulsante &quot;Elimina&quot; dopo aver effettuato un drag &amp; drop di uno o più elementi negli slot disponibili..
        /// </summary>
        public static string form_devices_delete_msg1 {
            get {
                return ResourceManager.GetString("form_devices_delete_msg1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Visualizza dettaglio tessere.
        /// </summary>
        public static string form_tesseramenti {
            get {
                return ResourceManager.GetString("form_tesseramenti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Porta antenna.
        /// </summary>
        public static string frm_devices_antenna {
            get {
                return ResourceManager.GetString("frm_devices_antenna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Porta antenna.
        /// </summary>
        public static string frm_devices_antenna1 {
            get {
                return ResourceManager.GetString("frm_devices_antenna1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Box.
        /// </summary>
        public static string frm_devices_box_label {
            get {
                return ResourceManager.GetString("frm_devices_box_label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Box.
        /// </summary>
        public static string frm_devices_box_label1 {
            get {
                return ResourceManager.GetString("frm_devices_box_label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data.
        /// </summary>
        public static string frm_devices_date {
            get {
                return ResourceManager.GetString("frm_devices_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data.
        /// </summary>
        public static string frm_devices_date1 {
            get {
                return ResourceManager.GetString("frm_devices_date1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eliminazione data.
        /// </summary>
        public static string frm_devices_delete_data {
            get {
                return ResourceManager.GetString("frm_devices_delete_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eliminazione data.
        /// </summary>
        public static string frm_devices_delete_data_int {
            get {
                return ResourceManager.GetString("frm_devices_delete_data_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eliminazione data.
        /// </summary>
        public static string frm_devices_delete_data_int1 {
            get {
                return ResourceManager.GetString("frm_devices_delete_data_int1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancellare la data selezionata e i dati dalla stessa derivanti ?.
        /// </summary>
        public static string frm_devices_delete_data_msg {
            get {
                return ResourceManager.GetString("frm_devices_delete_data_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancellare la data selezionata e i dati dalla stessa derivanti ?.
        /// </summary>
        public static string frm_devices_delete_data_msg1 {
            get {
                return ResourceManager.GetString("frm_devices_delete_data_msg1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Eliminazione data.
        /// </summary>
        public static string frm_devices_delete_data1 {
            get {
                return ResourceManager.GetString("frm_devices_delete_data1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dispositivi.
        /// </summary>
        public static string frm_devices_device_list_label {
            get {
                return ResourceManager.GetString("frm_devices_device_list_label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dispositivi.
        /// </summary>
        public static string frm_devices_device_list_label1 {
            get {
                return ResourceManager.GetString("frm_devices_device_list_label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a EPC.
        /// </summary>
        public static string frm_devices_epc {
            get {
                return ResourceManager.GetString("frm_devices_epc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a EPC.
        /// </summary>
        public static string frm_devices_epc1 {
            get {
                return ResourceManager.GetString("frm_devices_epc1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Creazione Csv.
        /// </summary>
        public static string frm_devices_export_csv {
            get {
                return ResourceManager.GetString("frm_devices_export_csv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Creazione Csv.
        /// </summary>
        public static string frm_devices_export_csv1 {
            get {
                return ResourceManager.GetString("frm_devices_export_csv1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Orario.
        /// </summary>
        public static string frm_devices_time {
            get {
                return ResourceManager.GetString("frm_devices_time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Orario.
        /// </summary>
        public static string frm_devices_time1 {
            get {
                return ResourceManager.GetString("frm_devices_time1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Spegnimento ralmetec live.
        /// </summary>
        public static string frm_main_close_int {
            get {
                return ResourceManager.GetString("frm_main_close_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Spegnimento ralmetec live.
        /// </summary>
        public static string frm_main_close_int1 {
            get {
                return ResourceManager.GetString("frm_main_close_int1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Spegnendo ralmetec live tutte le antenne e i reader collegati verranno sconnessi!\n\nClick &quot;Si&quot; per disconnettere e chiudere il programma.
        /// </summary>
        public static string frm_main_close_msg {
            get {
                return ResourceManager.GetString("frm_main_close_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Spegnendo ralmetec live tutte le antenne e i reader collegati verranno sconnessi!\n\nClick &quot;Si&quot; per disconnettere e chiudere il programma.
        /// </summary>
        public static string frm_main_close_msg1 {
            get {
                return ResourceManager.GetString("frm_main_close_msg1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dispositivi.
        /// </summary>
        public static string frm_settings_chip_settings_button {
            get {
                return ResourceManager.GetString("frm_settings_chip_settings_button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dispositivi.
        /// </summary>
        public static string frm_settings_chip_settings_button1 {
            get {
                return ResourceManager.GetString("frm_settings_chip_settings_button1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gare presenti.
        /// </summary>
        public static string gare_gia_presenti_int {
            get {
                return ResourceManager.GetString("gare_gia_presenti_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Alcune gare erano già presenti online, sono stati creati questi percorsi:\n{0}.
        /// </summary>
        public static string gare_gia_presenti_msg {
            get {
                return ResourceManager.GetString("gare_gia_presenti_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Genera report html.
        /// </summary>
        public static string genera_report_html {
            get {
                return ResourceManager.GetString("genera_report_html", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a generale.
        /// </summary>
        public static string general {
            get {
                return ResourceManager.GetString("general", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Generale.
        /// </summary>
        public static string general1 {
            get {
                return ResourceManager.GetString("general1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Generato il.
        /// </summary>
        public static string generato_il {
            get {
                return ResourceManager.GetString("generato_il", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Generazione report html.
        /// </summary>
        public static string generazione_report_html {
            get {
                return ResourceManager.GetString("generazione_report_html", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gestione gara.
        /// </summary>
        public static string gestione_gara {
            get {
                return ResourceManager.GetString("gestione_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gestione template.
        /// </summary>
        public static string gestione_template {
            get {
                return ResourceManager.GetString("gestione_template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Template report html.
        /// </summary>
        public static string gestione_template_html {
            get {
                return ResourceManager.GetString("gestione_template_html", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gestione template html, titolo e css.
        /// </summary>
        public static string gestione_template_html_css {
            get {
                return ResourceManager.GetString("gestione_template_html_css", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Guida campi.
        /// </summary>
        public static string guida_campi {
            get {
                return ResourceManager.GetString("guida_campi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a gun Start.
        /// </summary>
        public static string gun_start {
            get {
                return ResourceManager.GetString("gun_start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Handicap.
        /// </summary>
        public static string handicap {
            get {
                return ResourceManager.GetString("handicap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Header immagini.
        /// </summary>
        public static string header_immagini {
            get {
                return ResourceManager.GetString("header_immagini", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Immagini Header.
        /// </summary>
        public static string immagini_header {
            get {
                return ResourceManager.GetString("immagini_header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna destinazione.
        /// </summary>
        public static string import_csv_assegna_destinazione {
            get {
                return ResourceManager.GetString("import_csv_assegna_destinazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Importa da Csv.
        /// </summary>
        public static string import_csv_text {
            get {
                return ResourceManager.GetString("import_csv_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Importa da categorie generali.
        /// </summary>
        public static string import_da_cat_generali {
            get {
                return ResourceManager.GetString("import_da_cat_generali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Importa rilevazioni giornaliere.
        /// </summary>
        public static string import_rilevazioni_giornaliere {
            get {
                return ResourceManager.GetString("import_rilevazioni_giornaliere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Importazione.
        /// </summary>
        public static string importa {
            get {
                return ResourceManager.GetString("importa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Importa file di backup.
        /// </summary>
        public static string importa_file_backup {
            get {
                return ResourceManager.GetString("importa_file_backup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Importaz. rilevazioni.
        /// </summary>
        public static string importa_rilevazioni_csv {
            get {
                return ResourceManager.GetString("importa_rilevazioni_csv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Imposta ora solare.
        /// </summary>
        public static string imposta_ora_solare_tabellone {
            get {
                return ResourceManager.GetString("imposta_ora_solare_tabellone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Imposta percorsi.
        /// </summary>
        public static string imposta_percorsi {
            get {
                return ResourceManager.GetString("imposta_percorsi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impostazioni Generali.
        /// </summary>
        public static string impostazioni_generali {
            get {
                return ResourceManager.GetString("impostazioni_generali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impostazione Report.
        /// </summary>
        public static string impostazioni_report {
            get {
                return ResourceManager.GetString("impostazioni_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a In loco.
        /// </summary>
        public static string in_loco {
            get {
                return ResourceManager.GetString("in_loco", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Includi dnf e dsq.
        /// </summary>
        public static string includi_dnf_dsq {
            get {
                return ResourceManager.GetString("includi_dnf_dsq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Incollare la lista di chip da associare al pettorale (la colonna dei chip deve essere la prima della sinistra).
        /// </summary>
        public static string incolla_chip {
            get {
                return ResourceManager.GetString("incolla_chip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Incolla lista pettorali.
        /// </summary>
        public static string incolla_pettorali {
            get {
                return ResourceManager.GetString("incolla_pettorali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a INDIVIDUALE.
        /// </summary>
        public static string individuale {
            get {
                return ResourceManager.GetString("individuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a INDIVIDUALE TAPPE.
        /// </summary>
        public static string individuale_tappe {
            get {
                return ResourceManager.GetString("individuale_tappe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Info pettorali.
        /// </summary>
        public static string info_pettorali {
            get {
                return ResourceManager.GetString("info_pettorali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inizia conteggio.
        /// </summary>
        public static string inizia_conteggio_tabellone {
            get {
                return ResourceManager.GetString("inizia_conteggio_tabellone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inizio conteggio.
        /// </summary>
        public static string inizio_conteggio_tabellone {
            get {
                return ResourceManager.GetString("inizio_conteggio_tabellone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserimento manuale partecipanti.
        /// </summary>
        public static string inserimento_manuale {
            get {
                return ResourceManager.GetString("inserimento_manuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserire nome del template.
        /// </summary>
        public static string inserire_nome_template_msg {
            get {
                return ResourceManager.GetString("inserire_nome_template_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserisci nuovo dopo.
        /// </summary>
        public static string inserisci_nuovo_dopo {
            get {
                return ResourceManager.GetString("inserisci_nuovo_dopo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserisci nuovo prima.
        /// </summary>
        public static string inserisci_nuovo_prima {
            get {
                return ResourceManager.GetString("inserisci_nuovo_prima", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inseriti.
        /// </summary>
        public static string inseriti {
            get {
                return ResourceManager.GetString("inseriti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Abilita spunta.
        /// </summary>
        public static string int_abilita_spunta {
            get {
                return ResourceManager.GetString("int_abilita_spunta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna chip.
        /// </summary>
        public static string int_assegna_chip {
            get {
                return ResourceManager.GetString("int_assegna_chip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Associa gare.
        /// </summary>
        public static string int_associa_gare {
            get {
                return ResourceManager.GetString("int_associa_gare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Associa percorsi.
        /// </summary>
        public static string int_associa_percorsi {
            get {
                return ResourceManager.GetString("int_associa_percorsi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella log.
        /// </summary>
        public static string int_cancella_log {
            get {
                return ResourceManager.GetString("int_cancella_log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero di colonne non corretto.
        /// </summary>
        public static string int_celle_non_valide {
            get {
                return ResourceManager.GetString("int_celle_non_valide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Database esistente..
        /// </summary>
        public static string int_database_creato {
            get {
                return ResourceManager.GetString("int_database_creato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il database non è presente..
        /// </summary>
        public static string int_database_non_presente {
            get {
                return ResourceManager.GetString("int_database_non_presente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore publish.._.
        /// </summary>
        public static string int_error_live_results {
            get {
                return ResourceManager.GetString("int_error_live_results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore Live.
        /// </summary>
        public static string int_gara_live_non_presente {
            get {
                return ResourceManager.GetString("int_gara_live_non_presente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mancate rilevazioni.
        /// </summary>
        public static string int_mancate_rilevazioni {
            get {
                return ResourceManager.GetString("int_mancate_rilevazioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessuna connessione Internet.
        /// </summary>
        public static string int_nessuna_connessione_internet {
            get {
                return ResourceManager.GetString("int_nessuna_connessione_internet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nuovo aggiornamento.
        /// </summary>
        public static string int_nuovo_aggiornamento {
            get {
                return ResourceManager.GetString("int_nuovo_aggiornamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ricalcolo classifica.
        /// </summary>
        public static string int_ricalcolo_classifica {
            get {
                return ResourceManager.GetString("int_ricalcolo_classifica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scollega da live.
        /// </summary>
        public static string int_scollega_live {
            get {
                return ResourceManager.GetString("int_scollega_live", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona almeno una riga.
        /// </summary>
        public static string int_seleziona_almeno_una_riga {
            get {
                return ResourceManager.GetString("int_seleziona_almeno_una_riga", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore Impostazioni.
        /// </summary>
        public static string int_settings {
            get {
                return ResourceManager.GetString("int_settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore Impostazioni.
        /// </summary>
        public static string int_settings1 {
            get {
                return ResourceManager.GetString("int_settings1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lista iscritti ottenuta correttamente!.
        /// </summary>
        public static string int_sinc_iscritti_get_ok {
            get {
                return ResourceManager.GetString("int_sinc_iscritti_get_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sincronizza da live: Iscritti.
        /// </summary>
        public static string int_sincronizza_da_live_iscritti {
            get {
                return ResourceManager.GetString("int_sincronizza_da_live_iscritti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sincronizza orario box.
        /// </summary>
        public static string int_sincronizza_orario_box {
            get {
                return ResourceManager.GetString("int_sincronizza_orario_box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Versione demo!.
        /// </summary>
        public static string int_vietato_demo {
            get {
                return ResourceManager.GetString("int_vietato_demo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Intero.
        /// </summary>
        public static string integer {
            get {
                return ResourceManager.GetString("integer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Intermedio.
        /// </summary>
        public static string intermedio {
            get {
                return ResourceManager.GetString("intermedio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Intervallo ore.
        /// </summary>
        public static string intervallo_ore {
            get {
                return ResourceManager.GetString("intervallo_ore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Intervallo salvataggio json.
        /// </summary>
        public static string intervallo_salvataggio_json {
            get {
                return ResourceManager.GetString("intervallo_salvataggio_json", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Intestazioni.
        /// </summary>
        public static string intestazioni {
            get {
                return ResourceManager.GetString("intestazioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Iscritti.
        /// </summary>
        public static string iscritti {
            get {
                return ResourceManager.GetString("iscritti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pagato.
        /// </summary>
        public static string iscrizione_dg_pagato {
            get {
                return ResourceManager.GetString("iscrizione_dg_pagato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Certificato.
        /// </summary>
        public static string iscrizione_dg_stato_certificato {
            get {
                return ResourceManager.GetString("iscrizione_dg_stato_certificato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tessera.
        /// </summary>
        public static string iscrizione_dg_stato_tessera {
            get {
                return ResourceManager.GetString("iscrizione_dg_stato_tessera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo pagamento.
        /// </summary>
        public static string iscrizione_dg_tipo_pagamento {
            get {
                return ResourceManager.GetString("iscrizione_dg_tipo_pagamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rimuovi filtri.
        /// </summary>
        public static string iscrizione_rimuovi_filtri {
            get {
                return ResourceManager.GetString("iscrizione_rimuovi_filtri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Spunta.
        /// </summary>
        public static string iscrizione_spunta {
            get {
                return ResourceManager.GetString("iscrizione_spunta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calcola sesso da nome.
        /// </summary>
        public static string iscrizioni_calcola_sesso_nome {
            get {
                return ResourceManager.GetString("iscrizioni_calcola_sesso_nome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chip.
        /// </summary>
        public static string iscrizioni_chip {
            get {
                return ResourceManager.GetString("iscrizioni_chip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Database tesserati.
        /// </summary>
        public static string iscrizioni_db_tesserati {
            get {
                return ResourceManager.GetString("iscrizioni_db_tesserati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gara.
        /// </summary>
        public static string iscrizioni_dg_gara {
            get {
                return ResourceManager.GetString("iscrizioni_dg_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ID Live.
        /// </summary>
        public static string iscrizioni_id_live {
            get {
                return ResourceManager.GetString("iscrizioni_id_live", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Id percorso.
        /// </summary>
        public static string iscrizioni_id_percorso {
            get {
                return ResourceManager.GetString("iscrizioni_id_percorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserimento manuale.
        /// </summary>
        public static string iscrizioni_inserimento_manuale {
            get {
                return ResourceManager.GetString("iscrizioni_inserimento_manuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inserire le credenziali del portale FIDAL.
        /// </summary>
        public static string iscrizioni_msg_credenziali_fidal {
            get {
                return ResourceManager.GetString("iscrizioni_msg_credenziali_fidal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore calcolo sesso: Il nome nel database non trova corrispondenze con nomi uomo oppure nomi donna.
        /// </summary>
        public static string iscrizioni_msg_error_sesso {
            get {
                return ResourceManager.GetString("iscrizioni_msg_error_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calcolo sesso.
        /// </summary>
        public static string iscrizioni_msg_int_sesso {
            get {
                return ResourceManager.GetString("iscrizioni_msg_int_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a I record sono stati aggiornati correttamente!.
        /// </summary>
        public static string iscrizioni_msg_record_modificati {
            get {
                return ResourceManager.GetString("iscrizioni_msg_record_modificati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Iscrizioni.
        /// </summary>
        public static string iscrizioni_titolo {
            get {
                return ResourceManager.GetString("iscrizioni_titolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Verifica tesseramento.
        /// </summary>
        public static string iscrizioni_verifica_tessere {
            get {
                return ResourceManager.GetString("iscrizioni_verifica_tessere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona una cartella per il salvataggio dei file.
        /// </summary>
        public static string json_seleziona_directory {
            get {
                return ResourceManager.GetString("json_seleziona_directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Abilita i log.
        /// </summary>
        public static string lbl_abilita_log {
            get {
                return ResourceManager.GetString("lbl_abilita_log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Server TCP.
        /// </summary>
        public static string lbl_abilita_server {
            get {
                return ResourceManager.GetString("lbl_abilita_server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Porta COM.
        /// </summary>
        public static string lbl_com_port {
            get {
                return ResourceManager.GetString("lbl_com_port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Porta COM.
        /// </summary>
        public static string lbl_com_port1 {
            get {
                return ResourceManager.GetString("lbl_com_port1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dettagli dispositivo.
        /// </summary>
        public static string lbl_device_detail {
            get {
                return ResourceManager.GetString("lbl_device_detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dettagli dispositivo.
        /// </summary>
        public static string lbl_device_detail1 {
            get {
                return ResourceManager.GetString("lbl_device_detail1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dispositivi.
        /// </summary>
        public static string lbl_devices {
            get {
                return ResourceManager.GetString("lbl_devices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dispositivi.
        /// </summary>
        public static string lbl_devices1 {
            get {
                return ResourceManager.GetString("lbl_devices1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data scadenza.
        /// </summary>
        public static string lbl_expire_date {
            get {
                return ResourceManager.GetString("lbl_expire_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data scadenza.
        /// </summary>
        public static string lbl_expire_date1 {
            get {
                return ResourceManager.GetString("lbl_expire_date1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lingua.
        /// </summary>
        public static string lbl_language {
            get {
                return ResourceManager.GetString("lbl_language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lingua.
        /// </summary>
        public static string lbl_language1 {
            get {
                return ResourceManager.GetString("lbl_language1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stato licenza.
        /// </summary>
        public static string lbl_license_state {
            get {
                return ResourceManager.GetString("lbl_license_state", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stato licenza.
        /// </summary>
        public static string lbl_license_state1 {
            get {
                return ResourceManager.GetString("lbl_license_state1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Protocollo.
        /// </summary>
        public static string lbl_protocol_tcp {
            get {
                return ResourceManager.GetString("lbl_protocol_tcp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Protocollo.
        /// </summary>
        public static string lbl_protocol_tcp1 {
            get {
                return ResourceManager.GetString("lbl_protocol_tcp1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scelta&lt;br/&gt;multipla.
        /// </summary>
        public static string lbl_scelta_multipla {
            get {
                return ResourceManager.GetString("lbl_scelta_multipla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Digits.
        /// </summary>
        public static string lbl_tab_digits {
            get {
                return ResourceManager.GetString("lbl_tab_digits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Digits.
        /// </summary>
        public static string lbl_tab_digits1 {
            get {
                return ResourceManager.GetString("lbl_tab_digits1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo.
        /// </summary>
        public static string lbl_tab_type {
            get {
                return ResourceManager.GetString("lbl_tab_type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo.
        /// </summary>
        public static string lbl_tab_type1 {
            get {
                return ResourceManager.GetString("lbl_tab_type1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Formato ora.
        /// </summary>
        public static string lbl_time_format {
            get {
                return ResourceManager.GetString("lbl_time_format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Formato ora.
        /// </summary>
        public static string lbl_time_format1 {
            get {
                return ResourceManager.GetString("lbl_time_format1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tabelloni.
        /// </summary>
        public static string lcd_tab {
            get {
                return ResourceManager.GetString("lcd_tab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tabelloni.
        /// </summary>
        public static string lcd_tab1 {
            get {
                return ResourceManager.GetString("lcd_tab1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pannello LED.
        /// </summary>
        public static string led_panel {
            get {
                return ResourceManager.GetString("led_panel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Link RALMETEC Live 2022 - Scarica l&apos;app!.
        /// </summary>
        public static string link_live_monitor {
            get {
                return ResourceManager.GetString("link_live_monitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Link RALMETEC Live Admin - Crea e modifica gare online!.
        /// </summary>
        public static string live_link_edit {
            get {
                return ResourceManager.GetString("live_link_edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Link pagina pubblicata!.
        /// </summary>
        public static string live_link_public {
            get {
                return ResourceManager.GetString("live_link_public", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sincronizza percorsi.
        /// </summary>
        public static string live_sincronizza_percorsi {
            get {
                return ResourceManager.GetString("live_sincronizza_percorsi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore. Non è stato possibile salvare il device.
        /// </summary>
        public static string local_device_add_msg_ko {
            get {
                return ResourceManager.GetString("local_device_add_msg_ko", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore. Non è stato possibile salvare il device.
        /// </summary>
        public static string local_device_add_msg_ko1 {
            get {
                return ResourceManager.GetString("local_device_add_msg_ko1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiunta nuovo device effettuato con successo.
        /// </summary>
        public static string local_device_add_msg_ok {
            get {
                return ResourceManager.GetString("local_device_add_msg_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiunta nuovo device effettuato con successo.
        /// </summary>
        public static string local_device_add_msg_ok1 {
            get {
                return ResourceManager.GetString("local_device_add_msg_ok1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data e ora.
        /// </summary>
        public static string log_data_ora {
            get {
                return ResourceManager.GetString("log_data_ora", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Id gara.
        /// </summary>
        public static string log_id_gara {
            get {
                return ResourceManager.GetString("log_id_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Id iscritto.
        /// </summary>
        public static string log_id_iscritto {
            get {
                return ResourceManager.GetString("log_id_iscritto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome campo.
        /// </summary>
        public static string log_nome_campo {
            get {
                return ResourceManager.GetString("log_nome_campo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nuovo valore.
        /// </summary>
        public static string log_nuovo_valore {
            get {
                return ResourceManager.GetString("log_nuovo_valore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Operazione.
        /// </summary>
        public static string log_operazione {
            get {
                return ResourceManager.GetString("log_operazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vecchio valore.
        /// </summary>
        public static string log_vecchio_valore {
            get {
                return ResourceManager.GetString("log_vecchio_valore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Verifica Tessere.
        /// </summary>
        public static string log_verifica_tessere {
            get {
                return ResourceManager.GetString("log_verifica_tessere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Logo chiaro.
        /// </summary>
        public static string logo_chiaro {
            get {
                return ResourceManager.GetString("logo_chiaro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Logout.
        /// </summary>
        public static string logout_account {
            get {
                return ResourceManager.GetString("logout_account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Logout.
        /// </summary>
        public static string logout_account1 {
            get {
                return ResourceManager.GetString("logout_account1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lunghezza.
        /// </summary>
        public static string lunghezza {
            get {
                return ResourceManager.GetString("lunghezza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Connesso con {0}.
        /// </summary>
        public static string main_account_connected {
            get {
                return ResourceManager.GetString("main_account_connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Connesso con {0}.
        /// </summary>
        public static string main_account_connected1 {
            get {
                return ResourceManager.GetString("main_account_connected1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data scadenza della licenza: &lt;%DATE%&gt;..
        /// </summary>
        public static string main_license_expire {
            get {
                return ResourceManager.GetString("main_license_expire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data scadenza della licenza: &lt;%DATE%&gt;..
        /// </summary>
        public static string main_license_expire1 {
            get {
                return ResourceManager.GetString("main_license_expire1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Manuale.
        /// </summary>
        public static string manuale {
            get {
                return ResourceManager.GetString("manuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Maschile.
        /// </summary>
        public static string maschile {
            get {
                return ResourceManager.GetString("maschile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Maschio.
        /// </summary>
        public static string maschio {
            get {
                return ResourceManager.GetString("maschio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Media.
        /// </summary>
        public static string media {
            get {
                return ResourceManager.GetString("media", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Miglior tempo.
        /// </summary>
        public static string miglior_tempo {
            get {
                return ResourceManager.GetString("miglior_tempo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modifica.
        /// </summary>
        public static string modifica {
            get {
                return ResourceManager.GetString("modifica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modifica ente.
        /// </summary>
        public static string modifica_ente {
            get {
                return ResourceManager.GetString("modifica_ente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modifica metodo pagamento.
        /// </summary>
        public static string modifica_metodo_pagamento {
            get {
                return ResourceManager.GetString("modifica_metodo_pagamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modifica selezionati.
        /// </summary>
        public static string modifica_selezionati {
            get {
                return ResourceManager.GetString("modifica_selezionati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mostra info pettorali.
        /// </summary>
        public static string mostra_info_pettorali {
            get {
                return ResourceManager.GetString("mostra_info_pettorali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mostra quote.
        /// </summary>
        public static string mostra_quote {
            get {
                return ResourceManager.GetString("mostra_quote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modifica abilita spunta.
        /// </summary>
        public static string msg_abilita_spunta {
            get {
                return ResourceManager.GetString("msg_abilita_spunta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi accedere a RALMETEC Live per usufruire di tutte le funzionalità online?.
        /// </summary>
        public static string msg_ask_live_login {
            get {
                return ResourceManager.GetString("msg_ask_live_login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi accedere a RALMETEC Live per usufruire di tutte le funzionalità online?.
        /// </summary>
        public static string msg_ask_live_login1 {
            get {
                return ResourceManager.GetString("msg_ask_live_login1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna chip tramite pettorali, seleziona una gara.
        /// </summary>
        public static string msg_assegna_chip {
            get {
                return ResourceManager.GetString("msg_assegna_chip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona un campionato per associare le gare selezionate.
        /// </summary>
        public static string msg_associa_gare {
            get {
                return ResourceManager.GetString("msg_associa_gare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Associare i percorsi alle rilevazioni?.
        /// </summary>
        public static string msg_associa_percorsi {
            get {
                return ResourceManager.GetString("msg_associa_percorsi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Creazione del database in corso, attendere il completamento dell&apos;operazione.
        /// </summary>
        public static string msg_attendere_completamento {
            get {
                return ResourceManager.GetString("msg_attendere_completamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attendere il caricamento della gara e premere &quot;Get Start&quot; per avviare la gara.
        /// </summary>
        public static string msg_avviare_la_gara {
            get {
                return ResourceManager.GetString("msg_avviare_la_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Presenti record con campi uguali.
        /// </summary>
        public static string msg_campi_duplicati {
            get {
                return ResourceManager.GetString("msg_campi_duplicati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Campi duplicati.
        /// </summary>
        public static string msg_campi_duplicati_int {
            get {
                return ResourceManager.GetString("msg_campi_duplicati_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi cancellare la storico delle modifiche?.
        /// </summary>
        public static string msg_cancella_log {
            get {
                return ResourceManager.GetString("msg_cancella_log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Resettare le rilevazioni della gara selezionata?.
        /// </summary>
        public static string msg_cancella_rilevazioni_gara {
            get {
                return ResourceManager.GetString("msg_cancella_rilevazioni_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella rilevazioni gara.
        /// </summary>
        public static string msg_cancella_rilevazioni_gara_int {
            get {
                return ResourceManager.GetString("msg_cancella_rilevazioni_gara_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero di colonne non valido.
        ///Il numero di colonne esportate non corrisponde a quelle incollate, correggerle prima di procedere.
        ///Colonne attese: {0}
        ///Colonne incollate: {1}.
        /// </summary>
        public static string msg_celle_non_valide {
            get {
                return ResourceManager.GetString("msg_celle_non_valide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Record n° {0}: chip/pettorale già presente, chip: {1} pettorale: {2}.
        /// </summary>
        public static string msg_chip_pettorale_presente {
            get {
                return ResourceManager.GetString("msg_chip_pettorale_presente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a I campi obbligatori sono tutti presenti sul device..
        /// </summary>
        public static string msg_cloud_mandatory {
            get {
                return ResourceManager.GetString("msg_cloud_mandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ATTENZIONE: nessun database è stato trovato per questa tipologia di gara..
        /// </summary>
        public static string msg_database_creato {
            get {
                return ResourceManager.GetString("msg_database_creato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ATTENZIONE: nessun database è stato trovato per questa tipologia di gara.
        ///Per proseguire utilizzare il comando Gara -&gt;Crea database. Questa operazione creera&apos; il database necessario per questa tipologia di gara..
        /// </summary>
        public static string msg_database_non_presente {
            get {
                return ResourceManager.GetString("msg_database_non_presente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore importazione: {0}.
        /// </summary>
        public static string msg_error_import_csv {
            get {
                return ResourceManager.GetString("msg_error_import_csv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Questa gara non è registrata per essere pubblicata su RALMETEC Live. Inserisci il codice RALMETEC Live utilizzato in fase di registrazione della gara per procedere.
        ///Codice RALMETEC Live:.
        /// </summary>
        public static string msg_error_live_velmetra {
            get {
                return ResourceManager.GetString("msg_error_live_velmetra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore aggiornamento Live Results Generic.
        /// </summary>
        public static string msg_error_live_results {
            get {
                return ResourceManager.GetString("msg_error_live_results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore associazione percorsi.
        /// </summary>
        public static string msg_errore_associazione_percorsi {
            get {
                return ResourceManager.GetString("msg_errore_associazione_percorsi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore nel salvataggio dei file.
        /// </summary>
        public static string msg_errore_file {
            get {
                return ResourceManager.GetString("msg_errore_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione: il risultato è &quot;arrivi&quot; è stato prodotto senza partenza..
        /// </summary>
        public static string msg_errore_stampa {
            get {
                return ResourceManager.GetString("msg_errore_stampa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il file è stato creato in questo percorso {0}.
        /// </summary>
        public static string msg_file_creato {
            get {
                return ResourceManager.GetString("msg_file_creato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il file CSV contenente rilevazioni/arrivi è stato importato correttamente.
        ///Eventuali chip presenti sul CSV, ma non tra gli iscritti verranno importati nella sezione &quot;Rilevazioni Orfane&quot;.
        ///Possono essere associate in seguito.
        /// </summary>
        public static string msg_file_importato_correttamente {
            get {
                return ResourceManager.GetString("msg_file_importato_correttamente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gara &quot;{0}&quot; creata con successo, attiva -&gt; {1}.
        /// </summary>
        public static string msg_gara_creata {
            get {
                return ResourceManager.GetString("msg_gara_creata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Questa gara non è registrata per essere pubblicata su RALMETEC Live. Inserisci il codice RALMETEC Live utilizzato in fase di registrazione della gara per procedere..
        /// </summary>
        public static string msg_gara_live_non_presente {
            get {
                return ResourceManager.GetString("msg_gara_live_non_presente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Importazione csv completata correttamente..
        /// </summary>
        public static string msg_import_csv_ok {
            get {
                return ResourceManager.GetString("msg_import_csv_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a L&apos;indirizzo IP non è valido! Modificalo per far funzionare la funzione &quot;Aggiorna orario su Box&quot;.
        /// </summary>
        public static string msg_ip_address_not_valid {
            get {
                return ResourceManager.GetString("msg_ip_address_not_valid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a L&apos;indirizzo IP non è valido! Modificalo per far funzionare la funzione &quot;Aggiorna orario su Box&quot;.
        /// </summary>
        public static string msg_ip_address_not_valid1 {
            get {
                return ResourceManager.GetString("msg_ip_address_not_valid1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossibile contattare il server di Velmetra, contatta l&apos;assistenza.
        ///Per eventuali informazioni aggiuntive contatta il nostro servizio assistenza..
        /// </summary>
        public static string msg_license_sent_error {
            get {
                return ResourceManager.GetString("msg_license_sent_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossibile contattare il server di Velmetra, contatta l&apos;assistenza.
        ///Per eventuali informazioni aggiuntive contatta il nostro servizio assistenza..
        /// </summary>
        public static string msg_license_sent_error1 {
            get {
                return ResourceManager.GetString("msg_license_sent_error1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Conferma dell&apos;invio dei dati al reparto amministrativo di VelmeTra. Per eventuali informazioni aggiuntive, siete pregati di contattare l&apos;assistenza..
        /// </summary>
        public static string msg_license_sent_ok {
            get {
                return ResourceManager.GetString("msg_license_sent_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Conferma dell&apos;invio dei dati al reparto amministrativo di VelmeTra. Per eventuali informazioni aggiuntive, siete pregati di contattare l&apos;assistenza..
        /// </summary>
        public static string msg_license_sent_ok1 {
            get {
                return ResourceManager.GetString("msg_license_sent_ok1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore critico: l&apos;account non dispone di gare attive.
        ///Creare una nuova gara.
        /// </summary>
        public static string msg_live_nessuna_gara {
            get {
                return ResourceManager.GetString("msg_live_nessuna_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non è stato rilevata alcuna connessione Internet. Gestionale in modalità demo!.
        /// </summary>
        public static string msg_nessuna_connessione_internet {
            get {
                return ResourceManager.GetString("msg_nessuna_connessione_internet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore: La scrittura del campo non può essere vuota. Nessun device rilevato..
        /// </summary>
        public static string msg_no_device_found {
            get {
                return ResourceManager.GetString("msg_no_device_found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore: La scrittura del campo non può essere vuota. Nessun device rilevato..
        /// </summary>
        public static string msg_no_device_found1 {
            get {
                return ResourceManager.GetString("msg_no_device_found1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a È stato rilevato un nuovo aggiornamento.
        ///Si intende procedere con l&apos;aggiornamento del software?.
        /// </summary>
        public static string msg_nuovo_aggiornamento {
            get {
                return ResourceManager.GetString("msg_nuovo_aggiornamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a L&apos;operazione è stata conclusa con successo!.
        /// </summary>
        public static string msg_operazione_ok {
            get {
                return ResourceManager.GetString("msg_operazione_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Operazione avvenuta con successo.
        /// </summary>
        public static string msg_operazione_ok_int {
            get {
                return ResourceManager.GetString("msg_operazione_ok_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Operazione avvenuta con successo.
        /// </summary>
        public static string msg_operazione_successo {
            get {
                return ResourceManager.GetString("msg_operazione_successo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore richiesta REST.
        /// </summary>
        public static string msg_req_failed {
            get {
                return ResourceManager.GetString("msg_req_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore richiesta REST.
        /// </summary>
        public static string msg_req_failed1 {
            get {
                return ResourceManager.GetString("msg_req_failed1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Le classifiche verranno aggiornate automaticamente.
        /// </summary>
        public static string msg_ricalcolo_classifica {
            get {
                return ResourceManager.GetString("msg_ricalcolo_classifica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a I dati sono stati salvati correttamente.
        /// </summary>
        public static string msg_salvataggio_dati_ok {
            get {
                return ResourceManager.GetString("msg_salvataggio_dati_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scollegare la gara da VelmeTra Live?.
        /// </summary>
        public static string msg_scollega_live {
            get {
                return ResourceManager.GetString("msg_scollega_live", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione seleziona almeno una riga!.
        /// </summary>
        public static string msg_seleziona_almeno_una_riga {
            get {
                return ResourceManager.GetString("msg_seleziona_almeno_una_riga", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lista iscritti ottenuta correttamente!.
        /// </summary>
        public static string msg_sinc_iscritti_get_ok {
            get {
                return ResourceManager.GetString("msg_sinc_iscritti_get_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancellare il database iscritti ottenuto da live ?\nL&apos;operazione non può essere annullata.
        ///\nVerranno cancellati anche i tempi effettuati in gara se sono associati agli iscritti cancellati ..
        /// </summary>
        public static string msg_sincronizza_da_live_iscritti {
            get {
                return ResourceManager.GetString("msg_sincronizza_da_live_iscritti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sei sicuro di voler aggiornare l&apos;orario sui dispositivi?.
        /// </summary>
        public static string msg_sincronizza_orario_box {
            get {
                return ResourceManager.GetString("msg_sincronizza_orario_box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore upload! Non è stata trovata la corrispondenza con il percorso gara locale e il percorso gara in VelmeTra Live.
        ///Per sincronizzare ripetere la stessa procedura, se il problema persiste contattare l&apos;assistensa..
        /// </summary>
        public static string msg_sincronizza_upload_iscritti_ko {
            get {
                return ResourceManager.GetString("msg_sincronizza_upload_iscritti_ko", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sincronizzazione avvenuta correttamente.
        ///Attenzione! Per aggiornare la sincronizzazione si puo&apos; utilizzare l&apos;apposita funzione &quot;Crea nuovo account live&quot; dentro la tab &quot;Strumenti&quot; presente sul b_settings / GE478\nViene richiesto il login come amministratore per creare una nuova sincronizzazione..
        /// </summary>
        public static string msg_sincronizza_upload_iscritti_ok {
            get {
                return ResourceManager.GetString("msg_sincronizza_upload_iscritti_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Questa funzione non è supportata in versione demo!.
        /// </summary>
        public static string msg_vietato_demo {
            get {
                return ResourceManager.GetString("msg_vietato_demo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a N giri.
        /// </summary>
        public static string n_giri {
            get {
                return ResourceManager.GetString("n_giri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a N° intermedi in comune per associare gli iscritti.
        /// </summary>
        public static string n_intermedi_associazione {
            get {
                return ResourceManager.GetString("n_intermedi_associazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a N. records.
        /// </summary>
        public static string n_records {
            get {
                return ResourceManager.GetString("n_records", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sconosciuto.
        /// </summary>
        public static string neutro {
            get {
                return ResourceManager.GetString("neutro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a No.
        /// </summary>
        public static string no {
            get {
                return ResourceManager.GetString("no", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome.
        /// </summary>
        public static string nome {
            get {
                return ResourceManager.GetString("nome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome gara.
        /// </summary>
        public static string nome_gara {
            get {
                return ResourceManager.GetString("nome_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome gruppo categorie.
        /// </summary>
        public static string nome_gruppo_categorie {
            get {
                return ResourceManager.GetString("nome_gruppo_categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome template.
        /// </summary>
        public static string nome_template {
            get {
                return ResourceManager.GetString("nome_template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non assegnato.
        /// </summary>
        public static string non_assegnato {
            get {
                return ResourceManager.GetString("non_assegnato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non pagato.
        /// </summary>
        public static string non_pagato {
            get {
                return ResourceManager.GetString("non_pagato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non Partiti/Non Arrivati.
        /// </summary>
        public static string non_partiti_non_arrivati {
            get {
                return ResourceManager.GetString("non_partiti_non_arrivati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non registrato.
        /// </summary>
        public static string non_registrato {
            get {
                return ResourceManager.GetString("non_registrato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non supportato.
        /// </summary>
        public static string non_supportato {
            get {
                return ResourceManager.GetString("non_supportato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Note.
        /// </summary>
        public static string note {
            get {
                return ResourceManager.GetString("note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numeri mancanti.
        /// </summary>
        public static string numeri_mancanti {
            get {
                return ResourceManager.GetString("numeri_mancanti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero di elementi.
        /// </summary>
        public static string numero_di_elementi {
            get {
                return ResourceManager.GetString("numero_di_elementi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a N..
        /// </summary>
        public static string numero_ordine {
            get {
                return ResourceManager.GetString("numero_ordine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nuovo.
        /// </summary>
        public static string nuovo {
            get {
                return ResourceManager.GetString("nuovo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ondata.
        /// </summary>
        public static string ondata {
            get {
                return ResourceManager.GetString("ondata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ondate.
        /// </summary>
        public static string ondate {
            get {
                return ResourceManager.GetString("ondate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ora spunta.
        /// </summary>
        public static string ora_spunta {
            get {
                return ResourceManager.GetString("ora_spunta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Orario.
        /// </summary>
        public static string orario {
            get {
                return ResourceManager.GetString("orario", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Orario Gun Start.
        /// </summary>
        public static string orario_gun_start {
            get {
                return ResourceManager.GetString("orario_gun_start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Orario start.
        /// </summary>
        public static string orario_start {
            get {
                return ResourceManager.GetString("orario_start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ordina per.
        /// </summary>
        public static string ordina_per {
            get {
                return ResourceManager.GetString("ordina_per", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ordina posizioni.
        /// </summary>
        public static string ordina_posizioni {
            get {
                return ResourceManager.GetString("ordina_posizioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pagamento.
        /// </summary>
        public static string pagamento {
            get {
                return ResourceManager.GetString("pagamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pagato.
        /// </summary>
        public static string pagato {
            get {
                return ResourceManager.GetString("pagato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pagina.
        /// </summary>
        public static string pagina {
            get {
                return ResourceManager.GetString("pagina", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Partenza.
        /// </summary>
        public static string partenza {
            get {
                return ResourceManager.GetString("partenza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Partenza/Arrivo.
        /// </summary>
        public static string partenza_arrivo_contagiri {
            get {
                return ResourceManager.GetString("partenza_arrivo_contagiri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Parziale.
        /// </summary>
        public static string parziale {
            get {
                return ResourceManager.GetString("parziale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Password dimenticata.
        /// </summary>
        public static string password_dimenticata {
            get {
                return ResourceManager.GetString("password_dimenticata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pausa aggiornamento automatico.
        /// </summary>
        public static string pausa_aggiornamento_automatico {
            get {
                return ResourceManager.GetString("pausa_aggiornamento_automatico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Paypal.
        /// </summary>
        public static string paypal {
            get {
                return ResourceManager.GetString("paypal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Percorsi.
        /// </summary>
        public static string percorsi {
            get {
                return ResourceManager.GetString("percorsi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Percorsi in ondata.
        /// </summary>
        public static string percorsi_ondate {
            get {
                return ResourceManager.GetString("percorsi_ondate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Percorsi separati.
        /// </summary>
        public static string percorsi_separati {
            get {
                return ResourceManager.GetString("percorsi_separati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Personalizzazione.
        /// </summary>
        public static string personalizzazione {
            get {
                return ResourceManager.GetString("personalizzazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pettorale finale.
        /// </summary>
        public static string pettorale_finale {
            get {
                return ResourceManager.GetString("pettorale_finale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pettorale iniziale.
        /// </summary>
        public static string pettorale_iniziale {
            get {
                return ResourceManager.GetString("pettorale_iniziale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pettorale più alto.
        /// </summary>
        public static string pettorale_piu_alto {
            get {
                return ResourceManager.GetString("pettorale_piu_alto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a N°{0} Pettorali assegnati.
        /// </summary>
        public static string pettorali_assegnati {
            get {
                return ResourceManager.GetString("pettorali_assegnati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a {0} pettorali assegnati su {1} paganti.
        /// </summary>
        public static string pettorali_assegnati_paganti {
            get {
                return ResourceManager.GetString("pettorali_assegnati_paganti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a b_Play aggiornamento automatico.
        /// </summary>
        public static string play_aggiornamento_automatico {
            get {
                return ResourceManager.GetString("play_aggiornamento_automatico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Posizione.
        /// </summary>
        public static string posizione {
            get {
                return ResourceManager.GetString("posizione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pos. cat..
        /// </summary>
        public static string posizione_categoria {
            get {
                return ResourceManager.GetString("posizione_categoria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pos. sess..
        /// </summary>
        public static string posizione_sesso {
            get {
                return ResourceManager.GetString("posizione_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pos. team.
        /// </summary>
        public static string posizione_team {
            get {
                return ResourceManager.GetString("posizione_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pos. team custom..
        /// </summary>
        public static string posizione_team_custom {
            get {
                return ResourceManager.GetString("posizione_team_custom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Migliore posizione team.
        /// </summary>
        public static string posizione_team_migliore {
            get {
                return ResourceManager.GetString("posizione_team_migliore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Peggiore posizione team.
        /// </summary>
        public static string posizione_team_peggiore {
            get {
                return ResourceManager.GetString("posizione_team_peggiore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Prezzo.
        /// </summary>
        public static string prezzo {
            get {
                return ResourceManager.GetString("prezzo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Procedi.
        /// </summary>
        public static string procedi {
            get {
                return ResourceManager.GetString("procedi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pubblica.
        /// </summary>
        public static string pubblica {
            get {
                return ResourceManager.GetString("pubblica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Punteggi.
        /// </summary>
        public static string punteggi {
            get {
                return ResourceManager.GetString("punteggi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Punti.
        /// </summary>
        public static string punti {
            get {
                return ResourceManager.GetString("punti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Punti di controllo.
        /// </summary>
        public static string punti_controllo {
            get {
                return ResourceManager.GetString("punti_controllo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Punti Intermedi.
        /// </summary>
        public static string punti_intermedi {
            get {
                return ResourceManager.GetString("punti_intermedi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Quota iscrizione.
        /// </summary>
        public static string quota_iscrizione {
            get {
                return ResourceManager.GetString("quota_iscrizione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Quote Iscrizione.
        /// </summary>
        public static string quote_iscrizione {
            get {
                return ResourceManager.GetString("quote_iscrizione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Discipline.
        /// </summary>
        public static string race_disciplines {
            get {
                return ResourceManager.GetString("race_disciplines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Apri dettagli.
        /// </summary>
        public static string race_list_apri_dettagli {
            get {
                return ResourceManager.GetString("race_list_apri_dettagli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Apri gara.
        /// </summary>
        public static string race_list_button_open_race {
            get {
                return ResourceManager.GetString("race_list_button_open_race", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data.
        /// </summary>
        public static string race_list_dg_data_gara {
            get {
                return ResourceManager.GetString("race_list_dg_data_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Descrizione.
        /// </summary>
        public static string race_list_dg_descrizione {
            get {
                return ResourceManager.GetString("race_list_dg_descrizione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Disciplina.
        /// </summary>
        public static string race_list_dg_disciplina {
            get {
                return ResourceManager.GetString("race_list_dg_disciplina", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Luogo.
        /// </summary>
        public static string race_list_dg_luogo {
            get {
                return ResourceManager.GetString("race_list_dg_luogo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome.
        /// </summary>
        public static string race_list_dg_nome {
            get {
                return ResourceManager.GetString("race_list_dg_nome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Iscrizioni.
        /// </summary>
        public static string race_list_iscrizioni {
            get {
                return ResourceManager.GetString("race_list_iscrizioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dettaglio.
        /// </summary>
        public static string race_list_open_detail {
            get {
                return ResourceManager.GetString("race_list_open_detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sincronizza da Web.
        /// </summary>
        public static string race_list_sincronizza_da_web {
            get {
                return ResourceManager.GetString("race_list_sincronizza_da_web", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a LISTA GARE.
        /// </summary>
        public static string race_list_titolo {
            get {
                return ResourceManager.GetString("race_list_titolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Crea percorsi.
        /// </summary>
        public static string race_new_create_percorsi {
            get {
                return ResourceManager.GetString("race_new_create_percorsi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data e ora.
        /// </summary>
        public static string race_new_data_ora {
            get {
                return ResourceManager.GetString("race_new_data_ora", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Descrizione.
        /// </summary>
        public static string race_new_descrizione {
            get {
                return ResourceManager.GetString("race_new_descrizione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Località.
        /// </summary>
        public static string race_new_localita {
            get {
                return ResourceManager.GetString("race_new_localita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data vuota! Inserire la data evento.
        /// </summary>
        public static string race_new_msg_fill_data {
            get {
                return ResourceManager.GetString("race_new_msg_fill_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data mancante.
        /// </summary>
        public static string race_new_msg_fill_data_int {
            get {
                return ResourceManager.GetString("race_new_msg_fill_data_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Crea evento.
        /// </summary>
        public static string race_new_new_event {
            get {
                return ResourceManager.GetString("race_new_new_event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome evento.
        /// </summary>
        public static string race_new_nome_evento {
            get {
                return ResourceManager.GetString("race_new_nome_evento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Organizzazione.
        /// </summary>
        public static string race_new_organizzazione {
            get {
                return ResourceManager.GetString("race_new_organizzazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia.
        /// </summary>
        public static string race_new_tipologia {
            get {
                return ResourceManager.GetString("race_new_tipologia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Crea evento.
        /// </summary>
        public static string race_new_title {
            get {
                return ResourceManager.GetString("race_new_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Bandiera scacchi.
        /// </summary>
        public static string race_percorsi_bandiera_scacchi {
            get {
                return ResourceManager.GetString("race_percorsi_bandiera_scacchi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Durata percorso.
        /// </summary>
        public static string race_percorsi_durata_percorso {
            get {
                return ResourceManager.GetString("race_percorsi_durata_percorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Misura velocità.
        /// </summary>
        public static string race_percorsi_misura_velocita {
            get {
                return ResourceManager.GetString("race_percorsi_misura_velocita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Prima di creare il percorso, compilare nome percorso e lunghezza!.
        /// </summary>
        public static string race_percorsi_msg_compila_dati {
            get {
                return ResourceManager.GetString("race_percorsi_msg_compila_dati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Descrizione percorso.
        /// </summary>
        public static string race_percorsi_new_descrizione {
            get {
                return ResourceManager.GetString("race_percorsi_new_descrizione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lunghezza percorso.
        /// </summary>
        public static string race_percorsi_new_lunghezza {
            get {
                return ResourceManager.GetString("race_percorsi_new_lunghezza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome percorso.
        /// </summary>
        public static string race_percorsi_new_name {
            get {
                return ResourceManager.GetString("race_percorsi_new_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome percorso.
        /// </summary>
        public static string race_percorsi_new_nome {
            get {
                return ResourceManager.GetString("race_percorsi_new_nome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a N. giri.
        /// </summary>
        public static string race_percorsi_new_num_giri {
            get {
                return ResourceManager.GetString("race_percorsi_new_num_giri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a NUOVO PERCORSO.
        /// </summary>
        public static string race_percorsi_new_percorso {
            get {
                return ResourceManager.GetString("race_percorsi_new_percorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a TUTTI.
        /// </summary>
        public static string race_percorsi_new_tutti {
            get {
                return ResourceManager.GetString("race_percorsi_new_tutti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Real time start.
        /// </summary>
        public static string race_real_time_start {
            get {
                return ResourceManager.GetString("race_real_time_start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Crono.
        /// </summary>
        public static string race_type_crono {
            get {
                return ResourceManager.GetString("race_type_crono", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Linea circuito.
        /// </summary>
        public static string race_type_linea_circuito {
            get {
                return ResourceManager.GetString("race_type_linea_circuito", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Staffetta.
        /// </summary>
        public static string race_type_staffetta {
            get {
                return ResourceManager.GetString("race_type_staffetta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Raggruppa categorie.
        /// </summary>
        public static string raggruppa_categorie {
            get {
                return ResourceManager.GetString("raggruppa_categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Real time.
        /// </summary>
        public static string real_time {
            get {
                return ResourceManager.GetString("real_time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rilevazioni importate.
        /// </summary>
        public static string record_importati_int {
            get {
                return ResourceManager.GetString("record_importati_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sono stati importati correttamente {0} rilevazioni!\nThe file is ready. Premi il pulsante &quot;Conferma&quot; per registrare le rilevazioni nel database..
        /// </summary>
        public static string record_importati_msg {
            get {
                return ResourceManager.GetString("record_importati_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Registrati.
        /// </summary>
        public static string registrati {
            get {
                return ResourceManager.GetString("registrati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Categoria.
        /// </summary>
        public static string report_categoria {
            get {
                return ResourceManager.GetString("report_categoria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Report html.
        /// </summary>
        public static string report_html {
            get {
                return ResourceManager.GetString("report_html", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pettorale.
        /// </summary>
        public static string report_pettorale {
            get {
                return ResourceManager.GetString("report_pettorale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Posizione assoluta.
        /// </summary>
        public static string report_posizione_assoluta {
            get {
                return ResourceManager.GetString("report_posizione_assoluta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Posizione categoria.
        /// </summary>
        public static string report_posizione_categoria {
            get {
                return ResourceManager.GetString("report_posizione_categoria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Posizione sesso.
        /// </summary>
        public static string report_posizione_sesso {
            get {
                return ResourceManager.GetString("report_posizione_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Posizione team.
        /// </summary>
        public static string report_posizione_team {
            get {
                return ResourceManager.GetString("report_posizione_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Punteggio categoria.
        /// </summary>
        public static string report_punti_categoria {
            get {
                return ResourceManager.GetString("report_punti_categoria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Punt. generale.
        /// </summary>
        public static string report_punti_generale {
            get {
                return ResourceManager.GetString("report_punti_generale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Punteggio sesso.
        /// </summary>
        public static string report_punti_sesso {
            get {
                return ResourceManager.GetString("report_punti_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sesso.
        /// </summary>
        public static string report_sesso {
            get {
                return ResourceManager.GetString("report_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ricalcola posizione assoluta.
        /// </summary>
        public static string ricalcola_posizione_assoluta {
            get {
                return ResourceManager.GetString("ricalcola_posizione_assoluta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ricalcola posizioni.
        /// </summary>
        public static string ricalcola_posizioni {
            get {
                return ResourceManager.GetString("ricalcola_posizioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ricalcola tempi gara.
        /// </summary>
        public static string ricalcola_tempi_gara {
            get {
                return ResourceManager.GetString("ricalcola_tempi_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ricalcolo tempo totale.
        /// </summary>
        public static string ricalcolo_tempo_tot {
            get {
                return ResourceManager.GetString("ricalcolo_tempo_tot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rilevazioni.
        /// </summary>
        public static string rilevazioni {
            get {
                return ResourceManager.GetString("rilevazioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rimuovi Filtri.
        /// </summary>
        public static string rimuovi_filtri {
            get {
                return ResourceManager.GetString("rimuovi_filtri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Risultati.
        /// </summary>
        public static string risultati {
            get {
                return ResourceManager.GetString("risultati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a RISULTATI UFFICIALI.
        /// </summary>
        public static string risultati_ufficiali {
            get {
                return ResourceManager.GetString("risultati_ufficiali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salva.
        /// </summary>
        public static string salva {
            get {
                return ResourceManager.GetString("salva", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Esporta PDF.
        /// </summary>
        public static string salva_pdf {
            get {
                return ResourceManager.GetString("salva_pdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salvataggio file json.
        /// </summary>
        public static string salvataggio_json {
            get {
                return ResourceManager.GetString("salvataggio_json", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salva.
        /// </summary>
        public static string save {
            get {
                return ResourceManager.GetString("save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salva.
        /// </summary>
        public static string save1 {
            get {
                return ResourceManager.GetString("save1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scadenza.
        /// </summary>
        public static string scadenza {
            get {
                return ResourceManager.GetString("scadenza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scollega gara da cloud..
        /// </summary>
        public static string scollega_da_live {
            get {
                return ResourceManager.GetString("scollega_da_live", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sconosciuto.
        /// </summary>
        public static string sconosciuto {
            get {
                return ResourceManager.GetString("sconosciuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sincronizza da cloud.
        /// </summary>
        public static string scrica_da_live {
            get {
                return ResourceManager.GetString("scrica_da_live", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione per procedere selezionare almeno una gara!.
        /// </summary>
        public static string seleziona_almeno_una_gara_int {
            get {
                return ResourceManager.GetString("seleziona_almeno_una_gara_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Selezionare almeno una categoria a cui effettuare l&apos;operazione (&quot;Calcola categorie&quot; / &quot;Raggruppa categorie&quot;)?.
        /// </summary>
        public static string seleziona_almeno_una_gara_msg {
            get {
                return ResourceManager.GetString("seleziona_almeno_una_gara_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona categoria.
        /// </summary>
        public static string seleziona_categorie {
            get {
                return ResourceManager.GetString("seleziona_categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona sesso.
        /// </summary>
        public static string seleziona_sesso {
            get {
                return ResourceManager.GetString("seleziona_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona il template salvato.
        /// </summary>
        public static string seleziona_template {
            get {
                return ResourceManager.GetString("seleziona_template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona una tipologia di classifica dal menù a tendina.
        /// </summary>
        public static string seleziona_tipologia_report {
            get {
                return ResourceManager.GetString("seleziona_tipologia_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Selezionati.
        /// </summary>
        public static string selezionati {
            get {
                return ResourceManager.GetString("selezionati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chip Advanced: Chip convertito.
        /// </summary>
        public static string set_chip_advanced_chip_converted {
            get {
                return ResourceManager.GetString("set_chip_advanced_chip_converted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chip Advanced: Chip convertito.
        /// </summary>
        public static string set_chip_advanced_chip_converted1 {
            get {
                return ResourceManager.GetString("set_chip_advanced_chip_converted1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chip Advanced: Chip originale.
        /// </summary>
        public static string set_chip_advanced_chip_real {
            get {
                return ResourceManager.GetString("set_chip_advanced_chip_real", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chip Advanced: Chip originale.
        /// </summary>
        public static string set_chip_advanced_chip_real1 {
            get {
                return ResourceManager.GetString("set_chip_advanced_chip_real1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi cancellare tutti gli elementi?.
        /// </summary>
        public static string set_chip_advanced_delete_all_msg {
            get {
                return ResourceManager.GetString("set_chip_advanced_delete_all_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi cancellare tutti gli elementi?.
        /// </summary>
        public static string set_chip_advanced_delete_all_msg1 {
            get {
                return ResourceManager.GetString("set_chip_advanced_delete_all_msg1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chip Advanced: Cancella selezionati.
        /// </summary>
        public static string set_chip_advanced_delete_selected_int {
            get {
                return ResourceManager.GetString("set_chip_advanced_delete_selected_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Chip Advanced: Cancella selezionati.
        /// </summary>
        public static string set_chip_advanced_delete_selected_int1 {
            get {
                return ResourceManager.GetString("set_chip_advanced_delete_selected_int1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi cancellare le rilevazioni e i dati associati a questi chip?.
        /// </summary>
        public static string set_chip_advanced_delete_selected_msg {
            get {
                return ResourceManager.GetString("set_chip_advanced_delete_selected_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi cancellare le rilevazioni e i dati associati a questi chip?.
        /// </summary>
        public static string set_chip_advanced_delete_selected_msg1 {
            get {
                return ResourceManager.GetString("set_chip_advanced_delete_selected_msg1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Separatore CSV.
        /// </summary>
        public static string set_general_lbl_csv_separator {
            get {
                return ResourceManager.GetString("set_general_lbl_csv_separator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Separatore CSV.
        /// </summary>
        public static string set_general_lbl_csv_separator1 {
            get {
                return ResourceManager.GetString("set_general_lbl_csv_separator1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scadenza licenza.
        /// </summary>
        public static string set_general_lbl_expire_license {
            get {
                return ResourceManager.GetString("set_general_lbl_expire_license", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scadenza licenza.
        /// </summary>
        public static string set_general_lbl_expire_license1 {
            get {
                return ResourceManager.GetString("set_general_lbl_expire_license1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lingua.
        /// </summary>
        public static string set_general_lbl_language {
            get {
                return ResourceManager.GetString("set_general_lbl_language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lingua.
        /// </summary>
        public static string set_general_lbl_language1 {
            get {
                return ResourceManager.GetString("set_general_lbl_language1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stato licenza.
        /// </summary>
        public static string set_general_lbl_status_license {
            get {
                return ResourceManager.GetString("set_general_lbl_status_license", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stato licenza.
        /// </summary>
        public static string set_general_lbl_status_license1 {
            get {
                return ResourceManager.GetString("set_general_lbl_status_license1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Protocollo TCP.
        /// </summary>
        public static string set_general_lbl_tcp_protocol {
            get {
                return ResourceManager.GetString("set_general_lbl_tcp_protocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Protocollo TCP.
        /// </summary>
        public static string set_general_lbl_tcp_protocol1 {
            get {
                return ResourceManager.GetString("set_general_lbl_tcp_protocol1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Formato ora.
        /// </summary>
        public static string set_general_lbl_time_format {
            get {
                return ResourceManager.GetString("set_general_lbl_time_format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Formato ora.
        /// </summary>
        public static string set_general_lbl_time_format1 {
            get {
                return ResourceManager.GetString("set_general_lbl_time_format1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impostazioni.
        /// </summary>
        public static string set_general_titolo {
            get {
                return ResourceManager.GetString("set_general_titolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mostra / Nasconti colonne.
        /// </summary>
        public static string show_hide_colonne {
            get {
                return ResourceManager.GetString("show_hide_colonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Si.
        /// </summary>
        public static string si {
            get {
                return ResourceManager.GetString("si", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sincronizza su cloud.
        /// </summary>
        public static string sincronizza_su_live {
            get {
                return ResourceManager.GetString("sincronizza_su_live", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sincronizzati.
        /// </summary>
        public static string sincronizzati {
            get {
                return ResourceManager.GetString("sincronizzati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a SOTTOTITOLO.
        /// </summary>
        public static string sottotitolo {
            get {
                return ResourceManager.GetString("sottotitolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Vuoi sovrascrivere il template selezionato?.
        /// </summary>
        public static string sovrascrivere_template_msg {
            get {
                return ResourceManager.GetString("sovrascrivere_template_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Spunta.
        /// </summary>
        public static string spunta {
            get {
                return ResourceManager.GetString("spunta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Squalifica.
        /// </summary>
        public static string squalifica {
            get {
                return ResourceManager.GetString("squalifica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Squalificati.
        /// </summary>
        public static string squalificati {
            get {
                return ResourceManager.GetString("squalificati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stampa.
        /// </summary>
        public static string stampa {
            get {
                return ResourceManager.GetString("stampa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stampa etichette.
        /// </summary>
        public static string stampa_etichette {
            get {
                return ResourceManager.GetString("stampa_etichette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica assoluti.
        /// </summary>
        public static string stampe_assoluti {
            get {
                return ResourceManager.GetString("stampe_assoluti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica categorie.
        /// </summary>
        public static string stampe_categorie {
            get {
                return ResourceManager.GetString("stampe_categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica punteggi concorrenti.
        /// </summary>
        public static string stampe_concorrenti_punti {
            get {
                return ResourceManager.GetString("stampe_concorrenti_punti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stampa dettaglio giri.
        /// </summary>
        public static string stampe_dettaglio_giri {
            get {
                return ResourceManager.GetString("stampe_dettaglio_giri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stampa dettaglio con intermedi.
        /// </summary>
        public static string stampe_dettaglio_intermedi {
            get {
                return ResourceManager.GetString("stampe_dettaglio_intermedi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica ufficiale.
        /// </summary>
        public static string stampe_dnf_dsq {
            get {
                return ResourceManager.GetString("stampe_dnf_dsq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stampa giro.
        /// </summary>
        public static string stampe_giro {
            get {
                return ResourceManager.GetString("stampe_giro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica presenze.
        /// </summary>
        public static string stampe_presenze_team {
            get {
                return ResourceManager.GetString("stampe_presenze_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica real time.
        /// </summary>
        public static string stampe_real_time {
            get {
                return ResourceManager.GetString("stampe_real_time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica sesso.
        /// </summary>
        public static string stampe_sesso {
            get {
                return ResourceManager.GetString("stampe_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica frazioni.
        /// </summary>
        public static string stampe_staffetta_frazioni {
            get {
                return ResourceManager.GetString("stampe_staffetta_frazioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica staffetta individuale.
        /// </summary>
        public static string stampe_staffetta_individuali {
            get {
                return ResourceManager.GetString("stampe_staffetta_individuali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica staffetta team.
        /// </summary>
        public static string stampe_staffetta_team {
            get {
                return ResourceManager.GetString("stampe_staffetta_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica tappe.
        /// </summary>
        public static string stampe_tappe {
            get {
                return ResourceManager.GetString("stampe_tappe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica team posizione.
        /// </summary>
        public static string stampe_team_posizione {
            get {
                return ResourceManager.GetString("stampe_team_posizione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica team punti.
        /// </summary>
        public static string stampe_team_punti {
            get {
                return ResourceManager.GetString("stampe_team_punti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica triathlon.
        /// </summary>
        public static string stampe_triathlon {
            get {
                return ResourceManager.GetString("stampe_triathlon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica triathlon estesa.
        /// </summary>
        public static string stampe_triathlon_estesa {
            get {
                return ResourceManager.GetString("stampe_triathlon_estesa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Esporta (WYSIWYG).
        /// </summary>
        public static string stampe_wysiwyg {
            get {
                return ResourceManager.GetString("stampe_wysiwyg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a DNF.
        /// </summary>
        public static string stato_dnf {
            get {
                return ResourceManager.GetString("stato_dnf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a DNS.
        /// </summary>
        public static string stato_dns {
            get {
                return ResourceManager.GetString("stato_dns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a DSQ.
        /// </summary>
        public static string stato_dsq {
            get {
                return ResourceManager.GetString("stato_dsq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Stato gara.
        /// </summary>
        public static string stato_gara {
            get {
                return ResourceManager.GetString("stato_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Conclusa.
        /// </summary>
        public static string stato_gara_terminata {
            get {
                return ResourceManager.GetString("stato_gara_terminata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a In gara.
        /// </summary>
        public static string stato_in_gara {
            get {
                return ResourceManager.GetString("stato_in_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attiva.
        /// </summary>
        public static string status_license_active {
            get {
                return ResourceManager.GetString("status_license_active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attiva.
        /// </summary>
        public static string status_license_active1 {
            get {
                return ResourceManager.GetString("status_license_active1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Storico modifiche.
        /// </summary>
        public static string storico_modifiche {
            get {
                return ResourceManager.GetString("storico_modifiche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Conferma.
        /// </summary>
        public static string successo {
            get {
                return ResourceManager.GetString("successo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Supporto.
        /// </summary>
        public static string supporto {
            get {
                return ResourceManager.GetString("supporto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore critico: campi obbligatori mancanti in tabella Rows.
        /// </summary>
        public static string table_rows_mancante {
            get {
                return ResourceManager.GetString("table_rows_mancante", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Team trovati online.
        /// </summary>
        public static string team_trovati {
            get {
                return ResourceManager.GetString("team_trovati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Template disponibili.
        /// </summary>
        public static string template_disponibili {
            get {
                return ResourceManager.GetString("template_disponibili", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore nel segnaposto {0}.
        /// </summary>
        public static string template_html_error_segnaposto {
            get {
                return ResourceManager.GetString("template_html_error_segnaposto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tempo concorrenti.
        /// </summary>
        public static string tempo_concorrenti {
            get {
                return ResourceManager.GetString("tempo_concorrenti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tempo gara.
        /// </summary>
        public static string tempo_gara {
            get {
                return ResourceManager.GetString("tempo_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tempo medio giro.
        /// </summary>
        public static string tempo_medio_giro {
            get {
                return ResourceManager.GetString("tempo_medio_giro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tempo start ondate.
        /// </summary>
        public static string tempo_start_ondate {
            get {
                return ResourceManager.GetString("tempo_start_ondate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tempo Totale.
        /// </summary>
        public static string tempo_totale {
            get {
                return ResourceManager.GetString("tempo_totale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tempo visualizzato sul timer .
        /// </summary>
        public static string tempo_visualizzato_tabellone {
            get {
                return ResourceManager.GetString("tempo_visualizzato_tabellone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Termina gara.
        /// </summary>
        public static string termina_gara_int {
            get {
                return ResourceManager.GetString("termina_gara_int", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Termina gara?.
        /// </summary>
        public static string termina_gara_msg {
            get {
                return ResourceManager.GetString("termina_gara_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a TERZO TITOLO.
        /// </summary>
        public static string terzo_titolo {
            get {
                return ResourceManager.GetString("terzo_titolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Anno Fine.
        /// </summary>
        public static string tes_anagrafica_anno_max {
            get {
                return ResourceManager.GetString("tes_anagrafica_anno_max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Anno Inizio.
        /// </summary>
        public static string tes_anagrafica_anno_min {
            get {
                return ResourceManager.GetString("tes_anagrafica_anno_min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Elimina tutti dati.
        /// </summary>
        public static string tes_anagrafica_cancella_tutti_dati {
            get {
                return ResourceManager.GetString("tes_anagrafica_cancella_tutti_dati", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cap.
        /// </summary>
        public static string tes_anagrafica_cap {
            get {
                return ResourceManager.GetString("tes_anagrafica_cap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Categoria.
        /// </summary>
        public static string tes_anagrafica_categoria {
            get {
                return ResourceManager.GetString("tes_anagrafica_categoria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cf.
        /// </summary>
        public static string tes_anagrafica_cf {
            get {
                return ResourceManager.GetString("tes_anagrafica_cf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Codice team.
        /// </summary>
        public static string tes_anagrafica_codice_team {
            get {
                return ResourceManager.GetString("tes_anagrafica_codice_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cognome.
        /// </summary>
        public static string tes_anagrafica_cognome {
            get {
                return ResourceManager.GetString("tes_anagrafica_cognome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data nascita.
        /// </summary>
        public static string tes_anagrafica_data_nascita {
            get {
                return ResourceManager.GetString("tes_anagrafica_data_nascita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data scadenza.
        /// </summary>
        public static string tes_anagrafica_data_scadenza {
            get {
                return ResourceManager.GetString("tes_anagrafica_data_scadenza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data tesseramento.
        /// </summary>
        public static string tes_anagrafica_data_tesseramento {
            get {
                return ResourceManager.GetString("tes_anagrafica_data_tesseramento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Descrizione.
        /// </summary>
        public static string tes_anagrafica_descrizione {
            get {
                return ResourceManager.GetString("tes_anagrafica_descrizione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dettaglio nominativo.
        /// </summary>
        public static string tes_anagrafica_detail_name {
            get {
                return ResourceManager.GetString("tes_anagrafica_detail_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Email.
        /// </summary>
        public static string tes_anagrafica_email {
            get {
                return ResourceManager.GetString("tes_anagrafica_email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ente.
        /// </summary>
        public static string tes_anagrafica_ente {
            get {
                return ResourceManager.GetString("tes_anagrafica_ente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Esporta csv.
        /// </summary>
        public static string tes_anagrafica_esporta_csv {
            get {
                return ResourceManager.GetString("tes_anagrafica_esporta_csv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Importa csv.
        /// </summary>
        public static string tes_anagrafica_importa_csv {
            get {
                return ResourceManager.GetString("tes_anagrafica_importa_csv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Indirizzo.
        /// </summary>
        public static string tes_anagrafica_indirizzo {
            get {
                return ResourceManager.GetString("tes_anagrafica_indirizzo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Indirizzo residenza.
        /// </summary>
        public static string tes_anagrafica_indirizzo_residenza {
            get {
                return ResourceManager.GetString("tes_anagrafica_indirizzo_residenza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tesserato in data.
        /// </summary>
        public static string tes_anagrafica_inserted_at {
            get {
                return ResourceManager.GetString("tes_anagrafica_inserted_at", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Elimina.
        /// </summary>
        public static string tes_anagrafica_int_delete {
            get {
                return ResourceManager.GetString("tes_anagrafica_int_delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Esporta database tesserati.
        /// </summary>
        public static string tes_anagrafica_int_export {
            get {
                return ResourceManager.GetString("tes_anagrafica_int_export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Database tesserati.
        /// </summary>
        public static string tes_anagrafica_int_no_data {
            get {
                return ResourceManager.GetString("tes_anagrafica_int_no_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Luogo di nascita.
        /// </summary>
        public static string tes_anagrafica_luogo_nascita {
            get {
                return ResourceManager.GetString("tes_anagrafica_luogo_nascita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Luogo residenza.
        /// </summary>
        public static string tes_anagrafica_luogo_residenza {
            get {
                return ResourceManager.GetString("tes_anagrafica_luogo_residenza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il database dei tesserati è vuoto.
        ///Per creare una nuova anagrafica importa un file CSV o Excel contenente l&apos;elenco dei tesserati..
        /// </summary>
        public static string tes_anagrafica_msg_delete_all {
            get {
                return ResourceManager.GetString("tes_anagrafica_msg_delete_all", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancellare i tesserati selezionati?.
        /// </summary>
        public static string tes_anagrafica_msg_delete_selected {
            get {
                return ResourceManager.GetString("tes_anagrafica_msg_delete_selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Esporta il database dei tesserati in formato csv?.
        /// </summary>
        public static string tes_anagrafica_msg_export {
            get {
                return ResourceManager.GetString("tes_anagrafica_msg_export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il database dei tesserati è vuoto..
        /// </summary>
        public static string tes_anagrafica_msg_no_data {
            get {
                return ResourceManager.GetString("tes_anagrafica_msg_no_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun tesserato trovato.
        /// </summary>
        public static string tes_anagrafica_msg_no_data_iscrizioni {
            get {
                return ResourceManager.GetString("tes_anagrafica_msg_no_data_iscrizioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a N. tessera.
        /// </summary>
        public static string tes_anagrafica_n_tessera {
            get {
                return ResourceManager.GetString("tes_anagrafica_n_tessera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nazionalità.
        /// </summary>
        public static string tes_anagrafica_nazionalita {
            get {
                return ResourceManager.GetString("tes_anagrafica_nazionalita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome.
        /// </summary>
        public static string tes_anagrafica_nome {
            get {
                return ResourceManager.GetString("tes_anagrafica_nome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome team.
        /// </summary>
        public static string tes_anagrafica_nome_team {
            get {
                return ResourceManager.GetString("tes_anagrafica_nome_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Regione.
        /// </summary>
        public static string tes_anagrafica_regione {
            get {
                return ResourceManager.GetString("tes_anagrafica_regione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rimuovi selezioni.
        /// </summary>
        public static string tes_anagrafica_rimuovi_selezioni {
            get {
                return ResourceManager.GetString("tes_anagrafica_rimuovi_selezioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sesso.
        /// </summary>
        public static string tes_anagrafica_sesso {
            get {
                return ResourceManager.GetString("tes_anagrafica_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sigla categoria.
        /// </summary>
        public static string tes_anagrafica_sigla_categoria {
            get {
                return ResourceManager.GetString("tes_anagrafica_sigla_categoria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Telefono.
        /// </summary>
        public static string tes_anagrafica_telefono {
            get {
                return ResourceManager.GetString("tes_anagrafica_telefono", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiornato in data.
        /// </summary>
        public static string tes_anagrafica_updated_at {
            get {
                return ResourceManager.GetString("tes_anagrafica_updated_at", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Da verificare.
        /// </summary>
        public static string tessera_da_verificare {
            get {
                return ResourceManager.GetString("tessera_da_verificare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a NON VALIDA.
        /// </summary>
        public static string tessera_non_valida {
            get {
                return ResourceManager.GetString("tessera_non valida", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Valida.
        /// </summary>
        public static string tessera_ok {
            get {
                return ResourceManager.GetString("tessera_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scaduta in data.
        /// </summary>
        public static string tessera_scaduta {
            get {
                return ResourceManager.GetString("tessera_scaduta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Testo.
        /// </summary>
        public static string text {
            get {
                return ResourceManager.GetString("text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo campo.
        /// </summary>
        public static string tipo_campo {
            get {
                return ResourceManager.GetString("tipo_campo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo percorso.
        /// </summary>
        public static string tipo_percorso {
            get {
                return ResourceManager.GetString("tipo_percorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia.
        /// </summary>
        public static string tipologia_rilevazione {
            get {
                return ResourceManager.GetString("tipologia_rilevazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Titolo.
        /// </summary>
        public static string titolo {
            get {
                return ResourceManager.GetString("titolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Titolo.
        /// </summary>
        public static string titolo_gara {
            get {
                return ResourceManager.GetString("titolo_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Titolo report.
        /// </summary>
        public static string titolo_report {
            get {
                return ResourceManager.GetString("titolo_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modifica ondata selezionata.
        /// </summary>
        public static string toolstrip_modifica_ondata {
            get {
                return ResourceManager.GetString("toolstrip_modifica_ondata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modifica percorso selezionato.
        /// </summary>
        public static string toolstrip_modifica_percorso {
            get {
                return ResourceManager.GetString("toolstrip_modifica_percorso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modifica quota selezionata.
        /// </summary>
        public static string toolstrip_modifica_quota {
            get {
                return ResourceManager.GetString("toolstrip_modifica_quota", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Elimina spazi.
        /// </summary>
        public static string tooltip_elimina_spazi {
            get {
                return ResourceManager.GetString("tooltip_elimina_spazi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Totale.
        /// </summary>
        public static string totale {
            get {
                return ResourceManager.GetString("totale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Assegna i campi da visualizzare nel report, puoi scegliere tra i campi disponibili e indicare la posizione, inoltre è possibile formattare il campo in &quot;maiuscolo&quot;, nascondere l&apos;intestazione.
        /// I campi extra saranno inseriti nella prima riga come intestazione, di seguito i valori..
        /// </summary>
        public static string txt_seleziona_campi_report_html {
            get {
                return ResourceManager.GetString("txt_seleziona_campi_report_html", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ultimo start eseguito.
        /// </summary>
        public static string ultimo_start_eseguito {
            get {
                return ResourceManager.GetString("ultimo_start_eseguito", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unità di misura.
        /// </summary>
        public static string unita_misura {
            get {
                return ResourceManager.GetString("unita_misura", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore nella creazione o nell&apos;aggiornamento della gara.
        /// </summary>
        public static string update_create_race_error_msg {
            get {
                return ResourceManager.GetString("update_create_race_error_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Categoria.
        /// </summary>
        public static string user_add_categoria {
            get {
                return ResourceManager.GetString("user_add_categoria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Codice team.
        /// </summary>
        public static string user_add_codice_team {
            get {
                return ResourceManager.GetString("user_add_codice_team", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data di nascita.
        /// </summary>
        public static string user_add_data_nascita {
            get {
                return ResourceManager.GetString("user_add_data_nascita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ente/Club.
        /// </summary>
        public static string user_add_ente {
            get {
                return ResourceManager.GetString("user_add_ente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Esiste già un concorrente con questo chip {0} o pettorale {1}.
        /// </summary>
        public static string user_add_msg_chip_presente {
            get {
                return ResourceManager.GetString("user_add_msg_chip_presente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome.
        /// </summary>
        public static string user_add_name {
            get {
                return ResourceManager.GetString("user_add_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nazione.
        /// </summary>
        public static string user_add_nazione {
            get {
                return ResourceManager.GetString("user_add_nazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiungi concorrente.
        /// </summary>
        public static string user_add_new_user {
            get {
                return ResourceManager.GetString("user_add_new_user", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pettorale.
        /// </summary>
        public static string user_add_pettorale {
            get {
                return ResourceManager.GetString("user_add_pettorale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sesso.
        /// </summary>
        public static string user_add_sesso {
            get {
                return ResourceManager.GetString("user_add_sesso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cognome.
        /// </summary>
        public static string user_add_surname {
            get {
                return ResourceManager.GetString("user_add_surname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a N.Tessera.
        /// </summary>
        public static string user_add_tessera {
            get {
                return ResourceManager.GetString("user_add_tessera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Titolo.
        /// </summary>
        public static string user_add_titolo {
            get {
                return ResourceManager.GetString("user_add_titolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Crea campo.
        /// </summary>
        public static string valore_campo {
            get {
                return ResourceManager.GetString("valore_campo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dettaglio.
        /// </summary>
        public static string visualizza_dettaglio_tessere {
            get {
                return ResourceManager.GetString("visualizza_dettaglio_tessere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Visualizza su Live.
        /// </summary>
        public static string visualizza_su_live {
            get {
                return ResourceManager.GetString("visualizza_su_live", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Visualizza.
        /// </summary>
        public static string visualizza_tessere {
            get {
                return ResourceManager.GetString("visualizza_tessere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seleziona le colonne da mostrare o nascondere.
        /// </summary>
        public static string visualizzazione_colonne {
            get {
                return ResourceManager.GetString("visualizzazione_colonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Aggiornare la lista presenti?.
        /// </summary>
        public static string warning_aggiornamento_lista {
            get {
                return ResourceManager.GetString("warning_aggiornamento_lista", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Bonifico Bancario.
        /// </summary>
        public static string wire_transfer {
            get {
                return ResourceManager.GetString("wire_transfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a File.
        /// </summary>
        public static string allegati_dg_file_type {
            get {
                return ResourceManager.GetString("allegati_dg_file_type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione.
        /// </summary>
        public static string attenzione {
            get {
                return ResourceManager.GetString("attenzione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessuna gara da esportare per il campionato..
        /// </summary>
        public static string campionato_messaggio_esporta_senza_gare {
            get {
                return ResourceManager.GetString("campionato_messaggio_esporta_senza_gare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Campionato.
        /// </summary>
        public static string campionato_pdf_title {
            get {
                return ResourceManager.GetString("campionato_pdf_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Date.
        /// </summary>
        public static string date {
            get {
                return ResourceManager.GetString("date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ELIM.
        /// </summary>
        public static string elim {
            get {
                return ResourceManager.GetString("elim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gare.
        /// </summary>
        public static string gare {
            get {
                return ResourceManager.GetString("gare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lista gare.
        /// </summary>
        public static string lista_gare {
            get {
                return ResourceManager.GetString("lista_gare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Media %.
        /// </summary>
        public static string media_percentuale {
            get {
                return ResourceManager.GetString("media_percentuale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Naz..
        /// </summary>
        public static string nat {
            get {
                return ResourceManager.GetString("nat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome piloti.
        /// </summary>
        public static string nome_piloti {
            get {
                return ResourceManager.GetString("nome_piloti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Penalità.
        /// </summary>
        public static string penalty {
            get {
                return ResourceManager.GetString("penalty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pilota.
        /// </summary>
        public static string pilota {
            get {
                return ResourceManager.GetString("pilota", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Riepilogo gare.
        /// </summary>
        public static string riepilogo_gare {
            get {
                return ResourceManager.GetString("riepilogo_gare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Round.
        /// </summary>
        public static string round {
            get {
                return ResourceManager.GetString("round", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tempo.
        /// </summary>
        public static string tempo {
            get {
                return ResourceManager.GetString("tempo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica gara.
        /// </summary>
        public static string tit_classifica_gara {
            get {
                return ResourceManager.GetString("tit_classifica_gara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classifica generale.
        /// </summary>
        public static string tit_classifica_generale {
            get {
                return ResourceManager.GetString("tit_classifica_generale", resourceCulture);
            }
        }
    }
}
