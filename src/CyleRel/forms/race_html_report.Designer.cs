namespace CyleRel.forms
{
    partial class race_html_report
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
            lblTemplate = new System.Windows.Forms.Label();
            cmbTemplate = new System.Windows.Forms.ComboBox();
            lblPercorso = new System.Windows.Forms.Label();
            cmbPercorso = new System.Windows.Forms.ComboBox();
            lblTitolo = new System.Windows.Forms.Label();
            txtTitolo = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            bConfiguraCampi = new FontAwesome.Sharp.IconButton();
            bGenera = new FontAwesome.Sharp.IconButton();
            lblEsito = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblTemplate
            // 
            lblTemplate.ForeColor = System.Drawing.Color.White;
            lblTemplate.Location = new System.Drawing.Point(10, 15);
            lblTemplate.Name = "lblTemplate";
            lblTemplate.Size = new System.Drawing.Size(160, 18);
            lblTemplate.TabIndex = 0;
            lblTemplate.Text = "Template report html";
            // 
            // cmbTemplate
            // 
            cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTemplate.Location = new System.Drawing.Point(175, 12);
            cmbTemplate.Name = "cmbTemplate";
            cmbTemplate.Size = new System.Drawing.Size(300, 23);
            cmbTemplate.TabIndex = 1;
            // 
            // lblPercorso
            // 
            lblPercorso.ForeColor = System.Drawing.Color.White;
            lblPercorso.Location = new System.Drawing.Point(10, 50);
            lblPercorso.Name = "lblPercorso";
            lblPercorso.Size = new System.Drawing.Size(160, 18);
            lblPercorso.TabIndex = 2;
            lblPercorso.Text = "Percorso";
            // 
            // cmbPercorso
            // 
            cmbPercorso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPercorso.Location = new System.Drawing.Point(175, 47);
            cmbPercorso.Name = "cmbPercorso";
            cmbPercorso.Size = new System.Drawing.Size(300, 23);
            cmbPercorso.TabIndex = 3;
            // 
            // lblTitolo
            // 
            lblTitolo.ForeColor = System.Drawing.Color.White;
            lblTitolo.Location = new System.Drawing.Point(10, 85);
            lblTitolo.Name = "lblTitolo";
            lblTitolo.Size = new System.Drawing.Size(160, 18);
            lblTitolo.TabIndex = 4;
            lblTitolo.Text = "Titolo report";
            // 
            // txtTitolo
            // 
            txtTitolo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtTitolo.Location = new System.Drawing.Point(175, 82);
            txtTitolo.Name = "txtTitolo";
            txtTitolo.Size = new System.Drawing.Size(300, 23);
            txtTitolo.TabIndex = 5;
            // 
            // bConfiguraCampi
            // 
            bConfiguraCampi.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
            bConfiguraCampi.FlatAppearance.BorderSize = 0;
            bConfiguraCampi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bConfiguraCampi.ForeColor = System.Drawing.Color.White;
            bConfiguraCampi.IconChar = FontAwesome.Sharp.IconChar.Sliders;
            bConfiguraCampi.IconColor = System.Drawing.Color.White;
            bConfiguraCampi.IconSize = 25;
            bConfiguraCampi.Location = new System.Drawing.Point(10, 120);
            bConfiguraCampi.Name = "bConfiguraCampi";
            bConfiguraCampi.Size = new System.Drawing.Size(230, 35);
            bConfiguraCampi.TabIndex = 6;
            bConfiguraCampi.Text = "Configura campi report";
            bConfiguraCampi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bConfiguraCampi.UseVisualStyleBackColor = false;
            bConfiguraCampi.Click += bConfiguraCampi_Click;
            // 
            // bGenera
            // 
            bGenera.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bGenera.FlatAppearance.BorderSize = 0;
            bGenera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bGenera.ForeColor = System.Drawing.Color.White;
            bGenera.IconChar = FontAwesome.Sharp.IconChar.Code;
            bGenera.IconColor = System.Drawing.Color.White;
            bGenera.IconSize = 25;
            bGenera.Location = new System.Drawing.Point(245, 120);
            bGenera.Name = "bGenera";
            bGenera.Size = new System.Drawing.Size(230, 35);
            bGenera.TabIndex = 7;
            bGenera.Text = "Genera report html";
            bGenera.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bGenera.UseVisualStyleBackColor = false;
            bGenera.Click += bGenera_Click;
            // 
            // lblEsito
            // 
            lblEsito.ForeColor = System.Drawing.Color.White;
            lblEsito.Location = new System.Drawing.Point(10, 165);
            lblEsito.Name = "lblEsito";
            lblEsito.Size = new System.Drawing.Size(465, 40);
            lblEsito.TabIndex = 8;
            // 
            // race_html_report
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            ClientSize = new System.Drawing.Size(490, 215);
            Controls.Add(lblTemplate);
            Controls.Add(cmbTemplate);
            Controls.Add(lblPercorso);
            Controls.Add(cmbPercorso);
            Controls.Add(lblTitolo);
            Controls.Add(txtTitolo);
            Controls.Add(bConfiguraCampi);
            Controls.Add(bGenera);
            Controls.Add(lblEsito);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Name = "race_html_report";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "race_html_report";
            Load += race_html_report_Load;
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.ComboBox cmbTemplate;
        private System.Windows.Forms.Label lblPercorso;
        private System.Windows.Forms.ComboBox cmbPercorso;
        private System.Windows.Forms.Label lblTitolo;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtTitolo;
        private FontAwesome.Sharp.IconButton bConfiguraCampi;
        private FontAwesome.Sharp.IconButton bGenera;
        private System.Windows.Forms.Label lblEsito;
    }
}
