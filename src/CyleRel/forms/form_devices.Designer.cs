namespace CyleRel.forms
{
    partial class form_devices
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
            this.components = new System.ComponentModel.Container();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlDetections = new System.Windows.Forms.Panel();
            this.DataGridDetections = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.pnlDev = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.bDeleteData = new FontAwesome.Sharp.IconButton();
            this.bDownloadCsv = new FontAwesome.Sharp.IconButton();
            this.pnlSearchBar = new System.Windows.Forms.Panel();
            this.lblDevicesList = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCountDetections = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bAddDevice = new FontAwesome.Sharp.IconButton();
            this.t_update = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlDetections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridDetections)).BeginInit();
            this.panel6.SuspendLayout();
            this.pnlSearchBar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(10, 10);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5);
            this.panel5.Size = new System.Drawing.Size(868, 531);
            this.panel5.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.panel2.Controls.Add(this.pnlDetections);
            this.panel2.Controls.Add(this.pnlDev);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.pnlSearchBar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(858, 457);
            this.panel2.TabIndex = 2;
            // 
            // pnlDetections
            // 
            this.pnlDetections.Controls.Add(this.DataGridDetections);
            this.pnlDetections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetections.Location = new System.Drawing.Point(390, 30);
            this.pnlDetections.Name = "pnlDetections";
            this.pnlDetections.Padding = new System.Windows.Forms.Padding(5);
            this.pnlDetections.Size = new System.Drawing.Size(468, 382);
            this.pnlDetections.TabIndex = 6;
            // 
            // DataGridDetections
            // 
            this.DataGridDetections.AccessibleName = "Table";
            this.DataGridDetections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridDetections.Font = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.DataGridDetections.Location = new System.Drawing.Point(5, 5);
            this.DataGridDetections.Name = "DataGridDetections";
            this.DataGridDetections.Size = new System.Drawing.Size(458, 372);
            this.DataGridDetections.Style.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.DataGridDetections.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DataGridDetections.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DataGridDetections.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DataGridDetections.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.DataGridDetections.Style.HeaderStyle.FilterIconColor = System.Drawing.Color.White;
            this.DataGridDetections.Style.HeaderStyle.HoverBackColor = System.Drawing.Color.FromArgb(80, 120, 140);
            this.DataGridDetections.Style.HeaderStyle.HoverFilterIconColor = System.Drawing.Color.White;
            this.DataGridDetections.Style.HeaderStyle.HoverSortIconColor = System.Drawing.Color.White;
            this.DataGridDetections.Style.HeaderStyle.HoverTextColor = System.Drawing.Color.White;
            this.DataGridDetections.Style.HeaderStyle.PressedBackColor = System.Drawing.Color.FromArgb(90, 130, 150);
            this.DataGridDetections.Style.HeaderStyle.PressedFilterIconColor = System.Drawing.Color.White;
            this.DataGridDetections.Style.HeaderStyle.PressedSortIconColor = System.Drawing.Color.White;
            this.DataGridDetections.Style.HeaderStyle.PressedTextColor = System.Drawing.Color.White;
            this.DataGridDetections.Style.HeaderStyle.SortIconColor = System.Drawing.Color.White;
            this.DataGridDetections.Style.HeaderStyle.TextColor = System.Drawing.Color.White;
            this.DataGridDetections.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DataGridDetections.TabIndex = 0;
            this.DataGridDetections.Text = "sfDataGrid1";
            // 
            // pnlDev
            // 
            this.pnlDev.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDev.Location = new System.Drawing.Point(0, 30);
            this.pnlDev.Name = "pnlDev";
            this.pnlDev.Padding = new System.Windows.Forms.Padding(5);
            this.pnlDev.Size = new System.Drawing.Size(390, 382);
            this.pnlDev.TabIndex = 5;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.bDeleteData);
            this.panel6.Controls.Add(this.bDownloadCsv);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 412);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(858, 45);
            this.panel6.TabIndex = 4;
            // 
            // bDeleteData
            // 
            this.bDeleteData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bDeleteData.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.bDeleteData.FlatAppearance.BorderSize = 0;
            this.bDeleteData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bDeleteData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bDeleteData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDeleteData.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bDeleteData.ForeColor = System.Drawing.Color.White;
            this.bDeleteData.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            this.bDeleteData.IconColor = System.Drawing.Color.White;
            this.bDeleteData.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bDeleteData.IconSize = 30;
            this.bDeleteData.Location = new System.Drawing.Point(760, 7);
            this.bDeleteData.Name = "bDeleteData";
            this.bDeleteData.Size = new System.Drawing.Size(35, 35);
            this.bDeleteData.TabIndex = 4;
            this.bDeleteData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDeleteData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bDeleteData, CyleRel.Properties.resource.frm_devices_delete_data);
            this.bDeleteData.UseVisualStyleBackColor = false;
            this.bDeleteData.Click += new System.EventHandler(this.bDeleteData_Click);
            this.bDeleteData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseDown);
            this.bDeleteData.MouseLeave += new System.EventHandler(this.bDeselectAll_MouseLeave);
            this.bDeleteData.MouseHover += new System.EventHandler(this.bDeselectAll_MouseHover);
            this.bDeleteData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseUp);
            // 
            // bDownloadCsv
            // 
            this.bDownloadCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bDownloadCsv.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.bDownloadCsv.FlatAppearance.BorderSize = 0;
            this.bDownloadCsv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bDownloadCsv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bDownloadCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDownloadCsv.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bDownloadCsv.ForeColor = System.Drawing.Color.White;
            this.bDownloadCsv.IconChar = FontAwesome.Sharp.IconChar.FileCsv;
            this.bDownloadCsv.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bDownloadCsv.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bDownloadCsv.IconSize = 30;
            this.bDownloadCsv.Location = new System.Drawing.Point(813, 6);
            this.bDownloadCsv.Name = "bDownloadCsv";
            this.bDownloadCsv.Size = new System.Drawing.Size(35, 35);
            this.bDownloadCsv.TabIndex = 3;
            this.bDownloadCsv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDownloadCsv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bDownloadCsv, CyleRel.Properties.resource.frm_devices_export_csv);
            this.bDownloadCsv.UseVisualStyleBackColor = false;
            this.bDownloadCsv.Click += new System.EventHandler(this.bDownloadCsv_Click);
            this.bDownloadCsv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseDown);
            this.bDownloadCsv.MouseLeave += new System.EventHandler(this.bDeselectAll_MouseLeave);
            this.bDownloadCsv.MouseHover += new System.EventHandler(this.bDeselectAll_MouseHover);
            this.bDownloadCsv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseUp);
            // 
            // pnlSearchBar
            // 
            this.pnlSearchBar.Controls.Add(this.lblDevicesList);
            this.pnlSearchBar.Controls.Add(this.label1);
            this.pnlSearchBar.Controls.Add(this.lblCountDetections);
            this.pnlSearchBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearchBar.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchBar.Name = "pnlSearchBar";
            this.pnlSearchBar.Size = new System.Drawing.Size(858, 30);
            this.pnlSearchBar.TabIndex = 1;
            // 
            // lblDevicesList
            // 
            this.lblDevicesList.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblDevicesList.ForeColor = System.Drawing.Color.White;
            this.lblDevicesList.Location = new System.Drawing.Point(3, 6);
            this.lblDevicesList.Name = "lblDevicesList";
            this.lblDevicesList.Size = new System.Drawing.Size(380, 23);
            this.lblDevicesList.TabIndex = 0;
            this.lblDevicesList.Text = "Elenco dispositivi";
            this.lblDevicesList.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.label1.Location = new System.Drawing.Point(396, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "#";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCountDetections
            // 
            this.lblCountDetections.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblCountDetections.ForeColor = System.Drawing.Color.White;
            this.lblCountDetections.Location = new System.Drawing.Point(425, 6);
            this.lblCountDetections.Name = "lblCountDetections";
            this.lblCountDetections.Size = new System.Drawing.Size(100, 23);
            this.lblCountDetections.TabIndex = 0;
            this.lblCountDetections.Text = "0";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.panel1.Controls.Add(this.bAddDevice);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(858, 64);
            this.panel1.TabIndex = 0;
            // 
            // bAddDevice
            // 
            this.bAddDevice.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bAddDevice.FlatAppearance.BorderSize = 0;
            this.bAddDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAddDevice.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bAddDevice.ForeColor = System.Drawing.Color.White;
            this.bAddDevice.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            this.bAddDevice.IconColor = System.Drawing.Color.White;
            this.bAddDevice.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bAddDevice.IconSize = 25;
            this.bAddDevice.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bAddDevice.Location = new System.Drawing.Point(12, 7);
            this.bAddDevice.Name = "bAddDevice";
            this.bAddDevice.Size = new System.Drawing.Size(164, 50);
            this.bAddDevice.TabIndex = 3;
            this.bAddDevice.Text = "Aggiungi dispositivo";
            this.bAddDevice.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.bAddDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bAddDevice.UseVisualStyleBackColor = false;
            this.bAddDevice.Click += new System.EventHandler(this.bAddDevice_Click);
            // 
            // t_update
            // 
            this.t_update.Enabled = true;
            this.t_update.Interval = 5000;
            this.t_update.Tick += new System.EventHandler(this.t_update_Tick);
            // 
            // form_devices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.ClientSize = new System.Drawing.Size(888, 551);
            this.Controls.Add(this.panel5);
            this.Name = "form_devices";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "Dispositivi";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form_devices_FormClosing);
            this.Load += new System.EventHandler(this.form_devices_Load);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlDetections.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridDetections)).EndInit();
            this.panel6.ResumeLayout(false);
            this.pnlSearchBar.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlSearchBar;
        private FontAwesome.Sharp.IconButton bAddDevice;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel pnlDev;
        private System.Windows.Forms.Panel pnlDetections;
        private Syncfusion.WinForms.DataGrid.SfDataGrid DataGridDetections;
        private System.Windows.Forms.Timer t_update;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCountDetections;
        private FontAwesome.Sharp.IconButton bDownloadCsv;
        private System.Windows.Forms.Label lblDevicesList;
        private FontAwesome.Sharp.IconButton bDeleteData;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
