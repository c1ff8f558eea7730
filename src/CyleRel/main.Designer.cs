namespace CyleRel
{
    partial class main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void Traduci()
        {
            bCards.Text = "Database";
            
            bSettings.Text = Properties.resource.b_settings;
            bDispositivi.Text = Properties.resource.b_devices;
            bIscrizioni.Text = Properties.resource.b_subscriptions;
            bRace.Text = Properties.resource.eventi;
            toolTip1.SetToolTip(lblDemo, Properties.resource.accedi_a_live);
            toolTip1.SetToolTip(bOpenMan, Properties.resource.manuale);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main));
            pnlList = new System.Windows.Forms.Panel();
            bCards = new FontAwesome.Sharp.IconButton();
            panel3 = new System.Windows.Forms.Panel();
            bSettings = new FontAwesome.Sharp.IconButton();
            panel2 = new System.Windows.Forms.Panel();
            bDatabase = new FontAwesome.Sharp.IconButton();
            bDispositivi = new FontAwesome.Sharp.IconButton();
            bIscrizioni = new FontAwesome.Sharp.IconButton();
            bRace = new FontAwesome.Sharp.IconButton();
            pnlReduceBar = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            btnMenu = new FontAwesome.Sharp.IconButton();
            picLogoRalmetec = new System.Windows.Forms.PictureBox();
            pnlHeader = new System.Windows.Forms.Panel();
            bLoginLive = new FontAwesome.Sharp.IconButton();
            lbl_time_now = new System.Windows.Forms.Label();
            lbl_date_now = new System.Windows.Forms.Label();
            bLogin = new Syncfusion.WinForms.Controls.SfButton();
            lblTitleChildForm = new System.Windows.Forms.Label();
            iconCurrentChildForm = new FontAwesome.Sharp.IconPictureBox();
            pnlFooter = new System.Windows.Forms.Panel();
            bOpenMan = new FontAwesome.Sharp.IconButton();
            iconOfficialId = new System.Windows.Forms.PictureBox();
            iconLive = new FontAwesome.Sharp.IconPictureBox();
            iconCloud = new FontAwesome.Sharp.IconPictureBox();
            iconCertificate = new FontAwesome.Sharp.IconPictureBox();
            lblDemo = new System.Windows.Forms.Label();
            iconWarningDemo = new FontAwesome.Sharp.IconPictureBox();
            lblSwVersion = new System.Windows.Forms.Label();
            pnlChildForm = new System.Windows.Forms.Panel();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            t_update_time = new System.Windows.Forms.Timer(components);
            pnlList.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picLogoRalmetec).BeginInit();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)iconCurrentChildForm).BeginInit();
            pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)iconOfficialId).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconLive).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconCloud).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconCertificate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconWarningDemo).BeginInit();
            SuspendLayout();
            // 
            // pnlList
            // 
            pnlList.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            pnlList.Controls.Add(bCards);
            pnlList.Controls.Add(panel3);
            pnlList.Controls.Add(bSettings);
            pnlList.Controls.Add(panel2);
            pnlList.Controls.Add(bDatabase);
            pnlList.Controls.Add(bDispositivi);
            pnlList.Controls.Add(bIscrizioni);
            pnlList.Controls.Add(bRace);
            pnlList.Controls.Add(pnlReduceBar);
            pnlList.Controls.Add(panel1);
            pnlList.Dock = System.Windows.Forms.DockStyle.Left;
            pnlList.Location = new System.Drawing.Point(0, 0);
            pnlList.Name = "pnlList";
            pnlList.Padding = new System.Windows.Forms.Padding(5, 8, 5, 8);
            pnlList.Size = new System.Drawing.Size(190, 561);
            pnlList.TabIndex = 0;
            // 
            // bCards
            // 
            bCards.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            bCards.Dock = System.Windows.Forms.DockStyle.Top;
            bCards.FlatAppearance.BorderSize = 0;
            bCards.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bCards.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bCards.ForeColor = System.Drawing.Color.White;
            bCards.IconChar = FontAwesome.Sharp.IconChar.AddressCard;
            bCards.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bCards.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bCards.IconSize = 28;
            bCards.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bCards.Location = new System.Drawing.Point(5, 285);
            bCards.Name = "bCards";
            bCards.Size = new System.Drawing.Size(180, 47);
            bCards.TabIndex = 8;
            bCards.Tag = "form_tesseramenti";
            bCards.Text = "Tesseramenti";
            bCards.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bCards.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bCards.UseVisualStyleBackColor = false;
            bCards.Click += bCards_Click;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(5, 474);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(180, 2);
            panel3.TabIndex = 7;
            // 
            // bSettings
            // 
            bSettings.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            bSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            bSettings.FlatAppearance.BorderSize = 0;
            bSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bSettings.ForeColor = System.Drawing.Color.White;
            bSettings.IconChar = FontAwesome.Sharp.IconChar.Gears;
            bSettings.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bSettings.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bSettings.IconSize = 30;
            bSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bSettings.Location = new System.Drawing.Point(5, 476);
            bSettings.Name = "bSettings";
            bSettings.Size = new System.Drawing.Size(180, 47);
            bSettings.TabIndex = 0;
            bSettings.Tag = "b_settings";
            bSettings.Text = Properties.resource.b_settings;
            bSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bSettings.UseVisualStyleBackColor = false;
            bSettings.Click += bSettings_Click;
            // 
            // panel2
            // 
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(5, 523);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(180, 30);
            panel2.TabIndex = 6;
            // 
            // bDatabase
            // 
            bDatabase.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            bDatabase.Dock = System.Windows.Forms.DockStyle.Top;
            bDatabase.FlatAppearance.BorderSize = 0;
            bDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bDatabase.ForeColor = System.Drawing.Color.White;
            bDatabase.IconChar = FontAwesome.Sharp.IconChar.Database;
            bDatabase.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bDatabase.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bDatabase.IconSize = 28;
            bDatabase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bDatabase.Location = new System.Drawing.Point(5, 238);
            bDatabase.Name = "bDatabase";
            bDatabase.Size = new System.Drawing.Size(180, 47);
            bDatabase.TabIndex = 5;
            bDatabase.Tag = "b_database";
            bDatabase.Text = "Database";
            bDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bDatabase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bDatabase.UseVisualStyleBackColor = false;
            bDatabase.Visible = false;
            bDatabase.Click += iconButton1_Click;
            // 
            // bDispositivi
            // 
            bDispositivi.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            bDispositivi.Dock = System.Windows.Forms.DockStyle.Top;
            bDispositivi.FlatAppearance.BorderSize = 0;
            bDispositivi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDispositivi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bDispositivi.ForeColor = System.Drawing.Color.White;
            bDispositivi.IconChar = FontAwesome.Sharp.IconChar.Suitcase;
            bDispositivi.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bDispositivi.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bDispositivi.IconSize = 28;
            bDispositivi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bDispositivi.Location = new System.Drawing.Point(5, 191);
            bDispositivi.Name = "bDispositivi";
            bDispositivi.Size = new System.Drawing.Size(180, 47);
            bDispositivi.TabIndex = 4;
            bDispositivi.Tag = "b_devices";
            bDispositivi.Text = Properties.resource.b_devices;
            bDispositivi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bDispositivi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bDispositivi.UseVisualStyleBackColor = false;
            bDispositivi.Click += bDispositivi_Click;
            // 
            // bIscrizioni
            // 
            bIscrizioni.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            bIscrizioni.Dock = System.Windows.Forms.DockStyle.Top;
            bIscrizioni.FlatAppearance.BorderSize = 0;
            bIscrizioni.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bIscrizioni.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bIscrizioni.ForeColor = System.Drawing.Color.White;
            bIscrizioni.IconChar = FontAwesome.Sharp.IconChar.PeopleLine;
            bIscrizioni.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bIscrizioni.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bIscrizioni.IconSize = 28;
            bIscrizioni.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bIscrizioni.Location = new System.Drawing.Point(5, 144);
            bIscrizioni.Name = "bIscrizioni";
            bIscrizioni.Size = new System.Drawing.Size(180, 47);
            bIscrizioni.TabIndex = 3;
            bIscrizioni.Tag = "b_subscriptions";
            bIscrizioni.Text = Properties.resource.b_subscriptions;
            bIscrizioni.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bIscrizioni.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bIscrizioni.UseVisualStyleBackColor = false;
            bIscrizioni.Visible = false;
            bIscrizioni.Click += bIscrizioni_Click;
            // 
            // bRace
            // 
            bRace.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            bRace.Dock = System.Windows.Forms.DockStyle.Top;
            bRace.FlatAppearance.BorderSize = 0;
            bRace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bRace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bRace.ForeColor = System.Drawing.Color.White;
            bRace.IconChar = FontAwesome.Sharp.IconChar.FlagCheckered;
            bRace.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bRace.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bRace.IconSize = 28;
            bRace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bRace.Location = new System.Drawing.Point(5, 97);
            bRace.Name = "bRace";
            bRace.Size = new System.Drawing.Size(180, 47);
            bRace.TabIndex = 2;
            bRace.Tag = "b_race";
            bRace.Text = Properties.resource.b_race;
            bRace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bRace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bRace.UseVisualStyleBackColor = false;
            bRace.Click += bRace_Click;
            // 
            // pnlReduceBar
            // 
            pnlReduceBar.Dock = System.Windows.Forms.DockStyle.Top;
            pnlReduceBar.Location = new System.Drawing.Point(5, 72);
            pnlReduceBar.Name = "pnlReduceBar";
            pnlReduceBar.Size = new System.Drawing.Size(180, 25);
            pnlReduceBar.TabIndex = 9;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            panel1.Controls.Add(btnMenu);
            panel1.Controls.Add(picLogoRalmetec);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(5, 8);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(5);
            panel1.Size = new System.Drawing.Size(180, 64);
            panel1.TabIndex = 1;
            // 
            // btnMenu
            // 
            btnMenu.FlatAppearance.BorderSize = 0;
            btnMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMenu.IconChar = FontAwesome.Sharp.IconChar.Bars;
            btnMenu.IconColor = System.Drawing.Color.White;
            btnMenu.IconFont = FontAwesome.Sharp.IconFont.Auto;
            btnMenu.IconSize = 25;
            btnMenu.Location = new System.Drawing.Point(151, 22);
            btnMenu.Name = "btnMenu";
            btnMenu.Size = new System.Drawing.Size(25, 25);
            btnMenu.TabIndex = 0;
            btnMenu.UseVisualStyleBackColor = true;
            btnMenu.Click += btnMenu_Click;
            btnMenu.MouseDown += bReduce_MouseDown;
            btnMenu.MouseUp += bReduce_MouseUp;
            // 
            // picLogoRalmetec
            // 
            picLogoRalmetec.Image = Properties.Resources.banner_ralmetec;
            picLogoRalmetec.Location = new System.Drawing.Point(5, 4);
            picLogoRalmetec.Margin = new System.Windows.Forms.Padding(10);
            picLogoRalmetec.Name = "picLogoRalmetec";
            picLogoRalmetec.Size = new System.Drawing.Size(140, 59);
            picLogoRalmetec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picLogoRalmetec.TabIndex = 0;
            picLogoRalmetec.TabStop = false;
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            pnlHeader.Controls.Add(bLoginLive);
            pnlHeader.Controls.Add(lbl_time_now);
            pnlHeader.Controls.Add(lbl_date_now);
            pnlHeader.Controls.Add(bLogin);
            pnlHeader.Controls.Add(lblTitleChildForm);
            pnlHeader.Controls.Add(iconCurrentChildForm);
            pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnlHeader.Location = new System.Drawing.Point(190, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(594, 53);
            pnlHeader.TabIndex = 1;
            // 
            // bLoginLive
            // 
            bLoginLive.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bLoginLive.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            bLoginLive.FlatAppearance.BorderSize = 0;
            bLoginLive.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            bLoginLive.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            bLoginLive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bLoginLive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            bLoginLive.ForeColor = System.Drawing.Color.White;
            bLoginLive.IconChar = FontAwesome.Sharp.IconChar.RightToBracket;
            bLoginLive.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bLoginLive.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bLoginLive.IconSize = 28;
            bLoginLive.Location = new System.Drawing.Point(425, 12);
            bLoginLive.Name = "bLoginLive";
            bLoginLive.Size = new System.Drawing.Size(30, 30);
            bLoginLive.TabIndex = 45;
            bLoginLive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            bLoginLive.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            toolTip1.SetToolTip(bLoginLive, "Login live.timingservice.example");
            bLoginLive.UseVisualStyleBackColor = false;
            bLoginLive.Visible = false;
            bLoginLive.Click += bLoginLive_Click;
            // 
            // lbl_time_now
            // 
            lbl_time_now.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lbl_time_now.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lbl_time_now.ForeColor = System.Drawing.Color.White;
            lbl_time_now.Location = new System.Drawing.Point(510, 23);
            lbl_time_now.Name = "lbl_time_now";
            lbl_time_now.Size = new System.Drawing.Size(79, 27);
            lbl_time_now.TabIndex = 10;
            lbl_time_now.Text = "12:30";
            lbl_time_now.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_date_now
            // 
            lbl_date_now.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lbl_date_now.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lbl_date_now.ForeColor = System.Drawing.Color.White;
            lbl_date_now.Location = new System.Drawing.Point(489, 5);
            lbl_date_now.Name = "lbl_date_now";
            lbl_date_now.Size = new System.Drawing.Size(100, 16);
            lbl_date_now.TabIndex = 9;
            lbl_date_now.Text = "Mar 12, 2023";
            lbl_date_now.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bLogin
            // 
            bLogin.AccessibleName = "Button";
            bLogin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bLogin.BackColor = System.Drawing.Color.FromArgb(255, 182, 15);
            bLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bLogin.Location = new System.Drawing.Point(353, 6);
            bLogin.Name = "bLogin";
            bLogin.Size = new System.Drawing.Size(40, 40);
            bLogin.Style.BackColor = System.Drawing.Color.FromArgb(255, 182, 15);
            bLogin.Style.FocusedBackColor = System.Drawing.Color.FromArgb(255, 200, 50);
            bLogin.Style.HoverBackColor = System.Drawing.Color.FromArgb(255, 200, 50);
            bLogin.Style.PressedBackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bLogin.TabIndex = 8;
            bLogin.UseVisualStyleBackColor = false;
            bLogin.Visible = false;
            // 
            // lblTitleChildForm
            // 
            lblTitleChildForm.AutoSize = true;
            lblTitleChildForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblTitleChildForm.ForeColor = System.Drawing.Color.White;
            lblTitleChildForm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTitleChildForm.Location = new System.Drawing.Point(212, 14);
            lblTitleChildForm.Name = "lblTitleChildForm";
            lblTitleChildForm.Size = new System.Drawing.Size(15, 24);
            lblTitleChildForm.TabIndex = 7;
            lblTitleChildForm.Text = " ";
            // 
            // iconCurrentChildForm
            // 
            iconCurrentChildForm.BackColor = System.Drawing.Color.Transparent;
            iconCurrentChildForm.IconChar = FontAwesome.Sharp.IconChar.None;
            iconCurrentChildForm.IconColor = System.Drawing.Color.White;
            iconCurrentChildForm.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconCurrentChildForm.IconSize = 35;
            iconCurrentChildForm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            iconCurrentChildForm.Location = new System.Drawing.Point(171, 12);
            iconCurrentChildForm.Name = "iconCurrentChildForm";
            iconCurrentChildForm.Size = new System.Drawing.Size(35, 35);
            iconCurrentChildForm.TabIndex = 6;
            iconCurrentChildForm.TabStop = false;
            // 
            // pnlFooter
            // 
            pnlFooter.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            pnlFooter.Controls.Add(bOpenMan);
            pnlFooter.Controls.Add(iconOfficialId);
            pnlFooter.Controls.Add(iconLive);
            pnlFooter.Controls.Add(iconCloud);
            pnlFooter.Controls.Add(iconCertificate);
            pnlFooter.Controls.Add(lblDemo);
            pnlFooter.Controls.Add(iconWarningDemo);
            pnlFooter.Controls.Add(lblSwVersion);
            pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlFooter.Location = new System.Drawing.Point(190, 531);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new System.Drawing.Size(594, 30);
            pnlFooter.TabIndex = 2;
            // 
            // bOpenMan
            // 
            bOpenMan.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            bOpenMan.BackColor = System.Drawing.Color.Transparent;
            bOpenMan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(66, 66, 66);
            bOpenMan.FlatAppearance.BorderSize = 0;
            bOpenMan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            bOpenMan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            bOpenMan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bOpenMan.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bOpenMan.ForeColor = System.Drawing.Color.Transparent;
            bOpenMan.IconChar = FontAwesome.Sharp.IconChar.Book;
            bOpenMan.IconColor = System.Drawing.Color.WhiteSmoke;
            bOpenMan.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bOpenMan.IconSize = 23;
            bOpenMan.Location = new System.Drawing.Point(249, 3);
            bOpenMan.Name = "bOpenMan";
            bOpenMan.Size = new System.Drawing.Size(25, 25);
            bOpenMan.TabIndex = 45;
            bOpenMan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            bOpenMan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bOpenMan.UseVisualStyleBackColor = false;
            bOpenMan.Click += bOpenMan_Click;
            bOpenMan.MouseDown += bBottom_MouseDown;
            bOpenMan.MouseLeave += bBottom_MouseLeave;
            bOpenMan.MouseHover += bBottom_MouseHover;
            bOpenMan.MouseUp += bBottom_MouseUp;
            // 
            // iconOfficialId
            // 
            iconOfficialId.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            iconOfficialId.Image = Properties.Resources.logo_round_ico;
            iconOfficialId.Location = new System.Drawing.Point(301, 3);
            iconOfficialId.Name = "iconOfficialId";
            iconOfficialId.Size = new System.Drawing.Size(25, 25);
            iconOfficialId.TabIndex = 4;
            iconOfficialId.TabStop = false;
            toolTip1.SetToolTip(iconOfficialId, "Official timer");
            // 
            // iconLive
            // 
            iconLive.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            iconLive.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            iconLive.ForeColor = System.Drawing.Color.FromArgb(234, 113, 37);
            iconLive.IconChar = FontAwesome.Sharp.IconChar.Globe;
            iconLive.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            iconLive.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconLive.IconSize = 25;
            iconLive.Location = new System.Drawing.Point(353, 3);
            iconLive.Name = "iconLive";
            iconLive.Size = new System.Drawing.Size(25, 25);
            iconLive.TabIndex = 3;
            iconLive.TabStop = false;
            iconLive.Visible = false;
            // 
            // iconCloud
            // 
            iconCloud.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            iconCloud.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            iconCloud.ForeColor = System.Drawing.Color.FromArgb(68, 104, 125);
            iconCloud.IconChar = FontAwesome.Sharp.IconChar.Cloud;
            iconCloud.IconColor = System.Drawing.Color.FromArgb(68, 104, 125);
            iconCloud.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconCloud.IconSize = 25;
            iconCloud.Location = new System.Drawing.Point(405, 3);
            iconCloud.Name = "iconCloud";
            iconCloud.Size = new System.Drawing.Size(25, 25);
            iconCloud.TabIndex = 2;
            iconCloud.TabStop = false;
            iconCloud.Visible = false;
            // 
            // iconCertificate
            // 
            iconCertificate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            iconCertificate.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            iconCertificate.ForeColor = System.Drawing.Color.MediumSeaGreen;
            iconCertificate.IconChar = FontAwesome.Sharp.IconChar.Certificate;
            iconCertificate.IconColor = System.Drawing.Color.MediumSeaGreen;
            iconCertificate.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconCertificate.IconSize = 25;
            iconCertificate.Location = new System.Drawing.Point(457, 3);
            iconCertificate.Name = "iconCertificate";
            iconCertificate.Size = new System.Drawing.Size(25, 25);
            iconCertificate.TabIndex = 0;
            iconCertificate.TabStop = false;
            iconCertificate.Visible = false;
            // 
            // lblDemo
            // 
            lblDemo.Dock = System.Windows.Forms.DockStyle.Left;
            lblDemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblDemo.ForeColor = System.Drawing.Color.OrangeRed;
            lblDemo.Location = new System.Drawing.Point(31, 0);
            lblDemo.Name = "lblDemo";
            lblDemo.Size = new System.Drawing.Size(135, 30);
            lblDemo.TabIndex = 1;
            lblDemo.Text = "DEMO";
            lblDemo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            toolTip1.SetToolTip(lblDemo, "Accedi a live.timingservice.example e ottieni una licenza");
            // 
            // iconWarningDemo
            // 
            iconWarningDemo.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            iconWarningDemo.Dock = System.Windows.Forms.DockStyle.Left;
            iconWarningDemo.ForeColor = System.Drawing.Color.OrangeRed;
            iconWarningDemo.IconChar = FontAwesome.Sharp.IconChar.TriangleExclamation;
            iconWarningDemo.IconColor = System.Drawing.Color.OrangeRed;
            iconWarningDemo.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconWarningDemo.IconSize = 30;
            iconWarningDemo.Location = new System.Drawing.Point(0, 0);
            iconWarningDemo.Name = "iconWarningDemo";
            iconWarningDemo.Size = new System.Drawing.Size(31, 30);
            iconWarningDemo.TabIndex = 0;
            iconWarningDemo.TabStop = false;
            // 
            // lblSwVersion
            // 
            lblSwVersion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblSwVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblSwVersion.ForeColor = System.Drawing.Color.White;
            lblSwVersion.Location = new System.Drawing.Point(489, 4);
            lblSwVersion.Name = "lblSwVersion";
            lblSwVersion.Size = new System.Drawing.Size(100, 23);
            lblSwVersion.TabIndex = 0;
            lblSwVersion.Text = "0.0.0";
            lblSwVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlChildForm
            // 
            pnlChildForm.AutoScroll = true;
            pnlChildForm.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            pnlChildForm.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlChildForm.Location = new System.Drawing.Point(190, 53);
            pnlChildForm.Name = "pnlChildForm";
            pnlChildForm.Size = new System.Drawing.Size(594, 478);
            pnlChildForm.TabIndex = 3;
            // 
            // t_update_time
            // 
            t_update_time.Enabled = true;
            t_update_time.Interval = 4000;
            t_update_time.Tick += t_update_time_Tick;
            // 
            // main
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 561);
            Controls.Add(pnlChildForm);
            Controls.Add(pnlFooter);
            Controls.Add(pnlHeader);
            Controls.Add(pnlList);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(800, 600);
            Name = "main";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Main";
            FormClosing += main_FormClosing;
            Load += main_Load;
            pnlList.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picLogoRalmetec).EndInit();
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)iconCurrentChildForm).EndInit();
            pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)iconOfficialId).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconLive).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconCloud).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconCertificate).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconWarningDemo).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private FontAwesome.Sharp.IconButton currentBtn;
        private System.Windows.Forms.Panel leftborderBtn;
        private System.Windows.Forms.Form currentChildForm;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlChildForm;
        private FontAwesome.Sharp.IconButton bSettings;
        private System.Windows.Forms.Panel panel1;
        private FontAwesome.Sharp.IconButton bDispositivi;
        private FontAwesome.Sharp.IconButton bRace;
        private FontAwesome.Sharp.IconButton bIscrizioni;
        private FontAwesome.Sharp.IconButton bDatabase;
        private FontAwesome.Sharp.IconPictureBox iconCurrentChildForm;
        private System.Windows.Forms.Label lblTitleChildForm;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblSwVersion;
        private System.Windows.Forms.Label lblDemo;
        private FontAwesome.Sharp.IconPictureBox iconWarningDemo;
        private Syncfusion.WinForms.Controls.SfButton bLogin;
        private FontAwesome.Sharp.IconPictureBox iconCertificate;
        private FontAwesome.Sharp.IconPictureBox iconLive;
        private FontAwesome.Sharp.IconPictureBox iconCloud;
        private System.Windows.Forms.PictureBox picLogoRalmetec;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbl_time_now;
        private System.Windows.Forms.Label lbl_date_now;
        private System.Windows.Forms.Timer t_update_time;
        private System.Windows.Forms.PictureBox iconOfficialId;
        private FontAwesome.Sharp.IconButton bCards;
        private System.Windows.Forms.Panel pnlReduceBar;
        private FontAwesome.Sharp.IconButton btnMenu;
        private FontAwesome.Sharp.IconButton bOpenMan;
        private FontAwesome.Sharp.IconButton bLoginLive;
    }
}
