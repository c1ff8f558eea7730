namespace CyleRel.forms
{
    partial class iscr_group_categorie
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
            lblCategorie = new System.Windows.Forms.Label();
            lstCategorie = new System.Windows.Forms.CheckedListBox();
            lblNomeGruppo = new System.Windows.Forms.Label();
            txtNomeGruppo = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            bRaggruppa = new FontAwesome.Sharp.IconButton();
            SuspendLayout();
            // 
            // lblCategorie
            // 
            lblCategorie.ForeColor = System.Drawing.Color.White;
            lblCategorie.Location = new System.Drawing.Point(12, 10);
            lblCategorie.Name = "lblCategorie";
            lblCategorie.Size = new System.Drawing.Size(260, 18);
            lblCategorie.TabIndex = 0;
            lblCategorie.Text = "Categorie";
            // 
            // lstCategorie
            // 
            lstCategorie.CheckOnClick = true;
            lstCategorie.Location = new System.Drawing.Point(12, 30);
            lstCategorie.Name = "lstCategorie";
            lstCategorie.Size = new System.Drawing.Size(260, 220);
            lstCategorie.TabIndex = 1;
            // 
            // lblNomeGruppo
            // 
            lblNomeGruppo.ForeColor = System.Drawing.Color.White;
            lblNomeGruppo.Location = new System.Drawing.Point(12, 258);
            lblNomeGruppo.Name = "lblNomeGruppo";
            lblNomeGruppo.Size = new System.Drawing.Size(260, 18);
            lblNomeGruppo.TabIndex = 2;
            lblNomeGruppo.Text = "Nome gruppo categorie";
            // 
            // txtNomeGruppo
            // 
            txtNomeGruppo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtNomeGruppo.Location = new System.Drawing.Point(12, 278);
            txtNomeGruppo.Name = "txtNomeGruppo";
            txtNomeGruppo.Size = new System.Drawing.Size(260, 23);
            txtNomeGruppo.TabIndex = 3;
            // 
            // bRaggruppa
            // 
            bRaggruppa.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bRaggruppa.FlatAppearance.BorderSize = 0;
            bRaggruppa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bRaggruppa.ForeColor = System.Drawing.Color.White;
            bRaggruppa.IconChar = FontAwesome.Sharp.IconChar.PeopleGroup;
            bRaggruppa.IconColor = System.Drawing.Color.White;
            bRaggruppa.IconSize = 25;
            bRaggruppa.Location = new System.Drawing.Point(12, 312);
            bRaggruppa.Name = "bRaggruppa";
            bRaggruppa.Size = new System.Drawing.Size(260, 35);
            bRaggruppa.TabIndex = 4;
            bRaggruppa.Text = "Raggruppa categorie";
            bRaggruppa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bRaggruppa.UseVisualStyleBackColor = false;
            bRaggruppa.Click += bRaggruppa_Click;
            // 
            // iscr_group_categorie
            // 
            AcceptButton = bRaggruppa;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            ClientSize = new System.Drawing.Size(284, 360);
            Controls.Add(lblCategorie);
            Controls.Add(lstCategorie);
            Controls.Add(lblNomeGruppo);
            Controls.Add(txtNomeGruppo);
            Controls.Add(bRaggruppa);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "iscr_group_categorie";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "iscr_group_categorie";
            Load += iscr_group_categorie_Load;
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblCategorie;
        private System.Windows.Forms.CheckedListBox lstCategorie;
        private System.Windows.Forms.Label lblNomeGruppo;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtNomeGruppo;
        private FontAwesome.Sharp.IconButton bRaggruppa;
    }
}
