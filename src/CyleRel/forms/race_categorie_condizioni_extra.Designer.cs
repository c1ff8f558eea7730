namespace CyleRel.forms
{
    partial class race_categorie_condizioni_extra
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridCellInfo gridCellInfo1 = new Syncfusion.Windows.Forms.Grid.GridCellInfo();
            panel1 = new Panel();
            pnlcontrolli = new Panel();
            grid_extra_field = new Syncfusion.Windows.Forms.Grid.GridControl();
            pnlCondizioni = new Panel();
            cmbCampoExtra = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            bAddCampo = new FontAwesome.Sharp.IconButton();
            lblCampoExtra = new Label();
            lblCondizioni = new Label();
            panel3 = new Panel();
            panel1.SuspendLayout();
            pnlcontrolli.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid_extra_field).BeginInit();
            pnlCondizioni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbCampoExtra).BeginInit();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(lblCampoExtra);
            panel1.Controls.Add(bAddCampo);
            panel1.Controls.Add(cmbCampoExtra);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(464, 77);
            panel1.TabIndex = 0;
            // 
            // pnlcontrolli
            // 
            pnlcontrolli.Controls.Add(grid_extra_field);
            pnlcontrolli.Dock = DockStyle.Fill;
            pnlcontrolli.Location = new Point(0, 33);
            pnlcontrolli.Name = "pnlcontrolli";
            pnlcontrolli.Size = new Size(464, 207);
            pnlcontrolli.TabIndex = 53;
            // 
            // grid_extra_field
            // 
            grid_extra_field.AlphaBlendSelectionColor = Color.FromArgb(64, 94, 171, 222);
            grid_extra_field.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = true;
            gridBaseStyle1.StyleInfo.Font.Facename = "Roboto";
            gridBaseStyle1.StyleInfo.Font.Italic = false;
            gridBaseStyle1.StyleInfo.Font.Size = 9F;
            gridBaseStyle1.StyleInfo.Font.Strikeout = false;
            gridBaseStyle1.StyleInfo.Font.Underline = false;
            gridBaseStyle1.StyleInfo.Font.Unit = GraphicsUnit.Point;
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.Font.Bold = true;
            gridBaseStyle4.StyleInfo.Font.Facename = "Roboto";
            gridBaseStyle4.StyleInfo.Font.Italic = false;
            gridBaseStyle4.StyleInfo.Font.Size = 9F;
            gridBaseStyle4.StyleInfo.Font.Strikeout = false;
            gridBaseStyle4.StyleInfo.Font.Underline = false;
            gridBaseStyle4.StyleInfo.Font.Unit = GraphicsUnit.Point;
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            grid_extra_field.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[]
            {
                gridBaseStyle1,
                gridBaseStyle2,
                gridBaseStyle3,
                gridBaseStyle4
            });
            grid_extra_field.ColCount = 4;
            grid_extra_field.DefaultColWidth = 100;
            grid_extra_field.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            grid_extra_field.DefaultRowHeight = 20;
            grid_extra_field.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point);
            gridCellInfo1.Col = -1;
            gridCellInfo1.Row = -1;
            gridCellInfo1.StyleInfo.Font.Bold = false;
            gridCellInfo1.StyleInfo.Font.Facename = "Tahoma";
            gridCellInfo1.StyleInfo.Font.Italic = false;
            gridCellInfo1.StyleInfo.Font.Size = 9F;
            gridCellInfo1.StyleInfo.Font.Strikeout = false;
            gridCellInfo1.StyleInfo.Font.Underline = false;
            gridCellInfo1.StyleInfo.Font.Unit = GraphicsUnit.Point;
            grid_extra_field.GridCells.AddRange(new Syncfusion.Windows.Forms.Grid.GridCellInfo[]
            {
                gridCellInfo1
            });
            grid_extra_field.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Metro;
            grid_extra_field.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Metro;
            grid_extra_field.Location = new Point(3, 6);
            grid_extra_field.MetroScrollBars = true;
            grid_extra_field.Name = "grid_extra_field";
            grid_extra_field.Office2016ScrollBarsColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.White;
            grid_extra_field.Properties.Buttons3D = false;
            grid_extra_field.Properties.GridLineColor = Color.FromArgb(212, 212, 212);
            grid_extra_field.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[]
            {
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 29)
            });
            grid_extra_field.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeCurrentFormatAttributes;
            grid_extra_field.Size = new Size(458, 165);
            grid_extra_field.SmartSizeBox = false;
            grid_extra_field.TabIndex = 1;
            grid_extra_field.Text = "gridControl1";
            grid_extra_field.ThemeName = "Metro";
            grid_extra_field.ThemesEnabled = true;
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonBackColor = Color.FromArgb(255, 255, 255);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonBorderColor = Color.FromArgb(225, 225, 225);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonDisabledBackColor = Color.FromArgb(225, 225, 225);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonDisabledBorderColor = Color.FromArgb(210, 210, 210);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonHoverBackColor = Color.FromArgb(114, 114, 114);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonHoverBorderColor = Color.FromArgb(94, 94, 94);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonPressedBackColor = Color.FromArgb(225, 225, 225);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonPressedBorderColor = Color.FromArgb(150, 150, 150);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ScrollBarBackColor = Color.FromArgb(225, 225, 225);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ThumbBorderColor = Color.FromArgb(171, 171, 171);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ThumbColor = Color.FromArgb(255, 255, 255);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ThumbDisabledBorderColor = Color.FromArgb(210, 210, 210);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ThumbDisabledColor = Color.FromArgb(225, 225, 225);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ThumbHoverBorderColor = Color.FromArgb(171, 171, 171);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ThumbHoverColor = Color.FromArgb(197, 197, 197);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ThumbPressedBorderColor = Color.FromArgb(150, 150, 150);
            grid_extra_field.ThemeStyle.HorizontalScrollBarStyle.ThumbPressedColor = Color.FromArgb(197, 197, 197);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ArrowButtonBackColor = Color.FromArgb(255, 255, 255);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ArrowButtonBorderColor = Color.FromArgb(225, 225, 225);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ArrowButtonDisabledBackColor = Color.FromArgb(225, 225, 225);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ArrowButtonDisabledBorderColor = Color.FromArgb(210, 210, 210);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ArrowButtonHoverBackColor = Color.FromArgb(114, 114, 114);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ArrowButtonHoverBorderColor = Color.FromArgb(94, 94, 94);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ArrowButtonPressedBackColor = Color.FromArgb(225, 225, 225);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ArrowButtonPressedBorderColor = Color.FromArgb(150, 150, 150);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ScrollBarBackColor = Color.FromArgb(225, 225, 225);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ThumbBorderColor = Color.FromArgb(171, 171, 171);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ThumbColor = Color.FromArgb(255, 255, 255);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ThumbDisabledBorderColor = Color.FromArgb(210, 210, 210);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ThumbDisabledColor = Color.FromArgb(225, 225, 225);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ThumbHoverBorderColor = Color.FromArgb(171, 171, 171);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ThumbHoverColor = Color.FromArgb(197, 197, 197);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ThumbPressedBorderColor = Color.FromArgb(150, 150, 150);
            grid_extra_field.ThemeStyle.VerticalScrollBarStyle.ThumbPressedColor = Color.FromArgb(197, 197, 197);
            grid_extra_field.QueryCellInfo += grid_extra_field_QueryCellInfo;
            grid_extra_field.CurrentCellChanged += grid_extra_field_CurrentCellChanged;
            // 
            // pnlCondizioni
            // 
            pnlCondizioni.Controls.Add(pnlcontrolli);
            pnlCondizioni.Controls.Add(panel3);
            pnlCondizioni.Dock = DockStyle.Fill;
            pnlCondizioni.Location = new Point(3, 80);
            pnlCondizioni.Name = "pnlCondizioni";
            pnlCondizioni.Size = new Size(464, 240);
            pnlCondizioni.TabIndex = 1;
            // 
            // cmbCampoExtra
            // 
            cmbCampoExtra.BackColor = Color.White;
            cmbCampoExtra.BeforeTouchSize = new Size(172, 22);
            cmbCampoExtra.Border3DStyle = Border3DStyle.Flat;
            cmbCampoExtra.BorderSides = Border3DSide.Bottom;
            cmbCampoExtra.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCampoExtra.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Standard;
            cmbCampoExtra.Font = new Font("Roboto", 9F, FontStyle.Regular, GraphicsUnit.Point);
            cmbCampoExtra.ForeColor = Color.Black;
            cmbCampoExtra.Location = new Point(23, 40);
            cmbCampoExtra.MaximumSize = new Size(172, 22);
            cmbCampoExtra.MetroBorderColor = Color.FromArgb(68, 104, 125);
            cmbCampoExtra.MetroColor = Color.FromArgb(68, 104, 125);
            cmbCampoExtra.Name = "cmbCampoExtra";
            cmbCampoExtra.Size = new Size(172, 22);
            cmbCampoExtra.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
            cmbCampoExtra.TabIndex = 47;
            cmbCampoExtra.TextBoxHeight = 22;
            cmbCampoExtra.ThemeName = "Metro";
            // 
            // bAddCampo
            // 
            bAddCampo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bAddCampo.BackColor = Color.Transparent;
            bAddCampo.FlatAppearance.BorderSize = 0;
            bAddCampo.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bAddCampo.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bAddCampo.FlatStyle = FlatStyle.Flat;
            bAddCampo.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bAddCampo.ForeColor = Color.White;
            bAddCampo.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            bAddCampo.IconColor = Color.FromArgb(234, 113, 37);
            bAddCampo.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bAddCampo.IconSize = 25;
            bAddCampo.Location = new Point(214, 40);
            bAddCampo.Name = "bAddCampo";
            bAddCampo.Size = new Size(25, 25);
            bAddCampo.TabIndex = 49;
            bAddCampo.TabStop = false;
            bAddCampo.TextAlign = ContentAlignment.MiddleLeft;
            bAddCampo.TextImageRelation = TextImageRelation.ImageAboveText;
            bAddCampo.UseVisualStyleBackColor = false;
            bAddCampo.Click += bAddCampo_Click;
            bAddCampo.MouseDown += bDeselectAll_MouseDown;
            bAddCampo.MouseLeave += bDeselectAll_MouseLeave;
            bAddCampo.MouseHover += bDeselectAll_MouseHover;
            bAddCampo.MouseUp += bDeselectAll_MouseUp;
            // 
            // lblCampoExtra
            // 
            lblCampoExtra.FlatStyle = FlatStyle.Flat;
            lblCampoExtra.Font = new Font("Roboto", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblCampoExtra.ForeColor = Color.White;
            lblCampoExtra.Location = new Point(23, 17);
            lblCampoExtra.Name = "lblCampoExtra";
            lblCampoExtra.Size = new Size(100, 20);
            lblCampoExtra.TabIndex = 50;
            lblCampoExtra.Text = "Campo extra";
            lblCampoExtra.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCondizioni
            // 
            lblCondizioni.FlatStyle = FlatStyle.Flat;
            lblCondizioni.Font = new Font("Roboto", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblCondizioni.ForeColor = Color.White;
            lblCondizioni.Location = new Point(23, 7);
            lblCondizioni.Name = "lblCondizioni";
            lblCondizioni.Size = new Size(100, 20);
            lblCondizioni.TabIndex = 51;
            lblCondizioni.Text = "Condizioni";
            lblCondizioni.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            panel3.Controls.Add(lblCondizioni);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(464, 33);
            panel3.TabIndex = 52;
            // 
            // race_categorie_condizioni_extra
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(120, 120, 120);
            ClientSize = new Size(470, 323);
            Controls.Add(pnlCondizioni);
            Controls.Add(panel1);
            Font = new Font("Roboto", 9F, FontStyle.Regular, GraphicsUnit.Point);
            Name = "race_categorie_condizioni_extra";
            Padding = new Padding(3);
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Condizioni extra";
            panel1.ResumeLayout(false);
            pnlcontrolli.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grid_extra_field).EndInit();
            pnlCondizioni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)cmbCampoExtra).EndInit();
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Panel panel1;
        private Label lblCampoExtra;
        private FontAwesome.Sharp.IconButton bAddCampo;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbCampoExtra;
        private Panel pnlcontrolli;
        private Syncfusion.Windows.Forms.Grid.GridControl grid_extra_field;
        private Panel pnlCondizioni;
        private Panel panel3;
        private Label lblCondizioni;
    }
}
