namespace CyleRel.forms
{
    partial class race_campionati_report_settings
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
            this.lbl_ricalcola_pos_ass = new System.Windows.Forms.Label();
            this.bRicalcolaPosAss = new FontAwesome.Sharp.IconButton();
            this.bStampa = new FontAwesome.Sharp.IconButton();
            this.cmbTipoReport = new Syncfusion.WinForms.ListView.SfComboBox();
            this.lblTipologia = new System.Windows.Forms.Label();
            this.txtTitolo = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.lblTitolo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitolo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_ricalcola_pos_ass
            // 
            this.lbl_ricalcola_pos_ass.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lbl_ricalcola_pos_ass.ForeColor = System.Drawing.Color.White;
            this.lbl_ricalcola_pos_ass.Location = new System.Drawing.Point(29, 171);
            this.lbl_ricalcola_pos_ass.Name = "lbl_ricalcola_pos_ass";
            this.lbl_ricalcola_pos_ass.Size = new System.Drawing.Size(194, 20);
            this.lbl_ricalcola_pos_ass.TabIndex = 109;
            this.lbl_ricalcola_pos_ass.Text = "Ricalcola posizione assoluta";
            this.lbl_ricalcola_pos_ass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bRicalcolaPosAss
            // 
            this.bRicalcolaPosAss.BackColor = System.Drawing.Color.Transparent;
            this.bRicalcolaPosAss.FlatAppearance.BorderSize = 0;
            this.bRicalcolaPosAss.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bRicalcolaPosAss.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bRicalcolaPosAss.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bRicalcolaPosAss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bRicalcolaPosAss.ForeColor = System.Drawing.Color.Transparent;
            this.bRicalcolaPosAss.IconChar = FontAwesome.Sharp.IconChar.Square;
            this.bRicalcolaPosAss.IconColor = System.Drawing.Color.White;
            this.bRicalcolaPosAss.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bRicalcolaPosAss.IconSize = 24;
            this.bRicalcolaPosAss.Location = new System.Drawing.Point(226, 170);
            this.bRicalcolaPosAss.Name = "bRicalcolaPosAss";
            this.bRicalcolaPosAss.Size = new System.Drawing.Size(25, 25);
            this.bRicalcolaPosAss.TabIndex = 108;
            this.bRicalcolaPosAss.TabStop = false;
            this.bRicalcolaPosAss.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bRicalcolaPosAss.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bRicalcolaPosAss.UseVisualStyleBackColor = false;
            this.bRicalcolaPosAss.Click += new System.EventHandler(this.bRicalcolaPosAss_Click);
            // 
            // bStampa
            // 
            this.bStampa.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bStampa.FlatAppearance.BorderSize = 0;
            this.bStampa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bStampa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.bStampa.ForeColor = System.Drawing.Color.White;
            this.bStampa.IconChar = FontAwesome.Sharp.IconChar.Print;
            this.bStampa.IconColor = System.Drawing.Color.White;
            this.bStampa.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bStampa.IconSize = 25;
            this.bStampa.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bStampa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bStampa.Location = new System.Drawing.Point(29, 222);
            this.bStampa.Name = "bStampa";
            this.bStampa.Size = new System.Drawing.Size(220, 33);
            this.bStampa.TabIndex = 107;
            this.bStampa.Text = global::CyleRel.Properties.resource.stampa;
            this.bStampa.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bStampa.UseVisualStyleBackColor = false;
            this.bStampa.Click += new System.EventHandler(this.bStampa_Click);
            // 
            // cmbTipoReport
            // 
            this.cmbTipoReport.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTipoReport.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.Default;
            this.cmbTipoReport.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            this.cmbTipoReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbTipoReport.Location = new System.Drawing.Point(31, 37);
            this.cmbTipoReport.Name = "cmbTipoReport";
            this.cmbTipoReport.Size = new System.Drawing.Size(220, 26);
            this.cmbTipoReport.Style.EditorStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbTipoReport.Style.ReadOnlyEditorStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbTipoReport.Style.TokenStyle.CloseButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cmbTipoReport.Style.TokenStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbTipoReport.TabIndex = 110;
            // 
            // lblTipologia
            // 
            this.lblTipologia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblTipologia.ForeColor = System.Drawing.Color.White;
            this.lblTipologia.Location = new System.Drawing.Point(31, 13);
            this.lblTipologia.Name = "lblTipologia";
            this.lblTipologia.Size = new System.Drawing.Size(178, 21);
            this.lblTipologia.TabIndex = 111;
            this.lblTipologia.Text = "Tipologia";
            this.lblTipologia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTitolo
            // 
            this.txtTitolo.BeforeTouchSize = new System.Drawing.Size(220, 23);
            this.txtTitolo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(211)))), ((int)(((byte)(212)))));
            this.txtTitolo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTitolo.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(113)))), ((int)(((byte)(37)))));
            this.txtTitolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtTitolo.Location = new System.Drawing.Point(31, 108);
            this.txtTitolo.Name = "txtTitolo";
            this.txtTitolo.Size = new System.Drawing.Size(220, 23);
            this.txtTitolo.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            this.txtTitolo.TabIndex = 112;
            this.txtTitolo.ThemeName = "Metro";
            // 
            // lblTitolo
            // 
            this.lblTitolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblTitolo.ForeColor = System.Drawing.Color.White;
            this.lblTitolo.Location = new System.Drawing.Point(31, 84);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(178, 21);
            this.lblTitolo.TabIndex = 113;
            this.lblTitolo.Text = "Titolo";
            this.lblTitolo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // race_campionati_report_settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(285, 272);
            this.Controls.Add(this.lblTitolo);
            this.Controls.Add(this.txtTitolo);
            this.Controls.Add(this.cmbTipoReport);
            this.Controls.Add(this.lblTipologia);
            this.Controls.Add(this.lbl_ricalcola_pos_ass);
            this.Controls.Add(this.bRicalcolaPosAss);
            this.Controls.Add(this.bStampa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "race_campionati_report_settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "race_campionati_report_settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.race_campionati_report_settings_FormClosing);
            this.Load += new System.EventHandler(this.race_campionati_report_settings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitolo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_ricalcola_pos_ass;
        private FontAwesome.Sharp.IconButton bRicalcolaPosAss;
        private FontAwesome.Sharp.IconButton bStampa;
        private Syncfusion.WinForms.ListView.SfComboBox cmbTipoReport;
        private System.Windows.Forms.Label lblTipologia;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtTitolo;
        private System.Windows.Forms.Label lblTitolo;
    }
}
