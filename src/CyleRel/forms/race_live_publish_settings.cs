/*
 * Publishes a race's or championship's results to the live results service, deletes them there,
 * and stores per-race settings for automatic file saving. The constructor takes the race, its
 * binding lists and mode flags, loads the saved configuration, and shows the stored permalink and
 * toggle states. Publishing deletes the remote results, syncs routes and intermediate points, and
 * has CreaJsonPubblicazione filter, clone and format entries into row dictionaries. SplitList
 * pages those rows by 100 and each page is uploaded in order; the permalink from the first OK
 * reply is saved to the database and shown as a link. The url_risultati field is shared by the
 * constructor, the link handler and the delete and publish handlers.
 */
using System.ComponentModel;
using System.Data;
using DalreDor.forms;
using CyleRel.classes;
using CyleRel.Properties;
using LiveRALMETEC;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace CyleRel.forms
{
    public partial class race_live_publish_settings : Form
    {
        /// <summary>
        /// Binding lists owned by the caller and read while building pages: entries, routes,
        /// passages and intermediate points; the order of bPuntiIntermedi decides which point id
        /// each split time gets.
        /// </summary>
        private BindingList<db_ralmetec.iscrizioni> bIscrizioni;
        private BindingList<db_ralmetec.percorsi> bPercorsi;
        private BindingList<db_ralmetec.rilevazioni_intermedi> bIntermedi;
        private BindingList<db_ralmetec.rilevazioni> bRilevazioni;
        private BindingList<db_ralmetec.punti_rilevazione_intermedi> bPuntiIntermedi;

        private db_ralmetec.gare GARA;
        /// <summary>
        /// When 0, tempo_totale is published from its own field; any other value publishes the real
        /// time in both tempo_totale and tempo_real_time.
        /// </summary>
        private int TipoClassifica;

        private db_ralmetec.campionati CAMPIONATO;
        /// <summary>
        /// Keyed by entry id; read only in championship mode, where it supplies each row's stage
        /// times.
        /// </summary>
        private Dictionary<int, List<db_ralmetec.TimeInfoIntermediate>> DicTempiTappe;

        /// <summary>
        /// Championship mode switches the config key to a c prefix, the link table to campionati,
        /// stage times to DicTempiTappe, and the wave and fallback start times to CAMPIONATO.
        /// </summary>
        private bool isCampionato;
        /// <summary>
        /// When false, only the first route is synced, under the race name, and every row is built
        /// against that first route.
        /// </summary>
        private bool PercorsiSeparati;

        /// <summary>
        /// Loaded in the constructor; supplies formato_tempi for time formatting and the auto-save
        /// settings that bSalva_Click writes back.
        /// </summary>
        private GaraConfig config;
        public bool ufficiali { get; set; }
        public bool risultati_live { get; set; }

        /// <summary>
        /// Only gara, the binding lists and tipoClassifica are needed in race mode; campionato and
        /// dicTempiTappe are read only when is_campionato is true.
        /// </summary>
        public race_live_publish_settings(db_ralmetec.gare gara,
            BindingList<db_ralmetec.iscrizioni> binIscrizioni,
            BindingList<db_ralmetec.percorsi> binPercorsi,
            BindingList<db_ralmetec.rilevazioni_intermedi> binIntermedi,
            BindingList<db_ralmetec.rilevazioni> binRilevazioni,
            BindingList<db_ralmetec.punti_rilevazione_intermedi> binPuntiIntermedi,
            int tipoClassifica,
            bool is_campionato = false,
            db_ralmetec.campionati campionato = null,
            bool percorsi_separati = false,
            Dictionary<int, List<db_ralmetec.TimeInfoIntermediate>> dicTempiTappe = null)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it replaces the designer texts with localized
            // resource strings.
            Traduci();
            // Race mode keeps the full height with the file-saving section; championship mode cuts
            // the form to 178 pixels, which ends below the link label and hides that section,
            // which starts at y 184.
            if (!is_campionato)
            {
                Size = new Size(287, 357);
            }
            else
            {
                Size = new Size(287, 178);
            }
            bIntermedi = binIntermedi;
            bIscrizioni = binIscrizioni;
            bPercorsi = binPercorsi;
            bRilevazioni = binRilevazioni;
            bPuntiIntermedi = binPuntiIntermedi;
            TipoClassifica = tipoClassifica;
            isCampionato = is_campionato;
            GARA = gara;
            CAMPIONATO = campionato;
            PercorsiSeparati = percorsi_separati;
            DicTempiTappe = dicTempiTappe;


            if (is_campionato)
            {
                // Championship and race configurations use separate keys: championship 7 loads
                // "c7", race 7 loads "7".
                config = GaraConfig.CaricaConfigurazione("c" + GARA.id);
            }
            else
            {
                config = GaraConfig.CaricaConfigurazione(GARA.id.ToString());
            }
            link_risultati.Text = resource.risultati;


            // A permalink saved by an earlier publish is restored and the link shown; null or
            // empty leaves it hidden.
            if (gara.live_link_risultati != null && gara.live_link_risultati != "")
            {
                url_risultati = gara.live_link_risultati;
                link_risultati.Visible = true;
            }

            // The handler reads url_risultati when clicked, so later publish or delete calls
            // change where it leads.
            link_risultati.LinkClicked += Link_risultati_LinkClicked;

            // The live toggle mirrors the global flag; the designer keeps this toggle and its
            // label hidden.
            if (globals.risultati_live_en)
            {
                toggleAbilitaLive.ToggleState = ToggleButtonState.Active;
            }
            else
            {
                toggleAbilitaLive.ToggleState = ToggleButtonState.Inactive;
            }

            // Shows the saved auto-save flag and folder so that bSalva_Click can write them back.
            if (config.json_auto_save_file)
            {
                toggleEnableSaveJson.ToggleState = ToggleButtonState.Active;
            }
            else
            {
                toggleEnableSaveJson.ToggleState = ToggleButtonState.Inactive;
            }

            txtDirPathJson.Text = config.json_file_path;

        }

        /// <summary>
        /// Opens the permalink through the shell so the default handler for the URL is used; any
        /// exception is swallowed.
        /// </summary>
        private void Link_risultati_LinkClicked(object? sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url_risultati)
                {
                    UseShellExecute = true
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the remote results for GARA.id_gara_live. On an OK reply the stored permalink is
        /// cleared in the table for the current mode and the link hidden; another status shows the
        /// response body, and a null response shows nothing.
        /// </summary>
        private async void bCancellaRisultati_Click(object? sender, EventArgs e)
        {
            // Set before either message box so both outcomes use the Metro style.
            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
            // Cancella risultati precedenti
            RestResponse res = await LiveVelmetra.delete_results(globals.live_token, GARA.id_gara_live);
            if (res != null)
            {
                if (res.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    url_risultati = "";
                    link_risultati.Visible = false;
                    if (isCampionato)
                    {
                        await db_ralmetec.UpdateRecordAsync("public.campionati", GARA.id, "live_link_risultati", "",
                            "TextBox");
                    }
                    else
                    {
                        await db_ralmetec.UpdateRecordAsync("public.gare", GARA.id, "live_link_risultati", "", "TextBox");
                    }
                    MessageBoxAdv.Show(resource.msg_operazione_successo, resource.msg_operazione_ok_int,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBoxAdv.Show(res.Content, resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Runs the full publish. Whether pages are built and uploaded depends only on
        /// res_routes.IsSuccessful; the delete and intermediate-sync responses are kept in locals
        /// only.
        /// </summary>
        private async void bPubblica_Click(object? sender, EventArgs e)
        {
            // A new wait form owned by this form; each of the three outcomes below closes it
            // before showing its message box.
            waitForm = new();
            waitForm.Show(this);

            // Runs before any sync, so the service's earlier results are removed before the new
            // ones are sent.
            RestResponse res_delete = await LiveVelmetra.delete_results(globals.live_token, GARA.id_gara_live);

            // Percorsi
            List<RoutesSync> lst_routes = new List<RoutesSync>();

            foreach (db_ralmetec.percorsi percorso in bPercorsi)
            {
                string nomePercorso = percorso.nome;
                // With shared routes the race name replaces the route name.
                if (!PercorsiSeparati)
                {
                    nomePercorso = GARA.nome_gara;
                }

                int id_percorso = percorso.id;
                // The live route id wins when set and nonzero: local 12 with live 340 sends 340,
                // with live null or 0 sends 12.
                if (percorso.id_percorso_live != null && percorso.id_percorso_live != 0)
                {
                    id_percorso = percorso.id_percorso_live != null ? (int)percorso.id_percorso_live : percorso.id;
                }

                RoutesSync routes = new RoutesSync()
                {
                    route_wave_id = id_percorso,
                    route_length = percorso.lunghezza.ToString(),
                    route_rounds_number = percorso.num_giri,
                    route_name = nomePercorso
                };

                lst_routes.Add(routes);

                // With shared routes only the first route is sent, matching CreaJsonPubblicazione,
                // which builds every row against bPercorsi.First().
                if (!PercorsiSeparati)
                {
                    break;
                }
            }

            RaceRoutesSync jsonObject = new RaceRoutesSync()
            {
                id_race = GARA.id_gara_live,
                routes = lst_routes
            };

            // Sincronizzo percorsi
            RestResponse res_routes = await LiveVelmetra.sync_race_route(globals.live_token, GARA.id_gara_live,
                jsonObject);

            // Intermedi
            List<IntertempoSync> lst_intertempi_live = new List<IntertempoSync>();

            // Each intermediate point is sent with its local id, which CreaJsonPubblicazione later
            // puts in each row as id_locale_intertempo.
            foreach (db_ralmetec.punti_rilevazione_intermedi intermedio in bPuntiIntermedi)
            {
                IntertempoSync intermedio_live = new IntertempoSync()
                {
                    id_locale = intermedio.id,
                    label = intermedio.descrizione,
                    distanza = intermedio.lunghezza_percorso
                };
                lst_intertempi_live.Add(intermedio_live);
            }

            // Sincronizzo intertempi
            IntertempiConfSync jsonIntertempi = new IntertempiConfSync()
            {
                id_race = GARA.id_gara_live,
                intertempi = lst_intertempi_live
            };
            RestResponse res_intermedi =
                await LiveVelmetra.sync_race_intermedi(globals.live_token, GARA.id_gara_live, jsonIntertempi);
            // Creao risultati e pubblico

            if (res_routes.IsSuccessful)
            {
                // Returns an empty list if building failed; then no upload is made and the
                // responses.Count check below reports an error.
                List<JObject> paginatedJson = await CreaJsonPubblicazione();
                string jsonText = JsonConvert.SerializeObject(paginatedJson, Formatting.Indented);


                List<RestResponse> responses = new List<RestResponse>();
                // An exception is logged and stops further uploads; responses then holds only the
                // pages answered before it.
                try
                {
                    // Pages go out one at a time in list order, so the page flagged last_page is
                    // sent last.
                    for (int i = 0; i < paginatedJson.Count; i++)
                    {
                        RestResponse res = await LiveVelmetra.save_results(globals.live_token, paginatedJson[i].ToString());
                        responses.Add(res);
                    }
                }
                catch (Exception ex)
                {
                    globals.log.Error("publish all results: " + ex.Message);
                }

                // Replies are split by status: any non-OK reply counts as an error, and only OK
                // replies are searched for the permalink.
                var errors = responses
                    .Where(c => c.StatusCode != System.Net.HttpStatusCode.OK)
                    .ToList();
                var success = responses
                    .Where(c => c.StatusCode == System.Net.HttpStatusCode.OK)
                    .ToList();


                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                // If any page was not answered with OK, or none was sent, the error is shown and the
                // stored link is left unchanged.
                if (errors.Count > 0 || responses.Count == 0)
                {
                    waitForm.Close();
                    MessageBoxAdv.Show(errors.Count > 0 ? errors[0].Content : resource.msg_error_live_results, resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The permalink is read from the first OK reply. If its content cannot be
                    // deserialized, the exception is swallowed, nothing is stored and success is
                    // still reported.
                    string link = "";
                    if (success.Count > 0)
                    {
                        try
                        {
                            ResponsePublishResults res =
                                JsonConvert.DeserializeObject<ResponsePublishResults>(success[0].Content);
                            link = res.results_perma_link;

                            // The link is saved to campionati or gare by mode, using GARA.id as
                            // the record id in both cases.
                            if (isCampionato)
                            {
                                await db_ralmetec.UpdateRecordAsync("public.campionati", GARA.id, "live_link_risultati", link,
                                    "TextBox");
                            }
                            else
                            {
                                await db_ralmetec.UpdateRecordAsync("public.gare", GARA.id, "live_link_risultati", link,
                                    "TextBox");
                            }

                            // Kept in url_risultati so the link label opens the new permalink
                            // without reloading the form.
                            url_risultati = link;
                            link_risultati.Visible = true;
                        }
                        catch
                        {
                        }
                    }

                    waitForm.Close();
                    MessageBoxAdv.Show(resource.msg_operazione_successo, resource.msg_operazione_ok_int,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                waitForm.Close();
                // On a failed route sync the transport error message is shown, not the response
                // body.
                MessageBoxAdv.Show(res_routes.ErrorMessage, resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the official flag only as the icon: Square means not official, SquareCheck
        /// official. CreaJsonPubblicazione reads the icon when building pages.
        /// </summary>
        private void bEnLedTab_Click(object? sender, EventArgs e)
        {
            if (bEnUfficiali.IconChar == FontAwesome.Sharp.IconChar.Square)
            {
                bEnUfficiali.IconChar = FontAwesome.Sharp.IconChar.SquareCheck;
            }
            else
            {
                bEnUfficiali.IconChar = FontAwesome.Sharp.IconChar.Square;
            }
        }

        /// <summary>
        /// Replaced by a new instance at the start of each publish.
        /// </summary>
        DalreDor.forms.wait_form waitForm = new wait_form();

        /// <summary>
        /// Builds the upload pages: filter finished entries, clone and format them, turn each into
        /// a dictionary of chosen fields plus route, wave, start, average and split data, then wrap
        /// pages of 100 rows in JObjects. Exceptions are logged and the list built so far is
        /// returned.
        /// </summary>
        private async Task<List<JObject>> CreaJsonPubblicazione()
        {
            List<JObject> paginatedJsons = new List<JObject>();
            try
            {
                List<Dictionary<string, object>> datiDaEsportare = new List<Dictionary<string, object>>();

                // Keeps only entries whose total time is set, not empty and not 00:00:00.000, and
                // whose stato_gara is not 2, 3 or 4.
                List<db_ralmetec.iscrizioni> bPublishFilter = bIscrizioni.Where(c =>
                    c.tempo_totale != null && c.tempo_totale != "00:00:00.000" && c.tempo_totale != "" &&
                    c.stato_gara != "2" && c.stato_gara != "3" && c.stato_gara != "4").ToList();

                List<db_ralmetec.iscrizioni> bPublishSubscriptions = new();

                // Cloniamo perchè faremo delle modifiche/formattazioni
                foreach (var record in bPublishFilter)
                {
                    // Shallow copy: every instance field, including auto-property backing fields,
                    // is copied by reflection, so formatting the copies leaves the objects in
                    // bIscrizioni unchanged.
                    var isc = new db_ralmetec.iscrizioni();
                    var campi = typeof(db_ralmetec.iscrizioni).GetFields(System.Reflection.BindingFlags.Public |
                                                                    System.Reflection.BindingFlags.NonPublic |
                                                                    System.Reflection.BindingFlags.Instance);

                    foreach (var campo in campi)
                    {
                        var valore = campo.GetValue(record);
                        campo.SetValue(isc, valore);
                    }

                    bPublishSubscriptions.Add(isc);
                }

                // A null category becomes an empty string in both branches; only the source of
                // tempo_totale differs.
                if (TipoClassifica == 0)
                {
                    bPublishSubscriptions.ForEach(c =>
                    {
                        c.tempo_totale = globals.ConvertiFormatoTempo(c.tempo_totale, config.formato_tempi);
                        c.tempo_real_time = globals.ConvertiFormatoTempo(c.tempo_real_time, config.formato_tempi);
                        c.categoria = c.categoria ?? "";
                    });
                }
                else
                {
                    bPublishSubscriptions.ForEach(c =>
                    {
                        c.tempo_totale = globals.ConvertiFormatoTempo(c.tempo_real_time, config.formato_tempi);
                        c.tempo_real_time = globals.ConvertiFormatoTempo(c.tempo_real_time, config.formato_tempi);
                        c.categoria = c.categoria ?? "";
                    });
                }

                // Computed from the unfiltered entry list; rows later look up their splits by
                // IdAtleta.
                var bindingTriathlon = await globals.CalcolaFrazioniTriathlon(bIscrizioni.ToList(), bIntermedi,
                    bRilevazioni, config.formato_tempi, bPuntiIntermedi);

                // Only the listed property names are copied; id_percorso, wave, id_gara and, when
                // present, intertempi are added after the selection.
                foreach (var iscrizione in bPublishSubscriptions)
                {
                    // Costruisco la riga
                    // Prendo solo i campi che mi interessano
                    // Lisato delle proprietà
                    var proprieta = typeof(db_ralmetec.iscrizioni).GetProperties();

                    // Nomi dei campi da includere
                    var campiSelezionati = new[]
                    {
                        "id", "nome_percorso", "pettorale", "codice_chip", "nome", "cognome", "nome_team", "categoria",
                        "sesso", "real_time_start", "ente", "nazionalita", "posizione", "tempo_totale", "media",
                        "n_giri", "tempo_real_time", "id_user_live", "punti", "gun_start", "distanza"
                    };

                    // Dizionario filtrato
                    var riga = proprieta
                        .Where(prop => campiSelezionati.Contains(prop.Name))
                        .ToDictionary(
                            prop => prop.Name,
                            prop =>
                            {
                                // A null value becomes a default for the property's underlying
                                // type: a null int? gives 0, a null string "", a null DateTime?
                                // DateTime.MinValue, a null bool? false; other types stay null.
                                object valore = prop.GetValue(iscrizione);

                                if (valore == null)
                                {
                                    // Usa un tipo predefinito se il valore è null
                                    // Controllo del tipo predefinito
                                    Type tipoProp = prop.PropertyType;
                                    if (tipoProp.IsGenericType &&
                                        tipoProp.GetGenericTypeDefinition() == typeof(Nullable<>))
                                    {
                                        tipoProp = Nullable.GetUnderlyingType(tipoProp);
                                    }

                                    if (tipoProp == typeof(string)) return "";
                                    if (tipoProp == typeof(int) || tipoProp == typeof(long)) return 0;
                                    if (tipoProp == typeof(double) || tipoProp == typeof(float) ||
                                        tipoProp == typeof(decimal)) return 0.0;
                                    if (tipoProp == typeof(DateTime)) return DateTime.MinValue;
                                    if (tipoProp == typeof(bool)) return false;

                                    return null;
                                }
                                // Restituisce valore non nullo
                                return valore;

                            });

                    // Needs at least one route. With separate routes the entry's own route is
                    // looked up by id_percorso and may be missing, which sends 0 for distance,
                    // id_percorso and wave and an empty average.
                    var per = bPercorsi.First();
                    if (PercorsiSeparati)
                    {
                        per = bPercorsi.FirstOrDefault(a => a.id == iscrizione.id_percorso);
                    }

                    if (per != null)
                    {
                        // Distance is route length times laps, cast to int: length 5000 with 3
                        // laps gives 15000.
                        int dist = per.lunghezza;
                        riga["distanza"] = (int)(dist * iscrizione.n_giri);
                    }
                    else
                    {
                        riga["distanza"] = 0;
                    }

                    // Only the live route id is sent here, 0 when it is null.
                    riga["id_percorso"] = per != null && per.id_percorso_live != null ? (int)per.id_percorso_live : 0;

                    if (per != null)
                    {
                        // In championship mode the wave comes from CAMPIONATO; otherwise from the
                        // route's live id, 0 when null.
                        if (CAMPIONATO != null && isCampionato)
                        {
                            riga["wave"] = CAMPIONATO.id_percorso_live != 0
                                ? CAMPIONATO.id_percorso_live
                                : 0;
                        }
                        else
                        {
                            riga["wave"] = per.id_percorso_live != null ? (int)per.id_percorso_live : 0;
                        }
                    }
                    else
                    {
                        riga["wave"] = 0;
                    }

                    riga["id_gara"] = GARA.id_gara_live;

                    // Start times are sent as HH:mm:ss. If unset or MinValue, championship mode
                    // uses the championship start; otherwise the value already in the row stays, a
                    // DateTime rather than a string.
                    if (iscrizione.gun_start != null && iscrizione.gun_start != DateTime.MinValue)
                    {
                        riga["gun_start"] = iscrizione.gun_start != null
                            ? iscrizione.gun_start.Value.ToString("HH:mm:ss")
                            : "";
                    }
                    else
                    {
                        if (isCampionato && CAMPIONATO != null)
                        {
                            riga["gun_start"] = CAMPIONATO.data_inizio.ToString("HH:mm:ss");
                        }
                    }

                    if (iscrizione.real_time_start != null && iscrizione.real_time_start != DateTime.MinValue)
                    {
                        riga["real_time_start"] = iscrizione.real_time_start != null
                            ? iscrizione.real_time_start.Value.ToString("HH:mm:ss")
                            : "";
                    }
                    else
                    {
                        if (isCampionato && CAMPIONATO != null)
                        {
                            riga["real_time_start"] = CAMPIONATO.data_inizio.ToString("HH:mm:ss");
                        }
                    }


                    // The average is suffixed with the unit for the route's misura_velocita; a key
                    // missing from dic_misure_velocita falls back to the unit under key 0.
                    if (per != null)
                    {
                        if (globals.dic_misure_velocita.ContainsKey(per.misura_velocita))
                        {
                            riga["media"] = (iscrizione.media.ToString() + " " +
                                             globals.dic_misure_velocita[
                                                 per.misura_velocita != 0 ? per.misura_velocita : 0]);
                        }
                        else
                        {
                            riga["media"] = (iscrizione.media.ToString() + " " +
                                             globals.dic_misure_velocita[0]);
                        }
                    }
                    else
                    {
                        riga["media"] = "";
                    }

                    var intertempi = new List<Dictionary<string, object>>();

                    if (isCampionato)
                    {
                        // Stage times come from DicTempiTappe in stored order, an empty time
                        // becomes 00:00:00.000; an entry with no list gets no intertempi key.
                        DicTempiTappe.TryGetValue(iscrizione.id, out var lstTappe);
                        if (lstTappe != null)
                        {
                            int i = 0;
                            foreach (var tappa in lstTappe)
                            {
                                var oggettoInt = new Dictionary<string, object>()
                                {
                                    { "id_locale_intertempo", tappa.id_locale_intertempo },
                                    {
                                        "tempo",
                                        string.IsNullOrEmpty(tappa.tempo) ? "00:00:00.000" : tappa.tempo
                                    }
                                };
                                intertempi.Add(oggettoInt);
                                i++;
                            }

                            riga["intertempi"] = intertempi;
                        }

                        lstTappe = null;
                    }
                    else
                    {
                        // Splits pair with bPuntiIntermedi by position: the first time gets the
                        // first point's id, and times beyond the number of points are dropped.
                        var intermedi_concorrente =
                            bindingTriathlon.FirstOrDefault(c => c.IdAtleta == iscrizione.id);
                        if (intermedi_concorrente != null)
                        {
                            if (intermedi_concorrente.Tempi.Count > 0 && bPuntiIntermedi.Count > 0)
                            {
                                int i = 0;
                                foreach (var int_concorrente in intermedi_concorrente.Tempi)
                                {
                                    if (i < bPuntiIntermedi.Count)
                                    {
                                        var oggettoInt = new Dictionary<string, object>()
                                        {
                                            { "id_locale_intertempo", bPuntiIntermedi[i].id },
                                            {
                                                "tempo",
                                                string.IsNullOrEmpty(int_concorrente.Tempo)
                                                    ? "00:00:00.000"
                                                    : int_concorrente.Tempo
                                            }
                                        };
                                        intertempi.Add(oggettoInt);
                                        i++;
                                    }

                                }

                                riga["intertempi"] = intertempi;
                            }
                        }
                    }

                    datiDaEsportare.Add(riga);
                }

                // Keeps row order; 250 rows give pages of 100, 100 and 50.
                var paginatedResults = SplitList(datiDaEsportare, 100);
                // With no rows one empty page is sent, so the service still gets its last page.
                if (paginatedResults.Count == 0) paginatedResults.Add(datiDaEsportare);

                // Sent as the strings "True" or "False", not JSON booleans, on every page.
                string ufficiali = "True";
                if (bEnUfficiali.IconChar == FontAwesome.Sharp.IconChar.Square)
                {
                    ufficiali = "False";
                }


                foreach (var resultsPage in paginatedResults)
                {
                    var paginaJson = new JObject();

                    // Every page carries the same id_race and ufficiali, and starts as not last.
                    paginaJson["id_race"] = GARA.id_gara_live;
                    paginaJson["ufficiali"] = ufficiali;
                    paginaJson["results"] = JArray.FromObject(resultsPage);
                    paginaJson["last_page"] = "False";

                    paginatedJsons.Add(paginaJson);
                }

                // Only the final page is flagged as last. On an error the catch returns an empty
                // list, so nothing is uploaded.
                paginatedJsons.Last()["last_page"] = "True";
            }
            catch (Exception ex)
            {
                globals.log.Error("CreaJsonPubblicazione: " + ex.Message);
            }

            return paginatedJsons;
        }

        private string url_risultati = "";

        /// <summary>
        /// Only designer-created texts are replaced here; link_risultati gets its text in the
        /// constructor.
        /// </summary>
        private void Traduci()
        {
            lblEnable.Text = resource.abilita_real_time_publish;
            bCancellaRisultati.Text = resource.cancella_risultati_live; ;
            bPubblica.Text = resource.pubblica;
            lblRisultatiUfficiali.Text = resource.risultati_ufficiali;
            lblEnSaveJson.Text = resource.abilita_salvataggio_json;
            lblJsonSaveInterval.Text = resource.intervallo_salvataggio_json;
            lblSalvataggioJson.Text = resource.salvataggio_json;
            lblTargetDirectoryJson.Text = resource.cartella_salvataggio_json;
            bSalva.Text = resource.salva;
        }

        private void bClose_Click(object? sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the toggle into the global flag that the constructor reads to set this toggle.
        /// </summary>
        private void toggleAbilitaLive_ToggleStateChanged(object? sender, ToggleStateChangedEventArgs e)
        {
            if (toggleAbilitaLive.ToggleState == ToggleButtonState.Active)
            {
                globals.risultati_live_en = true;
            }
            else
            {
                globals.risultati_live_en = false;
            }
        }

        private void toggleEnableSaveJson_ToggleStateChanged(object? sender, ToggleStateChangedEventArgs e)
        {
        }

        /// <summary>
        /// Only fills the text box; the path is saved when bSalva_Click runs.
        /// </summary>
        private void bOpenFolder_Click(object? sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = resource.json_seleziona_directory;
                dialog.ShowNewFolderButton = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtDirPathJson.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Stores the flag and path under GARA.id in both modes. The path from the text box is
        /// always saved, but config.json_file_path changes only while auto-save is on.
        /// </summary>
        private void bSalva_Click(object? sender, EventArgs e)
        {
            if (toggleEnableSaveJson.ToggleState == ToggleButtonState.Active)
            {
                config.json_auto_save_file = true;
                config.json_file_path = txtDirPathJson.Text;

                GaraConfig.ModificaSingoloValore(GARA.id.ToString(),"json_auto_save_file",true);
            }
            else
            {
                config.json_auto_save_file = false;
                GaraConfig.ModificaSingoloValore(GARA.id.ToString(),"json_auto_save_file",false);
            }
            GaraConfig.ModificaSingoloValore(GARA.id.ToString(),"json_file_path",txtDirPathJson.Text);

        }

        /// <summary>
        /// Groups items by index divided by chunkSize, keeping order; an empty source gives an
        /// empty list and chunkSize must be positive.
        /// </summary>
        static List<List<T>> SplitList<T>(List<T> source, int chunkSize)
        {
            return source
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / chunkSize)
                .Select(x => x.Select(v => v.Value).ToList())
                .ToList();
        }
    }
}
