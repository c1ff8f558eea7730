namespace CyleRel.forms
{
    partial class race_percorsi_new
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
            components = new System.ComponentModel.Container();
            lblGara = new System.Windows.Forms.Label();
            dgPercorsi = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            bAddPercorso = new FontAwesome.Sharp.IconButton();
            bDeletePercorso = new FontAwesome.Sharp.IconButton();
            bOndate = new FontAwesome.Sharp.IconButton();
            bSalva = new FontAwesome.Sharp.IconButton();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            SuspendLayout();
            // 
            // lblGara
            // 
            lblGara.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblGara.ForeColor = System.Drawing.Color.White;
            lblGara.Location = new System.Drawing.Point(12, 12);
            lblGara.Name = "lblGara";
            lblGara.Size = new System.Drawing.Size(600, 24);
            lblGara.TabIndex = 0;
            lblGara.Text = "-";
            // 
            // dgPercorsi
            // 
            dgPercorsi.AccessibleName = "Table";
            dgPercorsi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgPercorsi.Location = new System.Drawing.Point(12, 45);
            dgPercorsi.Name = "dgPercorsi";
            dgPercorsi.Size = new System.Drawing.Size(960, 380);
            dgPercorsi.TabIndex = 1;
            dgPercorsi.CurrentCellEndEdit += dgPercorsi_CurrentCellEndEdit;
            // 
            // bAddPercorso
            // 
            bAddPercorso.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            bAddPercorso.FlatAppearance.BorderSize = 0;
            bAddPercorso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bAddPercorso.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            bAddPercorso.IconColor = System.Drawing.Color.WhiteSmoke;
            bAddPercorso.IconSize = 30;
            bAddPercorso.Location = new System.Drawing.Point(12, 435);
            bAddPercorso.Name = "bAddPercorso";
            bAddPercorso.Size = new System.Drawing.Size(35, 35);
            bAddPercorso.TabIndex = 2;
            bAddPercorso.Click += bAddPercorso_Click;
            // 
            // bDeletePercorso
            // 
            bDeletePercorso.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            bDeletePercorso.FlatAppearance.BorderSize = 0;
            bDeletePercorso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDeletePercorso.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            bDeletePercorso.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bDeletePercorso.IconSize = 30;
            bDeletePercorso.Location = new System.Drawing.Point(55, 435);
            bDeletePercorso.Name = "bDeletePercorso";
            bDeletePercorso.Size = new System.Drawing.Size(35, 35);
            bDeletePercorso.TabIndex = 3;
            bDeletePercorso.Click += bDeletePercorso_Click;
            // 
            // bOndate
            // 
            bOndate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            bOndate.FlatAppearance.BorderSize = 0;
            bOndate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bOndate.IconChar = FontAwesome.Sharp.IconChar.Water;
            bOndate.IconColor = System.Drawing.Color.WhiteSmoke;
            bOndate.IconSize = 30;
            bOndate.Location = new System.Drawing.Point(98, 435);
            bOndate.Name = "bOndate";
            bOndate.Size = new System.Drawing.Size(35, 35);
            bOndate.TabIndex = 4;
            bOndate.Click += bOndate_Click;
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
            bSalva.Location = new System.Drawing.Point(822, 435);
            bSalva.Name = "bSalva";
            bSalva.Size = new System.Drawing.Size(150, 35);
            bSalva.TabIndex = 5;
            bSalva.Text = "Salva";
            bSalva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bSalva.UseVisualStyleBackColor = false;
            bSalva.Click += bSalva_Click;
            // 
            // race_percorsi_new
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            ClientSize = new System.Drawing.Size(984, 481);
            Controls.Add(lblGara);
            Controls.Add(dgPercorsi);
            Controls.Add(bAddPercorso);
            Controls.Add(bDeletePercorso);
            Controls.Add(bOndate);
            Controls.Add(bSalva);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Name = "race_percorsi_new";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "race_percorsi_new";
            Load += race_percorsi_new_Load;
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblGara;
        private Syncfusion.WinForms.DataGrid.SfDataGrid dgPercorsi;
        private FontAwesome.Sharp.IconButton bAddPercorso;
        private FontAwesome.Sharp.IconButton bDeletePercorso;
        private FontAwesome.Sharp.IconButton bOndate;
        private FontAwesome.Sharp.IconButton bSalva;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
