namespace CyleRel.forms
{
    partial class race_list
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
            panel1 = new System.Windows.Forms.Panel();
            cmbFiltroGare = new Syncfusion.WinForms.ListView.SfComboBox();
            bImportFromFile = new FontAwesome.Sharp.IconButton();
            bUnlinkLive = new FontAwesome.Sharp.IconButton();
            progressBar1 = new Syncfusion.Windows.Forms.Tools.ProgressBarAdv();
            iconPictureBox1 = new FontAwesome.Sharp.IconPictureBox();
            txtSearchBox = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            bResetRace = new FontAwesome.Sharp.IconButton();
            bUploadRaceToLive = new FontAwesome.Sharp.IconButton();
            bOpenDetail = new FontAwesome.Sharp.IconButton();
            bCloudDownload = new FontAwesome.Sharp.IconButton();
            label1 = new System.Windows.Forms.Label();
            lblCount = new System.Windows.Forms.Label();
            bDeleteData = new FontAwesome.Sharp.IconButton();
            bDownloadCsv = new FontAwesome.Sharp.IconButton();
            dataPager = new Syncfusion.WinForms.DataPager.SfDataPager();
            bDeselectAll = new FontAwesome.Sharp.IconButton();
            dgGare = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            contextSyncRace = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx();
            sincronizzaDaLiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbFiltroGare).BeginInit();
            ((System.ComponentModel.ISupportInitialize)progressBar1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSearchBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgGare).BeginInit();
            contextSyncRace.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(cmbFiltroGare);
            panel1.Controls.Add(bImportFromFile);
            panel1.Controls.Add(bUnlinkLive);
            panel1.Controls.Add(progressBar1);
            panel1.Controls.Add(iconPictureBox1);
            panel1.Controls.Add(txtSearchBox);
            panel1.Controls.Add(bResetRace);
            panel1.Controls.Add(bUploadRaceToLive);
            panel1.Controls.Add(bOpenDetail);
            panel1.Controls.Add(bCloudDownload);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(lblCount);
            panel1.Controls.Add(bDeleteData);
            panel1.Controls.Add(bDownloadCsv);
            panel1.Controls.Add(dataPager);
            panel1.Controls.Add(bDeselectAll);
            panel1.Controls.Add(dgGare);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(5, 5);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(821, 595);
            panel1.TabIndex = 0;
            // 
            // cmbFiltroGare
            // 
            cmbFiltroGare.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.Center;
            cmbFiltroGare.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            cmbFiltroGare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cmbFiltroGare.Location = new System.Drawing.Point(72, 37);
            cmbFiltroGare.Name = "cmbFiltroGare";
            cmbFiltroGare.Size = new System.Drawing.Size(151, 22);
            cmbFiltroGare.Style.EditorStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cmbFiltroGare.Style.ReadOnlyEditorStyle.BackColor = System.Drawing.Color.White;
            cmbFiltroGare.Style.ReadOnlyEditorStyle.FocusedBorderColor = System.Drawing.Color.FromArgb(255, 182, 15);
            cmbFiltroGare.Style.ReadOnlyEditorStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cmbFiltroGare.Style.ReadOnlyEditorStyle.HoverBorderColor = System.Drawing.Color.White;
            cmbFiltroGare.Style.TokenStyle.CloseButtonBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            cmbFiltroGare.Style.TokenStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cmbFiltroGare.TabIndex = 62;
            // 
            // bImportFromFile
            // 
            bImportFromFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bImportFromFile.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bImportFromFile.FlatAppearance.BorderSize = 0;
            bImportFromFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bImportFromFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bImportFromFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bImportFromFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bImportFromFile.ForeColor = System.Drawing.Color.White;
            bImportFromFile.IconChar = FontAwesome.Sharp.IconChar.FileImport;
            bImportFromFile.IconColor = System.Drawing.Color.WhiteSmoke;
            bImportFromFile.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bImportFromFile.IconSize = 33;
            bImportFromFile.Location = new System.Drawing.Point(681, 1);
            bImportFromFile.Name = "bImportFromFile";
            bImportFromFile.Size = new System.Drawing.Size(35, 35);
            bImportFromFile.TabIndex = 61;
            bImportFromFile.TabStop = false;
            bImportFromFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bImportFromFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            bImportFromFile.UseVisualStyleBackColor = false;
            bImportFromFile.Click += bImportFromFile_Click;
            bImportFromFile.MouseDown += bDeselectAll_MouseDown;
            bImportFromFile.MouseLeave += bDeselectAll_MouseLeave;
            bImportFromFile.MouseHover += bDeselectAll_MouseHover;
            bImportFromFile.MouseUp += bDeselectAll_MouseUp;
            // 
            // bUnlinkLive
            // 
            bUnlinkLive.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bUnlinkLive.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bUnlinkLive.FlatAppearance.BorderSize = 0;
            bUnlinkLive.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bUnlinkLive.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bUnlinkLive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bUnlinkLive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bUnlinkLive.ForeColor = System.Drawing.Color.White;
            bUnlinkLive.IconChar = FontAwesome.Sharp.IconChar.LinkSlash;
            bUnlinkLive.IconColor = System.Drawing.Color.WhiteSmoke;
            bUnlinkLive.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bUnlinkLive.IconSize = 35;
            bUnlinkLive.Location = new System.Drawing.Point(631, 1);
            bUnlinkLive.Name = "bUnlinkLive";
            bUnlinkLive.Size = new System.Drawing.Size(35, 35);
            bUnlinkLive.TabIndex = 60;
            bUnlinkLive.TabStop = false;
            bUnlinkLive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bUnlinkLive.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            bUnlinkLive.UseVisualStyleBackColor = false;
            bUnlinkLive.Visible = false;
            bUnlinkLive.Click += bUnlinkLive_Click;
            bUnlinkLive.MouseDown += bDeselectAll_MouseDown;
            bUnlinkLive.MouseLeave += bDeselectAll_MouseLeave;
            bUnlinkLive.MouseHover += bDeselectAll_MouseHover;
            bUnlinkLive.MouseUp += bDeselectAll_MouseUp;
            // 
            // progressBar1
            // 
            progressBar1.Anchor = System.Windows.Forms.AnchorStyles.None;
            progressBar1.BackColor = System.Drawing.Color.White;
            progressBar1.BackgroundStyle = Syncfusion.Windows.Forms.Tools.ProgressBarBackgroundStyles.Gradient;
            progressBar1.BackMultipleColors = new System.Drawing.Color[] { System.Drawing.Color.Empty };
            progressBar1.BackSegments = false;
            progressBar1.BackTubeStartColor = System.Drawing.Color.White;
            progressBar1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            progressBar1.BorderColor = System.Drawing.Color.FromArgb(147, 149, 152);
            progressBar1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            progressBar1.CustomText = null;
            progressBar1.CustomWaitingRender = false;
            progressBar1.ForeColor = System.Drawing.Color.FromArgb(255, 182, 15);
            progressBar1.ForegroundImage = null;
            progressBar1.GradientEndColor = System.Drawing.Color.FromArgb(255, 182, 15);
            progressBar1.GradientStartColor = System.Drawing.Color.FromArgb(255, 182, 15);
            progressBar1.Location = new System.Drawing.Point(263, 231);
            progressBar1.MultipleColors = new System.Drawing.Color[] { System.Drawing.Color.Empty };
            progressBar1.Name = "progressBar1";
            progressBar1.ProgressStyle = Syncfusion.Windows.Forms.Tools.ProgressBarStyles.Gradient;
            progressBar1.SegmentWidth = 12;
            progressBar1.Size = new System.Drawing.Size(275, 35);
            progressBar1.TabIndex = 50;
            progressBar1.Text = "progressBar1";
            progressBar1.ThemeName = "Metro";
            progressBar1.Visible = false;
            progressBar1.WaitingGradientWidth = 400;
            // 
            // iconPictureBox1
            // 
            iconPictureBox1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            iconPictureBox1.ForeColor = System.Drawing.Color.FromArgb(255, 182, 15);
            iconPictureBox1.IconChar = FontAwesome.Sharp.IconChar.MagnifyingGlass;
            iconPictureBox1.IconColor = System.Drawing.Color.FromArgb(255, 182, 15);
            iconPictureBox1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconPictureBox1.IconSize = 26;
            iconPictureBox1.Location = new System.Drawing.Point(42, 8);
            iconPictureBox1.Name = "iconPictureBox1";
            iconPictureBox1.Size = new System.Drawing.Size(28, 26);
            iconPictureBox1.TabIndex = 49;
            iconPictureBox1.TabStop = false;
            // 
            // txtSearchBox
            // 
            txtSearchBox.BeforeTouchSize = new System.Drawing.Size(252, 22);
            txtSearchBox.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            txtSearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtSearchBox.FocusBorderColor = System.Drawing.Color.FromArgb(234, 113, 37);
            txtSearchBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtSearchBox.Location = new System.Drawing.Point(72, 9);
            txtSearchBox.Name = "txtSearchBox";
            txtSearchBox.Size = new System.Drawing.Size(252, 22);
            txtSearchBox.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            txtSearchBox.TabIndex = 48;
            txtSearchBox.ThemeName = "Metro";
            txtSearchBox.KeyDown += txtSearchBox_KeyDown;
            // 
            // bResetRace
            // 
            bResetRace.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            bResetRace.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bResetRace.FlatAppearance.BorderSize = 0;
            bResetRace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bResetRace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bResetRace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bResetRace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bResetRace.ForeColor = System.Drawing.Color.White;
            bResetRace.IconChar = FontAwesome.Sharp.IconChar.Eraser;
            bResetRace.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bResetRace.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bResetRace.IconSize = 30;
            bResetRace.Location = new System.Drawing.Point(721, 555);
            bResetRace.Name = "bResetRace";
            bResetRace.Size = new System.Drawing.Size(35, 33);
            bResetRace.TabIndex = 24;
            bResetRace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bResetRace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bResetRace, Properties.resource.tes_anagrafica_int_delete);
            bResetRace.UseVisualStyleBackColor = false;
            bResetRace.Click += bResetRace_Click;
            bResetRace.MouseDown += bDeleteData_MouseDown;
            bResetRace.MouseUp += bDeleteData_MouseUp;
            // 
            // bUploadRaceToLive
            // 
            bUploadRaceToLive.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bUploadRaceToLive.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bUploadRaceToLive.FlatAppearance.BorderSize = 0;
            bUploadRaceToLive.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bUploadRaceToLive.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bUploadRaceToLive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bUploadRaceToLive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bUploadRaceToLive.ForeColor = System.Drawing.Color.White;
            bUploadRaceToLive.IconChar = FontAwesome.Sharp.IconChar.CloudArrowUp;
            bUploadRaceToLive.IconColor = System.Drawing.Color.WhiteSmoke;
            bUploadRaceToLive.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bUploadRaceToLive.IconSize = 35;
            bUploadRaceToLive.Location = new System.Drawing.Point(731, 3);
            bUploadRaceToLive.Name = "bUploadRaceToLive";
            bUploadRaceToLive.Size = new System.Drawing.Size(35, 33);
            bUploadRaceToLive.TabIndex = 23;
            bUploadRaceToLive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bUploadRaceToLive.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bUploadRaceToLive, Properties.resource.sincronizza_su_live);
            bUploadRaceToLive.UseVisualStyleBackColor = false;
            bUploadRaceToLive.Visible = false;
            bUploadRaceToLive.Click += bUploadRaceToLive_Click;
            bUploadRaceToLive.MouseDown += bDeselectAll_MouseDown;
            bUploadRaceToLive.MouseLeave += bDeselectAll_MouseLeave;
            bUploadRaceToLive.MouseHover += bDeselectAll_MouseHover;
            bUploadRaceToLive.MouseUp += bDeselectAll_MouseUp;
            // 
            // bOpenDetail
            // 
            bOpenDetail.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            bOpenDetail.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bOpenDetail.FlatAppearance.BorderSize = 0;
            bOpenDetail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bOpenDetail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bOpenDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bOpenDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bOpenDetail.ForeColor = System.Drawing.Color.White;
            bOpenDetail.IconChar = FontAwesome.Sharp.IconChar.MagnifyingGlass;
            bOpenDetail.IconColor = System.Drawing.Color.WhiteSmoke;
            bOpenDetail.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bOpenDetail.IconSize = 30;
            bOpenDetail.Location = new System.Drawing.Point(417, 559);
            bOpenDetail.Name = "bOpenDetail";
            bOpenDetail.Size = new System.Drawing.Size(35, 33);
            bOpenDetail.TabIndex = 22;
            bOpenDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bOpenDetail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bOpenDetail, Properties.resource.race_list_open_detail);
            bOpenDetail.UseVisualStyleBackColor = false;
            bOpenDetail.Visible = false;
            bOpenDetail.MouseDown += bDeselectAll_MouseDown;
            bOpenDetail.MouseLeave += bDeselectAll_MouseLeave;
            bOpenDetail.MouseHover += bDeselectAll_MouseHover;
            bOpenDetail.MouseUp += bDeselectAll_MouseUp;
            // 
            // bCloudDownload
            // 
            bCloudDownload.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bCloudDownload.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bCloudDownload.FlatAppearance.BorderSize = 0;
            bCloudDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bCloudDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bCloudDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bCloudDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bCloudDownload.ForeColor = System.Drawing.Color.White;
            bCloudDownload.IconChar = FontAwesome.Sharp.IconChar.CloudArrowDown;
            bCloudDownload.IconColor = System.Drawing.Color.WhiteSmoke;
            bCloudDownload.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bCloudDownload.IconSize = 35;
            bCloudDownload.Location = new System.Drawing.Point(781, 3);
            bCloudDownload.Name = "bCloudDownload";
            bCloudDownload.Size = new System.Drawing.Size(35, 33);
            bCloudDownload.TabIndex = 21;
            bCloudDownload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bCloudDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bCloudDownload, Properties.resource.scrica_da_live);
            bCloudDownload.UseVisualStyleBackColor = false;
            bCloudDownload.Click += bCloudDownload_Click;
            bCloudDownload.MouseDown += bDeselectAll_MouseDown;
            bCloudDownload.MouseLeave += bDeselectAll_MouseLeave;
            bCloudDownload.MouseHover += bDeselectAll_MouseHover;
            bCloudDownload.MouseUp += bDeselectAll_MouseUp;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label1.ForeColor = System.Drawing.Color.FromArgb(234, 113, 37);
            label1.Location = new System.Drawing.Point(10, 559);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(23, 21);
            label1.TabIndex = 20;
            label1.Text = "#";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCount
            // 
            lblCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblCount.ForeColor = System.Drawing.Color.White;
            lblCount.Location = new System.Drawing.Point(39, 559);
            lblCount.Name = "lblCount";
            lblCount.Size = new System.Drawing.Size(155, 21);
            lblCount.TabIndex = 19;
            lblCount.Text = "0";
            // 
            // bDeleteData
            // 
            bDeleteData.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            bDeleteData.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDeleteData.FlatAppearance.BorderSize = 0;
            bDeleteData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDeleteData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDeleteData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDeleteData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bDeleteData.ForeColor = System.Drawing.Color.White;
            bDeleteData.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            bDeleteData.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bDeleteData.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bDeleteData.IconSize = 30;
            bDeleteData.Location = new System.Drawing.Point(774, 555);
            bDeleteData.Name = "bDeleteData";
            bDeleteData.Size = new System.Drawing.Size(35, 33);
            bDeleteData.TabIndex = 17;
            bDeleteData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bDeleteData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bDeleteData, Properties.resource.tes_anagrafica_int_delete);
            bDeleteData.UseVisualStyleBackColor = false;
            bDeleteData.Click += bDeleteData_Click;
            bDeleteData.MouseDown += bDeleteData_MouseDown;
            bDeleteData.MouseUp += bDeleteData_MouseUp;
            // 
            // bDownloadCsv
            // 
            bDownloadCsv.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            bDownloadCsv.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDownloadCsv.FlatAppearance.BorderSize = 0;
            bDownloadCsv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDownloadCsv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDownloadCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDownloadCsv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bDownloadCsv.ForeColor = System.Drawing.Color.White;
            bDownloadCsv.IconChar = FontAwesome.Sharp.IconChar.FileExport;
            bDownloadCsv.IconColor = System.Drawing.Color.WhiteSmoke;
            bDownloadCsv.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bDownloadCsv.IconSize = 30;
            bDownloadCsv.Location = new System.Drawing.Point(458, 559);
            bDownloadCsv.Name = "bDownloadCsv";
            bDownloadCsv.Size = new System.Drawing.Size(35, 33);
            bDownloadCsv.TabIndex = 16;
            bDownloadCsv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bDownloadCsv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bDownloadCsv, Properties.resource.tes_anagrafica_int_export);
            bDownloadCsv.UseVisualStyleBackColor = false;
            bDownloadCsv.Visible = false;
            bDownloadCsv.MouseDown += bDeselectAll_MouseDown;
            bDownloadCsv.MouseLeave += bDeselectAll_MouseLeave;
            bDownloadCsv.MouseHover += bDeselectAll_MouseHover;
            bDownloadCsv.MouseUp += bDeselectAll_MouseUp;
            // 
            // dataPager
            // 
            dataPager.AccessibleName = "DataPager";
            dataPager.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            dataPager.CanOverrideStyle = true;
            dataPager.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            dataPager.Location = new System.Drawing.Point(170, 494);
            dataPager.Name = "dataPager";
            dataPager.Size = new System.Drawing.Size(480, 34);
            dataPager.TabIndex = 15;
            dataPager.Text = "sfDataPager1";
            // 
            // bDeselectAll
            // 
            bDeselectAll.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDeselectAll.FlatAppearance.BorderSize = 0;
            bDeselectAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDeselectAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            bDeselectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDeselectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bDeselectAll.ForeColor = System.Drawing.Color.White;
            bDeselectAll.IconChar = FontAwesome.Sharp.IconChar.FilterCircleXmark;
            bDeselectAll.IconColor = System.Drawing.Color.White;
            bDeselectAll.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bDeselectAll.IconSize = 28;
            bDeselectAll.Location = new System.Drawing.Point(3, 8);
            bDeselectAll.Name = "bDeselectAll";
            bDeselectAll.Size = new System.Drawing.Size(28, 26);
            bDeselectAll.TabIndex = 14;
            bDeselectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bDeselectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bDeselectAll, Properties.resource.tes_anagrafica_rimuovi_selezioni);
            bDeselectAll.UseVisualStyleBackColor = false;
            bDeselectAll.Visible = false;
            bDeselectAll.Click += bDeselectAll_Click;
            bDeselectAll.MouseDown += bDeselectAll_MouseDown;
            bDeselectAll.MouseLeave += bDeselectAll_MouseLeave;
            bDeselectAll.MouseHover += bDeselectAll_MouseHover;
            bDeselectAll.MouseUp += bDeselectAll_MouseUp;
            // 
            // dgGare
            // 
            dgGare.AccessibleName = "Table";
            dgGare.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgGare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dgGare.Location = new System.Drawing.Point(0, 65);
            dgGare.Name = "dgGare";
            dgGare.Size = new System.Drawing.Size(821, 420);
            dgGare.Style.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            dgGare.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            dgGare.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            dgGare.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            dgGare.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            dgGare.Style.HeaderStyle.FilterIconColor = System.Drawing.Color.White;
            dgGare.Style.HeaderStyle.HoverBackColor = System.Drawing.Color.FromArgb(80, 120, 140);
            dgGare.Style.HeaderStyle.HoverFilterIconColor = System.Drawing.Color.White;
            dgGare.Style.HeaderStyle.HoverSortIconColor = System.Drawing.Color.White;
            dgGare.Style.HeaderStyle.HoverTextColor = System.Drawing.Color.White;
            dgGare.Style.HeaderStyle.PressedBackColor = System.Drawing.Color.FromArgb(90, 130, 150);
            dgGare.Style.HeaderStyle.PressedFilterIconColor = System.Drawing.Color.White;
            dgGare.Style.HeaderStyle.PressedSortIconColor = System.Drawing.Color.White;
            dgGare.Style.HeaderStyle.PressedTextColor = System.Drawing.Color.White;
            dgGare.Style.HeaderStyle.SortIconColor = System.Drawing.Color.White;
            dgGare.Style.HeaderStyle.TextColor = System.Drawing.Color.White;
            dgGare.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb(0, 120, 215);
            dgGare.TabIndex = 13;
            dgGare.Text = "sfDataGrid1";
            dgGare.QueryCellStyle += dgGare_QueryCellStyle;
            dgGare.SelectionChanged += dgGare_SelectionChanged;
            dgGare.FilterChanged += dgGare_FilterChanged;
            dgGare.CurrentCellEndEdit += dgGare_CurrentCellEndEdit;
            // 
            // contextSyncRace
            // 
            contextSyncRace.DropShadowEnabled = false;
            contextSyncRace.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { sincronizzaDaLiveToolStripMenuItem });
            contextSyncRace.MetroColor = System.Drawing.Color.FromArgb(204, 236, 249);
            contextSyncRace.Name = "contextMenuStripEx1";
            contextSyncRace.Size = new System.Drawing.Size(171, 26);
            contextSyncRace.ThemeName = "Metro";
            // 
            // sincronizzaDaLiveToolStripMenuItem
            // 
            sincronizzaDaLiveToolStripMenuItem.Name = "sincronizzaDaLiveToolStripMenuItem";
            sincronizzaDaLiveToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            sincronizzaDaLiveToolStripMenuItem.Text = "Sincronizza da live";
            // 
            // race_list
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            ClientSize = new System.Drawing.Size(831, 605);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Name = "race_list";
            Padding = new System.Windows.Forms.Padding(5);
            Text = "Calendario gare";
            FormClosing += race_list_FormClosing;
            Load += race_list_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cmbFiltroGare).EndInit();
            ((System.ComponentModel.ISupportInitialize)progressBar1).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSearchBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgGare).EndInit();
            contextSyncRace.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private FontAwesome.Sharp.IconButton bDeselectAll;
        private Syncfusion.WinForms.DataGrid.SfDataGrid dgGare;
        private Syncfusion.WinForms.DataPager.SfDataPager dataPager;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCount;
        private FontAwesome.Sharp.IconButton bDeleteData;
        private FontAwesome.Sharp.IconButton bDownloadCsv;
        private FontAwesome.Sharp.IconButton bCloudDownload;
        private System.Windows.Forms.ToolTip toolTip1;
        private FontAwesome.Sharp.IconButton bOpenDetail;
        private FontAwesome.Sharp.IconButton bUploadRaceToLive;
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx deleteData;
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx deleteDataContext;
        private FontAwesome.Sharp.IconButton bResetRace;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox1;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtSearchBox;
        private Syncfusion.Windows.Forms.Tools.ProgressBarAdv progressBar1;
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx contextMenuStripEx1;
        private System.Windows.Forms.ToolStripMenuItem sincronizzaDaLiveToolStripMenuItem;
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx contextSyncRace;
        private FontAwesome.Sharp.IconButton bUnlinkLive;
        private FontAwesome.Sharp.IconButton bImportFromFile;
        private Syncfusion.WinForms.ListView.SfComboBox cmbFiltroGare;
    }
}
