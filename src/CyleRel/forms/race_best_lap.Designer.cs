namespace CyleRel.forms
{
    partial class race_best_lap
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(race_best_lap));
            lblAtleta = new System.Windows.Forms.Label();
            iconPictureBox7 = new FontAwesome.Sharp.IconPictureBox();
            lblTempo = new System.Windows.Forms.Label();
            iconPictureBox1 = new FontAwesome.Sharp.IconPictureBox();
            iconPictureBox2 = new FontAwesome.Sharp.IconPictureBox();
            lblLap = new System.Windows.Forms.Label();
            cmbSelezionaPercorso = new Syncfusion.WinForms.ListView.SfComboBox();
            iconPictureBox3 = new FontAwesome.Sharp.IconPictureBox();
            panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSelezionaPercorso).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox3).BeginInit();
            SuspendLayout();
            // 
            // lblAtleta
            // 
            lblAtleta.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblAtleta.Location = new System.Drawing.Point(43, 63);
            lblAtleta.Name = "lblAtleta";
            lblAtleta.Size = new System.Drawing.Size(263, 26);
            lblAtleta.TabIndex = 86;
            lblAtleta.Text = "10 - Nome Cognome";
            lblAtleta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iconPictureBox7
            // 
            iconPictureBox7.BackColor = System.Drawing.SystemColors.Control;
            iconPictureBox7.ForeColor = System.Drawing.Color.FromArgb(234, 113, 37);
            iconPictureBox7.IconChar = FontAwesome.Sharp.IconChar.Stopwatch;
            iconPictureBox7.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            iconPictureBox7.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconPictureBox7.IconSize = 25;
            iconPictureBox7.Location = new System.Drawing.Point(145, 107);
            iconPictureBox7.Name = "iconPictureBox7";
            iconPictureBox7.Size = new System.Drawing.Size(25, 25);
            iconPictureBox7.TabIndex = 88;
            iconPictureBox7.TabStop = false;
            // 
            // lblTempo
            // 
            lblTempo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblTempo.Location = new System.Drawing.Point(176, 106);
            lblTempo.Name = "lblTempo";
            lblTempo.Size = new System.Drawing.Size(130, 26);
            lblTempo.TabIndex = 89;
            lblTempo.Text = "00:00:00.000";
            lblTempo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iconPictureBox1
            // 
            iconPictureBox1.BackColor = System.Drawing.SystemColors.Control;
            iconPictureBox1.ForeColor = System.Drawing.Color.FromArgb(234, 113, 37);
            iconPictureBox1.IconChar = FontAwesome.Sharp.IconChar.User;
            iconPictureBox1.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            iconPictureBox1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconPictureBox1.IconSize = 25;
            iconPictureBox1.Location = new System.Drawing.Point(12, 63);
            iconPictureBox1.Name = "iconPictureBox1";
            iconPictureBox1.Size = new System.Drawing.Size(25, 25);
            iconPictureBox1.TabIndex = 90;
            iconPictureBox1.TabStop = false;
            // 
            // iconPictureBox2
            // 
            iconPictureBox2.BackColor = System.Drawing.SystemColors.Control;
            iconPictureBox2.ForeColor = System.Drawing.Color.FromArgb(234, 113, 37);
            iconPictureBox2.IconChar = FontAwesome.Sharp.IconChar.ArrowRotateLeft;
            iconPictureBox2.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            iconPictureBox2.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconPictureBox2.IconSize = 25;
            iconPictureBox2.Location = new System.Drawing.Point(12, 107);
            iconPictureBox2.Name = "iconPictureBox2";
            iconPictureBox2.Size = new System.Drawing.Size(25, 25);
            iconPictureBox2.TabIndex = 91;
            iconPictureBox2.TabStop = false;
            // 
            // lblLap
            // 
            lblLap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblLap.Location = new System.Drawing.Point(43, 106);
            lblLap.Name = "lblLap";
            lblLap.Size = new System.Drawing.Size(96, 26);
            lblLap.TabIndex = 92;
            lblLap.Text = "0";
            lblLap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSelezionaPercorso
            // 
            cmbSelezionaPercorso.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.Center;
            cmbSelezionaPercorso.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            cmbSelezionaPercorso.Location = new System.Drawing.Point(43, 12);
            cmbSelezionaPercorso.Name = "cmbSelezionaPercorso";
            cmbSelezionaPercorso.Size = new System.Drawing.Size(249, 26);
            cmbSelezionaPercorso.Style.TokenStyle.CloseButtonBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            cmbSelezionaPercorso.TabIndex = 93;
            // 
            // iconPictureBox3
            // 
            iconPictureBox3.BackColor = System.Drawing.SystemColors.Control;
            iconPictureBox3.ForeColor = System.Drawing.Color.FromArgb(234, 113, 37);
            iconPictureBox3.IconChar = FontAwesome.Sharp.IconChar.Route;
            iconPictureBox3.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            iconPictureBox3.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconPictureBox3.IconSize = 25;
            iconPictureBox3.Location = new System.Drawing.Point(12, 12);
            iconPictureBox3.Name = "iconPictureBox3";
            iconPictureBox3.Size = new System.Drawing.Size(25, 25);
            iconPictureBox3.TabIndex = 94;
            iconPictureBox3.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            panel1.Location = new System.Drawing.Point(12, 50);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(300, 2);
            panel1.TabIndex = 95;
            // 
            // race_best_lap
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(336, 147);
            Controls.Add(panel1);
            Controls.Add(iconPictureBox3);
            Controls.Add(cmbSelezionaPercorso);
            Controls.Add(lblLap);
            Controls.Add(iconPictureBox2);
            Controls.Add(iconPictureBox1);
            Controls.Add(lblTempo);
            Controls.Add(iconPictureBox7);
            Controls.Add(lblAtleta);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "race_best_lap";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Miglior tempo";
            ((System.ComponentModel.ISupportInitialize)iconPictureBox7).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbSelezionaPercorso).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox3).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblAtleta;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox7;
        private System.Windows.Forms.Label lblTempo;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox1;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox2;
        private System.Windows.Forms.Label lblLap;
        private Syncfusion.WinForms.ListView.SfComboBox cmbSelezionaPercorso;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox3;
        private System.Windows.Forms.Panel panel1;
    }
}
