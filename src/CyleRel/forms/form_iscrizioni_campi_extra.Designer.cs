namespace CyleRel.forms
{
    partial class form_iscrizioni_campi_extra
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
            lblIscritto = new System.Windows.Forms.Label();
            tblCampi = new System.Windows.Forms.TableLayoutPanel();
            bSalva = new FontAwesome.Sharp.IconButton();
            SuspendLayout();
            // 
            // lblIscritto
            // 
            lblIscritto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblIscritto.ForeColor = System.Drawing.Color.White;
            lblIscritto.Location = new System.Drawing.Point(12, 10);
            lblIscritto.Name = "lblIscritto";
            lblIscritto.Size = new System.Drawing.Size(400, 22);
            lblIscritto.TabIndex = 0;
            // 
            // tblCampi
            // 
            tblCampi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tblCampi.AutoScroll = true;
            tblCampi.ColumnCount = 2;
            tblCampi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            tblCampi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblCampi.Location = new System.Drawing.Point(12, 40);
            tblCampi.Name = "tblCampi";
            tblCampi.Size = new System.Drawing.Size(400, 260);
            tblCampi.TabIndex = 1;
            // 
            // bSalva
            // 
            bSalva.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            bSalva.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bSalva.FlatAppearance.BorderSize = 0;
            bSalva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bSalva.ForeColor = System.Drawing.Color.White;
            bSalva.IconChar = FontAwesome.Sharp.IconChar.FloppyDisk;
            bSalva.IconColor = System.Drawing.Color.White;
            bSalva.IconSize = 25;
            bSalva.Location = new System.Drawing.Point(262, 310);
            bSalva.Name = "bSalva";
            bSalva.Size = new System.Drawing.Size(150, 35);
            bSalva.TabIndex = 2;
            bSalva.Text = "Salva";
            bSalva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bSalva.UseVisualStyleBackColor = false;
            bSalva.Click += bSalva_Click;
            // 
            // form_iscrizioni_campi_extra
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            ClientSize = new System.Drawing.Size(424, 355);
            Controls.Add(lblIscritto);
            Controls.Add(tblCampi);
            Controls.Add(bSalva);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "form_iscrizioni_campi_extra";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "form_iscrizioni_campi_extra";
            Load += form_iscrizioni_campi_extra_Load;
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblIscritto;
        private System.Windows.Forms.TableLayoutPanel tblCampi;
        private FontAwesome.Sharp.IconButton bSalva;
    }
}
