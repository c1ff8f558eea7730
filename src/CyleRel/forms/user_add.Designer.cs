namespace CyleRel.forms
{
    partial class user_add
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            lblNome = new System.Windows.Forms.Label();
            txtNome = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblCognome = new System.Windows.Forms.Label();
            txtCognome = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblSesso = new System.Windows.Forms.Label();
            cmbSesso = new System.Windows.Forms.ComboBox();
            lblDataNascita = new System.Windows.Forms.Label();
            dtNascita = new System.Windows.Forms.DateTimePicker();
            lblPettorale = new System.Windows.Forms.Label();
            txtPettorale = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblChip = new System.Windows.Forms.Label();
            txtChip = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblPercorso = new System.Windows.Forms.Label();
            cmbPercorso = new System.Windows.Forms.ComboBox();
            lblCodiceTeam = new System.Windows.Forms.Label();
            txtCodiceTeam = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblNomeTeam = new System.Windows.Forms.Label();
            txtNomeTeam = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblEnte = new System.Windows.Forms.Label();
            txtEnte = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblTessera = new System.Windows.Forms.Label();
            txtTessera = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblCategoria = new System.Windows.Forms.Label();
            txtCategoria = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblNazione = new System.Windows.Forms.Label();
            cmbNazione = new System.Windows.Forms.ComboBox();
            bSalva = new FontAwesome.Sharp.IconButton();
            lblEsito = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblNome
            // 
            lblNome.ForeColor = System.Drawing.Color.White;
            lblNome.Location = new System.Drawing.Point(15, 18);
            lblNome.Name = "lblNome";
            lblNome.Size = new System.Drawing.Size(130, 20);
            lblNome.TabIndex = 0;
            lblNome.Text = "Nome";
            // 
            // txtNome
            // 
            txtNome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtNome.Location = new System.Drawing.Point(150, 15);
            txtNome.Name = "txtNome";
            txtNome.Size = new System.Drawing.Size(250, 23);
            txtNome.TabIndex = 1;
            // 
            // lblCognome
            // 
            lblCognome.ForeColor = System.Drawing.Color.White;
            lblCognome.Location = new System.Drawing.Point(15, 50);
            lblCognome.Name = "lblCognome";
            lblCognome.Size = new System.Drawing.Size(130, 20);
            lblCognome.TabIndex = 2;
            lblCognome.Text = "Cognome";
            // 
            // txtCognome
            // 
            txtCognome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCognome.Location = new System.Drawing.Point(150, 47);
            txtCognome.Name = "txtCognome";
            txtCognome.Size = new System.Drawing.Size(250, 23);
            txtCognome.TabIndex = 3;
            // 
            // lblSesso
            // 
            lblSesso.ForeColor = System.Drawing.Color.White;
            lblSesso.Location = new System.Drawing.Point(15, 82);
            lblSesso.Name = "lblSesso";
            lblSesso.Size = new System.Drawing.Size(130, 20);
            lblSesso.TabIndex = 4;
            lblSesso.Text = "Sesso";
            // 
            // cmbSesso
            // 
            cmbSesso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSesso.Location = new System.Drawing.Point(150, 79);
            cmbSesso.Name = "cmbSesso";
            cmbSesso.Size = new System.Drawing.Size(250, 23);
            cmbSesso.TabIndex = 5;
            // 
            // lblDataNascita
            // 
            lblDataNascita.ForeColor = System.Drawing.Color.White;
            lblDataNascita.Location = new System.Drawing.Point(15, 114);
            lblDataNascita.Name = "lblDataNascita";
            lblDataNascita.Size = new System.Drawing.Size(130, 20);
            lblDataNascita.TabIndex = 6;
            lblDataNascita.Text = "Data di nascita";
            // 
            // dtNascita
            // 
            dtNascita.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtNascita.Value = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
            dtNascita.Location = new System.Drawing.Point(150, 111);
            dtNascita.Name = "dtNascita";
            dtNascita.Size = new System.Drawing.Size(250, 23);
            dtNascita.TabIndex = 7;
            // 
            // lblPettorale
            // 
            lblPettorale.ForeColor = System.Drawing.Color.White;
            lblPettorale.Location = new System.Drawing.Point(15, 146);
            lblPettorale.Name = "lblPettorale";
            lblPettorale.Size = new System.Drawing.Size(130, 20);
            lblPettorale.TabIndex = 8;
            lblPettorale.Text = "Pettorale";
            // 
            // txtPettorale
            // 
            txtPettorale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtPettorale.Location = new System.Drawing.Point(150, 143);
            txtPettorale.Name = "txtPettorale";
            txtPettorale.Size = new System.Drawing.Size(250, 23);
            txtPettorale.TabIndex = 9;
            // 
            // lblChip
            // 
            lblChip.ForeColor = System.Drawing.Color.White;
            lblChip.Location = new System.Drawing.Point(15, 178);
            lblChip.Name = "lblChip";
            lblChip.Size = new System.Drawing.Size(130, 20);
            lblChip.TabIndex = 10;
            lblChip.Text = "Chip";
            // 
            // txtChip
            // 
            txtChip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtChip.Location = new System.Drawing.Point(150, 175);
            txtChip.Name = "txtChip";
            txtChip.Size = new System.Drawing.Size(250, 23);
            txtChip.TabIndex = 11;
            // 
            // lblPercorso
            // 
            lblPercorso.ForeColor = System.Drawing.Color.White;
            lblPercorso.Location = new System.Drawing.Point(15, 210);
            lblPercorso.Name = "lblPercorso";
            lblPercorso.Size = new System.Drawing.Size(130, 20);
            lblPercorso.TabIndex = 12;
            lblPercorso.Text = "Percorso";
            // 
            // cmbPercorso
            // 
            cmbPercorso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPercorso.Location = new System.Drawing.Point(150, 207);
            cmbPercorso.Name = "cmbPercorso";
            cmbPercorso.Size = new System.Drawing.Size(250, 23);
            cmbPercorso.TabIndex = 13;
            // 
            // lblCodiceTeam
            // 
            lblCodiceTeam.ForeColor = System.Drawing.Color.White;
            lblCodiceTeam.Location = new System.Drawing.Point(15, 242);
            lblCodiceTeam.Name = "lblCodiceTeam";
            lblCodiceTeam.Size = new System.Drawing.Size(130, 20);
            lblCodiceTeam.TabIndex = 14;
            lblCodiceTeam.Text = "Codice team";
            // 
            // txtCodiceTeam
            // 
            txtCodiceTeam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCodiceTeam.Location = new System.Drawing.Point(150, 239);
            txtCodiceTeam.Name = "txtCodiceTeam";
            txtCodiceTeam.Size = new System.Drawing.Size(250, 23);
            txtCodiceTeam.TabIndex = 15;
            // 
            // lblNomeTeam
            // 
            lblNomeTeam.ForeColor = System.Drawing.Color.White;
            lblNomeTeam.Location = new System.Drawing.Point(15, 274);
            lblNomeTeam.Name = "lblNomeTeam";
            lblNomeTeam.Size = new System.Drawing.Size(130, 20);
            lblNomeTeam.TabIndex = 16;
            lblNomeTeam.Text = "Nome team";
            // 
            // txtNomeTeam
            // 
            txtNomeTeam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtNomeTeam.Location = new System.Drawing.Point(150, 271);
            txtNomeTeam.Name = "txtNomeTeam";
            txtNomeTeam.Size = new System.Drawing.Size(250, 23);
            txtNomeTeam.TabIndex = 17;
            // 
            // lblEnte
            // 
            lblEnte.ForeColor = System.Drawing.Color.White;
            lblEnte.Location = new System.Drawing.Point(15, 306);
            lblEnte.Name = "lblEnte";
            lblEnte.Size = new System.Drawing.Size(130, 20);
            lblEnte.TabIndex = 18;
            lblEnte.Text = "Ente";
            // 
            // txtEnte
            // 
            txtEnte.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtEnte.Location = new System.Drawing.Point(150, 303);
            txtEnte.Name = "txtEnte";
            txtEnte.Size = new System.Drawing.Size(250, 23);
            txtEnte.TabIndex = 19;
            // 
            // lblTessera
            // 
            lblTessera.ForeColor = System.Drawing.Color.White;
            lblTessera.Location = new System.Drawing.Point(15, 338);
            lblTessera.Name = "lblTessera";
            lblTessera.Size = new System.Drawing.Size(130, 20);
            lblTessera.TabIndex = 20;
            lblTessera.Text = "Tessera";
            // 
            // txtTessera
            // 
            txtTessera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtTessera.Location = new System.Drawing.Point(150, 335);
            txtTessera.Name = "txtTessera";
            txtTessera.Size = new System.Drawing.Size(250, 23);
            txtTessera.TabIndex = 21;
            // 
            // lblCategoria
            // 
            lblCategoria.ForeColor = System.Drawing.Color.White;
            lblCategoria.Location = new System.Drawing.Point(15, 370);
            lblCategoria.Name = "lblCategoria";
            lblCategoria.Size = new System.Drawing.Size(130, 20);
            lblCategoria.TabIndex = 22;
            lblCategoria.Text = "Categoria";
            // 
            // txtCategoria
            // 
            txtCategoria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCategoria.Location = new System.Drawing.Point(150, 367);
            txtCategoria.Name = "txtCategoria";
            txtCategoria.Size = new System.Drawing.Size(250, 23);
            txtCategoria.TabIndex = 23;
            // 
            // lblNazione
            // 
            lblNazione.ForeColor = System.Drawing.Color.White;
            lblNazione.Location = new System.Drawing.Point(15, 402);
            lblNazione.Name = "lblNazione";
            lblNazione.Size = new System.Drawing.Size(130, 20);
            lblNazione.TabIndex = 24;
            lblNazione.Text = "Nazione";
            // 
            // cmbNazione
            // 
            cmbNazione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbNazione.Location = new System.Drawing.Point(150, 399);
            cmbNazione.Name = "cmbNazione";
            cmbNazione.Size = new System.Drawing.Size(250, 23);
            cmbNazione.TabIndex = 25;
            // 
            // bSalva
            // 
            bSalva.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bSalva.FlatAppearance.BorderSize = 0;
            bSalva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bSalva.ForeColor = System.Drawing.Color.White;
            bSalva.IconChar = FontAwesome.Sharp.IconChar.FloppyDisk;
            bSalva.IconColor = System.Drawing.Color.White;
            bSalva.IconSize = 25;
            bSalva.Location = new System.Drawing.Point(250, 441);
            bSalva.Name = "bSalva";
            bSalva.Size = new System.Drawing.Size(150, 35);
            bSalva.TabIndex = 26;
            bSalva.Text = "Salva";
            bSalva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bSalva.UseVisualStyleBackColor = false;
            bSalva.Click += bSalva_Click;
            // 
            // lblEsito
            // 
            lblEsito.ForeColor = System.Drawing.Color.White;
            lblEsito.Location = new System.Drawing.Point(15, 449);
            lblEsito.Name = "lblEsito";
            lblEsito.Size = new System.Drawing.Size(230, 20);
            lblEsito.TabIndex = 27;
            // 
            // user_add
            // 
            AcceptButton = bSalva;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            ClientSize = new System.Drawing.Size(420, 491);
            Controls.Add(lblNome);
            Controls.Add(txtNome);
            Controls.Add(lblCognome);
            Controls.Add(txtCognome);
            Controls.Add(lblSesso);
            Controls.Add(cmbSesso);
            Controls.Add(lblDataNascita);
            Controls.Add(dtNascita);
            Controls.Add(lblPettorale);
            Controls.Add(txtPettorale);
            Controls.Add(lblChip);
            Controls.Add(txtChip);
            Controls.Add(lblPercorso);
            Controls.Add(cmbPercorso);
            Controls.Add(lblCodiceTeam);
            Controls.Add(txtCodiceTeam);
            Controls.Add(lblNomeTeam);
            Controls.Add(txtNomeTeam);
            Controls.Add(lblEnte);
            Controls.Add(txtEnte);
            Controls.Add(lblTessera);
            Controls.Add(txtTessera);
            Controls.Add(lblCategoria);
            Controls.Add(txtCategoria);
            Controls.Add(lblNazione);
            Controls.Add(cmbNazione);
            Controls.Add(bSalva);
            Controls.Add(lblEsito);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "user_add";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "user_add";
            Load += user_add_Load;
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblNome;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtNome;
        private System.Windows.Forms.Label lblCognome;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtCognome;
        private System.Windows.Forms.Label lblSesso;
        private System.Windows.Forms.ComboBox cmbSesso;
        private System.Windows.Forms.Label lblDataNascita;
        private System.Windows.Forms.DateTimePicker dtNascita;
        private System.Windows.Forms.Label lblPettorale;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtPettorale;
        private System.Windows.Forms.Label lblChip;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtChip;
        private System.Windows.Forms.Label lblPercorso;
        private System.Windows.Forms.ComboBox cmbPercorso;
        private System.Windows.Forms.Label lblCodiceTeam;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtCodiceTeam;
        private System.Windows.Forms.Label lblNomeTeam;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtNomeTeam;
        private System.Windows.Forms.Label lblEnte;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtEnte;
        private System.Windows.Forms.Label lblTessera;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtTessera;
        private System.Windows.Forms.Label lblCategoria;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtCategoria;
        private System.Windows.Forms.Label lblNazione;
        private System.Windows.Forms.ComboBox cmbNazione;
        private FontAwesome.Sharp.IconButton bSalva;
        private System.Windows.Forms.Label lblEsito;
    }
}
