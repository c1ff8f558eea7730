using static CyleRel.classes.db_ralmetec;
using static CyleRel.classes.globals;
using System.Collections;
using System.Data;
using Newtonsoft.Json;
using Syncfusion.Windows.Forms;
using CyleRel.classes;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.Controls;
using System.Text.Json;
using System.ComponentModel;

namespace CyleRel.forms
{
    public partial class form_iscrizioni : Form
    {
        /// <summary>
        /// Supplies each registration row's wave list for its course; called per record by the
        /// grid, so each call queries the database.
        /// </summary>
        public class DataSourceSelector : IDataSourceSelector
        {
            IEnumerable IDataSourceSelector.GetDataSource(object record, object dataSource)
            {
                // A null record yields no list rather than an empty one.
                if (record == null)
                    return null;

                var parentRecord = record as iscrizioni;
                int id_perc = parentRecord.id_percorso;
                Console.WriteLine(dataSource);
                var filterdev = new List<FilterCondition>
                {
                                                new FilterCondition("id_gara", "=", parentRecord.id_gara),                                
                                                new FilterCondition("id_percorso", "=", parentRecord.id_percorso)                                
                };
                // Blocks on the async query with .Result so the synchronous selector interface can
                // return a list; a failing query surfaces here as an AggregateException.
                var cic = Task.Run(async () => await SelectRecordsAsyncMultiWhere<ondate>("public.ondate", filterdev)).Result;
                // Waves are shown sorted by num_ondata regardless of database order.
                BindingList<ondate> ondate = new BindingList<ondate>(cic.OrderBy(o => o.num_ondata).ToList());
                return ondate;
            }
        }

#if FIDA_SCRAPER // leftover of another program: its members (progressPanel1, rbfidaadmin, ListaParametri, UtenteCorrente...) exist nowhere and nothing calls it
        private async Task scrapFIDA()
        {
            try
            {
                List<iscrizioni> selectedItems = new List<iscrizioni>();

                progressPanel1.BringToFront();
                progressPanel1.Start("Avvio controllo iscrizioni Gara alla Fida...");

                selectedItems= sfDataGrid1.SelectedItems.Cast<iscrizioni>().ToList();

                // selected_index is always 0 here, so only the first branch below runs.
                int selected_index = 0;
                string fidaUsername = "";
                string fidaPassword = "";

                if (selected_index == 0)
                {
                    // The admin option takes the credentials from the FIDA_LOGIN and FIDA_PASSWORD
                    // parameters; if a parameter is absent, Find returns null and the credential
                    // becomes null.
                    if (rbfidaadmin.Checked)
                    {
                        fidaUsername = ListaParametri.Find(p => p.codice_parametro == "FIDA_LOGIN")?.valore;
                        fidaPassword = ListaParametri.Find(p => p.codice_parametro == "FIDA_PASSWORD")?.valore;
                    }
                    else
                    {
                        // An empty federation code on the current user falls back to the parameter
                        // credentials.
                        if (UtenteCorrente.codice_fida.Length != 0)
                        {
                            fidaUsername = UtenteCorrente.codice_fida;
                            fidaPassword = UtenteCorrente.password;
                        }
                        else
                        {
                            fidaUsername = ListaParametri.Find(p => p.codice_parametro == "FIDA_LOGIN")?.valore;
                            fidaPassword = ListaParametri.Find(p => p.codice_parametro == "FIDA_PASSWORD")?.valore;
                        }
                    }
                }
                else
                {
                    fidaUsername = tessera;
                    fidaPassword = encoder.DecodeFrom64(password);
                }

                progressBar1.Minimum = 0;
                // The bar's range equals the selection count, so with no selection the loop never
                // runs.
                progressBar1.Maximum = selectedItems.Count;
                progressBar1.Value = 0;
                progressBar1.Step = 1;


                for (int i = 0; i < selectedItems.Count; i++)
                {
                    var rigaiscriz = selectedItems[i];

                    await Task.Run(() =>
                    {
                        Invoke(() =>
                        {
                            // i + 1 makes the bar reach Maximum on the last entry.
                            progressBar1.Value = i + 1;
                            Application.DoEvents();
                        });
                    });

                    // Rows lacking a first or last name are skipped but still count toward
                    // progress and the delay.
                    if (!string.IsNullOrEmpty(rigaiscriz.nome) && !string.IsNullOrEmpty(rigaiscriz.cognome))
                    {
                        try
                        {
                            bool verifica_fida = await VerificaTesseraFIDALSynced(globals.cloud_token, fidaUsername, fidaPassword, rigaiscriz, GARA.data_gara);

                            // The card check runs only when the federation check returns false,
                            // after a 400 ms pause.
                            if (!verifica_fida)
                            {
                                await Task.Delay(400);
                                bool verifica_runcard = await VerificaTesseraRUNCARDSynced(globals.cloud_token, fidaUsername, fidaPassword, rigaiscriz, GARA.data_gara);
                            }
                        }
                        catch (Exception ex)
                        {
                            globals.log.Error("Errore verifica tessera: " + ex.Message);
                        }
                    }
                    // Spaces consecutive entries 400 ms apart.
                    await Task.Delay(400);
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-entry checks end the whole run and are shown on the UI
                // thread.
                globals.log.Error("Errore generale: " + ex.Message);
                Invoke(() =>
                {
                    Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Win8;
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(ex.Message, "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                });
            }
        }
#endif
    }
}
