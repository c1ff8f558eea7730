namespace CyleRel.controls
{
    partial class device_race
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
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
            devType = new FontAwesome.Sharp.IconPictureBox();
            lblIp = new Label();
            labelID = new Label();
            lblID = new Label();
            bWeb = new FontAwesome.Sharp.IconButton();
            bStartStopRF = new FontAwesome.Sharp.IconButton();
            bDownloadCsv = new FontAwesome.Sharp.IconButton();
            pnlConnected = new Panel();
            ((System.ComponentModel.ISupportInitialize)devType).BeginInit();
            SuspendLayout();
            // 
            // devType
            // 
            devType.BackColor = Color.Transparent;
            devType.ForeColor = Color.FromArgb(68, 104, 125);
            devType.IconChar = FontAwesome.Sharp.IconChar.Cloud;
            devType.IconColor = Color.FromArgb(68, 104, 125);
            devType.IconFont = FontAwesome.Sharp.IconFont.Auto;
            devType.IconSize = 25;
            devType.Location = new Point(60, 9);
            devType.Name = "devType";
            devType.Size = new Size(25, 25);
            devType.TabIndex = 26;
            devType.TabStop = false;
            // 
            // lblIp
            // 
            lblIp.BackColor = Color.Transparent;
            lblIp.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lblIp.ForeColor = Color.FromArgb(80, 80, 80);
            lblIp.Location = new Point(89, 22);
            lblIp.Name = "lblIp";
            lblIp.Size = new Size(101, 17);
            lblIp.TabIndex = 28;
            lblIp.Text = "192.168.1.101";
            // 
            // labelID
            // 
            labelID.AutoSize = true;
            labelID.BackColor = Color.Transparent;
            labelID.Font = new Font("Roboto", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            labelID.ForeColor = Color.FromArgb(80, 80, 80);
            labelID.Location = new Point(90, 3);
            labelID.Name = "labelID";
            labelID.Size = new Size(26, 17);
            labelID.TabIndex = 27;
            labelID.Text = "ID:";
            // 
            // lblID
            // 
            lblID.AutoSize = true;
            lblID.BackColor = Color.Transparent;
            lblID.Font = new Font("Roboto", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            lblID.ForeColor = Color.FromArgb(80, 80, 80);
            lblID.Location = new Point(117, 3);
            lblID.Name = "lblID";
            lblID.Size = new Size(15, 17);
            lblID.TabIndex = 29;
            lblID.Text = "0";
            // 
            // bWeb
            // 
            bWeb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bWeb.BackColor = Color.Transparent;
            bWeb.FlatAppearance.BorderSize = 0;
            bWeb.FlatStyle = FlatStyle.Flat;
            bWeb.IconChar = FontAwesome.Sharp.IconChar.Globe;
            bWeb.IconColor = Color.FromArgb(255, 182, 15);
            bWeb.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bWeb.IconSize = 25;
            bWeb.Location = new Point(274, 9);
            bWeb.Name = "bWeb";
            bWeb.Size = new Size(25, 25);
            bWeb.TabIndex = 31;
            bWeb.UseVisualStyleBackColor = false;
            // 
            // bStartStopRF
            // 
            bStartStopRF.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bStartStopRF.BackColor = Color.Transparent;
            bStartStopRF.FlatAppearance.BorderSize = 0;
            bStartStopRF.FlatStyle = FlatStyle.Flat;
            bStartStopRF.IconChar = FontAwesome.Sharp.IconChar.Play;
            bStartStopRF.IconColor = Color.FromArgb(0, 150, 95);
            bStartStopRF.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bStartStopRF.IconSize = 25;
            bStartStopRF.Location = new Point(238, 9);
            bStartStopRF.Name = "bStartStopRF";
            bStartStopRF.Size = new Size(25, 25);
            bStartStopRF.TabIndex = 30;
            bStartStopRF.UseVisualStyleBackColor = false;
            // 
            // bDownloadCsv
            // 
            bDownloadCsv.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bDownloadCsv.BackColor = Color.Transparent;
            bDownloadCsv.FlatAppearance.BorderSize = 0;
            bDownloadCsv.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDownloadCsv.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDownloadCsv.FlatStyle = FlatStyle.Flat;
            bDownloadCsv.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bDownloadCsv.ForeColor = Color.White;
            bDownloadCsv.IconChar = FontAwesome.Sharp.IconChar.SquareCheck;
            bDownloadCsv.IconColor = Color.Gray;
            bDownloadCsv.IconFont = FontAwesome.Sharp.IconFont.Solid;
            bDownloadCsv.IconSize = 28;
            bDownloadCsv.Location = new Point(16, 7);
            bDownloadCsv.Name = "bDownloadCsv";
            bDownloadCsv.Size = new Size(30, 30);
            bDownloadCsv.TabIndex = 32;
            bDownloadCsv.TextAlign = ContentAlignment.MiddleLeft;
            bDownloadCsv.TextImageRelation = TextImageRelation.ImageAboveText;
            bDownloadCsv.UseVisualStyleBackColor = false;
            // 
            // pnlConnected
            // 
            pnlConnected.BackColor = Color.FromArgb(160, 0, 0);
            pnlConnected.Dock = DockStyle.Left;
            pnlConnected.Location = new Point(0, 0);
            pnlConnected.Name = "pnlConnected";
            pnlConnected.Size = new Size(10, 42);
            pnlConnected.TabIndex = 33;
            // 
            // device_race
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            Controls.Add(pnlConnected);
            Controls.Add(bDownloadCsv);
            Controls.Add(bWeb);
            Controls.Add(bStartStopRF);
            Controls.Add(lblID);
            Controls.Add(lblIp);
            Controls.Add(labelID);
            Controls.Add(devType);
            MinimumSize = new Size(270, 42);
            Name = "device_race";
            Size = new Size(309, 42);
            ((System.ComponentModel.ISupportInitialize)devType).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private FontAwesome.Sharp.IconPictureBox devType;
        private Label lblIp;
        private Label labelID;
        private Label lblID;
        private FontAwesome.Sharp.IconButton bWeb;
        private FontAwesome.Sharp.IconButton bStartStopRF;
        private FontAwesome.Sharp.IconButton bDownloadCsv;
        private Panel pnlConnected;
    }
}
