namespace CyleRel.forms
{
    partial class race_settings_main
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(race_settings_main));
            this.pnlChildSettings = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bQuote = new FontAwesome.Sharp.IconButton();
            this.bCampiExtra = new FontAwesome.Sharp.IconButton();
            this.bCategorie = new FontAwesome.Sharp.IconButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlChildSettings
            // 
            this.pnlChildSettings.AutoScroll = true;
            this.pnlChildSettings.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.pnlChildSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChildSettings.Location = new System.Drawing.Point(2, 57);
            this.pnlChildSettings.Name = "pnlChildSettings";
            this.pnlChildSettings.Size = new System.Drawing.Size(845, 466);
            this.pnlChildSettings.TabIndex = 46;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.panel1.Controls.Add(this.bQuote);
            this.panel1.Controls.Add(this.bCampiExtra);
            this.panel1.Controls.Add(this.bCategorie);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(845, 50);
            this.panel1.TabIndex = 45;
            // 
            // bQuote
            // 
            this.bQuote.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.bQuote.Dock = System.Windows.Forms.DockStyle.Left;
            this.bQuote.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bQuote.FlatAppearance.BorderSize = 3;
            this.bQuote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bQuote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bQuote.ForeColor = System.Drawing.Color.White;
            this.bQuote.IconChar = FontAwesome.Sharp.IconChar.EuroSign;
            this.bQuote.IconColor = System.Drawing.Color.White;
            this.bQuote.IconFont = FontAwesome.Sharp.IconFont.Brands;
            this.bQuote.IconSize = 28;
            this.bQuote.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bQuote.Location = new System.Drawing.Point(314, 2);
            this.bQuote.Name = "bQuote";
            this.bQuote.Size = new System.Drawing.Size(156, 46);
            this.bQuote.TabIndex = 3;
            this.bQuote.Text = "Quote iscrizione";
            this.bQuote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bQuote.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bQuote.UseVisualStyleBackColor = false;
            this.bQuote.Click += new System.EventHandler(this.bQuote_Click);
            // 
            // bCampiExtra
            // 
            this.bCampiExtra.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.bCampiExtra.Dock = System.Windows.Forms.DockStyle.Left;
            this.bCampiExtra.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bCampiExtra.FlatAppearance.BorderSize = 3;
            this.bCampiExtra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCampiExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bCampiExtra.ForeColor = System.Drawing.Color.White;
            this.bCampiExtra.IconChar = FontAwesome.Sharp.IconChar.CommentDots;
            this.bCampiExtra.IconColor = System.Drawing.Color.White;
            this.bCampiExtra.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.bCampiExtra.IconSize = 28;
            this.bCampiExtra.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bCampiExtra.Location = new System.Drawing.Point(158, 2);
            this.bCampiExtra.Name = "bCampiExtra";
            this.bCampiExtra.Size = new System.Drawing.Size(156, 46);
            this.bCampiExtra.TabIndex = 9;
            this.bCampiExtra.Text = "Campi extra";
            this.bCampiExtra.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bCampiExtra.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bCampiExtra.UseVisualStyleBackColor = false;
            this.bCampiExtra.Click += new System.EventHandler(this.bCampiExtra_Click);
            // 
            // bCategorie
            // 
            this.bCategorie.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.bCategorie.Dock = System.Windows.Forms.DockStyle.Left;
            this.bCategorie.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bCategorie.FlatAppearance.BorderSize = 3;
            this.bCategorie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCategorie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bCategorie.ForeColor = System.Drawing.Color.White;
            this.bCategorie.IconChar = FontAwesome.Sharp.IconChar.UsersLine;
            this.bCategorie.IconColor = System.Drawing.Color.White;
            this.bCategorie.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.bCategorie.IconSize = 28;
            this.bCategorie.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bCategorie.Location = new System.Drawing.Point(2, 2);
            this.bCategorie.Name = "bCategorie";
            this.bCategorie.Size = new System.Drawing.Size(156, 46);
            this.bCategorie.TabIndex = 7;
            this.bCategorie.Text = "Categorie";
            this.bCategorie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bCategorie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bCategorie.UseVisualStyleBackColor = false;
            this.bCategorie.Click += new System.EventHandler(this.bCategorie_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(2, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(845, 5);
            this.panel2.TabIndex = 47;
            // 
            // race_settings_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.ClientSize = new System.Drawing.Size(849, 525);
            this.Controls.Add(this.pnlChildSettings);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "race_settings_main";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "race_settings_main";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlChildSettings;
        private System.Windows.Forms.Panel panel1;
        private FontAwesome.Sharp.IconButton bCampiExtra;
        private FontAwesome.Sharp.IconButton bCategorie;
        private FontAwesome.Sharp.IconButton bQuote;
        private System.Windows.Forms.Panel panel2;
    }
}
