namespace CyleRel.forms
{
    partial class import_csv_detections
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitolo = new System.Windows.Forms.Label();
            this.dgRilevazioni = new System.Windows.Forms.DataGridView();
            this.colChip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAntenna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDispositivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRssi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.chkManuale = new System.Windows.Forms.CheckBox();
            this.lblTipo = new System.Windows.Forms.Label();
            this.cmbTipoRilevazione = new System.Windows.Forms.ComboBox();
            this.bConfirm = new FontAwesome.Sharp.IconButton();
            this.bCancel = new FontAwesome.Sharp.IconButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgRilevazioni)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitolo
            // 
            this.lblTitolo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTitolo.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitolo.Location = new System.Drawing.Point(0, 0);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lblTitolo.Size = new System.Drawing.Size(684, 36);
            this.lblTitolo.TabIndex = 0;
            this.lblTitolo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgRilevazioni
            // 
            this.dgRilevazioni.AllowUserToAddRows = false;
            this.dgRilevazioni.AllowUserToDeleteRows = false;
            this.dgRilevazioni.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgRilevazioni.BackgroundColor = System.Drawing.Color.White;
            this.dgRilevazioni.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChip,
            this.colOrario,
            this.colAntenna,
            this.colDispositivo,
            this.colRssi});
            this.dgRilevazioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRilevazioni.Location = new System.Drawing.Point(0, 36);
            this.dgRilevazioni.Name = "dgRilevazioni";
            this.dgRilevazioni.ReadOnly = true;
            this.dgRilevazioni.RowHeadersVisible = false;
            this.dgRilevazioni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgRilevazioni.Size = new System.Drawing.Size(684, 345);
            this.dgRilevazioni.TabIndex = 1;
            // 
            // colChip
            // 
            this.colChip.DataPropertyName = "codice_chip";
            this.colChip.Name = "colChip";
            this.colChip.ReadOnly = true;
            // 
            // colOrario
            // 
            this.colOrario.DataPropertyName = "orario_rilevazione";
            this.colOrario.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss.fff";
            this.colOrario.Name = "colOrario";
            this.colOrario.ReadOnly = true;
            // 
            // colAntenna
            // 
            this.colAntenna.DataPropertyName = "antenna";
            this.colAntenna.Name = "colAntenna";
            this.colAntenna.ReadOnly = true;
            // 
            // colDispositivo
            // 
            this.colDispositivo.DataPropertyName = "id_dispositivo";
            this.colDispositivo.Name = "colDispositivo";
            this.colDispositivo.ReadOnly = true;
            // 
            // colRssi
            // 
            this.colRssi.DataPropertyName = "rssi";
            this.colRssi.HeaderText = "RSSI";
            this.colRssi.Name = "colRssi";
            this.colRssi.ReadOnly = true;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblCount);
            this.pnlBottom.Controls.Add(this.chkManuale);
            this.pnlBottom.Controls.Add(this.lblTipo);
            this.pnlBottom.Controls.Add(this.cmbTipoRilevazione);
            this.pnlBottom.Controls.Add(this.bConfirm);
            this.pnlBottom.Controls.Add(this.bCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 381);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(684, 80);
            this.pnlBottom.TabIndex = 2;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblCount.ForeColor = System.Drawing.Color.DimGray;
            this.lblCount.Location = new System.Drawing.Point(8, 6);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(668, 20);
            this.lblCount.TabIndex = 0;
            // 
            // chkManuale
            // 
            this.chkManuale.AutoSize = true;
            this.chkManuale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.chkManuale.Location = new System.Drawing.Point(11, 40);
            this.chkManuale.Name = "chkManuale";
            this.chkManuale.Size = new System.Drawing.Size(76, 20);
            this.chkManuale.TabIndex = 1;
            this.chkManuale.UseVisualStyleBackColor = true;
            this.chkManuale.CheckedChanged += new System.EventHandler(this.chkManuale_CheckedChanged);
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTipo.ForeColor = System.Drawing.Color.DimGray;
            this.lblTipo.Location = new System.Drawing.Point(110, 42);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(60, 16);
            this.lblTipo.TabIndex = 2;
            // 
            // cmbTipoRilevazione
            // 
            this.cmbTipoRilevazione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoRilevazione.Enabled = false;
            this.cmbTipoRilevazione.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoRilevazione.Location = new System.Drawing.Point(190, 38);
            this.cmbTipoRilevazione.Name = "cmbTipoRilevazione";
            this.cmbTipoRilevazione.Size = new System.Drawing.Size(220, 24);
            this.cmbTipoRilevazione.TabIndex = 3;
            // 
            // bConfirm
            // 
            this.bConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(95)))));
            this.bConfirm.FlatAppearance.BorderSize = 0;
            this.bConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bConfirm.ForeColor = System.Drawing.Color.White;
            this.bConfirm.IconChar = FontAwesome.Sharp.IconChar.FileImport;
            this.bConfirm.IconColor = System.Drawing.Color.White;
            this.bConfirm.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bConfirm.IconSize = 20;
            this.bConfirm.Location = new System.Drawing.Point(460, 36);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(105, 30);
            this.bConfirm.TabIndex = 4;
            this.bConfirm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bConfirm.UseVisualStyleBackColor = false;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bCancel.FlatAppearance.BorderSize = 0;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bCancel.ForeColor = System.Drawing.Color.White;
            this.bCancel.IconChar = FontAwesome.Sharp.IconChar.Ban;
            this.bCancel.IconColor = System.Drawing.Color.White;
            this.bCancel.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bCancel.IconSize = 20;
            this.bCancel.Location = new System.Drawing.Point(571, 36);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(105, 30);
            this.bCancel.TabIndex = 5;
            this.bCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // import_csv_detections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.dgRilevazioni);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lblTitolo);
            this.MinimizeBox = false;
            this.Name = "import_csv_detections";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "import_csv_detections";
            ((System.ComponentModel.ISupportInitialize)(this.dgRilevazioni)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblTitolo;
        private System.Windows.Forms.DataGridView dgRilevazioni;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChip;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAntenna;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDispositivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRssi;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.CheckBox chkManuale;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.ComboBox cmbTipoRilevazione;
        private FontAwesome.Sharp.IconButton bConfirm;
        private FontAwesome.Sharp.IconButton bCancel;
    }

}
