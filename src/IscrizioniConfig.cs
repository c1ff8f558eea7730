/*
 * Holds per-race on/off flags named like the members of SubscriptionsColumns. They are stored as
 * indented JSON in ApplicationData "torvatia\subscriptions", one file per race name, apart from
 * the GaraConfig files under "races". Loading and single-key editing create the folder and a
 * defaults file when none exists. The defaults are copied from SubscriptionsColumns.Default, not
 * written as literals. Property names are the JSON keys, so the key passed to
 * ModificaSingoloValoreIscrizioni must spell one of them exactly.
 */
using CyleRel.Properties;
using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;

public class IscrizioniConfig
{
    /// <summary>
    /// No flag here has an initializer, so any key missing from a file loads as false.
    /// </summary>
    public bool id { get; set; }
    public bool id_gara { get; set; }
    public bool id_percorso { get; set; }
    public bool id_iscrizione_live { get; set; }
    public bool pettorale { get; set; }
    public bool codice_chip { get; set; }
    public bool nome { get; set; }
    public bool cognome { get; set; }
    public bool data_nascita { get; set; }
    public bool codice_team { get; set; }
    public bool nome_team { get; set; }
    public bool categoria { get; set; }
    public bool sesso { get; set; }
    public bool codice_tessera { get; set; }
    public bool codice_fiscale { get; set; }
    public bool tipo_pagamento { get; set; }
    public bool pagato { get; set; }
    public bool stato_certificato { get; set; }
    public bool stato_tessera { get; set; }
    public bool real_time_start { get; set; }
    public bool stato_gara { get; set; }
    public bool ente { get; set; }
    public bool nazionalita { get; set; }
    public bool spunta { get; set; }
    public bool ora_spunta { get; set; }
    public bool posizione { get; set; }
    public bool posizione_categoria { get; set; }
    public bool posizione_sesso { get; set; }
    public bool tempo_totale { get; set; }
    public bool media { get; set; }
    public bool n_giri { get; set; }
    public bool tempo_real_time { get; set; }
    public bool email { get; set; }
    public bool is_inserimento_manuale { get; set; }
    public bool quota_iscrizione { get; set; }
    public bool numero_ordine { get; set; }
    public bool categoria_override { get; set; }
    public bool n_ondata { get; set; }

    /// <summary>
    /// Same name as the iscrizioni column that _1066_20250210_IdCircuitSubscription adds.
    /// </summary>
    public bool id_circuit_subscription { get; set; }

    public bool circuit_subscription_tax_description { get; set; }

    /// <summary>
    /// Returns the flags for nomeGara from subscriptions\&lt;nomeGara&gt;.json. A missing file
    /// yields the defaults, which are returned even when saving them failed and was only printed.
    /// Unknown keys are ignored. Unlike CaricaConfigurazione, no value is checked after
    /// deserializing.
    /// </summary>
    public static IscrizioniConfig CaricaConfigurazioneIscrizioni(string nomeGara)
    {
        // Percorso completo del file JSON

        string basePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "torvatia"
        );

        string percorso_subscr = Path.Combine(
            basePath,
            "subscriptions"
        );

        string filePath = Path.Combine(percorso_subscr, nomeGara + ".json");


        if (!File.Exists(filePath))
        {
            if (!Directory.Exists(percorso_subscr))
            {
                Directory.CreateDirectory(percorso_subscr);
            }
            var g = ValoriDiDefaultIscrizioni();
            g.SalvaConfigurazioneIscrizioni(filePath);
            return g;
        }

        // Leggi il contenuto del file JSON
        string jsonContent = File.ReadAllText(filePath);

        // Deserializza il JSON in un oggetto IscrizioniConfig
        var gara = JsonSerializer.Deserialize<IscrizioniConfig>(jsonContent);
        return gara;
    }
    /// <summary>
    /// Overwrites filePath with indented JSON. Failures are caught and printed only, so the caller
    /// gets no signal.
    /// </summary>
    public void SalvaConfigurazioneIscrizioni(string filePath)
    {
        try
        {
            // Serializza l'oggetto IscrizioniConfig in JSON con formattazione indentata
            string jsonContent = JsonSerializer.Serialize(this, new JsonSerializerOptions
            {
                WriteIndented = true
            });

            // Scrivi il contenuto del JSON nel file specificato
            File.WriteAllText(filePath, jsonContent);
        }
        catch (Exception ex)
        {
            Console.WriteLine("Errore durante il salvataggio della configurazione: " + ex.Message);
        }
    }

    /// <summary>
    /// Reads SubscriptionsColumns.Default at call time. A newly created file takes whatever that
    /// object holds at that moment, and the methods here never rewrite an existing file from it.
    /// </summary>
    public static IscrizioniConfig ValoriDiDefaultIscrizioni()
    {
        return new IscrizioniConfig
        {
            id = SubscriptionsColumns.Default.id,
            id_gara = SubscriptionsColumns.Default.id_gara,
            id_percorso = SubscriptionsColumns.Default.id_percorso,
            id_iscrizione_live = SubscriptionsColumns.Default.id_iscrizione_live,
            pettorale = SubscriptionsColumns.Default.pettorale,
            codice_chip = SubscriptionsColumns.Default.codice_chip,
            nome = SubscriptionsColumns.Default.nome,
            cognome = SubscriptionsColumns.Default.cognome,
            data_nascita = SubscriptionsColumns.Default.data_nascita,
            codice_team = SubscriptionsColumns.Default.codice_team,
            nome_team = SubscriptionsColumns.Default.nome_team,
            categoria = SubscriptionsColumns.Default.categoria,
            sesso = SubscriptionsColumns.Default.sesso,
            codice_tessera = SubscriptionsColumns.Default.codice_tessera,
            codice_fiscale = SubscriptionsColumns.Default.codice_fiscale,
            tipo_pagamento = SubscriptionsColumns.Default.tipo_pagamento,
            pagato = SubscriptionsColumns.Default.pagato,
            stato_certificato = SubscriptionsColumns.Default.stato_certificato,
            stato_tessera = SubscriptionsColumns.Default.stato_tessera,
            real_time_start = SubscriptionsColumns.Default.real_time_start,
            stato_gara = SubscriptionsColumns.Default.stato_gara,
            ente = SubscriptionsColumns.Default.ente,
            nazionalita = SubscriptionsColumns.Default.nazionalita,
            spunta = SubscriptionsColumns.Default.spunta,
            ora_spunta = SubscriptionsColumns.Default.ora_spunta,
            posizione = SubscriptionsColumns.Default.posizione,
            posizione_categoria = SubscriptionsColumns.Default.posizione_categoria,
            posizione_sesso = SubscriptionsColumns.Default.posizione_sesso,
            tempo_totale = SubscriptionsColumns.Default.tempo_totale,
            media = SubscriptionsColumns.Default.media,
            n_giri = SubscriptionsColumns.Default.n_giri,
            tempo_real_time = SubscriptionsColumns.Default.tempo_real_time,
            email = SubscriptionsColumns.Default.email,
            is_inserimento_manuale = SubscriptionsColumns.Default.is_inserimento_manuale,
            quota_iscrizione = SubscriptionsColumns.Default.quota_iscrizione,
            numero_ordine = SubscriptionsColumns.Default.numero_ordine,
            categoria_override = SubscriptionsColumns.Default.categoria_override,
            n_ondata = SubscriptionsColumns.Default.n_ondata,
            id_circuit_subscription = SubscriptionsColumns.Default.id_circuit_subscription,
            circuit_subscription_tax_description = SubscriptionsColumns.Default.circuit_subscription_tax_description
        };
    }
    /// <summary>
    /// Rewrites one key of the subscription file in place, after creating a defaults file if
    /// needed. For example, chiave "email" with JsonValue.Create(true) turns that flag on. A key
    /// that matches no property is added to the file but ignored on load. Only indentation is set
    /// when writing back.
    /// </summary>
    public static void ModificaSingoloValoreIscrizioni(string nomeGara, string chiave, JsonNode nuovoValore)
    {

        string basePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "torvatia"
        );

        string percorso_subscr = Path.Combine(
            basePath,
            "subscriptions"
        );

        string filePath = Path.Combine(percorso_subscr, nomeGara + ".json");

        // The subscriptions folder is created here if it is missing, before the defaults are saved.
        if (!File.Exists(filePath))
        {
            if (!Directory.Exists(percorso_subscr))
            {
                Directory.CreateDirectory(percorso_subscr);
            }
            var g = ValoriDiDefaultIscrizioni();
            g.SalvaConfigurazioneIscrizioni(filePath);
        }

        // Throws FileNotFoundException if the defaults save above failed silently.
        string jsonContent = File.ReadAllText(filePath);
        var jsonNode = JsonNode.Parse(jsonContent);

        // A root that is not a JSON object, such as an array, makes this string indexer throw
        // InvalidOperationException.
        jsonNode![chiave] = nuovoValore;

        File.WriteAllText(filePath, jsonNode!.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
    }

    /// <summary>
    /// Metodo per eliminare il file di configurazione dal percorso predefinito.
    /// </summary>
    /// <param name="nomeGara">Nome della gara.</param>
    public static void EliminaConfigurazioneIscrizioni(string nomeGara)
    {
        // Deletion errors are printed, not thrown. A missing file only produces the "non trovato"
        // message.
        try
        {
            // Percorso base e percorso subscriptions
            string basePath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "torvatia"
            );

            string percorso_subscr = Path.Combine(
                basePath,
                "subscriptions"
            );

            // Percorso completo del file JSON
            string filePath = Path.Combine(percorso_subscr, $"{nomeGara}.json");

            // Controlla se il file esiste e, se sì, eliminalo
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
                Console.WriteLine($"File di configurazione per la gara '{nomeGara}' eliminato con successo.");
            }
            else
            {
                Console.WriteLine($"File di configurazione per la gara '{nomeGara}' non trovato.");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Errore durante l'eliminazione del file di configurazione: {ex.Message}");
        }
    }
}
