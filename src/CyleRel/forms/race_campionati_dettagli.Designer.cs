namespace CyleRel.forms
{
    partial class race_campionati_dettagli
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls the pieces of this form use (fields in race_campionati_dettagli.cs)
        /// and wires the handlers they define. The grid's own events and the columns combo's
        /// DropDownClosing are attached by CreateDatagrid and LoadColumnsCombobox.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNomeTorneo = new System.Windows.Forms.Label();
            this.lblMostraNascondiColonne = new System.Windows.Forms.Label();
            this.cmbShowColumns = new Syncfusion.WinForms.ListView.SfComboBox();
            this.lblOrdinamento = new System.Windows.Forms.Label();
            this.cmbOrdinamentoClassifica = new Syncfusion.WinForms.ListView.SfComboBox();
            this.lblFormatoOra = new System.Windows.Forms.Label();
            this.cmbFormatoTempi = new Syncfusion.WinForms.ListView.SfComboBox();
            this.bExportExcel = new FontAwesome.Sharp.IconButton();
            this.bExportFile = new FontAwesome.Sharp.IconButton();
            this.bPrint = new FontAwesome.Sharp.IconButton();
            this.bUploadRaceToLive = new FontAwesome.Sharp.IconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblSelezionati = new System.Windows.Forms.Label();
            this.txtNSelected = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.bDeselectAll = new FontAwesome.Sharp.IconButton();
            this.dgRisultati = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextEsportaFile = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx(this.components);
            this.generaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jsonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hTMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVTeamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jsonTeamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hTMLTeamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextEsportaFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNomeTorneo
            // 
            this.lblNomeTorneo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblNomeTorneo.ForeColor = System.Drawing.Color.White;
            this.lblNomeTorneo.Location = new System.Drawing.Point(12, 9);
            this.lblNomeTorneo.Name = "lblNomeTorneo";
            this.lblNomeTorneo.Size = new System.Drawing.Size(600, 28);
            this.lblNomeTorneo.TabIndex = 0;
            this.lblNomeTorneo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMostraNascondiColonne
            // 
            this.lblMostraNascondiColonne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblMostraNascondiColonne.ForeColor = System.Drawing.Color.White;
            this.lblMostraNascondiColonne.Location = new System.Drawing.Point(12, 45);
            this.lblMostraNascondiColonne.Name = "lblMostraNascondiColonne";
            this.lblMostraNascondiColonne.Size = new System.Drawing.Size(200, 20);
            this.lblMostraNascondiColonne.TabIndex = 1;
            this.lblMostraNascondiColonne.Text = "Mostra/Nascondi colonne";
            // 
            // cmbShowColumns
            // 
            this.cmbShowColumns.ComboBoxMode = Syncfusion.WinForms.ListView.Enums.ComboBoxMode.MultiSelection;
            this.cmbShowColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbShowColumns.Location = new System.Drawing.Point(12, 68);
            this.cmbShowColumns.Name = "cmbShowColumns";
            this.cmbShowColumns.Size = new System.Drawing.Size(200, 26);
            this.cmbShowColumns.TabIndex = 2;
            // 
            // lblOrdinamento
            // 
            this.lblOrdinamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblOrdinamento.ForeColor = System.Drawing.Color.White;
            this.lblOrdinamento.Location = new System.Drawing.Point(226, 45);
            this.lblOrdinamento.Name = "lblOrdinamento";
            this.lblOrdinamento.Size = new System.Drawing.Size(180, 20);
            this.lblOrdinamento.TabIndex = 3;
            this.lblOrdinamento.Text = "Ordina per";
            // 
            // cmbOrdinamentoClassifica
            // 
            this.cmbOrdinamentoClassifica.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            this.cmbOrdinamentoClassifica.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbOrdinamentoClassifica.Location = new System.Drawing.Point(226, 68);
            this.cmbOrdinamentoClassifica.Name = "cmbOrdinamentoClassifica";
            this.cmbOrdinamentoClassifica.Size = new System.Drawing.Size(180, 26);
            this.cmbOrdinamentoClassifica.TabIndex = 4;
            this.cmbOrdinamentoClassifica.SelectedIndexChanged += new System.EventHandler(this.CmbOrdinamentoClassifica_SelectedIndexChanged);
            // 
            // lblFormatoOra
            // 
            this.lblFormatoOra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblFormatoOra.ForeColor = System.Drawing.Color.White;
            this.lblFormatoOra.Location = new System.Drawing.Point(420, 45);
            this.lblFormatoOra.Name = "lblFormatoOra";
            this.lblFormatoOra.Size = new System.Drawing.Size(150, 20);
            this.lblFormatoOra.TabIndex = 5;
            this.lblFormatoOra.Text = "Formato tempi";
            // 
            // cmbFormatoTempi
            // 
            this.cmbFormatoTempi.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            this.cmbFormatoTempi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbFormatoTempi.Location = new System.Drawing.Point(420, 68);
            this.cmbFormatoTempi.Name = "cmbFormatoTempi";
            this.cmbFormatoTempi.Size = new System.Drawing.Size(150, 26);
            this.cmbFormatoTempi.TabIndex = 6;
            this.cmbFormatoTempi.SelectedIndexChanged += new System.EventHandler(this.cmbFormatoTempi_SelectedIndexChanged);
            // 
            // bExportExcel
            // 
            this.bExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bExportExcel.FlatAppearance.BorderSize = 0;
            this.bExportExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExportExcel.IconChar = FontAwesome.Sharp.IconChar.FileExcel;
            this.bExportExcel.IconColor = System.Drawing.Color.Black;
            this.bExportExcel.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bExportExcel.IconSize = 32;
            this.bExportExcel.Location = new System.Drawing.Point(856, 52);
            this.bExportExcel.Name = "bExportExcel";
            this.bExportExcel.Size = new System.Drawing.Size(42, 42);
            this.bExportExcel.TabIndex = 7;
            this.toolTip1.SetToolTip(this.bExportExcel, "Excel");
            this.bExportExcel.Click += new System.EventHandler(this.bExportExcel_Click);
            this.bExportExcel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bExportExcel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            this.bExportExcel.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bExportExcel.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            // 
            // bExportFile
            // 
            this.bExportFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bExportFile.FlatAppearance.BorderSize = 0;
            this.bExportFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExportFile.IconChar = FontAwesome.Sharp.IconChar.FileExport;
            this.bExportFile.IconColor = System.Drawing.Color.Black;
            this.bExportFile.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bExportFile.IconSize = 32;
            this.bExportFile.Location = new System.Drawing.Point(904, 52);
            this.bExportFile.Name = "bExportFile";
            this.bExportFile.Size = new System.Drawing.Size(42, 42);
            this.bExportFile.TabIndex = 8;
            this.toolTip1.SetToolTip(this.bExportFile, "CSV / JSON / HTML");
            this.bExportFile.Click += new System.EventHandler(this.bExportFile_Click);
            this.bExportFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bExportFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            this.bExportFile.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bExportFile.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.FlatAppearance.BorderSize = 0;
            this.bPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPrint.IconChar = FontAwesome.Sharp.IconChar.Print;
            this.bPrint.IconColor = System.Drawing.Color.Black;
            this.bPrint.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bPrint.IconSize = 32;
            this.bPrint.Location = new System.Drawing.Point(952, 52);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(42, 42);
            this.bPrint.TabIndex = 9;
            this.toolTip1.SetToolTip(this.bPrint, "PDF");
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            this.bPrint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bPrint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            this.bPrint.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bPrint.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            // 
            // bUploadRaceToLive
            // 
            this.bUploadRaceToLive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bUploadRaceToLive.FlatAppearance.BorderSize = 0;
            this.bUploadRaceToLive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUploadRaceToLive.IconChar = FontAwesome.Sharp.IconChar.CloudArrowUp;
            this.bUploadRaceToLive.IconColor = System.Drawing.Color.Black;
            this.bUploadRaceToLive.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bUploadRaceToLive.IconSize = 32;
            this.bUploadRaceToLive.Location = new System.Drawing.Point(1000, 52);
            this.bUploadRaceToLive.Name = "bUploadRaceToLive";
            this.bUploadRaceToLive.Size = new System.Drawing.Size(42, 42);
            this.bUploadRaceToLive.TabIndex = 10;
            this.bUploadRaceToLive.Click += new System.EventHandler(this.bUploadRaceToLive_Click);
            this.bUploadRaceToLive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bUploadRaceToLive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            this.bUploadRaceToLive.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bUploadRaceToLive.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 633);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "N.:";
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCount.ForeColor = System.Drawing.Color.White;
            this.lblCount.Location = new System.Drawing.Point(44, 633);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(80, 20);
            this.lblCount.TabIndex = 13;
            this.lblCount.Text = "0";
            // 
            // lblSelezionati
            // 
            this.lblSelezionati.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelezionati.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSelezionati.ForeColor = System.Drawing.Color.White;
            this.lblSelezionati.Location = new System.Drawing.Point(140, 633);
            this.lblSelezionati.Name = "lblSelezionati";
            this.lblSelezionati.Size = new System.Drawing.Size(90, 20);
            this.lblSelezionati.TabIndex = 14;
            this.lblSelezionati.Text = global::CyleRel.Properties.resource.selezionati;
            this.lblSelezionati.Visible = false;
            // 
            // txtNSelected
            // 
            this.txtNSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtNSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtNSelected.Location = new System.Drawing.Point(232, 631);
            this.txtNSelected.Name = "txtNSelected";
            this.txtNSelected.ReadOnly = true;
            this.txtNSelected.Size = new System.Drawing.Size(60, 22);
            this.txtNSelected.TabIndex = 15;
            this.txtNSelected.Visible = false;
            // 
            // bDeselectAll
            // 
            this.bDeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bDeselectAll.FlatAppearance.BorderSize = 0;
            this.bDeselectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDeselectAll.IconChar = FontAwesome.Sharp.IconChar.Eraser;
            this.bDeselectAll.IconColor = System.Drawing.Color.Black;
            this.bDeselectAll.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bDeselectAll.IconSize = 22;
            this.bDeselectAll.Location = new System.Drawing.Point(298, 628);
            this.bDeselectAll.Name = "bDeselectAll";
            this.bDeselectAll.Size = new System.Drawing.Size(28, 28);
            this.bDeselectAll.TabIndex = 16;
            this.bDeselectAll.Visible = false;
            this.bDeselectAll.Click += new System.EventHandler(this.bDeselectAll_Click);
            this.bDeselectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bDeselectAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            this.bDeselectAll.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bDeselectAll.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            // 
            // dgRisultati
            // 
            this.dgRisultati.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgRisultati.Location = new System.Drawing.Point(12, 104);
            this.dgRisultati.Name = "dgRisultati";
            this.dgRisultati.Size = new System.Drawing.Size(1030, 520);
            this.dgRisultati.TabIndex = 11;
            // 
            // contextEsportaFile
            // 
            this.contextEsportaFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generaleToolStripMenuItem,
            this.teamToolStripMenuItem});
            this.contextEsportaFile.Name = "contextEsportaFile";
            this.contextEsportaFile.Size = new System.Drawing.Size(181, 48);
            // 
            // generaleToolStripMenuItem
            // 
            this.generaleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileCSVToolStripMenuItem,
            this.jsonToolStripMenuItem,
            this.hTMLToolStripMenuItem});
            this.generaleToolStripMenuItem.Name = "generaleToolStripMenuItem";
            this.generaleToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.generaleToolStripMenuItem.Text = "Individuale";
            // 
            // fileCSVToolStripMenuItem
            // 
            this.fileCSVToolStripMenuItem.Name = "fileCSVToolStripMenuItem";
            this.fileCSVToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.fileCSVToolStripMenuItem.Text = ".csv";
            this.fileCSVToolStripMenuItem.Click += new System.EventHandler(this.fileCSVToolStripMenuItem_Click);
            // 
            // jsonToolStripMenuItem
            // 
            this.jsonToolStripMenuItem.Name = "jsonToolStripMenuItem";
            this.jsonToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.jsonToolStripMenuItem.Text = ".json";
            this.jsonToolStripMenuItem.Click += new System.EventHandler(this.jsonToolStripMenuItem_Click);
            // 
            // hTMLToolStripMenuItem
            // 
            this.hTMLToolStripMenuItem.Name = "hTMLToolStripMenuItem";
            this.hTMLToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.hTMLToolStripMenuItem.Text = ".html";
            this.hTMLToolStripMenuItem.Click += new System.EventHandler(this.hTMLToolStripMenuItem_Click);
            // 
            // teamToolStripMenuItem
            // 
            this.teamToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cSVTeamToolStripMenuItem,
            this.jsonTeamToolStripMenuItem,
            this.hTMLTeamToolStripMenuItem});
            this.teamToolStripMenuItem.Name = "teamToolStripMenuItem";
            this.teamToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.teamToolStripMenuItem.Text = "Team";
            // 
            // cSVTeamToolStripMenuItem
            // 
            this.cSVTeamToolStripMenuItem.Name = "cSVTeamToolStripMenuItem";
            this.cSVTeamToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.cSVTeamToolStripMenuItem.Text = ".csv Team";
            this.cSVTeamToolStripMenuItem.Click += new System.EventHandler(this.cSVTeamToolStripMenuItem_Click);
            // 
            // jsonTeamToolStripMenuItem
            // 
            this.jsonTeamToolStripMenuItem.Name = "jsonTeamToolStripMenuItem";
            this.jsonTeamToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.jsonTeamToolStripMenuItem.Text = ".json Team";
            this.jsonTeamToolStripMenuItem.Click += new System.EventHandler(this.jsonTeamToolStripMenuItem_Click);
            // 
            // hTMLTeamToolStripMenuItem
            // 
            this.hTMLTeamToolStripMenuItem.Name = "hTMLTeamToolStripMenuItem";
            this.hTMLTeamToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.hTMLTeamToolStripMenuItem.Text = ".html Team";
            this.hTMLTeamToolStripMenuItem.Click += new System.EventHandler(this.hTMLTeamToolStripMenuItem_Click);
            // 
            // race_campionati_dettagli
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(1054, 662);
            this.Controls.Add(this.dgRisultati);
            this.Controls.Add(this.bDeselectAll);
            this.Controls.Add(this.txtNSelected);
            this.Controls.Add(this.lblSelezionati);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bUploadRaceToLive);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.bExportFile);
            this.Controls.Add(this.bExportExcel);
            this.Controls.Add(this.cmbFormatoTempi);
            this.Controls.Add(this.lblFormatoOra);
            this.Controls.Add(this.cmbOrdinamentoClassifica);
            this.Controls.Add(this.lblOrdinamento);
            this.Controls.Add(this.cmbShowColumns);
            this.Controls.Add(this.lblMostraNascondiColonne);
            this.Controls.Add(this.lblNomeTorneo);
            this.Name = "race_campionati_dettagli";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "race_campionati_dettagli";
            this.contextEsportaFile.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
