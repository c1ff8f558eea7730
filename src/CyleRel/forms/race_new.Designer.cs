namespace CyleRel.forms {
    partial class race_new {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOrganizzazione = new System.Windows.Forms.Label();
            this.txtOrganizzazione = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.lblLuogo = new System.Windows.Forms.Label();
            this.txtLuogo = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.bProceed = new FontAwesome.Sharp.IconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDescrizione = new System.Windows.Forms.Label();
            this.txtDescrizione = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.lblNomeEvento = new System.Windows.Forms.Label();
            this.txtEventName = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.cmbDisciplina = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.lblEventType = new System.Windows.Forms.Label();
            this.lblEventDatetime = new System.Windows.Forms.Label();
            this.DateTimeEvent = new Syncfusion.WinForms.Input.SfDateTimeEdit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrganizzazione)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLuogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescrizione)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEventName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDisciplina)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblOrganizzazione);
            this.panel1.Controls.Add(this.txtOrganizzazione);
            this.panel1.Controls.Add(this.lblLuogo);
            this.panel1.Controls.Add(this.txtLuogo);
            this.panel1.Controls.Add(this.bProceed);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblDescrizione);
            this.panel1.Controls.Add(this.txtDescrizione);
            this.panel1.Controls.Add(this.lblNomeEvento);
            this.panel1.Controls.Add(this.txtEventName);
            this.panel1.Controls.Add(this.cmbDisciplina);
            this.panel1.Controls.Add(this.lblEventType);
            this.panel1.Controls.Add(this.lblEventDatetime);
            this.panel1.Controls.Add(this.DateTimeEvent);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 402);
            this.panel1.TabIndex = 0;
            // 
            // lblOrganizzazione
            // 
            this.lblOrganizzazione.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblOrganizzazione.ForeColor = System.Drawing.Color.White;
            this.lblOrganizzazione.Location = new System.Drawing.Point(17, 212);
            this.lblOrganizzazione.Name = "lblOrganizzazione";
            this.lblOrganizzazione.Size = new System.Drawing.Size(157, 21);
            this.lblOrganizzazione.TabIndex = 31;
            this.lblOrganizzazione.Text = "Organizzazione";
            // 
            // txtOrganizzazione
            // 
            this.txtOrganizzazione.BeforeTouchSize = new System.Drawing.Size(371, 21);
            this.txtOrganizzazione.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtOrganizzazione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrganizzazione.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtOrganizzazione.Location = new System.Drawing.Point(16, 235);
            this.txtOrganizzazione.Name = "txtOrganizzazione";
            this.txtOrganizzazione.Size = new System.Drawing.Size(371, 21);
            this.txtOrganizzazione.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            this.txtOrganizzazione.TabIndex = 4;
            this.txtOrganizzazione.ThemeName = "Metro";
            // 
            // lblLuogo
            // 
            this.lblLuogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblLuogo.ForeColor = System.Drawing.Color.White;
            this.lblLuogo.Location = new System.Drawing.Point(17, 160);
            this.lblLuogo.Name = "lblLuogo";
            this.lblLuogo.Size = new System.Drawing.Size(157, 21);
            this.lblLuogo.TabIndex = 29;
            this.lblLuogo.Text = "Località";
            // 
            // txtLuogo
            // 
            this.txtLuogo.BeforeTouchSize = new System.Drawing.Size(371, 21);
            this.txtLuogo.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtLuogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLuogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtLuogo.Location = new System.Drawing.Point(16, 183);
            this.txtLuogo.Name = "txtLuogo";
            this.txtLuogo.Size = new System.Drawing.Size(371, 21);
            this.txtLuogo.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            this.txtLuogo.TabIndex = 3;
            this.txtLuogo.ThemeName = "Metro";
            // 
            // bProceed
            // 
            this.bProceed.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bProceed.FlatAppearance.BorderSize = 0;
            this.bProceed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bProceed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bProceed.ForeColor = System.Drawing.Color.White;
            this.bProceed.IconChar = FontAwesome.Sharp.IconChar.AngleRight;
            this.bProceed.IconColor = System.Drawing.Color.White;
            this.bProceed.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bProceed.IconSize = 25;
            this.bProceed.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bProceed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bProceed.Location = new System.Drawing.Point(227, 332);
            this.bProceed.Name = "bProceed";
            this.bProceed.Size = new System.Drawing.Size(160, 33);
            this.bProceed.TabIndex = 6;
            this.bProceed.Text = CyleRel.Properties.resource.race_new_create_percorsi;
            this.bProceed.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bProceed.UseVisualStyleBackColor = false;
            this.bProceed.Click += new System.EventHandler(this.bProceed_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(255, 182, 15);
            this.label1.Location = new System.Drawing.Point(16, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 21);
            this.label1.TabIndex = 17;
            this.label1.Text = "Nuovo evento";
            // 
            // lblDescrizione
            // 
            this.lblDescrizione.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblDescrizione.ForeColor = System.Drawing.Color.White;
            this.lblDescrizione.Location = new System.Drawing.Point(17, 262);
            this.lblDescrizione.Name = "lblDescrizione";
            this.lblDescrizione.Size = new System.Drawing.Size(157, 21);
            this.lblDescrizione.TabIndex = 16;
            this.lblDescrizione.Text = "Descrizione";
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BeforeTouchSize = new System.Drawing.Size(371, 21);
            this.txtDescrizione.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescrizione.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDescrizione.Location = new System.Drawing.Point(16, 286);
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(371, 21);
            this.txtDescrizione.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            this.txtDescrizione.TabIndex = 5;
            this.txtDescrizione.ThemeName = "Metro";
            // 
            // lblNomeEvento
            // 
            this.lblNomeEvento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblNomeEvento.ForeColor = System.Drawing.Color.White;
            this.lblNomeEvento.Location = new System.Drawing.Point(17, 108);
            this.lblNomeEvento.Name = "lblNomeEvento";
            this.lblNomeEvento.Size = new System.Drawing.Size(157, 21);
            this.lblNomeEvento.TabIndex = 14;
            this.lblNomeEvento.Text = "Nome evento";
            // 
            // txtEventName
            // 
            this.txtEventName.BeforeTouchSize = new System.Drawing.Size(371, 21);
            this.txtEventName.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtEventName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEventName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtEventName.Location = new System.Drawing.Point(17, 131);
            this.txtEventName.Name = "txtEventName";
            this.txtEventName.Size = new System.Drawing.Size(371, 21);
            this.txtEventName.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            this.txtEventName.TabIndex = 2;
            this.txtEventName.ThemeName = "Metro";
            // 
            // cmbDisciplina
            // 
            this.cmbDisciplina.BackColor = System.Drawing.Color.White;
            this.cmbDisciplina.BeforeTouchSize = new System.Drawing.Size(188, 23);
            this.cmbDisciplina.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisciplina.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Flat;
            this.cmbDisciplina.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbDisciplina.Location = new System.Drawing.Point(200, 73);
            this.cmbDisciplina.Name = "cmbDisciplina";
            this.cmbDisciplina.Size = new System.Drawing.Size(188, 23);
            this.cmbDisciplina.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            this.cmbDisciplina.TabIndex = 1;
            this.cmbDisciplina.ThemeName = "Metro";
            // 
            // lblEventType
            // 
            this.lblEventType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblEventType.ForeColor = System.Drawing.Color.White;
            this.lblEventType.Location = new System.Drawing.Point(200, 50);
            this.lblEventType.Name = "lblEventType";
            this.lblEventType.Size = new System.Drawing.Size(157, 21);
            this.lblEventType.TabIndex = 11;
            this.lblEventType.Text = "Tipologia";
            // 
            // lblEventDatetime
            // 
            this.lblEventDatetime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblEventDatetime.ForeColor = System.Drawing.Color.White;
            this.lblEventDatetime.Location = new System.Drawing.Point(17, 50);
            this.lblEventDatetime.Name = "lblEventDatetime";
            this.lblEventDatetime.Size = new System.Drawing.Size(157, 21);
            this.lblEventDatetime.TabIndex = 10;
            this.lblEventDatetime.Text = "Data ora evento";
            // 
            // DateTimeEvent
            // 
            this.DateTimeEvent.DateTimePattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.Custom;
            this.DateTimeEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.DateTimeEvent.Format = "dd-MM-yyyy HH:mm";
            this.DateTimeEvent.Location = new System.Drawing.Point(17, 72);
            this.DateTimeEvent.Name = "DateTimeEvent";
            this.DateTimeEvent.Size = new System.Drawing.Size(157, 21);
            this.DateTimeEvent.TabIndex = 0;
            this.DateTimeEvent.ToolTipText = "";
            this.DateTimeEvent.Value = new System.DateTime(2023, 5, 23, 0, 0, 0, 0);
            // 
            // race_new
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.ClientSize = new System.Drawing.Size(800, 420);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Name = "race_new";
            this.Padding = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nuovo evento";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrganizzazione)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLuogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescrizione)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEventName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDisciplina)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private Syncfusion.WinForms.Input.SfDateTimeEdit DateTimeEvent;
        private System.Windows.Forms.Label lblEventDatetime;
        private System.Windows.Forms.Label lblEventType;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbDisciplina;
        private System.Windows.Forms.Label lblNomeEvento;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtEventName;
        private System.Windows.Forms.Label lblDescrizione;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtDescrizione;
        private System.Windows.Forms.Label label1;
        private FontAwesome.Sharp.IconButton bProceed;
        private System.Windows.Forms.Label lblLuogo;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtLuogo;
        private System.Windows.Forms.Label lblOrganizzazione;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtOrganizzazione;
    }
}
