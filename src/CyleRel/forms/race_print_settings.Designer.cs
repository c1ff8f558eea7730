namespace CyleRel.forms
{
    partial class race_print_settings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(race_print_settings));
            this.label2 = new System.Windows.Forms.Label();
            this.bStampa = new FontAwesome.Sharp.IconButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bConvertiHtml = new FontAwesome.Sharp.IconButton();
            this.cmbTipoReport = new Syncfusion.WinForms.ListView.SfComboBox();
            this.nUpDowRecords = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.lblRecords = new System.Windows.Forms.Label();
            this.pnl_staffetta_orari = new System.Windows.Forms.Panel();
            this.bFiltraOrariStaffetta = new FontAwesome.Sharp.IconButton();
            this.lbl_a = new System.Windows.Forms.Label();
            this.lbl_da = new System.Windows.Forms.Label();
            this.lbl_filtra_orari = new System.Windows.Forms.Label();
            this.dtStaffettaA = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.dtStaffettaDa = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.lbl_ricalcola_pos_ass = new System.Windows.Forms.Label();
            this.bRicalcolaPosAss = new FontAwesome.Sharp.IconButton();
            this.lbl_sesso = new System.Windows.Forms.Label();
            this.cmbSelezionaSesso = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.lbl_includi_dnf_dsq = new System.Windows.Forms.Label();
            this.bIncludiDnfDsq = new FontAwesome.Sharp.IconButton();
            this.lbl_categorie = new System.Windows.Forms.Label();
            this.cmbSelectCategorie = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.lbl_percorsi = new System.Windows.Forms.Label();
            this.cmbPercorsiPrint = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.lbl_formato_ora = new System.Windows.Forms.Label();
            this.cmbFormatoTempi = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.pnl_posizione_team = new System.Windows.Forms.Panel();
            this.nUpDownPosTeam = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFiltraPosizione = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bHtmlReport = new FontAwesome.Sharp.IconButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.bPunteggi = new FontAwesome.Sharp.IconButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.bLayout = new FontAwesome.Sharp.IconButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.bReport = new FontAwesome.Sharp.IconButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDowRecords)).BeginInit();
            this.pnl_staffetta_orari.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtStaffettaA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStaffettaA.Calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStaffettaDa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStaffettaDa.Calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelezionaSesso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelectCategorie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPercorsiPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatoTempi)).BeginInit();
            this.pnl_posizione_team.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownPosTeam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFiltraPosizione)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(25, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(178, 21);
            this.label2.TabIndex = 93;
            this.label2.Text = "Tipologia";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bStampa
            // 
            this.bStampa.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bStampa.FlatAppearance.BorderSize = 0;
            this.bStampa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bStampa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bStampa.ForeColor = System.Drawing.Color.White;
            this.bStampa.IconChar = FontAwesome.Sharp.IconChar.Print;
            this.bStampa.IconColor = System.Drawing.Color.White;
            this.bStampa.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bStampa.IconSize = 25;
            this.bStampa.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bStampa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bStampa.Location = new System.Drawing.Point(25, 419);
            this.bStampa.Name = "bStampa";
            this.bStampa.Size = new System.Drawing.Size(220, 33);
            this.bStampa.TabIndex = 6;
            this.bStampa.Text = CyleRel.Properties.resource.stampa;
            this.bStampa.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bStampa.UseVisualStyleBackColor = false;
            this.bStampa.Click += new System.EventHandler(this.bStampa_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Location = new System.Drawing.Point(13, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 2);
            this.panel3.TabIndex = 89;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(13, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(192, 17);
            this.label5.TabIndex = 88;
            this.label5.Text = "Impostazioni report";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.panel1.Controls.Add(this.bConvertiHtml);
            this.panel1.Controls.Add(this.cmbTipoReport);
            this.panel1.Controls.Add(this.nUpDowRecords);
            this.panel1.Controls.Add(this.lblRecords);
            this.panel1.Controls.Add(this.pnl_staffetta_orari);
            this.panel1.Controls.Add(this.lbl_ricalcola_pos_ass);
            this.panel1.Controls.Add(this.bRicalcolaPosAss);
            this.panel1.Controls.Add(this.lbl_sesso);
            this.panel1.Controls.Add(this.cmbSelezionaSesso);
            this.panel1.Controls.Add(this.lbl_includi_dnf_dsq);
            this.panel1.Controls.Add(this.bIncludiDnfDsq);
            this.panel1.Controls.Add(this.lbl_categorie);
            this.panel1.Controls.Add(this.cmbSelectCategorie);
            this.panel1.Controls.Add(this.lbl_percorsi);
            this.panel1.Controls.Add(this.cmbPercorsiPrint);
            this.panel1.Controls.Add(this.lbl_formato_ora);
            this.panel1.Controls.Add(this.cmbFormatoTempi);
            this.panel1.Controls.Add(this.pnl_posizione_team);
            this.panel1.Controls.Add(this.bStampa);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(158, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 500);
            this.panel1.TabIndex = 96;
            // 
            // bConvertiHtml
            // 
            this.bConvertiHtml.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bConvertiHtml.FlatAppearance.BorderSize = 0;
            this.bConvertiHtml.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bConvertiHtml.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bConvertiHtml.ForeColor = System.Drawing.Color.White;
            this.bConvertiHtml.IconChar = FontAwesome.Sharp.IconChar.Code;
            this.bConvertiHtml.IconColor = System.Drawing.Color.White;
            this.bConvertiHtml.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bConvertiHtml.IconSize = 25;
            this.bConvertiHtml.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bConvertiHtml.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bConvertiHtml.Location = new System.Drawing.Point(25, 462);
            this.bConvertiHtml.Name = "bConvertiHtml";
            this.bConvertiHtml.Size = new System.Drawing.Size(220, 33);
            this.bConvertiHtml.TabIndex = 109;
            this.bConvertiHtml.Text = "HTML Report";
            this.bConvertiHtml.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bConvertiHtml.UseVisualStyleBackColor = false;
            this.bConvertiHtml.Visible = false;
            this.bConvertiHtml.Click += new System.EventHandler(this.bConvertiHtml_Click);
            // 
            // cmbTipoReport
            // 
            this.cmbTipoReport.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTipoReport.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.Center;
            this.cmbTipoReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoReport.Location = new System.Drawing.Point(25, 31);
            this.cmbTipoReport.Name = "cmbTipoReport";
            this.cmbTipoReport.Size = new System.Drawing.Size(220, 26);
            this.cmbTipoReport.Style.EditorStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoReport.Style.ReadOnlyEditorStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoReport.Style.TokenStyle.CloseButtonBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cmbTipoReport.Style.TokenStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoReport.TabIndex = 1;
            this.cmbTipoReport.TabStop = false;
            this.cmbTipoReport.SelectedIndexChanged += new System.EventHandler(this.cmbTipoReport_SelectedIndexChanged);
            // 
            // nUpDowRecords
            // 
            this.nUpDowRecords.BeforeTouchSize = new System.Drawing.Size(113, 22);
            this.nUpDowRecords.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.nUpDowRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nUpDowRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.nUpDowRecords.Location = new System.Drawing.Point(132, 316);
            this.nUpDowRecords.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nUpDowRecords.Name = "nUpDowRecords";
            this.nUpDowRecords.Size = new System.Drawing.Size(113, 22);
            this.nUpDowRecords.TabIndex = 5;
            this.nUpDowRecords.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nUpDowRecords.ThemeName = "Metro";
            this.nUpDowRecords.ThemesEnabled = true;
            this.nUpDowRecords.VisualStyle = Syncfusion.Windows.Forms.VisualStyle.Metro;
            // 
            // lblRecords
            // 
            this.lblRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblRecords.ForeColor = System.Drawing.Color.White;
            this.lblRecords.Location = new System.Drawing.Point(26, 317);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.Size = new System.Drawing.Size(100, 21);
            this.lblRecords.TabIndex = 108;
            this.lblRecords.Text = "N. di righe:";
            this.lblRecords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnl_staffetta_orari
            // 
            this.pnl_staffetta_orari.Controls.Add(this.bFiltraOrariStaffetta);
            this.pnl_staffetta_orari.Controls.Add(this.lbl_a);
            this.pnl_staffetta_orari.Controls.Add(this.lbl_da);
            this.pnl_staffetta_orari.Controls.Add(this.lbl_filtra_orari);
            this.pnl_staffetta_orari.Controls.Add(this.dtStaffettaA);
            this.pnl_staffetta_orari.Controls.Add(this.dtStaffettaDa);
            this.pnl_staffetta_orari.Location = new System.Drawing.Point(5, 58);
            this.pnl_staffetta_orari.Name = "pnl_staffetta_orari";
            this.pnl_staffetta_orari.Size = new System.Drawing.Size(254, 132);
            this.pnl_staffetta_orari.TabIndex = 107;
            this.pnl_staffetta_orari.Visible = false;
            // 
            // bFiltraOrariStaffetta
            // 
            this.bFiltraOrariStaffetta.BackColor = System.Drawing.Color.Transparent;
            this.bFiltraOrariStaffetta.FlatAppearance.BorderSize = 0;
            this.bFiltraOrariStaffetta.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bFiltraOrariStaffetta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bFiltraOrariStaffetta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bFiltraOrariStaffetta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bFiltraOrariStaffetta.ForeColor = System.Drawing.Color.Transparent;
            this.bFiltraOrariStaffetta.IconChar = FontAwesome.Sharp.IconChar.Square;
            this.bFiltraOrariStaffetta.IconColor = System.Drawing.Color.White;
            this.bFiltraOrariStaffetta.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bFiltraOrariStaffetta.IconSize = 24;
            this.bFiltraOrariStaffetta.Location = new System.Drawing.Point(218, 4);
            this.bFiltraOrariStaffetta.Name = "bFiltraOrariStaffetta";
            this.bFiltraOrariStaffetta.Size = new System.Drawing.Size(25, 25);
            this.bFiltraOrariStaffetta.TabIndex = 102;
            this.bFiltraOrariStaffetta.TabStop = false;
            this.bFiltraOrariStaffetta.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bFiltraOrariStaffetta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bFiltraOrariStaffetta.UseVisualStyleBackColor = false;
            this.bFiltraOrariStaffetta.Click += new System.EventHandler(this.bFiltraOrariStaffetta_Click);
            // 
            // lbl_a
            // 
            this.lbl_a.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_a.ForeColor = System.Drawing.Color.White;
            this.lbl_a.Location = new System.Drawing.Point(20, 74);
            this.lbl_a.Name = "lbl_a";
            this.lbl_a.Size = new System.Drawing.Size(220, 21);
            this.lbl_a.TabIndex = 97;
            this.lbl_a.Text = "A";
            this.lbl_a.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_da
            // 
            this.lbl_da.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_da.ForeColor = System.Drawing.Color.White;
            this.lbl_da.Location = new System.Drawing.Point(20, 21);
            this.lbl_da.Name = "lbl_da";
            this.lbl_da.Size = new System.Drawing.Size(220, 21);
            this.lbl_da.TabIndex = 96;
            this.lbl_da.Text = "Da";
            this.lbl_da.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_filtra_orari
            // 
            this.lbl_filtra_orari.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_filtra_orari.ForeColor = System.Drawing.Color.White;
            this.lbl_filtra_orari.Location = new System.Drawing.Point(23, 5);
            this.lbl_filtra_orari.Name = "lbl_filtra_orari";
            this.lbl_filtra_orari.Size = new System.Drawing.Size(189, 21);
            this.lbl_filtra_orari.TabIndex = 95;
            this.lbl_filtra_orari.Text = "Filtra orari";
            this.lbl_filtra_orari.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtStaffettaA
            // 
            this.dtStaffettaA.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.dtStaffettaA.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.dtStaffettaA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtStaffettaA.Calendar.AllowMultipleSelection = false;
            this.dtStaffettaA.Calendar.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.dtStaffettaA.Calendar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtStaffettaA.Calendar.BottomHeight = 28;
            this.dtStaffettaA.Calendar.Culture = new System.Globalization.CultureInfo("it-IT");
            this.dtStaffettaA.Calendar.DayNamesFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaA.Calendar.DayNamesHeight = 20;
            this.dtStaffettaA.Calendar.DaysFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaA.Calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtStaffettaA.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaA.Calendar.GridLines = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.dtStaffettaA.Calendar.HeaderEndColor = System.Drawing.Color.White;
            this.dtStaffettaA.Calendar.HeaderFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaA.Calendar.HeaderHeight = 31;
            this.dtStaffettaA.Calendar.HeaderStartColor = System.Drawing.Color.White;
            this.dtStaffettaA.Calendar.HighlightColor = System.Drawing.Color.Black;
            this.dtStaffettaA.Calendar.Iso8601CalenderFormat = false;
            this.dtStaffettaA.Calendar.Location = new System.Drawing.Point(0, 0);
            this.dtStaffettaA.Calendar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtStaffettaA.Calendar.MetroColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaA.Calendar.Name = "monthCalendar";
            this.dtStaffettaA.Calendar.NoneButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.dtStaffettaA.Calendar.NoneButton.AutoSize = true;
            this.dtStaffettaA.Calendar.NoneButton.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaA.Calendar.NoneButton.Enabled = false;
            this.dtStaffettaA.Calendar.NoneButton.ForeColor = System.Drawing.Color.White;
            this.dtStaffettaA.Calendar.NoneButton.Location = new System.Drawing.Point(143, 0);
            this.dtStaffettaA.Calendar.NoneButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtStaffettaA.Calendar.NoneButton.Size = new System.Drawing.Size(75, 28);
            this.dtStaffettaA.Calendar.NoneButton.Text = "None";
            this.dtStaffettaA.Calendar.NoneButton.ThemeName = "Metro";
            this.dtStaffettaA.Calendar.NoneButton.UseVisualStyle = true;
            this.dtStaffettaA.Calendar.ScrollButtonSize = new System.Drawing.Size(32, 30);
            this.dtStaffettaA.Calendar.Size = new System.Drawing.Size(218, 174);
            this.dtStaffettaA.Calendar.SizeToFit = true;
            this.dtStaffettaA.Calendar.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.dtStaffettaA.Calendar.TabIndex = 0;
            this.dtStaffettaA.Calendar.TodayButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.dtStaffettaA.Calendar.TodayButton.AutoSize = true;
            this.dtStaffettaA.Calendar.TodayButton.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaA.Calendar.TodayButton.ForeColor = System.Drawing.Color.White;
            this.dtStaffettaA.Calendar.TodayButton.Location = new System.Drawing.Point(0, 0);
            this.dtStaffettaA.Calendar.TodayButton.Margin = new System.Windows.Forms.Padding(0);
            this.dtStaffettaA.Calendar.TodayButton.Size = new System.Drawing.Size(143, 28);
            this.dtStaffettaA.Calendar.TodayButton.Text = "Today";
            this.dtStaffettaA.Calendar.TodayButton.ThemeName = "Metro";
            this.dtStaffettaA.Calendar.TodayButton.UseVisualStyle = true;
            this.dtStaffettaA.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaA.CalendarSize = new System.Drawing.Size(189, 176);
            this.dtStaffettaA.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtStaffettaA.DropDownImage = null;
            this.dtStaffettaA.DropDownNormalColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaA.DropDownPressedColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaA.DropDownSelectedColor = System.Drawing.Color.FromArgb(71, 191, 237);
            this.dtStaffettaA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaA.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStaffettaA.Location = new System.Drawing.Point(20, 94);
            this.dtStaffettaA.MetroColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaA.MinValue = new System.DateTime(((long)(0)));
            this.dtStaffettaA.Name = "dtStaffettaA";
            this.dtStaffettaA.ShowCheckBox = false;
            this.dtStaffettaA.Size = new System.Drawing.Size(220, 28);
            this.dtStaffettaA.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.dtStaffettaA.TabIndex = 47;
            this.dtStaffettaA.Value = new System.DateTime(2023, 8, 30, 11, 58, 5, 408);
            // 
            // dtStaffettaDa
            // 
            this.dtStaffettaDa.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.dtStaffettaDa.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.dtStaffettaDa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtStaffettaDa.Calendar.AllowMultipleSelection = false;
            this.dtStaffettaDa.Calendar.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.dtStaffettaDa.Calendar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtStaffettaDa.Calendar.BottomHeight = 28;
            this.dtStaffettaDa.Calendar.Culture = new System.Globalization.CultureInfo("it-IT");
            this.dtStaffettaDa.Calendar.DayNamesFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaDa.Calendar.DayNamesHeight = 20;
            this.dtStaffettaDa.Calendar.DaysFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaDa.Calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtStaffettaDa.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaDa.Calendar.GridLines = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.dtStaffettaDa.Calendar.HeaderEndColor = System.Drawing.Color.White;
            this.dtStaffettaDa.Calendar.HeaderFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaDa.Calendar.HeaderHeight = 31;
            this.dtStaffettaDa.Calendar.HeaderStartColor = System.Drawing.Color.White;
            this.dtStaffettaDa.Calendar.HighlightColor = System.Drawing.Color.Black;
            this.dtStaffettaDa.Calendar.Iso8601CalenderFormat = false;
            this.dtStaffettaDa.Calendar.Location = new System.Drawing.Point(0, 0);
            this.dtStaffettaDa.Calendar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtStaffettaDa.Calendar.MetroColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaDa.Calendar.Name = "monthCalendar";
            this.dtStaffettaDa.Calendar.NoneButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.dtStaffettaDa.Calendar.NoneButton.AutoSize = true;
            this.dtStaffettaDa.Calendar.NoneButton.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaDa.Calendar.NoneButton.Enabled = false;
            this.dtStaffettaDa.Calendar.NoneButton.ForeColor = System.Drawing.Color.White;
            this.dtStaffettaDa.Calendar.NoneButton.Location = new System.Drawing.Point(143, 0);
            this.dtStaffettaDa.Calendar.NoneButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtStaffettaDa.Calendar.NoneButton.Size = new System.Drawing.Size(75, 28);
            this.dtStaffettaDa.Calendar.NoneButton.Text = "None";
            this.dtStaffettaDa.Calendar.NoneButton.ThemeName = "Metro";
            this.dtStaffettaDa.Calendar.NoneButton.UseVisualStyle = true;
            this.dtStaffettaDa.Calendar.ScrollButtonSize = new System.Drawing.Size(32, 30);
            this.dtStaffettaDa.Calendar.Size = new System.Drawing.Size(218, 174);
            this.dtStaffettaDa.Calendar.SizeToFit = true;
            this.dtStaffettaDa.Calendar.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.dtStaffettaDa.Calendar.TabIndex = 0;
            this.dtStaffettaDa.Calendar.TodayButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.dtStaffettaDa.Calendar.TodayButton.AutoSize = true;
            this.dtStaffettaDa.Calendar.TodayButton.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaDa.Calendar.TodayButton.ForeColor = System.Drawing.Color.White;
            this.dtStaffettaDa.Calendar.TodayButton.Location = new System.Drawing.Point(0, 0);
            this.dtStaffettaDa.Calendar.TodayButton.Margin = new System.Windows.Forms.Padding(0);
            this.dtStaffettaDa.Calendar.TodayButton.Size = new System.Drawing.Size(143, 28);
            this.dtStaffettaDa.Calendar.TodayButton.Text = "Today";
            this.dtStaffettaDa.Calendar.TodayButton.ThemeName = "Metro";
            this.dtStaffettaDa.Calendar.TodayButton.UseVisualStyle = true;
            this.dtStaffettaDa.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaDa.CalendarSize = new System.Drawing.Size(189, 176);
            this.dtStaffettaDa.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtStaffettaDa.DropDownImage = null;
            this.dtStaffettaDa.DropDownNormalColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaDa.DropDownPressedColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaDa.DropDownSelectedColor = System.Drawing.Color.FromArgb(71, 191, 237);
            this.dtStaffettaDa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtStaffettaDa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStaffettaDa.Location = new System.Drawing.Point(20, 43);
            this.dtStaffettaDa.MetroColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtStaffettaDa.MinValue = new System.DateTime(((long)(0)));
            this.dtStaffettaDa.Name = "dtStaffettaDa";
            this.dtStaffettaDa.ShowCheckBox = false;
            this.dtStaffettaDa.Size = new System.Drawing.Size(220, 28);
            this.dtStaffettaDa.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.dtStaffettaDa.TabIndex = 46;
            this.dtStaffettaDa.Value = new System.DateTime(2023, 8, 30, 11, 58, 5, 408);
            // 
            // lbl_ricalcola_pos_ass
            // 
            this.lbl_ricalcola_pos_ass.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_ricalcola_pos_ass.ForeColor = System.Drawing.Color.White;
            this.lbl_ricalcola_pos_ass.Location = new System.Drawing.Point(25, 379);
            this.lbl_ricalcola_pos_ass.Name = "lbl_ricalcola_pos_ass";
            this.lbl_ricalcola_pos_ass.Size = new System.Drawing.Size(194, 20);
            this.lbl_ricalcola_pos_ass.TabIndex = 106;
            this.lbl_ricalcola_pos_ass.Text = "Ricalcola posizione assoluta";
            this.lbl_ricalcola_pos_ass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bRicalcolaPosAss
            // 
            this.bRicalcolaPosAss.BackColor = System.Drawing.Color.Transparent;
            this.bRicalcolaPosAss.FlatAppearance.BorderSize = 0;
            this.bRicalcolaPosAss.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bRicalcolaPosAss.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bRicalcolaPosAss.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bRicalcolaPosAss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bRicalcolaPosAss.ForeColor = System.Drawing.Color.Transparent;
            this.bRicalcolaPosAss.IconChar = FontAwesome.Sharp.IconChar.Square;
            this.bRicalcolaPosAss.IconColor = System.Drawing.Color.White;
            this.bRicalcolaPosAss.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bRicalcolaPosAss.IconSize = 24;
            this.bRicalcolaPosAss.Location = new System.Drawing.Point(222, 378);
            this.bRicalcolaPosAss.Name = "bRicalcolaPosAss";
            this.bRicalcolaPosAss.Size = new System.Drawing.Size(25, 25);
            this.bRicalcolaPosAss.TabIndex = 105;
            this.bRicalcolaPosAss.TabStop = false;
            this.bRicalcolaPosAss.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bRicalcolaPosAss.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bRicalcolaPosAss.UseVisualStyleBackColor = false;
            this.bRicalcolaPosAss.Click += new System.EventHandler(this.bRicalcolaPosAss_Click);
            // 
            // lbl_sesso
            // 
            this.lbl_sesso.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_sesso.ForeColor = System.Drawing.Color.White;
            this.lbl_sesso.Location = new System.Drawing.Point(25, 127);
            this.lbl_sesso.Name = "lbl_sesso";
            this.lbl_sesso.Size = new System.Drawing.Size(178, 21);
            this.lbl_sesso.TabIndex = 104;
            this.lbl_sesso.Text = "Sesso";
            this.lbl_sesso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_sesso.Visible = false;
            // 
            // cmbSelezionaSesso
            // 
            this.cmbSelezionaSesso.BackColor = System.Drawing.Color.White;
            this.cmbSelezionaSesso.BeforeTouchSize = new System.Drawing.Size(220, 28);
            this.cmbSelezionaSesso.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.cmbSelezionaSesso.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.cmbSelezionaSesso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelezionaSesso.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Flat;
            this.cmbSelezionaSesso.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbSelezionaSesso.ForeColor = System.Drawing.Color.Black;
            this.cmbSelezionaSesso.Location = new System.Drawing.Point(25, 150);
            this.cmbSelezionaSesso.MaximumSize = new System.Drawing.Size(300, 28);
            this.cmbSelezionaSesso.MetroBorderColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.cmbSelezionaSesso.MetroColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.cmbSelezionaSesso.Name = "cmbSelezionaSesso";
            this.cmbSelezionaSesso.Size = new System.Drawing.Size(220, 28);
            this.cmbSelezionaSesso.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.cmbSelezionaSesso.TabIndex = 3;
            this.cmbSelezionaSesso.TextBoxHeight = 24;
            this.cmbSelezionaSesso.ThemeName = "Metro";
            this.cmbSelezionaSesso.Visible = false;
            // 
            // lbl_includi_dnf_dsq
            // 
            this.lbl_includi_dnf_dsq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_includi_dnf_dsq.ForeColor = System.Drawing.Color.White;
            this.lbl_includi_dnf_dsq.Location = new System.Drawing.Point(25, 350);
            this.lbl_includi_dnf_dsq.Name = "lbl_includi_dnf_dsq";
            this.lbl_includi_dnf_dsq.Size = new System.Drawing.Size(194, 20);
            this.lbl_includi_dnf_dsq.TabIndex = 102;
            this.lbl_includi_dnf_dsq.Text = "Includi DSQ";
            this.lbl_includi_dnf_dsq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bIncludiDnfDsq
            // 
            this.bIncludiDnfDsq.BackColor = System.Drawing.Color.Transparent;
            this.bIncludiDnfDsq.FlatAppearance.BorderSize = 0;
            this.bIncludiDnfDsq.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bIncludiDnfDsq.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bIncludiDnfDsq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bIncludiDnfDsq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bIncludiDnfDsq.ForeColor = System.Drawing.Color.Transparent;
            this.bIncludiDnfDsq.IconChar = FontAwesome.Sharp.IconChar.Square;
            this.bIncludiDnfDsq.IconColor = System.Drawing.Color.White;
            this.bIncludiDnfDsq.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bIncludiDnfDsq.IconSize = 24;
            this.bIncludiDnfDsq.Location = new System.Drawing.Point(222, 349);
            this.bIncludiDnfDsq.Name = "bIncludiDnfDsq";
            this.bIncludiDnfDsq.Size = new System.Drawing.Size(25, 25);
            this.bIncludiDnfDsq.TabIndex = 101;
            this.bIncludiDnfDsq.TabStop = false;
            this.bIncludiDnfDsq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bIncludiDnfDsq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bIncludiDnfDsq.UseVisualStyleBackColor = false;
            this.bIncludiDnfDsq.Click += new System.EventHandler(this.bIncludiDnfDsq_Click);
            // 
            // lbl_categorie
            // 
            this.lbl_categorie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_categorie.ForeColor = System.Drawing.Color.White;
            this.lbl_categorie.Location = new System.Drawing.Point(25, 67);
            this.lbl_categorie.Name = "lbl_categorie";
            this.lbl_categorie.Size = new System.Drawing.Size(178, 21);
            this.lbl_categorie.TabIndex = 100;
            this.lbl_categorie.Text = "Categorie";
            this.lbl_categorie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_categorie.Visible = false;
            // 
            // cmbSelectCategorie
            // 
            this.cmbSelectCategorie.BackColor = System.Drawing.Color.White;
            this.cmbSelectCategorie.BeforeTouchSize = new System.Drawing.Size(220, 28);
            this.cmbSelectCategorie.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.cmbSelectCategorie.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.cmbSelectCategorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectCategorie.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Flat;
            this.cmbSelectCategorie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbSelectCategorie.ForeColor = System.Drawing.Color.Black;
            this.cmbSelectCategorie.Location = new System.Drawing.Point(25, 91);
            this.cmbSelectCategorie.MaximumSize = new System.Drawing.Size(300, 28);
            this.cmbSelectCategorie.MetroBorderColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.cmbSelectCategorie.MetroColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.cmbSelectCategorie.Name = "cmbSelectCategorie";
            this.cmbSelectCategorie.Size = new System.Drawing.Size(220, 28);
            this.cmbSelectCategorie.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.cmbSelectCategorie.TabIndex = 2;
            this.cmbSelectCategorie.TextBoxHeight = 24;
            this.cmbSelectCategorie.ThemeName = "Metro";
            this.cmbSelectCategorie.Visible = false;
            // 
            // lbl_percorsi
            // 
            this.lbl_percorsi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_percorsi.ForeColor = System.Drawing.Color.White;
            this.lbl_percorsi.Location = new System.Drawing.Point(25, 245);
            this.lbl_percorsi.Name = "lbl_percorsi";
            this.lbl_percorsi.Size = new System.Drawing.Size(100, 20);
            this.lbl_percorsi.TabIndex = 98;
            this.lbl_percorsi.Text = "Percorsi:";
            this.lbl_percorsi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPercorsiPrint
            // 
            this.cmbPercorsiPrint.BackColor = System.Drawing.Color.White;
            this.cmbPercorsiPrint.BeforeTouchSize = new System.Drawing.Size(220, 28);
            this.cmbPercorsiPrint.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.cmbPercorsiPrint.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.cmbPercorsiPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPercorsiPrint.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Flat;
            this.cmbPercorsiPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbPercorsiPrint.ForeColor = System.Drawing.Color.Black;
            this.cmbPercorsiPrint.Location = new System.Drawing.Point(25, 267);
            this.cmbPercorsiPrint.MaximumSize = new System.Drawing.Size(300, 28);
            this.cmbPercorsiPrint.MetroBorderColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.cmbPercorsiPrint.MetroColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.cmbPercorsiPrint.Name = "cmbPercorsiPrint";
            this.cmbPercorsiPrint.Size = new System.Drawing.Size(220, 28);
            this.cmbPercorsiPrint.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.cmbPercorsiPrint.TabIndex = 4;
            this.cmbPercorsiPrint.TextBoxHeight = 24;
            this.cmbPercorsiPrint.ThemeName = "Metro";
            // 
            // lbl_formato_ora
            // 
            this.lbl_formato_ora.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_formato_ora.ForeColor = System.Drawing.Color.White;
            this.lbl_formato_ora.Location = new System.Drawing.Point(25, 187);
            this.lbl_formato_ora.Name = "lbl_formato_ora";
            this.lbl_formato_ora.Size = new System.Drawing.Size(100, 20);
            this.lbl_formato_ora.TabIndex = 96;
            this.lbl_formato_ora.Text = "Formato tempi:";
            this.lbl_formato_ora.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFormatoTempi
            // 
            this.cmbFormatoTempi.BackColor = System.Drawing.Color.White;
            this.cmbFormatoTempi.BeforeTouchSize = new System.Drawing.Size(220, 28);
            this.cmbFormatoTempi.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.cmbFormatoTempi.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.cmbFormatoTempi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormatoTempi.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Flat;
            this.cmbFormatoTempi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbFormatoTempi.ForeColor = System.Drawing.Color.Black;
            this.cmbFormatoTempi.Items.AddRange(new object[] {
            "HH:mm:ss.fff",
            "HH:mm:ss.ff",
            "HH:mm:ss.f",
            "HH:mm:ss"});
            this.cmbFormatoTempi.Location = new System.Drawing.Point(25, 209);
            this.cmbFormatoTempi.MaximumSize = new System.Drawing.Size(300, 28);
            this.cmbFormatoTempi.MetroBorderColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.cmbFormatoTempi.MetroColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.cmbFormatoTempi.Name = "cmbFormatoTempi";
            this.cmbFormatoTempi.Size = new System.Drawing.Size(220, 28);
            this.cmbFormatoTempi.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.cmbFormatoTempi.TabIndex = 95;
            this.cmbFormatoTempi.Text = "HH:mm:ss.fff";
            this.cmbFormatoTempi.TextBoxHeight = 24;
            this.cmbFormatoTempi.ThemeName = "Metro";
            this.cmbFormatoTempi.SelectedIndexChanged += new System.EventHandler(this.cmbForatoTempi_SelectedIndexChanged);
            // 
            // pnl_posizione_team
            // 
            this.pnl_posizione_team.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_posizione_team.Controls.Add(this.nUpDownPosTeam);
            this.pnl_posizione_team.Controls.Add(this.label3);
            this.pnl_posizione_team.Controls.Add(this.label1);
            this.pnl_posizione_team.Controls.Add(this.cmbFiltraPosizione);
            this.pnl_posizione_team.Location = new System.Drawing.Point(252, 6);
            this.pnl_posizione_team.Name = "pnl_posizione_team";
            this.pnl_posizione_team.Size = new System.Drawing.Size(254, 126);
            this.pnl_posizione_team.TabIndex = 94;
            // 
            // nUpDownPosTeam
            // 
            this.nUpDownPosTeam.BeforeTouchSize = new System.Drawing.Size(136, 22);
            this.nUpDownPosTeam.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.nUpDownPosTeam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nUpDownPosTeam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.nUpDownPosTeam.Location = new System.Drawing.Point(103, 86);
            this.nUpDownPosTeam.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nUpDownPosTeam.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nUpDownPosTeam.Name = "nUpDownPosTeam";
            this.nUpDownPosTeam.Size = new System.Drawing.Size(136, 22);
            this.nUpDownPosTeam.TabIndex = 96;
            this.nUpDownPosTeam.TabStop = false;
            this.nUpDownPosTeam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nUpDownPosTeam.ThemeName = "Metro";
            this.nUpDownPosTeam.ThemesEnabled = true;
            this.nUpDownPosTeam.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.nUpDownPosTeam.Visible = false;
            this.nUpDownPosTeam.VisualStyle = Syncfusion.Windows.Forms.VisualStyle.Metro;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(57, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 21);
            this.label3.TabIndex = 95;
            this.label3.Text = "#";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(19, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 21);
            this.label1.TabIndex = 94;
            this.label1.Text = "Posizione per team";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFiltraPosizione
            // 
            this.cmbFiltraPosizione.BackColor = System.Drawing.Color.White;
            this.cmbFiltraPosizione.BeforeTouchSize = new System.Drawing.Size(220, 28);
            this.cmbFiltraPosizione.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.cmbFiltraPosizione.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.cmbFiltraPosizione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFiltraPosizione.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Flat;
            this.cmbFiltraPosizione.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbFiltraPosizione.ForeColor = System.Drawing.Color.Black;
            this.cmbFiltraPosizione.Location = new System.Drawing.Point(19, 34);
            this.cmbFiltraPosizione.MaximumSize = new System.Drawing.Size(300, 28);
            this.cmbFiltraPosizione.MetroBorderColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.cmbFiltraPosizione.MetroColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.cmbFiltraPosizione.Name = "cmbFiltraPosizione";
            this.cmbFiltraPosizione.Size = new System.Drawing.Size(220, 28);
            this.cmbFiltraPosizione.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.cmbFiltraPosizione.TabIndex = 93;
            this.cmbFiltraPosizione.TabStop = false;
            this.cmbFiltraPosizione.TextBoxHeight = 24;
            this.cmbFiltraPosizione.ThemeName = "Metro";
            this.cmbFiltraPosizione.SelectedIndexChanged += new System.EventHandler(this.cmbFiltraPosizione_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.panel2.Controls.Add(this.bHtmlReport);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.bPunteggi);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.bLayout);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.bReport);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(2, 45);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel2.Size = new System.Drawing.Size(156, 500);
            this.panel2.TabIndex = 97;
            // 
            // bHtmlReport
            // 
            this.bHtmlReport.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.bHtmlReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.bHtmlReport.FlatAppearance.BorderSize = 0;
            this.bHtmlReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bHtmlReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bHtmlReport.ForeColor = System.Drawing.Color.White;
            this.bHtmlReport.IconChar = FontAwesome.Sharp.IconChar.Code;
            this.bHtmlReport.IconColor = System.Drawing.Color.White;
            this.bHtmlReport.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bHtmlReport.IconSize = 28;
            this.bHtmlReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bHtmlReport.Location = new System.Drawing.Point(0, 181);
            this.bHtmlReport.Name = "bHtmlReport";
            this.bHtmlReport.Size = new System.Drawing.Size(156, 47);
            this.bHtmlReport.TabIndex = 11;
            this.bHtmlReport.Text = "HTML Report";
            this.bHtmlReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bHtmlReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bHtmlReport.UseVisualStyleBackColor = false;
            this.bHtmlReport.Visible = false;
            this.bHtmlReport.Click += new System.EventHandler(this.bHtmlReport_Click);
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 171);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(156, 10);
            this.panel7.TabIndex = 10;
            // 
            // bPunteggi
            // 
            this.bPunteggi.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.bPunteggi.Dock = System.Windows.Forms.DockStyle.Top;
            this.bPunteggi.FlatAppearance.BorderSize = 0;
            this.bPunteggi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPunteggi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bPunteggi.ForeColor = System.Drawing.Color.White;
            this.bPunteggi.IconChar = FontAwesome.Sharp.IconChar.ListOl;
            this.bPunteggi.IconColor = System.Drawing.Color.White;
            this.bPunteggi.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bPunteggi.IconSize = 28;
            this.bPunteggi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bPunteggi.Location = new System.Drawing.Point(0, 124);
            this.bPunteggi.Name = "bPunteggi";
            this.bPunteggi.Size = new System.Drawing.Size(156, 47);
            this.bPunteggi.TabIndex = 9;
            this.bPunteggi.Text = CyleRel.Properties.resource.punteggi;
            this.bPunteggi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bPunteggi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bPunteggi.UseVisualStyleBackColor = false;
            this.bPunteggi.Click += new System.EventHandler(this.bPunteggi_Click);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 114);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(156, 10);
            this.panel6.TabIndex = 7;
            // 
            // bLayout
            // 
            this.bLayout.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.bLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.bLayout.FlatAppearance.BorderSize = 0;
            this.bLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bLayout.ForeColor = System.Drawing.Color.White;
            this.bLayout.IconChar = FontAwesome.Sharp.IconChar.Image;
            this.bLayout.IconColor = System.Drawing.Color.White;
            this.bLayout.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bLayout.IconSize = 28;
            this.bLayout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bLayout.Location = new System.Drawing.Point(0, 67);
            this.bLayout.Name = "bLayout";
            this.bLayout.Size = new System.Drawing.Size(156, 47);
            this.bLayout.TabIndex = 8;
            this.bLayout.Text = "Layout";
            this.bLayout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bLayout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bLayout.UseVisualStyleBackColor = false;
            this.bLayout.Click += new System.EventHandler(this.bLayout_Click);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 57);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(156, 10);
            this.panel5.TabIndex = 5;
            // 
            // bReport
            // 
            this.bReport.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.bReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.bReport.FlatAppearance.BorderSize = 0;
            this.bReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bReport.ForeColor = System.Drawing.Color.White;
            this.bReport.IconChar = FontAwesome.Sharp.IconChar.Print;
            this.bReport.IconColor = System.Drawing.Color.White;
            this.bReport.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bReport.IconSize = 28;
            this.bReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bReport.Location = new System.Drawing.Point(0, 10);
            this.bReport.Name = "bReport";
            this.bReport.Size = new System.Drawing.Size(156, 47);
            this.bReport.TabIndex = 7;
            this.bReport.Text = CyleRel.Properties.resource.stampa;
            this.bReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bReport.UseVisualStyleBackColor = false;
            this.bReport.Click += new System.EventHandler(this.bReport_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(2, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(781, 43);
            this.panel4.TabIndex = 98;
            // 
            // race_print_settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 547);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "race_print_settings";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Impostazioni report";
            this.Load += new System.EventHandler(this.race_print_settings_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDowRecords)).EndInit();
            this.pnl_staffetta_orari.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtStaffettaA.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStaffettaA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStaffettaDa.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStaffettaDa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelezionaSesso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelectCategorie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPercorsiPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatoTempi)).EndInit();
            this.pnl_posizione_team.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownPosTeam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFiltraPosizione)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label2;
        private FontAwesome.Sharp.IconButton bStampa;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private FontAwesome.Sharp.IconButton bPunteggi;
        private System.Windows.Forms.Panel panel6;
        private FontAwesome.Sharp.IconButton bLayout;
        private System.Windows.Forms.Panel panel5;
        private FontAwesome.Sharp.IconButton bReport;
        private System.Windows.Forms.Panel pnl_posizione_team;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbFiltraPosizione;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt nUpDownPosTeam;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbFormatoTempi;
        private System.Windows.Forms.Label lbl_formato_ora;
        private System.Windows.Forms.Label lbl_percorsi;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbPercorsiPrint;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbSelectCategorie;
        private System.Windows.Forms.Label lbl_categorie;
        private System.Windows.Forms.Label lbl_includi_dnf_dsq;
        private FontAwesome.Sharp.IconButton bIncludiDnfDsq;
        private System.Windows.Forms.Label lbl_sesso;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbSelezionaSesso;
        private System.Windows.Forms.Label lbl_ricalcola_pos_ass;
        private FontAwesome.Sharp.IconButton bRicalcolaPosAss;
        private System.Windows.Forms.Panel pnl_staffetta_orari;
        private Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dtStaffettaDa;
        private Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dtStaffettaA;
        private FontAwesome.Sharp.IconButton bFiltraOrariStaffetta;
        private System.Windows.Forms.Label lbl_a;
        private System.Windows.Forms.Label lbl_da;
        private System.Windows.Forms.Label lbl_filtra_orari;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt nUpDowRecords;
        private System.Windows.Forms.Label lblRecords;
        private Syncfusion.WinForms.ListView.SfComboBox cmbTipoReport;
        private FontAwesome.Sharp.IconButton bConvertiHtml;
        private FontAwesome.Sharp.IconButton bHtmlReport;
        private System.Windows.Forms.Panel panel7;
    }
}
