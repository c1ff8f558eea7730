namespace CyleRel.forms {
    partial class race_percorsi_ondate {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( race_percorsi_ondate ) );
            panel3 = new System.Windows.Forms.Panel();
            lblGara = new System.Windows.Forms.Label();
            lblPercorso = new System.Windows.Forms.Label();
            dgOndate = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            bCreaOndata = new FontAwesome.Sharp.IconButton();
            ((System.ComponentModel.ISupportInitialize)dgOndate).BeginInit();
            SuspendLayout();
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb( 64, 64, 64 );
            panel3.Location = new System.Drawing.Point( 12, 60 );
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size( 297, 2 );
            panel3.TabIndex = 60;
            // 
            // lblGara
            // 
            lblGara.Font = new System.Drawing.Font( "Roboto Medium", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point );
            lblGara.Location = new System.Drawing.Point( 12, 9 );
            lblGara.Name = "lblGara";
            lblGara.Size = new System.Drawing.Size( 298, 18 );
            lblGara.TabIndex = 59;
            lblGara.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPercorso
            // 
            lblPercorso.Font = new System.Drawing.Font( "Roboto Medium", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point );
            lblPercorso.Location = new System.Drawing.Point( 12, 35 );
            lblPercorso.Name = "lblPercorso";
            lblPercorso.Size = new System.Drawing.Size( 298, 18 );
            lblPercorso.TabIndex = 61;
            lblPercorso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgOndate
            // 
            dgOndate.AccessibleName = "Table";
            dgOndate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            dgOndate.Location = new System.Drawing.Point( 12, 81 );
            dgOndate.Name = "dgOndate";
            dgOndate.Size = new System.Drawing.Size( 297, 219 );
            dgOndate.Style.BorderColor = System.Drawing.Color.FromArgb( 100, 100, 100 );
            dgOndate.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb( 0, 120, 215 );
            dgOndate.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb( 0, 120, 215 );
            dgOndate.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb( 0, 120, 215 );
            dgOndate.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb( 68, 104, 125 );
            dgOndate.Style.HeaderStyle.FilterIconColor = System.Drawing.Color.White;
            dgOndate.Style.HeaderStyle.HoverBackColor = System.Drawing.Color.FromArgb( 80, 120, 140 );
            dgOndate.Style.HeaderStyle.HoverFilterIconColor = System.Drawing.Color.White;
            dgOndate.Style.HeaderStyle.HoverSortIconColor = System.Drawing.Color.White;
            dgOndate.Style.HeaderStyle.HoverTextColor = System.Drawing.Color.White;
            dgOndate.Style.HeaderStyle.PressedBackColor = System.Drawing.Color.FromArgb( 90, 130, 150 );
            dgOndate.Style.HeaderStyle.PressedFilterIconColor = System.Drawing.Color.White;
            dgOndate.Style.HeaderStyle.PressedSortIconColor = System.Drawing.Color.White;
            dgOndate.Style.HeaderStyle.PressedTextColor = System.Drawing.Color.White;
            dgOndate.Style.HeaderStyle.SortIconColor = System.Drawing.Color.White;
            dgOndate.Style.HeaderStyle.TextColor = System.Drawing.Color.White;
            dgOndate.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb( 0, 120, 215 );
            dgOndate.TabIndex = 62;
            dgOndate.Text = "sfDataGrid1";
            // 
            // bCreaOndata
            // 
            bCreaOndata.BackColor = System.Drawing.Color.FromArgb( 234, 113, 37 );
            bCreaOndata.FlatAppearance.BorderSize = 0;
            bCreaOndata.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bCreaOndata.Font = new System.Drawing.Font( "Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point );
            bCreaOndata.ForeColor = System.Drawing.Color.White;
            bCreaOndata.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            bCreaOndata.IconColor = System.Drawing.Color.White;
            bCreaOndata.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bCreaOndata.IconSize = 25;
            bCreaOndata.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            bCreaOndata.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            bCreaOndata.Location = new System.Drawing.Point( 12, 310 );
            bCreaOndata.Name = "bCreaOndata";
            bCreaOndata.Size = new System.Drawing.Size( 298, 35 );
            bCreaOndata.TabIndex = 63;
            bCreaOndata.Text = "Crea nuova";
            bCreaOndata.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            bCreaOndata.UseVisualStyleBackColor = false;
            bCreaOndata.Click += bCreaOndata_Click;
            // 
            // race_percorsi_ondate
            // 
            AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size( 321, 362 );
            Controls.Add( bCreaOndata );
            Controls.Add( dgOndate );
            Controls.Add( lblPercorso );
            Controls.Add( panel3 );
            Controls.Add( lblGara );
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Icon = ( (System.Drawing.Icon)resources.GetObject( "$this.Icon" ) );
            Name = "race_percorsi_ondate";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "race_percorsi_ondate";
            Load += race_percorsi_ondate_Load;
            ((System.ComponentModel.ISupportInitialize)dgOndate).EndInit();
            ResumeLayout( false );
        }

        #endregion
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblGara;
        private System.Windows.Forms.Label lblPercorso;
        private Syncfusion.WinForms.DataGrid.SfDataGrid dgOndate;
        private FontAwesome.Sharp.IconButton bCreaOndata;
    }
}
