namespace CyleRel.forms {
    #region

    using FontAwesome.Sharp;
    using Syncfusion.WinForms.DataGrid;
    using Syncfusion.WinForms.ListView;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Windows.Forms.Tools;
    using Timer = System.Windows.Forms.Timer;

    #endregion

    public partial class race_run : Form {
        private void InitializeComponent() {
            components = new Container();
            ActiveStateCollection activeStateCollection1 = new ActiveStateCollection();
            InactiveStateCollection inactiveStateCollection1 = new InactiveStateCollection();
            SliderCollection sliderCollection1 = new SliderCollection();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(race_run));
            pnlHeader = new Panel();
            iconWavePresent = new IconPictureBox();
            pnlDashboard = new Panel();
            bShowPerformance = new IconButton();
            pnlPercorsi = new Panel();
            bOpenPercorsi = new IconButton();
            iconButton1 = new IconButton();
            lblNPercorsi = new Label();
            iconPictureBox9 = new IconPictureBox();
            lblNumPercorsi = new Label();
            pnlIntermedi = new Panel();
            bIntermediDettagli = new IconButton();
            lblNIntermedi = new Label();
            iconPictureBox8 = new IconPictureBox();
            lblIntermedi = new Label();
            pnlSpunta = new Panel();
            bStartStopSpunta = new IconButton();
            lblNSpunta = new Label();
            iconPictureBox4 = new IconPictureBox();
            lblSpunta = new Label();
            panel5 = new Panel();
            lblMostraNascondiColonne = new Label();
            cmbShowColumns = new SfComboBox();
            pnlCompletati = new Panel();
            lblFinishers = new Label();
            lblNCompletati = new Label();
            iconPictureBox3 = new IconPictureBox();
            pnlDetections = new Panel();
            bRilevazioniDettagli = new IconButton();
            lblNdetections = new Label();
            iconPictureBox2 = new IconPictureBox();
            lblDetections = new Label();
            pnlIscritti = new Panel();
            bOpenIscritti = new IconButton();
            lblNiscritti = new Label();
            iconPictureBox1 = new IconPictureBox();
            lblIscritti = new Label();
            picSpuntaAttiva = new IconPictureBox();
            picRfRunning = new PictureBox();
            iconPictureBox7 = new IconPictureBox();
            lblTimer = new Label();
            lblDataLuogoOrganizzazione = new Label();
            lblNomeGara = new Label();
            bDeselectAll = new IconButton();
            cmbPercorsi = new SfComboBox();
            pnlCommands = new Panel();
            grpStatus = new GroupBox();
            pnlDev = new Panel();
            grpRisultati = new GroupBox();
            bStampa = new IconButton();
            bPubblica = new IconButton();
            bMonitorEsterno = new IconButton();
            grpFiles = new GroupBox();
            bImportCsv = new IconButton();
            bExportFile = new IconButton();
            grpDispositivi = new GroupBox();
            bBox = new IconButton();
            bLcdserial = new IconButton();
            bImpostazioni = new IconButton();
            bStartStop = new IconButton();
            pnlDettagli = new Panel();
            pnlRilevazioni = new Panel();
            bDeselectAllRilevazioni = new IconButton();
            label1 = new Label();
            dgDetections = new SfDataGrid();
            pnlStart = new Panel();
            lblLastStart = new Label();
            bSetStartOndata = new IconButton();
            lblStartOndate = new Label();
            iconPicStartOndate = new IconPictureBox();
            lblOndate = new Label();
            iconPicOndate = new IconPictureBox();
            cmbOndate = new SfComboBox();
            dateTimeStartOndate = new DateTimePickerAdv();
            toggleConnect = new ToggleButton();
            lblStartTime = new Label();
            iconPictureBox6 = new IconPictureBox();
            lblPercorsi = new Label();
            iconPictureBox5 = new IconPictureBox();
            dateTimeStartPercorso = new DateTimePickerAdv();
            label2 = new Label();
            bShowHideDetails = new IconButton();
            pnlMain = new Panel();
            pnlRisultati = new Panel();
            cmbOrdinamentoClassifica = new SfComboBox();
            txtNSelected = new TextBoxExt();
            bPausePlayRefresh = new IconButton();
            bCalcolaPunteggi = new IconButton();
            bSortCalcolaClassifica = new IconButton();
            bRicalcolaTempi = new IconButton();
            lblSelezionati = new Label();
            lblPercorsiSeparati = new Label();
            bPercorsiSeparati = new IconButton();
            lblOrdinamento = new Label();
            dgRisultati = new SfDataGrid();
            contextmenu_risultati = new ContextMenuStripEx();
            dettagli_giri = new ToolStripMenuItem();
            dettaglio_intermedi = new ToolStripMenuItem();
            dettaglioPuntiDiControlloToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            dsq = new ToolStripMenuItem();
            dnf = new ToolStripMenuItem();
            dns = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            ricalcolo_tot = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            assegnaHandicapToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            assegnaGunStartARealTime = new ToolStripMenuItem();
            assegnaOrarioGunstartToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            bestLap = new ToolStripMenuItem();
            pnlHideShow = new Panel();
            bBestLap = new IconButton();
            warningNoRefresh = new IconButton();
            bStartStopReduced = new IconButton();
            panel8 = new Panel();
            tUpdate = new Timer(components);
            t_update_devices = new Timer(components);
            contextmenu_detections = new ContextMenuStripEx();
            assegnaNuovoToolStripMenuItem = new ToolStripMenuItem();
            assegnaEsistenteToolStripMenuItem = new ToolStripMenuItem();
            toolstripCmbIscritti = new ToolStripComboBoxEx();
            toolTip1 = new ToolTip(components);
            contextEsportaFile = new ContextMenuStripEx();
            excelToolStripMenuItem = new ToolStripMenuItem();
            fileCSVToolStripMenuItem = new ToolStripMenuItem();
            hTMLToolStripMenuItem = new ToolStripMenuItem();
            jsonToolStripMenuItem = new ToolStripMenuItem();
            dBFToolStripMenuItem = new ToolStripMenuItem();
            pnlHeader.SuspendLayout();
            ((ISupportInitialize)iconWavePresent).BeginInit();
            pnlDashboard.SuspendLayout();
            pnlPercorsi.SuspendLayout();
            ((ISupportInitialize)iconPictureBox9).BeginInit();
            pnlIntermedi.SuspendLayout();
            ((ISupportInitialize)iconPictureBox8).BeginInit();
            pnlSpunta.SuspendLayout();
            ((ISupportInitialize)iconPictureBox4).BeginInit();
            panel5.SuspendLayout();
            ((ISupportInitialize)cmbShowColumns).BeginInit();
            pnlCompletati.SuspendLayout();
            ((ISupportInitialize)iconPictureBox3).BeginInit();
            pnlDetections.SuspendLayout();
            ((ISupportInitialize)iconPictureBox2).BeginInit();
            pnlIscritti.SuspendLayout();
            ((ISupportInitialize)iconPictureBox1).BeginInit();
            ((ISupportInitialize)picSpuntaAttiva).BeginInit();
            ((ISupportInitialize)picRfRunning).BeginInit();
            ((ISupportInitialize)iconPictureBox7).BeginInit();
            ((ISupportInitialize)cmbPercorsi).BeginInit();
            pnlCommands.SuspendLayout();
            grpStatus.SuspendLayout();
            grpRisultati.SuspendLayout();
            grpFiles.SuspendLayout();
            grpDispositivi.SuspendLayout();
            pnlDettagli.SuspendLayout();
            pnlRilevazioni.SuspendLayout();
            ((ISupportInitialize)dgDetections).BeginInit();
            pnlStart.SuspendLayout();
            ((ISupportInitialize)iconPicStartOndate).BeginInit();
            ((ISupportInitialize)iconPicOndate).BeginInit();
            ((ISupportInitialize)cmbOndate).BeginInit();
            ((ISupportInitialize)dateTimeStartOndate).BeginInit();
            ((ISupportInitialize)dateTimeStartOndate.Calendar).BeginInit();
            ((ISupportInitialize)toggleConnect).BeginInit();
            ((ISupportInitialize)iconPictureBox6).BeginInit();
            ((ISupportInitialize)iconPictureBox5).BeginInit();
            ((ISupportInitialize)dateTimeStartPercorso).BeginInit();
            ((ISupportInitialize)dateTimeStartPercorso.Calendar).BeginInit();
            pnlMain.SuspendLayout();
            pnlRisultati.SuspendLayout();
            ((ISupportInitialize)cmbOrdinamentoClassifica).BeginInit();
            ((ISupportInitialize)txtNSelected).BeginInit();
            ((ISupportInitialize)dgRisultati).BeginInit();
            contextmenu_risultati.SuspendLayout();
            pnlHideShow.SuspendLayout();
            panel8.SuspendLayout();
            contextmenu_detections.SuspendLayout();
            contextEsportaFile.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.Controls.Add(iconWavePresent);
            pnlHeader.Controls.Add(pnlDashboard);
            pnlHeader.Controls.Add(picSpuntaAttiva);
            pnlHeader.Controls.Add(picRfRunning);
            pnlHeader.Controls.Add(iconPictureBox7);
            pnlHeader.Controls.Add(lblTimer);
            pnlHeader.Controls.Add(lblDataLuogoOrganizzazione);
            pnlHeader.Controls.Add(lblNomeGara);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(2, 2);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(990, 141);
            pnlHeader.TabIndex = 0;
            // 
            // iconWavePresent
            // 
            iconWavePresent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            iconWavePresent.BackColor = Color.FromArgb(55, 55, 55);
            iconWavePresent.ForeColor = Color.FromArgb(255, 182, 15);
            iconWavePresent.IconChar = IconChar.Water;
            iconWavePresent.IconColor = Color.FromArgb(255, 182, 15);
            iconWavePresent.IconFont = IconFont.Regular;
            iconWavePresent.IconSize = 33;
            iconWavePresent.Location = new Point(657, 18);
            iconWavePresent.Name = "iconWavePresent";
            iconWavePresent.Size = new Size(33, 33);
            iconWavePresent.TabIndex = 52;
            iconWavePresent.TabStop = false;
            iconWavePresent.Visible = false;
            // 
            // pnlDashboard
            // 
            pnlDashboard.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlDashboard.AutoScroll = true;
            pnlDashboard.BackColor = Color.FromArgb(55, 55, 55);
            pnlDashboard.Controls.Add(bShowPerformance);
            pnlDashboard.Controls.Add(pnlPercorsi);
            pnlDashboard.Controls.Add(pnlIntermedi);
            pnlDashboard.Controls.Add(pnlSpunta);
            pnlDashboard.Controls.Add(panel5);
            pnlDashboard.Controls.Add(cmbShowColumns);
            pnlDashboard.Controls.Add(pnlCompletati);
            pnlDashboard.Controls.Add(pnlDetections);
            pnlDashboard.Controls.Add(pnlIscritti);
            pnlDashboard.Location = new Point(0, 64);
            pnlDashboard.Name = "pnlDashboard";
            pnlDashboard.Padding = new Padding(2);
            pnlDashboard.Size = new Size(990, 75);
            pnlDashboard.TabIndex = 1;
            // 
            // bShowPerformance
            // 
            bShowPerformance.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bShowPerformance.BackColor = Color.Transparent;
            bShowPerformance.FlatAppearance.BorderSize = 0;
            bShowPerformance.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bShowPerformance.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bShowPerformance.FlatStyle = FlatStyle.Flat;
            bShowPerformance.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bShowPerformance.ForeColor = Color.Transparent;
            bShowPerformance.IconChar = IconChar.ChartSimple;
            bShowPerformance.IconColor = Color.WhiteSmoke;
            bShowPerformance.IconFont = IconFont.Auto;
            bShowPerformance.IconSize = 26;
            bShowPerformance.Location = new Point(960, 6);
            bShowPerformance.Name = "bShowPerformance";
            bShowPerformance.Size = new Size(25, 25);
            bShowPerformance.TabIndex = 60;
            bShowPerformance.TextAlign = ContentAlignment.BottomCenter;
            bShowPerformance.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bShowPerformance, "Ricalcola posizioni");
            bShowPerformance.UseVisualStyleBackColor = false;
            bShowPerformance.Visible = false;
            bShowPerformance.Click += bShowPerformance_Click;
            // 
            // pnlPercorsi
            // 
            pnlPercorsi.BackColor = Color.FromArgb(68, 104, 125);
            pnlPercorsi.Controls.Add(bOpenPercorsi);
            pnlPercorsi.Controls.Add(iconButton1);
            pnlPercorsi.Controls.Add(lblNPercorsi);
            pnlPercorsi.Controls.Add(iconPictureBox9);
            pnlPercorsi.Controls.Add(lblNumPercorsi);
            pnlPercorsi.Location = new Point(5, 5);
            pnlPercorsi.Name = "pnlPercorsi";
            pnlPercorsi.Size = new Size(116, 62);
            pnlPercorsi.TabIndex = 48;
            pnlPercorsi.Click += bPercorsiDetail_Click;
            pnlPercorsi.MouseEnter += pnlPercorsi_MouseEnter;
            pnlPercorsi.MouseLeave += pnlPercorsi_MouseLeave;
            // 
            // bOpenPercorsi
            // 
            bOpenPercorsi.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bOpenPercorsi.BackColor = Color.Transparent;
            bOpenPercorsi.FlatAppearance.BorderSize = 0;
            bOpenPercorsi.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bOpenPercorsi.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bOpenPercorsi.FlatStyle = FlatStyle.Flat;
            bOpenPercorsi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bOpenPercorsi.ForeColor = Color.Transparent;
            bOpenPercorsi.IconChar = IconChar.MagnifyingGlass;
            bOpenPercorsi.IconColor = Color.WhiteSmoke;
            bOpenPercorsi.IconFont = IconFont.Auto;
            bOpenPercorsi.IconSize = 24;
            bOpenPercorsi.Location = new Point(88, 3);
            bOpenPercorsi.Name = "bOpenPercorsi";
            bOpenPercorsi.Size = new Size(25, 25);
            bOpenPercorsi.TabIndex = 45;
            bOpenPercorsi.TextAlign = ContentAlignment.BottomCenter;
            bOpenPercorsi.TextImageRelation = TextImageRelation.ImageAboveText;
            bOpenPercorsi.UseVisualStyleBackColor = false;
            bOpenPercorsi.Click += bPercorsiDetail_Click;
            bOpenPercorsi.MouseEnter += pnlPercorsi_MouseEnter;
            bOpenPercorsi.MouseLeave += pnlPercorsi_MouseLeave;
            // 
            // iconButton1
            // 
            iconButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            iconButton1.BackColor = Color.Transparent;
            iconButton1.FlatAppearance.BorderSize = 0;
            iconButton1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            iconButton1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            iconButton1.FlatStyle = FlatStyle.Flat;
            iconButton1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            iconButton1.ForeColor = Color.Transparent;
            iconButton1.IconChar = IconChar.MagnifyingGlass;
            iconButton1.IconColor = Color.WhiteSmoke;
            iconButton1.IconFont = IconFont.Auto;
            iconButton1.IconSize = 24;
            iconButton1.Location = new Point(89, -35);
            iconButton1.Name = "iconButton1";
            iconButton1.Size = new Size(25, 25);
            iconButton1.TabIndex = 44;
            iconButton1.TextAlign = ContentAlignment.BottomCenter;
            iconButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            iconButton1.UseVisualStyleBackColor = false;
            // 
            // lblNPercorsi
            // 
            lblNPercorsi.AutoSize = true;
            lblNPercorsi.BackColor = Color.Transparent;
            lblNPercorsi.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNPercorsi.ForeColor = Color.White;
            lblNPercorsi.Location = new Point(31, 32);
            lblNPercorsi.Name = "lblNPercorsi";
            lblNPercorsi.Size = new Size(19, 20);
            lblNPercorsi.TabIndex = 11;
            lblNPercorsi.Text = "0";
            lblNPercorsi.Click += bPercorsiDetail_Click;
            lblNPercorsi.MouseEnter += pnlPercorsi_MouseEnter;
            lblNPercorsi.MouseLeave += pnlPercorsi_MouseLeave;
            // 
            // iconPictureBox9
            // 
            iconPictureBox9.BackColor = Color.Transparent;
            iconPictureBox9.IconChar = IconChar.Route;
            iconPictureBox9.IconColor = Color.White;
            iconPictureBox9.IconFont = IconFont.Auto;
            iconPictureBox9.IconSize = 25;
            iconPictureBox9.Location = new Point(2, 32);
            iconPictureBox9.Name = "iconPictureBox9";
            iconPictureBox9.Size = new Size(25, 25);
            iconPictureBox9.TabIndex = 9;
            iconPictureBox9.TabStop = false;
            iconPictureBox9.Click += bPercorsiDetail_Click;
            iconPictureBox9.MouseEnter += pnlPercorsi_MouseEnter;
            iconPictureBox9.MouseLeave += pnlPercorsi_MouseLeave;
            // 
            // lblNumPercorsi
            // 
            lblNumPercorsi.AutoSize = true;
            lblNumPercorsi.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNumPercorsi.ForeColor = Color.White;
            lblNumPercorsi.Location = new Point(2, 7);
            lblNumPercorsi.Name = "lblNumPercorsi";
            lblNumPercorsi.Size = new Size(65, 16);
            lblNumPercorsi.TabIndex = 0;
            lblNumPercorsi.Text = "Percorsi";
            lblNumPercorsi.Click += bPercorsiDetail_Click;
            lblNumPercorsi.MouseEnter += pnlPercorsi_MouseEnter;
            lblNumPercorsi.MouseLeave += pnlPercorsi_MouseLeave;
            // 
            // pnlIntermedi
            // 
            pnlIntermedi.BackColor = Color.FromArgb(68, 104, 125);
            pnlIntermedi.Controls.Add(bIntermediDettagli);
            pnlIntermedi.Controls.Add(lblNIntermedi);
            pnlIntermedi.Controls.Add(iconPictureBox8);
            pnlIntermedi.Controls.Add(lblIntermedi);
            pnlIntermedi.Location = new Point(605, 5);
            pnlIntermedi.Name = "pnlIntermedi";
            pnlIntermedi.Size = new Size(116, 62);
            pnlIntermedi.TabIndex = 47;
            pnlIntermedi.Click += bOpenIntermedi_Click;
            pnlIntermedi.MouseEnter += pnlIntermedi_MouseEnter;
            pnlIntermedi.MouseLeave += pnlIntermedi_MouseLeave;
            // 
            // bIntermediDettagli
            // 
            bIntermediDettagli.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bIntermediDettagli.BackColor = Color.Transparent;
            bIntermediDettagli.FlatAppearance.BorderSize = 0;
            bIntermediDettagli.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bIntermediDettagli.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bIntermediDettagli.FlatStyle = FlatStyle.Flat;
            bIntermediDettagli.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bIntermediDettagli.ForeColor = Color.Transparent;
            bIntermediDettagli.IconChar = IconChar.MagnifyingGlass;
            bIntermediDettagli.IconColor = Color.WhiteSmoke;
            bIntermediDettagli.IconFont = IconFont.Auto;
            bIntermediDettagli.IconSize = 24;
            bIntermediDettagli.Location = new Point(88, 3);
            bIntermediDettagli.Name = "bIntermediDettagli";
            bIntermediDettagli.Size = new Size(25, 25);
            bIntermediDettagli.TabIndex = 46;
            bIntermediDettagli.TextAlign = ContentAlignment.BottomCenter;
            bIntermediDettagli.TextImageRelation = TextImageRelation.ImageAboveText;
            bIntermediDettagli.UseVisualStyleBackColor = false;
            bIntermediDettagli.Click += bOpenIntermedi_Click;
            bIntermediDettagli.MouseEnter += pnlIntermedi_MouseEnter;
            bIntermediDettagli.MouseLeave += pnlIntermedi_MouseLeave;
            // 
            // lblNIntermedi
            // 
            lblNIntermedi.AutoSize = true;
            lblNIntermedi.BackColor = Color.Transparent;
            lblNIntermedi.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNIntermedi.ForeColor = Color.White;
            lblNIntermedi.Location = new Point(31, 32);
            lblNIntermedi.Name = "lblNIntermedi";
            lblNIntermedi.Size = new Size(19, 20);
            lblNIntermedi.TabIndex = 11;
            lblNIntermedi.Text = "0";
            lblNIntermedi.Click += bOpenIntermedi_Click;
            lblNIntermedi.MouseEnter += pnlIntermedi_MouseEnter;
            lblNIntermedi.MouseLeave += pnlIntermedi_MouseLeave;
            // 
            // iconPictureBox8
            // 
            iconPictureBox8.BackColor = Color.Transparent;
            iconPictureBox8.IconChar = IconChar.LocationDot;
            iconPictureBox8.IconColor = Color.White;
            iconPictureBox8.IconFont = IconFont.Auto;
            iconPictureBox8.IconSize = 25;
            iconPictureBox8.Location = new Point(2, 32);
            iconPictureBox8.Name = "iconPictureBox8";
            iconPictureBox8.Size = new Size(25, 25);
            iconPictureBox8.TabIndex = 9;
            iconPictureBox8.TabStop = false;
            iconPictureBox8.Click += bOpenIntermedi_Click;
            iconPictureBox8.MouseEnter += pnlIntermedi_MouseEnter;
            iconPictureBox8.MouseLeave += pnlIntermedi_MouseLeave;
            // 
            // lblIntermedi
            // 
            lblIntermedi.AutoSize = true;
            lblIntermedi.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblIntermedi.ForeColor = Color.White;
            lblIntermedi.Location = new Point(3, 7);
            lblIntermedi.Name = "lblIntermedi";
            lblIntermedi.Size = new Size(71, 16);
            lblIntermedi.TabIndex = 0;
            lblIntermedi.Text = "Intermedi";
            lblIntermedi.Click += bOpenIntermedi_Click;
            lblIntermedi.MouseEnter += pnlIntermedi_MouseEnter;
            lblIntermedi.MouseLeave += pnlIntermedi_MouseLeave;
            // 
            // pnlSpunta
            // 
            pnlSpunta.BackColor = Color.FromArgb(68, 104, 125);
            pnlSpunta.Controls.Add(bStartStopSpunta);
            pnlSpunta.Controls.Add(lblNSpunta);
            pnlSpunta.Controls.Add(iconPictureBox4);
            pnlSpunta.Controls.Add(lblSpunta);
            pnlSpunta.Location = new Point(245, 5);
            pnlSpunta.Name = "pnlSpunta";
            pnlSpunta.Size = new Size(116, 62);
            pnlSpunta.TabIndex = 45;
            pnlSpunta.Click += bStartStopSpunta_Click;
            pnlSpunta.MouseEnter += pnlSpunta_MouseEnter;
            pnlSpunta.MouseLeave += pnlSpunta_MouseLeave;
            // 
            // bStartStopSpunta
            // 
            bStartStopSpunta.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bStartStopSpunta.BackColor = Color.Transparent;
            bStartStopSpunta.FlatAppearance.BorderSize = 0;
            bStartStopSpunta.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bStartStopSpunta.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bStartStopSpunta.FlatStyle = FlatStyle.Flat;
            bStartStopSpunta.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bStartStopSpunta.ForeColor = Color.Transparent;
            bStartStopSpunta.IconChar = IconChar.Square;
            bStartStopSpunta.IconColor = Color.WhiteSmoke;
            bStartStopSpunta.IconFont = IconFont.Auto;
            bStartStopSpunta.IconSize = 24;
            bStartStopSpunta.Location = new Point(87, 2);
            bStartStopSpunta.Name = "bStartStopSpunta";
            bStartStopSpunta.Size = new Size(25, 25);
            bStartStopSpunta.TabIndex = 45;
            bStartStopSpunta.TextAlign = ContentAlignment.BottomCenter;
            bStartStopSpunta.TextImageRelation = TextImageRelation.ImageAboveText;
            bStartStopSpunta.UseVisualStyleBackColor = false;
            bStartStopSpunta.Click += bStartStopSpunta_Click;
            bStartStopSpunta.MouseDown += bBottom_MouseDown;
            bStartStopSpunta.MouseEnter += pnlSpunta_MouseEnter;
            bStartStopSpunta.MouseLeave += pnlSpunta_MouseLeave;
            bStartStopSpunta.MouseHover += bBottom_MouseHover;
            bStartStopSpunta.MouseUp += bBottom_MouseUp;
            // 
            // lblNSpunta
            // 
            lblNSpunta.AutoSize = true;
            lblNSpunta.BackColor = Color.Transparent;
            lblNSpunta.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNSpunta.ForeColor = Color.White;
            lblNSpunta.Location = new Point(31, 32);
            lblNSpunta.Name = "lblNSpunta";
            lblNSpunta.Size = new Size(19, 20);
            lblNSpunta.TabIndex = 11;
            lblNSpunta.Text = "0";
            lblNSpunta.Click += bStartStopSpunta_Click;
            lblNSpunta.MouseEnter += pnlSpunta_MouseEnter;
            lblNSpunta.MouseLeave += pnlSpunta_MouseLeave;
            // 
            // iconPictureBox4
            // 
            iconPictureBox4.BackColor = Color.Transparent;
            iconPictureBox4.IconChar = IconChar.Thumbtack;
            iconPictureBox4.IconColor = Color.White;
            iconPictureBox4.IconFont = IconFont.Regular;
            iconPictureBox4.IconSize = 25;
            iconPictureBox4.Location = new Point(2, 32);
            iconPictureBox4.Name = "iconPictureBox4";
            iconPictureBox4.Size = new Size(25, 25);
            iconPictureBox4.TabIndex = 9;
            iconPictureBox4.TabStop = false;
            iconPictureBox4.Click += bStartStopSpunta_Click;
            iconPictureBox4.MouseEnter += pnlSpunta_MouseEnter;
            iconPictureBox4.MouseLeave += pnlSpunta_MouseLeave;
            // 
            // lblSpunta
            // 
            lblSpunta.AutoSize = true;
            lblSpunta.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSpunta.ForeColor = Color.White;
            lblSpunta.Location = new Point(3, 5);
            lblSpunta.Name = "lblSpunta";
            lblSpunta.Size = new Size(55, 16);
            lblSpunta.TabIndex = 0;
            lblSpunta.Text = "Spunta";
            lblSpunta.Click += bStartStopSpunta_Click;
            lblSpunta.MouseEnter += pnlSpunta_MouseEnter;
            lblSpunta.MouseLeave += pnlSpunta_MouseLeave;
            // 
            // panel5
            // 
            panel5.BackColor = Color.FromArgb(68, 104, 125);
            panel5.Controls.Add(lblMostraNascondiColonne);
            panel5.Location = new Point(725, 5);
            panel5.Name = "panel5";
            panel5.Size = new Size(212, 27);
            panel5.TabIndex = 44;
            // 
            // lblMostraNascondiColonne
            // 
            lblMostraNascondiColonne.AutoSize = true;
            lblMostraNascondiColonne.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMostraNascondiColonne.ForeColor = Color.White;
            lblMostraNascondiColonne.Location = new Point(5, 5);
            lblMostraNascondiColonne.Name = "lblMostraNascondiColonne";
            lblMostraNascondiColonne.Size = new Size(184, 16);
            lblMostraNascondiColonne.TabIndex = 0;
            lblMostraNascondiColonne.Text = "Mostra/Nascondi colonne";
            // 
            // cmbShowColumns
            // 
            cmbShowColumns.ComboBoxMode = Syncfusion.WinForms.ListView.Enums.ComboBoxMode.MultiSelection;
            cmbShowColumns.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.Center;
            cmbShowColumns.Location = new Point(725, 31);
            cmbShowColumns.Name = "cmbShowColumns";
            cmbShowColumns.Size = new Size(212, 36);
            cmbShowColumns.Style.TokenStyle.CloseButtonBackColor = Color.FromArgb(255, 255, 255);
            cmbShowColumns.TabIndex = 43;
            cmbShowColumns.TabStop = false;
            // 
            // pnlCompletati
            // 
            pnlCompletati.BackColor = Color.FromArgb(68, 104, 125);
            pnlCompletati.Controls.Add(lblFinishers);
            pnlCompletati.Controls.Add(lblNCompletati);
            pnlCompletati.Controls.Add(iconPictureBox3);
            pnlCompletati.Location = new Point(365, 5);
            pnlCompletati.Name = "pnlCompletati";
            pnlCompletati.Size = new Size(116, 62);
            pnlCompletati.TabIndex = 14;
            // 
            // lblFinishers
            // 
            lblFinishers.AutoSize = true;
            lblFinishers.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFinishers.ForeColor = Color.White;
            lblFinishers.Location = new Point(3, 6);
            lblFinishers.Name = "lblFinishers";
            lblFinishers.Size = new Size(81, 16);
            lblFinishers.TabIndex = 0;
            lblFinishers.Text = "Completati";
            // 
            // lblNCompletati
            // 
            lblNCompletati.AutoSize = true;
            lblNCompletati.BackColor = Color.Transparent;
            lblNCompletati.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNCompletati.ForeColor = Color.White;
            lblNCompletati.Location = new Point(31, 32);
            lblNCompletati.Name = "lblNCompletati";
            lblNCompletati.Size = new Size(19, 20);
            lblNCompletati.TabIndex = 11;
            lblNCompletati.Text = "0";
            // 
            // iconPictureBox3
            // 
            iconPictureBox3.BackColor = Color.Transparent;
            iconPictureBox3.IconChar = IconChar.FlagCheckered;
            iconPictureBox3.IconColor = Color.White;
            iconPictureBox3.IconFont = IconFont.Auto;
            iconPictureBox3.IconSize = 25;
            iconPictureBox3.Location = new Point(2, 34);
            iconPictureBox3.Name = "iconPictureBox3";
            iconPictureBox3.Size = new Size(25, 25);
            iconPictureBox3.TabIndex = 9;
            iconPictureBox3.TabStop = false;
            // 
            // pnlDetections
            // 
            pnlDetections.BackColor = Color.FromArgb(68, 104, 125);
            pnlDetections.Controls.Add(bRilevazioniDettagli);
            pnlDetections.Controls.Add(lblNdetections);
            pnlDetections.Controls.Add(iconPictureBox2);
            pnlDetections.Controls.Add(lblDetections);
            pnlDetections.Location = new Point(485, 5);
            pnlDetections.Name = "pnlDetections";
            pnlDetections.Size = new Size(116, 62);
            pnlDetections.TabIndex = 13;
            pnlDetections.Click += bOpenRilevazioni_Click;
            pnlDetections.MouseEnter += lblNdetections_MouseEnter;
            pnlDetections.MouseLeave += lblNdetections_MouseLeave;
            // 
            // bRilevazioniDettagli
            // 
            bRilevazioniDettagli.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bRilevazioniDettagli.BackColor = Color.Transparent;
            bRilevazioniDettagli.FlatAppearance.BorderSize = 0;
            bRilevazioniDettagli.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bRilevazioniDettagli.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bRilevazioniDettagli.FlatStyle = FlatStyle.Flat;
            bRilevazioniDettagli.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bRilevazioniDettagli.ForeColor = Color.Transparent;
            bRilevazioniDettagli.IconChar = IconChar.MagnifyingGlass;
            bRilevazioniDettagli.IconColor = Color.WhiteSmoke;
            bRilevazioniDettagli.IconFont = IconFont.Auto;
            bRilevazioniDettagli.IconSize = 24;
            bRilevazioniDettagli.Location = new Point(90, 1);
            bRilevazioniDettagli.Name = "bRilevazioniDettagli";
            bRilevazioniDettagli.Size = new Size(25, 25);
            bRilevazioniDettagli.TabIndex = 45;
            bRilevazioniDettagli.TextAlign = ContentAlignment.BottomCenter;
            bRilevazioniDettagli.TextImageRelation = TextImageRelation.ImageAboveText;
            bRilevazioniDettagli.UseVisualStyleBackColor = false;
            bRilevazioniDettagli.Click += bOpenRilevazioni_Click;
            bRilevazioniDettagli.MouseEnter += lblNdetections_MouseEnter;
            bRilevazioniDettagli.MouseLeave += lblNdetections_MouseLeave;
            // 
            // lblNdetections
            // 
            lblNdetections.AutoSize = true;
            lblNdetections.BackColor = Color.Transparent;
            lblNdetections.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNdetections.ForeColor = Color.White;
            lblNdetections.Location = new Point(31, 32);
            lblNdetections.Name = "lblNdetections";
            lblNdetections.Size = new Size(19, 20);
            lblNdetections.TabIndex = 11;
            lblNdetections.Text = "0";
            lblNdetections.Click += bOpenRilevazioni_Click;
            lblNdetections.MouseEnter += lblNdetections_MouseEnter;
            lblNdetections.MouseLeave += lblNdetections_MouseLeave;
            // 
            // iconPictureBox2
            // 
            iconPictureBox2.BackColor = Color.Transparent;
            iconPictureBox2.IconChar = IconChar.SatelliteDish;
            iconPictureBox2.IconColor = Color.White;
            iconPictureBox2.IconFont = IconFont.Auto;
            iconPictureBox2.IconSize = 25;
            iconPictureBox2.Location = new Point(2, 32);
            iconPictureBox2.Name = "iconPictureBox2";
            iconPictureBox2.Size = new Size(25, 25);
            iconPictureBox2.TabIndex = 9;
            iconPictureBox2.TabStop = false;
            iconPictureBox2.Click += bOpenRilevazioni_Click;
            iconPictureBox2.MouseEnter += lblNdetections_MouseEnter;
            iconPictureBox2.MouseLeave += lblNdetections_MouseLeave;
            // 
            // lblDetections
            // 
            lblDetections.AutoSize = true;
            lblDetections.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDetections.ForeColor = Color.White;
            lblDetections.Location = new Point(3, 5);
            lblDetections.Name = "lblDetections";
            lblDetections.Size = new Size(84, 16);
            lblDetections.TabIndex = 0;
            lblDetections.Text = "Rilevazioni";
            lblDetections.Click += bOpenRilevazioni_Click;
            lblDetections.MouseEnter += lblNdetections_MouseEnter;
            lblDetections.MouseLeave += lblNdetections_MouseLeave;
            // 
            // pnlIscritti
            // 
            pnlIscritti.BackColor = Color.FromArgb(68, 104, 125);
            pnlIscritti.Controls.Add(bOpenIscritti);
            pnlIscritti.Controls.Add(lblNiscritti);
            pnlIscritti.Controls.Add(iconPictureBox1);
            pnlIscritti.Controls.Add(lblIscritti);
            pnlIscritti.Location = new Point(125, 5);
            pnlIscritti.Name = "pnlIscritti";
            pnlIscritti.Size = new Size(116, 62);
            pnlIscritti.TabIndex = 12;
            pnlIscritti.Click += bOpenIscritti_Click;
            pnlIscritti.MouseEnter += pnlIscritti_MouseEnter;
            pnlIscritti.MouseLeave += pnlIscritti_MouseLeave;
            // 
            // bOpenIscritti
            // 
            bOpenIscritti.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bOpenIscritti.BackColor = Color.Transparent;
            bOpenIscritti.FlatAppearance.BorderSize = 0;
            bOpenIscritti.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bOpenIscritti.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bOpenIscritti.FlatStyle = FlatStyle.Flat;
            bOpenIscritti.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bOpenIscritti.ForeColor = Color.Transparent;
            bOpenIscritti.IconChar = IconChar.MagnifyingGlass;
            bOpenIscritti.IconColor = Color.WhiteSmoke;
            bOpenIscritti.IconFont = IconFont.Auto;
            bOpenIscritti.IconSize = 24;
            bOpenIscritti.Location = new Point(89, 3);
            bOpenIscritti.Name = "bOpenIscritti";
            bOpenIscritti.Size = new Size(25, 25);
            bOpenIscritti.TabIndex = 44;
            bOpenIscritti.TextAlign = ContentAlignment.BottomCenter;
            bOpenIscritti.TextImageRelation = TextImageRelation.ImageAboveText;
            bOpenIscritti.UseVisualStyleBackColor = false;
            bOpenIscritti.Click += bOpenIscritti_Click;
            bOpenIscritti.MouseEnter += pnlIscritti_MouseEnter;
            bOpenIscritti.MouseLeave += pnlIscritti_MouseLeave;
            // 
            // lblNiscritti
            // 
            lblNiscritti.AutoSize = true;
            lblNiscritti.BackColor = Color.Transparent;
            lblNiscritti.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNiscritti.ForeColor = Color.White;
            lblNiscritti.Location = new Point(31, 32);
            lblNiscritti.Name = "lblNiscritti";
            lblNiscritti.Size = new Size(19, 20);
            lblNiscritti.TabIndex = 11;
            lblNiscritti.Text = "0";
            lblNiscritti.Click += bOpenIscritti_Click;
            lblNiscritti.MouseEnter += pnlIscritti_MouseEnter;
            lblNiscritti.MouseLeave += pnlIscritti_MouseLeave;
            // 
            // iconPictureBox1
            // 
            iconPictureBox1.BackColor = Color.Transparent;
            iconPictureBox1.IconChar = IconChar.PeopleGroup;
            iconPictureBox1.IconColor = Color.White;
            iconPictureBox1.IconFont = IconFont.Auto;
            iconPictureBox1.IconSize = 25;
            iconPictureBox1.Location = new Point(2, 32);
            iconPictureBox1.Name = "iconPictureBox1";
            iconPictureBox1.Size = new Size(25, 25);
            iconPictureBox1.TabIndex = 9;
            iconPictureBox1.TabStop = false;
            iconPictureBox1.Click += bOpenIscritti_Click;
            iconPictureBox1.MouseEnter += pnlIscritti_MouseEnter;
            iconPictureBox1.MouseLeave += pnlIscritti_MouseLeave;
            // 
            // lblIscritti
            // 
            lblIscritti.AutoSize = true;
            lblIscritti.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblIscritti.ForeColor = Color.White;
            lblIscritti.Location = new Point(2, 7);
            lblIscritti.Name = "lblIscritti";
            lblIscritti.Size = new Size(48, 16);
            lblIscritti.TabIndex = 0;
            lblIscritti.Text = "Iscritti";
            lblIscritti.Click += bOpenIscritti_Click;
            lblIscritti.MouseEnter += pnlIscritti_MouseEnter;
            lblIscritti.MouseLeave += pnlIscritti_MouseLeave;
            // 
            // picSpuntaAttiva
            // 
            picSpuntaAttiva.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picSpuntaAttiva.BackColor = Color.FromArgb(55, 55, 55);
            picSpuntaAttiva.ForeColor = Color.FromArgb(255, 182, 15);
            picSpuntaAttiva.IconChar = IconChar.Thumbtack;
            picSpuntaAttiva.IconColor = Color.FromArgb(255, 182, 15);
            picSpuntaAttiva.IconFont = IconFont.Regular;
            picSpuntaAttiva.IconSize = 33;
            picSpuntaAttiva.Location = new Point(702, 18);
            picSpuntaAttiva.Name = "picSpuntaAttiva";
            picSpuntaAttiva.Size = new Size(33, 33);
            picSpuntaAttiva.TabIndex = 51;
            picSpuntaAttiva.TabStop = false;
            picSpuntaAttiva.Visible = false;
            // 
            // picRfRunning
            // 
            picRfRunning.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picRfRunning.Image = Properties.Resources.rf_status;
            picRfRunning.Location = new Point(747, 18);
            picRfRunning.Name = "picRfRunning";
            picRfRunning.Size = new Size(33, 33);
            picRfRunning.SizeMode = PictureBoxSizeMode.Zoom;
            picRfRunning.TabIndex = 50;
            picRfRunning.TabStop = false;
            picRfRunning.Visible = false;
            // 
            // iconPictureBox7
            // 
            iconPictureBox7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            iconPictureBox7.BackColor = Color.FromArgb(55, 55, 55);
            iconPictureBox7.ForeColor = Color.FromArgb(255, 182, 15);
            iconPictureBox7.IconChar = IconChar.Clock;
            iconPictureBox7.IconColor = Color.FromArgb(255, 182, 15);
            iconPictureBox7.IconFont = IconFont.Regular;
            iconPictureBox7.IconSize = 33;
            iconPictureBox7.Location = new Point(792, 18);
            iconPictureBox7.Name = "iconPictureBox7";
            iconPictureBox7.Size = new Size(33, 33);
            iconPictureBox7.TabIndex = 49;
            iconPictureBox7.TabStop = false;
            // 
            // lblTimer
            // 
            lblTimer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblTimer.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTimer.ForeColor = Color.WhiteSmoke;
            lblTimer.Location = new Point(826, 7);
            lblTimer.Name = "lblTimer";
            lblTimer.Size = new Size(155, 49);
            lblTimer.TabIndex = 2;
            lblTimer.Text = "00:00:00";
            lblTimer.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDataLuogoOrganizzazione
            // 
            lblDataLuogoOrganizzazione.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblDataLuogoOrganizzazione.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            lblDataLuogoOrganizzazione.ForeColor = Color.White;
            lblDataLuogoOrganizzazione.Location = new Point(7, 35);
            lblDataLuogoOrganizzazione.Name = "lblDataLuogoOrganizzazione";
            lblDataLuogoOrganizzazione.Size = new Size(545, 28);
            lblDataLuogoOrganizzazione.TabIndex = 1;
            lblDataLuogoOrganizzazione.Text = "Data Ora - Organizzazione";
            // 
            // lblNomeGara
            // 
            lblNomeGara.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblNomeGara.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNomeGara.ForeColor = Color.White;
            lblNomeGara.Location = new Point(7, 3);
            lblNomeGara.Name = "lblNomeGara";
            lblNomeGara.Size = new Size(545, 30);
            lblNomeGara.TabIndex = 0;
            lblNomeGara.Text = "Nome Evento";
            // 
            // bDeselectAll
            // 
            bDeselectAll.BackColor = Color.FromArgb(55, 55, 55);
            bDeselectAll.FlatAppearance.BorderSize = 0;
            bDeselectAll.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDeselectAll.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDeselectAll.FlatStyle = FlatStyle.Flat;
            bDeselectAll.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bDeselectAll.ForeColor = Color.Transparent;
            bDeselectAll.IconChar = IconChar.FilterCircleXmark;
            bDeselectAll.IconColor = Color.White;
            bDeselectAll.IconFont = IconFont.Regular;
            bDeselectAll.IconSize = 25;
            bDeselectAll.Location = new Point(2, 6);
            bDeselectAll.Name = "bDeselectAll";
            bDeselectAll.Size = new Size(25, 25);
            bDeselectAll.TabIndex = 46;
            bDeselectAll.TextAlign = ContentAlignment.MiddleLeft;
            bDeselectAll.TextImageRelation = TextImageRelation.ImageAboveText;
            bDeselectAll.UseVisualStyleBackColor = false;
            bDeselectAll.Visible = false;
            bDeselectAll.Click += bDeselectAll_Click;
            bDeselectAll.MouseDown += bBottom_MouseDown;
            bDeselectAll.MouseLeave += bBottom_MouseLeave;
            bDeselectAll.MouseHover += bBottom_MouseHover;
            bDeselectAll.MouseUp += bBottom_MouseUp;
            // 
            // cmbPercorsi
            // 
            cmbPercorsi.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.Center;
            cmbPercorsi.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            cmbPercorsi.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbPercorsi.Location = new Point(3, 54);
            cmbPercorsi.Name = "cmbPercorsi";
            cmbPercorsi.Size = new Size(158, 20);
            cmbPercorsi.Style.DropDownStyle.BorderColor = Color.FromArgb(100, 100, 100);
            cmbPercorsi.Style.EditorStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbPercorsi.Style.ReadOnlyEditorStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbPercorsi.Style.TokenStyle.CloseButtonBackColor = Color.FromArgb(255, 255, 255);
            cmbPercorsi.Style.TokenStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbPercorsi.TabIndex = 44;
            cmbPercorsi.SelectedIndexChanged += cmbPercorsi_SelectedIndexChanged;
            // 
            // pnlCommands
            // 
            pnlCommands.Controls.Add(grpStatus);
            pnlCommands.Controls.Add(grpRisultati);
            pnlCommands.Controls.Add(grpFiles);
            pnlCommands.Controls.Add(grpDispositivi);
            pnlCommands.Controls.Add(bImpostazioni);
            pnlCommands.Dock = DockStyle.Bottom;
            pnlCommands.Location = new Point(2, 633);
            pnlCommands.Name = "pnlCommands";
            pnlCommands.Padding = new Padding(2);
            pnlCommands.Size = new Size(990, 83);
            pnlCommands.TabIndex = 3;
            // 
            // grpStatus
            // 
            grpStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpStatus.Controls.Add(pnlDev);
            grpStatus.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            grpStatus.ForeColor = Color.White;
            grpStatus.Location = new Point(627, 5);
            grpStatus.Name = "grpStatus";
            grpStatus.Size = new Size(356, 73);
            grpStatus.TabIndex = 48;
            grpStatus.TabStop = false;
            grpStatus.Text = "Status";
            // 
            // pnlDev
            // 
            pnlDev.AutoScroll = true;
            pnlDev.Dock = DockStyle.Fill;
            pnlDev.Location = new Point(3, 18);
            pnlDev.Name = "pnlDev";
            pnlDev.Size = new Size(350, 52);
            pnlDev.TabIndex = 0;
            // 
            // grpRisultati
            // 
            grpRisultati.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            grpRisultati.Controls.Add(bStampa);
            grpRisultati.Controls.Add(bPubblica);
            grpRisultati.Controls.Add(bMonitorEsterno);
            grpRisultati.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            grpRisultati.ForeColor = Color.White;
            grpRisultati.Location = new Point(190, 5);
            grpRisultati.Name = "grpRisultati";
            grpRisultati.Size = new Size(246, 73);
            grpRisultati.TabIndex = 47;
            grpRisultati.TabStop = false;
            grpRisultati.Text = "Risultati";
            // 
            // bStampa
            // 
            bStampa.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bStampa.BackColor = Color.Transparent;
            bStampa.FlatAppearance.BorderSize = 0;
            bStampa.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bStampa.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bStampa.FlatStyle = FlatStyle.Flat;
            bStampa.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bStampa.ForeColor = Color.Transparent;
            bStampa.IconChar = IconChar.Print;
            bStampa.IconColor = Color.WhiteSmoke;
            bStampa.IconFont = IconFont.Regular;
            bStampa.IconSize = 30;
            bStampa.Location = new Point(10, 17);
            bStampa.Name = "bStampa";
            bStampa.Size = new Size(65, 50);
            bStampa.TabIndex = 36;
            bStampa.Text = "Report";
            bStampa.TextAlign = ContentAlignment.BottomCenter;
            bStampa.TextImageRelation = TextImageRelation.ImageAboveText;
            bStampa.UseVisualStyleBackColor = false;
            bStampa.Click += bStampa_Click;
            bStampa.MouseDown += bBottom_MouseDown;
            bStampa.MouseLeave += bBottom_MouseLeave;
            bStampa.MouseHover += bBottom_MouseHover;
            bStampa.MouseUp += bBottom_MouseUp;
            // 
            // bPubblica
            // 
            bPubblica.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bPubblica.BackColor = Color.Transparent;
            bPubblica.FlatAppearance.BorderSize = 0;
            bPubblica.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bPubblica.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bPubblica.FlatStyle = FlatStyle.Flat;
            bPubblica.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bPubblica.ForeColor = Color.Transparent;
            bPubblica.IconChar = IconChar.PaperPlane;
            bPubblica.IconColor = Color.WhiteSmoke;
            bPubblica.IconFont = IconFont.Regular;
            bPubblica.IconSize = 30;
            bPubblica.Location = new Point(90, 17);
            bPubblica.Name = "bPubblica";
            bPubblica.Size = new Size(65, 50);
            bPubblica.TabIndex = 39;
            bPubblica.Text = Properties.resource.pubblica;
            bPubblica.TextAlign = ContentAlignment.BottomCenter;
            bPubblica.TextImageRelation = TextImageRelation.ImageAboveText;
            bPubblica.UseVisualStyleBackColor = false;
            bPubblica.Click += bPubblica_Click;
            bPubblica.MouseDown += bBottom_MouseDown;
            bPubblica.MouseLeave += bBottom_MouseLeave;
            bPubblica.MouseHover += bBottom_MouseHover;
            bPubblica.MouseUp += bBottom_MouseUp;
            // 
            // bMonitorEsterno
            // 
            bMonitorEsterno.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bMonitorEsterno.BackColor = Color.Transparent;
            bMonitorEsterno.FlatAppearance.BorderSize = 0;
            bMonitorEsterno.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bMonitorEsterno.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bMonitorEsterno.FlatStyle = FlatStyle.Flat;
            bMonitorEsterno.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bMonitorEsterno.ForeColor = Color.Transparent;
            bMonitorEsterno.IconChar = IconChar.Desktop;
            bMonitorEsterno.IconColor = Color.WhiteSmoke;
            bMonitorEsterno.IconFont = IconFont.Auto;
            bMonitorEsterno.IconSize = 30;
            bMonitorEsterno.Location = new Point(170, 17);
            bMonitorEsterno.Name = "bMonitorEsterno";
            bMonitorEsterno.Size = new Size(65, 50);
            bMonitorEsterno.TabIndex = 40;
            bMonitorEsterno.Text = "Monitor";
            bMonitorEsterno.TextAlign = ContentAlignment.BottomCenter;
            bMonitorEsterno.TextImageRelation = TextImageRelation.ImageAboveText;
            bMonitorEsterno.UseVisualStyleBackColor = false;
            bMonitorEsterno.Click += bMonitorEsterno_Click;
            bMonitorEsterno.MouseDown += bBottom_MouseDown;
            bMonitorEsterno.MouseLeave += bBottom_MouseLeave;
            bMonitorEsterno.MouseHover += bBottom_MouseHover;
            bMonitorEsterno.MouseUp += bBottom_MouseUp;
            // 
            // grpFiles
            // 
            grpFiles.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            grpFiles.Controls.Add(bImportCsv);
            grpFiles.Controls.Add(bExportFile);
            grpFiles.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            grpFiles.ForeColor = Color.White;
            grpFiles.Location = new Point(6, 5);
            grpFiles.Name = "grpFiles";
            grpFiles.Size = new Size(177, 73);
            grpFiles.TabIndex = 46;
            grpFiles.TabStop = false;
            grpFiles.Text = "File";
            // 
            // bImportCsv
            // 
            bImportCsv.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bImportCsv.BackColor = Color.Transparent;
            bImportCsv.FlatAppearance.BorderSize = 0;
            bImportCsv.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bImportCsv.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bImportCsv.FlatStyle = FlatStyle.Flat;
            bImportCsv.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bImportCsv.ForeColor = Color.Transparent;
            bImportCsv.IconChar = IconChar.FileArrowUp;
            bImportCsv.IconColor = Color.WhiteSmoke;
            bImportCsv.IconFont = IconFont.Regular;
            bImportCsv.IconSize = 30;
            bImportCsv.Location = new Point(10, 17);
            bImportCsv.Name = "bImportCsv";
            bImportCsv.Size = new Size(65, 50);
            bImportCsv.TabIndex = 38;
            bImportCsv.Text = Properties.resource.importa;
            bImportCsv.TextImageRelation = TextImageRelation.ImageAboveText;
            bImportCsv.UseVisualStyleBackColor = false;
            bImportCsv.Click += bImportCsv_Click;
            bImportCsv.MouseDown += bBottom_MouseDown;
            bImportCsv.MouseLeave += bBottom_MouseLeave;
            bImportCsv.MouseHover += bBottom_MouseHover;
            bImportCsv.MouseUp += bBottom_MouseUp;
            // 
            // bExportFile
            // 
            bExportFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bExportFile.BackColor = Color.Transparent;
            bExportFile.FlatAppearance.BorderSize = 0;
            bExportFile.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bExportFile.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bExportFile.FlatStyle = FlatStyle.Flat;
            bExportFile.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bExportFile.ForeColor = Color.Transparent;
            bExportFile.IconChar = IconChar.FileArrowDown;
            bExportFile.IconColor = Color.WhiteSmoke;
            bExportFile.IconFont = IconFont.Regular;
            bExportFile.IconSize = 30;
            bExportFile.Location = new Point(90, 17);
            bExportFile.Name = "bExportFile";
            bExportFile.Size = new Size(65, 50);
            bExportFile.TabIndex = 44;
            bExportFile.Text = "Export";
            bExportFile.TextAlign = ContentAlignment.BottomCenter;
            bExportFile.TextImageRelation = TextImageRelation.ImageAboveText;
            bExportFile.UseVisualStyleBackColor = false;
            bExportFile.Click += bExportFile_Click;
            bExportFile.MouseDown += bBottom_MouseDown;
            bExportFile.MouseLeave += bBottom_MouseLeave;
            bExportFile.MouseHover += bBottom_MouseHover;
            bExportFile.MouseUp += bBottom_MouseUp;
            // 
            // grpDispositivi
            // 
            grpDispositivi.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            grpDispositivi.Controls.Add(bBox);
            grpDispositivi.Controls.Add(bLcdserial);
            grpDispositivi.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            grpDispositivi.ForeColor = Color.White;
            grpDispositivi.Location = new Point(443, 5);
            grpDispositivi.Name = "grpDispositivi";
            grpDispositivi.Size = new Size(177, 73);
            grpDispositivi.TabIndex = 45;
            grpDispositivi.TabStop = false;
            grpDispositivi.Text = "Dispositivi";
            // 
            // bBox
            // 
            bBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bBox.BackColor = Color.Transparent;
            bBox.FlatAppearance.BorderSize = 0;
            bBox.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bBox.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bBox.FlatStyle = FlatStyle.Flat;
            bBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bBox.ForeColor = Color.Transparent;
            bBox.IconChar = IconChar.Suitcase;
            bBox.IconColor = Color.WhiteSmoke;
            bBox.IconFont = IconFont.Auto;
            bBox.IconSize = 30;
            bBox.Location = new Point(14, 17);
            bBox.Name = "bBox";
            bBox.Size = new Size(65, 50);
            bBox.TabIndex = 41;
            bBox.Text = "Box";
            bBox.TextAlign = ContentAlignment.BottomCenter;
            bBox.TextImageRelation = TextImageRelation.ImageAboveText;
            bBox.UseVisualStyleBackColor = false;
            bBox.Click += bBox_Click;
            bBox.MouseDown += bBottom_MouseDown;
            bBox.MouseLeave += bBottom_MouseLeave;
            bBox.MouseHover += bBottom_MouseHover;
            bBox.MouseUp += bBottom_MouseUp;
            // 
            // bLcdserial
            // 
            bLcdserial.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bLcdserial.BackColor = Color.Transparent;
            bLcdserial.FlatAppearance.BorderSize = 0;
            bLcdserial.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bLcdserial.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bLcdserial.FlatStyle = FlatStyle.Flat;
            bLcdserial.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bLcdserial.ForeColor = Color.Transparent;
            bLcdserial.IconChar = IconChar.SolarPanel;
            bLcdserial.IconColor = Color.WhiteSmoke;
            bLcdserial.IconFont = IconFont.Auto;
            bLcdserial.IconSize = 30;
            bLcdserial.Location = new Point(95, 17);
            bLcdserial.Name = "bLcdserial";
            bLcdserial.Size = new Size(65, 50);
            bLcdserial.TabIndex = 43;
            bLcdserial.Text = "LED Panel";
            bLcdserial.TextAlign = ContentAlignment.BottomCenter;
            bLcdserial.TextImageRelation = TextImageRelation.ImageAboveText;
            bLcdserial.UseVisualStyleBackColor = false;
            bLcdserial.Click += bLcdserial_Click;
            bLcdserial.MouseDown += bBottom_MouseDown;
            bLcdserial.MouseLeave += bBottom_MouseLeave;
            bLcdserial.MouseHover += bBottom_MouseHover;
            bLcdserial.MouseUp += bBottom_MouseUp;
            // 
            // bImpostazioni
            // 
            bImpostazioni.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bImpostazioni.BackColor = Color.Transparent;
            bImpostazioni.FlatAppearance.BorderSize = 0;
            bImpostazioni.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bImpostazioni.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bImpostazioni.FlatStyle = FlatStyle.Flat;
            bImpostazioni.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bImpostazioni.ForeColor = Color.Transparent;
            bImpostazioni.IconChar = IconChar.Gear;
            bImpostazioni.IconColor = Color.WhiteSmoke;
            bImpostazioni.IconFont = IconFont.Auto;
            bImpostazioni.IconSize = 30;
            bImpostazioni.Location = new Point(903, 20);
            bImpostazioni.Name = "bImpostazioni";
            bImpostazioni.Size = new Size(65, 50);
            bImpostazioni.TabIndex = 42;
            bImpostazioni.Text = "Settings";
            bImpostazioni.TextAlign = ContentAlignment.BottomCenter;
            bImpostazioni.TextImageRelation = TextImageRelation.ImageAboveText;
            bImpostazioni.UseVisualStyleBackColor = false;
            bImpostazioni.Visible = false;
            bImpostazioni.MouseDown += bBottom_MouseDown;
            bImpostazioni.MouseLeave += bBottom_MouseLeave;
            bImpostazioni.MouseHover += bBottom_MouseHover;
            bImpostazioni.MouseUp += bBottom_MouseUp;
            // 
            // bStartStop
            // 
            bStartStop.BackColor = Color.FromArgb(0, 150, 95);
            bStartStop.FlatAppearance.BorderColor = Color.Gray;
            bStartStop.FlatAppearance.BorderSize = 0;
            bStartStop.FlatAppearance.MouseDownBackColor = Color.FromArgb(70, 189, 123);
            bStartStop.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 189, 123);
            bStartStop.FlatStyle = FlatStyle.Flat;
            bStartStop.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bStartStop.ForeColor = Color.Transparent;
            bStartStop.IconChar = IconChar.Play;
            bStartStop.IconColor = Color.WhiteSmoke;
            bStartStop.IconFont = IconFont.Auto;
            bStartStop.IconSize = 23;
            bStartStop.Location = new Point(102, 141);
            bStartStop.Name = "bStartStop";
            bStartStop.Size = new Size(236, 42);
            bStartStop.TabIndex = 43;
            bStartStop.Text = "START";
            bStartStop.TextAlign = ContentAlignment.MiddleRight;
            bStartStop.TextImageRelation = TextImageRelation.ImageBeforeText;
            bStartStop.UseVisualStyleBackColor = false;
            bStartStop.Click += bStartStop_Click;
            // 
            // pnlDettagli
            // 
            pnlDettagli.BackColor = Color.Gray;
            pnlDettagli.Controls.Add(pnlRilevazioni);
            pnlDettagli.Controls.Add(pnlStart);
            pnlDettagli.Dock = DockStyle.Right;
            pnlDettagli.Location = new Point(640, 0);
            pnlDettagli.Name = "pnlDettagli";
            pnlDettagli.Padding = new Padding(3);
            pnlDettagli.Size = new Size(350, 490);
            pnlDettagli.TabIndex = 4;
            // 
            // pnlRilevazioni
            // 
            pnlRilevazioni.BackColor = Color.FromArgb(55, 55, 55);
            pnlRilevazioni.Controls.Add(bDeselectAllRilevazioni);
            pnlRilevazioni.Controls.Add(label1);
            pnlRilevazioni.Controls.Add(dgDetections);
            pnlRilevazioni.Dock = DockStyle.Fill;
            pnlRilevazioni.Location = new Point(3, 3);
            pnlRilevazioni.Name = "pnlRilevazioni";
            pnlRilevazioni.Size = new Size(344, 293);
            pnlRilevazioni.TabIndex = 1;
            // 
            // bDeselectAllRilevazioni
            // 
            bDeselectAllRilevazioni.BackColor = Color.FromArgb(55, 55, 55);
            bDeselectAllRilevazioni.FlatAppearance.BorderSize = 0;
            bDeselectAllRilevazioni.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDeselectAllRilevazioni.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDeselectAllRilevazioni.FlatStyle = FlatStyle.Flat;
            bDeselectAllRilevazioni.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bDeselectAllRilevazioni.ForeColor = Color.Transparent;
            bDeselectAllRilevazioni.IconChar = IconChar.FilterCircleXmark;
            bDeselectAllRilevazioni.IconColor = Color.White;
            bDeselectAllRilevazioni.IconFont = IconFont.Regular;
            bDeselectAllRilevazioni.IconSize = 25;
            bDeselectAllRilevazioni.Location = new Point(7, 6);
            bDeselectAllRilevazioni.Name = "bDeselectAllRilevazioni";
            bDeselectAllRilevazioni.Size = new Size(25, 25);
            bDeselectAllRilevazioni.TabIndex = 47;
            bDeselectAllRilevazioni.TextAlign = ContentAlignment.MiddleLeft;
            bDeselectAllRilevazioni.TextImageRelation = TextImageRelation.ImageAboveText;
            bDeselectAllRilevazioni.UseVisualStyleBackColor = false;
            bDeselectAllRilevazioni.Visible = false;
            bDeselectAllRilevazioni.Click += bDeselectAllRilevazioni_Click;
            bDeselectAllRilevazioni.MouseDown += bBottom_MouseDown;
            bDeselectAllRilevazioni.MouseLeave += bBottom_MouseLeave;
            bDeselectAllRilevazioni.MouseHover += bBottom_MouseHover;
            bDeselectAllRilevazioni.MouseUp += bBottom_MouseUp;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.White;
            label1.Location = new Point(46, 11);
            label1.Name = "label1";
            label1.Size = new Size(84, 16);
            label1.TabIndex = 27;
            label1.Text = "Rilevazioni";
            // 
            // dgDetections
            // 
            dgDetections.AccessibleName = "Table";
            dgDetections.AllowEditing = false;
            dgDetections.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgDetections.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dgDetections.Location = new Point(3, 37);
            dgDetections.Name = "dgDetections";
            dgDetections.Size = new Size(338, 250);
            dgDetections.Style.BorderColor = Color.FromArgb(100, 100, 100);
            dgDetections.Style.CheckBoxStyle.CheckedBackColor = Color.FromArgb(0, 120, 215);
            dgDetections.Style.CheckBoxStyle.CheckedBorderColor = Color.FromArgb(0, 120, 215);
            dgDetections.Style.CheckBoxStyle.IndeterminateBorderColor = Color.FromArgb(0, 120, 215);
            dgDetections.Style.HeaderStyle.BackColor = Color.FromArgb(68, 104, 125);
            dgDetections.Style.HeaderStyle.FilterIconColor = Color.White;
            dgDetections.Style.HeaderStyle.HoverBackColor = Color.FromArgb(80, 120, 140);
            dgDetections.Style.HeaderStyle.HoverFilterIconColor = Color.White;
            dgDetections.Style.HeaderStyle.HoverSortIconColor = Color.White;
            dgDetections.Style.HeaderStyle.HoverTextColor = Color.White;
            dgDetections.Style.HeaderStyle.PressedBackColor = Color.FromArgb(90, 130, 150);
            dgDetections.Style.HeaderStyle.PressedFilterIconColor = Color.White;
            dgDetections.Style.HeaderStyle.PressedSortIconColor = Color.White;
            dgDetections.Style.HeaderStyle.PressedTextColor = Color.White;
            dgDetections.Style.HeaderStyle.SortIconColor = Color.White;
            dgDetections.Style.HeaderStyle.TextColor = Color.White;
            dgDetections.Style.HyperlinkStyle.DefaultLinkColor = Color.FromArgb(0, 120, 215);
            dgDetections.TabIndex = 26;
            dgDetections.Text = "sfDataGrid1";
            dgDetections.QueryCellStyle += dgDetections_QueryCellStyle;
            dgDetections.SelectionChanged += dgDetections_SelectionChanged;
            dgDetections.FilterChanged += dgDetections_FilterChanged;
            // 
            // pnlStart
            // 
            pnlStart.BackColor = Color.FromArgb(55, 55, 55);
            pnlStart.Controls.Add(lblLastStart);
            pnlStart.Controls.Add(bSetStartOndata);
            pnlStart.Controls.Add(lblStartOndate);
            pnlStart.Controls.Add(iconPicStartOndate);
            pnlStart.Controls.Add(lblOndate);
            pnlStart.Controls.Add(iconPicOndate);
            pnlStart.Controls.Add(cmbOndate);
            pnlStart.Controls.Add(dateTimeStartOndate);
            pnlStart.Controls.Add(toggleConnect);
            pnlStart.Controls.Add(lblStartTime);
            pnlStart.Controls.Add(iconPictureBox6);
            pnlStart.Controls.Add(lblPercorsi);
            pnlStart.Controls.Add(iconPictureBox5);
            pnlStart.Controls.Add(cmbPercorsi);
            pnlStart.Controls.Add(dateTimeStartPercorso);
            pnlStart.Controls.Add(bStartStop);
            pnlStart.Controls.Add(label2);
            pnlStart.Dock = DockStyle.Bottom;
            pnlStart.Location = new Point(3, 296);
            pnlStart.Name = "pnlStart";
            pnlStart.Size = new Size(344, 191);
            pnlStart.TabIndex = 0;
            // 
            // lblLastStart
            // 
            lblLastStart.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLastStart.ForeColor = Color.FromArgb(255, 182, 15);
            lblLastStart.Location = new Point(4, 4);
            lblLastStart.Name = "lblLastStart";
            lblLastStart.Size = new Size(336, 19);
            lblLastStart.TabIndex = 59;
            lblLastStart.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bSetStartOndata
            // 
            bSetStartOndata.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bSetStartOndata.BackColor = Color.Transparent;
            bSetStartOndata.Enabled = false;
            bSetStartOndata.FlatAppearance.BorderColor = Color.Gray;
            bSetStartOndata.FlatAppearance.BorderSize = 0;
            bSetStartOndata.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bSetStartOndata.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bSetStartOndata.FlatStyle = FlatStyle.Flat;
            bSetStartOndata.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bSetStartOndata.ForeColor = Color.Transparent;
            bSetStartOndata.IconChar = IconChar.Play;
            bSetStartOndata.IconColor = Color.FromArgb(0, 150, 95);
            bSetStartOndata.IconFont = IconFont.Auto;
            bSetStartOndata.IconSize = 25;
            bSetStartOndata.Location = new Point(308, 101);
            bSetStartOndata.Name = "bSetStartOndata";
            bSetStartOndata.Size = new Size(25, 25);
            bSetStartOndata.TabIndex = 58;
            bSetStartOndata.TextAlign = ContentAlignment.MiddleRight;
            bSetStartOndata.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip1.SetToolTip(bSetStartOndata, "Assegna il gun start all'ondata selezionata");
            bSetStartOndata.UseVisualStyleBackColor = false;
            bSetStartOndata.Visible = false;
            bSetStartOndata.Click += bSetStartOndata_Click;
            bSetStartOndata.MouseDown += bBottom_MouseDown;
            bSetStartOndata.MouseLeave += bBottom_MouseLeave;
            bSetStartOndata.MouseHover += bBottom_MouseHover;
            bSetStartOndata.MouseUp += bBottom_MouseUp;
            // 
            // lblStartOndate
            // 
            lblStartOndate.AutoSize = true;
            lblStartOndate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblStartOndate.ForeColor = Color.White;
            lblStartOndate.Location = new Point(151, 84);
            lblStartOndate.Name = "lblStartOndate";
            lblStartOndate.Size = new Size(84, 16);
            lblStartOndate.TabIndex = 57;
            lblStartOndate.Text = "Orario start";
            lblStartOndate.Visible = false;
            // 
            // iconPicStartOndate
            // 
            iconPicStartOndate.BackColor = Color.FromArgb(55, 55, 55);
            iconPicStartOndate.ForeColor = Color.FromArgb(255, 182, 15);
            iconPicStartOndate.IconChar = IconChar.Clock;
            iconPicStartOndate.IconColor = Color.FromArgb(255, 182, 15);
            iconPicStartOndate.IconFont = IconFont.Regular;
            iconPicStartOndate.IconSize = 23;
            iconPicStartOndate.Location = new Point(125, 79);
            iconPicStartOndate.Name = "iconPicStartOndate";
            iconPicStartOndate.Size = new Size(23, 23);
            iconPicStartOndate.TabIndex = 56;
            iconPicStartOndate.TabStop = false;
            iconPicStartOndate.Visible = false;
            // 
            // lblOndate
            // 
            lblOndate.AutoSize = true;
            lblOndate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblOndate.ForeColor = Color.White;
            lblOndate.Location = new Point(30, 84);
            lblOndate.Name = "lblOndate";
            lblOndate.Size = new Size(57, 16);
            lblOndate.TabIndex = 55;
            lblOndate.Text = "Ondate";
            lblOndate.Visible = false;
            // 
            // iconPicOndate
            // 
            iconPicOndate.BackColor = Color.FromArgb(55, 55, 55);
            iconPicOndate.ForeColor = Color.FromArgb(255, 182, 15);
            iconPicOndate.IconChar = IconChar.Water;
            iconPicOndate.IconColor = Color.FromArgb(255, 182, 15);
            iconPicOndate.IconFont = IconFont.Regular;
            iconPicOndate.IconSize = 23;
            iconPicOndate.Location = new Point(5, 79);
            iconPicOndate.Name = "iconPicOndate";
            iconPicOndate.Size = new Size(23, 23);
            iconPicOndate.TabIndex = 54;
            iconPicOndate.TabStop = false;
            iconPicOndate.Visible = false;
            // 
            // cmbOndate
            // 
            cmbOndate.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.Center;
            cmbOndate.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            cmbOndate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbOndate.Location = new Point(3, 105);
            cmbOndate.Name = "cmbOndate";
            cmbOndate.Size = new Size(112, 20);
            cmbOndate.Style.DropDownStyle.BorderColor = Color.FromArgb(100, 100, 100);
            cmbOndate.Style.EditorStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbOndate.Style.ReadOnlyEditorStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbOndate.Style.TokenStyle.CloseButtonBackColor = Color.FromArgb(255, 255, 255);
            cmbOndate.Style.TokenStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbOndate.TabIndex = 53;
            cmbOndate.Visible = false;
            cmbOndate.SelectedIndexChanged += cmbOndate_SelectedIndexChanged;
            // 
            // dateTimeStartOndate
            // 
            dateTimeStartOndate.Border3DStyle = Border3DStyle.Flat;
            dateTimeStartOndate.BorderColor = Color.FromArgb(209, 211, 212);
            dateTimeStartOndate.BorderStyle = BorderStyle.FixedSingle;
            // 
            // dateTimeStartOndate.Calendar
            // 
            dateTimeStartOndate.Calendar.AllowMultipleSelection = false;
            dateTimeStartOndate.Calendar.BorderColor = Color.FromArgb(209, 211, 212);
            dateTimeStartOndate.Calendar.BorderStyle = BorderStyle.FixedSingle;
            dateTimeStartOndate.Calendar.BottomHeight = 28;
            dateTimeStartOndate.Calendar.Culture = new System.Globalization.CultureInfo("it-IT");
            dateTimeStartOndate.Calendar.DayNamesFont = new Font("Verdana", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateTimeStartOndate.Calendar.DayNamesHeight = 20;
            dateTimeStartOndate.Calendar.DaysFont = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateTimeStartOndate.Calendar.Dock = DockStyle.Fill;
            dateTimeStartOndate.Calendar.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateTimeStartOndate.Calendar.GridLines = GridBorderStyle.Solid;
            dateTimeStartOndate.Calendar.HeaderEndColor = Color.White;
            dateTimeStartOndate.Calendar.HeaderFont = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateTimeStartOndate.Calendar.HeaderHeight = 31;
            dateTimeStartOndate.Calendar.HeaderStartColor = Color.White;
            dateTimeStartOndate.Calendar.HighlightColor = Color.Black;
            dateTimeStartOndate.Calendar.Iso8601CalenderFormat = false;
            dateTimeStartOndate.Calendar.Location = new Point(0, 0);
            dateTimeStartOndate.Calendar.Margin = new Padding(4, 5, 4, 5);
            dateTimeStartOndate.Calendar.MetroColor = Color.FromArgb(22, 165, 220);
            dateTimeStartOndate.Calendar.Name = "monthCalendar";
            // 
            // dateTimeStartOndate.Calendar.NoneButton
            // 
            dateTimeStartOndate.Calendar.NoneButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            dateTimeStartOndate.Calendar.NoneButton.AutoSize = true;
            dateTimeStartOndate.Calendar.NoneButton.BackColor = Color.FromArgb(22, 165, 220);
            dateTimeStartOndate.Calendar.NoneButton.Enabled = false;
            dateTimeStartOndate.Calendar.NoneButton.ForeColor = Color.White;
            dateTimeStartOndate.Calendar.NoneButton.Location = new Point(95, 0);
            dateTimeStartOndate.Calendar.NoneButton.Margin = new Padding(4, 5, 4, 5);
            dateTimeStartOndate.Calendar.NoneButton.Size = new Size(74, 28);
            dateTimeStartOndate.Calendar.NoneButton.Text = "None";
            dateTimeStartOndate.Calendar.NoneButton.ThemeName = "Metro";
            dateTimeStartOndate.Calendar.NoneButton.UseVisualStyle = true;
            dateTimeStartOndate.Calendar.ScrollButtonSize = new Size(36, 30);
            dateTimeStartOndate.Calendar.Size = new Size(169, 174);
            dateTimeStartOndate.Calendar.SizeToFit = true;
            dateTimeStartOndate.Calendar.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            dateTimeStartOndate.Calendar.TabIndex = 0;
            // 
            // dateTimeStartOndate.Calendar.TodayButton
            // 
            dateTimeStartOndate.Calendar.TodayButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            dateTimeStartOndate.Calendar.TodayButton.AutoSize = true;
            dateTimeStartOndate.Calendar.TodayButton.BackColor = Color.FromArgb(22, 165, 220);
            dateTimeStartOndate.Calendar.TodayButton.ForeColor = Color.White;
            dateTimeStartOndate.Calendar.TodayButton.Location = new Point(0, 0);
            dateTimeStartOndate.Calendar.TodayButton.Margin = new Padding(0);
            dateTimeStartOndate.Calendar.TodayButton.Size = new Size(95, 28);
            dateTimeStartOndate.Calendar.TodayButton.Text = "Today";
            dateTimeStartOndate.Calendar.TodayButton.ThemeName = "Metro";
            dateTimeStartOndate.Calendar.TodayButton.UseVisualStyle = true;
            dateTimeStartOndate.Calendar.WeekFont = new Font("Verdana", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateTimeStartOndate.CalendarSize = new Size(189, 176);
            dateTimeStartOndate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dateTimeStartOndate.DropDownImage = null;
            dateTimeStartOndate.DropDownNormalColor = Color.FromArgb(22, 165, 220);
            dateTimeStartOndate.DropDownPressedColor = Color.FromArgb(22, 165, 220);
            dateTimeStartOndate.DropDownSelectedColor = Color.FromArgb(71, 191, 237);
            dateTimeStartOndate.Enabled = false;
            dateTimeStartOndate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateTimeStartOndate.Format = DateTimePickerFormat.Custom;
            dateTimeStartOndate.Location = new Point(121, 105);
            dateTimeStartOndate.MetroColor = Color.FromArgb(22, 165, 220);
            dateTimeStartOndate.MinValue = new DateTime(0L);
            dateTimeStartOndate.Name = "dateTimeStartOndate";
            dateTimeStartOndate.ShowCheckBox = false;
            dateTimeStartOndate.Size = new Size(171, 20);
            dateTimeStartOndate.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            dateTimeStartOndate.TabIndex = 52;
            dateTimeStartOndate.Value = new DateTime(2023, 8, 30, 11, 58, 5, 408);
            dateTimeStartOndate.Visible = false;
            dateTimeStartOndate.ValueChanged += dateTimeStartOndate_ValueChanged;
            // 
            // toggleConnect
            // 
            activeStateCollection1.Text = "ON";
            toggleConnect.ActiveState = activeStateCollection1;
            toggleConnect.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toggleConnect.ForeColor = Color.Black;
            inactiveStateCollection1.Text = "OFF";
            toggleConnect.InactiveState = inactiveStateCollection1;
            toggleConnect.Location = new Point(18, 154);
            toggleConnect.MinimumSize = new Size(40, 15);
            toggleConnect.Name = "toggleConnect";
            toggleConnect.Size = new Size(69, 28);
            toggleConnect.Slider = sliderCollection1;
            toggleConnect.TabIndex = 50;
            toggleConnect.Text = "toggleButton1";
            toggleConnect.ThemeName = "";
            toggleConnect.ThemeStyle.ActiveBackColor = Color.FromArgb(255, 182, 15);
            toggleConnect.ThemeStyle.ActiveBorderColor = Color.FromArgb(255, 182, 15);
            toggleConnect.ThemeStyle.ActiveHoverBackColor = Color.FromArgb(214, 93, 17);
            toggleConnect.ThemeStyle.ActiveHoverBorderColor = Color.FromArgb(214, 93, 17);
            toggleConnect.ThemeStyle.DisabledForeColor = Color.FromArgb(88, 88, 88);
            toggleConnect.ThemeStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            toggleConnect.ThemeStyle.InActiveBackColor = Color.FromArgb(255, 255, 255);
            toggleConnect.ThemeStyle.InActiveBorderColor = Color.FromArgb(88, 88, 88);
            toggleConnect.ThemeStyle.InActiveForeColor = Color.FromArgb(88, 88, 88);
            toggleConnect.ThemeStyle.InActiveHoverBorderColor = Color.FromArgb(244, 123, 47);
            toggleConnect.ThemeStyle.ToggleButttonSliderStyle.InActiveSliderBackColor = Color.FromArgb(88, 88, 88);
            toggleConnect.ToggleState = ToggleButtonState.Active;
            toggleConnect.ToggleStateChanged += toggleConnect_ToggleStateChanged;
            // 
            // lblStartTime
            // 
            lblStartTime.AutoSize = true;
            lblStartTime.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblStartTime.ForeColor = Color.White;
            lblStartTime.Location = new Point(200, 32);
            lblStartTime.Name = "lblStartTime";
            lblStartTime.Size = new Size(84, 16);
            lblStartTime.TabIndex = 49;
            lblStartTime.Text = "Orario start";
            // 
            // iconPictureBox6
            // 
            iconPictureBox6.BackColor = Color.FromArgb(55, 55, 55);
            iconPictureBox6.ForeColor = Color.FromArgb(255, 182, 15);
            iconPictureBox6.IconChar = IconChar.Clock;
            iconPictureBox6.IconColor = Color.FromArgb(255, 182, 15);
            iconPictureBox6.IconFont = IconFont.Regular;
            iconPictureBox6.IconSize = 23;
            iconPictureBox6.Location = new Point(172, 27);
            iconPictureBox6.Name = "iconPictureBox6";
            iconPictureBox6.Size = new Size(23, 23);
            iconPictureBox6.TabIndex = 48;
            iconPictureBox6.TabStop = false;
            // 
            // lblPercorsi
            // 
            lblPercorsi.AutoSize = true;
            lblPercorsi.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPercorsi.ForeColor = Color.White;
            lblPercorsi.Location = new Point(29, 32);
            lblPercorsi.Name = "lblPercorsi";
            lblPercorsi.Size = new Size(65, 16);
            lblPercorsi.TabIndex = 47;
            lblPercorsi.Text = "Percorsi";
            // 
            // iconPictureBox5
            // 
            iconPictureBox5.BackColor = Color.FromArgb(55, 55, 55);
            iconPictureBox5.ForeColor = Color.FromArgb(255, 182, 15);
            iconPictureBox5.IconChar = IconChar.Route;
            iconPictureBox5.IconColor = Color.FromArgb(255, 182, 15);
            iconPictureBox5.IconFont = IconFont.Regular;
            iconPictureBox5.IconSize = 23;
            iconPictureBox5.Location = new Point(3, 27);
            iconPictureBox5.Name = "iconPictureBox5";
            iconPictureBox5.Size = new Size(23, 23);
            iconPictureBox5.TabIndex = 46;
            iconPictureBox5.TabStop = false;
            // 
            // dateTimeStartPercorso
            // 
            dateTimeStartPercorso.Border3DStyle = Border3DStyle.Flat;
            dateTimeStartPercorso.BorderColor = Color.FromArgb(209, 211, 212);
            dateTimeStartPercorso.BorderStyle = BorderStyle.FixedSingle;
            // 
            // dateTimeStartPercorso.Calendar
            // 
            dateTimeStartPercorso.Calendar.AllowMultipleSelection = false;
            dateTimeStartPercorso.Calendar.BorderColor = Color.FromArgb(209, 211, 212);
            dateTimeStartPercorso.Calendar.BorderStyle = BorderStyle.FixedSingle;
            dateTimeStartPercorso.Calendar.BottomHeight = 28;
            dateTimeStartPercorso.Calendar.Culture = new System.Globalization.CultureInfo("it-IT");
            dateTimeStartPercorso.Calendar.DayNamesFont = new Font("Verdana", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateTimeStartPercorso.Calendar.DayNamesHeight = 20;
            dateTimeStartPercorso.Calendar.DaysFont = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateTimeStartPercorso.Calendar.Dock = DockStyle.Fill;
            dateTimeStartPercorso.Calendar.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateTimeStartPercorso.Calendar.GridLines = GridBorderStyle.Solid;
            dateTimeStartPercorso.Calendar.HeaderEndColor = Color.White;
            dateTimeStartPercorso.Calendar.HeaderFont = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateTimeStartPercorso.Calendar.HeaderHeight = 31;
            dateTimeStartPercorso.Calendar.HeaderStartColor = Color.White;
            dateTimeStartPercorso.Calendar.HighlightColor = Color.Black;
            dateTimeStartPercorso.Calendar.Iso8601CalenderFormat = false;
            dateTimeStartPercorso.Calendar.Location = new Point(0, 0);
            dateTimeStartPercorso.Calendar.Margin = new Padding(4, 5, 4, 5);
            dateTimeStartPercorso.Calendar.MetroColor = Color.FromArgb(22, 165, 220);
            dateTimeStartPercorso.Calendar.Name = "monthCalendar";
            // 
            // dateTimeStartPercorso.Calendar.NoneButton
            // 
            dateTimeStartPercorso.Calendar.NoneButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            dateTimeStartPercorso.Calendar.NoneButton.AutoSize = true;
            dateTimeStartPercorso.Calendar.NoneButton.BackColor = Color.FromArgb(22, 165, 220);
            dateTimeStartPercorso.Calendar.NoneButton.Enabled = false;
            dateTimeStartPercorso.Calendar.NoneButton.ForeColor = Color.White;
            dateTimeStartPercorso.Calendar.NoneButton.Location = new Point(97, 0);
            dateTimeStartPercorso.Calendar.NoneButton.Margin = new Padding(4, 5, 4, 5);
            dateTimeStartPercorso.Calendar.NoneButton.Size = new Size(74, 28);
            dateTimeStartPercorso.Calendar.NoneButton.Text = "None";
            dateTimeStartPercorso.Calendar.NoneButton.ThemeName = "Metro";
            dateTimeStartPercorso.Calendar.NoneButton.UseVisualStyle = true;
            dateTimeStartPercorso.Calendar.ScrollButtonSize = new Size(36, 30);
            dateTimeStartPercorso.Calendar.Size = new Size(171, 174);
            dateTimeStartPercorso.Calendar.SizeToFit = true;
            dateTimeStartPercorso.Calendar.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            dateTimeStartPercorso.Calendar.TabIndex = 0;
            // 
            // dateTimeStartPercorso.Calendar.TodayButton
            // 
            dateTimeStartPercorso.Calendar.TodayButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            dateTimeStartPercorso.Calendar.TodayButton.AutoSize = true;
            dateTimeStartPercorso.Calendar.TodayButton.BackColor = Color.FromArgb(22, 165, 220);
            dateTimeStartPercorso.Calendar.TodayButton.ForeColor = Color.White;
            dateTimeStartPercorso.Calendar.TodayButton.Location = new Point(0, 0);
            dateTimeStartPercorso.Calendar.TodayButton.Margin = new Padding(0);
            dateTimeStartPercorso.Calendar.TodayButton.Size = new Size(97, 28);
            dateTimeStartPercorso.Calendar.TodayButton.Text = "Today";
            dateTimeStartPercorso.Calendar.TodayButton.ThemeName = "Metro";
            dateTimeStartPercorso.Calendar.TodayButton.UseVisualStyle = true;
            dateTimeStartPercorso.Calendar.WeekFont = new Font("Verdana", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateTimeStartPercorso.CalendarSize = new Size(189, 176);
            dateTimeStartPercorso.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dateTimeStartPercorso.DropDownImage = null;
            dateTimeStartPercorso.DropDownNormalColor = Color.FromArgb(22, 165, 220);
            dateTimeStartPercorso.DropDownPressedColor = Color.FromArgb(22, 165, 220);
            dateTimeStartPercorso.DropDownSelectedColor = Color.FromArgb(71, 191, 237);
            dateTimeStartPercorso.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateTimeStartPercorso.Format = DateTimePickerFormat.Custom;
            dateTimeStartPercorso.Location = new Point(167, 54);
            dateTimeStartPercorso.MetroColor = Color.FromArgb(22, 165, 220);
            dateTimeStartPercorso.MinValue = new DateTime(0L);
            dateTimeStartPercorso.Name = "dateTimeStartPercorso";
            dateTimeStartPercorso.ShowCheckBox = false;
            dateTimeStartPercorso.Size = new Size(173, 20);
            dateTimeStartPercorso.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            dateTimeStartPercorso.TabIndex = 45;
            dateTimeStartPercorso.Value = new DateTime(2023, 8, 30, 11, 58, 5, 408);
            dateTimeStartPercorso.ValueChanged += dateTimeStartPercorso_ValueChanged;
            dateTimeStartPercorso.Validating += dateTimeStartPercorso_Validating;
            // 
            // label2
            // 
            label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.White;
            label2.Location = new Point(11, 131);
            label2.Name = "label2";
            label2.Size = new Size(81, 19);
            label2.TabIndex = 51;
            label2.Text = "RF (ON-OFF)";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // bShowHideDetails
            // 
            bShowHideDetails.BackColor = Color.Transparent;
            bShowHideDetails.FlatAppearance.BorderSize = 0;
            bShowHideDetails.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bShowHideDetails.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bShowHideDetails.FlatStyle = FlatStyle.Flat;
            bShowHideDetails.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bShowHideDetails.ForeColor = Color.Transparent;
            bShowHideDetails.IconChar = IconChar.AnglesRight;
            bShowHideDetails.IconColor = Color.White;
            bShowHideDetails.IconFont = IconFont.Regular;
            bShowHideDetails.IconSize = 25;
            bShowHideDetails.Location = new Point(4, 4);
            bShowHideDetails.Name = "bShowHideDetails";
            bShowHideDetails.Size = new Size(25, 25);
            bShowHideDetails.TabIndex = 38;
            bShowHideDetails.TextAlign = ContentAlignment.MiddleLeft;
            bShowHideDetails.TextImageRelation = TextImageRelation.ImageAboveText;
            bShowHideDetails.UseVisualStyleBackColor = false;
            bShowHideDetails.Click += bShowHideDetails_Click;
            bShowHideDetails.MouseDown += bBottom_MouseDown;
            bShowHideDetails.MouseLeave += bBottom_MouseLeave;
            bShowHideDetails.MouseHover += bBottom_MouseHover;
            bShowHideDetails.MouseUp += bBottom_MouseUp;
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.Gray;
            pnlMain.Controls.Add(pnlRisultati);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Padding = new Padding(3);
            pnlMain.Size = new Size(608, 490);
            pnlMain.TabIndex = 5;
            // 
            // pnlRisultati
            // 
            pnlRisultati.BackColor = Color.FromArgb(55, 55, 55);
            pnlRisultati.Controls.Add(cmbOrdinamentoClassifica);
            pnlRisultati.Controls.Add(txtNSelected);
            pnlRisultati.Controls.Add(bPausePlayRefresh);
            pnlRisultati.Controls.Add(bCalcolaPunteggi);
            pnlRisultati.Controls.Add(bSortCalcolaClassifica);
            pnlRisultati.Controls.Add(bRicalcolaTempi);
            pnlRisultati.Controls.Add(lblSelezionati);
            pnlRisultati.Controls.Add(lblPercorsiSeparati);
            pnlRisultati.Controls.Add(bPercorsiSeparati);
            pnlRisultati.Controls.Add(lblOrdinamento);
            pnlRisultati.Controls.Add(bDeselectAll);
            pnlRisultati.Controls.Add(dgRisultati);
            pnlRisultati.Dock = DockStyle.Fill;
            pnlRisultati.Location = new Point(3, 3);
            pnlRisultati.Name = "pnlRisultati";
            pnlRisultati.Size = new Size(602, 484);
            pnlRisultati.TabIndex = 2;
            // 
            // cmbOrdinamentoClassifica
            // 
            cmbOrdinamentoClassifica.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.Center;
            cmbOrdinamentoClassifica.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            cmbOrdinamentoClassifica.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbOrdinamentoClassifica.Location = new Point(137, 6);
            cmbOrdinamentoClassifica.Name = "cmbOrdinamentoClassifica";
            cmbOrdinamentoClassifica.Size = new Size(161, 27);
            cmbOrdinamentoClassifica.Style.EditorStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbOrdinamentoClassifica.Style.ReadOnlyEditorStyle.FocusedBorderColor = Color.FromArgb(255, 182, 15);
            cmbOrdinamentoClassifica.Style.ReadOnlyEditorStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbOrdinamentoClassifica.Style.ReadOnlyEditorStyle.HoverBorderColor = Color.White;
            cmbOrdinamentoClassifica.Style.TokenStyle.CloseButtonBackColor = Color.FromArgb(255, 255, 255);
            cmbOrdinamentoClassifica.Style.TokenStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbOrdinamentoClassifica.TabIndex = 47;
            // 
            // txtNSelected
            // 
            txtNSelected.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtNSelected.BackColor = Color.FromArgb(255, 182, 15);
            txtNSelected.BeforeTouchSize = new Size(89, 23);
            txtNSelected.Border3DStyle = Border3DStyle.Raised;
            txtNSelected.Enabled = false;
            txtNSelected.FocusBorderColor = Color.White;
            txtNSelected.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNSelected.Location = new Point(504, 52);
            txtNSelected.Multiline = true;
            txtNSelected.Name = "txtNSelected";
            txtNSelected.Size = new Size(89, 23);
            txtNSelected.TabIndex = 54;
            txtNSelected.Text = "0";
            txtNSelected.TextAlign = HorizontalAlignment.Center;
            txtNSelected.Visible = false;
            // 
            // bPausePlayRefresh
            // 
            bPausePlayRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bPausePlayRefresh.BackColor = Color.Transparent;
            bPausePlayRefresh.FlatAppearance.BorderSize = 0;
            bPausePlayRefresh.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bPausePlayRefresh.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bPausePlayRefresh.FlatStyle = FlatStyle.Flat;
            bPausePlayRefresh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bPausePlayRefresh.ForeColor = Color.Transparent;
            bPausePlayRefresh.IconChar = IconChar.CirclePause;
            bPausePlayRefresh.IconColor = Color.WhiteSmoke;
            bPausePlayRefresh.IconFont = IconFont.Regular;
            bPausePlayRefresh.IconSize = 28;
            bPausePlayRefresh.Location = new Point(464, 6);
            bPausePlayRefresh.Name = "bPausePlayRefresh";
            bPausePlayRefresh.Size = new Size(25, 25);
            bPausePlayRefresh.TabIndex = 60;
            bPausePlayRefresh.TextAlign = ContentAlignment.BottomCenter;
            bPausePlayRefresh.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bPausePlayRefresh, "Pausa aggiornamento automatico");
            bPausePlayRefresh.UseVisualStyleBackColor = false;
            bPausePlayRefresh.Click += bPausePlayRefresh_Click;
            bPausePlayRefresh.MouseDown += bBottom_MouseDown;
            bPausePlayRefresh.MouseLeave += bBottom_MouseLeave;
            bPausePlayRefresh.MouseHover += bBottom_MouseHover;
            bPausePlayRefresh.MouseUp += bBottom_MouseUp;
            // 
            // bCalcolaPunteggi
            // 
            bCalcolaPunteggi.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bCalcolaPunteggi.BackColor = Color.Transparent;
            bCalcolaPunteggi.FlatAppearance.BorderSize = 0;
            bCalcolaPunteggi.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bCalcolaPunteggi.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bCalcolaPunteggi.FlatStyle = FlatStyle.Flat;
            bCalcolaPunteggi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bCalcolaPunteggi.ForeColor = Color.Transparent;
            bCalcolaPunteggi.IconChar = IconChar.ArrowRightArrowLeft;
            bCalcolaPunteggi.IconColor = Color.WhiteSmoke;
            bCalcolaPunteggi.IconFont = IconFont.Auto;
            bCalcolaPunteggi.IconSize = 26;
            bCalcolaPunteggi.Location = new Point(499, 6);
            bCalcolaPunteggi.Name = "bCalcolaPunteggi";
            bCalcolaPunteggi.Size = new Size(25, 25);
            bCalcolaPunteggi.TabIndex = 59;
            bCalcolaPunteggi.TextAlign = ContentAlignment.BottomCenter;
            bCalcolaPunteggi.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bCalcolaPunteggi, "Ricalcola posizioni");
            bCalcolaPunteggi.UseVisualStyleBackColor = false;
            bCalcolaPunteggi.Click += bCalcolaPunteggi_Click;
            bCalcolaPunteggi.MouseDown += bBottom_MouseDown;
            bCalcolaPunteggi.MouseLeave += bBottom_MouseLeave;
            bCalcolaPunteggi.MouseHover += bBottom_MouseHover;
            bCalcolaPunteggi.MouseUp += bBottom_MouseUp;
            // 
            // bSortCalcolaClassifica
            // 
            bSortCalcolaClassifica.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bSortCalcolaClassifica.BackColor = Color.Transparent;
            bSortCalcolaClassifica.FlatAppearance.BorderSize = 0;
            bSortCalcolaClassifica.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bSortCalcolaClassifica.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bSortCalcolaClassifica.FlatStyle = FlatStyle.Flat;
            bSortCalcolaClassifica.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bSortCalcolaClassifica.ForeColor = Color.Transparent;
            bSortCalcolaClassifica.IconChar = IconChar.ArrowUpWideShort;
            bSortCalcolaClassifica.IconColor = Color.WhiteSmoke;
            bSortCalcolaClassifica.IconFont = IconFont.Auto;
            bSortCalcolaClassifica.IconSize = 30;
            bSortCalcolaClassifica.Location = new Point(534, 6);
            bSortCalcolaClassifica.Name = "bSortCalcolaClassifica";
            bSortCalcolaClassifica.Size = new Size(25, 25);
            bSortCalcolaClassifica.TabIndex = 57;
            bSortCalcolaClassifica.TextAlign = ContentAlignment.BottomCenter;
            bSortCalcolaClassifica.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bSortCalcolaClassifica, "Ricalcola posizioni");
            bSortCalcolaClassifica.UseVisualStyleBackColor = false;
            bSortCalcolaClassifica.Click += bSortCalcolaClassifica_Click;
            bSortCalcolaClassifica.MouseDown += bBottom_MouseDown;
            bSortCalcolaClassifica.MouseLeave += bBottom_MouseLeave;
            bSortCalcolaClassifica.MouseHover += bBottom_MouseHover;
            bSortCalcolaClassifica.MouseUp += bBottom_MouseUp;
            // 
            // bRicalcolaTempi
            // 
            bRicalcolaTempi.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bRicalcolaTempi.BackColor = Color.Transparent;
            bRicalcolaTempi.FlatAppearance.BorderSize = 0;
            bRicalcolaTempi.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bRicalcolaTempi.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bRicalcolaTempi.FlatStyle = FlatStyle.Flat;
            bRicalcolaTempi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bRicalcolaTempi.ForeColor = Color.Transparent;
            bRicalcolaTempi.IconChar = IconChar.Rotate;
            bRicalcolaTempi.IconColor = Color.WhiteSmoke;
            bRicalcolaTempi.IconFont = IconFont.Auto;
            bRicalcolaTempi.IconSize = 30;
            bRicalcolaTempi.Location = new Point(569, 6);
            bRicalcolaTempi.Name = "bRicalcolaTempi";
            bRicalcolaTempi.Size = new Size(25, 25);
            bRicalcolaTempi.TabIndex = 56;
            bRicalcolaTempi.TextAlign = ContentAlignment.BottomCenter;
            bRicalcolaTempi.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bRicalcolaTempi, "Ricalcola tutti i tempi");
            bRicalcolaTempi.UseVisualStyleBackColor = false;
            bRicalcolaTempi.Click += bRicalcolaTempi_Click;
            bRicalcolaTempi.MouseDown += bBottom_MouseDown;
            bRicalcolaTempi.MouseLeave += bBottom_MouseLeave;
            bRicalcolaTempi.MouseHover += bBottom_MouseHover;
            bRicalcolaTempi.MouseUp += bBottom_MouseUp;
            // 
            // lblSelezionati
            // 
            lblSelezionati.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblSelezionati.BackColor = Color.FromArgb(230, 230, 230);
            lblSelezionati.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSelezionati.Location = new Point(406, 52);
            lblSelezionati.Name = "lblSelezionati";
            lblSelezionati.Size = new Size(100, 23);
            lblSelezionati.TabIndex = 55;
            lblSelezionati.Text = "Selezionati:";
            lblSelezionati.TextAlign = ContentAlignment.MiddleRight;
            lblSelezionati.Visible = false;
            // 
            // lblPercorsiSeparati
            // 
            lblPercorsiSeparati.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPercorsiSeparati.ForeColor = Color.White;
            lblPercorsiSeparati.Location = new Point(298, 9);
            lblPercorsiSeparati.Name = "lblPercorsiSeparati";
            lblPercorsiSeparati.Size = new Size(130, 17);
            lblPercorsiSeparati.TabIndex = 50;
            lblPercorsiSeparati.Text = "Percorsi separati:";
            lblPercorsiSeparati.TextAlign = ContentAlignment.MiddleRight;
            // 
            // bPercorsiSeparati
            // 
            bPercorsiSeparati.BackColor = Color.Transparent;
            bPercorsiSeparati.FlatAppearance.BorderSize = 0;
            bPercorsiSeparati.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bPercorsiSeparati.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bPercorsiSeparati.FlatStyle = FlatStyle.Flat;
            bPercorsiSeparati.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bPercorsiSeparati.ForeColor = Color.Transparent;
            bPercorsiSeparati.IconChar = IconChar.Square;
            bPercorsiSeparati.IconColor = Color.WhiteSmoke;
            bPercorsiSeparati.IconFont = IconFont.Auto;
            bPercorsiSeparati.IconSize = 30;
            bPercorsiSeparati.Location = new Point(431, 6);
            bPercorsiSeparati.Name = "bPercorsiSeparati";
            bPercorsiSeparati.Size = new Size(25, 25);
            bPercorsiSeparati.TabIndex = 49;
            bPercorsiSeparati.TextAlign = ContentAlignment.BottomCenter;
            bPercorsiSeparati.TextImageRelation = TextImageRelation.ImageAboveText;
            bPercorsiSeparati.UseVisualStyleBackColor = false;
            bPercorsiSeparati.Click += bPercorsiSeparati_Click;
            bPercorsiSeparati.MouseDown += bBottom_MouseDown;
            bPercorsiSeparati.MouseLeave += bBottom_MouseLeave;
            bPercorsiSeparati.MouseHover += bBottom_MouseHover;
            bPercorsiSeparati.MouseUp += bBottom_MouseUp;
            // 
            // lblOrdinamento
            // 
            lblOrdinamento.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblOrdinamento.ForeColor = Color.White;
            lblOrdinamento.Location = new Point(33, 9);
            lblOrdinamento.Name = "lblOrdinamento";
            lblOrdinamento.Size = new Size(104, 17);
            lblOrdinamento.TabIndex = 48;
            lblOrdinamento.Text = "Ordina per:";
            lblOrdinamento.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dgRisultati
            // 
            dgRisultati.AccessibleName = "Table";
            dgRisultati.AllowSorting = false;
            dgRisultati.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgRisultati.ContextMenuStrip = contextmenu_risultati;
            dgRisultati.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dgRisultati.Location = new Point(0, 38);
            dgRisultati.Name = "dgRisultati";
            dgRisultati.ShowGroupDropArea = true;
            dgRisultati.Size = new Size(602, 446);
            dgRisultati.Style.BorderColor = Color.FromArgb(100, 100, 100);
            dgRisultati.Style.CheckBoxStyle.CheckedBackColor = Color.FromArgb(0, 120, 215);
            dgRisultati.Style.CheckBoxStyle.CheckedBorderColor = Color.FromArgb(0, 120, 215);
            dgRisultati.Style.CheckBoxStyle.IndeterminateBorderColor = Color.FromArgb(0, 120, 215);
            dgRisultati.Style.HeaderStyle.BackColor = Color.FromArgb(68, 104, 125);
            dgRisultati.Style.HeaderStyle.FilterIconColor = Color.White;
            dgRisultati.Style.HeaderStyle.HoverBackColor = Color.FromArgb(80, 120, 140);
            dgRisultati.Style.HeaderStyle.HoverFilterIconColor = Color.White;
            dgRisultati.Style.HeaderStyle.HoverSortIconColor = Color.White;
            dgRisultati.Style.HeaderStyle.HoverTextColor = Color.White;
            dgRisultati.Style.HeaderStyle.PressedBackColor = Color.FromArgb(90, 130, 150);
            dgRisultati.Style.HeaderStyle.PressedFilterIconColor = Color.White;
            dgRisultati.Style.HeaderStyle.PressedSortIconColor = Color.White;
            dgRisultati.Style.HeaderStyle.PressedTextColor = Color.White;
            dgRisultati.Style.HeaderStyle.SortIconColor = Color.White;
            dgRisultati.Style.HeaderStyle.TextColor = Color.White;
            dgRisultati.Style.HyperlinkStyle.DefaultLinkColor = Color.FromArgb(0, 120, 215);
            dgRisultati.TabIndex = 58;
            dgRisultati.Text = "sfDataGrid1";
            // 
            // contextmenu_risultati
            // 
            contextmenu_risultati.DropShadowEnabled = false;
            contextmenu_risultati.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            contextmenu_risultati.Items.AddRange(new ToolStripItem[] { dettagli_giri, dettaglio_intermedi, dettaglioPuntiDiControlloToolStripMenuItem, toolStripSeparator1, dsq, dnf, dns, toolStripSeparator2, ricalcolo_tot, toolStripSeparator3, assegnaHandicapToolStripMenuItem, toolStripSeparator4, assegnaGunStartARealTime, assegnaOrarioGunstartToolStripMenuItem, toolStripSeparator5, bestLap });
            contextmenu_risultati.MetroColor = Color.FromArgb(204, 236, 249);
            contextmenu_risultati.Name = "contextmenu_rilevazioni";
            contextmenu_risultati.Size = new Size(321, 276);
            contextmenu_risultati.ThemeName = "Metro";
            contextmenu_risultati.Opening += contextmenu_rilevazioni_Opening;
            // 
            // dettagli_giri
            // 
            dettagli_giri.Name = "dettagli_giri";
            dettagli_giri.Size = new Size(320, 22);
            dettagli_giri.Text = Properties.resource.dettaglio_giri;
            dettagli_giri.Click += dettagli_giri_Click;
            // 
            // dettaglio_intermedi
            // 
            dettaglio_intermedi.Name = "dettaglio_intermedi";
            dettaglio_intermedi.Size = new Size(320, 22);
            dettaglio_intermedi.Text = Properties.resource.dettaglio_intermedi;
            dettaglio_intermedi.Click += dettaglio_intermedi_Click;
            // 
            // dettaglioPuntiDiControlloToolStripMenuItem
            // 
            dettaglioPuntiDiControlloToolStripMenuItem.Name = "dettaglioPuntiDiControlloToolStripMenuItem";
            dettaglioPuntiDiControlloToolStripMenuItem.Size = new Size(320, 22);
            dettaglioPuntiDiControlloToolStripMenuItem.Text = "Dettaglio punti di controllo";
            dettaglioPuntiDiControlloToolStripMenuItem.Click += dettaglioPuntiDiControlloToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(317, 6);
            // 
            // dsq
            // 
            dsq.Name = "dsq";
            dsq.Size = new Size(320, 22);
            dsq.Text = Properties.resource.squalifica;
            dsq.Click += dsq_Click;
            // 
            // dnf
            // 
            dnf.Name = "dnf";
            dnf.Size = new Size(320, 22);
            dnf.Text = "DNF";
            dnf.Click += dnf_Click;
            // 
            // dns
            // 
            dns.Name = "dns";
            dns.Size = new Size(320, 22);
            dns.Text = "DNS";
            dns.Click += dns_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(317, 6);
            // 
            // ricalcolo_tot
            // 
            ricalcolo_tot.Name = "ricalcolo_tot";
            ricalcolo_tot.Size = new Size(320, 22);
            ricalcolo_tot.Text = Properties.resource.ricalcolo_tempo_tot;
            ricalcolo_tot.Click += ricalcolo_tot_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(317, 6);
            // 
            // assegnaHandicapToolStripMenuItem
            // 
            assegnaHandicapToolStripMenuItem.Name = "assegnaHandicapToolStripMenuItem";
            assegnaHandicapToolStripMenuItem.Size = new Size(320, 22);
            assegnaHandicapToolStripMenuItem.Text = Properties.resource.assegna_handicap;
            assegnaHandicapToolStripMenuItem.Click += assegnaHandicapToolStripMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(317, 6);
            // 
            // assegnaGunStartARealTime
            // 
            assegnaGunStartARealTime.Name = "assegnaGunStartARealTime";
            assegnaGunStartARealTime.Size = new Size(320, 22);
            assegnaGunStartARealTime.Text = "Assegna orario gun-start a partenza real-time";
            assegnaGunStartARealTime.Click += assegnaGunStartARealTime_Click;
            // 
            // assegnaOrarioGunstartToolStripMenuItem
            // 
            assegnaOrarioGunstartToolStripMenuItem.Name = "assegnaOrarioGunstartToolStripMenuItem";
            assegnaOrarioGunstartToolStripMenuItem.Size = new Size(320, 22);
            assegnaOrarioGunstartToolStripMenuItem.Text = "Assegna orario gun-start";
            assegnaOrarioGunstartToolStripMenuItem.Click += assegnaOrarioGunstartToolStripMenuItem_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(317, 6);
            // 
            // bestLap
            // 
            bestLap.Name = "bestLap";
            bestLap.Size = new Size(320, 22);
            bestLap.Text = "Miglior tempo sul giro";
            bestLap.Visible = false;
            // 
            // pnlHideShow
            // 
            pnlHideShow.BackColor = Color.FromArgb(55, 55, 55);
            pnlHideShow.Controls.Add(bBestLap);
            pnlHideShow.Controls.Add(warningNoRefresh);
            pnlHideShow.Controls.Add(bStartStopReduced);
            pnlHideShow.Controls.Add(bShowHideDetails);
            pnlHideShow.Dock = DockStyle.Right;
            pnlHideShow.Location = new Point(608, 0);
            pnlHideShow.Name = "pnlHideShow";
            pnlHideShow.Size = new Size(32, 490);
            pnlHideShow.TabIndex = 6;
            // 
            // bBestLap
            // 
            bBestLap.Anchor = AnchorStyles.Bottom;
            bBestLap.BackColor = Color.Transparent;
            bBestLap.FlatAppearance.BorderColor = Color.Gray;
            bBestLap.FlatAppearance.BorderSize = 0;
            bBestLap.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bBestLap.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bBestLap.FlatStyle = FlatStyle.Flat;
            bBestLap.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bBestLap.ForeColor = Color.Transparent;
            bBestLap.IconChar = IconChar.Stopwatch;
            bBestLap.IconColor = Color.FromArgb(0, 150, 95);
            bBestLap.IconFont = IconFont.Auto;
            bBestLap.IconSize = 25;
            bBestLap.Location = new Point(3, 397);
            bBestLap.Name = "bBestLap";
            bBestLap.Size = new Size(25, 25);
            bBestLap.TabIndex = 46;
            bBestLap.TextAlign = ContentAlignment.MiddleRight;
            bBestLap.TextImageRelation = TextImageRelation.ImageBeforeText;
            bBestLap.UseVisualStyleBackColor = false;
            bBestLap.Click += bBestLap_Click;
            bBestLap.MouseDown += bBottom_MouseDown;
            bBestLap.MouseLeave += bBottom_MouseLeave;
            bBestLap.MouseHover += bBottom_MouseHover;
            bBestLap.MouseUp += bBottom_MouseUp;
            // 
            // warningNoRefresh
            // 
            warningNoRefresh.BackColor = Color.Transparent;
            warningNoRefresh.FlatAppearance.BorderSize = 0;
            warningNoRefresh.FlatAppearance.MouseDownBackColor = Color.Transparent;
            warningNoRefresh.FlatAppearance.MouseOverBackColor = Color.Transparent;
            warningNoRefresh.FlatStyle = FlatStyle.Flat;
            warningNoRefresh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            warningNoRefresh.ForeColor = Color.Transparent;
            warningNoRefresh.IconChar = IconChar.CircleExclamation;
            warningNoRefresh.IconColor = Color.Red;
            warningNoRefresh.IconFont = IconFont.Auto;
            warningNoRefresh.IconSize = 28;
            warningNoRefresh.Location = new Point(4, 43);
            warningNoRefresh.Name = "warningNoRefresh";
            warningNoRefresh.Size = new Size(25, 25);
            warningNoRefresh.TabIndex = 45;
            warningNoRefresh.TextAlign = ContentAlignment.BottomCenter;
            warningNoRefresh.TextImageRelation = TextImageRelation.ImageAboveText;
            warningNoRefresh.UseVisualStyleBackColor = false;
            warningNoRefresh.Visible = false;
            // 
            // bStartStopReduced
            // 
            bStartStopReduced.Anchor = AnchorStyles.Bottom;
            bStartStopReduced.BackColor = Color.Transparent;
            bStartStopReduced.FlatAppearance.BorderColor = Color.Gray;
            bStartStopReduced.FlatAppearance.BorderSize = 0;
            bStartStopReduced.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bStartStopReduced.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bStartStopReduced.FlatStyle = FlatStyle.Flat;
            bStartStopReduced.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bStartStopReduced.ForeColor = Color.Transparent;
            bStartStopReduced.IconChar = IconChar.Play;
            bStartStopReduced.IconColor = Color.FromArgb(0, 150, 95);
            bStartStopReduced.IconFont = IconFont.Auto;
            bStartStopReduced.IconSize = 23;
            bStartStopReduced.Location = new Point(3, 446);
            bStartStopReduced.Name = "bStartStopReduced";
            bStartStopReduced.Size = new Size(25, 25);
            bStartStopReduced.TabIndex = 44;
            bStartStopReduced.TextAlign = ContentAlignment.MiddleRight;
            bStartStopReduced.TextImageRelation = TextImageRelation.ImageBeforeText;
            bStartStopReduced.UseVisualStyleBackColor = false;
            bStartStopReduced.Visible = false;
            bStartStopReduced.Click += bStartStop_Click;
            bStartStopReduced.MouseDown += bBottom_MouseDown;
            bStartStopReduced.MouseLeave += bBottom_MouseLeave;
            bStartStopReduced.MouseHover += bBottom_MouseHover;
            bStartStopReduced.MouseUp += bBottom_MouseUp;
            // 
            // panel8
            // 
            panel8.Controls.Add(pnlMain);
            panel8.Controls.Add(pnlHideShow);
            panel8.Controls.Add(pnlDettagli);
            panel8.Dock = DockStyle.Fill;
            panel8.Location = new Point(2, 143);
            panel8.Name = "panel8";
            panel8.Size = new Size(990, 490);
            panel8.TabIndex = 7;
            // 
            // tUpdate
            // 
            tUpdate.Interval = 1000;
            tUpdate.Tick += tUpdate_Tick;
            // 
            // t_update_devices
            // 
            t_update_devices.Enabled = true;
            t_update_devices.Interval = 5000;
            t_update_devices.Tick += t_update_devices_Tick;
            // 
            // contextmenu_detections
            // 
            contextmenu_detections.DropShadowEnabled = false;
            contextmenu_detections.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            contextmenu_detections.Items.AddRange(new ToolStripItem[] { assegnaNuovoToolStripMenuItem, assegnaEsistenteToolStripMenuItem });
            contextmenu_detections.MetroColor = Color.FromArgb(204, 236, 249);
            contextmenu_detections.Name = "contextmenu_detections";
            contextmenu_detections.Size = new Size(174, 48);
            contextmenu_detections.ThemeName = "Metro";
            // 
            // assegnaNuovoToolStripMenuItem
            // 
            assegnaNuovoToolStripMenuItem.Name = "assegnaNuovoToolStripMenuItem";
            assegnaNuovoToolStripMenuItem.Size = new Size(173, 22);
            assegnaNuovoToolStripMenuItem.Text = "Assegna nuovo";
            assegnaNuovoToolStripMenuItem.Click += OnAddPartecipantiClick;
            // 
            // assegnaEsistenteToolStripMenuItem
            // 
            assegnaEsistenteToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolstripCmbIscritti });
            assegnaEsistenteToolStripMenuItem.Name = "assegnaEsistenteToolStripMenuItem";
            assegnaEsistenteToolStripMenuItem.Size = new Size(173, 22);
            assegnaEsistenteToolStripMenuItem.Text = "Assegna esistente";
            assegnaEsistenteToolStripMenuItem.Visible = false;
            // 
            // toolstripCmbIscritti
            // 
            toolstripCmbIscritti.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolstripCmbIscritti.MaxLength = 32767;
            toolstripCmbIscritti.Name = "toolstripCmbIscritti";
            toolstripCmbIscritti.Size = new Size(121, 21);
            // 
            // contextEsportaFile
            // 
            contextEsportaFile.DropShadowEnabled = false;
            contextEsportaFile.Items.AddRange(new ToolStripItem[] { excelToolStripMenuItem, fileCSVToolStripMenuItem, hTMLToolStripMenuItem, jsonToolStripMenuItem, dBFToolStripMenuItem });
            contextEsportaFile.MetroColor = Color.FromArgb(204, 236, 249);
            contextEsportaFile.Name = "contextEsportaFile";
            contextEsportaFile.ShowImageMargin = false;
            contextEsportaFile.Size = new Size(156, 136);
            contextEsportaFile.ThemeName = "Metro";
            // 
            // excelToolStripMenuItem
            // 
            excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            excelToolStripMenuItem.Size = new Size(155, 22);
            excelToolStripMenuItem.Text = "Excel";
            excelToolStripMenuItem.Click += excelToolStripMenuItem_Click;
            // 
            // fileCSVToolStripMenuItem
            // 
            fileCSVToolStripMenuItem.Name = "fileCSVToolStripMenuItem";
            fileCSVToolStripMenuItem.Size = new Size(155, 22);
            fileCSVToolStripMenuItem.Text = "CSV";
            fileCSVToolStripMenuItem.Click += fileCSVToolStripMenuItem_Click;
            // 
            // hTMLToolStripMenuItem
            // 
            hTMLToolStripMenuItem.Name = "hTMLToolStripMenuItem";
            hTMLToolStripMenuItem.Size = new Size(155, 22);
            hTMLToolStripMenuItem.Text = "HTML";
            hTMLToolStripMenuItem.Click += hTMLToolStripMenuItem_Click;
            // 
            // jsonToolStripMenuItem
            // 
            jsonToolStripMenuItem.Name = "jsonToolStripMenuItem";
            jsonToolStripMenuItem.Size = new Size(155, 22);
            jsonToolStripMenuItem.Text = "Json";
            jsonToolStripMenuItem.Click += jsonToolStripMenuItem_Click;
            // 
            // dBFToolStripMenuItem
            // 
            dBFToolStripMenuItem.Name = "dBFToolStripMenuItem";
            dBFToolStripMenuItem.Size = new Size(155, 22);
            dBFToolStripMenuItem.Text = "dBase (.dbf)";
            dBFToolStripMenuItem.Click += dBFToolStripMenuItem_Click;
            // 
            // race_run
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(55, 55, 55);
            ClientSize = new Size(994, 718);
            Controls.Add(panel8);
            Controls.Add(pnlCommands);
            Controls.Add(pnlHeader);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(1010, 600);
            Name = "race_run";
            Padding = new Padding(2);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Gestione gara";
            WindowState = FormWindowState.Maximized;
            FormClosing += race_run_FormClosing;
            Shown += race_run_Shown;
            pnlHeader.ResumeLayout(false);
            ((ISupportInitialize)iconWavePresent).EndInit();
            pnlDashboard.ResumeLayout(false);
            pnlPercorsi.ResumeLayout(false);
            pnlPercorsi.PerformLayout();
            ((ISupportInitialize)iconPictureBox9).EndInit();
            pnlIntermedi.ResumeLayout(false);
            pnlIntermedi.PerformLayout();
            ((ISupportInitialize)iconPictureBox8).EndInit();
            pnlSpunta.ResumeLayout(false);
            pnlSpunta.PerformLayout();
            ((ISupportInitialize)iconPictureBox4).EndInit();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            ((ISupportInitialize)cmbShowColumns).EndInit();
            pnlCompletati.ResumeLayout(false);
            pnlCompletati.PerformLayout();
            ((ISupportInitialize)iconPictureBox3).EndInit();
            pnlDetections.ResumeLayout(false);
            pnlDetections.PerformLayout();
            ((ISupportInitialize)iconPictureBox2).EndInit();
            pnlIscritti.ResumeLayout(false);
            pnlIscritti.PerformLayout();
            ((ISupportInitialize)iconPictureBox1).EndInit();
            ((ISupportInitialize)picSpuntaAttiva).EndInit();
            ((ISupportInitialize)picRfRunning).EndInit();
            ((ISupportInitialize)iconPictureBox7).EndInit();
            ((ISupportInitialize)cmbPercorsi).EndInit();
            pnlCommands.ResumeLayout(false);
            grpStatus.ResumeLayout(false);
            grpRisultati.ResumeLayout(false);
            grpFiles.ResumeLayout(false);
            grpDispositivi.ResumeLayout(false);
            pnlDettagli.ResumeLayout(false);
            pnlRilevazioni.ResumeLayout(false);
            pnlRilevazioni.PerformLayout();
            ((ISupportInitialize)dgDetections).EndInit();
            pnlStart.ResumeLayout(false);
            pnlStart.PerformLayout();
            ((ISupportInitialize)iconPicStartOndate).EndInit();
            ((ISupportInitialize)iconPicOndate).EndInit();
            ((ISupportInitialize)cmbOndate).EndInit();
            ((ISupportInitialize)dateTimeStartOndate.Calendar).EndInit();
            ((ISupportInitialize)dateTimeStartOndate).EndInit();
            ((ISupportInitialize)toggleConnect).EndInit();
            ((ISupportInitialize)iconPictureBox6).EndInit();
            ((ISupportInitialize)iconPictureBox5).EndInit();
            ((ISupportInitialize)dateTimeStartPercorso.Calendar).EndInit();
            ((ISupportInitialize)dateTimeStartPercorso).EndInit();
            pnlMain.ResumeLayout(false);
            pnlRisultati.ResumeLayout(false);
            pnlRisultati.PerformLayout();
            ((ISupportInitialize)cmbOrdinamentoClassifica).EndInit();
            ((ISupportInitialize)txtNSelected).EndInit();
            ((ISupportInitialize)dgRisultati).EndInit();
            contextmenu_risultati.ResumeLayout(false);
            pnlHideShow.ResumeLayout(false);
            panel8.ResumeLayout(false);
            contextmenu_detections.ResumeLayout(false);
            contextEsportaFile.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
