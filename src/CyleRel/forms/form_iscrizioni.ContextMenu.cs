/*
 * Drives the context menu and several toolbar actions of the registrations grid dgIscrizioni. When
 * the menu opens, it shows or hides entries based on the clipboard, the size of the selection,
 * cloud and language settings, and whether every selected row shares one id_percorso. Bulk actions
 * write one column per selected row through db_ralmetec.UpdateRecordAsync, then reload the grid
 * with FillDataset. The paste, clear and paste-related actions also drive progressBar1 through
 * ProgressBarManager, which disables the form while they run. Other handlers build a CSV import
 * template, print labels, open single-instance child windows, and check membership cards through a
 * cloud search before writing stato_tessera back to each row.
 */
using CsvHelper;
using Dapper;
using Syncfusion.Windows.Forms.Tools;
using Npgsql;
using RestSharp;
using Syncfusion.Windows.Forms.PdfViewer;
using Syncfusion.WinForms.DataGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace CyleRel.forms
{
    public partial class form_iscrizioni : Form
    {
        /// <summary>
        /// Runs each time the grid's context menu is about to open, so the visibility of every item
        /// reflects the current clipboard and selection rather than a cached state. The wave
        /// (ondata) submenu is offered only when all selected rows belong to the same route,
        /// because its combo is filled with waves of that single route.
        /// </summary>
        private void DgIscrizioni_ContextMenuOpening(object sender, Syncfusion.WinForms.DataGrid.Events.ContextMenuOpeningEventArgs e)
        {

            // The two paste items appear only when the clipboard holds non-empty text; both paste
            // handlers read the same clipboard text.
            if (Clipboard.ContainsText())
            {
                string text = Clipboard.GetText();
                if (text != "")
                {
                    incollaChipToolStripMenuItem.Visible = true;
                    incollaPettoraliToolStripMenuItem.Visible = true;
                }
                else
                {
                    incollaChipToolStripMenuItem.Visible = false;
                    incollaPettoraliToolStripMenuItem.Visible = false;
                }
            }
            else
            {
                incollaChipToolStripMenuItem.Visible = false;
                incollaPettoraliToolStripMenuItem.Visible = false;
            }

            // Editing the ente field is offered only for a multi-row selection; the value typed in
            // the edit window is applied to every selected row in Edit_FormClosing.
            if (dgIscrizioni.SelectedItems.Count > 1)
            {
                modificaEnteToolStripMenuItem.Visible = true;
            }
            else
            {
                modificaEnteToolStripMenuItem.Visible = false;
            }

            // The card verification entries need a non-empty cloud token and the it-IT language
            // setting, because the verification calls go through the cloud API using that token.
            if (classes.globals.cloud_token != "" && classes.globals.cloud_token != null && Properties.Settings.Default.lingua == "it-IT")
            {
                verificaTessereToolStripMenuItem.Visible = true;
                toolStripSeparator4.Visible = true;
                visualizzaDettaglioTessereToolStripMenuItem.Visible = true;
            }



            // verifico se gli item selezionati appartengono al percorso
            // se non corrispondoni non mostro il menu ondata
            // recupero l'id_percorso del primo elemento selezionato
            if (dgIscrizioni.SelectedItems.Count == 0)
            {
                // With nothing selected there is no route to compare, so the wave menu is hidden
                // and the remaining checks are skipped.
                modificaOndataToolStripMenu.Visible = false;
                return;
            }
            dynamic firstItem = dgIscrizioni.SelectedItems[0];
            var propName = "id_percorso";
            // The route id is read by reflection as a boxed object, so it can be null when the
            // property holds no value; the loop below compares every other row against it.
            var value = firstItem.GetType().GetProperty(propName).GetValue(firstItem, null);

            modificaOndataToolStripMenu.Visible = true;
            // Starts as true and is cleared on the first row whose route differs; it then decides
            // whether the wave combo gets filled.
            bool check_is_same = true;
            // verifico se tutti gli id_percorso sono gli stessi
            foreach (dynamic selItem in dgIscrizioni.SelectedItems)
            {


                try
                {
                    // The cast to int throws when a row's id_percorso is null; the empty catch
                    // skips that row, so it neither hides the menu nor counts as a mismatch.
                    var new_value = (int)selItem.GetType().GetProperty(propName).GetValue(selItem, null);
                    if (value == null)
                    {
                        // A null first value matches only rows whose route is 0; for example,
                        // first row null and another row 3 hides the menu.
                        if (new_value != 0)
                        {
                            modificaOndataToolStripMenu.Visible = false;
                            check_is_same = false;
                        }
                    }
                    else
                    {
                        // Equals on the boxed value compares numbers: route 2 against 2 keeps the
                        // menu, while 2 against 5 hides it.
                        if (!value.Equals(new_value))
                        {
                            modificaOndataToolStripMenu.Visible = false;
                            check_is_same = false;
                        }
                    }
                }
                catch
                {
                }
            }

            // popolo il combo ondata
            if (check_is_same)
            {
                // se almeno alcuni item sono senza ondata mostro il menu con ondata 0
                toolStripModificaOndata.Items.Clear();

                // The first selected row stands for the whole selection here, which is valid only
                // because the loop above confirmed they share one route.
                classes.db_ralmetec.iscrizioni selezionato = dgIscrizioni.SelectedItems[0] as classes.db_ralmetec.iscrizioni;
                Dictionary<int, int> ondate = new Dictionary<int, int>();
                ondate.Clear();
                // Only the waves of the selected route are listed, keyed by wave id with the wave
                // number as the shown value.
                List<classes.db_ralmetec.ondate> filteredList = bOndate.Where(o => o.id_percorso == selezionato.id_percorso).ToList();
                try
                {
                    // If no waves are loaded at all, a single placeholder entry 0→0 is added so
                    // the menu still offers wave 0. If waves exist but none belong to this route,
                    // the dictionary stays empty and the menu is hidden below.
                    if (bOndate.Count > 0)
                    {
                        foreach (var ondata in filteredList)
                        {
                            ondate[ondata.id] = ondata.num_ondata;
                        }
                    }
                    else
                    {
                        ondate[0] = 0;
                    }
                }
                catch
                {

                }

                if (ondate.Count > 0)
                {
                    foreach (var ondata in ondate)
                    {
                        // Each entry is added as a KeyValuePair<int,int>, so the DisplayMember and
                        // ValueMember names below refer to its Value (wave number) and Key (wave
                        // id).
                        toolStripModificaOndata.Items.Add(ondata);
                    }
                    toolStripModificaOndata.ComboBox.DisplayMember = "Value";
                    toolStripModificaOndata.ComboBox.ValueMember = "Key";
                }
                else
                {
                    modificaOndataToolStripMenu.Visible = false;
                }
            }



        }

        private void eliminaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegates to the toolbar delete button so both paths share one delete routine.
            bDeleteData.PerformClick();
        }


        /// <summary>
        /// Pastes chip codes from the clipboard, one per line, onto the selected rows in selection
        /// order. Each line goes through chip_conversion.GetChipLong before it is stored in
        /// codice_chip.
        /// </summary>
        private async void incollaChipToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                if (dgIscrizioni.SelectedItems.Count() > 0)
                {
                    List<string> chip_list = new List<string>();
                    if (Clipboard.ContainsText())
                    {
                        string text = Clipboard.GetText();
                        if (text != "")
                        {
                            ProgressBarManager(true, dgIscrizioni.SelectedItems.Count);
                            // Lines are split on CRLF only, so text using bare LF line breaks
                            // arrives as one single line.
                            List<string> clipboard_list = new List<string>(text.Split(new string[] { "\r\n" }, StringSplitOptions.None));
                            foreach (string clipboard in clipboard_list)
                            {
                                if (clipboard != "")
                                {
                                    // Empty lines are dropped before pairing, so the codes shift
                                    // up: copying "A", "", "B" onto three rows gives A to row 1, B
                                    // to row 2, and leaves row 3 untouched.
                                    chip_list.Add(await classes.chip_conversion.GetChipLong(clipboard));
                                }
                            }


                            int i = 0;
                            foreach (classes.db_ralmetec.iscrizioni isc in dgIscrizioni.SelectedItems)
                            {




                                // Pairing stops at the first row with no code left, or when a
                                // converted code is empty. Rows beyond that point keep their old
                                // chip.
                                if (i >= chip_list.Count || chip_list[i] == "")
                                {
                                    break;
                                }
                                await classes.db_ralmetec.UpdateRecordAsync("public.iscrizioni", isc.id, "codice_chip", chip_list[i], "TextBox");
                                i++;
                                // The increment is posted back to the UI thread through Invoke,
                                // since the progress bar may only be touched from the thread that
                                // created it.
                                await Task.Run(() => {
                                    progressBar1.Invoke(new Action(() => progressBar1.Value++));
                                });


                            }
                            // The clipboard is cleared after a successful paste, so the paste
                            // items are hidden the next time the menu opens.
                            Clipboard.Clear();
                            FillDataset();
                            ProgressBarManager(false, 0);


                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, rows already written stay written. The form is re-enabled and the
                // bar hidden by hand, which mirrors ProgressBarManager(false, 0).
                classes.globals.log.Error("incollaChipToolStripMenuItem_Click: " + ex.Message);

                Enabled = true;
                progressBar1.Visible = false;
            }

        }

        /// <summary>
        /// Same flow as the chip paste, but writes pettorale and keeps only lines that pass
        /// globals.IsInteger, without any conversion.
        /// </summary>
        private async void incollaPettoraliToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                if (dgIscrizioni.SelectedItems.Count() > 0)
                {
                    List<string> chip_list = new List<string>();
                    // cambio valore pettrali
                    if (Clipboard.ContainsText())
                    {
                        string text = Clipboard.GetText();
                        if (text != "")
                        {
                            ProgressBarManager(true, dgIscrizioni.SelectedItems.Count);
                            List<string> clipboard_list = new List<string>(text.Split(new string[] { "\r\n" }, StringSplitOptions.None));
                            foreach (string clipboard in clipboard_list)
                            {
                                // Non-numeric lines are discarded before pairing. Copying "12",
                                // "abc", "14" onto three rows sets 12 and 14 on the first two and
                                // leaves the third alone.
                                if (clipboard != "" && classes.globals.IsInteger(clipboard))
                                {
                                    chip_list.Add(clipboard);
                                }
                            }
                            int i = 0;
                            foreach (classes.db_ralmetec.iscrizioni isc in dgIscrizioni.SelectedItems)
                            {
                                if (i >= chip_list.Count || chip_list[i] == "")
                                {
                                    break;
                                }
                                await classes.db_ralmetec.UpdateRecordAsync("public.iscrizioni", isc.id, "pettorale", chip_list[i], "TextBox");
                                i++;
                                await Task.Run(() => {
                                    progressBar1.Invoke(new Action(() => progressBar1.Value++));
                                });

                            }
                            Clipboard.Clear();
                            FillDataset();
                            ProgressBarManager(false, 0);
                        }


                    }
                }

            }
            catch (Exception ex)
            {
                classes.globals.log.Error("incollaPettoraliToolStripMenuItem_Click: " + ex.Message);
                Enabled = true;
                progressBar1.Visible = false;
            }

        }

        /// <summary>
        /// Clears codice_chip on every selected row by writing an empty string, advancing the
        /// progress bar once per row.
        /// </summary>
        private async void cancellaChipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // cambio valore chip
                if (dgIscrizioni.SelectedItems.Count() > 0)
                {
                    ProgressBarManager(true, dgIscrizioni.SelectedItems.Count);
                    foreach (classes.db_ralmetec.iscrizioni isc in dgIscrizioni.SelectedItems)
                    {
                        await classes.db_ralmetec.UpdateRecordAsync("public.iscrizioni", isc.id, "codice_chip", "", "TextBox");
                        await Task.Run(() => {
                            progressBar1.Invoke(new Action(() => progressBar1.Value++));
                        });
                    }
                    // The grid is reloaded only after all updates finish, so the rows shown
                    // reflect the stored values.
                    FillDataset();
                    ProgressBarManager(false, 0);
                }
            }
            catch (Exception ex)
            {
                classes.globals.log.Error("cancellaChipToolStripMenuItem_Click: " + ex.Message);
                // Restores the form on error. Rows cleared before the exception remain cleared.
                ProgressBarManager(false, 0);
            }
        }

        /// <summary>
        /// Clears pettorale on every selected row, following the same pattern as
        /// cancellaChipToolStripMenuItem_Click.
        /// </summary>
        private async void cancellaPettoraleToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                // cambio valore pettrali
                if (dgIscrizioni.SelectedItems.Count() > 0)
                {
                    ProgressBarManager(true, dgIscrizioni.SelectedItems.Count);
                    foreach (classes.db_ralmetec.iscrizioni isc in dgIscrizioni.SelectedItems)
                    {
                        await classes.db_ralmetec.UpdateRecordAsync("public.iscrizioni", isc.id, "pettorale", "", "TextBox");
                        
                        await Task.Run(() => {
                            progressBar1.Invoke(new Action(() => progressBar1.Value++));
                        });
                    }
                    FillDataset();
                    ProgressBarManager(false, 0);
                }
            }
            catch (Exception ex)
            {
                classes.globals.log.Error("cancellaPettoraleToolStripMenuItem_Click: " + ex.Message);
                ProgressBarManager(false, 0);
            }

        }
       
        /// <summary>
        /// Called with true before a bulk update, to size the bar to the row count and disable the
        /// whole form so the selection cannot change mid-loop. Called with false afterwards to
        /// re-enable the form and hide the bar. Every start needs a matching stop, or the form
        /// stays disabled.
        /// </summary>
        private void ProgressBarManager(bool start, int num_items)
        {
            if (start)
            {
                progressBar1.Minimum = 0;
                progressBar1.Maximum = num_items;
                progressBar1.Step = 1;
                progressBar1.Value = 0;
                progressBar1.Visible = true;
                Enabled = false;
            }
            else
            {
                Enabled = true;
                progressBar1.Visible = false;
            }
        }
       
        /// <summary>
        /// Saves a two-line CSV template for importing athletes: a localized header row and one
        /// sample row. The two arrays are matched by position and must keep the same length and
        /// order.
        /// </summary>
        private void GenerateCsvFileModel()
        {
            // Definisci intestazioni e valori
            string[] headers = new string[]
            {
                Properties.resource.user_add_pettorale,
                Properties.resource.iscrizioni_chip,
                Properties.resource.nome,
                Properties.resource.anagrafica_cognome,
                Properties.resource.anagrafica_data_nascita,
                Properties.resource.anagrafica_nazionalita,
                Properties.resource.anagrafica_codice_team,
                Properties.resource.anagrafica_nome_team,
                Properties.resource.anagrafica_categoria,
                Properties.resource.anagrafica_sesso,
                Properties.resource.anagrafica_ente,
                Properties.resource.anagrafica_n_tessera,
                Properties.resource.iscrizioni_id_percorso,
                Properties.resource.anagrafica_cf,
                Properties.resource.anagrafica_email
            };

            // Sample values for the header columns, in the same order: bib, chip, first name,
            // surname, birth date, nationality, team code, team name, category, sex, ente, card
            // number, route id, tax code, email.
            string[] values = new string[]
            {
                "1",
                "0001",
                "John",
                "Black",
                "05/02/1985",
                "PRT",
                "1234",
                "VelmeTra Team",
                "M1",
                "M",
                "FPF",
                "7",
                "0",
                "ABCDEFGH",
                "email@email.com"
            };

            // Sets the global MessageBoxAdv style so the result message below uses the Metro look.
            Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV (*.csv)|*.csv";
            saveFileDialog.Title = Properties.resource.tes_anagrafica_int_export;
            saveFileDialog.FileName = "import_athletes_model.csv";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = saveFileDialog.FileName;
                // Fields are joined with plain commas and no quoting, then the sample row is
                // appended; each row ends with Environment.NewLine.
                string fileContent = string.Join(",", headers) + Environment.NewLine;
                fileContent += string.Join(",", values) + Environment.NewLine;

                try
                {
                    // WriteAllText overwrites an existing file at the chosen path; any I/O error
                    // is reported in a message box instead of being thrown.
                    File.WriteAllText(filePath, fileContent);
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.msg_file_creato + Environment.NewLine + filePath, Properties.resource.successo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.msg_errore_file + Environment.NewLine + ex.Message, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void bCreaModello_Click(object sender, EventArgs e)
        {
            GenerateCsvFileModel();
        }
        /// <summary>
        /// Keeps a single ente edit window. It is created again only after being closed or
        /// disposed; otherwise it is restored and brought forward.
        /// </summary>
        private void modificaEnteToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (edit == null || edit.IsDisposed)
            {
                edit = new edit_text_field(Properties.resource.anagrafica_ente + ":");
                // The closing handler, not this click, applies the entered value, so the update
                // happens when the user closes the edit window.
                edit.FormClosing += Edit_FormClosing;
                edit.Show(this);
            }
            else
            {
                edit.WindowState = FormWindowState.Normal;
                edit.BringToFront();
            }
        }
        /// <summary>
        /// Applies the value from the edit window to the ente column of the rows selected at the
        /// moment it closes. A null FieldValue leaves every row unchanged.
        /// </summary>
        private async void Edit_FormClosing(object? sender, FormClosingEventArgs e)
        {
            
            edit_text_field? editTxt = sender as edit_text_field;
            if (editTxt != null)
            {
                if(editTxt.FieldValue !=null)
                {
                    Console.WriteLine(editTxt.FieldValue);
                    // Updates run one after another. The selection is read while the window
                    // closes, so changing it before closing changes which rows are written.
                    foreach (classes.db_ralmetec.iscrizioni item in dgIscrizioni.SelectedItems)
                    {
                        await classes.db_ralmetec.UpdateRecordAsync("public.iscrizioni", item.id, "ente", editTxt.FieldValue, "TextBox");
                    }

                    FillDataset();
                    // Reloads the grid and then closes the route menu strip.
                    menuStripChangePercorso.Close();
                }
            }
        }
        private void bExport_Click(object sender, EventArgs e)
        {
   
        }
        /// <summary>
        /// Prints labels for the selected rows or, when nothing is selected, for every record in
        /// the grid view. The list is handed to LabelPrinter as a BindingList.
        /// </summary>
        private void bEtichetteBuste_Click(object sender, EventArgs e)
        {
            BindingList<classes.db_ralmetec.iscrizioni> labelToExport = new BindingList<classes.db_ralmetec.iscrizioni>();
            if(dgIscrizioni.SelectedItems.Count > 0)
            {
                foreach (object o in dgIscrizioni.SelectedItems)
                {
                    labelToExport.Add(o as classes.db_ralmetec.iscrizioni);
                }
            }
            else
            {
                // View.Records holds the records the grid currently exposes, so any active filter
                // narrows the printed set.
                foreach (Syncfusion.Data.RecordEntry row in dgIscrizioni.View.Records)
                {
                    labelToExport.Add(row.Data as classes.db_ralmetec.iscrizioni);
                }
            }
           
            classes.LabelPrinter iscrLabel = new classes.LabelPrinter(labelToExport);
            iscrLabel.PrintLabels();
        }
        /// <summary>
        /// Single-instance window for the fee settings of the current race GARA, reopened only
        /// after being closed or disposed.
        /// </summary>
        private void bMostraQuote_Click(object sender, EventArgs e)
        {
                if (quote == null || quote.IsDisposed)
                {
                    quote = new race_settings_quote(GARA);
                    quote.Show(this);
                }
                else
                {
                    quote.WindowState = FormWindowState.Normal;
                    quote.BringToFront();
                }
           
        }
        /// <summary>
        /// Checks membership cards of the selected rows through the cloud API and writes
        /// stato_tessera on each row. The work runs on a pool thread while the grid stays disabled,
        /// then the grid is reloaded.
        /// </summary>
        private async void verificaTessereToolStripMenuItem_Click(object? sender, EventArgs? e)
        {
            if (dgIscrizioni.SelectedItems.Count == 0)
            {
                Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                Syncfusion.Windows.Forms.MessageBoxAdv.Show(
                    Properties.resource.seleziona_almeno_una_gara_msg,
                    Properties.resource.avviso,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }


            // The grid is disabled before the credential check, so the early return below has to
            // restore it.
            progressBar1.Visible = true;
            dgIscrizioni.Enabled = false;

         
            // Both credentials are needed by the cloud search calls; if either is missing or
            // empty, the user is warned and no row is checked.
            string fidaUsername = classes.globals.fidal_username;
            string fidaPassword = classes.globals.fidal_password;

            if (string.IsNullOrEmpty(fidaUsername) || string.IsNullOrEmpty(fidaPassword))
            {
                Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                Syncfusion.Windows.Forms.MessageBoxAdv.Show(
                    Properties.resource.iscrizioni_msg_credenziali_fidal,
                    Properties.resource.iscrizioni_verifica_tessere,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                progressBar1.Visible = false;
                dgIscrizioni.Enabled = true;
                return;
            }

            // Lista selezionati
            List<classes.db_ralmetec.iscrizioni> selectedItems = dgIscrizioni.SelectedItems.Cast<classes.db_ralmetec.iscrizioni>().ToList();
            progressBar1.Minimum = 0;
            progressBar1.Maximum = selectedItems.Count;
            progressBar1.Value = 0;

            // Awaiting Task.Run keeps the UI responsive. The code after it resumes on the UI
            // thread, where FillDataset and the control updates are allowed.
            await Task.Run(async () =>
            {
                try
                {
                    foreach (classes.db_ralmetec.iscrizioni item in selectedItems)
                    {
                        // The current time serves as the reference date when a card expiry is
                        // compared, so a card expiring earlier than now is marked as expired.
                        DateTime dataGara = DateTime.Now;

                        // Rows are checked only when the configured database setting matches this
                        // value; otherwise the loop makes no calls and writes nothing.
                        if (Properties.Settings.Default.db == "ralmetec_sgn_all")
                        {
                            // FIDAL
                            bool tesseraTrovata = await VerificaTesseraFIDALSynced(classes.globals.cloud_token, fidaUsername, fidaPassword, item, dataGara);

                            // RUNCARD (solo se non trovato prima)
                            if (!tesseraTrovata)
                            {
                                // The second search runs only when the first one did not find a
                                // matching card code for this row.
                                await VerificaTesseraRUNCARDSynced(classes.globals.cloud_token, fidaUsername, fidaPassword, item, dataGara);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the loop for the rows still left. It is only logged, and
                    // the success message below is still shown.
                    classes.globals.log.Error("Errore durante verifica tesseramento FIDAL: " + ex.Message);
                }
            });

            // Reloading the grid shows the stato_tessera values written during the loop.
            FillDataset();
            progressBar1.Visible = false;
            dgIscrizioni.Enabled = true;

            Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
            Syncfusion.Windows.Forms.MessageBoxAdv.Show(
                Properties.resource.msg_operazione_successo,
                "Ok",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information
            );
        }
        /// <summary>
        /// Searches the cloud API with the "fidal" source by the row's trimmed first and last name.
        /// It returns true only when one of the returned athletes has the same card code as the
        /// row. Every failure, whether the HTTP call or the parse, yields false.
        /// </summary>
        private async Task<bool> VerificaTesseraFIDALSynced(string token, string username, string password,
                                             classes.db_ralmetec.iscrizioni item, DateTime dataGara)
        {
            try
            {
                RestResponse response = await classes.RalmeTecCloudRestApi.search_fidal_athlete(
                    token, username, password,
                    item.nome?.Trim(), item.cognome?.Trim(), "fidal"
                );

                if (!response.IsSuccessful)
                    return false;

                // The response body is parsed into FidalResponseSerializer; a null or malformed
                // body throws and is caught below.
                var result = JsonSerializer.Deserialize<classes.FidalResponseSerializer>(response.Content);

                if (result.success && result.count > 0)
                {
                    // Filtra per nome e cognome esatti
                    var atletiFiltrati = result.data
                        .Where(a => string.Equals(a.nome?.Trim(), item.nome?.Trim(), StringComparison.OrdinalIgnoreCase) &&
                                    string.Equals(a.cognome?.Trim(), item.cognome?.Trim(), StringComparison.OrdinalIgnoreCase))
                        .ToList();

                    bool tesseraCorrispondente = false;
                    bool almeno1Risultato = false;

                    foreach (var atleta in atletiFiltrati)
                    {
                        almeno1Risultato = true;
                        // Every exact-name hit is passed to SalvaTesseraSynced with the source
                        // tag, whether or not its card matches the row.
                        await SalvaTesseraSynced(item.id, atleta, "fidal");

                        // Card codes are compared after trimming and ignoring case, so " ab12 "
                        // and "AB12" match.
                        if (item.codice_tessera != null &&
                            item.codice_tessera.Trim().Equals(atleta.tessera.Trim(), StringComparison.OrdinalIgnoreCase))
                        {
                            tesseraCorrispondente = true;

                            if (!string.IsNullOrEmpty(atleta.scadenza))
                            {
                                if (DateTime.TryParse(atleta.scadenza, out DateTime dataScadenza))
                                {
                                    // A parseable expiry on or after dataGara gives 1 (active); an
                                    // earlier one gives 2 (expired). An empty or unparseable
                                    // expiry leaves stato_tessera untouched.
                                    int statoTessera = dataScadenza >= dataGara ? 1 : 2; // attiva o scaduta
                                    await classes.db_ralmetec.UpdateRecordAsync("public.iscrizioni", item.id, "stato_tessera", statoTessera, "Numeric");
                                }
                            }
                        }
                    }

                    // A 0 is written only when some athlete matched by name but none by card code.
                    // With no name match at all, stato_tessera keeps its previous value.
                    if (almeno1Risultato && !tesseraCorrispondente)
                    {
                        await classes.db_ralmetec.UpdateRecordAsync("public.iscrizioni", item.id, "stato_tessera", 0, "Numeric");
                    }

                    return tesseraCorrispondente;
                }

                return false;
            }
            catch (Exception ex)
            {
                classes.globals.log.Error("Errore verifica FIDAL: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same flow as VerificaTesseraFIDALSynced, but uses the "runcard" source and the same
        /// 0/1/2 stato_tessera values. It is called only after that method returns false.
        /// </summary>
        private async Task<bool> VerificaTesseraRUNCARDSynced(string token, string username, string password,
                                              classes.db_ralmetec.iscrizioni item, DateTime dataGara)
        {
            try
            {
                RestResponse response = await classes.RalmeTecCloudRestApi.search_fidal_athlete(
                    token, username, password,
                    item.nome?.Trim(), item.cognome?.Trim(), "runcard"
                );

                if (!response.IsSuccessful)
                    return false;

                var result = JsonSerializer.Deserialize<classes.FidalResponseSerializer>(response.Content);

                if (result.success && result.count > 0)
                {
                    // Filtra per nome e cognome esatti
                    var atletiFiltrati = result.data
                        .Where(a => string.Equals(a.nome?.Trim(), item.nome?.Trim(), StringComparison.OrdinalIgnoreCase) &&
                                    string.Equals(a.cognome?.Trim(), item.cognome?.Trim(), StringComparison.OrdinalIgnoreCase))
                        .ToList();

                    bool tesseraCorrispondente = false;
                    bool almeno1Risultato = false;

                    foreach (var atleta in atletiFiltrati)
                    {
                        almeno1Risultato = true;
                        await SalvaTesseraSynced(item.id, atleta, "runcard");

                        // Here the card codes are compared as stored, ignoring case but without
                        // trimming, so a code with surrounding spaces does not match.
                        if (item.codice_tessera != null &&
                            item.codice_tessera.Equals(atleta.tessera, StringComparison.OrdinalIgnoreCase))
                        {
                            tesseraCorrispondente = true;

                            if (!string.IsNullOrEmpty(atleta.scadenza))
                            {
                                if (DateTime.TryParse(atleta.scadenza, out DateTime dataScadenza))
                                {
                                    int statoTessera = dataScadenza >= dataGara ? 1 : 2; // attiva o scaduta
                                    await classes.db_ralmetec.UpdateRecordAsync("public.iscrizioni", item.id, "stato_tessera", statoTessera, "Numeric");
                                }
                            }


                        }
                    }


                    // As in the first lookup, 0 marks a name match with no card match and is
                    // written only in that case.
                    if (almeno1Risultato && !tesseraCorrispondente)
                    {
                        await classes.db_ralmetec.UpdateRecordAsync("public.iscrizioni", item.id, "stato_tessera", 0, "Numeric");
                    }


                    return tesseraCorrispondente;
                }

                return false;
            }
            catch (Exception ex)
            {
                // Errors are logged with this method's own prefix and reported to the caller as no
                // match.
                classes.globals.log.Error("Errore verifica RUNCARD: " + ex.Message);
                return false;
            }
        }
    }
}
