/*
 * Creates the race on the live results service and exports the results to CSV, dBase and JSON
 * files. The publish button either reopens a single reused settings window or, when no live race
 * exists yet, creates the race and then its courses and intermediate points through LiveVelmetra,
 * saving the returned ids to the database as it goes. The CSV and JSON exports share one pattern:
 * they walk bIscrizioni and match each entry, by athlete id, to the split times that
 * globals.CalcolaFrazioniTriathlon computes from the intermediate and final detections. The DBF
 * export works from the dgRisultati grid instead. Closing the publish window reloads config, so
 * the exports use whatever that window saved.
 */
using System.ComponentModel;
using System.Net;
using FontAwesome.Sharp;
using CyleRel.classes;
using CyleRel.Properties;
using LiveRALMETEC;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using static CyleRel.classes.globals;

namespace CyleRel.forms
{
    public partial class race_run : Form
    {

        /// <summary>
        /// Opens the live publish window only when there is both a live token and a live race id.
        /// Otherwise it warns about a missing token, or offers to create the live race. That
        /// creation runs three requests in order (race, then one per course, then one for all
        /// intermediates), and each failure adds text to error_msg.
        /// </summary>
        private async void bPubblica_Click(object sender, EventArgs e)
        {
            // MessageBoxAdv.MessageBoxStyle is a static setting, so every Syncfusion message box
            // shown later in the application also uses this style.
            Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016Colorful;

            // Both checks must pass, because the publish window pushes data to one specific live
            // race and cannot do so without credentials or a target id.
            if (globals.live_token != "" && GARA.id_gara_live != 0)
            {

                // Only one publish window exists per race_run form. It is built again only after
                // it has been closed and disposed, and otherwise the existing one is brought back.
                if (publish is null || publish.IsDisposed)
                {
                    // The window gets the race plus the current entry, course, detection and
                    // intermediate collections, the chosen ranking sort index and the
                    // separate-courses setting from config, so it publishes what this form
                    // currently holds.
                    publish = new race_live_publish_settings(
                        GARA,
                        bIscrizioni,
                        bPercorsi,
                        bRilevazioniIntermedi,
                        bRilevazioni,
                        bIntermedi,
                        cmbOrdinamentoClassifica.SelectedIndex,
                        false,
                        null,
                        config.PercorsiSeparati,
                        null);

                    // Calcola la posizione sotto il form principale
                    Point buttonPosition = this.PointToScreen(bPubblica.Location);
                    // X comes from the button's screen position shifted right by the window width
                    // less 80, and Y from this form's height. For example, with the button at
                    // screen X 300, a window width of 400, a form height of 900 and a window
                    // height of 500, the window opens at (620, 300).
                    publish.Location = new Point(
                        buttonPosition.X + publish.Width - 80,
                        this.Height - publish.Height - 100
                    );

                    // This handler is attached only when the window is created, so a reused window
                    // never registers it a second time.
                    publish.FormClosing += Publish_FormClosing;
                    publish.Show(this);
                }
                else
                {
                    // A minimized window is restored before it is brought forward. Otherwise
                    // BringToFront would leave it hidden on the taskbar.
                    publish.WindowState = FormWindowState.Normal;
                    publish.BringToFront();
                }
            }
            else
            {
                // The missing token is checked first, so a race that also lacks a live id still
                // only shows the token warning.
                if (globals.live_token == "")
                {
                    // Without a token none of the LiveVelmetra calls below could authenticate, so
                    // the handler stops here.
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(resource.msg_error_live_velmetra, resource.int_error_live_results, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // id_gara_live is nullable, so both null and 0 mean that the race has not been
                // created on the live service yet.
                if (GARA.id_gara_live == 0 || GARA.id_gara_live == null)
                {
                    // Answering No leaves everything unchanged. Yes creates the race, its courses
                    // and its intermediates in that order.
                    if (Syncfusion.Windows.Forms.MessageBoxAdv.Show(resource.msg_live_nessuna_gara, resource.int_gara_live_non_presente, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        //crea la gara sul live
                        this.Cursor = Cursors.WaitCursor;
                        // Collects one line per failed step. An empty string at the end is the
                        // only condition for the success message.
                        var error_msg = "";

                        //creo una gara sul live
                        RestResponse res = await LiveVelmetra.create_race(globals.live_token, GARA.nome_gara, GARA.data_gara.ToString("yyyy/MM/dd"), GARA.disciplina, GARA.data_gara.ToString("HH:mm"));

                        // The race date goes to the service as yyyy/MM/dd and the start time as
                        // HH:mm, both taken from the same data_gara value.
                        if (res != null)
                        {

                            // Only on OK does the body contain the new race id and its two links.
                            // Every other status only adds text to error_msg.
                            if (res.StatusCode == System.Net.HttpStatusCode.OK)
                            {
                                var content = res.Content;
                                // Expects new_race_id, new_race_edit_url and new_race_public_link
                                // in the response body.
                                CreateRaceResponse risposta = JsonConvert.DeserializeObject<CreateRaceResponse>(content);

                                // save new race id response
                                Dictionary<string, object> dic_fileds = new Dictionary<string, object>();

                                // The dictionary keys are the column names written in public.gare.
                                dic_fileds["id_gara_live"] = risposta.new_race_id;
                                dic_fileds["live_link_edit"] = risposta.new_race_edit_url;
                                dic_fileds["live_link_public"] = risposta.new_race_public_link;

                                // The in-memory race takes the new id before the course and
                                // intermediate requests below, because each of them is sent with
                                // GARA.id_gara_live.
                                GARA.id_gara_live = risposta.new_race_id;

                                // Updates the row of public.gare whose "id" column equals GARA.id,
                                // storing the live id and both links in one update.
                                await db_ralmetec.UpdateRecordsAsync("public.gare", GARA.id, "id", dic_fileds);

                            }
                            else if (res.StatusCode == HttpStatusCode.Unauthorized || res.StatusCode == HttpStatusCode.Forbidden)
                            {
                                // For 401 and 403 the body's "message" is appended. If the body is
                                // not JSON, the parse error is logged and nothing is added to
                                // error_msg for this step.
                                try
                                {
                                    JObject result = JObject.Parse(res.Content);
                                    error_msg += Environment.NewLine + (string)result["message"];
                                }
                                catch (Exception ex)
                                {
                                    globals.log.Error("json response Unauthorized: " + ex.Message);
                                }

                            }
                            else if (res.StatusCode == (System.Net.HttpStatusCode)422)
                            {
                                // A 422 response carries both a "message" and an "errors" value,
                                // and both are appended on separate lines.
                                try
                                {
                                    JObject result = JObject.Parse(res.Content);
                                    error_msg += Environment.NewLine + (string)result["message"] + Environment.NewLine + (string)result["errors"];
                                }
                                catch (Exception ex)
                                {
                                    globals.log.Error("json response UnprocessableEntity: " + ex.Message);
                                }

                            }
                            else
                            {
                                // Any other status is appended by its enum name, or by its number
                                // when the value has no name.
                                error_msg += Environment.NewLine + res.StatusCode.ToString();
                            }

                            //crea i percorsi sul live se disponibili
                            if (bPercorsi.Count > 0)
                            {
                                // Runs after the race step whatever its status, with one request
                                // per course using the GARA.id_gara_live value as it stands at
                                // this point.
                                foreach (db_ralmetec.percorsi p in bPercorsi)
                                {
                                    // Each course is sent with its length, lap count and
                                    // description, so the live service can rebuild the route.
                                    RestResponse res_percorso_create = await LiveVelmetra.create_race_route(globals.live_token, GARA.id_gara_live, p.lunghezza, p.num_giri, p.descrizione);
                                    if (res_percorso_create != null)
                                    {
                                        //aggiorno l'id del percorso
                                        if (res_percorso_create.StatusCode == System.Net.HttpStatusCode.OK)
                                        {
                                            // The new course id arrives in "new_race_route_id",
                                            // which is read as a string.
                                            JObject result = JObject.Parse(res_percorso_create.Content);
                                            string id_percorso_live = (string)result["new_race_route_id"];
                                            try
                                            {
                                                // A value that is not an integer is logged here and
                                                // leaves p.id_percorso_live unchanged in memory.
                                                p.id_percorso_live = Convert.ToInt32(id_percorso_live);

                                            }
                                            catch (Exception ex)
                                            {
                                                globals.log.Error("crea percorsi new API live: " + ex.Message);
                                            }

                                            // The database update receives the raw string with the
                                            // "Numeric" type, so the stored value comes from the
                                            // response even when the in-memory conversion above
                                            // failed.
                                            await db_ralmetec.UpdateRecordAsync("public.percorsi", p.id, "id_percorso_live", id_percorso_live, "Numeric");

                                        }
                                        else if (res_percorso_create.StatusCode == HttpStatusCode.Unauthorized || res_percorso_create.StatusCode == HttpStatusCode.Forbidden)
                                        {
                                            // Same handling as for the race: on 401 or 403 the
                                            // body's message is appended, and a body that cannot
                                            // be parsed is only logged.
                                            try
                                            {
                                                JObject result = JObject.Parse(res_percorso_create.Content);
                                                error_msg += Environment.NewLine + (string)result["message"];
                                            }
                                            catch (Exception ex)
                                            {
                                                globals.log.Error("percorso create json response Unauthorized: " + ex.Message);
                                            }

                                        }
                                        else if (res_percorso_create.StatusCode == (System.Net.HttpStatusCode)422)
                                        {
                                            // On 422 the course's message and errors are appended.
                                            try
                                            {
                                                JObject result = JObject.Parse(res_percorso_create.Content);
                                                error_msg += Environment.NewLine + (string)result["message"] + Environment.NewLine + (string)result["errors"];
                                            }
                                            catch (Exception ex)
                                            {
                                                globals.log.Error("percorso create json response UnprocessableEntity: " + ex.Message);
                                            }

                                        }
                                        else
                                        {
                                            // Any other status for a course adds its status name,
                                            // and the loop goes on to the next course.
                                            error_msg += Environment.NewLine + res_percorso_create.StatusCode.ToString();
                                        }


                                    }

                                }
                            }


                            //creo gli intermedi per la gara sul live
                            if (bIntermedi.Count > 0)
                            {
                                // All intermediate points are sent together in one request instead
                                // of one request per point.
                                List<IntertempoSync> lst_intertempi = new List<IntertempoSync>();

                                foreach (db_ralmetec.punti_rilevazione_intermedi intertempo in bIntermedi)
                                {
                                    // Each point is sent with its description as label, its local
                                    // id and its distance along the course, so live results can
                                    // refer back to the local id.
                                    IntertempoSync intermedio = new IntertempoSync();
                                    intermedio.label = intertempo.descrizione;
                                    intermedio.id_locale = intertempo.id;
                                    intermedio.distanza = intertempo.lunghezza_percorso;
                                    lst_intertempi.Add(intermedio);
                                }


                                // The payload names the live race again in id_race alongside the
                                // list of points.
                                IntertempiConfSync jsonObject = new IntertempiConfSync()
                                {
                                    id_race = GARA.id_gara_live,
                                    intertempi = lst_intertempi
                                };

                                // Sent once after every course has been handled, even when some
                                // course requests failed.
                                RestResponse res_intermedi = await LiveVelmetra.sync_race_intermedi(globals.live_token, GARA.id_gara_live, jsonObject);

                                if (res_intermedi != null)
                                {
                                    // OK needs no further action, since no id comes back for the
                                    // intermediates.
                                    if (res_intermedi.StatusCode == System.Net.HttpStatusCode.OK)
                                    {

                                    }
                                    else if (res_intermedi.StatusCode == HttpStatusCode.Unauthorized || res_intermedi.StatusCode == HttpStatusCode.Forbidden)
                                    {
                                        try
                                        {
                                            JObject result = JObject.Parse(res_intermedi.Content);
                                            error_msg += Environment.NewLine + (string)result["message"];
                                        }
                                        catch (Exception ex)
                                        {
                                            globals.log.Error("intermediates create json response Unauthorized: " + ex.Message);
                                        }

                                    }
                                    else if (res_intermedi.StatusCode == (System.Net.HttpStatusCode)422)
                                    {
                                        try
                                        {
                                            JObject result = JObject.Parse(res_intermedi.Content);
                                            error_msg += Environment.NewLine + (string)result["message"] + Environment.NewLine + (string)result["errors"];
                                        }
                                        catch (Exception ex)
                                        {
                                            globals.log.Error("intermediates create json response UnprocessableEntity: " + ex.Message);
                                        }

                                    }
                                    else
                                    {
                                        error_msg += Environment.NewLine + res_intermedi.StatusCode.ToString();
                                    }

                                }
                            }


                        }
                        else
                        {
                            // A null race response adds only a line break, which still makes
                            // error_msg non-empty, and the course and intermediate steps are
                            // skipped.
                            error_msg += Environment.NewLine;
                        }
                        // The cursor is reset before the message box appears, so it does not stay
                        // busy while the dialog waits for the user.
                        this.Cursor = Cursors.Default;

                        // A null response, or a status other than OK for the race, a course or the
                        // intermediates, adds text to error_msg, so the error message is shown.
                        if (error_msg != "")
                        {
                            // The fixed error text is followed by every collected line, one per
                            // failed step.
                            Syncfusion.Windows.Forms.MessageBoxAdv.Show(resource.update_create_race_error_msg + error_msg, resource.crea_aggiorna_gare_int, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Formats the success text with a count of 1, because this path
                            // creates exactly one race.
                            Syncfusion.Windows.Forms.MessageBoxAdv.Show(string.Format(resource.creazione_gare_ok_msg, 1), resource.crea_aggiorna_gare_int, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Reloads the configuration saved for this race id when the publish window closes, so the
        /// ranking and export code in this form picks up any settings changed there.
        /// </summary>
        private void Publish_FormClosing(object? sender, FormClosingEventArgs e)
        {
            config = GaraConfig.CaricaConfigurazione(GARA.id.ToString());
        }

        /// <summary>
        /// Opens the export menu at (0, button height) relative to the button, which places it
        /// right below the button's lower edge.
        /// </summary>
        private void bExportFile_Click(object sender, EventArgs e)
        {
            //crea un menu contestuale basso
            contextEsportaFile.Show(bExportFile, new Point(0, bExportFile.Height));
        }

        /// <summary>
        /// Kept separate from ExportToCsv so the export itself can be awaited as a Task while the
        /// event handler stays async void.
        /// </summary>
        private async void fileCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            await ExportToCsv();
        }

        /// <summary>
        /// Builds the whole CSV in memory and writes it to disk only if the user picks a file. The
        /// header has 23 fixed columns followed by numColonne split-time columns, and each row
        /// keeps the same order.
        /// </summary>
        private async Task ExportToCsv()
        {

            int numColonne = 0;

            // With no intermediate detections numColonne stays 0, so the file has only the 23
            // fixed columns.
            if (bRilevazioniIntermedi.Count > 0)
            {


                // Counts the detections of each athlete on each course of each race and keeps the
                // largest count. For example, athletes with 2, 3 and 1 detections give 3.
                numColonne = bRilevazioniIntermedi
   .GroupBy(r => new { r.id_gara, r.id_percorso, r.id_atleta })
   .Select(g => new { g.Key.id_gara, g.Key.id_percorso, g.Key.id_atleta, NumeroRecord = g.Count() })
   .Max(g => g.NumeroRecord);
                // One column more than the largest detection count, so with at most 3 intermediate
                // detections per athlete there are 4 split columns.
                numColonne += 1;
            }


            // Testata CSV
            string CsvText = resource.posizione + Settings.Default.csv_separator +
                             "ID" + Settings.Default.csv_separator +
                             resource.race_percorsi_new_percorso + Settings.Default.csv_separator +
                             resource.user_add_pettorale + Settings.Default.csv_separator +
                             resource.iscrizioni_chip + Settings.Default.csv_separator +
                             resource.nome + Settings.Default.csv_separator +
                             resource.anagrafica_cognome + Settings.Default.csv_separator +
                             resource.anagrafica_data_nascita + Settings.Default.csv_separator +
                             resource.anagrafica_codice_team + Settings.Default.csv_separator +
                             resource.anagrafica_nome_team + Settings.Default.csv_separator +
                             resource.posizione_categoria + Settings.Default.csv_separator +
                             resource.anagrafica_categoria + Settings.Default.csv_separator +
                             resource.posizione_sesso + Settings.Default.csv_separator +
                             resource.anagrafica_sesso + Settings.Default.csv_separator +
                             resource.anagrafica_n_tessera + Settings.Default.csv_separator +
                             resource.anagrafica_nazionalita + Settings.Default.csv_separator +
                             resource.gun_start + Settings.Default.csv_separator +
                             resource.race_real_time_start + Settings.Default.csv_separator +
                             resource.real_time + Settings.Default.csv_separator +
                             resource.media + Settings.Default.csv_separator +
                             resource.n_giri + Settings.Default.csv_separator +
                             resource.distacco + Settings.Default.csv_separator +
                             resource.tempo_totale + Settings.Default.csv_separator;

            // Aggiunta colonne dinamiche
            for (int i = 0; i < numColonne; i++)
            {
                // Column i is named after the i-th intermediate point when one exists, otherwise
                // "T" plus its 1-based number. With 4 columns and 2 intermediates the names are
                // the two descriptions followed by T3 and T4.
                CsvText += (i < bIntermedi.Count ? Campo(bIntermedi[i].descrizione) : "T" + (i + 1)) + Settings.Default.csv_separator;
            }
            // Every header field, including the last one, is followed by the separator before the
            // CRLF, and the data rows are built the same way.
            CsvText += "\r\n";

            // Computed once for all athletes from a new list of the entries, the intermediate
            // detections, the finish detections, the configured time format and the intermediate
            // points. Each row then looks up its own result by athlete id.
            BindingList<db_ralmetec.TriathlonRanking> bindingTriathlon = await globals.CalcolaFrazioniTriathlon([.. bIscrizioni], bRilevazioniIntermedi, bRilevazioni, config.formato_tempi, bIntermedi);


            // Values containing the separator, quotes or line breaks are written quoted.
            string Campo(string value) => globals.CampoCsv(value, Settings.Default.csv_separator);

            // Costruzione righe CSV
            foreach (var record in bIscrizioni)
            {
                // Free-text fields go through Campo, while numbers, codes and times are written as
                // their default string form, so a separator inside one of those would shift the
                // columns.
                CsvText += $"{record.posizione}{Settings.Default.csv_separator}" +
                           $"{record.id}{Settings.Default.csv_separator}" +
                           $"{record.id_percorso}{Settings.Default.csv_separator}" +
                           $"{record.pettorale}{Settings.Default.csv_separator}" +
                           $"{record.codice_chip}{Settings.Default.csv_separator}" +
                           $"{Campo(record.nome)}{Settings.Default.csv_separator}" +
                           $"{Campo(record.cognome)}{Settings.Default.csv_separator}" +
                           $"{record.data_nascita}{Settings.Default.csv_separator}" +
                           $"{Campo(record.codice_team)}{Settings.Default.csv_separator}" +
                           $"{Campo(record.nome_team)}{Settings.Default.csv_separator}" +
                           $"{record.posizione_categoria}{Settings.Default.csv_separator}" +
                           $"{Campo(record.categoria)}{Settings.Default.csv_separator}" +
                           $"{record.posizione_sesso}{Settings.Default.csv_separator}" +
                           $"{record.sesso}{Settings.Default.csv_separator}" +
                           $"{Campo(record.codice_tessera)}{Settings.Default.csv_separator}" +
                           $"{Campo(record.nazionalita)}{Settings.Default.csv_separator}" +
                           $"{record.gun_start}{Settings.Default.csv_separator}" +
                           $"{record.real_time_start}{Settings.Default.csv_separator}" +
                           $"{record.tempo_real_time}{Settings.Default.csv_separator}" +
                           $"{record.media}{Settings.Default.csv_separator}" +
                           $"{record.n_giri}{Settings.Default.csv_separator}" +
                           $"{record.distacco}{Settings.Default.csv_separator}" +
                           $"{record.tempo_totale}{Settings.Default.csv_separator}";

                // intermedi del concorrente
                var intermedi = bindingTriathlon.FirstOrDefault(a => a.IdAtleta == record.id);
                // An athlete with no split results, or with an empty Tempi list, gets no split
                // fields after the fixed columns.
                if (intermedi != null)
                {
                    if (intermedi.Tempi.Count > 0)
                    {
                        // Times are written in the order that CalcolaFrazioniTriathlon put them in
                        // Tempi, so they line up with the header names only in that order.
                        foreach (db_ralmetec.PosizioneTempo item in intermedi.Tempi)
                        {
                            CsvText += item.Tempo + Settings.Default.csv_separator;
                        }
                        // Pads short rows to the full width. With numColonne 4 and 2 times, two
                        // more separators are added so every row has the same number of fields.
                        if (intermedi.Tempi.Count < numColonne)
                        {
                            // colmo spazi vuoti aggiungendo colonne in base a numColonne
                            CsvText += string.Concat(Enumerable.Repeat(Settings.Default.csv_separator, numColonne - intermedi.Tempi.Count));
                        }
                    }
                }

                // Each row ends with CRLF, matching the header line.
                CsvText += "\r\n";
            }

            // Salvataggio file
            SaveFileDialog sfd = new SaveFileDialog()
            {
                FilterIndex = 2,
                FileName = $"{GARA.nome_gara}_{GARA.data_gara.ToString("yyyyMMdd")}_{resource.risultati}",
                Filter = "CSV files(*.csv) | *.csv"
            };

            // Cancelling the dialog writes nothing, and the CSV text built above is discarded.
            if (sfd.ShowDialog() == DialogResult.OK)
            {

                // The using block closes the writer and flushes the text to disk before the
                // confirmation below is shown.
                using (StreamWriter streamWriter = new StreamWriter(sfd.FileName))
                {
                    streamWriter.Write(CsvText);

                }
            }

            MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Unlike the CSV and JSON exports, the DBF file is produced from the dgRisultati grid, so
        /// it contains what the grid currently shows.
        /// </summary>
        private void dBFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new exporter is created on each click.
            dBaseExport export = new dBaseExport();
            SaveFileDialog sfd = new SaveFileDialog()
            {
                FilterIndex = 2,
                FileName = $"{GARA.nome_gara}_{GARA.data_gara.ToString("yyyyMMdd")}_{resource.risultati}",
                Filter = "DBF files(*.dbf) | *.dbf"
            };

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // ExportToDbf reports success as a bool, and that result alone decides which
                // message box appears.
                if (export.ExportToDbf(dgRisultati, sfd.FileName, GARA) == true)
                    MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(resource.msg_errore_file, "Ko", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Catches exceptions thrown by the dialog or by the export call, shows them and logs them.
        /// Failures inside jsonFileExport arrive as a false result instead.
        /// </summary>
        private async void jsonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The suggested name already ends in .json, and it is built from the race name,
                // the date as yyyyMMdd and the localized results word.
                var saveFileDialog = new SaveFileDialog
                {
                    Filter = "JSON File (*.json)|*.json",
                    Title = "Export to JSON",
                    FileName = $"{GARA.nome_gara}_{GARA.data_gara.ToString("yyyyMMdd")}_{resource.risultati}.json"
                };

                // Cancelling the dialog skips the export and shows no message.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Passes true for enableExport, so the export always runs from this menu item.
                    if (await jsonFileExport(true, saveFileDialog.FileName))
                        MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show(resource.msg_errore_file, "Ko", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // The raw exception text goes to the user, and the log gets the same message with
                // a prefix.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                globals.log.Error("export json results: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the results as an indented JSON object holding the live race id, two flags and
        /// one dictionary per entry, each with an optional "intertempi" list. It returns true only
        /// after the file is written. Passing false for enableExport skips everything and returns
        /// false.
        /// </summary>
        async Task<bool> jsonFileExport(bool enableExport, string fileDir)
        {

            // Every failure from here on is caught below and turned into a false result instead of
            // an exception.
            if (enableExport == true)
            {
                try
                {
                    // One dictionary per entry, keyed by property names, so the JSON field names
                    // follow the iscrizioni property names.
                    var datiDaEsportare = new List<Dictionary<string, object>>();

                    // Same split computation as in the CSV export, run once before the loop.
                    BindingList<db_ralmetec.TriathlonRanking> bindingTriathlon = await globals.CalcolaFrazioniTriathlon([.. bIscrizioni], bRilevazioniIntermedi, bRilevazioni, config.formato_tempi, bIntermedi);

                    foreach (var iscrizione in bIscrizioni)
                    {

                        // Reads every public property of iscrizioni. The list below keeps only the
                        // ones to send, and "id_gara" is added to each row separately, after this
                        // filter, holding the live race id.
                        var proprieta = typeof(db_ralmetec.iscrizioni).GetProperties();

                        // Filtra le proprietà o i campi che vuoi esportare
                        var campiDaEsportare = new List<string>()
                             {
                                 "id",
                                 "id_percorso",
                                 "nome_percorso",
                                 "pettorale",
                                 "codice_chip",
                                 "nome",
                                 "cognome",
                                 "nome_team",
                                 "posizione_categoria",
                                 "categoria",
                                 "posizione_sesso",
                                 "sesso",
                                 "real_time_start",
                                 "ente",
                                 "nazionalita",
                                 "posizione",
                                 "tempo_totale",
                                 "distacco",
                                 "media",
                                 "n_giri",
                                 "tempo_real_time",
                                 "id_user_live",
                                 "punti",
                                 "gun_start",
                                 "distanza",
                                 "wave"
                             };

                        // Crea il dizionario con solo i campi specificati
                        var riga = proprieta
                            .Where(prop => campiDaEsportare.Contains(prop.Name))  // Filtra solo i campi desiderati
                            .ToDictionary(
                                prop => prop.Name,  // Nome della proprietà
                                prop => prop.GetValue(iscrizione)  // Valore della proprietà
                            );

                        // fertch lughezza percorso
                        db_ralmetec.percorsi percorso = bPercorsi.FirstOrDefault(a => a.id == iscrizione.id_percorso)!;
                        // Looks up the entry's course in bPercorsi by id_percorso, and the same
                        // lookup is done again below to fill "wave".
                        int lunghezza_percorso = percorso.lunghezza;

                        // Overwrites the entry's own distanza with course length times laps. For
                        // example, a 5000 course and 3 laps give 15000.
                        riga["distanza"] = (lunghezza_percorso * iscrizione.n_giri);

                        //gestisco nuve valori
                        if (iscrizione.nazionalita == null) riga["nazionalita"] = "";
                        // Null values are replaced with "", DateTime.MinValue or 0, so each of
                        // these keys keeps a non-null value in the JSON. Further down, "wave" is
                        // overwritten with the course's live id.
                        if (iscrizione.tempo_totale == null) riga["tempo_totale"] = DateTime.MinValue;
                        if (iscrizione.tempo_real_time == null) riga["tempo_real_time"] = DateTime.MinValue;
                        if (iscrizione.media == null) riga["media"] = 0;
                        if (iscrizione.distacco == null) riga["distacco"] = "";

                        // id gara live
                        riga["id_gara"] = GARA.id_gara_live;
                        // id percorso live save to wave
                        riga["wave"] = bPercorsi.FirstOrDefault(m => m.id == iscrizione.id_percorso)!.id_percorso_live;


                        // gestione intermedi concorrente
                        var intertempi = new List<Dictionary<string, object>>();
                        // Finds the split results for this athlete by matching IdAtleta to the
                        // entry id.
                        var intermedi_concorrente = bindingTriathlon.FirstOrDefault(c => c.IdAtleta == iscrizione.id);
                        if (intermedi_concorrente != null)
                        {
                            // "intertempi" is added only when the athlete has times and the race
                            // has intermediate points. Otherwise the row has no such key at all.
                            if (intermedi_concorrente.Tempi.Count > 0 && bIntermedi.Count > 0)
                            {
                                int i = 0;
                                foreach (db_ralmetec.PosizioneTempo int_concorrente in intermedi_concorrente.Tempi)
                                {
                                    // Times are paired with intermediate points by position, and
                                    // any times beyond the number of points are left out. With 2
                                    // points and 3 times, only the first two are sent.
                                    if (i < bIntermedi.Count)
                                    {
                                        // Each split gives its position, the local id of the
                                        // matching intermediate point, the time and the average
                                        // speed.
                                        var oggettoInt = new Dictionary<string, object>
                                            {
                                                { "pos", int_concorrente.Posizione },
                                                { "id_locale_intertempo", bIntermedi[i].id },
                                                { "tempo", int_concorrente.Tempo },
                                                { "media", int_concorrente.Media }
                                            };
                                        intertempi.Add(oggettoInt);
                                        i++;
                                    }
                                }
                                // Set inside the check, so an athlete with times but no
                                // intermediate points configured gets no "intertempi" key.
                                riga["intertempi"] = intertempi;
                            }
                        }
                        // The row is added even when it has no split data.
                        datiDaEsportare.Add(riga);

                    }
                    // Costruisci l'oggetto principale che sarà convertito in JSON
                    var oggettoPrincipale = new Dictionary<string, object>
                        {
                           { "id_race", GARA.id_gara_live },
                           { "ufficiali", "True" },
                           { "results", datiDaEsportare },
                           { "last_page", "True" },
                           { "total_results_sent", bIscrizioni.Count }
                        };

                    // Serializza l'oggetto in una stringa JSON
                    string json = JsonConvert.SerializeObject(oggettoPrincipale, Formatting.Indented);

                    // Scrivi il JSON in un file
                    File.WriteAllText(fileDir, json);
                    // Any exception while building or writing is logged in full and reported as
                    // false. The caller shows the success message only when this returns true.
                    return true;
                }
                catch (Exception ex)
                {
                    // The whole exception, stack trace included, is logged, while the caller only
                    // sees false.
                    globals.log.Error("Export json:" + ex.ToString());
                    return false;
                }
            }
            // Reached only when enableExport is false, and nothing is written in that case.
            return false;
        }


    }
}
