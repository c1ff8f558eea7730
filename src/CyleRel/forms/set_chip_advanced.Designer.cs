using CyleRel.Properties;

namespace CyleRel.forms
{
    partial class set_chip_advanced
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
            components = new System.ComponentModel.Container();
            pnlMain = new Panel();
            panel4 = new Panel();
            panel2 = new Panel();
            pnlSet = new Panel();
            label1 = new Label();
            lblCountDetections = new Label();
            bImportCsv = new FontAwesome.Sharp.IconButton();
            bDelete = new FontAwesome.Sharp.IconButton();
            bExportCsv = new FontAwesome.Sharp.IconButton();
            pnlDataChip = new Panel();
            DataGridChipConversion = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            panel6 = new Panel();
            pnlSetDataChip = new Panel();
            panel3 = new Panel();
            panel1 = new Panel();
            lblChipMask = new Label();
            bApply2 = new Button();
            txtChipMask = new TextBox();
            cmbChipConvertion = new ComboBox();
            lblchipconvertionsettings = new Label();
            toolTip1 = new ToolTip(components);
            pnlMain.SuspendLayout();
            panel4.SuspendLayout();
            pnlSet.SuspendLayout();
            pnlDataChip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DataGridChipConversion).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.FromArgb(88, 88, 88);
            pnlMain.Controls.Add(panel4);
            pnlMain.Controls.Add(panel3);
            pnlMain.Controls.Add(panel1);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(10, 10);
            pnlMain.Margin = new Padding(10);
            pnlMain.Name = "pnlMain";
            pnlMain.Padding = new Padding(10);
            pnlMain.Size = new Size(780, 430);
            pnlMain.TabIndex = 0;
            // 
            // panel4
            // 
            panel4.Controls.Add(panel2);
            panel4.Controls.Add(pnlSet);
            panel4.Controls.Add(pnlDataChip);
            panel4.Controls.Add(panel6);
            panel4.Controls.Add(pnlSetDataChip);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(10, 147);
            panel4.Name = "panel4";
            panel4.Size = new Size(760, 273);
            panel4.TabIndex = 3;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(88, 88, 88);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 218);
            panel2.Name = "panel2";
            panel2.Size = new Size(760, 10);
            panel2.TabIndex = 3;
            // 
            // pnlSet
            // 
            pnlSet.BackColor = Color.FromArgb(120, 120, 120);
            pnlSet.Controls.Add(label1);
            pnlSet.Controls.Add(lblCountDetections);
            pnlSet.Controls.Add(bImportCsv);
            pnlSet.Controls.Add(bDelete);
            pnlSet.Controls.Add(bExportCsv);
            pnlSet.Dock = DockStyle.Bottom;
            pnlSet.Location = new Point(0, 228);
            pnlSet.Name = "pnlSet";
            pnlSet.Size = new Size(760, 45);
            pnlSet.TabIndex = 4;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.Font = new Font("Roboto", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.FromArgb(234, 113, 37);
            label1.Location = new Point(10, 12);
            label1.Name = "label1";
            label1.Size = new Size(23, 23);
            label1.TabIndex = 9;
            label1.Text = "#";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCountDetections
            // 
            lblCountDetections.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblCountDetections.Font = new Font("Roboto", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblCountDetections.ForeColor = Color.White;
            lblCountDetections.Location = new Point(39, 12);
            lblCountDetections.Name = "lblCountDetections";
            lblCountDetections.Size = new Size(100, 23);
            lblCountDetections.TabIndex = 8;
            lblCountDetections.Text = "0";
            // 
            // bImportCsv
            // 
            bImportCsv.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bImportCsv.BackColor = Color.FromArgb(120, 120, 120);
            bImportCsv.FlatAppearance.BorderSize = 0;
            bImportCsv.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bImportCsv.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bImportCsv.FlatStyle = FlatStyle.Flat;
            bImportCsv.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bImportCsv.ForeColor = Color.White;
            bImportCsv.IconChar = FontAwesome.Sharp.IconChar.FileArrowUp;
            bImportCsv.IconColor = Color.White;
            bImportCsv.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bImportCsv.IconSize = 30;
            bImportCsv.Location = new Point(658, 5);
            bImportCsv.Name = "bImportCsv";
            bImportCsv.Size = new Size(35, 35);
            bImportCsv.TabIndex = 7;
            bImportCsv.TextAlign = ContentAlignment.MiddleLeft;
            bImportCsv.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bImportCsv, "Importa da file .csv");
            bImportCsv.UseVisualStyleBackColor = false;
            bImportCsv.Click += bImportCsv_Click;
            bImportCsv.MouseDown += bDeselectAll_MouseDown;
            bImportCsv.MouseLeave += bDeselectAll_MouseLeave;
            bImportCsv.MouseHover += bDeselectAll_MouseHover;
            bImportCsv.MouseUp += bDeselectAll_MouseUp;
            // 
            // bDelete
            // 
            bDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bDelete.BackColor = Color.FromArgb(120, 120, 120);
            bDelete.FlatAppearance.BorderSize = 0;
            bDelete.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDelete.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDelete.FlatStyle = FlatStyle.Flat;
            bDelete.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bDelete.ForeColor = Color.White;
            bDelete.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            bDelete.IconColor = Color.White;
            bDelete.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bDelete.IconSize = 30;
            bDelete.Location = new Point(601, 5);
            bDelete.Name = "bDelete";
            bDelete.Size = new Size(35, 35);
            bDelete.TabIndex = 6;
            bDelete.TextAlign = ContentAlignment.MiddleLeft;
            bDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bDelete, "Cancella");
            bDelete.UseVisualStyleBackColor = false;
            bDelete.Click += bDelete_Click;
            bDelete.MouseDown += bDeselectAll_MouseDown;
            bDelete.MouseLeave += bDeselectAll_MouseLeave;
            bDelete.MouseHover += bDeselectAll_MouseHover;
            bDelete.MouseUp += bDeselectAll_MouseUp;
            // 
            // bExportCsv
            // 
            bExportCsv.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bExportCsv.BackColor = Color.FromArgb(120, 120, 120);
            bExportCsv.FlatAppearance.BorderSize = 0;
            bExportCsv.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bExportCsv.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bExportCsv.FlatStyle = FlatStyle.Flat;
            bExportCsv.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bExportCsv.ForeColor = Color.White;
            bExportCsv.IconChar = FontAwesome.Sharp.IconChar.FileCsv;
            bExportCsv.IconColor = Color.WhiteSmoke;
            bExportCsv.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bExportCsv.IconSize = 30;
            bExportCsv.Location = new Point(715, 5);
            bExportCsv.Name = "bExportCsv";
            bExportCsv.Size = new Size(35, 35);
            bExportCsv.TabIndex = 5;
            bExportCsv.TextAlign = ContentAlignment.MiddleLeft;
            bExportCsv.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bExportCsv, "Salva su file .csv");
            bExportCsv.UseVisualStyleBackColor = false;
            bExportCsv.Click += bExportCsv_Click;
            bExportCsv.MouseDown += bDeselectAll_MouseDown;
            bExportCsv.MouseLeave += bDeselectAll_MouseLeave;
            bExportCsv.MouseHover += bDeselectAll_MouseHover;
            bExportCsv.MouseUp += bDeselectAll_MouseUp;
            // 
            // pnlDataChip
            // 
            pnlDataChip.AutoScroll = true;
            pnlDataChip.BackColor = Color.FromArgb(120, 120, 120);
            pnlDataChip.Controls.Add(DataGridChipConversion);
            pnlDataChip.Dock = DockStyle.Fill;
            pnlDataChip.Location = new Point(0, 56);
            pnlDataChip.Name = "pnlDataChip";
            pnlDataChip.Size = new Size(760, 217);
            pnlDataChip.TabIndex = 2;
            // 
            // DataGridChipConversion
            // 
            DataGridChipConversion.AccessibleName = "Table";
            DataGridChipConversion.Dock = DockStyle.Fill;
            DataGridChipConversion.Location = new Point(0, 0);
            DataGridChipConversion.Name = "DataGridChipConversion";
            DataGridChipConversion.Size = new Size(760, 217);
            DataGridChipConversion.Style.BorderColor = Color.FromArgb(100, 100, 100);
            DataGridChipConversion.Style.CheckBoxStyle.CheckedBackColor = Color.FromArgb(0, 120, 215);
            DataGridChipConversion.Style.CheckBoxStyle.CheckedBorderColor = Color.FromArgb(0, 120, 215);
            DataGridChipConversion.Style.CheckBoxStyle.IndeterminateBorderColor = Color.FromArgb(0, 120, 215);
            DataGridChipConversion.Style.HeaderStyle.BackColor = Color.FromArgb(68, 104, 125);
            DataGridChipConversion.Style.HeaderStyle.FilterIconColor = Color.White;
            DataGridChipConversion.Style.HeaderStyle.HoverBackColor = Color.FromArgb(80, 120, 140);
            DataGridChipConversion.Style.HeaderStyle.HoverFilterIconColor = Color.White;
            DataGridChipConversion.Style.HeaderStyle.HoverSortIconColor = Color.White;
            DataGridChipConversion.Style.HeaderStyle.HoverTextColor = Color.White;
            DataGridChipConversion.Style.HeaderStyle.PressedBackColor = Color.FromArgb(90, 130, 150);
            DataGridChipConversion.Style.HeaderStyle.PressedFilterIconColor = Color.White;
            DataGridChipConversion.Style.HeaderStyle.PressedSortIconColor = Color.White;
            DataGridChipConversion.Style.HeaderStyle.PressedTextColor = Color.White;
            DataGridChipConversion.Style.HeaderStyle.SortIconColor = Color.White;
            DataGridChipConversion.Style.HeaderStyle.TextColor = Color.White;
            DataGridChipConversion.Style.HyperlinkStyle.DefaultLinkColor = Color.FromArgb(0, 120, 215);
            DataGridChipConversion.TabIndex = 0;
            DataGridChipConversion.Text = "sfDataGrid1";
            // 
            // panel6
            // 
            panel6.Dock = DockStyle.Top;
            panel6.Location = new Point(0, 46);
            panel6.Name = "panel6";
            panel6.Size = new Size(760, 10);
            panel6.TabIndex = 1;
            // 
            // pnlSetDataChip
            // 
            pnlSetDataChip.BackColor = Color.FromArgb(120, 120, 120);
            pnlSetDataChip.Dock = DockStyle.Top;
            pnlSetDataChip.Location = new Point(0, 0);
            pnlSetDataChip.Name = "pnlSetDataChip";
            pnlSetDataChip.Size = new Size(760, 46);
            pnlSetDataChip.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(10, 127);
            panel3.Name = "panel3";
            panel3.Size = new Size(760, 20);
            panel3.TabIndex = 2;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(120, 120, 120);
            panel1.Controls.Add(lblChipMask);
            panel1.Controls.Add(bApply2);
            panel1.Controls.Add(txtChipMask);
            panel1.Controls.Add(cmbChipConvertion);
            panel1.Controls.Add(lblchipconvertionsettings);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(10, 10);
            panel1.Name = "panel1";
            panel1.Size = new Size(760, 117);
            panel1.TabIndex = 0;
            // 
            // lblChipMask
            // 
            lblChipMask.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lblChipMask.ForeColor = Color.White;
            lblChipMask.Location = new Point(13, 43);
            lblChipMask.Name = "lblChipMask";
            lblChipMask.Size = new Size(220, 23);
            lblChipMask.TabIndex = 53;
            lblChipMask.Text = "Maschera chip:";
            lblChipMask.TextAlign = ContentAlignment.MiddleRight;
            // 
            // bApply2
            // 
            bApply2.BackColor = Color.FromArgb(234, 113, 37);
            bApply2.FlatAppearance.BorderSize = 0;
            bApply2.FlatStyle = FlatStyle.Flat;
            bApply2.Font = new Font("Roboto", 11.25F, FontStyle.Regular, GraphicsUnit.Point);
            bApply2.ForeColor = Color.White;
            bApply2.Location = new Point(239, 77);
            bApply2.Name = "bApply2";
            bApply2.Size = new Size(267, 30);
            bApply2.TabIndex = 52;
            bApply2.Text = resource.save;
            bApply2.UseVisualStyleBackColor = false;
            bApply2.Click += bApply2_Click;
            // 
            // txtChipMask
            // 
            txtChipMask.BorderStyle = BorderStyle.FixedSingle;
            txtChipMask.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            txtChipMask.Location = new Point(239, 43);
            txtChipMask.Name = "txtChipMask";
            txtChipMask.Size = new Size(267, 23);
            txtChipMask.TabIndex = 3;
            // 
            // cmbChipConvertion
            // 
            cmbChipConvertion.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbChipConvertion.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            cmbChipConvertion.FormattingEnabled = true;
            cmbChipConvertion.Items.AddRange(new object[] { "Nessuna conversione", "Utilizza tabella di conversione", "Utilizza notazione a maschera fissa" });
            cmbChipConvertion.Location = new Point(239, 8);
            cmbChipConvertion.Name = "cmbChipConvertion";
            cmbChipConvertion.Size = new Size(267, 23);
            cmbChipConvertion.TabIndex = 2;
            cmbChipConvertion.SelectedIndexChanged += cmbChipConvertion_SelectedIndexChanged;
            // 
            // lblchipconvertionsettings
            // 
            lblchipconvertionsettings.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lblchipconvertionsettings.ForeColor = Color.White;
            lblchipconvertionsettings.Location = new Point(13, 9);
            lblchipconvertionsettings.Name = "lblchipconvertionsettings";
            lblchipconvertionsettings.Size = new Size(220, 23);
            lblchipconvertionsettings.TabIndex = 1;
            lblchipconvertionsettings.Text = "Impostazioni di conversione:";
            lblchipconvertionsettings.TextAlign = ContentAlignment.MiddleRight;
            // 
            // set_chip_advanced
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(120, 120, 120);
            ClientSize = new Size(800, 450);
            Controls.Add(pnlMain);
            Name = "set_chip_advanced";
            Padding = new Padding(10);
            Text = "set_chip_advanced";
            Load += set_chip_advanced_Load;
            pnlMain.ResumeLayout(false);
            panel4.ResumeLayout(false);
            pnlSet.ResumeLayout(false);
            pnlDataChip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DataGridChipConversion).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        private Panel pnlMain;
        private Panel panel1;
        private Label lblchipconvertionsettings;
        private ComboBox cmbChipConvertion;
        private Panel panel4;
        private Panel panel2;
        private Panel pnlSet;
        private Panel pnlDataChip;
        private Panel panel6;
        private Panel pnlSetDataChip;
        private Panel panel3;
        private TextBox txtChipMask;
        private Button bApply2;
        private Label lblChipMask;
        private FontAwesome.Sharp.IconButton bDelete;
        private FontAwesome.Sharp.IconButton bExportCsv;
        private FontAwesome.Sharp.IconButton bImportCsv;
        private Syncfusion.WinForms.DataGrid.SfDataGrid DataGridChipConversion;
        private ToolTip toolTip1;
        private Label label1;
        private Label lblCountDetections;
    }
}
