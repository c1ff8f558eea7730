namespace CyleRel.forms
{
    partial class race_campionati_associa_gara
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(race_campionati_associa_gara));
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTitolo = new System.Windows.Forms.Label();
            this.dgGare = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.bApplica = new FontAwesome.Sharp.IconButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgGare)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panel3.Location = new System.Drawing.Point(16, 30);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 2);
            this.panel3.TabIndex = 97;
            // 
            // lblTitolo
            // 
            this.lblTitolo.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTitolo.Location = new System.Drawing.Point(13, 9);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(221, 18);
            this.lblTitolo.TabIndex = 96;
            this.lblTitolo.Text = "Associa gare";
            this.lblTitolo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgGare
            // 
            this.dgGare.AccessibleName = "Table";
            this.dgGare.AllowEditing = false;
            this.dgGare.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgGare.Font = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dgGare.Location = new System.Drawing.Point(12, 42);
            this.dgGare.Name = "dgGare";
            this.dgGare.Size = new System.Drawing.Size(345, 284);
            this.dgGare.Style.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.dgGare.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgGare.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgGare.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgGare.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.dgGare.Style.HeaderStyle.FilterIconColor = System.Drawing.Color.White;
            this.dgGare.Style.HeaderStyle.HoverBackColor = System.Drawing.Color.FromArgb(80, 120, 140);
            this.dgGare.Style.HeaderStyle.HoverFilterIconColor = System.Drawing.Color.White;
            this.dgGare.Style.HeaderStyle.HoverSortIconColor = System.Drawing.Color.White;
            this.dgGare.Style.HeaderStyle.HoverTextColor = System.Drawing.Color.White;
            this.dgGare.Style.HeaderStyle.PressedBackColor = System.Drawing.Color.FromArgb(90, 130, 150);
            this.dgGare.Style.HeaderStyle.PressedFilterIconColor = System.Drawing.Color.White;
            this.dgGare.Style.HeaderStyle.PressedSortIconColor = System.Drawing.Color.White;
            this.dgGare.Style.HeaderStyle.PressedTextColor = System.Drawing.Color.White;
            this.dgGare.Style.HeaderStyle.SortIconColor = System.Drawing.Color.White;
            this.dgGare.Style.HeaderStyle.TextColor = System.Drawing.Color.White;
            this.dgGare.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgGare.TabIndex = 95;
            this.dgGare.Text = "sfDataGrid1";
            // 
            // bApplica
            // 
            this.bApplica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bApplica.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bApplica.FlatAppearance.BorderSize = 0;
            this.bApplica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bApplica.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bApplica.ForeColor = System.Drawing.Color.White;
            this.bApplica.IconChar = FontAwesome.Sharp.IconChar.Download;
            this.bApplica.IconColor = System.Drawing.Color.White;
            this.bApplica.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bApplica.IconSize = 25;
            this.bApplica.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bApplica.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bApplica.Location = new System.Drawing.Point(12, 332);
            this.bApplica.Name = "bApplica";
            this.bApplica.Size = new System.Drawing.Size(176, 35);
            this.bApplica.TabIndex = 94;
            this.bApplica.Text = "Associa";
            this.bApplica.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bApplica.UseVisualStyleBackColor = false;
            this.bApplica.Click += new System.EventHandler(this.bApplica_Click);
            // 
            // race_campionati_associa_gara
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 379);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblTitolo);
            this.Controls.Add(this.dgGare);
            this.Controls.Add(this.bApplica);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "race_campionati_associa_gara";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "race_campionati_associa_gara";
            ((System.ComponentModel.ISupportInitialize)(this.dgGare)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblTitolo;
        private Syncfusion.WinForms.DataGrid.SfDataGrid dgGare;
        private FontAwesome.Sharp.IconButton bApplica;
    }
}
