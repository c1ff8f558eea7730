/*
 * Shows which competitor set the fastest single lap, for one course or for all of them. The
 * constructor keeps the three lists it is given and fills the course picker with them. It then
 * refreshes the labels once and only after that subscribes to selection changes. Each refresh runs
 * a LINQ query that computes every competitor's lap times from their sorted detections. It keeps
 * each competitor's best lap and then the overall fastest, which the three labels show.
 */
namespace CyleRel.forms
{
    using FontAwesome.Sharp;
    using static CyleRel.classes.db_ralmetec;
    using Syncfusion.WinForms.ListView;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public partial class race_best_lap : Form
    {
        private BindingList<iscrizioni> Iscrizioni;
        private BindingList<rilevazioni> Rilevazioni;
        private BindingList<percorsi> Percorsi;

        private void Traduci()
        {
            Text = Properties.resource.miglior_tempo;
        }

        /// <summary>
        /// The lists are kept as references and are only read here, so each refresh sees whatever
        /// the caller's lists hold at that moment.
        /// </summary>
        public race_best_lap(BindingList<iscrizioni> bIscrizioni, BindingList<rilevazioni> bRilevazioni, BindingList<percorsi> bPercorsi)
        {
            InitializeComponent();
            Traduci();

            Iscrizioni = bIscrizioni;
            Rilevazioni = bRilevazioni;
            Percorsi = bPercorsi;

            // Copying into a new list lets the "all courses" entry be inserted without adding it
            // to the caller's course list.
            var percorsiDisp = new BindingList<percorsi>(Percorsi.ToList());
            // Id 0 is the value the query treats as "no course filter".
            percorsiDisp.Insert(0, new percorsi { id = 0, nome = Properties.resource.race_percorsi_new_tutti });

            cmbSelezionaPercorso.DataSource = percorsiDisp;
            cmbSelezionaPercorso.DisplayMember = "nome";
            cmbSelezionaPercorso.ValueMember = "id";

            // This is always true because of the insert above, so the first refresh always runs.
            if (percorsiDisp.Count > 0)
            {
                cmbSelezionaPercorso.SelectedIndex = 0;
                AggiornaTempoMigliore();
            }

            // The handler is attached after the initial selection, so setting SelectedIndex above
            // cannot trigger it. That makes the explicit call the one initial refresh.
            cmbSelezionaPercorso.SelectedIndexChanged += CmbSelezionaPercorso_SelectedIndexChanged;
        }

        private void AggiornaTempoMigliore()
        {
            try
            {
                // SelectedValue is the course id through ValueMember. A missing selection makes
                // this cast throw, and the catch below reports it.
                int selectedPercorsoId = (int)cmbSelezionaPercorso.SelectedValue;

                var risultato = CalcolaMigliorTempoPercorso(Iscrizioni, Rilevazioni, Percorsi, selectedPercorsoId);

                // A null result means no competitor had any detection that matched the filter. The
                // labels then show placeholders.
                if (risultato != null && !string.IsNullOrEmpty(risultato.TempoMigliore))
                {
                    lblAtleta.Text = $"{risultato.Pettorale} - {risultato.Nome} {risultato.Cognome}";
                    lblLap.Text = risultato.NumeroGiro.ToString();
                    lblTempo.Text = risultato.TempoMigliore;
                }
                else
                {
                    lblAtleta.Text = "Nessun risultato";
                    lblLap.Text = "-";
                    lblTempo.Text = "-";
                }
            }
            catch (Exception ex)
            {
                // Mostra un messaggio in caso di errore
                MessageBox.Show("Si è verificato un errore: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Holds the fields of one competitor's best lap as read by the labels.
        /// </summary>
        class RisultatoMigliorTempo
        {
            public string NomePercorso { get; set; }
            public string Nome { get; set; }
            public string Cognome { get; set; }
            public string Pettorale { get; set; }
            public string TempoMigliore { get; set; }
            public int NumeroGiro { get; set; }
        }

        private void CmbSelezionaPercorso_SelectedIndexChanged(object sender, EventArgs e)
        {
            AggiornaTempoMigliore();
        }

        /// <summary>
        /// The inner joins keep only competitors that have at least one detection and a matching
        /// course. Every group is therefore non-empty, and migliorGiro is never null for a produced
        /// row.
        /// </summary>
        private RisultatoMigliorTempo CalcolaMigliorTempoPercorso(
            BindingList<iscrizioni> concorrenti,
            BindingList<rilevazioni> rilevazioni,
            BindingList<percorsi> percorsi,
            int idPercorso)
        {
            var risultato = (from result in
                                 (from combinateData in
                                      (from c in concorrenti
                                       join r in rilevazioni on c.id equals r.id_atleta
                                       join p in percorsi on c.id_percorso equals p.id
                                       where idPercorso == 0 || c.id_percorso == idPercorso
                                       select new
                                       {
                                           ConcorrenteID = c.id,
                                           NomeConcorrente = c.nome,
                                           cognome = c.cognome,
                                           pettorale = c.pettorale,
                                           PercorsoID = c.id_percorso,
                                           NomePercorso = p.nome,
                                           tm_start = c.gun_start,
                                           Rilevazione = r
                                       })
                                  group combinateData.Rilevazione
                                  by new { combinateData.ConcorrenteID, combinateData.NomeConcorrente, combinateData.cognome, combinateData.pettorale, combinateData.PercorsoID, combinateData.NomePercorso, combinateData.tm_start } into g
                                  select new
                                  {
                                      // Detections are sorted by time and numbered from 1, so the
                                      // n-th detection closes lap n.
                                      g.Key,
                                      tempiGiri = g.OrderBy(r => r.orario_rilevazione)
                                                     .Select((r, index) => new
                                                     {
                                                         OrarioRilevazione = r.orario_rilevazione,
                                                         NumeroGiro = index + 1
                                                     })
                                                     .ToList()
                                  }).Select(a => new
                                  {
                                      a.Key,
                                      a.tempiGiri,
                                      giriConTempi = a.tempiGiri.Select((r, index) => new
                                      {
                                          Tempo = index == 0
                                              ? r.OrarioRilevazione - a.Key.tm_start
                                              : r.OrarioRilevazione - a.tempiGiri[index - 1].OrarioRilevazione,
                                          NumeroGiro = r.NumeroGiro
                                      })
                                  }).Select(a => new
                                  {
                                      a.Key,
                                      a.tempiGiri,
                                      migliorGiro = a.giriConTempi.OrderBy(t => t.Tempo).FirstOrDefault()
                                  })
                             select new RisultatoMigliorTempo
                             {
                                 NomePercorso = result.Key.NomePercorso,
                                 Nome = result.Key.NomeConcorrente,
                                 Cognome = result.Key.cognome,
                                 Pettorale = result.Key.pettorale,
                                 TempoMigliore = FormatTimeSpan(result.migliorGiro?.Tempo),
                                 NumeroGiro = result.migliorGiro.NumeroGiro
                             })
                            .OrderBy(r => TimeSpan.TryParse(r.TempoMigliore, out var ts) ? ts : TimeSpan.MaxValue)
                            .FirstOrDefault();

            return risultato;
        }

        private string FormatTimeSpan(TimeSpan? time)
        {
            // A null time gives an empty string, which the caller treats as "no result".
            return time?.ToString(@"hh\:mm\:ss\.fff") ?? "";
        }
    }
}
