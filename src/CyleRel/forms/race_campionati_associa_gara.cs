/*
 * Lets the user link race/route pairs to one championship. The constructor sets the texts, then
 * CreateDatagrid loads every race and every route, builds one row per route of each race, and
 * binds those rows to a grid with a checkbox selector column, newest race first. On the button
 * click, each selected row becomes one record inserted into public.gare_campionati with the
 * championship id; the form then reports how many were added and closes. CreateDatagrid is async
 * void and is started from the constructor, so the grid fills after the form is already built.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyleRel.classes;
using Npgsql;
using Syncfusion.Windows.Forms;
using System.ComponentModel;
using CyleRel.Properties;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;
using System.Reflection.Emit;
using System.Drawing;

namespace CyleRel.forms
{
    public partial class race_campionati_associa_gara : Form
    {
        /// <summary>
        /// Set once in the constructor; it supplies the window title and the id_campionato of every
        /// inserted association.
        /// </summary>
        private classes.db_ralmetec.campionati CAMPIONATO;

        private void Traduci()
        {
            // The window title shows the championship name, while the label and button use
            // localized resource strings.
            this.Text = CAMPIONATO.nome;

            lblTitolo.Text = CyleRel.Properties.resource.associa + " " + CyleRel.Properties.resource.b_race;
            bApplica.Text = CyleRel.Properties.resource.associa;
        }

        BindingList<classes.db_ralmetec.gare> bGare = new BindingList<classes.db_ralmetec.gare>();
        BindingList<classes.db_ralmetec.percorsi> bPercorsi = new BindingList<classes.db_ralmetec.percorsi>();
        BindingList<GaraPercorso> bGarePercorsi = new BindingList<GaraPercorso>();

        public race_campionati_associa_gara(classes.db_ralmetec.campionati campionato)
        {
            InitializeComponent();

            CAMPIONATO = campionato;
            this.Traduci();
            CreateDatagrid();
        }
            


        private async void CreateDatagrid()
        {
            BindingList<classes.db_ralmetec.gare> gare = await classes.db_ralmetec.SelectAllRecordsAsync<classes.db_ralmetec.gare>("public.gare");
            BindingList<classes.db_ralmetec.percorsi> percorsi = await classes.db_ralmetec.SelectAllRecordsAsync<classes.db_ralmetec.percorsi>("public.percorsi");

            foreach (var gara in gare)
            {
                // Matches routes to the race by id_gara, so a race with no routes adds no row at
                // all.
                var percorsiGara = percorsi.Where(p => p.id_gara == gara.id);

                foreach (var percorso in percorsiGara)
                {
                    // For example, a race with two routes yields two rows that share IdGara,
                    // NomeGara and DataGara but differ in IdPercorso and NomePercorso.
                    bGarePercorsi.Add(new GaraPercorso
                    {
                        IdGara = gara.id,
                        NomeGara = gara.nome_gara,
                        DataGara = gara.data_gara,
                        IdPercorso = percorso.id,
                        NomePercorso = percorso.nome
                    });
                }
            }

            // Imposta la sorgente dati sulla BindingList
            dgGare.DataSource = bGarePercorsi;

            // Configura le colonne
            dgGare.Columns.Clear();

            // Columns.Clear above removes any columns generated when DataSource was assigned; with
            // AutoGenerateColumns off, only the four columns added below are shown.
            dgGare.AllowEditing = false;
            dgGare.AllowFiltering = true;
            dgGare.AutoGenerateColumns = false;
            dgGare.AllowResizingColumns = true;
            dgGare.ShowRowHeader = true;

            // Extended mode allows several rows to be selected at once, so one click can create
            // many associations.
            dgGare.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Extended;
            dgGare.Style.SelectionStyle.BackColor = globals.ralmetec_blue_selection_row;

            // Checking a box selects its row, so the checked rows are what bApplica_Click reads
            // from SelectedItems.
            dgGare.Columns.Add(new GridCheckBoxSelectorColumn()
            {
                MappingName = "SelectorColumn",
                HeaderText = string.Empty,
                Width = 34,
                CheckBoxSize = new System.Drawing.Size(14, 14),
            });

            dgGare.Columns.Add(new GridTextColumn() { MappingName = "NomeGara", HeaderText = resource.race_list_dg_nome, Width = 180 });
            dgGare.Columns.Add(new GridTextColumn() { MappingName = "NomePercorso", HeaderText = resource.iscrizioni_id_percorso, Width = 180 });
            dgGare.Columns.Add(new GridDateTimeColumn()
            {
                MappingName = "DataGara",
                Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.Custom,
                Format = "dd/MM/yyyy",
                HeaderText = resource.race_list_dg_data_gara,
                Width = 100,
            });

            // Sorts by DataGara descending, so the most recent races appear at the top.
            dgGare.SortColumnDescriptions.Add(new SortColumnDescription
            {
                SortDirection = ListSortDirection.Descending,
                ColumnName = "DataGara",
            });

        }


        private async void bApplica_Click(object sender, EventArgs e)
        {
            int numeroAggiunte = 0;

            try
            {
                // With nothing selected the loop does not run: the message reports 0 and the form
                // still closes.
                foreach (GaraPercorso gara in dgGare.SelectedItems)
                {                    
                    var associazione = new gare_campionato_insert
                    {
                        id_gara = gara.IdGara,
                        id_percorso_gara = gara.IdPercorso,
                        id_campionato = this.CAMPIONATO.id,
                    };
                    
                   // Inserts are awaited one at a time; if one throws, the loop stops there, the
                   // catch shows the error, and the form stays open without the count message.
                   await classes.db_ralmetec.InsertAsync("public.gare_campionati", associazione);
                    numeroAggiunte++;
                }

                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(
                    string.Format(resource.msg_associa_gare, numeroAggiunte.ToString()), 
                    resource.int_associa_gare, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);

                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore durante il salvataggio: " + ex.Message);
            }
        }

        /// <summary>
        /// Holds the three ids of one association; id is never set here and stays at its default 0.
        /// </summary>
        private class gare_campionato_insert
        {
            public int id { get; set; }
            public int id_campionato { get; set; }
            public int id_gara { get; set; }
            public int id_percorso_gara { get; set; }
        }
    }

    // Definizione della classe per rappresentare una riga combinata
    public class GaraPercorso
    {
        /// <summary>
        /// One grid row, a race paired with one of its routes; the property names are the
        /// MappingName values used by the grid columns.
        /// </summary>
        public int IdGara { get; set; }
        public string NomeGara { get; set; }
        public DateTime DataGara { get; set; }
        public int IdPercorso { get; set; }
        public string NomePercorso { get; set; }
    }
}
