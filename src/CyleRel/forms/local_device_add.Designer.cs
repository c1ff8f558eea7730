namespace CyleRel.forms
{
    partial class local_device_add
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(local_device_add));
            this.lblID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.iconIpId = new FontAwesome.Sharp.IconPictureBox();
            this.iconPictureBox2 = new FontAwesome.Sharp.IconPictureBox();
            this.iconPictureBox3 = new FontAwesome.Sharp.IconPictureBox();
            this.bOpenWeb = new FontAwesome.Sharp.IconButton();
            this.bAddDevice = new FontAwesome.Sharp.IconButton();
            this.lblSearchMessage = new System.Windows.Forms.Label();
            this.lblMessageAdd = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbDeviceType = new System.Windows.Forms.ComboBox();
            this.txtIpAddress = new System.Windows.Forms.TextBox();
            this.pnlLocalDev = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.iconIpId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox3)).BeginInit();
            this.pnlLocalDev.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.Color.Transparent;
            this.lblID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblID.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblID.Location = new System.Drawing.Point(53, 33);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(105, 17);
            this.lblID.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.label1.Location = new System.Drawing.Point(53, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 17);
            this.label1.TabIndex = 20;
            this.label1.Text = "DETTAGLI DISPOSITIVO";
            // 
            // iconIpId
            // 
            this.iconIpId.BackColor = System.Drawing.Color.Transparent;
            this.iconIpId.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.iconIpId.IconChar = FontAwesome.Sharp.IconChar.NetworkWired;
            this.iconIpId.IconColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.iconIpId.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconIpId.IconSize = 25;
            this.iconIpId.Location = new System.Drawing.Point(29, 12);
            this.iconIpId.Name = "iconIpId";
            this.iconIpId.Size = new System.Drawing.Size(25, 25);
            this.iconIpId.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconIpId.TabIndex = 21;
            this.iconIpId.TabStop = false;
            // 
            // iconPictureBox2
            // 
            this.iconPictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.iconPictureBox2.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.iconPictureBox2.IconChar = FontAwesome.Sharp.IconChar.Suitcase;
            this.iconPictureBox2.IconColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.iconPictureBox2.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPictureBox2.IconSize = 25;
            this.iconPictureBox2.Location = new System.Drawing.Point(10, 30);
            this.iconPictureBox2.Name = "iconPictureBox2";
            this.iconPictureBox2.Size = new System.Drawing.Size(25, 25);
            this.iconPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconPictureBox2.TabIndex = 22;
            this.iconPictureBox2.TabStop = false;
            // 
            // iconPictureBox3
            // 
            this.iconPictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.iconPictureBox3.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.iconPictureBox3.IconChar = FontAwesome.Sharp.IconChar.Tag;
            this.iconPictureBox3.IconColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.iconPictureBox3.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPictureBox3.IconSize = 25;
            this.iconPictureBox3.Location = new System.Drawing.Point(10, 65);
            this.iconPictureBox3.Name = "iconPictureBox3";
            this.iconPictureBox3.Size = new System.Drawing.Size(25, 25);
            this.iconPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconPictureBox3.TabIndex = 23;
            this.iconPictureBox3.TabStop = false;
            // 
            // bOpenWeb
            // 
            this.bOpenWeb.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.bOpenWeb.FlatAppearance.BorderSize = 0;
            this.bOpenWeb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOpenWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.bOpenWeb.ForeColor = System.Drawing.Color.White;
            this.bOpenWeb.IconChar = FontAwesome.Sharp.IconChar.MagnifyingGlass;
            this.bOpenWeb.IconColor = System.Drawing.Color.White;
            this.bOpenWeb.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bOpenWeb.IconSize = 25;
            this.bOpenWeb.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bOpenWeb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bOpenWeb.Location = new System.Drawing.Point(60, 89);
            this.bOpenWeb.Name = "bOpenWeb";
            this.bOpenWeb.Size = new System.Drawing.Size(160, 35);
            this.bOpenWeb.TabIndex = 25;
            this.bOpenWeb.Text = "Aggiungi";
            this.bOpenWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bOpenWeb.UseVisualStyleBackColor = false;
            this.bOpenWeb.Click += new System.EventHandler(this.bOpenWeb_Click);
            // 
            // bAddDevice
            // 
            this.bAddDevice.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bAddDevice.FlatAppearance.BorderSize = 0;
            this.bAddDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAddDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.bAddDevice.ForeColor = System.Drawing.Color.White;
            this.bAddDevice.IconChar = FontAwesome.Sharp.IconChar.Plus;
            this.bAddDevice.IconColor = System.Drawing.Color.White;
            this.bAddDevice.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bAddDevice.IconSize = 25;
            this.bAddDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bAddDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bAddDevice.Location = new System.Drawing.Point(53, 106);
            this.bAddDevice.Name = "bAddDevice";
            this.bAddDevice.Size = new System.Drawing.Size(160, 35);
            this.bAddDevice.TabIndex = 26;
            this.bAddDevice.Text = CyleRel.Properties.resource.b_add;
            this.bAddDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bAddDevice.UseVisualStyleBackColor = false;
            this.bAddDevice.Visible = false;
            this.bAddDevice.Click += new System.EventHandler(this.bAddDevice_Click);
            // 
            // lblSearchMessage
            // 
            this.lblSearchMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblSearchMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblSearchMessage.ForeColor = System.Drawing.Color.Red;
            this.lblSearchMessage.Location = new System.Drawing.Point(17, 130);
            this.lblSearchMessage.Name = "lblSearchMessage";
            this.lblSearchMessage.Size = new System.Drawing.Size(226, 17);
            this.lblSearchMessage.TabIndex = 28;
            // 
            // lblMessageAdd
            // 
            this.lblMessageAdd.BackColor = System.Drawing.Color.Transparent;
            this.lblMessageAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblMessageAdd.ForeColor = System.Drawing.Color.Red;
            this.lblMessageAdd.Location = new System.Drawing.Point(53, 146);
            this.lblMessageAdd.Name = "lblMessageAdd";
            this.lblMessageAdd.Size = new System.Drawing.Size(160, 17);
            this.lblMessageAdd.TabIndex = 29;
            // 
            // txtLabel
            // 
            this.txtLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtLabel.Location = new System.Drawing.Point(53, 65);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(160, 22);
            this.txtLabel.TabIndex = 31;
            this.txtLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtLabel_MouseClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.panel1.Location = new System.Drawing.Point(13, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(230, 3);
            this.panel1.TabIndex = 32;
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.Items.AddRange(new object[] {
            "RALMETEC BOX",
            "RALMETEC CLOUD"});
            this.cmbDeviceType.Location = new System.Drawing.Point(60, 12);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(160, 23);
            this.cmbDeviceType.TabIndex = 33;
            this.cmbDeviceType.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceType_SelectedIndexChanged);
            // 
            // txtIpAddress
            // 
            this.txtIpAddress.Location = new System.Drawing.Point(60, 53);
            this.txtIpAddress.Name = "txtIpAddress";
            this.txtIpAddress.Size = new System.Drawing.Size(160, 23);
            this.txtIpAddress.TabIndex = 34;
            // 
            // pnlLocalDev
            // 
            this.pnlLocalDev.Controls.Add(this.txtLabel);
            this.pnlLocalDev.Controls.Add(this.lblMessageAdd);
            this.pnlLocalDev.Controls.Add(this.lblID);
            this.pnlLocalDev.Controls.Add(this.bAddDevice);
            this.pnlLocalDev.Controls.Add(this.iconPictureBox3);
            this.pnlLocalDev.Controls.Add(this.iconPictureBox2);
            this.pnlLocalDev.Controls.Add(this.label1);
            this.pnlLocalDev.Location = new System.Drawing.Point(7, 161);
            this.pnlLocalDev.Name = "pnlLocalDev";
            this.pnlLocalDev.Size = new System.Drawing.Size(245, 167);
            this.pnlLocalDev.TabIndex = 35;
            // 
            // local_device_add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(257, 330);
            this.Controls.Add(this.pnlLocalDev);
            this.Controls.Add(this.txtIpAddress);
            this.Controls.Add(this.cmbDeviceType);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblSearchMessage);
            this.Controls.Add(this.bOpenWeb);
            this.Controls.Add(this.iconIpId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "local_device_add";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add device";
            ((System.ComponentModel.ISupportInitialize)(this.iconIpId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox3)).EndInit();
            this.pnlLocalDev.ResumeLayout(false);
            this.pnlLocalDev.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label label1;
        private FontAwesome.Sharp.IconPictureBox iconIpId;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox2;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox3;
        private FontAwesome.Sharp.IconButton bOpenWeb;
        private FontAwesome.Sharp.IconButton bAddDevice;
        private System.Windows.Forms.Label lblSearchMessage;
        private System.Windows.Forms.Label lblMessageAdd;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbDeviceType;
        private System.Windows.Forms.TextBox txtIpAddress;
        private System.Windows.Forms.Panel pnlLocalDev;
    }
}
