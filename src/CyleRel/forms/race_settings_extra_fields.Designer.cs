namespace CyleRel.forms
{
    partial class race_settings_extra_fields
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
            components = new System.ComponentModel.Container();
            lblNomeCampo = new System.Windows.Forms.Label();
            txtNomeCampo = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblTipoCampo = new System.Windows.Forms.Label();
            cmbTipoCampo = new System.Windows.Forms.ComboBox();
            lblPercorso = new System.Windows.Forms.Label();
            cmbPercorso = new System.Windows.Forms.ComboBox();
            bAggiungi = new FontAwesome.Sharp.IconButton();
            bElimina = new FontAwesome.Sharp.IconButton();
            dgCampi = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            pnlValori = new System.Windows.Forms.Panel();
            lblValori = new System.Windows.Forms.Label();
            lstValori = new System.Windows.Forms.ListBox();
            txtValore = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            bAggiungiValore = new FontAwesome.Sharp.IconButton();
            bEliminaValore = new FontAwesome.Sharp.IconButton();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            pnlValori.SuspendLayout();
            SuspendLayout();
            // 
            // lblNomeCampo
            // 
            lblNomeCampo.ForeColor = System.Drawing.Color.White;
            lblNomeCampo.Location = new System.Drawing.Point(10, 10);
            lblNomeCampo.Name = "lblNomeCampo";
            lblNomeCampo.Size = new System.Drawing.Size(180, 18);
            lblNomeCampo.TabIndex = 0;
            lblNomeCampo.Text = "Nome campo";
            // 
            // txtNomeCampo
            // 
            txtNomeCampo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtNomeCampo.Location = new System.Drawing.Point(10, 30);
            txtNomeCampo.Name = "txtNomeCampo";
            txtNomeCampo.Size = new System.Drawing.Size(180, 23);
            txtNomeCampo.TabIndex = 1;
            // 
            // lblTipoCampo
            // 
            lblTipoCampo.ForeColor = System.Drawing.Color.White;
            lblTipoCampo.Location = new System.Drawing.Point(200, 10);
            lblTipoCampo.Name = "lblTipoCampo";
            lblTipoCampo.Size = new System.Drawing.Size(130, 18);
            lblTipoCampo.TabIndex = 2;
            lblTipoCampo.Text = "Tipo campo";
            // 
            // cmbTipoCampo
            // 
            cmbTipoCampo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTipoCampo.Location = new System.Drawing.Point(200, 30);
            cmbTipoCampo.Name = "cmbTipoCampo";
            cmbTipoCampo.Size = new System.Drawing.Size(130, 23);
            cmbTipoCampo.TabIndex = 3;
            // 
            // lblPercorso
            // 
            lblPercorso.ForeColor = System.Drawing.Color.White;
            lblPercorso.Location = new System.Drawing.Point(340, 10);
            lblPercorso.Name = "lblPercorso";
            lblPercorso.Size = new System.Drawing.Size(150, 18);
            lblPercorso.TabIndex = 4;
            lblPercorso.Text = "Percorso";
            // 
            // cmbPercorso
            // 
            cmbPercorso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPercorso.Location = new System.Drawing.Point(340, 30);
            cmbPercorso.Name = "cmbPercorso";
            cmbPercorso.Size = new System.Drawing.Size(150, 23);
            cmbPercorso.TabIndex = 5;
            // 
            // bAggiungi
            // 
            bAggiungi.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bAggiungi.FlatAppearance.BorderSize = 0;
            bAggiungi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bAggiungi.ForeColor = System.Drawing.Color.White;
            bAggiungi.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            bAggiungi.IconColor = System.Drawing.Color.White;
            bAggiungi.IconSize = 22;
            bAggiungi.Location = new System.Drawing.Point(500, 26);
            bAggiungi.Name = "bAggiungi";
            bAggiungi.Size = new System.Drawing.Size(120, 30);
            bAggiungi.TabIndex = 6;
            bAggiungi.Text = "Aggiungi";
            bAggiungi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bAggiungi.UseVisualStyleBackColor = false;
            bAggiungi.Click += bAggiungi_Click;
            // 
            // bElimina
            // 
            bElimina.FlatAppearance.BorderSize = 0;
            bElimina.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bElimina.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            bElimina.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bElimina.IconSize = 26;
            bElimina.Location = new System.Drawing.Point(630, 24);
            bElimina.Name = "bElimina";
            bElimina.Size = new System.Drawing.Size(35, 35);
            bElimina.TabIndex = 7;
            bElimina.Click += bElimina_Click;
            // 
            // dgCampi
            // 
            dgCampi.AccessibleName = "Table";
            dgCampi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgCampi.Location = new System.Drawing.Point(10, 65);
            dgCampi.Name = "dgCampi";
            dgCampi.Size = new System.Drawing.Size(520, 330);
            dgCampi.TabIndex = 8;
            dgCampi.CurrentCellEndEdit += dgCampi_CurrentCellEndEdit;
            dgCampi.SelectionChanged += dgCampi_SelectionChanged;
            // 
            // pnlValori
            // 
            pnlValori.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            pnlValori.Controls.Add(lblValori);
            pnlValori.Controls.Add(lstValori);
            pnlValori.Controls.Add(txtValore);
            pnlValori.Controls.Add(bAggiungiValore);
            pnlValori.Controls.Add(bEliminaValore);
            pnlValori.Location = new System.Drawing.Point(540, 65);
            pnlValori.Name = "pnlValori";
            pnlValori.Size = new System.Drawing.Size(200, 330);
            pnlValori.TabIndex = 9;
            pnlValori.Visible = false;
            // 
            // lblValori
            // 
            lblValori.ForeColor = System.Drawing.Color.White;
            lblValori.Location = new System.Drawing.Point(0, 0);
            lblValori.Name = "lblValori";
            lblValori.Size = new System.Drawing.Size(200, 18);
            lblValori.TabIndex = 0;
            // 
            // lstValori
            // 
            lstValori.Location = new System.Drawing.Point(0, 20);
            lstValori.Name = "lstValori";
            lstValori.Size = new System.Drawing.Size(200, 250);
            lstValori.TabIndex = 1;
            // 
            // txtValore
            // 
            txtValore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtValore.Location = new System.Drawing.Point(0, 280);
            txtValore.Name = "txtValore";
            txtValore.Size = new System.Drawing.Size(120, 23);
            txtValore.TabIndex = 2;
            // 
            // bAggiungiValore
            // 
            bAggiungiValore.FlatAppearance.BorderSize = 0;
            bAggiungiValore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bAggiungiValore.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            bAggiungiValore.IconColor = System.Drawing.Color.WhiteSmoke;
            bAggiungiValore.IconSize = 24;
            bAggiungiValore.Location = new System.Drawing.Point(125, 276);
            bAggiungiValore.Name = "bAggiungiValore";
            bAggiungiValore.Size = new System.Drawing.Size(32, 32);
            bAggiungiValore.TabIndex = 3;
            bAggiungiValore.Click += bAggiungiValore_Click;
            // 
            // bEliminaValore
            // 
            bEliminaValore.FlatAppearance.BorderSize = 0;
            bEliminaValore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bEliminaValore.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            bEliminaValore.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bEliminaValore.IconSize = 24;
            bEliminaValore.Location = new System.Drawing.Point(162, 276);
            bEliminaValore.Name = "bEliminaValore";
            bEliminaValore.Size = new System.Drawing.Size(32, 32);
            bEliminaValore.TabIndex = 4;
            bEliminaValore.Click += bEliminaValore_Click;
            // 
            // race_settings_extra_fields
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            ClientSize = new System.Drawing.Size(750, 405);
            Controls.Add(lblNomeCampo);
            Controls.Add(txtNomeCampo);
            Controls.Add(lblTipoCampo);
            Controls.Add(cmbTipoCampo);
            Controls.Add(lblPercorso);
            Controls.Add(cmbPercorso);
            Controls.Add(bAggiungi);
            Controls.Add(bElimina);
            Controls.Add(dgCampi);
            Controls.Add(pnlValori);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Name = "race_settings_extra_fields";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "race_settings_extra_fields";
            Load += race_settings_extra_fields_Load;
            pnlValori.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblNomeCampo;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtNomeCampo;
        private System.Windows.Forms.Label lblTipoCampo;
        private System.Windows.Forms.ComboBox cmbTipoCampo;
        private System.Windows.Forms.Label lblPercorso;
        private System.Windows.Forms.ComboBox cmbPercorso;
        private FontAwesome.Sharp.IconButton bAggiungi;
        private FontAwesome.Sharp.IconButton bElimina;
        private Syncfusion.WinForms.DataGrid.SfDataGrid dgCampi;
        private System.Windows.Forms.Panel pnlValori;
        private System.Windows.Forms.Label lblValori;
        private System.Windows.Forms.ListBox lstValori;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtValore;
        private FontAwesome.Sharp.IconButton bAggiungiValore;
        private FontAwesome.Sharp.IconButton bEliminaValore;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
