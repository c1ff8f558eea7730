namespace CyleRel.forms
{
    partial class race_detections_settings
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
            this.chkAbilita = new System.Windows.Forms.CheckBox();
            this.lblTempoMedio = new System.Windows.Forms.Label();
            this.numTempoMedio = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.lblPercentuale = new System.Windows.Forms.Label();
            this.numPercentuale = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.bSave = new FontAwesome.Sharp.IconButton();
            this.bCancel = new FontAwesome.Sharp.IconButton();
            ((System.ComponentModel.ISupportInitialize)(this.numTempoMedio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPercentuale)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitolo
            // 
            this.lblTitolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTitolo.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitolo.Location = new System.Drawing.Point(10, 9);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(300, 25);
            this.lblTitolo.TabIndex = 0;
            // 
            // chkAbilita
            // 
            this.chkAbilita.AutoSize = true;
            this.chkAbilita.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.chkAbilita.Location = new System.Drawing.Point(14, 44);
            this.chkAbilita.Name = "chkAbilita";
            this.chkAbilita.Size = new System.Drawing.Size(64, 20);
            this.chkAbilita.TabIndex = 1;
            this.chkAbilita.UseVisualStyleBackColor = true;
            // 
            // lblTempoMedio
            // 
            this.lblTempoMedio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTempoMedio.ForeColor = System.Drawing.Color.DimGray;
            this.lblTempoMedio.Location = new System.Drawing.Point(11, 76);
            this.lblTempoMedio.Name = "lblTempoMedio";
            this.lblTempoMedio.Size = new System.Drawing.Size(180, 20);
            this.lblTempoMedio.TabIndex = 2;
            // 
            // numTempoMedio
            // 
            this.numTempoMedio.BeforeTouchSize = new System.Drawing.Size(100, 22);
            this.numTempoMedio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numTempoMedio.Location = new System.Drawing.Point(200, 74);
            this.numTempoMedio.Maximum = new decimal(new int[] { 86399, 0, 0, 0 });
            this.numTempoMedio.Name = "numTempoMedio";
            this.numTempoMedio.Size = new System.Drawing.Size(100, 22);
            this.numTempoMedio.TabIndex = 3;
            this.numTempoMedio.ThemeName = "Metro";
            // 
            // lblPercentuale
            // 
            this.lblPercentuale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblPercentuale.ForeColor = System.Drawing.Color.DimGray;
            this.lblPercentuale.Location = new System.Drawing.Point(11, 106);
            this.lblPercentuale.Name = "lblPercentuale";
            this.lblPercentuale.Size = new System.Drawing.Size(180, 20);
            this.lblPercentuale.TabIndex = 4;
            // 
            // numPercentuale
            // 
            this.numPercentuale.BeforeTouchSize = new System.Drawing.Size(100, 22);
            this.numPercentuale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numPercentuale.Location = new System.Drawing.Point(200, 104);
            this.numPercentuale.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numPercentuale.Name = "numPercentuale";
            this.numPercentuale.Size = new System.Drawing.Size(100, 22);
            this.numPercentuale.TabIndex = 5;
            this.numPercentuale.ThemeName = "Metro";
            // 
            // bSave
            // 
            this.bSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(95)))));
            this.bSave.FlatAppearance.BorderSize = 0;
            this.bSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bSave.ForeColor = System.Drawing.Color.White;
            this.bSave.IconChar = FontAwesome.Sharp.IconChar.FloppyDisk;
            this.bSave.IconColor = System.Drawing.Color.White;
            this.bSave.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bSave.IconSize = 20;
            this.bSave.Location = new System.Drawing.Point(90, 142);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(105, 30);
            this.bSave.TabIndex = 6;
            this.bSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bCancel.FlatAppearance.BorderSize = 0;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bCancel.ForeColor = System.Drawing.Color.White;
            this.bCancel.IconChar = FontAwesome.Sharp.IconChar.Ban;
            this.bCancel.IconColor = System.Drawing.Color.White;
            this.bCancel.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bCancel.IconSize = 20;
            this.bCancel.Location = new System.Drawing.Point(200, 142);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(105, 30);
            this.bCancel.TabIndex = 7;
            this.bCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // race_detections_settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 184);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.numPercentuale);
            this.Controls.Add(this.lblPercentuale);
            this.Controls.Add(this.numTempoMedio);
            this.Controls.Add(this.lblTempoMedio);
            this.Controls.Add(this.chkAbilita);
            this.Controls.Add(this.lblTitolo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "race_detections_settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "race_detections_settings";
            ((System.ComponentModel.ISupportInitialize)(this.numTempoMedio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPercentuale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblTitolo;
        private System.Windows.Forms.CheckBox chkAbilita;
        private System.Windows.Forms.Label lblTempoMedio;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numTempoMedio;
        private System.Windows.Forms.Label lblPercentuale;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numPercentuale;
        private FontAwesome.Sharp.IconButton bSave;
        private FontAwesome.Sharp.IconButton bCancel;
    }

}
