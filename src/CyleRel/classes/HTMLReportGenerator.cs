/*
 * Builds printable HTML race reports by filling placeholder templates stored on disk with race
 * details, translated column labels, style values and table rows read by reflection from objects
 * of any type. GenerateReport is the main path: it loads the field configuration for the chosen
 * template, reads master.html and the named template, lets ProcessTemplateContent build rows
 * through GenerateTableRow or GenerateDetailedTableRow, then substitutes everything into the
 * master page and writes the file. The _fieldsConfiguration list is shared state: loading, setting
 * or generating for a template replaces it, and the header and row builders read whatever was
 * loaded last. Column labels travel as {{FIELD_LABEL:key}} placeholders resolved against
 * _translationMap, so templates stay language-neutral. The constructor prepares the folders,
 * translation map, field configuration and default templates before any report is produced.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace CyleRel.classes
{
    /// <summary>
    /// Generatore di report HTML con stile professionale
    /// </summary>
    public class HTMLReportGenerator
    {
        /// <summary>
        /// Templates, generated reports and field configuration all live under the per-user roaming
        /// application data folder, in separate subfolders of CyleRel.
        /// </summary>
        private string _templateDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CyleRel", "templates");
        private string _outputDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CyleRel", "reports", "output");
        /// <summary>
        /// Holds the JSON field configurations: one shared default file plus one file per template,
        /// with names computed by SaveFieldsConfigurationToFile and
        /// LoadFieldsConfigurationFromFile.
        /// </summary>
        private string _configDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CyleRel", "config");

        /// <summary>
        /// Logo file paths, possibly null; GenerateReport embeds only those that exist on disk at
        /// generation time, and SetLogoPaths can replace them after construction.
        /// </summary>
        private string _logoPath1;
        private string _logoPath2;
        /// <summary>
        /// Six named style values; GenerateReport reads each key with the indexer, so these keys
        /// must be present, and CustomizeStyles only overwrites existing keys and never adds new
        /// ones.
        /// </summary>
        private Dictionary<string, string> _defaultStyles;
        /// <summary>
        /// Case-insensitive lookup from English keys, Italian field names and report words to
        /// display labels; GetTranslatedLabel returns the key itself when no entry exists.
        /// </summary>
        private Dictionary<string, string> _translationMap;
        /// <summary>
        /// Current column layout, replaced as a whole by loads, SetFieldsConfiguration and
        /// InitializeDefaultFieldsConfiguration; each reader filters on IsVisible and sorts by
        /// Order every time it runs.
        /// </summary>
        private List<FieldConfig> _fieldsConfiguration;

        /// <summary>
        /// Inizializza il generatore di report con default styles e logo
        /// </summary>
        /// <param name="logoPath1">Percorso del primo logo</param>
        /// <param name="logoPath2">Percorso del secondo logo</param>
        public HTMLReportGenerator(string logoPath1 = null, string logoPath2 = null)
        {
            // Every setup step sits in one try, so a failure skips all remaining steps; the catch
            // then only guarantees the two dictionaries are non-null, and methods that read the
            // field list rebuild it lazily when it is still null.
            try
            {
                _logoPath1 = logoPath1;
                _logoPath2 = logoPath2;

                // Assicurati che le directory esistano
                Directory.CreateDirectory(_templateDirectory);
                Directory.CreateDirectory(_outputDirectory);
                Directory.CreateDirectory(_configDirectory);

                // Inizializza lo stile di default
                _defaultStyles = new Dictionary<string, string>
                {
                    { "fontFamily", "'Segoe UI', Arial, sans-serif" },
                    { "primaryColor", "#1173C7" },
                    { "secondaryColor", "#FF8A00" },
                    { "textColor", "#333333" },
                    { "headerBgColor", "#F5F5F5" },
                    { "borderColor", "#DDDDDD" }
                };

                // Inizializza la mappa delle traduzioni per i campi con un comparatore che ignora maiuscole/minuscole
                _translationMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                // Replaces the empty dictionary created just above with a fully populated one, or
                // with a reduced or empty one if building it fails.
                InitializeTranslationMap();

                // Prova a caricare la configurazione dal file
                LoadFieldsConfigurationFromFile();

                // Se non è stata caricata alcuna configurazione, inizializza quella di default
                if (_fieldsConfiguration == null)
                {
                    // Covers the case where loading left the list unset.
                    InitializeDefaultFieldsConfiguration();
                }

                // Per semplicità, inizializziamo i template di default se non esistono
                CreateDefaultTemplatesIfNotExist();
            }
            catch (Exception ex)
            {
                // Gestisci le eccezioni che potrebbero verificarsi durante l'inizializzazione
                Debug.WriteLine("Errore nell'inizializzazione del generatore di report: " + ex.Message);

                // Assicurati che i campi principali siano inizializzati anche in caso di errore
                if (_defaultStyles == null) _defaultStyles = new Dictionary<string, string>();
                // In this fallback the map uses the default case-sensitive comparer and has no
                // entries, so every label lookup returns its key unchanged.
                if (_translationMap == null) _translationMap = new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Inizializza la configurazione di default per i campi dei report
        /// </summary>
        private void InitializeDefaultFieldsConfiguration()
        {
            // Thirteen fields named by internal Italian keys; the first seven, in the order
            // listed, are the same fields as the seven fixed header columns of the default
            // templates (position, bib, athlete, team, category, gap, time). The list is replaced
            // rather than merged, so anything loaded earlier is discarded.
            _fieldsConfiguration = new List<FieldConfig>
            {
                new FieldConfig("posizione", true, 1),
                new FieldConfig("pettorale", true, 2),
                new FieldConfig("atleta", true, 3),
                new FieldConfig("team", true, 4),
                new FieldConfig("categoria", true, 5),
                new FieldConfig("distacco", true, 6),
                new FieldConfig("tempo_totale", true, 7),
                new FieldConfig("sesso", false, 8),
                new FieldConfig("nazione", false, 9),
                new FieldConfig("tempo_real_time", false, 10),
                new FieldConfig("n_giri", false, 11),
                new FieldConfig("media", false, 12),
                new FieldConfig("stato_gara", false, 13)
            };
        }

        /// <summary>
        /// Ottiene la configurazione dei campi per il report
        /// </summary>
        /// <param name="templateName">Nome del template opzionale per caricare la configurazione specifica</param>
        /// <returns>Lista dei campi configurati</returns>
        public List<FieldConfig> GetFieldsConfiguration(string templateName = null)
        {
            // Lazily restores defaults when construction stopped before the list was set.
            if (_fieldsConfiguration == null)
                InitializeDefaultFieldsConfiguration();

            // Se è fornito un nome di template, carica configurazione specifica
            if (!string.IsNullOrEmpty(templateName))
            {
                // Loading by template name overwrites the shared list whenever the template file
                // or the default file loads, and leaves the list in memory as it is otherwise;
                // either way, later header and row builders see the result.
                LoadFieldsConfigurationFromFile(templateName);
            }

            // ToList returns a new list, so adding, removing or reordering entries in the returned
            // list does not change the stored one.
            return _fieldsConfiguration.ToList();
        }

        /// <summary>
        /// Imposta la configurazione dei campi per il report
        /// </summary>
        /// <param name="fieldsConfig">Lista dei campi configurati</param>
        /// <param name="templateName">Nome del template opzionale per salvare la configurazione specifica</param>
        public void SetFieldsConfiguration(List<FieldConfig> fieldsConfig, string templateName = null)
        {
            // Stores a new list built from the argument, so later additions or removals on the
            // caller's list do not reach the generator; a null argument makes ToList throw before
            // anything is saved. Without a template name the default file is written, and save
            // errors are only logged.
            _fieldsConfiguration = fieldsConfig.ToList();
            // Salva la configurazione su file
            SaveFieldsConfigurationToFile(templateName);
        }

        /// <summary>
        /// Genera le intestazioni HTML per tabelle con supporto per configurazione dinamica dei campi
        /// </summary>
        /// <returns>HTML delle intestazioni di colonna</returns>
        public string GenerateTableHeaders()
        {
            // Lazily restores defaults if no configuration was ever set.
            if (_fieldsConfiguration == null)
                InitializeDefaultFieldsConfiguration();

            var sb = new StringBuilder();
            sb.AppendLine("<thead>");
            sb.AppendLine("    <tr>");

            // Genera intestazioni in base alla configurazione dei campi
            var visibleFields = _fieldsConfiguration
                .Where(f => f.IsVisible)
                .OrderBy(f => f.Order)
                .ToList();

            // One header cell per visible field in ascending Order; OrderBy is stable, so fields
            // with equal Order keep their list position.
            foreach (var field in visibleFields)
            {
                // Converti il nome interno del campo al formato accettato dalle traduzioni
                string translationKey = field.FieldName;
                // Maps internal Italian names to the English translation keys, matching case
                // exactly; any other name passes through unchanged, so a custom field "km" yields
                // the key "km" and shows as "km" unless the map has an entry for it.
                switch (field.FieldName)
                {
                    case "posizione": translationKey = "position"; break;
                    case "pettorale": translationKey = "bib"; break;
                    case "atleta": translationKey = "athlete"; break;
                    case "team": translationKey = "team"; break;
                    case "categoria": translationKey = "category"; break;
                    case "sesso": translationKey = "gender"; break;
                    case "nazione": translationKey = "country"; break;
                    case "tempo_totale": translationKey = "time"; break;
                    case "tempo_real_time": translationKey = "real_time"; break;
                    case "distacco": translationKey = "gap"; break;
                    case "n_giri": translationKey = "laps"; break;
                    case "media": translationKey = "pace"; break;
                    case "stato_gara": translationKey = "status"; break;
                }

                // Utilizza il placeholder per la traduzione dinamica della localizzazione
                sb.AppendLine($"        <th>{{{{FIELD_LABEL:{translationKey}}}}}</th>");
            }

            sb.AppendLine("    </tr>");
            sb.AppendLine("</thead>");

            // The result still holds placeholders such as <th>{{FIELD_LABEL:position}}</th>, since
            // each doubled brace pair in the interpolated string escapes to one literal brace;
            // text appears only once the markup passes through ProcessFieldLabels, as template
            // content does in GenerateReport.
            return sb.ToString();
        }

        // Metodo di supporto per generare le intestazioni delle colonne
        private string GenerateColumnHeaders()
        {
            // Lazily restores defaults if no configuration was ever set.
            if (_fieldsConfiguration == null)
                InitializeDefaultFieldsConfiguration();

            var sb = new StringBuilder();
            var visibleFields = _fieldsConfiguration
                .Where(f => f.IsVisible)
                .OrderBy(f => f.Order)
                .ToList();

            // Same visible-field filter and order as GenerateTableHeaders, but emits only the
            // cells, without the thead and tr wrappers.
            foreach (var field in visibleFields)
            {
                // Converti il nome interno del campo al formato accettato dalle traduzioni
                string translationKey = field.FieldName;
                switch (field.FieldName)
                {
                    case "posizione": translationKey = "position"; break;
                    case "pettorale": translationKey = "bib"; break;
                    case "atleta": translationKey = "athlete"; break;
                    case "team": translationKey = "team"; break;
                    case "categoria": translationKey = "category"; break;
                    case "sesso": translationKey = "gender"; break;
                    case "nazione": translationKey = "country"; break;
                    case "tempo_totale": translationKey = "time"; break;
                    case "tempo_real_time": translationKey = "real_time"; break;
                    case "distacco": translationKey = "gap"; break;
                    case "n_giri": translationKey = "laps"; break;
                    case "media": translationKey = "pace"; break;
                    case "stato_gara": translationKey = "status"; break;
                }

                // Utilizza il placeholder per la traduzione
                sb.Append($"<th>{{{{FIELD_LABEL:{translationKey}}}}}</th>\n            ");
            }

            // Each cell is followed by a newline and indentation so cells line up inside a
            // template; TrimEnd removes the separator after the last cell, so two fields give
            // "<th>{{FIELD_LABEL:position}}</th>\n            <th>{{FIELD_LABEL:bib}}</th>", and
            // no visible fields give an empty string.
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// Inizializza la mappa delle traduzioni per i campi dei report
        /// </summary>
        private void InitializeTranslationMap()
        {
            // The collection initializer calls Add for each entry, so any key repeated under the
            // case-insensitive comparer (for example "Team" beside "team") throws
            // ArgumentException and abandons the whole initializer. English keys come first for
            // the header placeholders, Italian field names make the raw internal names
            // translatable too, and the last group supplies report words used by GenerateMetadata
            // and the master page.
            try
            {
                // Inizializza la mappa delle traduzioni con un comparatore case-insensitive
                _translationMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                {
                    // Traduzioni interne in inglese, convertite poi localizzate
                    { "position", Properties.resource.posizione },
                    { "bib", Properties.resource.report_pettorale },
                    { "athlete", Properties.resource.nome },
                    { "team", Properties.resource.anagrafica_nome_team },
                    { "category", Properties.resource.anagrafica_categoria },
                    { "gender", Properties.resource.anagrafica_sesso },
                    { "country", Properties.resource.anagrafica_nazionalita },
                    { "time", Properties.resource.tempo_totale },
                    { "real_time", Properties.resource.real_time },
                    { "laps", Properties.resource.n_giri },
                    { "pace", Properties.resource.media },
                    { "gap", Properties.resource.distacco },
                    { "status", Properties.resource.stato_gara },

                    // Traduzioni in italiano (manteniamo le chiavi originali anche per retrocompatibilità)
                    { "pettorale", Properties.resource.report_pettorale },
                    { "nome", Properties.resource.nome },
                    { "cognome", Properties.resource.anagrafica_cognome },
                    { "sesso", Properties.resource.anagrafica_sesso },
                    { "squadra", Properties.resource.anagrafica_nome_team },
                    { "nazione", Properties.resource.anagrafica_nazionalita },
                    { "categoria", Properties.resource.anagrafica_categoria },
                    { "n_giri", Properties.resource.n_giri },
                    { "tempo_totale", Properties.resource.tempo_totale },
                    { "tempo_real_time", Properties.resource.real_time },
                    { "distacco", Properties.resource.distacco },
                    { "media", Properties.resource.media },
                    { "posizione", Properties.resource.posizione },
                    { "stato_gara", Properties.resource.stato_gara },

                    // Traduzioni per reportistica
                    { "report_title", "Stampe" },
                    { "race_results", "Risultati" },
                    { "by_category", Properties.resource.classifica_categoria_titolo },
                    { "by_gender", Properties.resource.classifica_sesso_titolo },
                    { "absolute", Properties.resource.classifica_assoluta_titolo },
                    { "detailed", "Dettagli" },
                    { "date", Properties.resource.race_list_dg_data_gara },
                    { "location", Properties.resource.race_list_dg_luogo },
                    { "organizer", Properties.resource.race_new_organizzazione },
                    { "report_generated", "Report generato" },
                    { "course", Properties.resource.iscrizioni_id_percorso },
                    { "filtered", "Filtrato" },
                    { "print_report", Properties.resource.stampa }
                };
            }
            catch (ArgumentException ex) when (ex.Message.Contains("already be added"))
            {
                // In caso di chiave duplicata, creiamo comunque la mappa ma aggiungiamo solo le chiavi sicure
                _translationMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                // Aggiungiamo manualmente solo le chiavi principali
                SafeAddTranslation("position", Properties.resource.posizione);
                // The when filter above matches on the exception's message text, so only
                // duplicate-key errors worded that way land here. Only four keys survive this path
                // (position, added just above, plus bib, athlete and team), so other placeholders
                // render as their raw keys, e.g. {{FIELD_LABEL:time}} becomes "time".
                SafeAddTranslation("bib", Properties.resource.report_pettorale);
                SafeAddTranslation("athlete", Properties.resource.nome);
                SafeAddTranslation("team", Properties.resource.anagrafica_nome_team);

                // The warning is a modal WinForms dialog, and since this runs from the
                // constructor, creating the generator waits until the user closes it.
                System.Windows.Forms.MessageBox.Show(
                    "Avviso: trovate chiavi duplicate nella mappa di traduzione.",
                    "Attenzione", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Gestione di eccezioni generali
                _translationMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                // The map is left empty, so every label lookup returns its key unchanged; this
                // dialog also holds up the constructor until closed.
                System.Windows.Forms.MessageBox.Show(
                    "Errore durante l'inizializzazione della mappa di traduzione: " + ex.Message,
                    "Errore", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Aggiunge una traduzione alla mappa in modo sicuro prevenendo le duplicazioni
        /// </summary>
        private void SafeAddTranslation(string key, string value)
        {
            // Skips null or empty keys and keys already present under the case-insensitive
            // comparer, so the first value wins: adding "Position" after "position" changes
            // nothing. The short-circuit keeps ContainsKey from ever seeing a null key.
            if (_translationMap != null && !string.IsNullOrEmpty(key) && !_translationMap.ContainsKey(key))
            {
                // Indexer assignment cannot throw for a duplicate key; the check above is what
                // keeps existing entries from being overwritten.
                _translationMap[key] = value;
            }
        }

        /// <summary>
        /// Ottiene la traduzione per un campo
        /// </summary>
        /// <param name="fieldName">Nome del campo da tradurre</param>
        /// <returns>Etichetta tradotta per il campo</returns>
        public string GetTranslatedLabel(string fieldName)
        {
            // Accedi direttamente alla mappa con comparatore case-insensitive
            if (_translationMap != null && _translationMap.ContainsKey(fieldName))
                return _translationMap[fieldName];

            // Ritorna il nome originale del campo se non c'è una traduzione specifica
            return fieldName;
        }

        /// <summary>
        /// Crea i template HTML di default
        /// </summary>
        private void CreateDefaultTemplatesIfNotExist()
        {
            // Master template - fondamentale per la struttura della pagina
            string masterTemplatePath = Path.Combine(_templateDirectory, "master.html");
            // Each default template is written only when its file is missing, so edits made on
            // disk survive restarts; deleting a file brings the default back at the next
            // construction.
            if (!File.Exists(masterTemplatePath))
            {
                // Master page. Double-brace placeholders are filled by GenerateReport with plain
                // string replacements, and {{FIELD_LABEL:print_report}} by ProcessFieldLabels. The
                // @media print block sets A4 pages and hides the print button, so the same file
                // serves on screen and on paper.
                string masterTemplate = @"<!DOCTYPE html>
<html lang=""{{CURRENT_LANGUAGE}}"">
<head>
    <meta charset=""UTF-8"">
    <meta name=""viewport"" content=""width=device-width, initial-scale=1.0"">
    <title>{{TITLE}}</title>
    <style>
        @media print {
            @page {
                size: A4;
                margin: 10mm;
            }
            body {
                margin: 0;
                padding: 0;
            }
            .no-print {
                display: none;
            }
        }
        
        body {
            font-family: {{FONT_FAMILY}};
            font-size: 12px;
            color: {{TEXT_COLOR}};
            line-height: 1.5;
            margin: 0;
            padding: 0;
        }
        
        .report-container {
            max-width: 210mm;
            margin: 0 auto;
            padding: 10mm;
            box-sizing: border-box;
        }
        
        .report-header {
            display: flex;
            flex-direction: row;
            justify-content: space-between;
            align-items: center;
            margin-bottom: 10mm;
            border-bottom: 2px solid {{PRIMARY_COLOR}};
            padding-bottom: 5mm;
        }
        
        .report-header .logo {
            max-height: 80px;
            max-width: 200px;
        }
        
        .report-header .info {
            text-align: right;
        }
        
        .report-title {
            font-size: 24px;
            font-weight: bold;
            color: {{PRIMARY_COLOR}};
            margin-bottom: 5mm;
            text-align: center;
        }
        
        .report-subtitle {
            font-size: 16px;
            font-weight: normal;
            color: {{SECONDARY_COLOR}};
            margin-bottom: 10mm;
            text-align: center;
        }
        
        .report-metadata {
            margin-bottom: 10mm;
            border: 1px solid {{BORDER_COLOR}};
            padding: 3mm;
            background-color: {{HEADER_BG_COLOR}};
        }
        
        .report-metadata .item {
            display: inline-block;
            margin-right: 10mm;
        }
        
        .report-metadata .label {
            font-weight: bold;
        }
        
        .report-table {
            width: 100%;
            border-collapse: collapse;
            margin-bottom: 10mm;
        }
        
        .report-table th {
            background-color: {{PRIMARY_COLOR}};
            color: white;
            text-align: left;
            padding: 2mm;
            font-weight: bold;
        }
        
        .report-table td {
            padding: 2mm;
            border-bottom: 1px solid {{BORDER_COLOR}};
        }
        
        .report-table tr:nth-child(even) {
            background-color: {{HEADER_BG_COLOR}};
        }
        
        .report-footer {
            text-align: center;
            margin-top: 10mm;
            font-size: 10px;
            color: #777;
            border-top: 1px solid {{BORDER_COLOR}};
            padding-top: 3mm;
        }
        
        .print-button {
            display: block;
            margin: 5mm auto;
            padding: 2mm 5mm;
            background-color: {{PRIMARY_COLOR}};
            color: white;
            border: none;
            border-radius: 3px;
            cursor: pointer;
        }
        
        /* Spazio per stili aggiuntivi specifici */
        {{ADDITIONAL_STYLES}}
    </style>
</head>
<body>
    <div class=""report-container"">
        <div class=""report-header"">
            {{LOGO_HTML}}
            <div class=""info"">
                <h1>{{RACE_NAME}}</h1>
                <p>{{RACE_DATE}} - {{RACE_LOCATION}}</p>
                <p>{{RACE_ORGANIZER}}</p>
            </div>
        </div>
        
        <h1 class=""report-title"">{{REPORT_TITLE}}</h1>
        <h2 class=""report-subtitle"">{{REPORT_SUBTITLE}}</h2>
        
        <div class=""report-metadata"">
            {{REPORT_METADATA}}
        </div>
        
        <div class=""report-content"">
            {{REPORT_CONTENT}}
        </div>
        
        <div class=""report-footer"">
            <p>{{GENERATION_BY}}</p>
            <p>live.timing.example - www.timing.example</p>
        </div>
        
        <button class=""print-button no-print"" onclick=""window.print()"">{{FIELD_LABEL:print_report}}</button>
    </div>
</body>
</html>";
                // WriteAllText without an explicit encoding writes UTF-8, matching the charset
                // meta tag.
                File.WriteAllText(masterTemplatePath, masterTemplate);
            }

            // Template per classifica assoluta
            string absoluteTemplatePath = Path.Combine(_templateDirectory, "absolute_classification.html");
            if (!File.Exists(absoluteTemplatePath))
            {
                // Fixed header row of seven labelled columns, while the row cells follow the
                // current field configuration, so the two stay aligned only while the visible
                // fields are these seven in this order.
                string absoluteTemplate = @"<table class=""report-table"">
    <thead>
        <tr>
            <th>{{FIELD_LABEL:position}}</th>
            <th>{{FIELD_LABEL:bib}}</th>
            <th>{{FIELD_LABEL:athlete}}</th>
            <th>{{FIELD_LABEL:team}}</th>
            <th>{{FIELD_LABEL:category}}</th>
            <th>{{FIELD_LABEL:gap}}</th>
            <th>{{FIELD_LABEL:time}}</th>
        </tr>
    </thead>
    <tbody>
        {{TABLE_ROWS}}
    </tbody>
</table>";
                File.WriteAllText(absoluteTemplatePath, absoluteTemplate);
            }

            // Template per classifica per categoria
            string categoryTemplatePath = Path.Combine(_templateDirectory, "category_classification.html");
            if (!File.Exists(categoryTemplatePath))
            {
                // The {{CATEGORY_NAME}} placeholder is what makes ProcessTemplateContent split the
                // data by category; the whole snippet, title and table, is repeated once per
                // category.
                string categoryTemplate = @"<div class=""category-section"">
    <h3 class=""category-title"">{{CATEGORY_NAME}}</h3>
    <table class=""report-table"">
        <thead>
            <tr>
                <th>{{FIELD_LABEL:position}}</th>
                <th>{{FIELD_LABEL:bib}}</th>
                <th>{{FIELD_LABEL:athlete}}</th>
                <th>{{FIELD_LABEL:team}}</th>
                <th>{{FIELD_LABEL:category}}</th>
                <th>{{FIELD_LABEL:gap}}</th>
                <th>{{FIELD_LABEL:time}}</th>
            </tr>
        </thead>
        <tbody>
            {{TABLE_ROWS}}
        </tbody>
    </table>
</div>";
                File.WriteAllText(categoryTemplatePath, categoryTemplate);
            }

            // Template per dettaglio risultati
            string detailedTemplatePath = Path.Combine(_templateDirectory, "detailed_results.html");
            if (!File.Exists(detailedTemplatePath))
            {
                // {{INTERMEDIATE_HEADERS}} switches ProcessTemplateContent to detailed rows; the
                // extra header cells come from the config entry "intermediatePoints" and the
                // matching row cells from "intermediatePointsProperties", so both lists need the
                // same length and order.
                string detailedTemplate = @"<table class=""report-table detailed-results"">
    <thead>
        <tr>
            <th>{{FIELD_LABEL:position}}</th>
            <th>{{FIELD_LABEL:bib}}</th>
            <th>{{FIELD_LABEL:athlete}}</th>
            <th>{{FIELD_LABEL:team}}</th>
            <th>{{FIELD_LABEL:category}}</th>
            <th>{{FIELD_LABEL:gap}}</th>
            <th>{{FIELD_LABEL:time}}</th>
            {{INTERMEDIATE_HEADERS}}
        </tr>
    </thead>
    <tbody>
        {{TABLE_ROWS}}
    </tbody>
</table>";
                File.WriteAllText(detailedTemplatePath, detailedTemplate);
            }
        }

        /// <summary>
        /// Genera un report HTML completo
        /// </summary>
        /// <param name="templateName">Nome del template da utilizzare</param>
        /// <param name="title">Titolo del report</param>
        /// <param name="race">Gara</param>
        /// <param name="data">Dati per il report</param>
        /// <param name="filePath">Percorso dove salvare il report</param>
        /// <param name="reportConfig">Configurazione personalizzata</param>
        /// <returns>Percorso del file generato</returns>
        public string GenerateReport(string templateName, string title, db_ralmetec.gare race, IEnumerable<object> data, string filePath,
                                    Dictionary<string, object> reportConfig = null)
        {
            // Carica la configurazione dei campi specifica per questo template
            LoadFieldsConfigurationFromFile(templateName);

            // Carica il template master
            string masterTemplatePath = Path.Combine(_templateDirectory, "master.html");
            // The field configuration for this template was loaded just above, so the rows built
            // below use it, and the shared list keeps it after this call returns. Reading
            // master.html throws if the file was removed after construction, since only the
            // constructor recreates it.
            string masterTemplate = File.ReadAllText(masterTemplatePath);

            // Carica il template specifico
            string templatePath = Path.Combine(_templateDirectory, $"{templateName}.html");
            // The template name is the file name without .html, e.g. "absolute_classification"
            // reads absolute_classification.html; a missing file throws here, before anything is
            // written.
            if (!File.Exists(templatePath))
            {
                throw new FileNotFoundException($"Template {templateName} non trovato.");
            }
            string specificTemplate = File.ReadAllText(templatePath);

            // Genera il contenuto del report
            string reportContent = ProcessTemplateContent(specificTemplate, data, reportConfig);

            // Sostituisci i placeholder nel master template
            string htmlContent = masterTemplate;

            // Applica le traduzioni
            htmlContent = ProcessFieldLabels(htmlContent);

            // Aggiungi logo se disponibile
            string logoHtml = string.Empty;
            // Logos are embedded by file path in the src attribute; HtmlEncode keeps quotes or
            // ampersands in a path from breaking the attribute. A path that does not exist is
            // skipped, so zero, one or two img tags end up in the header.
            if (!string.IsNullOrEmpty(_logoPath1) && File.Exists(_logoPath1))
            {
                logoHtml += $"<img src=\"{WebUtility.HtmlEncode(_logoPath1)}\" class=\"logo logo1\" alt=\"Logo 1\" />";
            }
            if (!string.IsNullOrEmpty(_logoPath2) && File.Exists(_logoPath2))
            {
                logoHtml += $"<img src=\"{WebUtility.HtmlEncode(_logoPath2)}\" class=\"logo logo2\" alt=\"Logo 2\" />";
            }
            // With neither logo present the placeholder is replaced by an empty string and
            // disappears.
            htmlContent = htmlContent.Replace("{{LOGO_HTML}}", logoHtml);

            // Altri sostituzioni
            htmlContent = htmlContent.Replace("{{RACE_NAME}}", WebUtility.HtmlEncode(race.nome_gara));
            // In .NET custom formats the "/" stands for the current culture's date separator, so
            // the printed separator can differ from a slash.
            htmlContent = htmlContent.Replace("{{RACE_DATE}}", race.data_gara.ToString("dd/MM/yyyy"));
            htmlContent = htmlContent.Replace("{{RACE_LOCATION}}", WebUtility.HtmlEncode(race.luogo));
            htmlContent = htmlContent.Replace("{{RACE_ORGANIZER}}", WebUtility.HtmlEncode(race.organizzazione));

            // The same encoded title fills both the page title and the main heading.
            htmlContent = htmlContent.Replace("{{TITLE}}", WebUtility.HtmlEncode(title));
            htmlContent = htmlContent.Replace("{{REPORT_TITLE}}", WebUtility.HtmlEncode(title));

            // Evitiamo di inserire etichette non tradotte per sottotitoli specifici di sesso o categoria
            string subtitle = reportConfig != null && reportConfig.ContainsKey("subtitle")
                            ? reportConfig["subtitle"].ToString() : string.Empty;
            // The subtitle comes only from reportConfig["subtitle"], encoded; without that key the
            // subtitle heading stays empty.
            htmlContent = htmlContent.Replace("{{REPORT_SUBTITLE}}", WebUtility.HtmlEncode(subtitle));

            // Genera metadati senza causare problemi di localizzazione
            string metadataHtml = GenerateMetadata(race, reportConfig);
            // GenerateMetadata encodes its own values, so its markup is inserted as is.
            htmlContent = htmlContent.Replace("{{REPORT_METADATA}}", metadataHtml);

            // Content is inserted after the master's own labels were translated; its labels were
            // already resolved inside ProcessTemplateContent.
            htmlContent = htmlContent.Replace("{{REPORT_CONTENT}}", reportContent);

            // Informazione generazione
            htmlContent = htmlContent.Replace("{{GENERATION_BY}}", $"VelmeTra - Delivering Time | {DateTime.Now.ToString("dd/MM/yyyy HH:mm")}");

            // Sostituisci lingua
            htmlContent = htmlContent.Replace("{{CURRENT_LANGUAGE}}", Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);

            // Stili
            htmlContent = htmlContent.Replace("{{FONT_FAMILY}}", _defaultStyles["fontFamily"]);
            // Style placeholders are filled from _defaultStyles with the indexer, so each key must
            // exist; if the constructor fell back to an empty style dictionary, these lookups
            // throw KeyNotFoundException.
            htmlContent = htmlContent.Replace("{{PRIMARY_COLOR}}", _defaultStyles["primaryColor"]);
            htmlContent = htmlContent.Replace("{{SECONDARY_COLOR}}", _defaultStyles["secondaryColor"]);
            htmlContent = htmlContent.Replace("{{TEXT_COLOR}}", _defaultStyles["textColor"]);
            htmlContent = htmlContent.Replace("{{HEADER_BG_COLOR}}", _defaultStyles["headerBgColor"]);
            htmlContent = htmlContent.Replace("{{BORDER_COLOR}}", _defaultStyles["borderColor"]);

            // Stili aggiuntivi
            string additionalStyles = reportConfig != null && reportConfig.ContainsKey("additionalStyles")
                                    ? reportConfig["additionalStyles"].ToString() : string.Empty;
            // Additional styles go into the style element verbatim, with no encoding, so the value
            // has to be valid CSS.
            htmlContent = htmlContent.Replace("{{ADDITIONAL_STYLES}}", additionalStyles);

            // Scrivi il file HTML
            File.WriteAllText(filePath, htmlContent, Encoding.UTF8);

            // Returns the path it was given; WriteAllText with Encoding.UTF8 writes a byte order
            // mark first and overwrites any existing file at that path.
            return filePath;
        }

        /// <summary>
        /// Processa le etichette dei campi (placeholder) e le sostituisce con traduzioni
        /// </summary>
        /// <param name="content">Contenuto HTML con placeholder</param>
        /// <returns>Contenuto HTML tradotto</returns>
        private string ProcessFieldLabels(string content)
        {
            // Null or empty content, or a missing map, returns the input unchanged.
            if (string.IsNullOrEmpty(content) || _translationMap == null)
                return content;

            // On failure the catch logs the error, and the content keeps whatever replacements
            // were already done.
            try
            {
                // Pattern per identificare i placeholder {{FIELD_LABEL:nome_campo}}
                string pattern = @"\{\{FIELD_LABEL:([^}]+)\}\}";

                // Cerca tutte le occorrenze del pattern
                var matches = System.Text.RegularExpressions.Regex.Matches(content, pattern);

                // Matches are collected from the text before any replacement, and each one
                // replaces every copy of its placeholder at once, so a repeated placeholder is
                // translated on its first match and its later matches replace nothing. The capture
                // [^}]+ stops at the first closing brace, so a key cannot contain one.
                foreach (System.Text.RegularExpressions.Match match in matches)
                {
                    if (match.Groups.Count > 1)
                    {
                        string fieldName = match.Groups[1].Value;
                        // Unknown keys come back unchanged, e.g. {{FIELD_LABEL:xyz}} becomes
                        // "xyz"; translated labels are inserted without HTML encoding.
                        string translatedName = GetTranslatedLabel(fieldName);
                        // Sostituisci tutte le istanze di questo placeholder
                        content = content.Replace(match.Value, translatedName);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Errore durante l'elaborazione delle etichette: " + ex.Message);
            }

            return content;
        }

        /// <summary>
        /// Processa il contenuto del template con i dati
        /// </summary>
        /// <param name="template">Template HTML</param>
        /// <param name="data">Dati per il report</param>
        /// <param name="config">Configurazione del report</param>
        /// <returns>Contenuto HTML processato</returns>
        private string ProcessTemplateContent(string template, IEnumerable<object> data, Dictionary<string, object> config)
        {
            // Prima usa ProcessFieldLabels per gestire tutti i placeholder con traduzioni dinamiche
            template = ProcessFieldLabels(template);

            // Null or empty data returns only a "no data" paragraph in place of the whole
            // template, so no table headers appear either; Any() reads the first element, and the
            // sequence is enumerated again below.
            if (data == null || !data.Any())
                return "<p>" + Properties.resource.tes_anagrafica_int_no_data + "</p>";

            // Verifica se il template contiene il placeholder {{TABLE_ROWS}}
            string result = template
                .Replace("\r\n", "\n")
                .Replace("\r", "\n");

            // The copy with CRLF and CR turned into LF is used only for this check; the output is
            // built from template, which keeps its original line endings.
            if (result.Contains("{{TABLE_ROWS}}"))
            {
                var rowsContent = new StringBuilder();

                // Verifica se è una classificazione per categoria
                if (template.Contains("{{CATEGORY_NAME}}"))
                {
                    // Raggruppa per categoria e genera sezioni separate
                    var groupedData = GroupDataByProperty(data, "categoria");
                    // The category layout is checked before the intermediate one, so a template
                    // holding both placeholders takes this path and leaves
                    // {{INTERMEDIATE_HEADERS}} as literal text.
                    var sectionsHtml = new StringBuilder();

                    // Each category produces a full copy of the template with its encoded name
                    // filled in; items whose type has no categoria property end up in no group and
                    // are not shown.
                    foreach (var categoryGroup in groupedData)
                    {
                        string categoryTemplate = template.Replace("{{CATEGORY_NAME}}", WebUtility.HtmlEncode(categoryGroup.Key));
                        var categoryRows = new StringBuilder();
                        // Position restarts at 1 in every category and follows data order, e.g. a
                        // first category with three items and a second with two give 1, 2, 3 and
                        // then 1, 2.
                        int position = 1;

                        foreach (var item in categoryGroup.Value)
                        {
                            categoryRows.AppendLine(GenerateTableRow(item, position++, config));
                        }

                        categoryTemplate = categoryTemplate.Replace("{{TABLE_ROWS}}", categoryRows.ToString());
                        sectionsHtml.AppendLine(categoryTemplate);
                    }

                    // Returned directly, so the generic row path below is not run for category
                    // templates.
                    return sectionsHtml.ToString();
                }

                // Gestisci i punti intermedi se presenti in modo dinamico
                if (template.Contains("{{INTERMEDIATE_HEADERS}}"))
                {
                    string intermediateHeaders = string.Empty;

                    if (config != null && config.ContainsKey("intermediatePoints"))
                    {
                        // The config value must be a List<string>, or the cast throws
                        // InvalidCastException; each point name becomes an encoded header cell
                        // after the standard columns. Without the key the placeholder is simply
                        // removed.
                        var intermediatePoints = (List<string>)config["intermediatePoints"];
                        foreach (var point in intermediatePoints)
                        {
                            intermediateHeaders += $"<th>{WebUtility.HtmlEncode(point)}</th>";
                        }
                    }
                    template = template.Replace("{{INTERMEDIATE_HEADERS}}", intermediateHeaders);

                    // Genera righe per classificazione dettagliata
                    int position = 1;
                    // Positions run from 1 in the order the data arrives; nothing here sorts, so
                    // the data must already be ranked.
                    foreach (var item in data)
                    {
                        rowsContent.AppendLine(GenerateDetailedTableRow(item, position++, config));
                    }
                }
                else
                {
                    // Classifica generica
                    int position = 1;
                    // Generic tables number rows the same way, 1 upward in data order.
                    foreach (var item in data)
                    {
                        rowsContent.AppendLine(GenerateTableRow(item, position++, config));
                    }
                }

                // Replace fills every {{TABLE_ROWS}} occurrence with the same rows.
                return template.Replace("{{TABLE_ROWS}}", rowsContent.ToString());
            }

            // Se il template non ha il placeholder specifico, restituisci un messaggio di errore
            return "<p>" + Properties.resource.non_supportato + " - " + Properties.resource.template_html_error_segnaposto + " {{TABLE_ROWS}}</p>";
        }

        /// <summary>
        /// Raggruppa i dati per una proprietà specifica
        /// </summary>
        /// <param name="data">Dati da raggruppare</param>
        /// <param name="propertyName">Nome della proprietà per cui raggruppare</param>
        /// <returns>Dizionario di gruppi e dati</returns>
        private Dictionary<string, List<object>> GroupDataByProperty(IEnumerable<object> data, string propertyName)
        {
            // Groups are keyed by the property's text with the default case-sensitive comparer, so
            // "M40" and "m40" form two separate groups.
            var groups = new Dictionary<string, List<object>>();

            foreach (var item in data)
            {
                // Items must be non-null, since GetType is called on each.
                var itemType = item.GetType();
                // The property is resolved per item, so mixed item types can be grouped; items
                // whose type lacks the property are skipped.
                var property = itemType.GetProperty(propertyName);

                if (property != null)
                {
                    // A null property value is grouped under the resource text non_supportato
                    // instead of being dropped.
                    string groupKey = property.GetValue(item)?.ToString() ?? Properties.resource.non_supportato;

                    if (!groups.ContainsKey(groupKey))
                    {
                        groups[groupKey] = new List<object>();
                    }

                    groups[groupKey].Add(item);
                }
            }

            return groups;
        }

        /// <summary>
        /// Genera una riga HTML per la tabella principale
        /// </summary>
        /// <param name="item">Elemento da visualizzare</param>
        /// <param name="position">Posizione del record</param>
        /// <param name="config">Configurazione del report</param>
        /// <returns>Riga HTML</returns>
        private string GenerateTableRow(object item, int position, Dictionary<string, object> config)
        {
            // Items must be non-null; every value below is read by reflection from the item's
            // runtime type.
            var itemType = item.GetType();
            var sb = new StringBuilder();

            sb.Append("<tr>");

            // Genera colonne in base alla configurazione dinamica
            var visibleFields = _fieldsConfiguration
                .Where(f => f.IsVisible)
                .OrderBy(f => f.Order)
                .ToList();

            // Case-insensitive map from field key to display text, which the configured FieldName
            // values are looked up in. Derived entries are set first, so the computed position,
            // combined name, category override and status text win over raw properties with the
            // same names.
            var fieldMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // Posizione
            fieldMap["posizione"] = position.ToString();

            // Pettorale
            if (itemType.GetProperty("pettorale") != null)
                fieldMap["pettorale"] = itemType.GetProperty("pettorale").GetValue(item)?.ToString() ?? "-";
            else if (itemType.GetProperty("bib") != null)
                fieldMap["pettorale"] = itemType.GetProperty("bib").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["pettorale"] = "-";

            // Atleta
            string atleta = string.Empty;
            // The full name is written surname first, e.g. nome "A" and cognome "B" give "B A";
            // both properties are needed, otherwise "name" is tried, and if neither exists the
            // cell is empty rather than "-".
            if (itemType.GetProperty("nome") != null && itemType.GetProperty("cognome") != null)
            {
                string nome = itemType.GetProperty("nome").GetValue(item)?.ToString() ?? string.Empty;
                string cognome = itemType.GetProperty("cognome").GetValue(item)?.ToString() ?? string.Empty;
                atleta = $"{cognome} {nome}";
            }
            else if (itemType.GetProperty("name") != null)
            {
                atleta = itemType.GetProperty("name").GetValue(item)?.ToString() ?? string.Empty;
            }

            fieldMap["atleta"] = atleta;

            // Team
            if (itemType.GetProperty("nome_team") != null)
                fieldMap["team"] = itemType.GetProperty("nome_team").GetValue(item)?.ToString() ?? "-";
            else if (itemType.GetProperty("squadra") != null)
                fieldMap["team"] = itemType.GetProperty("squadra").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["team"] = "-";

            // Categoria
            string categoria = string.Empty;
            // A non-empty categoria_override replaces categoria; an empty or null override falls
            // through to categoria, and with neither property the value is an empty string.
            if (itemType.GetProperty("categoria_override") != null && !string.IsNullOrEmpty(itemType.GetProperty("categoria_override").GetValue(item)?.ToString()))
            {
                categoria = itemType.GetProperty("categoria_override").GetValue(item)?.ToString() ?? string.Empty;
            }
            else if (itemType.GetProperty("categoria") != null)
            {
                categoria = itemType.GetProperty("categoria").GetValue(item)?.ToString() ?? string.Empty;
            }

            fieldMap["categoria"] = categoria;

            // Sesso
            if (itemType.GetProperty("sesso") != null)
                fieldMap["sesso"] = itemType.GetProperty("sesso").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["sesso"] = "-";

            // Nazione
            if (itemType.GetProperty("nazione") != null)
                fieldMap["nazione"] = itemType.GetProperty("nazione").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["nazione"] = "-";

            // Tempo totale
            if (itemType.GetProperty("tempo_totale") != null)
                fieldMap["tempo_totale"] = itemType.GetProperty("tempo_totale").GetValue(item)?.ToString() ?? "-";
            else if (itemType.GetProperty("time") != null)
                fieldMap["tempo_totale"] = itemType.GetProperty("time").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["tempo_totale"] = "-";

            // Tempo real time
            if (itemType.GetProperty("tempo_real_time") != null)
                fieldMap["tempo_real_time"] = itemType.GetProperty("tempo_real_time").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["tempo_real_time"] = "-";

            // Distacco
            if (itemType.GetProperty("distacco") != null)
                fieldMap["distacco"] = itemType.GetProperty("distacco").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["distacco"] = "-";

            // Giri
            if (itemType.GetProperty("n_giri") != null)
                fieldMap["n_giri"] = itemType.GetProperty("n_giri").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["n_giri"] = "-";

            // Media
            if (itemType.GetProperty("media") != null)
                fieldMap["media"] = itemType.GetProperty("media").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["media"] = "-";

            // Stato
            string stato = "-";
            if (itemType.GetProperty("stato_gara") != null)
            {
                // A null status counts as "0". Codes are matched on their text, so an integer 3
                // becomes "3" and then "DNF"; any text outside 0 to 4 is shown as it is.
                var statoValue = itemType.GetProperty("stato_gara").GetValue(item)?.ToString() ?? "0";
                switch (statoValue)
                {
                    case "0": stato = "In gara"; break;
                    case "1": stato = "Arrivato"; break;
                    case "2": stato = "DSQ"; break;
                    case "3": stato = "DNF"; break;
                    case "4": stato = "DNS"; break;
                    default: stato = statoValue; break;
                }
            }
            fieldMap["stato_gara"] = stato;

            // Altri campi
            foreach (var prop in itemType.GetProperties())
            {
                // A property getter that throws is logged and skipped, and the row still
                // completes.
                try
                {
                    // Salta gli indicizzatori
                    if (prop.Name != "Item")
                    {
                        // Every remaining public property becomes available as a column by naming
                        // it in the field configuration, e.g. FieldName "km" shows item.km.
                        // Existing keys are kept, and the GetProperty lookups above match names
                        // exactly, so a property named Pettorale leaves pettorale as "-" and, that
                        // key being present, is not picked up here either.
                        string lowerPropName = prop.Name.ToLower();
                        if (!fieldMap.ContainsKey(lowerPropName))
                        {
                            fieldMap[lowerPropName] = prop.GetValue(item)?.ToString() ?? "-";
                        }
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine($"Errore durante la lettura della proprietà {prop.Name}: {ex.Message}");
                }
            }

            // Genera le colonne in base alla configurazione
            foreach (var field in visibleFields)
            {
                // A configured field with no matching entry shows "-".
                string value = "-";
                string fieldNameLower = field.FieldName.ToLower();

                if (fieldMap.ContainsKey(fieldNameLower))
                {
                    value = fieldMap[fieldNameLower];
                }

                // Every cell value is HTML-encoded.
                sb.Append($"<td>{WebUtility.HtmlEncode(value)}</td>");
            }

            sb.Append("</tr>");
            return sb.ToString();
        }

        /// <summary>
        /// Genera una riga HTML per la tabella dettagliata
        /// </summary>
        /// <param name="item">Elemento da visualizzare</param>
        /// <param name="position">Posizione del record</param>
        /// <param name="config">Configurazione del report</param>
        /// <returns>Riga HTML</returns>
        private string GenerateDetailedTableRow(object item, int position, Dictionary<string, object> config)
        {
            // Builds the same field map as GenerateTableRow, with identical fallbacks and status
            // codes; changes to one mapping need the same change in the other for the two layouts
            // to agree.
            var itemType = item.GetType();
            var sb = new StringBuilder();

            sb.Append("<tr>");

            // Genera colonne in base alla configurazione dinamica
            var visibleFields = _fieldsConfiguration
                .Where(f => f.IsVisible)
                .OrderBy(f => f.Order)
                .ToList();

            var fieldMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // Posizione
            fieldMap["posizione"] = position.ToString();

            // Pettorale
            if (itemType.GetProperty("pettorale") != null)
                fieldMap["pettorale"] = itemType.GetProperty("pettorale").GetValue(item)?.ToString() ?? "-";
            else if (itemType.GetProperty("bib") != null)
                fieldMap["pettorale"] = itemType.GetProperty("bib").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["pettorale"] = "-";

            // Atleta
            string atleta = string.Empty;
            if (itemType.GetProperty("nome") != null && itemType.GetProperty("cognome") != null)
            {
                string nome = itemType.GetProperty("nome").GetValue(item)?.ToString() ?? string.Empty;
                string cognome = itemType.GetProperty("cognome").GetValue(item)?.ToString() ?? string.Empty;
                atleta = $"{cognome} {nome}";
            }
            else if (itemType.GetProperty("name") != null)
            {
                atleta = itemType.GetProperty("name").GetValue(item)?.ToString() ?? string.Empty;
            }

            fieldMap["atleta"] = atleta;

            // Team
            if (itemType.GetProperty("nome_team") != null)
                fieldMap["team"] = itemType.GetProperty("nome_team").GetValue(item)?.ToString() ?? "-";
            else if (itemType.GetProperty("squadra") != null)
                fieldMap["team"] = itemType.GetProperty("squadra").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["team"] = "-";

            // Categoria
            string categoria = string.Empty;
            if (itemType.GetProperty("categoria_override") != null && !string.IsNullOrEmpty(itemType.GetProperty("categoria_override").GetValue(item)?.ToString()))
            {
                categoria = itemType.GetProperty("categoria_override").GetValue(item)?.ToString() ?? string.Empty;
            }
            else if (itemType.GetProperty("categoria") != null)
            {
                categoria = itemType.GetProperty("categoria").GetValue(item)?.ToString() ?? string.Empty;
            }

            fieldMap["categoria"] = categoria;

            // Sesso
            if (itemType.GetProperty("sesso") != null)
                fieldMap["sesso"] = itemType.GetProperty("sesso").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["sesso"] = "-";

            // Nazione
            if (itemType.GetProperty("nazione") != null)
                fieldMap["nazione"] = itemType.GetProperty("nazione").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["nazione"] = "-";

            // Tempo totale
            if (itemType.GetProperty("tempo_totale") != null)
                fieldMap["tempo_totale"] = itemType.GetProperty("tempo_totale").GetValue(item)?.ToString() ?? "-";
            else if (itemType.GetProperty("time") != null)
                fieldMap["tempo_totale"] = itemType.GetProperty("time").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["tempo_totale"] = "-";

            // Tempo real time
            if (itemType.GetProperty("tempo_real_time") != null)
                fieldMap["tempo_real_time"] = itemType.GetProperty("tempo_real_time").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["tempo_real_time"] = "-";

            // Distacco
            if (itemType.GetProperty("distacco") != null)
                fieldMap["distacco"] = itemType.GetProperty("distacco").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["distacco"] = "-";

            // Giri
            if (itemType.GetProperty("n_giri") != null)
                fieldMap["n_giri"] = itemType.GetProperty("n_giri").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["n_giri"] = "-";

            // Media
            if (itemType.GetProperty("media") != null)
                fieldMap["media"] = itemType.GetProperty("media").GetValue(item)?.ToString() ?? "-";
            else
                fieldMap["media"] = "-";

            // Stato
            string stato = "-";
            if (itemType.GetProperty("stato_gara") != null)
            {
                var statoValue = itemType.GetProperty("stato_gara").GetValue(item)?.ToString() ?? "0";
                switch (statoValue)
                {
                    case "0": stato = "In gara"; break;
                    case "1": stato = "Arrivato"; break;
                    case "2": stato = "DSQ"; break;
                    case "3": stato = "DNF"; break;
                    case "4": stato = "DNS"; break;
                    default: stato = statoValue; break;
                }
            }
            fieldMap["stato_gara"] = stato;

            // Altri campi
            foreach (var prop in itemType.GetProperties())
            {
                // Unlike GenerateTableRow, a failing property getter is skipped here without any
                // log entry.
                try
                {
                    // Salta gli indicizzatori
                    if (prop.Name != "Item")
                    {
                        if (!fieldMap.ContainsKey(prop.Name.ToLower()))
                        {
                            fieldMap[prop.Name.ToLower()] = prop.GetValue(item)?.ToString() ?? "-";
                        }
                    }
                }
                catch (Exception)
                {
                    // Ignora errori
                }
            }

            // Genera le colonne standard
            foreach (var field in visibleFields)
            {
                string value = "-";
                string fieldNameLower = field.FieldName.ToLower();

                if (fieldMap.ContainsKey(fieldNameLower))
                {
                    value = fieldMap[fieldNameLower];
                }

                sb.Append($"<td>{WebUtility.HtmlEncode(value)}</td>");
            }

            // Aggiungi i punti intermedi specifici
            if (config != null && config.ContainsKey("intermediatePointsProperties"))
            {
                // Must be a List<string> of property names read from the item in list order, one
                // trailing cell each after the standard columns; a missing property gives "-" and
                // a null value gives an empty cell.
                var intermediatePointsProps = (List<string>)config["intermediatePointsProperties"];
                foreach (var propName in intermediatePointsProps)
                {
                    var prop = itemType.GetProperty(propName);
                    if (prop != null)
                        sb.Append($"<td>{WebUtility.HtmlEncode(prop.GetValue(item)?.ToString())}</td>");
                    else
                        sb.Append("<td>-</td>");
                }
            }

            sb.Append("</tr>");
            return sb.ToString();
        }

        /// <summary>
        /// Genera il markup HTML per i metadati
        /// </summary>
        /// <param name="race">Gara</param>
        /// <param name="config">Configurazione del report</param>
        /// <returns>HTML dei metadati</returns>
        private string GenerateMetadata(db_ralmetec.gare race, Dictionary<string, object> config)
        {
            var sb = new StringBuilder();

            // Utilizza etichette tradotte per le stringhe di metadati
            sb.AppendLine("<div class=\"item\"><span class=\"label\">" + GetTranslatedLabel("date") + ":</span> " + race.data_gara.ToString("dd/MM/yyyy") + "</div>");
            // Labels come from the translation map and are inserted unencoded; the date uses the
            // same culture-dependent format as the page header, and the location is encoded.
            sb.AppendLine("<div class=\"item\"><span class=\"label\">" + GetTranslatedLabel("location") + ":</span> " + WebUtility.HtmlEncode(race.luogo) + "</div>");

            // The organizer item is left out when empty.
            if (!string.IsNullOrEmpty(race.organizzazione))
            {
                sb.AppendLine("<div class=\"item\"><span class=\"label\">" + GetTranslatedLabel("organizer") + ":</span> " + WebUtility.HtmlEncode(race.organizzazione) + "</div>");
            }

            if (config != null)
            {
                // The course item appears whenever the key holds a non-null value of any type,
                // shown through ToString and encoded.
                if (config.ContainsKey("percorso") && config["percorso"] != null)
                {
                    sb.AppendLine("<div class=\"item\"><span class=\"label\">" + GetTranslatedLabel("course") + ":</span> " +
                        WebUtility.HtmlEncode(config["percorso"].ToString()) + "</div>");
                }

                // Category and gender items appear only when their text is non-empty.
                if (config.ContainsKey("categoria") && !string.IsNullOrEmpty(config["categoria"].ToString()))
                {
                    sb.AppendLine("<div class=\"item\"><span class=\"label\">" + GetTranslatedLabel("category") + ":</span> " +
                        WebUtility.HtmlEncode(config["categoria"].ToString()) + "</div>");
                }

                if (config.ContainsKey("sesso") && !string.IsNullOrEmpty(config["sesso"].ToString()))
                {
                    sb.AppendLine("<div class=\"item\"><span class=\"label\">" + GetTranslatedLabel("gender") + ":</span> " +
                        WebUtility.HtmlEncode(config["sesso"].ToString()) + "</div>");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Personalizza gli stili del report
        /// </summary>
        /// <param name="stylesDictionary">Dizionario di stili</param>
        public void CustomizeStyles(Dictionary<string, string> stylesDictionary)
        {
            foreach (var style in stylesDictionary)
            {
                // Keys unknown to _defaultStyles are ignored, e.g. primaryColor "#000000" together
                // with "foo" "x" changes only primaryColor; changes apply to every report
                // generated afterwards by this instance.
                if (_defaultStyles.ContainsKey(style.Key))
                {
                    _defaultStyles[style.Key] = style.Value;
                }
            }
        }

        /// <summary>
        /// Apre il report nel browser
        /// </summary>
        /// <param name="filePath">Percorso del file da aprire</param>
        public void OpenReportInBrowser(string filePath)
        {
            if (File.Exists(filePath))
            {
                // UseShellExecute lets the operating system open the file with whatever program is
                // associated with its extension.
                Process.Start(new ProcessStartInfo
                {
                    FileName = filePath,
                    UseShellExecute = true
                });
            }
            else
            {
                // Throws instead of starting anything when the file is missing.
                throw new FileNotFoundException($"File non trovato: {filePath}");
            }
        }

        /// <summary>
        /// Ottiene la lista dei template disponibili
        /// </summary>
        /// <returns>Array dei nomi dei template</returns>
        public string[] GetAvailableTemplates()
        {
            if (!Directory.Exists(_templateDirectory))
                return new string[0];

            // Names are returned without extension, with master excluded, and include any
            // templates added through AddCustomTemplate.
            return Directory.GetFiles(_templateDirectory, "*.html")
                           .Select(Path.GetFileNameWithoutExtension)
                           .Where(name => name != "master") // Escludi il template master
                           .ToArray();
        }

        /// <summary>
        /// Aggiunge un template personalizzato
        /// </summary>
        /// <param name="templateName">Nome del template</param>
        /// <param name="templateContent">Contenuto del template</param>
        /// <returns>True se aggiunto con successo</returns>
        public bool AddCustomTemplate(string templateName, string templateContent)
        {
            try
            {
                // The name becomes the file name directly, so an existing template with the same
                // name is overwritten.
                string templatePath = Path.Combine(_templateDirectory, $"{templateName}.html");
                File.WriteAllText(templatePath, templateContent, Encoding.UTF8);
                return true;
            }
            catch
            {
                // Any failure, such as an invalid name or an IO error, is reported only as false,
                // with no detail.
                return false;
            }
        }

        /// <summary>
        /// Salva la configurazione dei campi su file
        /// </summary>
        public void SaveFieldsConfigurationToFile(string templateName = null)
        {
            try
            {
                // Assicurati che la directory esista
                Directory.CreateDirectory(_configDirectory);

                // Determina il nome del file in base al template
                string fileName = string.IsNullOrEmpty(templateName) ?
                    "default_fields_config.json" :
                    $"fields_config_{templateName}.json";

                // Without a template name the file is default_fields_config.json; for
                // "absolute_classification" it is fields_config_absolute_classification.json. The
                // current shared list is what gets serialized.
                var configFilePath = Path.Combine(_configDirectory, fileName);

                // Serializza la configurazione in JSON
                var jsonString = JsonSerializer.Serialize(_fieldsConfiguration);

                // Scrivi il file
                File.WriteAllText(configFilePath, jsonString);
            }
            catch (Exception ex)
            {
                // Log dell'errore
                Debug.WriteLine($"Errore nel salvataggio della configurazione: {ex.Message}");
            }
        }

        /// <summary>
        /// Carica la configurazione dei campi da file
        /// </summary>
        public void LoadFieldsConfigurationFromFile(string templateName = null)
        {
            // Any failure is logged and handled in the catch below; nothing is thrown to the
            // caller.
            try
            {
                // Determina il nome del file in base al template
                string fileName = string.IsNullOrEmpty(templateName) ?
                    "default_fields_config.json" :
                    $"fields_config_{templateName}.json";

                var configFilePath = Path.Combine(_configDirectory, fileName);

                // Se il file specifico per il template non esiste, prova quello generico
                if (!File.Exists(configFilePath) && !string.IsNullOrEmpty(templateName))
                {
                    // A template without its own file falls back to the shared default file.
                    configFilePath = Path.Combine(_configDirectory, "default_fields_config.json");
                }

                if (File.Exists(configFilePath))
                {
                    var jsonString = File.ReadAllText(configFilePath);
                    // The JSON must be an array of FieldConfig objects, as written by
                    // SaveFieldsConfigurationToFile.
                    var deserializedConfig = JsonSerializer.Deserialize<List<FieldConfig>>(jsonString);

                    // A null or empty list does not replace the current configuration.
                    if (deserializedConfig != null && deserializedConfig.Count > 0)
                    {
                        _fieldsConfiguration = deserializedConfig;
                        return; // Esci se la configurazione è stata caricata con successo
                    }
                }

                // Se non è stato possibile caricare la configurazione, usa quella di default
                // e salvala per usi futuri (solo per quella generica)
                if (string.IsNullOrEmpty(templateName))
                {
                    // Only the generic case rebuilds and saves defaults; for a template name that
                    // loaded nothing, the list in memory stays as it was.
                    InitializeDefaultFieldsConfiguration();
                    SaveFieldsConfigurationToFile(null); // Salva configurazione generica
                }
            }
            catch (Exception ex)
            {
                // Log dell'errore e fallback a configurazione di default
                Debug.WriteLine($"Errore nel caricamento della configurazione: {ex.Message}");

                // Se non è stato specificato un template, inizializza quella di default
                if (string.IsNullOrEmpty(templateName))
                {
                    // After a read or parse error the generic case resets to defaults without
                    // saving, and the template case leaves the current list untouched.
                    InitializeDefaultFieldsConfiguration();
                }
            }
        }

        /// <summary>
        /// Ottiene il percorso del primo logo
        /// </summary>
        public string GetLogoPath1()
        {
            return _logoPath1;
        }

        /// <summary>
        /// Ottiene il percorso del secondo logo
        /// </summary>
        public string GetLogoPath2()
        {
            return _logoPath2;
        }

        /// <summary>
        /// Imposta i percorsi dei logo
        /// </summary>
        public void SetLogoPaths(string logoPath1, string logoPath2)
        {
            // New paths are not checked here; GenerateReport checks that each file exists when the
            // next report is built.
            _logoPath1 = logoPath1;
            _logoPath2 = logoPath2;
        }
    }
}
