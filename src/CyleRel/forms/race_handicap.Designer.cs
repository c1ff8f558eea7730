namespace CyleRel.forms
{
    partial class race_handicap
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
            this.numHandicap = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.lblSec = new System.Windows.Forms.Label();
            this.bConfirm = new FontAwesome.Sharp.IconButton();
            this.bCancel = new FontAwesome.Sharp.IconButton();
            this.lblFieldName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numHandicap)).BeginInit();
            this.SuspendLayout();
            // 
            // numHandicap
            // 
            this.numHandicap.BeforeTouchSize = new System.Drawing.Size(150, 22);
            this.numHandicap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numHandicap.Location = new System.Drawing.Point(12, 35);
            this.numHandicap.Maximum = new decimal(new int[] { 86399, 0, 0, 0 });
            this.numHandicap.Name = "numHandicap";
            this.numHandicap.Size = new System.Drawing.Size(150, 22);
            this.numHandicap.TabIndex = 0;
            this.numHandicap.ThemeName = "Metro";
            this.numHandicap.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numHandicap_KeyDown);
            // 
            // lblSec
            // 
            this.lblSec.AutoSize = true;
            this.lblSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblSec.ForeColor = System.Drawing.Color.DimGray;
            this.lblSec.Location = new System.Drawing.Point(168, 37);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(31, 16);
            this.lblSec.TabIndex = 58;
            this.lblSec.Text = "sec.";
            // 
            // bConfirm
            // 
            this.bConfirm.BackColor = System.Drawing.SystemColors.Control;
            this.bConfirm.FlatAppearance.BorderSize = 0;
            this.bConfirm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bConfirm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bConfirm.ForeColor = System.Drawing.Color.White;
            this.bConfirm.IconChar = FontAwesome.Sharp.IconChar.CircleCheck;
            this.bConfirm.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(95)))));
            this.bConfirm.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bConfirm.IconSize = 28;
            this.bConfirm.Location = new System.Drawing.Point(230, 32);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(30, 30);
            this.bConfirm.TabIndex = 55;
            this.bConfirm.TabStop = false;
            this.bConfirm.UseVisualStyleBackColor = false;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            this.bConfirm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bConfirm.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // bCancel
            // 
            this.bCancel.BackColor = System.Drawing.SystemColors.Control;
            this.bCancel.FlatAppearance.BorderSize = 0;
            this.bCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.ForeColor = System.Drawing.Color.White;
            this.bCancel.IconChar = FontAwesome.Sharp.IconChar.Ban;
            this.bCancel.IconColor = System.Drawing.Color.Red;
            this.bCancel.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bCancel.IconSize = 28;
            this.bCancel.Location = new System.Drawing.Point(266, 32);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(30, 30);
            this.bCancel.TabIndex = 56;
            this.bCancel.TabStop = false;
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            this.bCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // lblFieldName
            // 
            this.lblFieldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblFieldName.ForeColor = System.Drawing.Color.DimGray;
            this.lblFieldName.Location = new System.Drawing.Point(5, 9);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(291, 23);
            this.lblFieldName.TabIndex = 57;
            // 
            // race_handicap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 74);
            this.Controls.Add(this.lblFieldName);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bConfirm);
            this.Controls.Add(this.lblSec);
            this.Controls.Add(this.numHandicap);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "race_handicap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "race_handicap";
            ((System.ComponentModel.ISupportInitialize)(this.numHandicap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numHandicap;
        private System.Windows.Forms.Label lblSec;
        private FontAwesome.Sharp.IconButton bConfirm;
        private FontAwesome.Sharp.IconButton bCancel;
        private System.Windows.Forms.Label lblFieldName;
    }

}
