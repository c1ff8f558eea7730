namespace DalreDor.Controls
{
    partial class dev_detail_race
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Libera le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblID = new System.Windows.Forms.Label();
            this.lblIp = new System.Windows.Forms.Label();
            this.bStartStopRF = new FontAwesome.Sharp.IconButton();
            this.txtCountChip = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bWeb = new FontAwesome.Sharp.IconButton();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.pnlMainDev = new System.Windows.Forms.Panel();
            this.bScaricaRilevazioni = new FontAwesome.Sharp.IconButton();
            this.lblTipologia = new System.Windows.Forms.Label();
            this.cmbTipoRilevazione = new Syncfusion.WinForms.ListView.SfComboBox();
            this.lblDbId = new System.Windows.Forms.Label();
            this.lblCloudId = new System.Windows.Forms.Label();
            this.devType = new FontAwesome.Sharp.IconPictureBox();
            this.bDelete = new FontAwesome.Sharp.IconButton();
            this.iconStatus = new FontAwesome.Sharp.IconPictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMainDev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoRilevazione)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.BackColor = System.Drawing.Color.Transparent;
            this.lblID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblID.Location = new System.Drawing.Point(73, 10);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(53, 16);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "BOX48";
            // 
            // lblIp
            // 
            this.lblIp.BackColor = System.Drawing.Color.Transparent;
            this.lblIp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblIp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblIp.Location = new System.Drawing.Point(30, 37);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(101, 17);
            this.lblIp.TabIndex = 1;
            this.lblIp.Text = "192.168.1.101";
            // 
            // bStartStopRF
            // 
            this.bStartStopRF.BackColor = System.Drawing.Color.Transparent;
            this.bStartStopRF.FlatAppearance.BorderSize = 0;
            this.bStartStopRF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bStartStopRF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bStartStopRF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bStartStopRF.IconChar = FontAwesome.Sharp.IconChar.Play;
            this.bStartStopRF.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.bStartStopRF.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.bStartStopRF.IconSize = 25;
            this.bStartStopRF.Location = new System.Drawing.Point(158, 6);
            this.bStartStopRF.Name = "bStartStopRF";
            this.bStartStopRF.Size = new System.Drawing.Size(25, 25);
            this.bStartStopRF.TabIndex = 3;
            this.toolTip1.SetToolTip(this.bStartStopRF, "Start/Stop RF");
            this.bStartStopRF.UseVisualStyleBackColor = false;
            this.bStartStopRF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.bStartStopRF.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.bStartStopRF.MouseHover += new System.EventHandler(this.button_MouseHover);
            this.bStartStopRF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // txtCountChip
            // 
            this.txtCountChip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCountChip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCountChip.Enabled = false;
            this.txtCountChip.Location = new System.Drawing.Point(32, 61);
            this.txtCountChip.Name = "txtCountChip";
            this.txtCountChip.Size = new System.Drawing.Size(99, 21);
            this.txtCountChip.TabIndex = 5;
            this.txtCountChip.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label2.Location = new System.Drawing.Point(13, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "#";
            // 
            // bWeb
            // 
            this.bWeb.BackColor = System.Drawing.Color.Transparent;
            this.bWeb.FlatAppearance.BorderSize = 0;
            this.bWeb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bWeb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bWeb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bWeb.IconChar = FontAwesome.Sharp.IconChar.Globe;
            this.bWeb.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(113)))), ((int)(((byte)(37)))));
            this.bWeb.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.bWeb.IconSize = 25;
            this.bWeb.Location = new System.Drawing.Point(295, 6);
            this.bWeb.Name = "bWeb";
            this.bWeb.Size = new System.Drawing.Size(25, 25);
            this.bWeb.TabIndex = 13;
            this.toolTip1.SetToolTip(this.bWeb, global::CyleRel.Properties.resource.dev_detail_open_web);
            this.bWeb.UseVisualStyleBackColor = false;
            this.bWeb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.bWeb.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.bWeb.MouseHover += new System.EventHandler(this.button_MouseHover);
            this.bWeb.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStatus.Location = new System.Drawing.Point(0, 0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(8, 90);
            this.pnlStatus.TabIndex = 14;
            // 
            // pnlMainDev
            // 
            this.pnlMainDev.BackColor = System.Drawing.Color.White;
            this.pnlMainDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMainDev.Controls.Add(this.bScaricaRilevazioni);
            this.pnlMainDev.Controls.Add(this.lblTipologia);
            this.pnlMainDev.Controls.Add(this.cmbTipoRilevazione);
            this.pnlMainDev.Controls.Add(this.lblDbId);
            this.pnlMainDev.Controls.Add(this.lblCloudId);
            this.pnlMainDev.Controls.Add(this.devType);
            this.pnlMainDev.Controls.Add(this.bDelete);
            this.pnlMainDev.Controls.Add(this.iconStatus);
            this.pnlMainDev.Controls.Add(this.pnlStatus);
            this.pnlMainDev.Controls.Add(this.bWeb);
            this.pnlMainDev.Controls.Add(this.label2);
            this.pnlMainDev.Controls.Add(this.txtCountChip);
            this.pnlMainDev.Controls.Add(this.bStartStopRF);
            this.pnlMainDev.Controls.Add(this.lblIp);
            this.pnlMainDev.Controls.Add(this.lblID);
            this.pnlMainDev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainDev.Location = new System.Drawing.Point(0, 0);
            this.pnlMainDev.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlMainDev.Name = "pnlMainDev";
            this.pnlMainDev.Size = new System.Drawing.Size(370, 92);
            this.pnlMainDev.TabIndex = 15;
            // 
            // bScaricaRilevazioni
            // 
            this.bScaricaRilevazioni.BackColor = System.Drawing.Color.Transparent;
            this.bScaricaRilevazioni.FlatAppearance.BorderSize = 0;
            this.bScaricaRilevazioni.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bScaricaRilevazioni.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bScaricaRilevazioni.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bScaricaRilevazioni.IconChar = FontAwesome.Sharp.IconChar.CloudArrowDown;
            this.bScaricaRilevazioni.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.bScaricaRilevazioni.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.bScaricaRilevazioni.IconSize = 28;
            this.bScaricaRilevazioni.Location = new System.Drawing.Point(258, 6);
            this.bScaricaRilevazioni.Name = "bScaricaRilevazioni";
            this.bScaricaRilevazioni.Size = new System.Drawing.Size(25, 25);
            this.bScaricaRilevazioni.TabIndex = 54;
            this.toolTip1.SetToolTip(this.bScaricaRilevazioni, global::CyleRel.Properties.resource.import_rilevazioni_giornaliere);
            this.bScaricaRilevazioni.UseVisualStyleBackColor = false;
            this.bScaricaRilevazioni.Visible = false;
            // 
            // lblTipologia
            // 
            this.lblTipologia.BackColor = System.Drawing.Color.Transparent;
            this.lblTipologia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTipologia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblTipologia.Location = new System.Drawing.Point(158, 38);
            this.lblTipologia.Name = "lblTipologia";
            this.lblTipologia.Size = new System.Drawing.Size(196, 17);
            this.lblTipologia.TabIndex = 53;
            this.lblTipologia.Text = "Tipologia";
            // 
            // cmbTipoRilevazione
            // 
            this.cmbTipoRilevazione.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cmbTipoRilevazione.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.LeftBottom;
            this.cmbTipoRilevazione.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            this.cmbTipoRilevazione.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoRilevazione.Location = new System.Drawing.Point(158, 61);
            this.cmbTipoRilevazione.Name = "cmbTipoRilevazione";
            this.cmbTipoRilevazione.Size = new System.Drawing.Size(196, 21);
            this.cmbTipoRilevazione.Style.DropDownStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.cmbTipoRilevazione.Style.EditorStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoRilevazione.Style.ReadOnlyEditorStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoRilevazione.Style.TokenStyle.CloseButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cmbTipoRilevazione.Style.TokenStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoRilevazione.TabIndex = 52;
            // 
            // lblDbId
            // 
            this.lblDbId.AutoSize = true;
            this.lblDbId.Location = new System.Drawing.Point(32, 64);
            this.lblDbId.Name = "lblDbId";
            this.lblDbId.Size = new System.Drawing.Size(0, 15);
            this.lblDbId.TabIndex = 27;
            this.lblDbId.Visible = false;
            // 
            // lblCloudId
            // 
            this.lblCloudId.AutoSize = true;
            this.lblCloudId.Location = new System.Drawing.Point(15, 65);
            this.lblCloudId.Name = "lblCloudId";
            this.lblCloudId.Size = new System.Drawing.Size(0, 15);
            this.lblCloudId.TabIndex = 26;
            this.lblCloudId.Visible = false;
            // 
            // devType
            // 
            this.devType.BackColor = System.Drawing.Color.White;
            this.devType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(104)))), ((int)(((byte)(125)))));
            this.devType.IconChar = FontAwesome.Sharp.IconChar.Cloud;
            this.devType.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(104)))), ((int)(((byte)(125)))));
            this.devType.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.devType.IconSize = 25;
            this.devType.Location = new System.Drawing.Point(42, 6);
            this.devType.Name = "devType";
            this.devType.Size = new System.Drawing.Size(25, 25);
            this.devType.TabIndex = 25;
            this.devType.TabStop = false;
            // 
            // bDelete
            // 
            this.bDelete.BackColor = System.Drawing.Color.Transparent;
            this.bDelete.FlatAppearance.BorderSize = 0;
            this.bDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDelete.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            this.bDelete.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bDelete.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bDelete.IconSize = 22;
            this.bDelete.Location = new System.Drawing.Point(331, 8);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(23, 23);
            this.bDelete.TabIndex = 21;
            this.toolTip1.SetToolTip(this.bDelete, global::CyleRel.Properties.resource.dev_detail_remove);
            this.bDelete.UseVisualStyleBackColor = false;
            this.bDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.bDelete.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.bDelete.MouseHover += new System.EventHandler(this.button_MouseHover);
            this.bDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // iconStatus
            // 
            this.iconStatus.BackColor = System.Drawing.Color.White;
            this.iconStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.iconStatus.IconChar = FontAwesome.Sharp.IconChar.None;
            this.iconStatus.IconColor = System.Drawing.SystemColors.ControlText;
            this.iconStatus.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconStatus.IconSize = 25;
            this.iconStatus.Location = new System.Drawing.Point(14, 6);
            this.iconStatus.Name = "iconStatus";
            this.iconStatus.Size = new System.Drawing.Size(25, 25);
            this.iconStatus.TabIndex = 18;
            this.iconStatus.TabStop = false;
            // 
            // dev_detail_race
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.Controls.Add(this.pnlMainDev);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "dev_detail_race";
            this.Size = new System.Drawing.Size(370, 92);
            this.pnlMainDev.ResumeLayout(false);
            this.pnlMainDev.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoRilevazione)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Label lblID;
        private Label lblIp;
        private FontAwesome.Sharp.IconButton bStartStopRF;
        private RichTextBox txtCountChip;
        private Label label2;
        private FontAwesome.Sharp.IconButton bWeb;
        private Panel pnlStatus;
        private FontAwesome.Sharp.IconPictureBox iconStatus;
        private Panel pnlMainDev;
        private ToolTip toolTip1;
        private FontAwesome.Sharp.IconButton bDelete;
        private FontAwesome.Sharp.IconPictureBox devType;
        private Label lblCloudId;
        private Label lblDbId;
        private Syncfusion.WinForms.ListView.SfComboBox cmbTipoRilevazione;
        private Label lblTipologia;
        private FontAwesome.Sharp.IconButton bScaricaRilevazioni;

        public string CloudId
        {
            get { return lblCloudId.Text; }
            set { lblCloudId.Text = value; }
        }

        public string LocalDbId
        {
            get { return lblDbId.Text; }
            set { lblDbId.Text = value; }
        }

        public int TipologiaBoxGara
        {
            get { return this.cmbTipoRilevazione.SelectedIndex; }
            set { this.cmbTipoRilevazione.SelectedIndex = value; }
        }

        public bool CloudDownloadVisible
        {
            get { return this.bScaricaRilevazioni.Visible; }
            set { this.bScaricaRilevazioni.Visible = value; }
        }
    }
}
