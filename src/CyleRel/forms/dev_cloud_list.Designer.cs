namespace CyleRel.forms
{
    partial class dev_cloud_list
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
            this.lstDevCloudList = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.bAddDevice = new FontAwesome.Sharp.IconButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstDevCloudList)).BeginInit();
            this.SuspendLayout();
            // 
            // lstDevCloudList
            // 
            this.lstDevCloudList.AccessibleName = "Table";
            this.lstDevCloudList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDevCloudList.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.Fill;
            this.lstDevCloudList.Location = new System.Drawing.Point(0, 0);
            this.lstDevCloudList.Name = "lstDevCloudList";
            this.lstDevCloudList.Size = new System.Drawing.Size(586, 259);
            // 
            // 
            // 
            this.lstDevCloudList.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            // 
            // 
            // 
            this.lstDevCloudList.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            // 
            // 
            // 
            this.lstDevCloudList.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            // 
            // 
            // 
            this.lstDevCloudList.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            // 
            // 
            // 
            this.lstDevCloudList.Style.CurrentCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(216)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.lstDevCloudList.Style.CurrentCellStyle.BorderColor = System.Drawing.SystemColors.WindowFrame;
            // 
            // 
            // 
            this.lstDevCloudList.Style.CurrentCellStyle.BorderThickness = Syncfusion.WinForms.DataGrid.Styles.GridBorderWeight.Medium;
            // 
            // 
            // 
            this.lstDevCloudList.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(104)))), ((int)(((byte)(125)))));
            // 
            // 
            // 
            this.lstDevCloudList.Style.HeaderStyle.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(114)))), ((int)(((byte)(130)))));
            // 
            // 
            // 
            this.lstDevCloudList.Style.HeaderStyle.HoverTextColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.lstDevCloudList.Style.HeaderStyle.PressedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(114)))), ((int)(((byte)(130)))));
            // 
            // 
            // 
            this.lstDevCloudList.Style.HeaderStyle.PressedTextColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.lstDevCloudList.Style.HeaderStyle.TextColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.lstDevCloudList.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.lstDevCloudList.TabIndex = 0;
            this.lstDevCloudList.Text = "sfDataGrid1";
            // 
            // bAddDevice
            // 
            this.bAddDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bAddDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(113)))), ((int)(((byte)(37)))));
            this.bAddDevice.FlatAppearance.BorderSize = 0;
            this.bAddDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAddDevice.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.bAddDevice.ForeColor = System.Drawing.Color.White;
            this.bAddDevice.IconChar = FontAwesome.Sharp.IconChar.Plus;
            this.bAddDevice.IconColor = System.Drawing.Color.White;
            this.bAddDevice.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bAddDevice.IconSize = 25;
            this.bAddDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bAddDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bAddDevice.Location = new System.Drawing.Point(12, 269);
            this.bAddDevice.Name = "bAddDevice";
            this.bAddDevice.Size = new System.Drawing.Size(562, 35);
            this.bAddDevice.TabIndex = 27;
            this.bAddDevice.Text = global::CyleRel.Properties.resource.dev_cloud_list_add_selected;
            this.bAddDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bAddDevice.UseVisualStyleBackColor = false;
            this.bAddDevice.Click += new System.EventHandler(this.bAddDevice_Click);
            // 
            // dev_cloud_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(586, 311);
            this.Controls.Add(this.bAddDevice);
            this.Controls.Add(this.lstDevCloudList);
            this.MinimumSize = new System.Drawing.Size(600, 350);
            this.Name = "dev_cloud_list";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cloud Devices";
            ((System.ComponentModel.ISupportInitialize)(this.lstDevCloudList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private Syncfusion.WinForms.DataGrid.SfDataGrid lstDevCloudList;
        private FontAwesome.Sharp.IconButton bAddDevice;
    }
}
