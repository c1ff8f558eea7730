/*
 * Builds team standings for a championship and writes them out as CSV, JSON or HTML, and also
 * makes a position-numbered copy of the rows a data grid shows. GenerateTeamChampionshipReport
 * sums each team's points from the championship entries. It also sums per-race points from the
 * per-athlete entries in bGroupedIscrizioni, matched through id_atleti, and then writes one CSV
 * row per team ordered by total. The two menu handlers group bIscrizioniCampionato by team name,
 * rank the teams by summed points and write JSON or an HTML table to a path picked in a save
 * dialog, reporting success or error in a message box. ExportFilteredData drops rows with no
 * recorded time and assigns overall, category, sex and team positions in the grid's record order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Extensions.Configuration;
using static CyleRel.classes.db_ralmetec;
using CyleRel.classes;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.Data;
using Microsoft.EntityFrameworkCore;
using CyleRel.Properties;
using System.IO;

namespace CyleRel.forms
{
    public partial class race_campionati_dettagli : Form
    {
        /// <summary>
        /// The Total column and the per-race columns come from different sources. The total is the
        /// sum of punti on the championship entries, while each race column sums punti on the
        /// matching individual entries, so the two are computed independently.
        /// </summary>
        public void GenerateTeamChampionshipReport(SortableBindingList<iscrizioni_campionato> classificaCampionato, List<gare> gareDelCampionato, string outputPath)
        {
            // Dizionario per memorizzare i punti per team e per gara
            var teamPerGara = new Dictionary<string, Dictionary<int, int>>();

            // Dizionario per il totale dei punti per team
            var teamTotali = new Dictionary<string, int>();

            // Raccogliamo i dati dalla classifica
            foreach (var iscrizione in classificaCampionato)
            {
                // Entries sharing the same team name are merged into one team row. The name is
                // used as a dictionary key, so a null nome_team makes the indexer or ContainsKey
                // throw ArgumentNullException.
                string teamName = iscrizione.nome_team;

                // Inizializza il team se non esiste
                if (!teamPerGara.ContainsKey(teamName))
                {
                    teamPerGara[teamName] = new Dictionary<int, int>();
                    // The first entry seen for a team seeds its total, and each later one adds to
                    // it. For example, entries of 30 and 20 points for the same team give a total
                    // of 50.
                    teamTotali[teamName] = iscrizione.punti;
                }
                else
                {
                    teamTotali[teamName] += iscrizione.punti;
                }

                // Cerca le iscrizioni individuali degli atleti collegati
                var iscrizioniIndividuali = bGroupedIscrizioni.Where(item =>
                    iscrizione.id_atleti.Contains(item.id)).ToList();

                // Se ci sono iscrizioni individuali, registrale
                foreach (var indivIscrizione in iscrizioniIndividuali)
                {
                    // Per-race points are keyed by id_gara and accumulate across every athlete of
                    // the team. For example, two athletes scoring 10 and 8 in race 3 leave
                    // teamPerGara[team][3] at 18.
                    if (!teamPerGara[teamName].ContainsKey(indivIscrizione.id_gara))
                    {
                        teamPerGara[teamName][indivIscrizione.id_gara] = 0;
                    }

                    teamPerGara[teamName][indivIscrizione.id_gara] += indivIscrizione.punti;
                }
            }

            // Ordiniamo i team per punteggio totale
            var teamOrdinati = teamTotali.OrderByDescending(kvp => kvp.Value).ToList();

            // Costruiamo l'intestazione in base alle gare
            var intestazioni = new List<string> { "#", "Team", CyleRel.Properties.resource.totale };

            // Ordiniamo le gare per data
            var gareOrdinate = gareDelCampionato.OrderBy(g => g.data_gara)
                                              .ToList();

            // The header is "#", "Team", the total label, then one column per race in date order.
            // The row loop below walks gareOrdinate in the same order, so each cell lines up with
            // its race header.
            foreach (var gara in gareOrdinate)
            {
                intestazioni.Add(gara.nome_gara);
            }

            // Costruiamo le righe del CSV
            var csvRighe = new List<string>
            {
                string.Join(CyleRel.Properties.Settings.Default.csv_separator, intestazioni)
            };

            // Posizione
            int pos = 1;

            // The position is the team's index in the descending total order plus one. Teams with
            // equal totals still get distinct, consecutive positions.
            foreach (var team in teamOrdinati)
            {
                string teamName = team.Key;
                var righeTeam = new List<string>
                {
                    pos.ToString(),
                    teamName,
                    team.Value.ToString()
                };

                // Aggiungiamo i punti per ogni gara
                foreach (var gara in gareOrdinate)
                {
                    // A race in which none of the team's athletes scored is written as 0. The
                    // lookup uses gara.id, which must match the id_gara values collected from the
                    // individual entries.
                    string puntiGara = "0";

                    if (teamPerGara[teamName].ContainsKey(gara.id))
                    {
                        puntiGara = teamPerGara[teamName][gara.id].ToString();
                    }

                    righeTeam.Add(puntiGara);
                }

                // Fields are joined with the configured separator exactly as they are, without
                // quoting or escaping.
                csvRighe.Add(string.Join(CyleRel.Properties.Settings.Default.csv_separator, righeTeam));
                pos++;
            }

            // Scriviamo il file CSV
            File.WriteAllLines(outputPath, csvRighe, Encoding.UTF8);
        }

        /// <summary>
        /// Exports the team ranking as an indented JSON array to a file the user chooses. Nothing
        /// is written if the dialog is cancelled.
        /// </summary>
        private void jsonTeamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.FilterIndex = 2;
                // The suggested file name is the championship name, today's date as yyyyMMdd and
                // the localized results word, joined by underscores.
                saveFileDialog.FileName = CAMPIONATO.nome + "_" + DateTime.Now.ToString("yyyyMMdd") + "_" + resource.risultati;
                saveFileDialog.Filter = "Json files(*.json) | *.json";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Grouping by nome_team sums punti over all entries of each team and sorts by
                    // that sum, highest first. LINQ GroupBy accepts a null key, so entries without
                    // a team form a single group.
                    var classifica = bIscrizioniCampionato
                    .GroupBy(i => i.nome_team)
                    .Select(g => new TeamClassificaJson
                    {
                        Team = g.Key,
                        Points = g.Sum(i => i.punti)
                    })
                    .OrderByDescending(x => x.Points)
                    .ToList();

                    // Assegna le posizioni
                    for (int i = 0; i < classifica.Count; i++)
                    {
                        // Positions are assigned by index after sorting, so tied teams get
                        // consecutive positions rather than a shared one.
                        classifica[i].Pos = i + 1; // Pos inizia da 1
                    }

                    var json = System.Text.Json.JsonSerializer.Serialize(classifica, new System.Text.Json.JsonSerializerOptions
                    {
                        WriteIndented = true
                    });

                    // File.WriteAllText replaces any existing file at the chosen path.
                    System.IO.File.WriteAllText(saveFileDialog.FileName, json);


                    MessageBox.Show(CyleRel.Properties.resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any exception raised in the try block is shown with its message appended to the
                // localized error text and is not rethrown. This covers the dialog, serialization
                // or the write.
                MessageBox.Show(CyleRel.Properties.resource.msg_errore_file + ex.Message, CyleRel.Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exports the same team ranking as the JSON handler, rendered as a styled HTML page with
        /// one table row per team.
        /// </summary>
        private void hTMLTeamToolStripMenuItem_Click(object sender, EventArgs e)
        {
		    try
			{
				var saveFileDialog = new SaveFileDialog();

				saveFileDialog.FilterIndex = 2;
				saveFileDialog.FileName = CAMPIONATO.nome+"_" + DateTime.Now.ToString("yyyyMMdd") + "_"+ resource.risultati;
				saveFileDialog.Filter = "html files(*.html) | *.html";

				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					// This grouping, sorting and position assignment repeats the JSON handler's
					// logic, so a change to how teams are ranked has to be made in both handlers.
					var classifica = bIscrizioniCampionato
				.GroupBy(i => i.nome_team)
				.Select(g => new TeamClassificaJson
				{
					Team = g.Key,
					Points = g.Sum(i => i.punti)
				})
				.OrderByDescending(x => x.Points)
				.ToList();

					// Assegna le posizioni
					for (int i = 0; i < classifica.Count; i++)
					{
						// As in the JSON export, positions follow list order after sorting, and
						// ties get consecutive numbers.
						classifica[i].Pos = i + 1; // Pos inizia da 1
					}

					// In this interpolated verbatim string, CSS braces are doubled so they are not
					// read as interpolation holes. The championship name is HTML-encoded in both
					// title and heading, while the localized points header is inserted as it is.
					var html = $@"
                        <!DOCTYPE html>
                        <html lang='it'>
                        <head>
                            <meta charset='UTF-8'>
                            <meta name='viewport' content='width=device-width, initial-scale=1.0'>
                            <title>Classifica {System.Net.WebUtility.HtmlEncode(CAMPIONATO.nome)}</title>
                            <style>
                                body {{
                                    font-family: 'Segoe UI', Tahoma, Geneva, Verdana, sans-serif;
                                    margin: 0;
                                    padding: 20px;
                                    background-color: #f5f5f5;
                                }}
                                .container {{
                                    max-width: 1200px;
                                    margin: 0 auto;
                                    background-color: white;
                                    padding: 20px;
                                    border-radius: 8px;
                                    box-shadow: 0 2px 4px rgba(0,0,0,0.1);
                                }}
                                h1 {{
                                    color: #333;
                                    text-align: center;
                                    margin-bottom: 30px;
                                }}
                                .info {{
                                    text-align: center;
                                    color: #666;
                                    margin-bottom: 20px;
                                }}
                                table {{
                                    width: 100%;
                                    border-collapse: collapse;
                                    margin-top: 20px;
                                }}
                                th, td {{
                                    padding: 12px;
                                    text-align: left;
                                    border-bottom: 1px solid #ddd;
                                }}
                                th {{
                                    background-color: #f8f9fa;
                                    color: #333;
                                }}
                                tr:nth-child(even) {{
                                    background-color: #f8f9fa;
                                }}
                                tr:hover {{
                                    background-color: #f2f2f2;
                                }}
                                .position {{
                                    font-weight: bold;
                                    color: #1a73e8;
                                }}
                                .team {{
                                    font-weight: 500;
                                }}
                                .points {{
                                    font-weight: bold;
                                    color: #333;
                                }}
                                @media print {{
                                    body {{
                                        background-color: white;
                                    }}
                                    .container {{
                                        box-shadow: none;
                                    }}
                                }}
                            </style>
                        </head>
                        <body>
                            <div class='container'>
                                <h1>{System.Net.WebUtility.HtmlEncode(CAMPIONATO.nome)}</h1>
                                <div class='info'>
                                    
                                </div>
                                <table>
                                    <thead>
                                        <tr>
                                            <th>#</th>
                                            <th>Team</th>
                                            <th>{CyleRel.Properties.resource.punti}</th>
                                        </tr>
                                    </thead>
                                    <tbody>
                        ";

					// Aggiungiamo i risultati
					foreach (var team in classifica)
					{
						// Team names and the championship name are HTML encoded before they go
						// into the markup.
						html += $@"
                        <tr>
                            <td class='position'>{team.Pos}</td>
                            <td class='team'>{System.Net.WebUtility.HtmlEncode(team.Team)}</td>
                            <td class='points'>{team.Points}</td>
                        </tr>";
					}

					// The closing tags are appended only after every team row, so the table and
					// page stay well formed even when classifica is empty.
					html += @"
                                </tbody>
                            </table>
                        </div>
                    </body>
                    </html>";

					// Salviamo il file
					System.IO.File.WriteAllText(saveFileDialog.FileName, html, System.Text.Encoding.UTF8);

					// The same localized success message is shown as for the JSON export.
					MessageBox.Show(CyleRel.Properties.resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(CyleRel.Properties.resource.msg_errore_file + ex.Message, CyleRel.Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

        /// <summary>
        /// Returns copies of the grid's view records that have a recorded time, numbered in the
        /// order the view presents them. The grid's current sort and filter therefore decide every
        /// position.
        /// </summary>
        public List<iscrizioni_campionato> ExportFilteredData(SfDataGrid dataGrid)
        {
            #region Filter records and remove abandon
            // Rows whose data is not an iscrizioni_campionato, or whose tempo_totale is empty or
            // exactly "00:00:00.000", are left out. They get no position and do not consume one.
            List<iscrizioni_campionato> sortedIscrizioni = dataGrid.View.Records
                .Select(record => record.Data as iscrizioni_campionato)
                .Where(item => 
                    item != null && 
                    !string.IsNullOrEmpty(item.tempo_totale) && 
                    item.tempo_totale != "00:00:00.000")
                .ToList();
            #endregion

            #region Calculate positions
            // Each dictionary maps a category, sex or team name to the next position to hand out
            // in that group.
            var positionCounters = new Dictionary<string, int>();
            var sexPositionCounters = new Dictionary<string, int>();
            var teamPositionCounters = new Dictionary<string, int>();
            var result = new List<iscrizioni_campionato>();
            int position = 1;

            // Position fields are set only on the fresh copy, so the objects bound to the grid are
            // not changed. Any property not listed in the initializer keeps its default value on
            // the copy.
            foreach (var row in sortedIscrizioni)
            {
                // Create a new instance of iscrizioni_campionato to avoid modifying the original
                var newRow = new iscrizioni_campionato
                {
                    // Copy all properties from the original row
                    id = row.id,
                    id_gara = row.id_gara,
                    id_percorso = row.id_percorso,
                    id_iscrizione_live = row.id_iscrizione_live,
                    id_user_live = row.id_user_live,
                    pettorale = row.pettorale,
                    codice_chip = row.codice_chip,
                    nome = row.nome,
                    cognome = row.cognome,
                    data_nascita = row.data_nascita,
                    codice_team = row.codice_team,
                    nome_team = row.nome_team,
                    categoria = row.categoria,
                    sesso = row.sesso,
                    codice_tessera = row.codice_tessera,
                    codice_fiscale = row.codice_fiscale,
                    tipo_pagamento = row.tipo_pagamento,
                    pagato = row.pagato,
                    stato_certificato = row.stato_certificato,
                    stato_tessera = row.stato_tessera,
                    real_time_start = row.real_time_start,
                    stato_gara = row.stato_gara,
                    ente = row.ente,
                    nazionalita = row.nazionalita,
                    spunta = row.spunta,
                    ora_spunta = row.ora_spunta,
                    tempo_totale = row.tempo_totale,
                    media = row.media,
                    n_giri = row.n_giri,
                    distacco = row.distacco,
                    tempo_real_time = row.tempo_real_time,
                    email = row.email,
                    numero_ordine = row.numero_ordine,
                    is_inserimento_manuale = row.is_inserimento_manuale,
                    quota_iscrizione = row.quota_iscrizione,
                    punti = row.punti,
                    categoria_override = row.categoria_override,
                    penalita = row.penalita,
                    n_gare = row.n_gare,
                    id_atleti = row.id_atleti
                };

                // Calculate positions
                newRow.posizione = position;

                // Calculate category position
                var category = row.categoria_override ?? row.categoria;
                // The override category takes precedence whenever it is not null, even if it is an
                // empty string. If both values are null, the dictionary throws
                // ArgumentNullException.
                if (!positionCounters.ContainsKey(category))
                {
                    positionCounters[category] = 1;
                }
                // Post-increment returns the current value and then advances the counter. For
                // example, the first two rows in the same category get positions 1 and 2, and the
                // next one in that category would get 3.
                newRow.posizione_categoria = positionCounters[category]++;

                // Calculate sex position
                if (!sexPositionCounters.ContainsKey(row.sesso))
                {
                    // Sex positions work like category positions; a null sesso makes the
                    // dictionary throw ArgumentNullException.
                    sexPositionCounters[row.sesso] = 1;
                }
                // The row receives the current counter for its sex, and the counter then moves up
                // by one for the next row of that sex.
                newRow.posizione_sesso = sexPositionCounters[row.sesso]++;

                // Calculate team position
                if (!string.IsNullOrEmpty(row.nome_team))
                {
                    // Rows with an empty or null team name are skipped here, so their
                    // posizione_team keeps the default value.
                    if (!teamPositionCounters.ContainsKey(row.nome_team))
                    {
                        teamPositionCounters[row.nome_team] = 1;
                    }
                    // Within each team, members are numbered 1, 2, 3 in grid order, independently
                    // of their overall position.
                    newRow.posizione_team = teamPositionCounters[row.nome_team]++;
                }

                result.Add(newRow);
                // The overall position advances only for rows kept by the filter, so the first
                // finisher shown is always 1.
                position++;
            }

            return result;
            #endregion
        }

        /// <summary>
        /// Releases the designer's component container when disposing explicitly, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
