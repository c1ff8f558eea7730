namespace CyleRel.forms
{
    partial class set_database
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtIpDb = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDbUsername = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nUpDownDbPort = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.bTestServer = new FontAwesome.Sharp.IconButton();
            this.txtDbPassword = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bPgAdmin = new FontAwesome.Sharp.IconButton();
            this.bImportDb = new FontAwesome.Sharp.IconButton();
            this.bBackup = new FontAwesome.Sharp.IconButton();
            this.bCancellaDati = new FontAwesome.Sharp.IconButton();
            this.bApply = new FontAwesome.Sharp.IconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDbName = new System.Windows.Forms.TextBox();
            this.iconAlarmDatabase = new FontAwesome.Sharp.IconPictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownDbPort)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconAlarmDatabase)).BeginInit();
            this.SuspendLayout();
            // 
            // txtIpDb
            // 
            this.txtIpDb.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtIpDb.Location = new System.Drawing.Point(120, 15);
            this.txtIpDb.Name = "txtIpDb";
            this.txtIpDb.Size = new System.Drawing.Size(136, 23);
            this.txtIpDb.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(13, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 31;
            this.label2.Text = "IP:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDbUsername
            // 
            this.txtDbUsername.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDbUsername.Location = new System.Drawing.Point(120, 134);
            this.txtDbUsername.Name = "txtDbUsername";
            this.txtDbUsername.Size = new System.Drawing.Size(136, 23);
            this.txtDbUsername.TabIndex = 32;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(13, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 33;
            this.label3.Text = "Username:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(13, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.TabIndex = 34;
            this.label4.Text = "Port:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nUpDownDbPort
            // 
            this.nUpDownDbPort.BeforeTouchSize = new System.Drawing.Size(136, 19);
            this.nUpDownDbPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nUpDownDbPort.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.nUpDownDbPort.Location = new System.Drawing.Point(120, 56);
            this.nUpDownDbPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nUpDownDbPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUpDownDbPort.Name = "nUpDownDbPort";
            this.nUpDownDbPort.Size = new System.Drawing.Size(136, 19);
            this.nUpDownDbPort.TabIndex = 35;
            this.nUpDownDbPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nUpDownDbPort.Value = new decimal(new int[] {
            5432,
            0,
            0,
            0});
            // 
            // bTestServer
            // 
            this.bTestServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.bTestServer.FlatAppearance.BorderSize = 0;
            this.bTestServer.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bTestServer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bTestServer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bTestServer.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.bTestServer.ForeColor = System.Drawing.Color.White;
            this.bTestServer.IconChar = FontAwesome.Sharp.IconChar.Play;
            this.bTestServer.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(113)))), ((int)(((byte)(37)))));
            this.bTestServer.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.bTestServer.IconSize = 20;
            this.bTestServer.Location = new System.Drawing.Point(267, 15);
            this.bTestServer.Name = "bTestServer";
            this.bTestServer.Size = new System.Drawing.Size(25, 25);
            this.bTestServer.TabIndex = 39;
            this.bTestServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bTestServer.UseVisualStyleBackColor = false;
            this.bTestServer.Click += new System.EventHandler(this.bTestServer_Click);
            // 
            // txtDbPassword
            // 
            this.txtDbPassword.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDbPassword.Location = new System.Drawing.Point(120, 175);
            this.txtDbPassword.Name = "txtDbPassword";
            this.txtDbPassword.Size = new System.Drawing.Size(136, 23);
            this.txtDbPassword.TabIndex = 36;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(13, 178);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.TabIndex = 37;
            this.label5.Text = "Password:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.iconAlarmDatabase);
            this.panel1.Controls.Add(this.bPgAdmin);
            this.panel1.Controls.Add(this.bImportDb);
            this.panel1.Controls.Add(this.bBackup);
            this.panel1.Controls.Add(this.bCancellaDati);
            this.panel1.Controls.Add(this.bApply);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtDbName);
            this.panel1.Controls.Add(this.txtIpDb);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtDbUsername);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.nUpDownDbPort);
            this.panel1.Controls.Add(this.bTestServer);
            this.panel1.Controls.Add(this.txtDbPassword);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 450);
            this.panel1.TabIndex = 40;
            // 
            // bPgAdmin
            // 
            this.bPgAdmin.BackColor = System.Drawing.Color.Transparent;
            this.bPgAdmin.FlatAppearance.BorderSize = 0;
            this.bPgAdmin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bPgAdmin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bPgAdmin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPgAdmin.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bPgAdmin.ForeColor = System.Drawing.Color.Transparent;
            this.bPgAdmin.IconChar = FontAwesome.Sharp.IconChar.Database;
            this.bPgAdmin.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bPgAdmin.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.bPgAdmin.IconSize = 30;
            this.bPgAdmin.Location = new System.Drawing.Point(41, 283);
            this.bPgAdmin.Name = "bPgAdmin";
            this.bPgAdmin.Size = new System.Drawing.Size(65, 50);
            this.bPgAdmin.TabIndex = 47;
            this.bPgAdmin.Text = "Admin";
            this.bPgAdmin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bPgAdmin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bPgAdmin.UseVisualStyleBackColor = false;
            this.bPgAdmin.Click += new System.EventHandler(this.bPgAdmin_Click);
            this.bPgAdmin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bPgAdmin.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bPgAdmin.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bPgAdmin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // bImportDb
            // 
            this.bImportDb.BackColor = System.Drawing.Color.Transparent;
            this.bImportDb.FlatAppearance.BorderSize = 0;
            this.bImportDb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bImportDb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bImportDb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bImportDb.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bImportDb.ForeColor = System.Drawing.Color.Transparent;
            this.bImportDb.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            this.bImportDb.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bImportDb.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.bImportDb.IconSize = 30;
            this.bImportDb.Location = new System.Drawing.Point(205, 283);
            this.bImportDb.Name = "bImportDb";
            this.bImportDb.Size = new System.Drawing.Size(65, 50);
            this.bImportDb.TabIndex = 46;
            this.bImportDb.Text = "Nuovo";
            this.bImportDb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bImportDb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bImportDb.UseVisualStyleBackColor = false;
            this.bImportDb.Visible = false;
            this.bImportDb.Click += new System.EventHandler(this.bImportDb_Click);
            this.bImportDb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bImportDb.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bImportDb.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bImportDb.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // bBackup
            // 
            this.bBackup.BackColor = System.Drawing.Color.Transparent;
            this.bBackup.FlatAppearance.BorderSize = 0;
            this.bBackup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bBackup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bBackup.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bBackup.ForeColor = System.Drawing.Color.Transparent;
            this.bBackup.IconChar = FontAwesome.Sharp.IconChar.Download;
            this.bBackup.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bBackup.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.bBackup.IconSize = 30;
            this.bBackup.Location = new System.Drawing.Point(123, 283);
            this.bBackup.Name = "bBackup";
            this.bBackup.Size = new System.Drawing.Size(65, 50);
            this.bBackup.TabIndex = 43;
            this.bBackup.Text = "Backup";
            this.bBackup.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bBackup.UseVisualStyleBackColor = false;
            this.bBackup.Click += new System.EventHandler(this.bBackup_Click);
            this.bBackup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bBackup.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bBackup.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bBackup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // bCancellaDati
            // 
            this.bCancellaDati.BackColor = System.Drawing.Color.Transparent;
            this.bCancellaDati.FlatAppearance.BorderSize = 0;
            this.bCancellaDati.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bCancellaDati.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bCancellaDati.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancellaDati.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bCancellaDati.ForeColor = System.Drawing.Color.Transparent;
            this.bCancellaDati.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            this.bCancellaDati.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bCancellaDati.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.bCancellaDati.IconSize = 30;
            this.bCancellaDati.Location = new System.Drawing.Point(287, 283);
            this.bCancellaDati.Name = "bCancellaDati";
            this.bCancellaDati.Size = new System.Drawing.Size(70, 68);
            this.bCancellaDati.TabIndex = 44;
            this.bCancellaDati.Text = "Cancella Dati";
            this.bCancellaDati.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bCancellaDati.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bCancellaDati.UseVisualStyleBackColor = false;
            this.bCancellaDati.Visible = false;
            this.bCancellaDati.Click += new System.EventHandler(this.bCancellaDati_Click);
            this.bCancellaDati.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bCancellaDati.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bCancellaDati.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bCancellaDati.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // bApply
            // 
            this.bApply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(113)))), ((int)(((byte)(37)))));
            this.bApply.FlatAppearance.BorderSize = 0;
            this.bApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bApply.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bApply.ForeColor = System.Drawing.Color.White;
            this.bApply.IconChar = FontAwesome.Sharp.IconChar.FloppyDisk;
            this.bApply.IconColor = System.Drawing.Color.White;
            this.bApply.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.bApply.IconSize = 25;
            this.bApply.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bApply.Location = new System.Drawing.Point(120, 216);
            this.bApply.Name = "bApply";
            this.bApply.Size = new System.Drawing.Size(136, 35);
            this.bApply.TabIndex = 42;
            this.bApply.Text = global::CyleRel.Properties.resource.save;
            this.bApply.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bApply.UseVisualStyleBackColor = false;
            this.bApply.Click += new System.EventHandler(this.bApply_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(13, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 41;
            this.label1.Text = "DB Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDbName
            // 
            this.txtDbName.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDbName.Location = new System.Drawing.Point(120, 93);
            this.txtDbName.Name = "txtDbName";
            this.txtDbName.Size = new System.Drawing.Size(136, 23);
            this.txtDbName.TabIndex = 40;
            // 
            // iconAlarmDatabase
            // 
            this.iconAlarmDatabase.BackColor = System.Drawing.Color.Transparent;
            this.iconAlarmDatabase.ForeColor = System.Drawing.Color.OrangeRed;
            this.iconAlarmDatabase.IconChar = FontAwesome.Sharp.IconChar.CircleExclamation;
            this.iconAlarmDatabase.IconColor = System.Drawing.Color.OrangeRed;
            this.iconAlarmDatabase.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconAlarmDatabase.IconSize = 20;
            this.iconAlarmDatabase.Location = new System.Drawing.Point(267, 96);
            this.iconAlarmDatabase.Name = "iconAlarmDatabase";
            this.iconAlarmDatabase.Size = new System.Drawing.Size(20, 20);
            this.iconAlarmDatabase.TabIndex = 48;
            this.iconAlarmDatabase.TabStop = false;
            this.toolTip1.SetToolTip(this.iconAlarmDatabase, "Database non presente");
            this.iconAlarmDatabase.Visible = false;
            // 
            // set_database
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panel1);
            this.Name = "set_database";
            this.Text = "set_database";
            this.Load += new System.EventHandler(this.set_database_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownDbPort)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconAlarmDatabase)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox txtIpDb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDbUsername;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt nUpDownDbPort;
        private FontAwesome.Sharp.IconButton bTestServer;
        private System.Windows.Forms.TextBox txtDbPassword;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDbName;
        private FontAwesome.Sharp.IconButton bApply;
        private FontAwesome.Sharp.IconButton bBackup;
        private FontAwesome.Sharp.IconButton bCancellaDati;
        private FontAwesome.Sharp.IconButton bImportDb;
        private FontAwesome.Sharp.IconButton bPgAdmin;
        private FontAwesome.Sharp.IconPictureBox iconAlarmDatabase;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
