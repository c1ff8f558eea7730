/*
 * The constructor fixes the mode and hides the race-only fields, and Load then fills the pick
 * lists, fetching the race's routes asynchronously in race mode. The save button requires name and
 * surname, then calls SalvaIscrizione or SalvaAnagrafica. A race save first counts chip or bib
 * clashes within the race, inserts through InsertAsyncReturnId and fills a blank category from
 * globals.CalcolaCategoriaGARA. A registry save is one parameterised INSERT. Exceptions from
 * either path are logged and shown, and the dialog stays open.
 */
using CyleRel.classes;
using Npgsql;
using Syncfusion.Windows.Forms;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.forms
{
    /// <summary>
    /// Add dialog. With is_gara true it adds registrations to GARA (the chip or card read handed in
    /// is proposed as chip code) and collects them in nuovi_iscritti; otherwise it adds an athlete to
    /// the registry (public.tesseramenti). The dialog stays open after each save for the next one.
    /// </summary>
    public partial class user_add : Form
    {
        /// <summary>
        /// True only when race mode was asked for and a race was given (see the constructor), so
        /// every GARA.id use sits behind this flag.
        /// </summary>
        private bool isGara;
        private gare GARA;
        /// <summary>True when at least one registration was saved (race_run reads it on closing).</summary>
        public bool update_on_close = false;
        /// <summary>The registrations saved by this dialog, with their new ids.</summary>
        public List<iscrizioni> nuovi_iscritti = new List<iscrizioni>();

        /// <summary>
        /// Sets every caption from the localised resources; the window title depends on isGara, so
        /// this must run after isGara is set.
        /// </summary>
        private void Traduci()
        {
            Text = isGara ? Properties.resource.user_add_new_user : Properties.resource.user_add_titolo;
            lblNome.Text = Properties.resource.user_add_name;
            lblCognome.Text = Properties.resource.user_add_surname;
            lblSesso.Text = Properties.resource.user_add_sesso;
            lblDataNascita.Text = Properties.resource.user_add_data_nascita;
            lblPettorale.Text = Properties.resource.user_add_pettorale;
            lblChip.Text = Properties.resource.iscrizioni_chip;
            lblPercorso.Text = Properties.resource.percorsi;
            lblCodiceTeam.Text = Properties.resource.user_add_codice_team;
            lblNomeTeam.Text = Properties.resource.anagrafica_nome_team;
            lblEnte.Text = Properties.resource.user_add_ente;
            lblTessera.Text = Properties.resource.user_add_tessera;
            lblCategoria.Text = Properties.resource.user_add_categoria;
            lblNazione.Text = Properties.resource.user_add_nazione;
            bSalva.Text = Properties.resource.salva;
        }

        /// <summary>
        /// Passes a null race, so isGara ends up false even when is_gara is true; this overload
        /// always opens the registry mode.
        /// </summary>
        public user_add(bool is_gara) : this(is_gara, null, "", "") { }

        public user_add(bool is_gara, gare gara, string chip, string card)
        {
            InitializeComponent();
            // Requiring gara != null keeps race mode from ever reaching GARA.id with no race.
            isGara = is_gara && gara != null;
            GARA = gara;
            // Runs after the line above because Traduci reads isGara for the title.
            Traduci();
            // A short code (card) is a chip code too: detections carry it as codice_chip.
            txtChip.Text = !string.IsNullOrEmpty(chip) ? chip : card ?? "";
            // Bib, chip and route are shown only in race mode; SalvaAnagrafica never reads them,
            // even though txtChip may still hold the proposed code.
            lblPettorale.Visible = txtPettorale.Visible = isGara;
            lblChip.Visible = txtChip.Visible = isGara;
            lblPercorso.Visible = cmbPercorso.Visible = isGara;
        }

        private async void user_add_Load(object sender, EventArgs e)
        {
            // Both saves use the SelectedValue of this list ("valore") as the sex code and fall
            // back to "M" when nothing is selected.
            cmbSesso.DataSource = elenco_sesso;
            cmbSesso.DisplayMember = "traduzione";
            cmbSesso.ValueMember = "valore";
            // The nation list holds plain items with no value member, so both saves store
            // cmbNazione.Text.
            cmbNazione.Items.AddRange(globals.CountryList().ToArray());
            if (isGara)
            {
                // Load is async void, so the route list arrives after Load returns; a save before
                // then finds no selected route and stores id_percorso 0.
                cmbPercorso.DataSource = (await SelectDatasetPercorsi(GARA.id)).ToList();
                cmbPercorso.DisplayMember = "nome";
                cmbPercorso.ValueMember = "id";
            }
        }

        private async void bSalva_Click(object sender, EventArgs e)
        {
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            // Cleared first so an earlier success message does not stay next to a rejected or
            // failed save.
            lblEsito.Text = "";
            // These are the only required fields; text that is only whitespace counts as empty.
            if (txtNome.Text.Trim() == "" || txtCognome.Text.Trim() == "")
            {
                MessageBoxAdv.Show(Properties.resource.race_new_msg_fill_data, Properties.resource.avviso, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                if (isGara)
                {
                    // False means a chip or bib clash; the warning has already been shown and the
                    // fields keep their values for correction.
                    if (!await SalvaIscrizione()) return;
                }
                else
                {
                    await SalvaAnagrafica();
                }
                lblEsito.Text = Properties.resource.msg_salvataggio_dati_ok;
                // Only the per-person fields are emptied; team code, team name, body, sex, birth
                // date, route and nation carry over to the next entry.
                foreach (var t in new Control[] { txtNome, txtCognome, txtPettorale, txtChip, txtTessera, txtCategoria })
                    t.Text = "";
                txtNome.Focus();
            }
            catch (Exception ex)
            {
                // Also catches the exception thrown when the insert returns no id; the fields are
                // left as typed so the user can retry.
                globals.log.Error("user_add: " + ex.Message);
                MessageBoxAdv.Show(ex.Message, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the registration unless its chip or bib is already used in the race.
        /// </summary>
        private async Task<bool> SalvaIscrizione()
        {
            // The trimmed values are both checked and stored, so " 12" and "12" count as the same
            // bib.
            string chip = txtChip.Text.Trim();
            string pettorale = txtPettorale.Text.Trim();
            using (var conn = new NpgsqlConnection(globals.StringaConnessione))
            {
                await conn.OpenAsync();
                // The <> '' guards make an empty value match nothing. With chip "" and bib "12",
                // only rows of this race with bib 12 are counted; with both empty the count is 0,
                // so entries with neither are allowed.
                using (var cmd = new NpgsqlCommand("SELECT COUNT(*) FROM public.iscrizioni WHERE id_gara = @id_gara AND ((@chip <> '' AND codice_chip = @chip) OR (@pettorale <> '' AND pettorale = @pettorale))", conn))
                {
                    cmd.Parameters.AddWithValue("id_gara", GARA.id);
                    cmd.Parameters.AddWithValue("chip", chip);
                    cmd.Parameters.AddWithValue("pettorale", pettorale);
                    if (Convert.ToInt64(await cmd.ExecuteScalarAsync()) > 0)
                    {
                        // Both chip and bib go into the message because the count does not say
                        // which one clashed.
                        MessageBoxAdv.Show(string.Format(Properties.resource.user_add_msg_chip_presente, chip, pettorale), Properties.resource.avviso, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }
            // A route that is missing or not an int is stored as 0, sex defaults to "M", and only
            // the date part of the birth date is kept.
            iscrizioni isc = new iscrizioni
            {
                id_gara = GARA.id,
                id_percorso = cmbPercorso.SelectedValue is int id_percorso ? id_percorso : 0,
                pettorale = pettorale,
                codice_chip = chip,
                nome = txtNome.Text.Trim(),
                cognome = txtCognome.Text.Trim(),
                sesso = cmbSesso.SelectedValue?.ToString() ?? "M",
                data_nascita = dtNascita.Value.Date,
                codice_team = txtCodiceTeam.Text.Trim(),
                nome_team = txtNomeTeam.Text.Trim(),
                ente = txtEnte.Text.Trim(),
                codice_tessera = txtTessera.Text.Trim(),
                categoria = txtCategoria.Text.Trim(),
                nazionalita = cmbNazione.Text,
                is_inserimento_manuale = true
            };
            // A result of 0 or less counts as failure, and the throw carries it to the catch in
            // bSalva_Click.
            isc.id = await InsertAsyncReturnId("public.iscrizioni", isc);
            if (isc.id <= 0) throw new Exception(Properties.resource.errore);
            // A blank category is computed only after the insert, and isc takes the second result
            // only when it is not empty; isc then goes into nuovi_iscritti.
            if (isc.categoria == "")
            {
                (_, string cat) = await globals.CalcolaCategoriaGARA(isc, GARA, 0, true);
                if (!string.IsNullOrEmpty(cat)) isc.categoria = cat;
            }
            nuovi_iscritti.Add(isc);
            // Set only after a successful insert, so a dialog closed after rejected saves reports
            // nothing to update.
            update_on_close = true;
            return true;
        }

        /// <summary>
        /// Unlike the race path, there is no duplicate check here, and chip, bib and route are not
        /// written; the trimming and the "M" default match SalvaIscrizione.
        /// </summary>
        private async Task SalvaAnagrafica()
        {
            using (var conn = new NpgsqlConnection(globals.StringaConnessione))
            {
                await conn.OpenAsync();
                using (var cmd = new NpgsqlCommand(@"INSERT INTO public.tesseramenti (ente, n_tessera, cognome, nome, sesso, data_nascita, categoria, codice_team, nome_team, nazionalita)
                    VALUES (@ente, @n_tessera, @cognome, @nome, @sesso, @data_nascita, @categoria, @codice_team, @nome_team, @nazionalita)", conn))
                {
                    cmd.Parameters.AddWithValue("ente", txtEnte.Text.Trim());
                    cmd.Parameters.AddWithValue("n_tessera", txtTessera.Text.Trim());
                    cmd.Parameters.AddWithValue("cognome", txtCognome.Text.Trim());
                    cmd.Parameters.AddWithValue("nome", txtNome.Text.Trim());
                    cmd.Parameters.AddWithValue("sesso", cmbSesso.SelectedValue?.ToString() ?? "M");
                    cmd.Parameters.AddWithValue("data_nascita", dtNascita.Value.Date);
                    cmd.Parameters.AddWithValue("categoria", txtCategoria.Text.Trim());
                    cmd.Parameters.AddWithValue("codice_team", txtCodiceTeam.Text.Trim());
                    cmd.Parameters.AddWithValue("nome_team", txtNomeTeam.Text.Trim());
                    cmd.Parameters.AddWithValue("nazionalita", cmbNazione.Text);
                    await cmd.ExecuteNonQueryAsync();
                }
            }
        }
    }
}
