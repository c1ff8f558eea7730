namespace CyleRel.forms
{
    partial class race_settings_quote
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
            this.dgQuoteIscrizione = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dgQuoteIscrizione)).BeginInit();
            this.SuspendLayout();
            // 
            // dgQuoteIscrizione
            // 
            this.dgQuoteIscrizione.AccessibleName = "Table";
            this.dgQuoteIscrizione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgQuoteIscrizione.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dgQuoteIscrizione.Location = new System.Drawing.Point(0, 0);
            this.dgQuoteIscrizione.Name = "dgQuoteIscrizione";
            this.dgQuoteIscrizione.Size = new System.Drawing.Size(430, 357);
            this.dgQuoteIscrizione.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.dgQuoteIscrizione.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.dgQuoteIscrizione.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.dgQuoteIscrizione.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.dgQuoteIscrizione.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(104)))), ((int)(((byte)(125)))));
            this.dgQuoteIscrizione.Style.HeaderStyle.FilterIconColor = System.Drawing.Color.White;
            this.dgQuoteIscrizione.Style.HeaderStyle.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.dgQuoteIscrizione.Style.HeaderStyle.HoverFilterIconColor = System.Drawing.Color.White;
            this.dgQuoteIscrizione.Style.HeaderStyle.HoverSortIconColor = System.Drawing.Color.White;
            this.dgQuoteIscrizione.Style.HeaderStyle.HoverTextColor = System.Drawing.Color.White;
            this.dgQuoteIscrizione.Style.HeaderStyle.PressedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.dgQuoteIscrizione.Style.HeaderStyle.PressedFilterIconColor = System.Drawing.Color.White;
            this.dgQuoteIscrizione.Style.HeaderStyle.PressedSortIconColor = System.Drawing.Color.White;
            this.dgQuoteIscrizione.Style.HeaderStyle.PressedTextColor = System.Drawing.Color.White;
            this.dgQuoteIscrizione.Style.HeaderStyle.SortIconColor = System.Drawing.Color.White;
            this.dgQuoteIscrizione.Style.HeaderStyle.TextColor = System.Drawing.Color.White;
            this.dgQuoteIscrizione.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.dgQuoteIscrizione.TabIndex = 2;
            this.dgQuoteIscrizione.Text = "sfDataGrid1";
            // 
            // race_settings_quote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.ClientSize = new System.Drawing.Size(430, 357);
            this.Controls.Add(this.dgQuoteIscrizione);
            this.Name = "race_settings_quote";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "race_settings_quote";
            ((System.ComponentModel.ISupportInitialize)(this.dgQuoteIscrizione)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Syncfusion.WinForms.DataGrid.SfDataGrid dgQuoteIscrizione;
    }
}
