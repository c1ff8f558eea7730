namespace CyleRel.forms
{
    partial class form_visualizza_tessere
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
            this.dgTessere = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.lblTotale = new System.Windows.Forms.Label();
            this.bExport = new FontAwesome.Sharp.IconButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgTessere)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTessere
            // 
            this.dgTessere.AccessibleName = "Table";
            this.dgTessere.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTessere.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dgTessere.Location = new System.Drawing.Point(1, 2);
            this.dgTessere.Name = "dgTessere";
            this.dgTessere.Size = new System.Drawing.Size(740, 317);
            this.dgTessere.Style.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.dgTessere.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgTessere.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgTessere.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgTessere.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.dgTessere.Style.HeaderStyle.FilterIconColor = System.Drawing.Color.White;
            this.dgTessere.Style.HeaderStyle.HoverBackColor = System.Drawing.Color.FromArgb(80, 120, 140);
            this.dgTessere.Style.HeaderStyle.HoverFilterIconColor = System.Drawing.Color.White;
            this.dgTessere.Style.HeaderStyle.HoverSortIconColor = System.Drawing.Color.White;
            this.dgTessere.Style.HeaderStyle.HoverTextColor = System.Drawing.Color.White;
            this.dgTessere.Style.HeaderStyle.PressedBackColor = System.Drawing.Color.FromArgb(90, 130, 150);
            this.dgTessere.Style.HeaderStyle.PressedFilterIconColor = System.Drawing.Color.White;
            this.dgTessere.Style.HeaderStyle.PressedSortIconColor = System.Drawing.Color.White;
            this.dgTessere.Style.HeaderStyle.PressedTextColor = System.Drawing.Color.White;
            this.dgTessere.Style.HeaderStyle.SortIconColor = System.Drawing.Color.White;
            this.dgTessere.Style.HeaderStyle.TextColor = System.Drawing.Color.White;
            this.dgTessere.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgTessere.TabIndex = 0;
            this.dgTessere.Text = "sfDataGrid1";
            // 
            // lblTotale
            // 
            this.lblTotale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotale.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTotale.ForeColor = System.Drawing.Color.Black;
            this.lblTotale.Location = new System.Drawing.Point(580, 326);
            this.lblTotale.Name = "lblTotale";
            this.lblTotale.Size = new System.Drawing.Size(155, 23);
            this.lblTotale.TabIndex = 30;
            this.lblTotale.Text = "0";
            this.lblTotale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bExport
            // 
            this.bExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bExport.BackColor = System.Drawing.SystemColors.Control;
            this.bExport.FlatAppearance.BorderSize = 0;
            this.bExport.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.bExport.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.bExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bExport.ForeColor = System.Drawing.Color.White;
            this.bExport.IconChar = FontAwesome.Sharp.IconChar.FileArrowDown;
            this.bExport.IconColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bExport.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bExport.IconSize = 25;
            this.bExport.Location = new System.Drawing.Point(6, 325);
            this.bExport.Name = "bExport";
            this.bExport.Size = new System.Drawing.Size(28, 28);
            this.bExport.TabIndex = 62;
            this.bExport.TabStop = false;
            this.bExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bExport.UseVisualStyleBackColor = false;
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            // 
            // form_visualizza_tessere
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 356);
            this.Controls.Add(this.bExport);
            this.Controls.Add(this.lblTotale);
            this.Controls.Add(this.dgTessere);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "form_visualizza_tessere";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "form_visualizza_tessere";
            ((System.ComponentModel.ISupportInitialize)(this.dgTessere)).EndInit();
            this.ResumeLayout(false);
        }

        private Syncfusion.WinForms.DataGrid.SfDataGrid dgTessere;
        private System.Windows.Forms.Label lblTotale;
        private FontAwesome.Sharp.IconButton bExport;
    }
}
