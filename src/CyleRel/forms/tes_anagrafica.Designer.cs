namespace CyleRel.forms
{
    partial class tes_anagrafica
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bExportExcel = new FontAwesome.Sharp.IconButton();
            this.iconPictureBox1 = new FontAwesome.Sharp.IconPictureBox();
            this.txtSearchBox = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.bAddNew = new FontAwesome.Sharp.IconButton();
            this.bDeselectAll = new FontAwesome.Sharp.IconButton();
            this.dataPager = new Syncfusion.WinForms.DataPager.SfDataPager();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.bImportCsv = new FontAwesome.Sharp.IconButton();
            this.bDeleteData = new FontAwesome.Sharp.IconButton();
            this.bDownloadCsv = new FontAwesome.Sharp.IconButton();
            this.DataGridTesseramenti = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridTesseramenti)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.bExportExcel);
            this.panel1.Controls.Add(this.iconPictureBox1);
            this.panel1.Controls.Add(this.txtSearchBox);
            this.panel1.Controls.Add(this.bAddNew);
            this.panel1.Controls.Add(this.bDeselectAll);
            this.panel1.Controls.Add(this.dataPager);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblCount);
            this.panel1.Controls.Add(this.bImportCsv);
            this.panel1.Controls.Add(this.bDeleteData);
            this.panel1.Controls.Add(this.bDownloadCsv);
            this.panel1.Controls.Add(this.DataGridTesseramenti);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(824, 477);
            this.panel1.TabIndex = 0;
            // 
            // bExportExcel
            // 
            this.bExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bExportExcel.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bExportExcel.FlatAppearance.BorderSize = 0;
            this.bExportExcel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bExportExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bExportExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExportExcel.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bExportExcel.ForeColor = System.Drawing.Color.White;
            this.bExportExcel.IconChar = FontAwesome.Sharp.IconChar.FileExcel;
            this.bExportExcel.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bExportExcel.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bExportExcel.IconSize = 30;
            this.bExportExcel.Location = new System.Drawing.Point(110, 434);
            this.bExportExcel.Name = "bExportExcel";
            this.bExportExcel.Size = new System.Drawing.Size(35, 35);
            this.bExportExcel.TabIndex = 48;
            this.bExportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bExportExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bExportExcel, Properties.resource.esporta_excel);
            this.bExportExcel.UseVisualStyleBackColor = false;
            this.bExportExcel.Click += new System.EventHandler(this.bExportExcel_Click);
            this.bExportExcel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseDown);
            this.bExportExcel.MouseLeave += new System.EventHandler(this.bDeselectAll_MouseLeave);
            this.bExportExcel.MouseHover += new System.EventHandler(this.bDeselectAll_MouseHover);
            this.bExportExcel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseUp);
            // 
            // iconPictureBox1
            // 
            this.iconPictureBox1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.iconPictureBox1.ForeColor = System.Drawing.Color.FromArgb(255, 182, 15);
            this.iconPictureBox1.IconChar = FontAwesome.Sharp.IconChar.MagnifyingGlass;
            this.iconPictureBox1.IconColor = System.Drawing.Color.FromArgb(255, 182, 15);
            this.iconPictureBox1.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.iconPictureBox1.IconSize = 28;
            this.iconPictureBox1.Location = new System.Drawing.Point(60, 7);
            this.iconPictureBox1.Name = "iconPictureBox1";
            this.iconPictureBox1.Size = new System.Drawing.Size(28, 28);
            this.iconPictureBox1.TabIndex = 47;
            this.iconPictureBox1.TabStop = false;
            // 
            // txtSearchBox
            // 
            this.txtSearchBox.BeforeTouchSize = new System.Drawing.Size(252, 23);
            this.txtSearchBox.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtSearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchBox.FocusBorderColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.txtSearchBox.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtSearchBox.Location = new System.Drawing.Point(90, 7);
            this.txtSearchBox.Name = "txtSearchBox";
            this.txtSearchBox.Size = new System.Drawing.Size(252, 23);
            this.txtSearchBox.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            this.txtSearchBox.TabIndex = 46;
            this.txtSearchBox.ThemeName = "Metro";
            this.txtSearchBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchBox_KeyDown);
            // 
            // bAddNew
            // 
            this.bAddNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bAddNew.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bAddNew.FlatAppearance.BorderSize = 0;
            this.bAddNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bAddNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAddNew.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bAddNew.ForeColor = System.Drawing.Color.White;
            this.bAddNew.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            this.bAddNew.IconColor = System.Drawing.Color.White;
            this.bAddNew.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bAddNew.IconSize = 32;
            this.bAddNew.Location = new System.Drawing.Point(6, 434);
            this.bAddNew.Name = "bAddNew";
            this.bAddNew.Size = new System.Drawing.Size(35, 35);
            this.bAddNew.TabIndex = 13;
            this.bAddNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bAddNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bAddNew, "Aggiungi nuovo");
            this.bAddNew.UseVisualStyleBackColor = false;
            this.bAddNew.Click += new System.EventHandler(this.bAddNew_Click);
            this.bAddNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseDown);
            this.bAddNew.MouseLeave += new System.EventHandler(this.bDeselectAll_MouseLeave);
            this.bAddNew.MouseHover += new System.EventHandler(this.bDeselectAll_MouseHover);
            this.bAddNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bDeleteData_MouseUp);
            // 
            // bDeselectAll
            // 
            this.bDeselectAll.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeselectAll.FlatAppearance.BorderSize = 0;
            this.bDeselectAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeselectAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeselectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDeselectAll.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bDeselectAll.ForeColor = System.Drawing.Color.White;
            this.bDeselectAll.IconChar = FontAwesome.Sharp.IconChar.FilterCircleXmark;
            this.bDeselectAll.IconColor = System.Drawing.Color.White;
            this.bDeselectAll.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bDeselectAll.IconSize = 30;
            this.bDeselectAll.Location = new System.Drawing.Point(3, 3);
            this.bDeselectAll.Name = "bDeselectAll";
            this.bDeselectAll.Size = new System.Drawing.Size(35, 35);
            this.bDeselectAll.TabIndex = 12;
            this.bDeselectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDeselectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bDeselectAll, Properties.resource.tes_anagrafica_rimuovi_selezioni);
            this.bDeselectAll.UseVisualStyleBackColor = false;
            this.bDeselectAll.Visible = false;
            this.bDeselectAll.Click += new System.EventHandler(this.bDeselectAll_Click);
            this.bDeselectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseDown);
            this.bDeselectAll.MouseLeave += new System.EventHandler(this.bDeselectAll_MouseLeave);
            this.bDeselectAll.MouseHover += new System.EventHandler(this.bDeselectAll_MouseHover);
            this.bDeselectAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseUp);
            // 
            // dataPager
            // 
            this.dataPager.AccessibleName = "DataPager";
            this.dataPager.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.dataPager.CanOverrideStyle = true;
            this.dataPager.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataPager.Location = new System.Drawing.Point(171, 385);
            this.dataPager.Name = "dataPager";
            this.dataPager.Size = new System.Drawing.Size(480, 36);
            this.dataPager.TabIndex = 11;
            this.dataPager.Text = "sfDataPager1";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Roboto", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.label1.Location = new System.Drawing.Point(628, 439);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 23);
            this.label1.TabIndex = 10;
            this.label1.Text = "#";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.Font = new System.Drawing.Font("Roboto", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblCount.ForeColor = System.Drawing.Color.White;
            this.lblCount.Location = new System.Drawing.Point(657, 439);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(155, 23);
            this.lblCount.TabIndex = 9;
            this.lblCount.Text = "0";
            // 
            // bImportCsv
            // 
            this.bImportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bImportCsv.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bImportCsv.FlatAppearance.BorderSize = 0;
            this.bImportCsv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bImportCsv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bImportCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bImportCsv.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bImportCsv.ForeColor = System.Drawing.Color.White;
            this.bImportCsv.IconChar = FontAwesome.Sharp.IconChar.FileArrowUp;
            this.bImportCsv.IconColor = System.Drawing.Color.White;
            this.bImportCsv.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bImportCsv.IconSize = 30;
            this.bImportCsv.Location = new System.Drawing.Point(58, 434);
            this.bImportCsv.Name = "bImportCsv";
            this.bImportCsv.Size = new System.Drawing.Size(35, 35);
            this.bImportCsv.TabIndex = 8;
            this.bImportCsv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bImportCsv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bImportCsv, Properties.resource.tes_anagrafica_importa_csv);
            this.bImportCsv.UseVisualStyleBackColor = false;
            this.bImportCsv.Click += new System.EventHandler(this.bImportCsv_Click);
            this.bImportCsv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseDown);
            this.bImportCsv.MouseLeave += new System.EventHandler(this.bDeselectAll_MouseLeave);
            this.bImportCsv.MouseHover += new System.EventHandler(this.bDeselectAll_MouseHover);
            this.bImportCsv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseUp);
            // 
            // bDeleteData
            // 
            this.bDeleteData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bDeleteData.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeleteData.FlatAppearance.BorderSize = 0;
            this.bDeleteData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeleteData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeleteData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDeleteData.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bDeleteData.ForeColor = System.Drawing.Color.White;
            this.bDeleteData.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            this.bDeleteData.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bDeleteData.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bDeleteData.IconSize = 30;
            this.bDeleteData.Location = new System.Drawing.Point(214, 434);
            this.bDeleteData.Name = "bDeleteData";
            this.bDeleteData.Size = new System.Drawing.Size(35, 35);
            this.bDeleteData.TabIndex = 6;
            this.bDeleteData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDeleteData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bDeleteData, Properties.resource.tes_anagrafica_cancella_tutti_dati);
            this.bDeleteData.UseVisualStyleBackColor = false;
            this.bDeleteData.Click += new System.EventHandler(this.bDeleteData_Click);
            this.bDeleteData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bDeleteData_MouseDown);
            this.bDeleteData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bDeleteData_MouseUp);
            // 
            // bDownloadCsv
            // 
            this.bDownloadCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bDownloadCsv.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDownloadCsv.FlatAppearance.BorderSize = 0;
            this.bDownloadCsv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDownloadCsv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDownloadCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDownloadCsv.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bDownloadCsv.ForeColor = System.Drawing.Color.White;
            this.bDownloadCsv.IconChar = FontAwesome.Sharp.IconChar.FileCsv;
            this.bDownloadCsv.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bDownloadCsv.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bDownloadCsv.IconSize = 30;
            this.bDownloadCsv.Location = new System.Drawing.Point(162, 434);
            this.bDownloadCsv.Name = "bDownloadCsv";
            this.bDownloadCsv.Size = new System.Drawing.Size(35, 35);
            this.bDownloadCsv.TabIndex = 5;
            this.bDownloadCsv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDownloadCsv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bDownloadCsv, Properties.resource.tes_anagrafica_esporta_csv);
            this.bDownloadCsv.UseVisualStyleBackColor = false;
            this.bDownloadCsv.Click += new System.EventHandler(this.bDownloadCsv_Click);
            this.bDownloadCsv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseDown);
            this.bDownloadCsv.MouseLeave += new System.EventHandler(this.bDeselectAll_MouseLeave);
            this.bDownloadCsv.MouseHover += new System.EventHandler(this.bDeselectAll_MouseHover);
            this.bDownloadCsv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bDeselectAll_MouseUp);
            // 
            // DataGridTesseramenti
            // 
            this.DataGridTesseramenti.AccessibleName = "Table";
            this.DataGridTesseramenti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGridTesseramenti.Location = new System.Drawing.Point(0, 44);
            this.DataGridTesseramenti.Name = "DataGridTesseramenti";
            this.DataGridTesseramenti.ShowGroupDropArea = true;
            this.DataGridTesseramenti.Size = new System.Drawing.Size(821, 335);
            this.DataGridTesseramenti.Style.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.DataGridTesseramenti.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DataGridTesseramenti.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DataGridTesseramenti.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DataGridTesseramenti.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.DataGridTesseramenti.Style.HeaderStyle.FilterIconColor = System.Drawing.Color.White;
            this.DataGridTesseramenti.Style.HeaderStyle.HoverBackColor = System.Drawing.Color.FromArgb(80, 120, 140);
            this.DataGridTesseramenti.Style.HeaderStyle.HoverFilterIconColor = System.Drawing.Color.White;
            this.DataGridTesseramenti.Style.HeaderStyle.HoverSortIconColor = System.Drawing.Color.White;
            this.DataGridTesseramenti.Style.HeaderStyle.HoverTextColor = System.Drawing.Color.White;
            this.DataGridTesseramenti.Style.HeaderStyle.PressedBackColor = System.Drawing.Color.FromArgb(90, 130, 150);
            this.DataGridTesseramenti.Style.HeaderStyle.PressedFilterIconColor = System.Drawing.Color.White;
            this.DataGridTesseramenti.Style.HeaderStyle.PressedSortIconColor = System.Drawing.Color.White;
            this.DataGridTesseramenti.Style.HeaderStyle.PressedTextColor = System.Drawing.Color.White;
            this.DataGridTesseramenti.Style.HeaderStyle.SortIconColor = System.Drawing.Color.White;
            this.DataGridTesseramenti.Style.HeaderStyle.TextColor = System.Drawing.Color.White;
            this.DataGridTesseramenti.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DataGridTesseramenti.TabIndex = 1;
            this.DataGridTesseramenti.Text = "sfDataGrid1";
            this.DataGridTesseramenti.SelectionChanged += new Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventHandler(this.DataGridTesseramenti_SelectionChanged);
            this.DataGridTesseramenti.FilterChanged += new Syncfusion.WinForms.DataGrid.Events.FilterChangedEventHandler(this.DataGridTesseramenti_FilterChanged);
            this.DataGridTesseramenti.CurrentCellEndEdit += new Syncfusion.WinForms.DataGrid.Events.CurrentCellEndEditEventHandler(this.DataGridTesseramenti_CurrentCellEndEdit);
            // 
            // tes_anagrafica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.ClientSize = new System.Drawing.Size(844, 497);
            this.Controls.Add(this.panel1);
            this.Name = "tes_anagrafica";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "tes_anagrafica";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridTesseramenti)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Syncfusion.WinForms.DataGrid.SfDataGrid DataGridTesseramenti;
        private FontAwesome.Sharp.IconButton bDeleteData;
        private FontAwesome.Sharp.IconButton bDownloadCsv;
        private FontAwesome.Sharp.IconButton bImportCsv;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCount;
        private Syncfusion.WinForms.DataPager.SfDataPager dataPager;
        private System.Windows.Forms.ToolTip toolTip1;
        private FontAwesome.Sharp.IconButton bDeselectAll;
        private FontAwesome.Sharp.IconButton bAddNew;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox1;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtSearchBox;
        private FontAwesome.Sharp.IconButton bExportExcel;
    }
}
