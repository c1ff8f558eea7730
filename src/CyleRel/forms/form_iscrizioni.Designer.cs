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
                numPettoraleFrom.Value = Math.Min(maxPettorale + 1, numPettoraleFrom.Maximum);
                numPettoraleTo.Value = Math.Min(maxPettorale + 100, numPettoraleTo.Maximum);
                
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new System.Windows.Forms.Panel();
            lblGara = new System.Windows.Forms.Label();
            bAddNew = new FontAwesome.Sharp.IconButton();
            bImportCsv = new FontAwesome.Sharp.IconButton();
            bCreaModello = new FontAwesome.Sharp.IconButton();
            bDownloadCsv = new FontAwesome.Sharp.IconButton();
            bExportExcel = new FontAwesome.Sharp.IconButton();
            bStampa = new FontAwesome.Sharp.IconButton();
            bEtichetteBuste = new FontAwesome.Sharp.IconButton();
            bExport = new FontAwesome.Sharp.IconButton();
            bCalcolaGender = new FontAwesome.Sharp.IconButton();
            bCalcolaCategorie = new FontAwesome.Sharp.IconButton();
            bRaggruppaCategorie = new FontAwesome.Sharp.IconButton();
            bConvertUpperCase = new FontAwesome.Sharp.IconButton();
            bTrimNomeCognomeTeam = new FontAwesome.Sharp.IconButton();
            bAssegnaTeam = new FontAwesome.Sharp.IconButton();
            bAssociaPercorsi = new FontAwesome.Sharp.IconButton();
            bShowPettoraleInfo = new FontAwesome.Sharp.IconButton();
            bShowAssignPettorale = new FontAwesome.Sharp.IconButton();
            bMostraQuote = new FontAwesome.Sharp.IconButton();
            bVerificaTessere = new FontAwesome.Sharp.IconButton();
            bLogModifiche = new FontAwesome.Sharp.IconButton();
            bUploadIscrizioni = new FontAwesome.Sharp.IconButton();
            bDownloadIscrizioni = new FontAwesome.Sharp.IconButton();
            bLiveLink = new FontAwesome.Sharp.IconButton();
            bUnlinkLive = new FontAwesome.Sharp.IconButton();
            bDeselectAll = new FontAwesome.Sharp.IconButton();
            iconPictureBox1 = new FontAwesome.Sharp.IconPictureBox();
            txtSearchBox = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            iconPictureBox2 = new FontAwesome.Sharp.IconPictureBox();
            cmbShowColumns = new Syncfusion.WinForms.ListView.SfComboBox();
            lblSelezionati = new System.Windows.Forms.Label();
            txtNSelected = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            iconAlertError = new FontAwesome.Sharp.IconPictureBox();
            dgIscrizioni = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            progressBar1 = new Syncfusion.Windows.Forms.Tools.ProgressBarAdv();
            label1 = new System.Windows.Forms.Label();
            lblCount = new System.Windows.Forms.Label();
            lblDefPercorsi = new System.Windows.Forms.Label();
            bDeleteData = new FontAwesome.Sharp.IconButton();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            menuStripChangePercorso = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx();
            menuStripPrimoLivello = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripPercorsi = new System.Windows.Forms.ToolStripMenuItem();
            toolStripCmbPercorso = new System.Windows.Forms.ToolStripComboBox();
            modificaQuotaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripCmbQuota = new System.Windows.Forms.ToolStripComboBox();
            modificaOndataToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripModificaOndata = new System.Windows.Forms.ToolStripComboBox();
            modificaPagamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMetodoPagamento = new System.Windows.Forms.ToolStripComboBox();
            modificaEnteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cercaTeamDaCodiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            incollaChipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            incollaPettoraliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cancellaChipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cancellaPettoraleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripHistory = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            eliminaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            verificaTessereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            visualizzaDettaglioTessereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            tooStripCancella = new System.Windows.Forms.ToolStripMenuItem();
            panel1.SuspendLayout();
            menuStripChangePercorso.SuspendLayout();
            menuStripPrimoLivello.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(lblGara);
            panel1.Controls.Add(bAddNew);
            panel1.Controls.Add(bImportCsv);
            panel1.Controls.Add(bCreaModello);
            panel1.Controls.Add(bDownloadCsv);
            panel1.Controls.Add(bExportExcel);
            panel1.Controls.Add(bStampa);
            panel1.Controls.Add(bEtichetteBuste);
            panel1.Controls.Add(bExport);
            panel1.Controls.Add(bCalcolaGender);
            panel1.Controls.Add(bCalcolaCategorie);
            panel1.Controls.Add(bRaggruppaCategorie);
            panel1.Controls.Add(bConvertUpperCase);
            panel1.Controls.Add(bTrimNomeCognomeTeam);
            panel1.Controls.Add(bAssegnaTeam);
            panel1.Controls.Add(bAssociaPercorsi);
            panel1.Controls.Add(bShowPettoraleInfo);
            panel1.Controls.Add(bShowAssignPettorale);
            panel1.Controls.Add(bMostraQuote);
            panel1.Controls.Add(bVerificaTessere);
            panel1.Controls.Add(bLogModifiche);
            panel1.Controls.Add(bUploadIscrizioni);
            panel1.Controls.Add(bDownloadIscrizioni);
            panel1.Controls.Add(bLiveLink);
            panel1.Controls.Add(bUnlinkLive);
            panel1.Controls.Add(bDeselectAll);
            panel1.Controls.Add(iconPictureBox1);
            panel1.Controls.Add(txtSearchBox);
            panel1.Controls.Add(iconPictureBox2);
            panel1.Controls.Add(cmbShowColumns);
            panel1.Controls.Add(lblSelezionati);
            panel1.Controls.Add(txtNSelected);
            panel1.Controls.Add(iconAlertError);
            panel1.Controls.Add(progressBar1);
            panel1.Controls.Add(dgIscrizioni);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(lblCount);
            panel1.Controls.Add(lblDefPercorsi);
            panel1.Controls.Add(bDeleteData);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(5, 5);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1270, 710);
            panel1.TabIndex = 0;
            // 
            // lblGara
            // 
            lblGara.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblGara.ForeColor = System.Drawing.Color.White;
            lblGara.Location = new System.Drawing.Point(3, 8);
            lblGara.Name = "lblGara";
            lblGara.Size = new System.Drawing.Size(330, 24);
            lblGara.TabIndex = 1;
            lblGara.Text = "-";
            // 
            // bAddNew
            // 
            bAddNew.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bAddNew.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bAddNew.FlatAppearance.BorderSize = 0;
            bAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bAddNew.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            bAddNew.IconColor = System.Drawing.Color.WhiteSmoke;
            bAddNew.IconSize = 30;
            bAddNew.Location = new System.Drawing.Point(358, 1);
            bAddNew.Name = "bAddNew";
            bAddNew.Size = new System.Drawing.Size(35, 35);
            bAddNew.TabIndex = 10;
            bAddNew.UseVisualStyleBackColor = false;
            bAddNew.Click += bAddNew_Click;
            bAddNew.MouseDown += bDeselectAll_MouseDown;
            bAddNew.MouseUp += bDeselectAll_MouseUp;
            bAddNew.MouseHover += bDeselectAll_MouseHover;
            bAddNew.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bImportCsv
            // 
            bImportCsv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bImportCsv.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bImportCsv.FlatAppearance.BorderSize = 0;
            bImportCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bImportCsv.IconChar = FontAwesome.Sharp.IconChar.FileImport;
            bImportCsv.IconColor = System.Drawing.Color.WhiteSmoke;
            bImportCsv.IconSize = 30;
            bImportCsv.Location = new System.Drawing.Point(396, 1);
            bImportCsv.Name = "bImportCsv";
            bImportCsv.Size = new System.Drawing.Size(35, 35);
            bImportCsv.TabIndex = 11;
            bImportCsv.UseVisualStyleBackColor = false;
            bImportCsv.Click += bImportCsv_Click;
            bImportCsv.MouseDown += bDeselectAll_MouseDown;
            bImportCsv.MouseUp += bDeselectAll_MouseUp;
            bImportCsv.MouseHover += bDeselectAll_MouseHover;
            bImportCsv.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bCreaModello
            // 
            bCreaModello.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bCreaModello.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bCreaModello.FlatAppearance.BorderSize = 0;
            bCreaModello.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bCreaModello.IconChar = FontAwesome.Sharp.IconChar.FileCsv;
            bCreaModello.IconColor = System.Drawing.Color.WhiteSmoke;
            bCreaModello.IconSize = 30;
            bCreaModello.Location = new System.Drawing.Point(434, 1);
            bCreaModello.Name = "bCreaModello";
            bCreaModello.Size = new System.Drawing.Size(35, 35);
            bCreaModello.TabIndex = 12;
            bCreaModello.UseVisualStyleBackColor = false;
            bCreaModello.Click += bCreaModello_Click;
            bCreaModello.MouseDown += bDeselectAll_MouseDown;
            bCreaModello.MouseUp += bDeselectAll_MouseUp;
            bCreaModello.MouseHover += bDeselectAll_MouseHover;
            bCreaModello.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bDownloadCsv
            // 
            bDownloadCsv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bDownloadCsv.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDownloadCsv.FlatAppearance.BorderSize = 0;
            bDownloadCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDownloadCsv.IconChar = FontAwesome.Sharp.IconChar.FileExport;
            bDownloadCsv.IconColor = System.Drawing.Color.WhiteSmoke;
            bDownloadCsv.IconSize = 30;
            bDownloadCsv.Location = new System.Drawing.Point(472, 1);
            bDownloadCsv.Name = "bDownloadCsv";
            bDownloadCsv.Size = new System.Drawing.Size(35, 35);
            bDownloadCsv.TabIndex = 13;
            bDownloadCsv.UseVisualStyleBackColor = false;
            bDownloadCsv.Click += bDownloadCsv_Click;
            bDownloadCsv.MouseDown += bDeselectAll_MouseDown;
            bDownloadCsv.MouseUp += bDeselectAll_MouseUp;
            bDownloadCsv.MouseHover += bDeselectAll_MouseHover;
            bDownloadCsv.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bExportExcel
            // 
            bExportExcel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bExportExcel.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bExportExcel.FlatAppearance.BorderSize = 0;
            bExportExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bExportExcel.IconChar = FontAwesome.Sharp.IconChar.FileExcel;
            bExportExcel.IconColor = System.Drawing.Color.WhiteSmoke;
            bExportExcel.IconSize = 30;
            bExportExcel.Location = new System.Drawing.Point(510, 1);
            bExportExcel.Name = "bExportExcel";
            bExportExcel.Size = new System.Drawing.Size(35, 35);
            bExportExcel.TabIndex = 14;
            bExportExcel.UseVisualStyleBackColor = false;
            bExportExcel.Click += bExportExcel_Click;
            bExportExcel.MouseDown += bDeselectAll_MouseDown;
            bExportExcel.MouseUp += bDeselectAll_MouseUp;
            bExportExcel.MouseHover += bDeselectAll_MouseHover;
            bExportExcel.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bStampa
            // 
            bStampa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bStampa.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bStampa.FlatAppearance.BorderSize = 0;
            bStampa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bStampa.IconChar = FontAwesome.Sharp.IconChar.Print;
            bStampa.IconColor = System.Drawing.Color.WhiteSmoke;
            bStampa.IconSize = 30;
            bStampa.Location = new System.Drawing.Point(548, 1);
            bStampa.Name = "bStampa";
            bStampa.Size = new System.Drawing.Size(35, 35);
            bStampa.TabIndex = 15;
            bStampa.UseVisualStyleBackColor = false;
            bStampa.Click += bStampa_Click;
            bStampa.MouseDown += bDeselectAll_MouseDown;
            bStampa.MouseUp += bDeselectAll_MouseUp;
            bStampa.MouseHover += bDeselectAll_MouseHover;
            bStampa.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bEtichetteBuste
            // 
            bEtichetteBuste.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bEtichetteBuste.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bEtichetteBuste.FlatAppearance.BorderSize = 0;
            bEtichetteBuste.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bEtichetteBuste.IconChar = FontAwesome.Sharp.IconChar.Envelope;
            bEtichetteBuste.IconColor = System.Drawing.Color.WhiteSmoke;
            bEtichetteBuste.IconSize = 30;
            bEtichetteBuste.Location = new System.Drawing.Point(586, 1);
            bEtichetteBuste.Name = "bEtichetteBuste";
            bEtichetteBuste.Size = new System.Drawing.Size(35, 35);
            bEtichetteBuste.TabIndex = 16;
            bEtichetteBuste.UseVisualStyleBackColor = false;
            bEtichetteBuste.Click += bEtichetteBuste_Click;
            bEtichetteBuste.MouseDown += bDeselectAll_MouseDown;
            bEtichetteBuste.MouseUp += bDeselectAll_MouseUp;
            bEtichetteBuste.MouseHover += bDeselectAll_MouseHover;
            bEtichetteBuste.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bExport
            // 
            bExport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bExport.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bExport.FlatAppearance.BorderSize = 0;
            bExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bExport.IconChar = FontAwesome.Sharp.IconChar.FileArrowDown;
            bExport.IconColor = System.Drawing.Color.WhiteSmoke;
            bExport.IconSize = 30;
            bExport.Location = new System.Drawing.Point(624, 1);
            bExport.Name = "bExport";
            bExport.Size = new System.Drawing.Size(35, 35);
            bExport.TabIndex = 17;
            bExport.UseVisualStyleBackColor = false;
            bExport.Visible = false;
            bExport.Click += bExport_Click;
            bExport.MouseDown += bDeselectAll_MouseDown;
            bExport.MouseUp += bDeselectAll_MouseUp;
            bExport.MouseHover += bDeselectAll_MouseHover;
            bExport.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bCalcolaGender
            // 
            bCalcolaGender.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bCalcolaGender.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bCalcolaGender.FlatAppearance.BorderSize = 0;
            bCalcolaGender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bCalcolaGender.IconChar = FontAwesome.Sharp.IconChar.PeopleLine;
            bCalcolaGender.IconColor = System.Drawing.Color.WhiteSmoke;
            bCalcolaGender.IconSize = 30;
            bCalcolaGender.Location = new System.Drawing.Point(662, 1);
            bCalcolaGender.Name = "bCalcolaGender";
            bCalcolaGender.Size = new System.Drawing.Size(35, 35);
            bCalcolaGender.TabIndex = 18;
            bCalcolaGender.UseVisualStyleBackColor = false;
            bCalcolaGender.Click += bCalcolaGender_Click;
            bCalcolaGender.MouseDown += bDeselectAll_MouseDown;
            bCalcolaGender.MouseUp += bDeselectAll_MouseUp;
            bCalcolaGender.MouseHover += bDeselectAll_MouseHover;
            bCalcolaGender.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bCalcolaCategorie
            // 
            bCalcolaCategorie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bCalcolaCategorie.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bCalcolaCategorie.FlatAppearance.BorderSize = 0;
            bCalcolaCategorie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bCalcolaCategorie.IconChar = FontAwesome.Sharp.IconChar.Tag;
            bCalcolaCategorie.IconColor = System.Drawing.Color.WhiteSmoke;
            bCalcolaCategorie.IconSize = 30;
            bCalcolaCategorie.Location = new System.Drawing.Point(700, 1);
            bCalcolaCategorie.Name = "bCalcolaCategorie";
            bCalcolaCategorie.Size = new System.Drawing.Size(35, 35);
            bCalcolaCategorie.TabIndex = 19;
            bCalcolaCategorie.UseVisualStyleBackColor = false;
            bCalcolaCategorie.Click += bCalcolaCategorie_Click;
            bCalcolaCategorie.MouseDown += bDeselectAll_MouseDown;
            bCalcolaCategorie.MouseUp += bDeselectAll_MouseUp;
            bCalcolaCategorie.MouseHover += bDeselectAll_MouseHover;
            bCalcolaCategorie.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bRaggruppaCategorie
            // 
            bRaggruppaCategorie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bRaggruppaCategorie.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bRaggruppaCategorie.FlatAppearance.BorderSize = 0;
            bRaggruppaCategorie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bRaggruppaCategorie.IconChar = FontAwesome.Sharp.IconChar.PeopleGroup;
            bRaggruppaCategorie.IconColor = System.Drawing.Color.WhiteSmoke;
            bRaggruppaCategorie.IconSize = 30;
            bRaggruppaCategorie.Location = new System.Drawing.Point(738, 1);
            bRaggruppaCategorie.Name = "bRaggruppaCategorie";
            bRaggruppaCategorie.Size = new System.Drawing.Size(35, 35);
            bRaggruppaCategorie.TabIndex = 20;
            bRaggruppaCategorie.UseVisualStyleBackColor = false;
            bRaggruppaCategorie.Click += bRaggruppaCategorie_Click;
            bRaggruppaCategorie.MouseDown += bDeselectAll_MouseDown;
            bRaggruppaCategorie.MouseUp += bDeselectAll_MouseUp;
            bRaggruppaCategorie.MouseHover += bDeselectAll_MouseHover;
            bRaggruppaCategorie.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bConvertUpperCase
            // 
            bConvertUpperCase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bConvertUpperCase.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bConvertUpperCase.FlatAppearance.BorderSize = 0;
            bConvertUpperCase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bConvertUpperCase.IconChar = FontAwesome.Sharp.IconChar.Pencil;
            bConvertUpperCase.IconColor = System.Drawing.Color.WhiteSmoke;
            bConvertUpperCase.IconSize = 30;
            bConvertUpperCase.Location = new System.Drawing.Point(776, 1);
            bConvertUpperCase.Name = "bConvertUpperCase";
            bConvertUpperCase.Size = new System.Drawing.Size(35, 35);
            bConvertUpperCase.TabIndex = 21;
            bConvertUpperCase.UseVisualStyleBackColor = false;
            bConvertUpperCase.Click += bConvertUpperCase_Click;
            bConvertUpperCase.MouseDown += bDeselectAll_MouseDown;
            bConvertUpperCase.MouseUp += bDeselectAll_MouseUp;
            bConvertUpperCase.MouseHover += bDeselectAll_MouseHover;
            bConvertUpperCase.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bTrimNomeCognomeTeam
            // 
            bTrimNomeCognomeTeam.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bTrimNomeCognomeTeam.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bTrimNomeCognomeTeam.FlatAppearance.BorderSize = 0;
            bTrimNomeCognomeTeam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bTrimNomeCognomeTeam.IconChar = FontAwesome.Sharp.IconChar.Eraser;
            bTrimNomeCognomeTeam.IconColor = System.Drawing.Color.WhiteSmoke;
            bTrimNomeCognomeTeam.IconSize = 30;
            bTrimNomeCognomeTeam.Location = new System.Drawing.Point(814, 1);
            bTrimNomeCognomeTeam.Name = "bTrimNomeCognomeTeam";
            bTrimNomeCognomeTeam.Size = new System.Drawing.Size(35, 35);
            bTrimNomeCognomeTeam.TabIndex = 22;
            bTrimNomeCognomeTeam.UseVisualStyleBackColor = false;
            bTrimNomeCognomeTeam.Click += bTrimNomeCognomeTeam_Click;
            bTrimNomeCognomeTeam.MouseDown += bDeselectAll_MouseDown;
            bTrimNomeCognomeTeam.MouseUp += bDeselectAll_MouseUp;
            bTrimNomeCognomeTeam.MouseHover += bDeselectAll_MouseHover;
            bTrimNomeCognomeTeam.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bAssegnaTeam
            // 
            bAssegnaTeam.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bAssegnaTeam.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bAssegnaTeam.FlatAppearance.BorderSize = 0;
            bAssegnaTeam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bAssegnaTeam.IconChar = FontAwesome.Sharp.IconChar.UsersLine;
            bAssegnaTeam.IconColor = System.Drawing.Color.WhiteSmoke;
            bAssegnaTeam.IconSize = 30;
            bAssegnaTeam.Location = new System.Drawing.Point(852, 1);
            bAssegnaTeam.Name = "bAssegnaTeam";
            bAssegnaTeam.Size = new System.Drawing.Size(35, 35);
            bAssegnaTeam.TabIndex = 23;
            bAssegnaTeam.UseVisualStyleBackColor = false;
            bAssegnaTeam.Click += bAssegnaTeam_Click;
            bAssegnaTeam.MouseDown += bDeselectAll_MouseDown;
            bAssegnaTeam.MouseUp += bDeselectAll_MouseUp;
            bAssegnaTeam.MouseHover += bDeselectAll_MouseHover;
            bAssegnaTeam.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bAssociaPercorsi
            // 
            bAssociaPercorsi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bAssociaPercorsi.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bAssociaPercorsi.FlatAppearance.BorderSize = 0;
            bAssociaPercorsi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bAssociaPercorsi.IconChar = FontAwesome.Sharp.IconChar.Route;
            bAssociaPercorsi.IconColor = System.Drawing.Color.WhiteSmoke;
            bAssociaPercorsi.IconSize = 30;
            bAssociaPercorsi.Location = new System.Drawing.Point(890, 1);
            bAssociaPercorsi.Name = "bAssociaPercorsi";
            bAssociaPercorsi.Size = new System.Drawing.Size(35, 35);
            bAssociaPercorsi.TabIndex = 24;
            bAssociaPercorsi.UseVisualStyleBackColor = false;
            bAssociaPercorsi.Click += bAssociaPercorsi_Click;
            bAssociaPercorsi.MouseDown += bDeselectAll_MouseDown;
            bAssociaPercorsi.MouseUp += bDeselectAll_MouseUp;
            bAssociaPercorsi.MouseHover += bDeselectAll_MouseHover;
            bAssociaPercorsi.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bShowPettoraleInfo
            // 
            bShowPettoraleInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bShowPettoraleInfo.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bShowPettoraleInfo.FlatAppearance.BorderSize = 0;
            bShowPettoraleInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bShowPettoraleInfo.IconChar = FontAwesome.Sharp.IconChar.ListOl;
            bShowPettoraleInfo.IconColor = System.Drawing.Color.WhiteSmoke;
            bShowPettoraleInfo.IconSize = 30;
            bShowPettoraleInfo.Location = new System.Drawing.Point(928, 1);
            bShowPettoraleInfo.Name = "bShowPettoraleInfo";
            bShowPettoraleInfo.Size = new System.Drawing.Size(35, 35);
            bShowPettoraleInfo.TabIndex = 25;
            bShowPettoraleInfo.UseVisualStyleBackColor = false;
            // 
            // bShowAssignPettorale
            // 
            bShowAssignPettorale.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bShowAssignPettorale.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bShowAssignPettorale.FlatAppearance.BorderSize = 0;
            bShowAssignPettorale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bShowAssignPettorale.IconChar = FontAwesome.Sharp.IconChar.ArrowDown19;
            bShowAssignPettorale.IconColor = System.Drawing.Color.WhiteSmoke;
            bShowAssignPettorale.IconSize = 30;
            bShowAssignPettorale.Location = new System.Drawing.Point(966, 1);
            bShowAssignPettorale.Name = "bShowAssignPettorale";
            bShowAssignPettorale.Size = new System.Drawing.Size(35, 35);
            bShowAssignPettorale.TabIndex = 26;
            bShowAssignPettorale.UseVisualStyleBackColor = false;
            // 
            // bMostraQuote
            // 
            bMostraQuote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bMostraQuote.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bMostraQuote.FlatAppearance.BorderSize = 0;
            bMostraQuote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bMostraQuote.IconChar = FontAwesome.Sharp.IconChar.EuroSign;
            bMostraQuote.IconColor = System.Drawing.Color.WhiteSmoke;
            bMostraQuote.IconSize = 30;
            bMostraQuote.Location = new System.Drawing.Point(1004, 1);
            bMostraQuote.Name = "bMostraQuote";
            bMostraQuote.Size = new System.Drawing.Size(35, 35);
            bMostraQuote.TabIndex = 27;
            bMostraQuote.UseVisualStyleBackColor = false;
            bMostraQuote.Visible = false;
            bMostraQuote.Click += bMostraQuote_Click;
            bMostraQuote.MouseDown += bDeselectAll_MouseDown;
            bMostraQuote.MouseUp += bDeselectAll_MouseUp;
            bMostraQuote.MouseHover += bDeselectAll_MouseHover;
            bMostraQuote.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bVerificaTessere
            // 
            bVerificaTessere.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bVerificaTessere.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bVerificaTessere.FlatAppearance.BorderSize = 0;
            bVerificaTessere.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bVerificaTessere.IconChar = FontAwesome.Sharp.IconChar.AddressCard;
            bVerificaTessere.IconColor = System.Drawing.Color.WhiteSmoke;
            bVerificaTessere.IconSize = 30;
            bVerificaTessere.Location = new System.Drawing.Point(1042, 1);
            bVerificaTessere.Name = "bVerificaTessere";
            bVerificaTessere.Size = new System.Drawing.Size(35, 35);
            bVerificaTessere.TabIndex = 28;
            bVerificaTessere.UseVisualStyleBackColor = false;
            bVerificaTessere.Click += bVerificaTessere_Click;
            bVerificaTessere.MouseDown += bDeselectAll_MouseDown;
            bVerificaTessere.MouseUp += bDeselectAll_MouseUp;
            bVerificaTessere.MouseHover += bDeselectAll_MouseHover;
            bVerificaTessere.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bLogModifiche
            // 
            bLogModifiche.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bLogModifiche.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bLogModifiche.FlatAppearance.BorderSize = 0;
            bLogModifiche.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bLogModifiche.IconChar = FontAwesome.Sharp.IconChar.Clock;
            bLogModifiche.IconColor = System.Drawing.Color.WhiteSmoke;
            bLogModifiche.IconSize = 30;
            bLogModifiche.Location = new System.Drawing.Point(1080, 1);
            bLogModifiche.Name = "bLogModifiche";
            bLogModifiche.Size = new System.Drawing.Size(35, 35);
            bLogModifiche.TabIndex = 29;
            bLogModifiche.UseVisualStyleBackColor = false;
            bLogModifiche.Visible = false;
            bLogModifiche.Click += bLogModifiche_Click;
            bLogModifiche.MouseDown += bDeselectAll_MouseDown;
            bLogModifiche.MouseUp += bDeselectAll_MouseUp;
            bLogModifiche.MouseHover += bDeselectAll_MouseHover;
            bLogModifiche.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bUploadIscrizioni
            // 
            bUploadIscrizioni.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bUploadIscrizioni.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bUploadIscrizioni.FlatAppearance.BorderSize = 0;
            bUploadIscrizioni.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bUploadIscrizioni.IconChar = FontAwesome.Sharp.IconChar.CloudArrowUp;
            bUploadIscrizioni.IconColor = System.Drawing.Color.WhiteSmoke;
            bUploadIscrizioni.IconSize = 30;
            bUploadIscrizioni.Location = new System.Drawing.Point(1118, 1);
            bUploadIscrizioni.Name = "bUploadIscrizioni";
            bUploadIscrizioni.Size = new System.Drawing.Size(35, 35);
            bUploadIscrizioni.TabIndex = 30;
            bUploadIscrizioni.UseVisualStyleBackColor = false;
            bUploadIscrizioni.Visible = false;
            bUploadIscrizioni.Click += bUploadRaceToLive_Click;
            bUploadIscrizioni.MouseDown += bDeselectAll_MouseDown;
            bUploadIscrizioni.MouseUp += bDeselectAll_MouseUp;
            bUploadIscrizioni.MouseHover += bDeselectAll_MouseHover;
            bUploadIscrizioni.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bDownloadIscrizioni
            // 
            bDownloadIscrizioni.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bDownloadIscrizioni.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDownloadIscrizioni.FlatAppearance.BorderSize = 0;
            bDownloadIscrizioni.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDownloadIscrizioni.IconChar = FontAwesome.Sharp.IconChar.CloudArrowDown;
            bDownloadIscrizioni.IconColor = System.Drawing.Color.WhiteSmoke;
            bDownloadIscrizioni.IconSize = 30;
            bDownloadIscrizioni.Location = new System.Drawing.Point(1156, 1);
            bDownloadIscrizioni.Name = "bDownloadIscrizioni";
            bDownloadIscrizioni.Size = new System.Drawing.Size(35, 35);
            bDownloadIscrizioni.TabIndex = 31;
            bDownloadIscrizioni.UseVisualStyleBackColor = false;
            bDownloadIscrizioni.Visible = false;
            bDownloadIscrizioni.Click += bCloudDownload_Click;
            bDownloadIscrizioni.MouseDown += bDeselectAll_MouseDown;
            bDownloadIscrizioni.MouseUp += bDeselectAll_MouseUp;
            bDownloadIscrizioni.MouseHover += bDeselectAll_MouseHover;
            bDownloadIscrizioni.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bLiveLink
            // 
            bLiveLink.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bLiveLink.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bLiveLink.FlatAppearance.BorderSize = 0;
            bLiveLink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bLiveLink.IconChar = FontAwesome.Sharp.IconChar.Globe;
            bLiveLink.IconColor = System.Drawing.Color.WhiteSmoke;
            bLiveLink.IconSize = 30;
            bLiveLink.Location = new System.Drawing.Point(1194, 1);
            bLiveLink.Name = "bLiveLink";
            bLiveLink.Size = new System.Drawing.Size(35, 35);
            bLiveLink.TabIndex = 32;
            bLiveLink.UseVisualStyleBackColor = false;
            bLiveLink.Visible = false;
            bLiveLink.Click += bLiveLink_Click;
            bLiveLink.MouseDown += bDeselectAll_MouseDown;
            bLiveLink.MouseUp += bDeselectAll_MouseUp;
            bLiveLink.MouseHover += bDeselectAll_MouseHover;
            bLiveLink.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bUnlinkLive
            // 
            bUnlinkLive.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bUnlinkLive.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bUnlinkLive.FlatAppearance.BorderSize = 0;
            bUnlinkLive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bUnlinkLive.IconChar = FontAwesome.Sharp.IconChar.LinkSlash;
            bUnlinkLive.IconColor = System.Drawing.Color.WhiteSmoke;
            bUnlinkLive.IconSize = 30;
            bUnlinkLive.Location = new System.Drawing.Point(1232, 1);
            bUnlinkLive.Name = "bUnlinkLive";
            bUnlinkLive.Size = new System.Drawing.Size(35, 35);
            bUnlinkLive.TabIndex = 33;
            bUnlinkLive.UseVisualStyleBackColor = false;
            bUnlinkLive.Visible = false;
            bUnlinkLive.Click += bUnlinkLive_Click;
            bUnlinkLive.MouseDown += bDeselectAll_MouseDown;
            bUnlinkLive.MouseUp += bDeselectAll_MouseUp;
            bUnlinkLive.MouseHover += bDeselectAll_MouseHover;
            bUnlinkLive.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // bDeselectAll
            // 
            bDeselectAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            bDeselectAll.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDeselectAll.FlatAppearance.BorderSize = 0;
            bDeselectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDeselectAll.IconChar = FontAwesome.Sharp.IconChar.FilterCircleXmark;
            bDeselectAll.IconColor = System.Drawing.Color.WhiteSmoke;
            bDeselectAll.IconSize = 30;
            bDeselectAll.Location = new System.Drawing.Point(3, 40);
            bDeselectAll.Name = "bDeselectAll";
            bDeselectAll.Size = new System.Drawing.Size(35, 35);
            bDeselectAll.TabIndex = 40;
            bDeselectAll.UseVisualStyleBackColor = false;
            bDeselectAll.Click += bDeselectAll_Click;
            bDeselectAll.MouseDown += bDeselectAll_MouseDown;
            bDeselectAll.MouseUp += bDeselectAll_MouseUp;
            bDeselectAll.MouseHover += bDeselectAll_MouseHover;
            bDeselectAll.MouseLeave += bDeselectAll_MouseLeave;
            // 
            // iconPictureBox1
            // 
            iconPictureBox1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            iconPictureBox1.IconChar = FontAwesome.Sharp.IconChar.MagnifyingGlass;
            iconPictureBox1.IconColor = System.Drawing.Color.FromArgb(255, 182, 15);
            iconPictureBox1.IconSize = 26;
            iconPictureBox1.Location = new System.Drawing.Point(42, 44);
            iconPictureBox1.Name = "iconPictureBox1";
            iconPictureBox1.Size = new System.Drawing.Size(28, 26);
            iconPictureBox1.TabIndex = 41;
            iconPictureBox1.TabStop = false;
            // 
            // txtSearchBox
            // 
            txtSearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtSearchBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtSearchBox.Location = new System.Drawing.Point(72, 45);
            txtSearchBox.Name = "txtSearchBox";
            txtSearchBox.Size = new System.Drawing.Size(252, 22);
            txtSearchBox.TabIndex = 42;
            txtSearchBox.KeyDown += txtSearchBox_KeyDown;
            // 
            // iconPictureBox2
            // 
            iconPictureBox2.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            iconPictureBox2.IconChar = FontAwesome.Sharp.IconChar.Bars;
            iconPictureBox2.IconColor = System.Drawing.Color.FromArgb(255, 182, 15);
            iconPictureBox2.IconSize = 26;
            iconPictureBox2.Location = new System.Drawing.Point(338, 44);
            iconPictureBox2.Name = "iconPictureBox2";
            iconPictureBox2.Size = new System.Drawing.Size(28, 26);
            iconPictureBox2.TabIndex = 43;
            iconPictureBox2.TabStop = false;
            // 
            // cmbShowColumns
            // 
            cmbShowColumns.ComboBoxMode = Syncfusion.WinForms.ListView.Enums.ComboBoxMode.MultiSelection;
            cmbShowColumns.Location = new System.Drawing.Point(368, 45);
            cmbShowColumns.Name = "cmbShowColumns";
            cmbShowColumns.Size = new System.Drawing.Size(212, 24);
            cmbShowColumns.TabIndex = 44;
            toolTip1.SetToolTip(cmbShowColumns, Properties.resource.show_hide_colonne);
            // 
            // lblSelezionati
            // 
            lblSelezionati.ForeColor = System.Drawing.Color.White;
            lblSelezionati.Location = new System.Drawing.Point(595, 48);
            lblSelezionati.Name = "lblSelezionati";
            lblSelezionati.Size = new System.Drawing.Size(90, 18);
            lblSelezionati.TabIndex = 45;
            lblSelezionati.Text = "Selezionati";
            lblSelezionati.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNSelected
            // 
            txtNSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtNSelected.Location = new System.Drawing.Point(690, 45);
            txtNSelected.Name = "txtNSelected";
            txtNSelected.ReadOnly = true;
            txtNSelected.Size = new System.Drawing.Size(60, 22);
            txtNSelected.TabIndex = 46;
            txtNSelected.Text = "0";
            txtNSelected.Visible = false;
            // 
            // iconAlertError
            // 
            iconAlertError.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            iconAlertError.IconChar = FontAwesome.Sharp.IconChar.TriangleExclamation;
            iconAlertError.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            iconAlertError.IconSize = 26;
            iconAlertError.Location = new System.Drawing.Point(760, 44);
            iconAlertError.Name = "iconAlertError";
            iconAlertError.Size = new System.Drawing.Size(28, 26);
            iconAlertError.TabIndex = 47;
            iconAlertError.TabStop = false;
            iconAlertError.Visible = false;
            // 
            // progressBar1
            // 
            progressBar1.Anchor = System.Windows.Forms.AnchorStyles.None;
            progressBar1.Location = new System.Drawing.Point(498, 330);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(275, 35);
            progressBar1.TabIndex = 48;
            progressBar1.Visible = false;
            // 
            // dgIscrizioni
            // 
            dgIscrizioni.AccessibleName = "Table";
            dgIscrizioni.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgIscrizioni.Location = new System.Drawing.Point(0, 75);
            dgIscrizioni.Name = "dgIscrizioni";
            dgIscrizioni.Size = new System.Drawing.Size(1270, 590);
            dgIscrizioni.TabIndex = 2;
            dgIscrizioni.CurrentCellBeginEdit += dgIscrizioni_CurrentCellBeginEdit;
            dgIscrizioni.CurrentCellEndEdit += dgIscrizioni_CurrentCellEndEdit;
            dgIscrizioni.FilterChanged += dgIscrizioni_FilterChanged;
            dgIscrizioni.SelectionChanged += dgIscrizioni_SelectionChanged;
            dgIscrizioni.QueryCellStyle += dgIscrizioni_QueryCellStyle;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(3, 675);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(30, 24);
            label1.TabIndex = 3;
            label1.Text = "#";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCount
            // 
            lblCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblCount.ForeColor = System.Drawing.Color.White;
            lblCount.Location = new System.Drawing.Point(39, 675);
            lblCount.Name = "lblCount";
            lblCount.Size = new System.Drawing.Size(155, 24);
            lblCount.TabIndex = 4;
            lblCount.Text = "0";
            // 
            // lblDefPercorsi
            // 
            lblDefPercorsi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblDefPercorsi.ForeColor = System.Drawing.Color.White;
            lblDefPercorsi.Location = new System.Drawing.Point(200, 680);
            lblDefPercorsi.Name = "lblDefPercorsi";
            lblDefPercorsi.Size = new System.Drawing.Size(400, 18);
            lblDefPercorsi.TabIndex = 5;
            // 
            // bDeleteData
            // 
            bDeleteData.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            bDeleteData.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDeleteData.FlatAppearance.BorderSize = 0;
            bDeleteData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDeleteData.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            bDeleteData.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bDeleteData.IconSize = 30;
            bDeleteData.Location = new System.Drawing.Point(1230, 672);
            bDeleteData.Name = "bDeleteData";
            bDeleteData.Size = new System.Drawing.Size(35, 35);
            bDeleteData.TabIndex = 6;
            bDeleteData.UseVisualStyleBackColor = false;
            bDeleteData.Click += bDeleteData_Click;
            bDeleteData.MouseDown += bDeleteData_MouseDown;
            bDeleteData.MouseUp += bDeleteData_MouseUp;
            // 
            // menuStripChangePercorso
            // 
            menuStripChangePercorso.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripPercorsi, modificaQuotaToolStripMenuItem, modificaOndataToolStripMenu, modificaPagamentoToolStripMenuItem, modificaEnteToolStripMenuItem, cercaTeamDaCodiceToolStripMenuItem, toolStripSeparator1, incollaChipToolStripMenuItem, incollaPettoraliToolStripMenuItem, cancellaChipToolStripMenuItem, cancellaPettoraleToolStripMenuItem, toolStripSeparator2, toolStripHistory, toolStripSeparator3, eliminaToolStripMenuItem, toolStripSeparator4, verificaTessereToolStripMenuItem, visualizzaDettaglioTessereToolStripMenuItem });
            menuStripChangePercorso.Name = "menuStripChangePercorso";
            menuStripChangePercorso.Size = new System.Drawing.Size(260, 400);
            // 
            // menuStripPrimoLivello
            // 
            menuStripPrimoLivello.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tooStripCancella });
            menuStripPrimoLivello.Name = "menuStripPrimoLivello";
            menuStripPrimoLivello.Size = new System.Drawing.Size(180, 26);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // toolStripPercorsi
            // 
            toolStripPercorsi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripCmbPercorso });
            toolStripPercorsi.Name = "toolStripPercorsi";
            toolStripPercorsi.Size = new System.Drawing.Size(259, 22);
            // 
            // toolStripCmbPercorso
            // 
            toolStripCmbPercorso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            toolStripCmbPercorso.Name = "toolStripCmbPercorso";
            toolStripCmbPercorso.Size = new System.Drawing.Size(180, 23);
            // 
            // modificaQuotaToolStripMenuItem
            // 
            modificaQuotaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripCmbQuota });
            modificaQuotaToolStripMenuItem.Name = "modificaQuotaToolStripMenuItem";
            modificaQuotaToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            // 
            // toolStripCmbQuota
            // 
            toolStripCmbQuota.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            toolStripCmbQuota.Name = "toolStripCmbQuota";
            toolStripCmbQuota.Size = new System.Drawing.Size(180, 23);
            // 
            // modificaOndataToolStripMenu
            // 
            modificaOndataToolStripMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripModificaOndata });
            modificaOndataToolStripMenu.Name = "modificaOndataToolStripMenu";
            modificaOndataToolStripMenu.Size = new System.Drawing.Size(259, 22);
            // 
            // toolStripModificaOndata
            // 
            toolStripModificaOndata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            toolStripModificaOndata.Name = "toolStripModificaOndata";
            toolStripModificaOndata.Size = new System.Drawing.Size(180, 23);
            // 
            // modificaPagamentoToolStripMenuItem
            // 
            modificaPagamentoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMetodoPagamento });
            modificaPagamentoToolStripMenuItem.Name = "modificaPagamentoToolStripMenuItem";
            modificaPagamentoToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            // 
            // toolStripMetodoPagamento
            // 
            toolStripMetodoPagamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            toolStripMetodoPagamento.Name = "toolStripMetodoPagamento";
            toolStripMetodoPagamento.Size = new System.Drawing.Size(180, 23);
            // 
            // modificaEnteToolStripMenuItem
            // 
            modificaEnteToolStripMenuItem.Name = "modificaEnteToolStripMenuItem";
            modificaEnteToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            modificaEnteToolStripMenuItem.Click += modificaEnteToolStripMenuItem_Click;
            // 
            // cercaTeamDaCodiceToolStripMenuItem
            // 
            cercaTeamDaCodiceToolStripMenuItem.Name = "cercaTeamDaCodiceToolStripMenuItem";
            cercaTeamDaCodiceToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            cercaTeamDaCodiceToolStripMenuItem.Click += cercaTeamDaCodiceToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(256, 6);
            // 
            // incollaChipToolStripMenuItem
            // 
            incollaChipToolStripMenuItem.Name = "incollaChipToolStripMenuItem";
            incollaChipToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            incollaChipToolStripMenuItem.Click += incollaChipToolStripMenuItem_Click;
            // 
            // incollaPettoraliToolStripMenuItem
            // 
            incollaPettoraliToolStripMenuItem.Name = "incollaPettoraliToolStripMenuItem";
            incollaPettoraliToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            incollaPettoraliToolStripMenuItem.Click += incollaPettoraliToolStripMenuItem_Click;
            // 
            // cancellaChipToolStripMenuItem
            // 
            cancellaChipToolStripMenuItem.Name = "cancellaChipToolStripMenuItem";
            cancellaChipToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            cancellaChipToolStripMenuItem.Click += cancellaChipToolStripMenuItem_Click;
            // 
            // cancellaPettoraleToolStripMenuItem
            // 
            cancellaPettoraleToolStripMenuItem.Name = "cancellaPettoraleToolStripMenuItem";
            cancellaPettoraleToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            cancellaPettoraleToolStripMenuItem.Click += cancellaPettoraleToolStripMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(256, 6);
            // 
            // toolStripHistory
            // 
            toolStripHistory.Name = "toolStripHistory";
            toolStripHistory.Size = new System.Drawing.Size(259, 22);
            toolStripHistory.Click += toolStripHistory_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(256, 6);
            // 
            // eliminaToolStripMenuItem
            // 
            eliminaToolStripMenuItem.Name = "eliminaToolStripMenuItem";
            eliminaToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            eliminaToolStripMenuItem.Click += eliminaToolStripMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(256, 6);
            toolStripSeparator4.Visible = false;
            // 
            // verificaTessereToolStripMenuItem
            // 
            verificaTessereToolStripMenuItem.Name = "verificaTessereToolStripMenuItem";
            verificaTessereToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            verificaTessereToolStripMenuItem.Text = Properties.resource.log_verifica_tessere;
            verificaTessereToolStripMenuItem.Visible = false;
            verificaTessereToolStripMenuItem.Click += verificaTessereToolStripMenuItem_Click;
            // 
            // visualizzaDettaglioTessereToolStripMenuItem
            // 
            visualizzaDettaglioTessereToolStripMenuItem.Name = "visualizzaDettaglioTessereToolStripMenuItem";
            visualizzaDettaglioTessereToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            visualizzaDettaglioTessereToolStripMenuItem.Visible = false;
            visualizzaDettaglioTessereToolStripMenuItem.Click += visualizzaDettaglioTessereToolStripMenuItem_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(256, 6);
            // 
            // tooStripCancella
            // 
            tooStripCancella.Name = "tooStripCancella";
            tooStripCancella.Size = new System.Drawing.Size(259, 22);
            tooStripCancella.Click += tooStripCancella_Click;
            // 
            // form_iscrizioni
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            ClientSize = new System.Drawing.Size(1280, 720);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Name = "form_iscrizioni";
            Padding = new System.Windows.Forms.Padding(5);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Iscrizioni";
            FormClosing += form_iscrizioni_FormClosing;
            Load += iscrizioni_Load;
            MouseDown += iscrizioni_MouseDown;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            menuStripChangePercorso.ResumeLayout(false);
            menuStripPrimoLivello.ResumeLayout(false);
            ResumeLayout(false);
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
