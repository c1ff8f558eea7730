using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FontAwesome.Sharp;
using Syncfusion.Windows.Forms;
using CyleRel.classes;
using CyleRel.Properties;

namespace CyleRel.forms
{
    public partial class form_iscrizioni : Form
    {  
        #region Metodi per gestione pannello pettorali

        // Inizializza il pannello di assegnazione pettorali
        private void InitAssignPettoralePanel()
        {
            // Pannello principale
            pnlAssignPettorale = new System.Windows.Forms.Panel();
            pnlAssignPettorale.Size = new System.Drawing.Size(350, 310);
            pnlAssignPettorale.BackColor = System.Drawing.Color.White;
            pnlAssignPettorale.BorderStyle = BorderStyle.FixedSingle;
            pnlAssignPettorale.Visible = false;
            pnlAssignPettorale.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlAssignPettorale_MouseDown);
            pnlAssignPettorale.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PnlAssignPettorale_MouseMove);
            pnlAssignPettorale.Paint += (sender, e) => 
            {
                ControlPaint.DrawBorder(e.Graphics, pnlAssignPettorale.ClientRectangle, 
                    Color.LightGray, 1, ButtonBorderStyle.Solid, 
                    Color.LightGray, 1, ButtonBorderStyle.Solid, 
                    Color.LightGray, 1, ButtonBorderStyle.Solid, 
                    Color.LightGray, 1, ButtonBorderStyle.Solid);
            };

            // Bottone X per chiudere
            btnCloseAssignPanel = new System.Windows.Forms.Button();
            btnCloseAssignPanel.Text = "X";
            btnCloseAssignPanel.Font = new Font("Arial", 9, FontStyle.Bold);
            btnCloseAssignPanel.ForeColor = System.Drawing.Color.DarkGray;
            btnCloseAssignPanel.BackColor = System.Drawing.Color.White;
            btnCloseAssignPanel.Size = new System.Drawing.Size(24, 24);
            btnCloseAssignPanel.Location = new System.Drawing.Point(pnlAssignPettorale.Width - 30, 6);
            btnCloseAssignPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCloseAssignPanel.FlatStyle = FlatStyle.Flat;
            btnCloseAssignPanel.FlatAppearance.BorderSize = 0;
            btnCloseAssignPanel.Click += (sender, e) => 
            {
                pnlAssignPettorale.Visible = false;
                isPnlAssignVisible = false;
            };
            
            // Effetti hover per il bottone X
            btnCloseAssignPanel.MouseEnter += (sender, e) => 
            {
                btnCloseAssignPanel.ForeColor = System.Drawing.Color.Red;
            };
            btnCloseAssignPanel.MouseLeave += (sender, e) => 
            {
                btnCloseAssignPanel.ForeColor = System.Drawing.Color.DarkGray;
            };
            
            pnlAssignPettorale.Controls.Add(btnCloseAssignPanel);

            // Titolo
            lblTitoloAssign = new System.Windows.Forms.Label();
            lblTitoloAssign.Text = resource.assegnazione_automatica;
            lblTitoloAssign.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            lblTitoloAssign.ForeColor = globals.ralmetec_blue;
            lblTitoloAssign.Location = new System.Drawing.Point(10, 10);
            lblTitoloAssign.Size = new System.Drawing.Size(330, 25);
            lblTitoloAssign.TextAlign = ContentAlignment.MiddleCenter;
            pnlAssignPettorale.Controls.Add(lblTitoloAssign);

            // Porta in primo piano il bottone di chiusura
            btnCloseAssignPanel.BringToFront();

            // Range From
            lblRangeFrom = new System.Windows.Forms.Label();
            lblRangeFrom.Text = resource.pettorale_iniziale + ":";
            lblRangeFrom.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            lblRangeFrom.Location = new System.Drawing.Point(15, 50);
            lblRangeFrom.Size = new System.Drawing.Size(150, 20);
            pnlAssignPettorale.Controls.Add(lblRangeFrom);

            numPettoraleFrom = new System.Windows.Forms.NumericUpDown();
            numPettoraleFrom.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            numPettoraleFrom.Location = new System.Drawing.Point(175, 50);
            numPettoraleFrom.Size = new System.Drawing.Size(150, 23);
            numPettoraleFrom.Minimum = 1;
            numPettoraleFrom.Maximum = 9999;
            numPettoraleFrom.Value = 1;
            numPettoraleFrom.ValueChanged += (sender, e) => 
            {
                if (numPettoraleFrom.Value > numPettoraleTo.Value)
                    numPettoraleTo.Value = numPettoraleFrom.Value;
            };
            pnlAssignPettorale.Controls.Add(numPettoraleFrom);

            // Range To
            lblRangeTo = new System.Windows.Forms.Label();
            lblRangeTo.Text = resource.pettorale_finale + ":";
            lblRangeTo.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            lblRangeTo.Location = new System.Drawing.Point(15, 85);
            lblRangeTo.Size = new System.Drawing.Size(150, 20);
            pnlAssignPettorale.Controls.Add(lblRangeTo);

            numPettoraleTo = new System.Windows.Forms.NumericUpDown();
            numPettoraleTo.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            numPettoraleTo.Location = new System.Drawing.Point(175, 85);
            numPettoraleTo.Size = new System.Drawing.Size(150, 23);
            numPettoraleTo.Minimum = 1;
            numPettoraleTo.Maximum = 9999;
            numPettoraleTo.Value = 100;
            numPettoraleTo.ValueChanged += (sender, e) => 
            {
                if (numPettoraleTo.Value < numPettoraleFrom.Value)
                    numPettoraleFrom.Value = numPettoraleTo.Value;
            };
            pnlAssignPettorale.Controls.Add(numPettoraleTo);

            // Percorso
            lblPercorsoAssign = new System.Windows.Forms.Label();
            lblPercorsoAssign.Text = resource.iscrizioni_id_percorso + ":";
            lblPercorsoAssign.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            lblPercorsoAssign.Location = new System.Drawing.Point(15, 120);
            lblPercorsoAssign.Size = new System.Drawing.Size(150, 20);
            pnlAssignPettorale.Controls.Add(lblPercorsoAssign);

            cmbPercorsoAssign = new System.Windows.Forms.ComboBox();
            cmbPercorsoAssign.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            cmbPercorsoAssign.Location = new System.Drawing.Point(175, 120);
            cmbPercorsoAssign.Size = new System.Drawing.Size(150, 23);
            cmbPercorsoAssign.DropDownStyle = ComboBoxStyle.DropDownList;
            pnlAssignPettorale.Controls.Add(cmbPercorsoAssign);

            // CheckBox per assegnazione solo a pagati
            chkSoloPagati = new System.Windows.Forms.CheckBox();
            chkSoloPagati.Text = resource.assegna_solo_paganti;
            chkSoloPagati.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            chkSoloPagati.Location = new System.Drawing.Point(15, 155);
            chkSoloPagati.Size = new System.Drawing.Size(310, 24);
            chkSoloPagati.Checked = false;
            pnlAssignPettorale.Controls.Add(chkSoloPagati);
            
            // CheckBox per assegnare chip uguale al pettorale
            chkAssegnaChip = new System.Windows.Forms.CheckBox();
            chkAssegnaChip.Text = resource.assegna_chip_uguale_pettorale;
            chkAssegnaChip.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            chkAssegnaChip.Location = new System.Drawing.Point(15, 185);
            chkAssegnaChip.Size = new System.Drawing.Size(310, 24);
            chkAssegnaChip.Checked = true;
            pnlAssignPettorale.Controls.Add(chkAssegnaChip);

            // Bottone assegna
            btnAssignPettorale = new System.Windows.Forms.Button();
            btnAssignPettorale.Text = resource.assegna_pettorali;
            btnAssignPettorale.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            btnAssignPettorale.BackColor = globals.ralmetec_blue;
            btnAssignPettorale.ForeColor = System.Drawing.Color.White;
            btnAssignPettorale.Location = new System.Drawing.Point(100, 220);
            btnAssignPettorale.Size = new System.Drawing.Size(150, 30);
            btnAssignPettorale.FlatStyle = FlatStyle.Flat;
            btnAssignPettorale.Click += new System.EventHandler(this.BtnAssignPettorale_Click);
            pnlAssignPettorale.Controls.Add(btnAssignPettorale);

            // Label per stato assegnazione
            lblAssignStatus = new System.Windows.Forms.Label();
            lblAssignStatus.Text = "";
            lblAssignStatus.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            lblAssignStatus.ForeColor = System.Drawing.Color.Green;
            lblAssignStatus.Location = new System.Drawing.Point(15, 260);
            lblAssignStatus.Size = new System.Drawing.Size(320, 20);
            lblAssignStatus.TextAlign = ContentAlignment.MiddleCenter;
            pnlAssignPettorale.Controls.Add(lblAssignStatus);

            // Aggiungi il pannello al form
            Controls.Add(pnlAssignPettorale);
            pnlAssignPettorale.BringToFront();
        }

        // Mouse Down per movimento pannello assegnazione
        private void PnlAssignPettorale_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                mouseDownLocationAssign = e.Location;
            }
        }
        
        // Mouse Move per movimento pannello assegnazione
        private void PnlAssignPettorale_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Calcola nuova posizione preservando l'offset
                pnlAssignPettorale.Left = e.X + pnlAssignPettorale.Left - mouseDownLocationAssign.X;
                pnlAssignPettorale.Top = e.Y + pnlAssignPettorale.Top - mouseDownLocationAssign.Y;
            }
        }
        
        // Aggiorna il contenuto del pannello di assegnazione pettorali
        private void UpdateAssignPettoralePanel()
        {
            try
            {
                if (pnlAssignPettorale == null)
                {
                    InitAssignPettoralePanel();
                }
                
                // Popola il combobox dei percorsi
                cmbPercorsoAssign.Items.Clear();
                cmbPercorsoAssign.DisplayMember = "Value";
                cmbPercorsoAssign.ValueMember = "Key";
                
                var availablePercorsi = DicPercorsi.ToList(); // Copia del dizionario
                
                // Escludi il percorso con id 0
                foreach (var kvp in availablePercorsi)
                {
                    if (kvp.Key != 0)
                    {
                        cmbPercorsoAssign.Items.Add(kvp);
                    }
                }
                
                if (cmbPercorsoAssign.Items.Count > 0)
                {
                    cmbPercorsoAssign.SelectedIndex = 0;
                }
                
                // Trova il pettorale massimo esistente per suggerire un range
                int maxPettorale = 0;
                foreach (var iscritto in bIscrizioni)
                {
                    if (!string.IsNullOrEmpty(iscritto.pettorale))
                    {
                        if (int.TryParse(iscritto.pettorale, out int pettorale))
                        {
                            if (pettorale > maxPettorale)
                            {
                                maxPettorale = pettorale;
                            }
                        }
                    }
                }
                
                // Imposta valori di default per il range
                numPettoraleFrom.Value = maxPettorale + 1;
                numPettoraleTo.Value = maxPettorale + 100;
                
                lblAssignStatus.Text = "";
                
                // Posiziona il pannello al centro del form solo se non è già visibile
                if (!isPnlAssignVisible)
                {
                    pnlAssignPettorale.Location = new Point(
                        (this.ClientSize.Width - pnlAssignPettorale.Width) / 2,
                        (this.ClientSize.Height - pnlAssignPettorale.Height) / 2
                    );
                }
                
                // Mostra il pannello
                pnlAssignPettorale.Visible = true;
                isPnlAssignVisible = true;
                pnlAssignPettorale.BringToFront();
            }
            catch (Exception ex)
            {
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(ex.Message, resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        // Click del bottone assegna pettorali
        private async void BtnAssignPettorale_Click(object sender, EventArgs e)
        {
            try
            {
                btnAssignPettorale.Enabled = false;
                lblAssignStatus.Text = resource.assegnazione_in_corso;
                lblAssignStatus.ForeColor = System.Drawing.Color.Blue;
                
                int startNum = (int)numPettoraleFrom.Value;
                int endNum = (int)numPettoraleTo.Value;

                bool soloPagati = chkSoloPagati.Checked;
                bool assegnaChip = chkAssegnaChip.Checked;

                // Get selected percorso
                var selectedPercorso = (KeyValuePair<int, string>)cmbPercorsoAssign.SelectedItem;
                int idPercorso = selectedPercorso.Key;
                
                // Crea lista di numeri disponibili nell'intervallo
                List<int> availableNumbers = Enumerable.Range(startNum, endNum - startNum + 1).ToList();
                
                // Rimuovi i numeri già assegnati nell'intervallo
                foreach (var iscritto in bIscrizioni)
                {
                    if (!string.IsNullOrEmpty(iscritto.pettorale))
                    {
                        if (int.TryParse(iscritto.pettorale, out int numPettorale))
                        {
                            if (numPettorale >= startNum && numPettorale <= endNum)
                            {
                                availableNumbers.Remove(numPettorale);
                            }
                        }
                    }
                }
                
                // Trova gli iscritti senza pettorale per il percorso selezionato e stato pagamento se specificato
                var iscrittiSenzaPettorale = bIscrizioni.Where(i => 
                    i.id_percorso == idPercorso && 
                    string.IsNullOrEmpty(i.pettorale) &&
                    (!soloPagati || i.pagato)).ToList();
                
                int assegnati = 0;
                foreach (var iscritto in iscrittiSenzaPettorale)
                {
                    if (availableNumbers.Count > 0)
                    {
                        int nextNumber = availableNumbers[0];
                        availableNumbers.RemoveAt(0);
                        
                        await db_ralmetec.UpdateRecordAsync("public.iscrizioni", iscritto.id, "pettorale", nextNumber.ToString(), "TextBox");
                        iscritto.pettorale = nextNumber.ToString();
                        
                        // Assegna chip uguale a pettorale se richiesto
                        if (assegnaChip)
                        {
                            var chip_long = await chip_conversion.GetChipLong(nextNumber.ToString());
                            await db_ralmetec.UpdateRecordAsync("public.iscrizioni", iscritto.id, "codice_chip", chip_long, "TextBox");
                            iscritto.codice_chip = nextNumber.ToString();
                        }
                        
                        assegnati++;
                    }
                    else
                    {
                        break; // Non ci sono più numeri disponibili
                    }
                }
                
                FillDataset();
                
                if (soloPagati)
                {
                    lblAssignStatus.Text = resource.pettorali_assegnati_paganti + ": " + assegnati.ToString();
                }
                else
                {
                    lblAssignStatus.Text = resource.pettorali_assegnati + ": " + assegnati.ToString();
                }
                lblAssignStatus.ForeColor = System.Drawing.Color.Green;
                
                // Se il pannello pettorali è visibile, ricarica anche il suo contenuto
                if (isPnlPettoraleVisible && pnlPettorale != null)
                {
                    UpdatePettoralePanel();
                }
            }
            catch (Exception ex)
            {
                lblAssignStatus.Text = resource.errore;
                lblAssignStatus.ForeColor = System.Drawing.Color.Red;
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(ex.Message, resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                btnAssignPettorale.Enabled = true;
            }
        }

        // Inizializza il bottone per aprire il pannello di assegnazione pettorali
        private void InitAssignPettoraleButton()
        {
            bShowAssignPettorale.IconChar = IconChar.ArrowDown19;
            bShowAssignPettorale.TabIndex = 50;
            bShowAssignPettorale.Click += new EventHandler(BShowAssignPettorale_Click);
            toolTip1.SetToolTip(bShowAssignPettorale, resource.assegna_pettorali_per_percorso);
            
            bShowAssignPettorale.MouseDown += (sender, e) =>
            {
                bShowAssignPettorale.IconColor = globals.ralmetec_highlight_orange_color;
            };
            bShowAssignPettorale.MouseUp += (sender, e) =>
            {
                bShowAssignPettorale.IconColor = System.Drawing.Color.WhiteSmoke;
            };
            bShowAssignPettorale.MouseHover += (sender, e) =>
            {
                bShowAssignPettorale.IconColor = globals.ralmetec_orange_light_color;
            };
            bShowAssignPettorale.MouseLeave += (sender, e) =>
            {
                bShowAssignPettorale.IconColor = Color.WhiteSmoke;
            };
        }

        // Handler del click sul bottone per mostrare il pannello di assegnazione pettorali
        private void BShowAssignPettorale_Click(object sender, EventArgs e)
        {
            UpdateAssignPettoralePanel();
        }
        #endregion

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
