namespace CyleRel.forms
{
    partial class race_live_publish_settings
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
            Syncfusion.Windows.Forms.Tools.SliderCollection sliderCollection1 = new Syncfusion.Windows.Forms.Tools.SliderCollection();
            Syncfusion.Windows.Forms.Tools.SliderCollection sliderCollection2 = new Syncfusion.Windows.Forms.Tools.SliderCollection();
            lblEnable = new System.Windows.Forms.Label();
            toggleAbilitaLive = new Syncfusion.Windows.Forms.Tools.ToggleButton();
            bCancellaRisultati = new FontAwesome.Sharp.IconButton();
            bPubblica = new FontAwesome.Sharp.IconButton();
            panel3 = new System.Windows.Forms.Panel();
            label5 = new System.Windows.Forms.Label();
            lblRisultatiUfficiali = new System.Windows.Forms.Label();
            bEnUfficiali = new FontAwesome.Sharp.IconButton();
            bClose = new FontAwesome.Sharp.IconButton();
            link_risultati = new System.Windows.Forms.LinkLabel();
            panel1 = new System.Windows.Forms.Panel();
            lblSalvataggioJson = new System.Windows.Forms.Label();
            lblEnSaveJson = new System.Windows.Forms.Label();
            toggleEnableSaveJson = new Syncfusion.Windows.Forms.Tools.ToggleButton();
            txtDirPathJson = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            nSaveIntervalJson = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            lblJsonSaveInterval = new System.Windows.Forms.Label();
            lblTargetDirectoryJson = new System.Windows.Forms.Label();
            bSalva = new FontAwesome.Sharp.IconButton();
            bOpenFolder = new FontAwesome.Sharp.IconButton();
            ((System.ComponentModel.ISupportInitialize)toggleAbilitaLive).BeginInit();
            ((System.ComponentModel.ISupportInitialize)toggleEnableSaveJson).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDirPathJson).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nSaveIntervalJson).BeginInit();
            SuspendLayout();
            // 
            // lblEnable
            // 
            lblEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblEnable.ForeColor = System.Drawing.Color.Black;
            lblEnable.Location = new System.Drawing.Point(39, 47);
            lblEnable.Name = "lblEnable";
            lblEnable.Size = new System.Drawing.Size(158, 19);
            lblEnable.TabIndex = 96;
            lblEnable.Text = "Abilita risultati live";
            lblEnable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblEnable.Visible = false;
            // 
            // toggleAbilitaLive
            // 
            toggleAbilitaLive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            toggleAbilitaLive.ForeColor = System.Drawing.Color.Black;
            toggleAbilitaLive.Location = new System.Drawing.Point(206, 47);
            toggleAbilitaLive.MinimumSize = new System.Drawing.Size(45, 20);
            toggleAbilitaLive.Name = "toggleAbilitaLive";
            toggleAbilitaLive.Size = new System.Drawing.Size(45, 20);
            toggleAbilitaLive.Slider = sliderCollection1;
            toggleAbilitaLive.TabIndex = 95;
            toggleAbilitaLive.Text = "toggleButton1";
            toggleAbilitaLive.ThemeName = "";
            toggleAbilitaLive.ThemeStyle.ActiveBackColor = System.Drawing.Color.FromArgb(234, 113, 17);
            toggleAbilitaLive.ThemeStyle.ActiveBorderColor = System.Drawing.Color.FromArgb(234, 113, 17);
            toggleAbilitaLive.ThemeStyle.ActiveHoverBackColor = System.Drawing.Color.FromArgb(214, 93, 17);
            toggleAbilitaLive.ThemeStyle.ActiveHoverBorderColor = System.Drawing.Color.FromArgb(214, 93, 17);
            toggleAbilitaLive.ThemeStyle.DisabledForeColor = System.Drawing.Color.FromArgb(88, 88, 88);
            toggleAbilitaLive.ThemeStyle.InActiveBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            toggleAbilitaLive.ThemeStyle.InActiveBorderColor = System.Drawing.Color.FromArgb(88, 88, 88);
            toggleAbilitaLive.ThemeStyle.InActiveForeColor = System.Drawing.Color.FromArgb(88, 88, 88);
            toggleAbilitaLive.ThemeStyle.InActiveHoverBorderColor = System.Drawing.Color.FromArgb(244, 123, 47);
            toggleAbilitaLive.ThemeStyle.ToggleButttonSliderStyle.InActiveSliderBackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            toggleAbilitaLive.ToggleState = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
            toggleAbilitaLive.Visible = false;
            toggleAbilitaLive.ToggleStateChanged += toggleAbilitaLive_ToggleStateChanged;
            // 
            // bCancellaRisultati
            // 
            bCancellaRisultati.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bCancellaRisultati.FlatAppearance.BorderSize = 0;
            bCancellaRisultati.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bCancellaRisultati.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bCancellaRisultati.ForeColor = System.Drawing.Color.White;
            bCancellaRisultati.IconChar = FontAwesome.Sharp.IconChar.Eraser;
            bCancellaRisultati.IconColor = System.Drawing.Color.White;
            bCancellaRisultati.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bCancellaRisultati.IconSize = 25;
            bCancellaRisultati.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            bCancellaRisultati.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            bCancellaRisultati.Location = new System.Drawing.Point(13, 73);
            bCancellaRisultati.Name = "bCancellaRisultati";
            bCancellaRisultati.Size = new System.Drawing.Size(261, 31);
            bCancellaRisultati.TabIndex = 97;
            bCancellaRisultati.Text = "Cancella risultati live";
            bCancellaRisultati.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            bCancellaRisultati.UseVisualStyleBackColor = false;
            bCancellaRisultati.Click += bCancellaRisultati_Click;
            // 
            // bPubblica
            // 
            bPubblica.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bPubblica.FlatAppearance.BorderSize = 0;
            bPubblica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bPubblica.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bPubblica.ForeColor = System.Drawing.Color.White;
            bPubblica.IconChar = FontAwesome.Sharp.IconChar.PaperPlane;
            bPubblica.IconColor = System.Drawing.Color.White;
            bPubblica.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bPubblica.IconSize = 25;
            bPubblica.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            bPubblica.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            bPubblica.Location = new System.Drawing.Point(13, 114);
            bPubblica.Name = "bPubblica";
            bPubblica.Size = new System.Drawing.Size(261, 31);
            bPubblica.TabIndex = 98;
            bPubblica.Text = "Pubblica risultati";
            bPubblica.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            bPubblica.UseVisualStyleBackColor = false;
            bPubblica.Click += bPubblica_Click;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            panel3.Location = new System.Drawing.Point(13, 30);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(200, 2);
            panel3.TabIndex = 100;
            // 
            // label5
            // 
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label5.Location = new System.Drawing.Point(13, 9);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(164, 18);
            label5.TabIndex = 99;
            label5.Text = "Live VelmeTra";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRisultatiUfficiali
            // 
            lblRisultatiUfficiali.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblRisultatiUfficiali.ForeColor = System.Drawing.Color.Black;
            lblRisultatiUfficiali.Location = new System.Drawing.Point(65, 44);
            lblRisultatiUfficiali.Name = "lblRisultatiUfficiali";
            lblRisultatiUfficiali.Size = new System.Drawing.Size(158, 19);
            lblRisultatiUfficiali.TabIndex = 102;
            lblRisultatiUfficiali.Text = "Risultati ufficiali";
            lblRisultatiUfficiali.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bEnUfficiali
            // 
            bEnUfficiali.BackColor = System.Drawing.Color.Transparent;
            bEnUfficiali.FlatAppearance.BorderSize = 0;
            bEnUfficiali.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            bEnUfficiali.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            bEnUfficiali.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bEnUfficiali.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bEnUfficiali.ForeColor = System.Drawing.Color.Transparent;
            bEnUfficiali.IconChar = FontAwesome.Sharp.IconChar.Square;
            bEnUfficiali.IconColor = System.Drawing.Color.DimGray;
            bEnUfficiali.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bEnUfficiali.IconSize = 24;
            bEnUfficiali.Location = new System.Drawing.Point(226, 41);
            bEnUfficiali.Name = "bEnUfficiali";
            bEnUfficiali.Size = new System.Drawing.Size(25, 25);
            bEnUfficiali.TabIndex = 103;
            bEnUfficiali.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            bEnUfficiali.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            bEnUfficiali.UseVisualStyleBackColor = false;
            bEnUfficiali.Click += bEnLedTab_Click;
            // 
            // bClose
            // 
            bClose.BackColor = System.Drawing.Color.Transparent;
            bClose.FlatAppearance.BorderSize = 0;
            bClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            bClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            bClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bClose.ForeColor = System.Drawing.Color.Transparent;
            bClose.IconChar = FontAwesome.Sharp.IconChar.Xmark;
            bClose.IconColor = System.Drawing.Color.DimGray;
            bClose.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bClose.IconSize = 23;
            bClose.Location = new System.Drawing.Point(257, 5);
            bClose.Name = "bClose";
            bClose.Size = new System.Drawing.Size(25, 25);
            bClose.TabIndex = 104;
            bClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            bClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            bClose.UseVisualStyleBackColor = false;
            bClose.Click += bClose_Click;
            // 
            // link_risultati
            // 
            link_risultati.Location = new System.Drawing.Point(36, 152);
            link_risultati.Name = "link_risultati";
            link_risultati.Size = new System.Drawing.Size(215, 19);
            link_risultati.TabIndex = 105;
            link_risultati.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            link_risultati.Visible = false;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            panel1.Location = new System.Drawing.Point(13, 206);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(200, 2);
            panel1.TabIndex = 107;
            // 
            // lblSalvataggioJson
            // 
            lblSalvataggioJson.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblSalvataggioJson.Location = new System.Drawing.Point(13, 184);
            lblSalvataggioJson.Name = "lblSalvataggioJson";
            lblSalvataggioJson.Size = new System.Drawing.Size(261, 18);
            lblSalvataggioJson.TabIndex = 106;
            lblSalvataggioJson.Text = "Salvataggio automatico file";
            lblSalvataggioJson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEnSaveJson
            // 
            lblEnSaveJson.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblEnSaveJson.ForeColor = System.Drawing.Color.Black;
            lblEnSaveJson.Location = new System.Drawing.Point(36, 274);
            lblEnSaveJson.Name = "lblEnSaveJson";
            lblEnSaveJson.Size = new System.Drawing.Size(161, 19);
            lblEnSaveJson.TabIndex = 109;
            lblEnSaveJson.Text = "Salvataggio automatico";
            lblEnSaveJson.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toggleEnableSaveJson
            // 
            toggleEnableSaveJson.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            toggleEnableSaveJson.ForeColor = System.Drawing.Color.Black;
            toggleEnableSaveJson.Location = new System.Drawing.Point(203, 274);
            toggleEnableSaveJson.MinimumSize = new System.Drawing.Size(45, 20);
            toggleEnableSaveJson.Name = "toggleEnableSaveJson";
            toggleEnableSaveJson.Size = new System.Drawing.Size(45, 20);
            toggleEnableSaveJson.Slider = sliderCollection2;
            toggleEnableSaveJson.TabIndex = 108;
            toggleEnableSaveJson.Text = "toggleButton1";
            toggleEnableSaveJson.ThemeName = "";
            toggleEnableSaveJson.ThemeStyle.ActiveBackColor = System.Drawing.Color.FromArgb(234, 113, 17);
            toggleEnableSaveJson.ThemeStyle.ActiveBorderColor = System.Drawing.Color.FromArgb(234, 113, 17);
            toggleEnableSaveJson.ThemeStyle.ActiveHoverBackColor = System.Drawing.Color.FromArgb(214, 93, 17);
            toggleEnableSaveJson.ThemeStyle.ActiveHoverBorderColor = System.Drawing.Color.FromArgb(214, 93, 17);
            toggleEnableSaveJson.ThemeStyle.DisabledForeColor = System.Drawing.Color.FromArgb(88, 88, 88);
            toggleEnableSaveJson.ThemeStyle.InActiveBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            toggleEnableSaveJson.ThemeStyle.InActiveBorderColor = System.Drawing.Color.FromArgb(88, 88, 88);
            toggleEnableSaveJson.ThemeStyle.InActiveForeColor = System.Drawing.Color.FromArgb(88, 88, 88);
            toggleEnableSaveJson.ThemeStyle.InActiveHoverBorderColor = System.Drawing.Color.FromArgb(244, 123, 47);
            toggleEnableSaveJson.ThemeStyle.ToggleButttonSliderStyle.InActiveSliderBackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            toggleEnableSaveJson.ToggleState = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
            toggleEnableSaveJson.ToggleStateChanged += toggleEnableSaveJson_ToggleStateChanged;
            // 
            // txtDirPathJson
            // 
            txtDirPathJson.BeforeTouchSize = new System.Drawing.Size(100, 23);
            txtDirPathJson.Border3DStyle = System.Windows.Forms.Border3DStyle.Raised;
            txtDirPathJson.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            txtDirPathJson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtDirPathJson.CanOverrideStyle = true;
            txtDirPathJson.FocusBorderColor = System.Drawing.Color.FromArgb(234, 113, 37);
            txtDirPathJson.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtDirPathJson.Location = new System.Drawing.Point(13, 239);
            txtDirPathJson.Name = "txtDirPathJson";
            txtDirPathJson.Size = new System.Drawing.Size(230, 21);
            txtDirPathJson.TabIndex = 110;
            txtDirPathJson.ThemeName = "Default";
            // 
            // nSaveIntervalJson
            // 
            nSaveIntervalJson.BeforeTouchSize = new System.Drawing.Size(89, 18);
            nSaveIntervalJson.BorderStyle = System.Windows.Forms.BorderStyle.None;
            nSaveIntervalJson.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            nSaveIntervalJson.Location = new System.Drawing.Point(186, 390);
            nSaveIntervalJson.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nSaveIntervalJson.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            nSaveIntervalJson.Name = "nSaveIntervalJson";
            nSaveIntervalJson.Size = new System.Drawing.Size(89, 18);
            nSaveIntervalJson.TabIndex = 111;
            nSaveIntervalJson.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nSaveIntervalJson.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // lblJsonSaveInterval
            // 
            lblJsonSaveInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblJsonSaveInterval.ForeColor = System.Drawing.Color.Black;
            lblJsonSaveInterval.Location = new System.Drawing.Point(17, 390);
            lblJsonSaveInterval.Name = "lblJsonSaveInterval";
            lblJsonSaveInterval.Size = new System.Drawing.Size(163, 19);
            lblJsonSaveInterval.TabIndex = 112;
            lblJsonSaveInterval.Text = "Intervallo aggiornamento [s]";
            lblJsonSaveInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTargetDirectoryJson
            // 
            lblTargetDirectoryJson.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblTargetDirectoryJson.ForeColor = System.Drawing.Color.Black;
            lblTargetDirectoryJson.Location = new System.Drawing.Point(28, 217);
            lblTargetDirectoryJson.Name = "lblTargetDirectoryJson";
            lblTargetDirectoryJson.Size = new System.Drawing.Size(213, 19);
            lblTargetDirectoryJson.TabIndex = 113;
            lblTargetDirectoryJson.Text = "Directory di destinazione";
            lblTargetDirectoryJson.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bSalva
            // 
            bSalva.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bSalva.FlatAppearance.BorderSize = 0;
            bSalva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bSalva.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bSalva.ForeColor = System.Drawing.Color.White;
            bSalva.IconChar = FontAwesome.Sharp.IconChar.FloppyDisk;
            bSalva.IconColor = System.Drawing.Color.White;
            bSalva.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bSalva.IconSize = 25;
            bSalva.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            bSalva.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            bSalva.Location = new System.Drawing.Point(13, 309);
            bSalva.Name = "bSalva";
            bSalva.Size = new System.Drawing.Size(261, 31);
            bSalva.TabIndex = 114;
            bSalva.Text = "Salva";
            bSalva.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            bSalva.UseVisualStyleBackColor = false;
            bSalva.Click += bSalva_Click;
            // 
            // bOpenFolder
            // 
            bOpenFolder.BackColor = System.Drawing.Color.Transparent;
            bOpenFolder.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(66, 66, 66);
            bOpenFolder.FlatAppearance.BorderSize = 0;
            bOpenFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            bOpenFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            bOpenFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bOpenFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bOpenFolder.ForeColor = System.Drawing.Color.Transparent;
            bOpenFolder.IconChar = FontAwesome.Sharp.IconChar.FolderOpen;
            bOpenFolder.IconColor = System.Drawing.Color.FromArgb(64, 64, 64);
            bOpenFolder.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bOpenFolder.IconSize = 23;
            bOpenFolder.Location = new System.Drawing.Point(248, 238);
            bOpenFolder.Name = "bOpenFolder";
            bOpenFolder.Size = new System.Drawing.Size(25, 25);
            bOpenFolder.TabIndex = 115;
            bOpenFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            bOpenFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            bOpenFolder.UseVisualStyleBackColor = false;
            bOpenFolder.Click += bOpenFolder_Click;
            // 
            // race_live_publish_settings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ControlLight;
            ClientSize = new System.Drawing.Size(287, 357);
            Controls.Add(bOpenFolder);
            Controls.Add(bSalva);
            Controls.Add(lblTargetDirectoryJson);
            Controls.Add(lblJsonSaveInterval);
            Controls.Add(nSaveIntervalJson);
            Controls.Add(txtDirPathJson);
            Controls.Add(lblEnSaveJson);
            Controls.Add(toggleEnableSaveJson);
            Controls.Add(panel1);
            Controls.Add(lblSalvataggioJson);
            Controls.Add(link_risultati);
            Controls.Add(bClose);
            Controls.Add(bEnUfficiali);
            Controls.Add(lblRisultatiUfficiali);
            Controls.Add(panel3);
            Controls.Add(label5);
            Controls.Add(bPubblica);
            Controls.Add(bCancellaRisultati);
            Controls.Add(lblEnable);
            Controls.Add(toggleAbilitaLive);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "race_live_publish_settings";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "race_live_publish_settings";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)toggleAbilitaLive).EndInit();
            ((System.ComponentModel.ISupportInitialize)toggleEnableSaveJson).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDirPathJson).EndInit();
            ((System.ComponentModel.ISupportInitialize)nSaveIntervalJson).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label lblEnable;
        private Syncfusion.Windows.Forms.Tools.ToggleButton toggleAbilitaLive;
        private FontAwesome.Sharp.IconButton bCancellaRisultati;
        private FontAwesome.Sharp.IconButton bPubblica;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblRisultatiUfficiali;
        private FontAwesome.Sharp.IconButton bEnUfficiali;
        private FontAwesome.Sharp.IconButton bClose;
        private System.Windows.Forms.LinkLabel link_risultati;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSalvataggioJson;
        private System.Windows.Forms.Label lblEnSaveJson;
        private Syncfusion.Windows.Forms.Tools.ToggleButton toggleEnableSaveJson;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtDirPathJson;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt nSaveIntervalJson;
        private System.Windows.Forms.Label lblJsonSaveInterval;
        private System.Windows.Forms.Label lblTargetDirectoryJson;
        private FontAwesome.Sharp.IconButton bSalva;
        private FontAwesome.Sharp.IconButton bOpenFolder;
    }
}
