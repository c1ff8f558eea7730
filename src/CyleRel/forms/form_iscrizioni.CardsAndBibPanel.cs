/*
 * Keeps the card and bib-number side of the entries form for the current race (GARA.id). Card data
 * checked for an entry is saved to the tessere table by a select followed by an update or an
 * insert, inside one transaction. Menu and button handlers open form_visualizza_tessere for the
 * whole race or for one selected entry. Another handler looks up team names by code and writes
 * them back to each selected entry. A floating bib panel is built on first use and then reused. It
 * shows how many bibs are assigned, the highest bib and the gaps in 1..highest. The panel shares
 * pnlPettorale, isPnlPettoraleVisible and mouseDownLocation with the drag, close and click-outside
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using FontAwesome.Sharp;
using CyleRel.classes;
using Npgsql;
using Syncfusion.Windows.Forms;

namespace CyleRel.forms
{
    public partial class form_iscrizioni : Form
    {
        /// <summary>
        /// Salva o aggiorna la tessera verificata per l'iscrizione nella gara corrente
        /// </summary>
        private async Task SalvaTesseraSynced(int idIscrizione, FidalAtletaSerializer atletaData, string tipoDb)
        {
            // Null fields of atletaData become empty strings, so every text parameter below gets a
            // string value. A stored row is matched on entry id, race id and card number together.
            // Any failure, including a rollback, ends in the outer catch, which only logs it, so
            // the caller cannot tell whether the save happened.
            try
            {
                // Ottieni l'ID gara corrente
                int idGara = GARA.id;

                // Converti i dati in un oggetto tessera
                var tessera = new db_ralmetec.tessere
                {
                    id_iscrizione = idIscrizione,
                    id_gara = idGara,
                    data_emissione = atletaData.data_emissione ?? "",
                    tessera = atletaData.tessera ?? "",
                    cognome = atletaData.cognome ?? "",
                    nome = atletaData.nome ?? "",
                    nascita = atletaData.nascita ?? "",
                    categoria = atletaData.categoria ?? "",
                    societa = atletaData.societa ?? "",
                    scadenza = atletaData.scadenza ?? "",
                    tipo_card = atletaData.tipo_card ?? "",
                    cod_conv = atletaData.cod_conv ?? "",
                    tipo_db = tipoDb,
                    data_verifica = DateTime.Now
                };

                // Connessione con dispose completo alla fine del blocco
                using (var conn = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
                {
                    // Every command below runs on this one open connection.
                    await conn.OpenAsync();

                    // Inizia una transazione
                    using (var transaction = conn.BeginTransaction())
                    {
                        // An exception from the select, update or insert rolls the transaction
                        // back and is rethrown to the outer catch.
                        try
                        {
                            // Verifica esistenza della tessera per questo atleta nella gara attuale
                            string selectQuery = @"
                        SELECT id FROM public.tessere 
                        WHERE id_iscrizione = @idIscrizione 
                        AND id_gara = @idGara 
                        AND tessera = @tessera";

                            // Zero stands for "no stored row". ExecuteScalarAsync returns the
                            // first column of the first row, or null when no row matches. If
                            // several rows match, only the first id returned is updated.
                            int existingId = 0;
                            using (var cmd = new Npgsql.NpgsqlCommand(selectQuery, conn))
                            {
                                cmd.Parameters.AddWithValue("@idIscrizione", idIscrizione);
                                cmd.Parameters.AddWithValue("@idGara", idGara);
                                // This is the card number after null coalescing, so a card with no
                                // number matches rows stored with an empty string.
                                cmd.Parameters.AddWithValue("@tessera", tessera.tessera);

                                var result = await cmd.ExecuteScalarAsync();
                                if (result != null && result != DBNull.Value)
                                {
                                    existingId = Convert.ToInt32(result);
                                }
                            }

                            // Example: entry 12 in race 5 with card "AB1" already stored as row 40
                            // updates row 40. Otherwise a new row is inserted. The three match
                            // columns are not in the SET list, so an update never changes them.
                            if (existingId > 0)
                            {
                                // Aggiorna record esistente
                                string updateQuery = @"
                            UPDATE public.tessere 
                            SET data_emissione = @dataEmissione, 
                                cognome = @cognome,
                                nome = @nome,
                                nascita = @nascita,
                                categoria = @categoria,
                                societa = @societa,
                                scadenza = @scadenza,
                                tipo_card = @tipoCard,
                                cod_conv = @codConv,
                                tipo_db = @tipoDb,
                                data_verifica = @dataVerifica
                            WHERE id = @id";

                                // Every non-key column is overwritten with the fresh data,
                                // including data_verifica, which records the time of this save.
                                using (var cmd = new Npgsql.NpgsqlCommand(updateQuery, conn))
                                {
                                    cmd.Parameters.AddWithValue("@dataEmissione", tessera.data_emissione);
                                    cmd.Parameters.AddWithValue("@cognome", tessera.cognome);
                                    cmd.Parameters.AddWithValue("@nome", tessera.nome);
                                    cmd.Parameters.AddWithValue("@nascita", tessera.nascita);
                                    cmd.Parameters.AddWithValue("@categoria", tessera.categoria);
                                    cmd.Parameters.AddWithValue("@societa", tessera.societa);
                                    cmd.Parameters.AddWithValue("@scadenza", tessera.scadenza);
                                    cmd.Parameters.AddWithValue("@tipoCard", tessera.tipo_card);
                                    cmd.Parameters.AddWithValue("@codConv", tessera.cod_conv);
                                    cmd.Parameters.AddWithValue("@tipoDb", tessera.tipo_db);
                                    cmd.Parameters.AddWithValue("@dataVerifica", tessera.data_verifica);
                                    cmd.Parameters.AddWithValue("@id", existingId);

                                    await cmd.ExecuteNonQueryAsync();
                                }
                            }
                            else
                            {
                                // Inserisci nuovo record
                                string insertQuery = @"
                            INSERT INTO public.tessere (id_iscrizione, id_gara, data_emissione, tessera, cognome, nome, 
                                                    nascita, categoria, societa, scadenza, tipo_card, cod_conv, 
                                                    tipo_db, data_verifica)
                            VALUES (@idIscrizione, @idGara, @dataEmissione, @tessera, @cognome, @nome, @nascita, 
                                @categoria, @societa, @scadenza, @tipoCard, @codConv, @tipoDb, @dataVerifica)";

                                // The insert also writes the three match columns, so a later call
                                // with the same entry, race and card number finds this row and
                                // updates it.
                                using (var cmd = new Npgsql.NpgsqlCommand(insertQuery, conn))
                                {
                                    cmd.Parameters.AddWithValue("@idIscrizione", tessera.id_iscrizione);
                                    cmd.Parameters.AddWithValue("@idGara", tessera.id_gara);
                                    cmd.Parameters.AddWithValue("@dataEmissione", tessera.data_emissione);
                                    cmd.Parameters.AddWithValue("@tessera", tessera.tessera);
                                    cmd.Parameters.AddWithValue("@cognome", tessera.cognome);
                                    cmd.Parameters.AddWithValue("@nome", tessera.nome);
                                    cmd.Parameters.AddWithValue("@nascita", tessera.nascita);
                                    cmd.Parameters.AddWithValue("@categoria", tessera.categoria);
                                    cmd.Parameters.AddWithValue("@societa", tessera.societa);
                                    cmd.Parameters.AddWithValue("@scadenza", tessera.scadenza);
                                    cmd.Parameters.AddWithValue("@tipoCard", tessera.tipo_card);
                                    cmd.Parameters.AddWithValue("@codConv", tessera.cod_conv);
                                    cmd.Parameters.AddWithValue("@tipoDb", tessera.tipo_db);
                                    cmd.Parameters.AddWithValue("@dataVerifica", tessera.data_verifica);

                                    await cmd.ExecuteNonQueryAsync();
                                }
                            }

                            // Commit della transazione
                            await transaction.CommitAsync();
                        }
                        catch (Exception)
                        {
                            // Rollback in caso di errore
                            await transaction.RollbackAsync();
                            // A bare throw keeps the original stack trace for the log in the outer
                            // catch.
                            throw;
                        }
                    }

                    // Chiudi manualmente la connessione prima che esca dal blocco using
                    // (questo è ridondante ma per sicurezza)
                    await conn.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                // The message shows the card number as received, before null coalescing, together
                // with the entry id.
                globals.log.Error($"Errore salvataggio tessera {atletaData.tessera} per iscrizione {idIscrizione}: {ex.Message}");
                // Non rilanciamo l'eccezione per permettere la prosecuzione del processo
            }
        }


        /// <summary>
        /// Opens the card viewer non-modally, owned by this form, for the current race, with 0
        /// passed where the single-entry handler passes an entry id.
        /// </summary>
        private void bVerificaTessere_Click(object sender, EventArgs e)
        {
            form_visualizza_tessere frm = new form_visualizza_tessere(GARA.id, 0);
            frm.Show(this);
        }


        /// <summary>
        /// With no selection a warning is shown, and with exactly one selected entry the viewer
        /// opens for that entry. When more than one entry is selected, nothing happens.
        /// </summary>
        private void visualizzaDettaglioTessereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgIscrizioni.SelectedItems.Count == 0)
            {
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(Properties.resource.seleziona_almeno_una_gara_msg, Properties.resource.avviso, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else if (dgIscrizioni.SelectedItems.Count == 1)
            {
                // The "as" cast gives null for an item that is not an entry, and then no viewer
                // opens.
                var iscrizione = dgIscrizioni.SelectedItems.First() as db_ralmetec.iscrizioni;
                if (iscrizione != null)
                {
                    form_visualizza_tessere frm = new form_visualizza_tessere(GARA.id, iscrizione.id);
                    frm.Show(this);
                }
            }
        }

        /// <summary>
        /// The entries are handled one after another. A team name found for an entry's codice_team
        /// is written to its nome_team column and counted. An empty or null result leaves the entry
        /// unchanged. Example: three entries selected and two names found advance the bar three
        /// times, and the message then reports 2.
        /// </summary>
        private async void cercaTeamDaCodiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgIscrizioni.SelectedItems.Count() > 0)
                {
                    // The bar is prepared with the selection count, and each entry below advances
                    // it by one step, whether or not a name was found.
                    ProgressBarManager(true, dgIscrizioni.SelectedItems.Count());
                    var found = 0;
                    // The foreach casts each selected item to iscrizioni; an item of another type
                    // throws and lands in the catch below.
                    foreach(db_ralmetec.iscrizioni iscrizione in dgIscrizioni.SelectedItems)
                    {
                        // Each lookup is awaited before the database update, so at most one lookup
                        // and one update run at any time.
                        string nome_team = await globals.GetNomeTeam(iscrizione.codice_team);
                        if (!String.IsNullOrEmpty(nome_team))
                        {
                            found++;
                            await db_ralmetec.UpdateRecordAsync("public.iscrizioni", iscrizione.id, "nome_team", nome_team, "TextBox");
                        }
                        
                        // Aggiorna il progress bar nel thread UI
                        await Task.Run(() =>
                        {
                            // The increment runs on a pool thread and is marshalled back to the UI
                            // thread through Invoke. Awaiting it finishes the step before the next
                            // entry starts.
                            progressBar1.Invoke(new Action(() =>
                            {
                                progressBar1.Value++;
                            }));
                        });
                    }
                    // The grid is reloaded only after every update, so it shows all new team names
                    // at once.
                    FillDataset();
                    ProgressBarManager(false, 0);
                    MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                    MessageBoxAdv.Show(Properties.resource.team_trovati + found.ToString(), Properties.resource.avviso, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the user gets no message. The progress bar is reset and
                // the form enabled again.
                globals.log.Error("cercaTeamDaCodiceToolStripMenuItem_Click: " + ex.Message);
                // Called here too, so the bar and form state are reset even when the loop stops
                // partway.
                ProgressBarManager(false, 0);
            }
        }

        /// <summary>
        /// The panel is disposed and set to null when the form closes. A later UpdatePettoralePanel
        /// would see null and build a new one.
        /// </summary>
        private void form_iscrizioni_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (pnlPettorale != null)
            {
                this.pnlPettorale.Dispose();
                this.pnlPettorale = null;
            }
        }

        /// <summary>
        /// Builds the bib panel hidden, at 350x400, and keeps in fields the labels and the flow
        /// panel that UpdatePettoralePanel fills later. The panel is added to the form's own
        /// controls, so its Location is in form client coordinates.
        /// </summary>
        private void InitPettoralePanel()
        {
            pnlPettorale = new Panel();
            pnlPettorale.Size = new System.Drawing.Size(350, 400);
            pnlPettorale.BackColor = Color.White;
            pnlPettorale.BorderStyle = BorderStyle.FixedSingle;
            pnlPettorale.Visible = false;

            // Impostazioni di move e disegno del bordo
            pnlPettorale.MouseDown += new MouseEventHandler(PnlPettorale_MouseDown);
            pnlPettorale.MouseMove += new MouseEventHandler(PnlPettorale_MouseMove);
            // Draws a one-pixel light gray line on all four edges of the client area each time the
            // panel repaints.
            pnlPettorale.Paint += (sender, e) => ControlPaint.DrawBorder(e.Graphics,
                pnlPettorale.ClientRectangle,
                Color.LightGray, 1, ButtonBorderStyle.Solid,
                Color.LightGray, 1, ButtonBorderStyle.Solid,
                Color.LightGray, 1, ButtonBorderStyle.Solid,
                Color.LightGray, 1, ButtonBorderStyle.Solid);

            // Creazione del pulsante X per chiudere (in alto a destra)
            btnClosePettorale = new Button();
            btnClosePettorale.Text = "X";
            btnClosePettorale.Font = new Font("Arial", 9, FontStyle.Bold);
            btnClosePettorale.ForeColor = Color.DarkGray;
            btnClosePettorale.BackColor = Color.White;
            btnClosePettorale.Size = new System.Drawing.Size(24, 24);
            // Example: 350 - 30 places the 24-pixel button from x 320 to 344, which is 6 pixels
            // from the right edge.
            btnClosePettorale.Location = new System.Drawing.Point(pnlPettorale.Width - 30, 6);
            btnClosePettorale.Cursor = Cursors.Hand;
            btnClosePettorale.FlatStyle = FlatStyle.Flat;
            btnClosePettorale.FlatAppearance.BorderSize = 0;
            // Clearing the flag makes the next UpdatePettoralePanel center the panel again instead
            // of keeping its last position.
            btnClosePettorale.Click += (sender, e) =>
            {
                pnlPettorale.Visible = false;
                isPnlPettoraleVisible = false; // Aggiorna la variabile di stato
            };
            btnClosePettorale.MouseEnter += (sender, e) =>
            {
                btnClosePettorale.ForeColor = Color.Red;
            };
            btnClosePettorale.MouseLeave += (sender, e) =>
            {
                btnClosePettorale.ForeColor = Color.DarkGray;
            };
            pnlPettorale.Controls.Add(btnClosePettorale);

            // Titolo in alto
            lblTitoloPettorale = new Label();
            lblTitoloPettorale.Text = Properties.resource.info_pettorali;
            lblTitoloPettorale.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            lblTitoloPettorale.ForeColor = Color.FromArgb(68, 104, 125);
            lblTitoloPettorale.Location = new System.Drawing.Point(10, 10);
            lblTitoloPettorale.Size = new System.Drawing.Size(330, 25);
            lblTitoloPettorale.TextAlign = ContentAlignment.MiddleCenter;
            pnlPettorale.Controls.Add(lblTitoloPettorale);

            // Assicuro che la X sia sempre sopra tutto
            btnClosePettorale.BringToFront();

            // Etichetta "Pettorali assegnati"
            var lblAssegnati = new Label();
            lblAssegnati.Text = Properties.resource.pettorali_assegnati + ":";
            lblAssegnati.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            lblAssegnati.Location = new System.Drawing.Point(15, 50);
            lblAssegnati.Size = new System.Drawing.Size(150, 20);
            pnlPettorale.Controls.Add(lblAssegnati);

            // Valore dei pettorali assegnati
            lblAssegnatiValue = new Label();
            lblAssegnatiValue.Text = "0";
            lblAssegnatiValue.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            lblAssegnatiValue.Location = new System.Drawing.Point(175, 50);
            lblAssegnatiValue.Size = new System.Drawing.Size(150, 20);
            pnlPettorale.Controls.Add(lblAssegnatiValue);

            // Etichetta "Pettorale più alto"
            var lblMaxPettorale = new Label();
            lblMaxPettorale.Text = Properties.resource.pettorale_piu_alto + ":";
            lblMaxPettorale.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            lblMaxPettorale.Location = new System.Drawing.Point(15, 80);
            lblMaxPettorale.Size = new System.Drawing.Size(150, 20);
            pnlPettorale.Controls.Add(lblMaxPettorale);

            // Valore del pettorale più alto
            lblMaxPettoraleValue = new Label();
            lblMaxPettoraleValue.Text = "0";
            lblMaxPettoraleValue.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            lblMaxPettoraleValue.Location = new System.Drawing.Point(175, 80);
            lblMaxPettoraleValue.Size = new System.Drawing.Size(150, 20);
            pnlPettorale.Controls.Add(lblMaxPettoraleValue);

            // Etichetta "Numeri mancanti"
            lblNumeriMancanti = new Label();
            lblNumeriMancanti.Text = Properties.resource.numeri_mancanti + ":";
            lblNumeriMancanti.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            lblNumeriMancanti.Location = new System.Drawing.Point(15, 110);
            lblNumeriMancanti.Size = new System.Drawing.Size(320, 20);
            pnlPettorale.Controls.Add(lblNumeriMancanti);

            // Panel per contenere i numeri mancanti
            pnlNumeriMancanti = new Panel();
            pnlNumeriMancanti.Location = new System.Drawing.Point(15, 135);
            pnlNumeriMancanti.Size = new System.Drawing.Size(320, 245);
            pnlNumeriMancanti.BorderStyle = BorderStyle.None;
            pnlNumeriMancanti.AutoScroll = true;
            pnlPettorale.Controls.Add(pnlNumeriMancanti);

            // FlowLayoutPanel per la visualizzazione orizzontale
            flpNumeriMancanti = new FlowLayoutPanel();
            // Filling the host panel and wrapping left to right lays out the 40-pixel bib labels
            // in rows, and the flow panel scrolls when they overflow.
            flpNumeriMancanti.Dock = DockStyle.Fill;
            flpNumeriMancanti.AutoScroll = true;
            flpNumeriMancanti.WrapContents = true;
            flpNumeriMancanti.FlowDirection = FlowDirection.LeftToRight;
            pnlNumeriMancanti.Controls.Add(flpNumeriMancanti);

            // Aggiungo il pannello al form
            this.Controls.Add(pnlPettorale);
            pnlPettorale.BringToFront();
        }

        /// <summary>
        /// The press point is stored in panel coordinates. A press on a child label or button goes
        /// to that child, so dragging starts only from the panel background.
        /// </summary>
        private void PnlPettorale_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDownLocation = e.Location;
            }
        }

        /// <summary>
        /// The panel shifts by the distance the pointer moved from the stored press point, which
        /// keeps that point under the cursor. Example: pressed at (50,20) and moved to (60,25), the
        /// panel moves 10 right and 5 down.
        /// </summary>
        private void PnlPettorale_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pnlPettorale.Left = e.X + pnlPettorale.Left - mouseDownLocation.X;
                pnlPettorale.Top = e.Y + pnlPettorale.Top - mouseDownLocation.Y;
            }
        }

        /// <summary>
        /// Builds the panel on first use, then recounts the bibs from bIscrizioni on every call.
        /// Only bibs that parse as integers count. Example: "1", "3", "5", "x" and an empty bib
        /// give 3 assigned, a highest bib of 5 and missing numbers 2 and 4. A duplicated bib is
        /// counted twice in the assigned total.
        /// </summary>
        private void UpdatePettoralePanel()
        {
            try
            {
                // Inizializza il pannello se non è già stato creato
                if (pnlPettorale == null)
                {
                    InitPettoralePanel();
                }

                // Conta i pettorali assegnati
                int assegnati = 0;
                // Starting at 0 means a zero or negative bib never becomes the highest. When no
                // bib parses, the panel shows 0 and lists no missing numbers.
                int maxPettorale = 0;
                var pettoraliUsati = new List<int>();

                foreach (var iscrizione in bIscrizioni)
                {
                    if (!string.IsNullOrEmpty(iscrizione.pettorale))
                    {
                        if (int.TryParse(iscrizione.pettorale, out int numPettorale))
                        {
                            assegnati++;
                            pettoraliUsati.Add(numPettorale);
                            if (numPettorale > maxPettorale)
                            {
                                maxPettorale = numPettorale;
                            }
                        }
                    }
                }

                // Solo aggiorna il contenuto del pannello, senza spostarlo
                lblAssegnatiValue.Text = assegnati.ToString();
                lblMaxPettoraleValue.Text = maxPettorale.ToString();

                // Identifica e mostra i numeri mancanti
                var numeriMancanti = new List<int>();
                // Only numbers from 1 up to the highest bib are checked, so numbers below 1 or
                // above the highest bib are never listed as missing.
                for (int i = 1; i <= maxPettorale; i++)
                {
                    if (!pettoraliUsati.Contains(i))
                    {
                        numeriMancanti.Add(i);
                    }
                }

                // Aggiorna il testo con il conteggio
                lblNumeriMancanti.Text = $"{Properties.resource.numeri_mancanti}: {numeriMancanti.Count}";

                // Pulisci il FlowLayoutPanel
                flpNumeriMancanti.Controls.Clear();

                // Aggiungi un'etichetta per ogni numero mancante
                foreach (var numero in numeriMancanti)
                {
                    var lbl = new Label();
                    lbl.Text = numero.ToString();
                    lbl.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                    lbl.Size = new System.Drawing.Size(40, 20);
                    lbl.TextAlign = ContentAlignment.MiddleCenter;
                    lbl.Margin = new Padding(3);
                    lbl.BorderStyle = BorderStyle.FixedSingle;
                    lbl.BackColor = Color.LightCyan;

                    flpNumeriMancanti.Controls.Add(lbl);
                }

                // Posiziona e mostra il pannello solo se non è già visibile
                if (!isPnlPettoraleVisible)
                {
                    pnlPettorale.Location = new System.Drawing.Point(
                        (this.ClientSize.Width - pnlPettorale.Width) / 2,
                        (this.ClientSize.Height - pnlPettorale.Height) / 2);
                }

                pnlPettorale.Visible = true;
                isPnlPettoraleVisible = true; // Aggiorna la variabile di stato
                                              // Assicura che il pannello sia visualizzato sopra tutti gli altri controlli
                pnlPettorale.BringToFront();
            }
            catch (Exception ex)
            {
                // Any error while counting or building the labels is shown to the user in a
                // message box.
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(ex.Message, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets up the bib info button. Its click runs UpdatePettoralePanel, and its icon color
        /// follows the mouse: orange while pressed, light orange on hover, and WhiteSmoke on
        /// release or when the pointer leaves.
        /// </summary>
        private void InitPettoraleButton()
        {
            // Configurazione bottone info pettorali
            bShowPettoraleInfo.IconChar = FontAwesome.Sharp.IconChar.ListOl;
            bShowPettoraleInfo.TabIndex = 49;
            // Associo il click all'apertura del pannello
            bShowPettoraleInfo.Click += BShowPettoraleInfo_Click;
            toolTip1.SetToolTip(this.bShowPettoraleInfo, Properties.resource.mostra_info_pettorali);
            bShowPettoraleInfo.MouseDown += (sender, e) => {
                bShowPettoraleInfo.IconColor = globals.ralmetec_highlight_orange_color;
            };
            bShowPettoraleInfo.MouseUp += (sender, e) => {
                bShowPettoraleInfo.IconColor = Color.WhiteSmoke;
            };
            bShowPettoraleInfo.MouseHover += (sender, e) => {
                bShowPettoraleInfo.IconColor = globals.ralmetec_orange_light_color;
            };
            bShowPettoraleInfo.MouseLeave += (sender, e) => {
                bShowPettoraleInfo.IconColor = Color.WhiteSmoke;
            };
        }
        private void BShowPettoraleInfo_Click(object sender, EventArgs e)
        {
            UpdatePettoralePanel();
        }

        /// <summary>
        /// The form's Click event only fires for clicks on the bare form surface, not on child
        /// controls. The cursor position is turned into client coordinates and compared with the
        /// panel bounds, and a click outside those bounds hides the panel and clears the flag.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // Chiudi il pannello solo se è visibile e se si clicca fuori
            if (isPnlPettoraleVisible && pnlPettorale != null)
            {
                Point formClickPoint = this.PointToClient(Cursor.Position);
                if (!pnlPettorale.Bounds.Contains(formClickPoint))
                {
                    pnlPettorale.Visible = false;
                    isPnlPettoraleVisible = false;
                }
            }
        }

        /// <summary>
        /// Sets up the info button and the assign button together, so calling this once wires both.
        /// </summary>
        private void InitPettoraleComponents()
        {
            // Inizializza l'icona info pettorali
            InitPettoraleButton();

            // Inizializza l'icona assegna pettorali
            InitAssignPettoraleButton();
        }
    }
}
