namespace CyleRel.forms
{
    partial class race_print_set_punteggi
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
            lblTipo = new System.Windows.Forms.Label();
            cmbTipo = new System.Windows.Forms.ComboBox();
            gridPunteggi = new Syncfusion.Windows.Forms.Grid.GridControl();
            bAggiungiRiga = new FontAwesome.Sharp.IconButton();
            bSalva = new FontAwesome.Sharp.IconButton();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            SuspendLayout();
            // 
            // lblTipo
            // 
            lblTipo.ForeColor = System.Drawing.Color.White;
            lblTipo.Location = new System.Drawing.Point(10, 13);
            lblTipo.Name = "lblTipo";
            lblTipo.Size = new System.Drawing.Size(150, 18);
            lblTipo.TabIndex = 0;
            lblTipo.Text = "Calcolo punteggi";
            // 
            // cmbTipo
            // 
            cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTipo.Location = new System.Drawing.Point(165, 10);
            cmbTipo.Name = "cmbTipo";
            cmbTipo.Size = new System.Drawing.Size(220, 23);
            cmbTipo.TabIndex = 1;
            // 
            // gridPunteggi
            // 
            gridPunteggi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            gridPunteggi.ColCount = 2;
            gridPunteggi.DefaultColWidth = 100;
            gridPunteggi.DefaultRowHeight = 20;
            gridPunteggi.Location = new System.Drawing.Point(10, 45);
            gridPunteggi.Name = "gridPunteggi";
            gridPunteggi.RowCount = 10;
            gridPunteggi.Size = new System.Drawing.Size(260, 330);
            gridPunteggi.TabIndex = 2;
            // 
            // bAggiungiRiga
            // 
            bAggiungiRiga.FlatAppearance.BorderSize = 0;
            bAggiungiRiga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bAggiungiRiga.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            bAggiungiRiga.IconColor = System.Drawing.Color.WhiteSmoke;
            bAggiungiRiga.IconSize = 26;
            bAggiungiRiga.Location = new System.Drawing.Point(280, 45);
            bAggiungiRiga.Name = "bAggiungiRiga";
            bAggiungiRiga.Size = new System.Drawing.Size(35, 35);
            bAggiungiRiga.TabIndex = 3;
            bAggiungiRiga.Click += bAggiungiRiga_Click;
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
            bSalva.Location = new System.Drawing.Point(280, 340);
            bSalva.Name = "bSalva";
            bSalva.Size = new System.Drawing.Size(150, 35);
            bSalva.TabIndex = 4;
            bSalva.Text = "Salva";
            bSalva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bSalva.UseVisualStyleBackColor = false;
            bSalva.Click += bSalva_Click;
            // 
            // race_print_set_punteggi
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            ClientSize = new System.Drawing.Size(450, 385);
            Controls.Add(lblTipo);
            Controls.Add(cmbTipo);
            Controls.Add(gridPunteggi);
            Controls.Add(bAggiungiRiga);
            Controls.Add(bSalva);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Name = "race_print_set_punteggi";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "race_print_set_punteggi";
            Load += race_print_set_punteggi_Load;
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.ComboBox cmbTipo;
        private Syncfusion.Windows.Forms.Grid.GridControl gridPunteggi;
        private FontAwesome.Sharp.IconButton bAggiungiRiga;
        private FontAwesome.Sharp.IconButton bSalva;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
