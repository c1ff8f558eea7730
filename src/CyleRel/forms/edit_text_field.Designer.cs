namespace CyleRel.forms
{
    partial class edit_text_field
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
            this.txtValue = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.bConfirm = new FontAwesome.Sharp.IconButton();
            this.bCancel = new FontAwesome.Sharp.IconButton();
            this.lblFieldName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.BeforeTouchSize = new System.Drawing.Size(212, 22);
            this.txtValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(211)))), ((int)(((byte)(212)))));
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValue.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(113)))), ((int)(((byte)(37)))));
            this.txtValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtValue.Location = new System.Drawing.Point(12, 35);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(212, 22);
            this.txtValue.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            this.txtValue.TabIndex = 43;
            this.txtValue.ThemeName = "Metro";
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            // 
            // bConfirm
            // 
            this.bConfirm.BackColor = System.Drawing.SystemColors.Control;
            this.bConfirm.FlatAppearance.BorderSize = 0;
            this.bConfirm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bConfirm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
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
            this.bConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bConfirm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bConfirm.UseVisualStyleBackColor = false;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            this.bConfirm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bConfirm.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bConfirm.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bConfirm.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // bCancel
            // 
            this.bCancel.BackColor = System.Drawing.SystemColors.Control;
            this.bCancel.FlatAppearance.BorderSize = 0;
            this.bCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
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
            this.bCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            this.bCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bCancel.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bCancel.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // lblFieldName
            // 
            this.lblFieldName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFieldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblFieldName.ForeColor = System.Drawing.Color.DimGray;
            this.lblFieldName.Location = new System.Drawing.Point(5, 9);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(212, 23);
            this.lblFieldName.TabIndex = 57;
            // 
            // edit_text_field
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 74);
            this.Controls.Add(this.lblFieldName);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bConfirm);
            this.Controls.Add(this.txtValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "edit_text_field";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "edit_text_field";
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtValue;
        private FontAwesome.Sharp.IconButton bConfirm;
        private FontAwesome.Sharp.IconButton bCancel;
        private System.Windows.Forms.Label lblFieldName;
    }

}
