namespace CyleRel.forms
{
    partial class tes_categorie_select
    {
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
            DGCategorie = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            bAddDevice = new FontAwesome.Sharp.IconButton();
            label1 = new Label();
            lblCount = new Label();
            bDeselectAll = new FontAwesome.Sharp.IconButton();
            ((System.ComponentModel.ISupportInitialize)DGCategorie).BeginInit();
            SuspendLayout();
            // 
            // DGCategorie
            // 
            DGCategorie.AccessibleName = "Table";
            DGCategorie.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DGCategorie.Location = new Point(2, 29);
            DGCategorie.Name = "DGCategorie";
            DGCategorie.Size = new Size(440, 274);
            DGCategorie.Style.BorderColor = Color.FromArgb(100, 100, 100);
            DGCategorie.Style.CheckBoxStyle.CheckedBackColor = Color.FromArgb(0, 120, 215);
            DGCategorie.Style.CheckBoxStyle.CheckedBorderColor = Color.FromArgb(0, 120, 215);
            DGCategorie.Style.CheckBoxStyle.IndeterminateBorderColor = Color.FromArgb(0, 120, 215);
            DGCategorie.Style.HeaderStyle.BackColor = Color.FromArgb(68, 104, 125);
            DGCategorie.Style.HeaderStyle.FilterIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.HoverBackColor = Color.FromArgb(80, 120, 140);
            DGCategorie.Style.HeaderStyle.HoverFilterIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.HoverSortIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.HoverTextColor = Color.White;
            DGCategorie.Style.HeaderStyle.PressedBackColor = Color.FromArgb(90, 130, 150);
            DGCategorie.Style.HeaderStyle.PressedFilterIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.PressedSortIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.PressedTextColor = Color.White;
            DGCategorie.Style.HeaderStyle.SortIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.TextColor = Color.White;
            DGCategorie.Style.HyperlinkStyle.DefaultLinkColor = Color.FromArgb(0, 120, 215);
            DGCategorie.TabIndex = 2;
            DGCategorie.Text = "sfDataGrid1";
            // 
            // bAddDevice
            // 
            bAddDevice.BackColor = Color.FromArgb(234, 113, 37);
            bAddDevice.Dock = DockStyle.Bottom;
            bAddDevice.FlatAppearance.BorderSize = 0;
            bAddDevice.FlatStyle = FlatStyle.Flat;
            bAddDevice.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            bAddDevice.ForeColor = Color.White;
            bAddDevice.IconChar = FontAwesome.Sharp.IconChar.Check;
            bAddDevice.IconColor = Color.White;
            bAddDevice.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bAddDevice.IconSize = 25;
            bAddDevice.ImageAlign = ContentAlignment.MiddleRight;
            bAddDevice.ImeMode = ImeMode.NoControl;
            bAddDevice.Location = new Point(2, 344);
            bAddDevice.Name = "bAddDevice";
            bAddDevice.Size = new Size(440, 35);
            bAddDevice.TabIndex = 28;
            bAddDevice.Text = Properties.resource.dev_cloud_list_add_selected;
            bAddDevice.TextImageRelation = TextImageRelation.TextBeforeImage;
            bAddDevice.UseVisualStyleBackColor = false;
            bAddDevice.Click += bAddDevice_Click;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.FromArgb(234, 113, 37);
            label1.Location = new Point(4, 311);
            label1.Name = "label1";
            label1.Size = new Size(23, 23);
            label1.TabIndex = 30;
            label1.Text = "#";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCount
            // 
            lblCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblCount.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblCount.ForeColor = Color.FromArgb(33, 33, 33);
            lblCount.Location = new Point(30, 311);
            lblCount.Name = "lblCount";
            lblCount.Size = new Size(155, 23);
            lblCount.TabIndex = 29;
            lblCount.Text = "0";
            // 
            // bDeselectAll
            // 
            bDeselectAll.BackColor = SystemColors.Control;
            bDeselectAll.FlatAppearance.BorderSize = 0;
            bDeselectAll.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDeselectAll.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDeselectAll.FlatStyle = FlatStyle.Flat;
            bDeselectAll.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bDeselectAll.ForeColor = Color.FromArgb(33, 33, 33);
            bDeselectAll.IconChar = FontAwesome.Sharp.IconChar.FilterCircleXmark;
            bDeselectAll.IconColor = Color.FromArgb(33, 33, 33);
            bDeselectAll.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bDeselectAll.IconSize = 25;
            bDeselectAll.Location = new Point(6, 6);
            bDeselectAll.Name = "bDeselectAll";
            bDeselectAll.Size = new Size(20, 20);
            bDeselectAll.TabIndex = 31;
            bDeselectAll.TextAlign = ContentAlignment.MiddleLeft;
            bDeselectAll.TextImageRelation = TextImageRelation.ImageAboveText;
            bDeselectAll.UseVisualStyleBackColor = false;
            bDeselectAll.Visible = false;
            bDeselectAll.Click += bDeselectAll_Click;
            // 
            // tes_categorie_select
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(444, 381);
            Controls.Add(bDeselectAll);
            Controls.Add(label1);
            Controls.Add(lblCount);
            Controls.Add(bAddDevice);
            Controls.Add(DGCategorie);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MinimumSize = new Size(460, 420);
            Name = "tes_categorie_select";
            Padding = new Padding(2);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "tes_categorie_select";
            ((System.ComponentModel.ISupportInitialize)DGCategorie).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
