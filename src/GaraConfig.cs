/*
 * Holds one race's display, column and report settings and stores them as an indented JSON file
 * named after the race, under the ApplicationData "torvatia\races" folder. The load, single-key
 * edit and delete methods each rebuild the same path from the race name. When the file is missing,
 * loading and editing first create the folder and a file with the built-in defaults, then
 * continue. Saving serializes every public property by reflection under its exact C# name, which
 * is why one key can later be rewritten directly in the file.
 */
using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;

public class GaraConfig
{
	public bool PercorsiSeparati { get; set; }
    /// <summary>
    /// Points at the Downloads folder in the user's profile. ValoriDiDefault does not set this,
    /// json_auto_save_file or json_save_period, so a defaults object keeps these initializer
    /// values: Downloads, false and 10.
    /// </summary>
    public string json_file_path { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
    public bool json_auto_save_file { get; set; } = false;
    public int json_save_period { get; set; } = 10;
    public int TipoDiOrdinamento { get; set; }
    public bool bNGiri { get; set; }
    public bool bCategoria { get; set; }
    public bool bSesso { get; set; }
    public bool bMedia { get; set; }
    public bool bDistacco { get; set; }
    public bool bNome { get; set; }
    public bool bDistanza { get; set; }
    public bool bTeam { get; set; }
    public string? testo_titolo3 { get; set; }
    public string? testo_note { get; set; }
    public bool bRealTime { get; set; }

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
    public bool distacco { get; set; }
    public bool categoria_override { get; set; }
    public bool penalita { get; set; }
    public bool posizione_team { get; set; }
    public bool n_intermedi { get; set; }
    public bool gun_start { get; set; }
    public bool n_ondata { get; set; }
    public bool punti { get; set; }

    public bool controlli { get; set; }

    public bool email { get; set; }
    public bool is_inserimento_manuale { get; set; }
    public bool quota_iscrizione { get; set; }
    public bool numero_ordine { get; set; }

    /// <summary>
    /// The image strings have no initializer, so a file without these keys loads them as null, not
    /// as the empty strings that ValoriDiDefault writes.
    /// </summary>
    public string report_img_1 { get; set; }

    public string report_img_2 { get; set; }

    public string report_img_3 { get; set; }

    /// <summary>
    /// Likewise null when the key is absent from the file; only new files get "HH:mm:ss".
    /// </summary>
    public string formato_tempi { get; set; }

    public bool report_includi_dsq { get; set; }
    public bool report_ricalcola_pos_assoluta { get; set; }

    public bool AbilitaVerificaGiri { get; set; }

    public int TempoMedioGiro { get; set; }

    /// <summary>
    /// Only newly created files get the value 100 from ValoriDiDefault; an older file without this
    /// key loads it as 0.
    /// </summary>
    public int PercentualeRangeTempoVerificaGiri { get; set; }

    public int TipoDiOrdinamentoCampionato { get; set; }

    /// <summary>
    /// ValoriDiDefault does not set this, so new files store false.
    /// </summary>
    public bool n_gare { get; set; }


    /// <summary>
    /// Returns the settings for nomeGara, for example "Gara1" read from
    /// ...\torvatia\races\Gara1.json. When the file is absent, the defaults are returned even if
    /// saving them failed, because SalvaConfigurazione only prints its errors. Otherwise the file
    /// is deserialized: keys unknown to the class are ignored, absent keys keep the initializer or
    /// type default, and malformed JSON throws JsonException.
    /// </summary>
    public static GaraConfig CaricaConfigurazione(string nomeGara)
    {
        // Percorso completo del file JSON

        string basePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "torvatia"
        );

        string percorso_races = Path.Combine(
            basePath,
            "races"
        );

        string filePath = Path.Combine(percorso_races, nomeGara + ".json");


        if (!File.Exists(filePath))
        {
            if (!Directory.Exists(percorso_races))
            {
                Directory.CreateDirectory(percorso_races);
            }
            var g = ValoriDiDefault();
            g.SalvaConfigurazione(filePath);
            return g;
        }

        // Leggi il contenuto del file JSON
        string jsonContent = File.ReadAllText(filePath);

        // Deserializza il JSON in un oggetto GaraConfig
        var gara = JsonSerializer.Deserialize<GaraConfig>(jsonContent);

        // This is the only value checked after loading; other fields are returned as read.
        if (gara.TipoDiOrdinamento < 0)
        {
            throw new InvalidDataException("Il tipo di ordinamento deve essere un numero intero non negativo.");
        }
       
        return gara;
    }
    /// <summary>
    /// Overwrites filePath with this object as indented JSON. Any exception, such as a missing
    /// folder or denied access, is caught and printed, so the caller cannot tell whether the write
    /// happened.
    /// </summary>
    public void SalvaConfigurazione(string filePath)
    {
        try
        {
            // Serializza l'oggetto GaraConfig in JSON con formattazione indentata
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
    /// The starting settings for a new race. The four properties not listed keep their
    /// initializers: json_file_path, json_auto_save_file, json_save_period and n_gare (false).
    /// </summary>
    public static GaraConfig ValoriDiDefault()
    {
        return new GaraConfig
        {
            PercorsiSeparati = false,
            TipoDiOrdinamento = 0,
            bNGiri = true,
            bCategoria = true,
            bSesso = true,
            bMedia = true,
            bDistacco = true,
            bNome = true,
            bTeam = true,
            testo_titolo3 = "",
            testo_note = "",
            bRealTime = false,
            bDistanza = false,
            id = false,
            id_gara = true,
            id_percorso = true,
            id_iscrizione_live = false,
            pettorale = true,
            codice_chip = true,
            nome = true,
            cognome = true,
            data_nascita = true,
            codice_team = false,
            nome_team = true,
            categoria = true,
            sesso = true,
            codice_tessera = true,
            codice_fiscale = false,
            tipo_pagamento = false,
            pagato = false,
            stato_certificato = false,
            stato_tessera = false,
            real_time_start = false,
            stato_gara = true,
            ente = false,
            nazionalita = false,
            spunta = true,
            ora_spunta = false,
            posizione = true,
            posizione_categoria = true,
            posizione_sesso = true,
            tempo_totale = true,
            media = true,
            n_giri = true,
            tempo_real_time = false,
            distacco = true,
            categoria_override = false,
            penalita = false,
            posizione_team = false,
            n_intermedi = false,
            gun_start = true,
            n_ondata = false,
            punti = false,
            controlli = false,
            email = false,
            is_inserimento_manuale = false,
            quota_iscrizione = false,
            numero_ordine = false,
            report_img_1 = "",
            report_img_2 = "",
            report_img_3 = "",
            report_includi_dsq = false,
            report_ricalcola_pos_assoluta = false,
            formato_tempi = "HH:mm:ss",
            AbilitaVerificaGiri = false,
            TempoMedioGiro = 0,
            PercentualeRangeTempoVerificaGiri = 100,
            TipoDiOrdinamentoCampionato = 0
        };
    }
    /// <summary>
    /// Changes one top-level key in the race file without loading a GaraConfig, creating a defaults
    /// file first if needed. chiave must match a property name exactly, such as "bNGiri". A key
    /// that matches nothing is still written to the file and is then ignored by
    /// CaricaConfigurazione. A value of the wrong JSON kind, such as a string for a bool, makes
    /// later deserialization throw.
    /// </summary>
    public static void ModificaSingoloValore(string nomeGara, string chiave, JsonNode nuovoValore)
    {
        
        string basePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "torvatia"
        );

        string percorso_races = Path.Combine(
            basePath,
            "races"
        );

        string filePath = Path.Combine(percorso_races, nomeGara + ".json");

        // The races folder is created here if it is missing, before the defaults are saved.
        if (!File.Exists(filePath))
        {
            if (!Directory.Exists(percorso_races))
            {
                Directory.CreateDirectory(percorso_races);
            }
            var g = ValoriDiDefault();
            g.SalvaConfigurazione(filePath);
        }
            
        // If the defaults could not be saved above, the file still does not exist and this read
        // throws FileNotFoundException.
        string jsonContent = File.ReadAllText(filePath);
        var jsonNode = JsonNode.Parse(jsonContent);

        // The indexer adds the key when it is absent and replaces its value when it is present.
        jsonNode![chiave] = nuovoValore;

        // The whole document replaces the file. The options set indentation and the default
        // reflection-based type info resolver.
        File.WriteAllText(filePath, jsonNode!.ToJsonString(new JsonSerializerOptions { WriteIndented = true, TypeInfoResolver = new System.Text.Json.Serialization.Metadata.DefaultJsonTypeInfoResolver() }));
    }

    /// <summary>
    /// Metodo per eliminare il file di configurazione dal percorso predefinito.
    /// </summary>
    /// <param name="nomeGara">Nome della gara.</param>
    public static void EliminaConfigurazione(string nomeGara)
    {
        // Errors such as a locked file are printed, not thrown. A missing file only prints "non
        // trovato", so a repeated call does nothing else.
        try
        {
            // Percorso base e percorso races
            string basePath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "torvatia"
            );

            string percorso_races = Path.Combine(
                basePath,
                "races"
            );

            // Percorso completo del file JSON
            string filePath = Path.Combine(percorso_races, $"{nomeGara}.json");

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
