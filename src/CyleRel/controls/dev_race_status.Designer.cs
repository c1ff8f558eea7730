namespace CyleRel.controls
{
    partial class dev_race_status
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
            pnlConnected = new Panel();
            devType = new FontAwesome.Sharp.IconPictureBox();
            lblID = new Label();
            iconStatus = new FontAwesome.Sharp.IconPictureBox();
            iconRf = new FontAwesome.Sharp.IconPictureBox();
            lblRf = new Label();
            ((System.ComponentModel.ISupportInitialize)devType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconRf).BeginInit();
            SuspendLayout();
            // 
            // pnlConnected
            // 
            pnlConnected.BackColor = Color.FromArgb(160, 0, 0);
            pnlConnected.Dock = DockStyle.Left;
            pnlConnected.Location = new Point(0, 0);
            pnlConnected.Name = "pnlConnected";
            pnlConnected.Size = new Size(6, 48);
            pnlConnected.TabIndex = 0;
            // 
            // devType
            // 
            devType.BackColor = Color.Transparent;
            devType.ForeColor = Color.FromArgb(68, 104, 125);
            devType.IconChar = FontAwesome.Sharp.IconChar.NetworkWired;
            devType.IconColor = Color.FromArgb(68, 104, 125);
            devType.IconFont = FontAwesome.Sharp.IconFont.Auto;
            devType.IconSize = 18;
            devType.Location = new Point(10, 4);
            devType.Name = "devType";
            devType.Size = new Size(18, 18);
            devType.TabIndex = 1;
            devType.TabStop = false;
            // 
            // lblID
            // 
            lblID.AutoSize = true;
            lblID.BackColor = Color.Transparent;
            lblID.Font = new Font("Roboto", 9F, FontStyle.Bold, GraphicsUnit.Point);
            lblID.ForeColor = Color.FromArgb(80, 80, 80);
            lblID.Location = new Point(30, 5);
            lblID.Name = "lblID";
            lblID.Size = new Size(14, 15);
            lblID.TabIndex = 2;
            lblID.Text = "0";
            // 
            // iconStatus
            // 
            iconStatus.BackColor = Color.Transparent;
            iconStatus.IconChar = FontAwesome.Sharp.IconChar.None;
            iconStatus.IconColor = Color.FromArgb(160, 0, 0);
            iconStatus.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconStatus.IconSize = 18;
            iconStatus.Location = new Point(10, 26);
            iconStatus.Name = "iconStatus";
            iconStatus.Size = new Size(18, 18);
            iconStatus.TabIndex = 3;
            iconStatus.TabStop = false;
            // 
            // iconRf
            // 
            iconRf.BackColor = Color.Transparent;
            iconRf.IconChar = FontAwesome.Sharp.IconChar.SatelliteDish;
            iconRf.IconColor = Color.Gray;
            iconRf.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconRf.IconSize = 18;
            iconRf.Location = new Point(34, 26);
            iconRf.Name = "iconRf";
            iconRf.Size = new Size(18, 18);
            iconRf.TabIndex = 4;
            iconRf.TabStop = false;
            // 
            // lblRf
            // 
            lblRf.AutoSize = true;
            lblRf.BackColor = Color.Transparent;
            lblRf.Font = new Font("Roboto", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
            lblRf.ForeColor = Color.Gray;
            lblRf.Location = new Point(54, 28);
            lblRf.Name = "lblRf";
            lblRf.Size = new Size(20, 14);
            lblRf.TabIndex = 5;
            lblRf.Text = "RF";
            // 
            // dev_race_status
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            Controls.Add(lblRf);
            Controls.Add(iconRf);
            Controls.Add(iconStatus);
            Controls.Add(lblID);
            Controls.Add(devType);
            Controls.Add(pnlConnected);
            Margin = new Padding(2);
            Name = "dev_race_status";
            Size = new Size(110, 48);
            ((System.ComponentModel.ISupportInitialize)devType).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconRf).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Panel pnlConnected;
        private FontAwesome.Sharp.IconPictureBox devType;
        private Label lblID;
        private FontAwesome.Sharp.IconPictureBox iconStatus;
        private FontAwesome.Sharp.IconPictureBox iconRf;
        private Label lblRf;
    }
}
