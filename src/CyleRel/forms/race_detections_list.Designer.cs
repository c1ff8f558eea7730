namespace CyleRel.forms
{
    partial class race_detections_list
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
            this.dgRilevazioni = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.bCollapse = new FontAwesome.Sharp.IconButton();
            this.bExpand = new FontAwesome.Sharp.IconButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.iconPictureBox1 = new FontAwesome.Sharp.IconPictureBox();
            this.txtSearchBox = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.iconPictureBox7 = new FontAwesome.Sharp.IconPictureBox();
            this.lblTitolo = new System.Windows.Forms.Label();
            this.lblGunStart = new System.Windows.Forms.Label();
            this.bDeselectAll = new FontAwesome.Sharp.IconButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bDeleteAll = new FontAwesome.Sharp.IconButton();
            this.bSettings = new FontAwesome.Sharp.IconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.bExportExcel = new FontAwesome.Sharp.IconButton();
            this.bDownloadCsv = new FontAwesome.Sharp.IconButton();
            this.menuStripDettaglio = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx();
            this.cancellaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inserisciNuovoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inserisciDopoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgRilevazioni)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox7)).BeginInit();
            this.panel3.SuspendLayout();
            this.menuStripDettaglio.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgRilevazioni
            // 
            this.dgRilevazioni.AccessibleName = "Table";
            this.dgRilevazioni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRilevazioni.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dgRilevazioni.Location = new System.Drawing.Point(31, 3);
            this.dgRilevazioni.Name = "dgRilevazioni";
            this.dgRilevazioni.Size = new System.Drawing.Size(722, 382);
            this.dgRilevazioni.Style.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.dgRilevazioni.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgRilevazioni.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgRilevazioni.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgRilevazioni.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.dgRilevazioni.Style.HeaderStyle.FilterIconColor = System.Drawing.Color.White;
            this.dgRilevazioni.Style.HeaderStyle.HoverBackColor = System.Drawing.Color.FromArgb(80, 120, 140);
            this.dgRilevazioni.Style.HeaderStyle.HoverFilterIconColor = System.Drawing.Color.White;
            this.dgRilevazioni.Style.HeaderStyle.HoverSortIconColor = System.Drawing.Color.White;
            this.dgRilevazioni.Style.HeaderStyle.HoverTextColor = System.Drawing.Color.White;
            this.dgRilevazioni.Style.HeaderStyle.PressedBackColor = System.Drawing.Color.FromArgb(90, 130, 150);
            this.dgRilevazioni.Style.HeaderStyle.PressedFilterIconColor = System.Drawing.Color.White;
            this.dgRilevazioni.Style.HeaderStyle.PressedSortIconColor = System.Drawing.Color.White;
            this.dgRilevazioni.Style.HeaderStyle.PressedTextColor = System.Drawing.Color.White;
            this.dgRilevazioni.Style.HeaderStyle.SortIconColor = System.Drawing.Color.White;
            this.dgRilevazioni.Style.HeaderStyle.TextColor = System.Drawing.Color.White;
            this.dgRilevazioni.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.dgRilevazioni.TabIndex = 26;
            this.dgRilevazioni.Text = "sfDataGrid1";
            this.dgRilevazioni.QueryCellStyle += new Syncfusion.WinForms.DataGrid.Events.QueryCellStyleEventHandler(this.dgRilevazioni_QueryCellStyle);
            this.dgRilevazioni.SelectionChanged += new Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventHandler(this.dgRilevazioni_SelectionChanged);
            this.dgRilevazioni.FilterChanged += new Syncfusion.WinForms.DataGrid.Events.FilterChangedEventHandler(this.dgRilevazioni_FilterChanged);
            this.dgRilevazioni.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgRilevazioni_MouseUp);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgRilevazioni);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 42);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(756, 388);
            this.panel1.TabIndex = 27;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.bCollapse);
            this.panel4.Controls.Add(this.bExpand);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(28, 382);
            this.panel4.TabIndex = 27;
            // 
            // bCollapse
            // 
            this.bCollapse.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bCollapse.FlatAppearance.BorderSize = 0;
            this.bCollapse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bCollapse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCollapse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bCollapse.ForeColor = System.Drawing.Color.White;
            this.bCollapse.IconChar = FontAwesome.Sharp.IconChar.ChevronUp;
            this.bCollapse.IconColor = System.Drawing.Color.White;
            this.bCollapse.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bCollapse.IconSize = 25;
            this.bCollapse.Location = new System.Drawing.Point(1, 37);
            this.bCollapse.Name = "bCollapse";
            this.bCollapse.Size = new System.Drawing.Size(25, 25);
            this.bCollapse.TabIndex = 55;
            this.bCollapse.TabStop = false;
            this.bCollapse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bCollapse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bCollapse.UseVisualStyleBackColor = false;
            this.bCollapse.Click += new System.EventHandler(this.bCollapse_Click);
            this.bCollapse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bCollapse.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bCollapse.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bCollapse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // bExpand
            // 
            this.bExpand.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bExpand.FlatAppearance.BorderSize = 0;
            this.bExpand.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bExpand.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bExpand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExpand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bExpand.ForeColor = System.Drawing.Color.White;
            this.bExpand.IconChar = FontAwesome.Sharp.IconChar.ChevronDown;
            this.bExpand.IconColor = System.Drawing.Color.White;
            this.bExpand.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bExpand.IconSize = 25;
            this.bExpand.Location = new System.Drawing.Point(1, 4);
            this.bExpand.Name = "bExpand";
            this.bExpand.Size = new System.Drawing.Size(25, 25);
            this.bExpand.TabIndex = 54;
            this.bExpand.TabStop = false;
            this.bExpand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bExpand.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bExpand.UseVisualStyleBackColor = false;
            this.bExpand.Click += new System.EventHandler(this.bExpandCollapse_Click);
            this.bExpand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bExpand.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bExpand.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bExpand.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.iconPictureBox1);
            this.panel2.Controls.Add(this.txtSearchBox);
            this.panel2.Controls.Add(this.iconPictureBox7);
            this.panel2.Controls.Add(this.lblTitolo);
            this.panel2.Controls.Add(this.lblGunStart);
            this.panel2.Controls.Add(this.bDeselectAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(756, 39);
            this.panel2.TabIndex = 28;
            // 
            // iconPictureBox1
            // 
            this.iconPictureBox1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.iconPictureBox1.ForeColor = System.Drawing.Color.FromArgb(255, 182, 15);
            this.iconPictureBox1.IconChar = FontAwesome.Sharp.IconChar.MagnifyingGlass;
            this.iconPictureBox1.IconColor = System.Drawing.Color.FromArgb(255, 182, 15);
            this.iconPictureBox1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPictureBox1.IconSize = 25;
            this.iconPictureBox1.Location = new System.Drawing.Point(364, 3);
            this.iconPictureBox1.Name = "iconPictureBox1";
            this.iconPictureBox1.Size = new System.Drawing.Size(25, 25);
            this.iconPictureBox1.TabIndex = 53;
            this.iconPictureBox1.TabStop = false;
            this.iconPictureBox1.Visible = false;
            // 
            // txtSearchBox
            // 
            this.txtSearchBox.BeforeTouchSize = new System.Drawing.Size(217, 22);
            this.txtSearchBox.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtSearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchBox.FocusBorderColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.txtSearchBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtSearchBox.Location = new System.Drawing.Point(392, 4);
            this.txtSearchBox.Name = "txtSearchBox";
            this.txtSearchBox.Size = new System.Drawing.Size(217, 22);
            this.txtSearchBox.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            this.txtSearchBox.TabIndex = 52;
            this.txtSearchBox.ThemeName = "Metro";
            this.txtSearchBox.Visible = false;
            this.txtSearchBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchBox_KeyDown);
            // 
            // iconPictureBox7
            // 
            this.iconPictureBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconPictureBox7.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.iconPictureBox7.ForeColor = System.Drawing.Color.FromArgb(255, 182, 15);
            this.iconPictureBox7.IconChar = FontAwesome.Sharp.IconChar.FlagCheckered;
            this.iconPictureBox7.IconColor = System.Drawing.Color.FromArgb(255, 182, 15);
            this.iconPictureBox7.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPictureBox7.IconSize = 25;
            this.iconPictureBox7.Location = new System.Drawing.Point(615, 3);
            this.iconPictureBox7.Name = "iconPictureBox7";
            this.iconPictureBox7.Size = new System.Drawing.Size(25, 25);
            this.iconPictureBox7.TabIndex = 51;
            this.iconPictureBox7.TabStop = false;
            this.iconPictureBox7.Visible = false;
            // 
            // lblTitolo
            // 
            this.lblTitolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblTitolo.ForeColor = System.Drawing.Color.White;
            this.lblTitolo.Location = new System.Drawing.Point(38, 6);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(313, 24);
            this.lblTitolo.TabIndex = 27;
            this.lblTitolo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGunStart
            // 
            this.lblGunStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGunStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblGunStart.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblGunStart.Location = new System.Drawing.Point(631, 4);
            this.lblGunStart.Name = "lblGunStart";
            this.lblGunStart.Size = new System.Drawing.Size(122, 24);
            this.lblGunStart.TabIndex = 50;
            this.lblGunStart.Text = "00:00:00";
            this.lblGunStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGunStart.Visible = false;
            // 
            // bDeselectAll
            // 
            this.bDeselectAll.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeselectAll.FlatAppearance.BorderSize = 0;
            this.bDeselectAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeselectAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeselectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDeselectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bDeselectAll.ForeColor = System.Drawing.Color.White;
            this.bDeselectAll.IconChar = FontAwesome.Sharp.IconChar.FilterCircleXmark;
            this.bDeselectAll.IconColor = System.Drawing.Color.White;
            this.bDeselectAll.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bDeselectAll.IconSize = 28;
            this.bDeselectAll.Location = new System.Drawing.Point(6, 6);
            this.bDeselectAll.Name = "bDeselectAll";
            this.bDeselectAll.Size = new System.Drawing.Size(25, 25);
            this.bDeselectAll.TabIndex = 26;
            this.bDeselectAll.TabStop = false;
            this.bDeselectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDeselectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bDeselectAll.UseVisualStyleBackColor = false;
            this.bDeselectAll.Visible = false;
            this.bDeselectAll.Click += new System.EventHandler(this.bDeselectAll_Click);
            this.bDeselectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bDeselectAll.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bDeselectAll.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bDeselectAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.bDeleteAll);
            this.panel3.Controls.Add(this.bSettings);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.lblCount);
            this.panel3.Controls.Add(this.bExportExcel);
            this.panel3.Controls.Add(this.bDownloadCsv);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 430);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(756, 47);
            this.panel3.TabIndex = 29;
            // 
            // bDeleteAll
            // 
            this.bDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bDeleteAll.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeleteAll.FlatAppearance.BorderSize = 0;
            this.bDeleteAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeleteAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDeleteAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bDeleteAll.ForeColor = System.Drawing.Color.White;
            this.bDeleteAll.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            this.bDeleteAll.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bDeleteAll.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bDeleteAll.IconSize = 30;
            this.bDeleteAll.Location = new System.Drawing.Point(508, 7);
            this.bDeleteAll.Name = "bDeleteAll";
            this.bDeleteAll.Size = new System.Drawing.Size(35, 35);
            this.bDeleteAll.TabIndex = 47;
            this.bDeleteAll.TabStop = false;
            this.bDeleteAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDeleteAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bDeleteAll.UseVisualStyleBackColor = false;
            this.bDeleteAll.Visible = false;
            this.bDeleteAll.Click += new System.EventHandler(this.bDeleteAll_Click);
            this.bDeleteAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bDeleteAll.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bDeleteAll.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bDeleteAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // bSettings
            // 
            this.bSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSettings.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bSettings.FlatAppearance.BorderSize = 0;
            this.bSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bSettings.ForeColor = System.Drawing.Color.White;
            this.bSettings.IconChar = FontAwesome.Sharp.IconChar.Sliders;
            this.bSettings.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bSettings.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bSettings.IconSize = 30;
            this.bSettings.Location = new System.Drawing.Point(120, 7);
            this.bSettings.Name = "bSettings";
            this.bSettings.Size = new System.Drawing.Size(35, 35);
            this.bSettings.TabIndex = 46;
            this.bSettings.TabStop = false;
            this.bSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSettings.UseVisualStyleBackColor = false;
            this.bSettings.Click += new System.EventHandler(this.bSettings_Click);
            this.bSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bSettings.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bSettings.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.label1.Location = new System.Drawing.Point(560, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 23);
            this.label1.TabIndex = 45;
            this.label1.Text = "#";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblCount.ForeColor = System.Drawing.Color.White;
            this.lblCount.Location = new System.Drawing.Point(589, 14);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(155, 23);
            this.lblCount.TabIndex = 44;
            this.lblCount.Text = "0";
            // 
            // bExportExcel
            // 
            this.bExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bExportExcel.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bExportExcel.FlatAppearance.BorderSize = 0;
            this.bExportExcel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bExportExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bExportExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExportExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bExportExcel.ForeColor = System.Drawing.Color.White;
            this.bExportExcel.IconChar = FontAwesome.Sharp.IconChar.FileExcel;
            this.bExportExcel.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bExportExcel.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bExportExcel.IconSize = 30;
            this.bExportExcel.Location = new System.Drawing.Point(75, 7);
            this.bExportExcel.Name = "bExportExcel";
            this.bExportExcel.Size = new System.Drawing.Size(35, 35);
            this.bExportExcel.TabIndex = 43;
            this.bExportExcel.TabStop = false;
            this.bExportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bExportExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bExportExcel.UseVisualStyleBackColor = false;
            this.bExportExcel.Visible = false;
            this.bExportExcel.Click += new System.EventHandler(this.bExportExcel_Click);
            this.bExportExcel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bExportExcel.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bExportExcel.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bExportExcel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // bDownloadCsv
            // 
            this.bDownloadCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bDownloadCsv.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDownloadCsv.FlatAppearance.BorderSize = 0;
            this.bDownloadCsv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDownloadCsv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDownloadCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDownloadCsv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bDownloadCsv.ForeColor = System.Drawing.Color.White;
            this.bDownloadCsv.IconChar = FontAwesome.Sharp.IconChar.FileCsv;
            this.bDownloadCsv.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bDownloadCsv.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bDownloadCsv.IconSize = 30;
            this.bDownloadCsv.Location = new System.Drawing.Point(30, 7);
            this.bDownloadCsv.Name = "bDownloadCsv";
            this.bDownloadCsv.Size = new System.Drawing.Size(35, 35);
            this.bDownloadCsv.TabIndex = 42;
            this.bDownloadCsv.TabStop = false;
            this.bDownloadCsv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDownloadCsv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bDownloadCsv.UseVisualStyleBackColor = false;
            this.bDownloadCsv.Click += new System.EventHandler(this.bDownloadCsv_Click);
            this.bDownloadCsv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bDownloadCsv.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bDownloadCsv.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bDownloadCsv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // menuStripDettaglio
            // 
            this.menuStripDettaglio.DropShadowEnabled = false;
            this.menuStripDettaglio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancellaToolStripMenuItem,
            this.inserisciNuovoToolStripMenuItem,
            this.inserisciDopoToolStripMenuItem});
            this.menuStripDettaglio.MetroColor = System.Drawing.Color.FromArgb(204, 236, 249);
            this.menuStripDettaglio.Name = "menuStripDettaglio";
            this.menuStripDettaglio.Size = new System.Drawing.Size(151, 70);
            this.menuStripDettaglio.ThemeName = "Metro";
            // 
            // cancellaToolStripMenuItem
            // 
            this.cancellaToolStripMenuItem.Name = "cancellaToolStripMenuItem";
            this.cancellaToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.cancellaToolStripMenuItem.Text = CyleRel.Properties.resource.cancella;
            this.cancellaToolStripMenuItem.Click += new System.EventHandler(this.cancellaToolStripMenuItem_Click);
            // 
            // inserisciNuovoToolStripMenuItem
            // 
            this.inserisciNuovoToolStripMenuItem.Name = "inserisciNuovoToolStripMenuItem";
            this.inserisciNuovoToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.inserisciNuovoToolStripMenuItem.Text = "Inserisci Prima";
            this.inserisciNuovoToolStripMenuItem.Visible = false;
            this.inserisciNuovoToolStripMenuItem.Click += new System.EventHandler(this.inserisciPrimaToolStripMenuItem_Click);
            // 
            // inserisciDopoToolStripMenuItem
            // 
            this.inserisciDopoToolStripMenuItem.Name = "inserisciDopoToolStripMenuItem";
            this.inserisciDopoToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.inserisciDopoToolStripMenuItem.Text = "Inserisci Dopo";
            this.inserisciDopoToolStripMenuItem.Visible = false;
            this.inserisciDopoToolStripMenuItem.Click += new System.EventHandler(this.inserisciDopoToolStripMenuItem_Click);
            // 
            // race_detections_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.ClientSize = new System.Drawing.Size(762, 480);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "race_detections_list";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dettaglio giri";
            this.Load += new System.EventHandler(this.race_detections_list_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgRilevazioni)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox7)).EndInit();
            this.panel3.ResumeLayout(false);
            this.menuStripDettaglio.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Syncfusion.WinForms.DataGrid.SfDataGrid dgRilevazioni;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private FontAwesome.Sharp.IconButton bExportExcel;
        private FontAwesome.Sharp.IconButton bDownloadCsv;
        private FontAwesome.Sharp.IconButton bDeselectAll;
        private System.Windows.Forms.Label lblTitolo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCount;
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx menuStripDettaglio;
        private System.Windows.Forms.ToolStripMenuItem cancellaToolStripMenuItem;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox7;
        private System.Windows.Forms.Label lblGunStart;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox1;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtSearchBox;
        private System.Windows.Forms.ToolStripMenuItem inserisciNuovoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inserisciDopoToolStripMenuItem;
        private FontAwesome.Sharp.IconButton bExpand;
        private System.Windows.Forms.Panel panel4;
        private FontAwesome.Sharp.IconButton bCollapse;
        private FontAwesome.Sharp.IconButton bSettings;
        private FontAwesome.Sharp.IconButton bDeleteAll;
    }
}
