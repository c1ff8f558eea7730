using FontAwesome.Sharp;

namespace CyleRel.forms
{
    partial class form_settings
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
            panel1 = new Panel();
            bChip = new IconButton();
            spacebChip = new Panel();
            bLed = new IconButton();
            spacebLed = new Panel();
            bSupport = new IconButton();
            spacebSupport = new Panel();
            bAccount = new IconButton();
            spacebAccount = new Panel();
            bDatabase = new IconButton();
            spacebDatabase = new Panel();
            pnlChildSettings = new Panel();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(spacebChip);
            panel1.Controls.Add(bChip);
            panel1.Controls.Add(spacebLed);
            panel1.Controls.Add(bLed);
            panel1.Controls.Add(spacebSupport);
            panel1.Controls.Add(bSupport);
            panel1.Controls.Add(spacebAccount);
            panel1.Controls.Add(bAccount);
            panel1.Controls.Add(spacebDatabase);
            panel1.Controls.Add(bDatabase);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(10, 10);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(0, 10, 0, 0);
            panel1.Size = new Size(156, 668);
            panel1.TabIndex = 43;
            // 
            // bChip
            // 
            bChip.BackColor = Color.FromArgb(88, 88, 88);
            bChip.Dock = DockStyle.Top;
            bChip.FlatAppearance.BorderSize = 0;
            bChip.FlatStyle = FlatStyle.Flat;
            bChip.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bChip.ForeColor = Color.White;
            bChip.IconChar = FontAwesome.Sharp.IconChar.Tag;
            bChip.IconColor = Color.White;
            bChip.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bChip.IconSize = 28;
            bChip.ImageAlign = ContentAlignment.MiddleLeft;
            bChip.Location = new Point(0, 238);
            bChip.Name = "bChip";
            bChip.Size = new Size(156, 47);
            bChip.TabIndex = 5;
            bChip.Text = "Chip";
            bChip.TextAlign = ContentAlignment.MiddleLeft;
            bChip.TextImageRelation = TextImageRelation.ImageBeforeText;
            bChip.UseVisualStyleBackColor = false;
            bChip.Click += bChip_Click;
            // 
            // spacebChip
            // 
            spacebChip.Dock = DockStyle.Top;
            spacebChip.Location = new Point(0, 285);
            spacebChip.Name = "spacebChip";
            spacebChip.Size = new Size(156, 10);
            // 
            // bLed
            // 
            bLed.BackColor = Color.FromArgb(88, 88, 88);
            bLed.Dock = DockStyle.Top;
            bLed.FlatAppearance.BorderSize = 0;
            bLed.FlatStyle = FlatStyle.Flat;
            bLed.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bLed.ForeColor = Color.White;
            bLed.IconChar = FontAwesome.Sharp.IconChar.Desktop;
            bLed.IconColor = Color.White;
            bLed.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bLed.IconSize = 28;
            bLed.ImageAlign = ContentAlignment.MiddleLeft;
            bLed.Location = new Point(0, 181);
            bLed.Name = "bLed";
            bLed.Size = new Size(156, 47);
            bLed.TabIndex = 4;
            bLed.Text = "Pannello LED";
            bLed.TextAlign = ContentAlignment.MiddleLeft;
            bLed.TextImageRelation = TextImageRelation.ImageBeforeText;
            bLed.UseVisualStyleBackColor = false;
            bLed.Click += bLed_Click;
            // 
            // spacebLed
            // 
            spacebLed.Dock = DockStyle.Top;
            spacebLed.Location = new Point(0, 228);
            spacebLed.Name = "spacebLed";
            spacebLed.Size = new Size(156, 10);
            // 
            // bSupport
            // 
            bSupport.BackColor = Color.FromArgb(88, 88, 88);
            bSupport.Dock = DockStyle.Top;
            bSupport.FlatAppearance.BorderSize = 0;
            bSupport.FlatStyle = FlatStyle.Flat;
            bSupport.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bSupport.ForeColor = Color.White;
            bSupport.IconChar = FontAwesome.Sharp.IconChar.CommentDots;
            bSupport.IconColor = Color.White;
            bSupport.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bSupport.IconSize = 28;
            bSupport.ImageAlign = ContentAlignment.MiddleLeft;
            bSupport.Location = new Point(0, 124);
            bSupport.Name = "bSupport";
            bSupport.Size = new Size(156, 47);
            bSupport.TabIndex = 3;
            bSupport.Text = "Supporto";
            bSupport.TextAlign = ContentAlignment.MiddleLeft;
            bSupport.TextImageRelation = TextImageRelation.ImageBeforeText;
            bSupport.UseVisualStyleBackColor = false;
            bSupport.Click += bSupport_Click;
            // 
            // spacebSupport
            // 
            spacebSupport.Dock = DockStyle.Top;
            spacebSupport.Location = new Point(0, 171);
            spacebSupport.Name = "spacebSupport";
            spacebSupport.Size = new Size(156, 10);
            // 
            // bAccount
            // 
            bAccount.BackColor = Color.FromArgb(88, 88, 88);
            bAccount.Dock = DockStyle.Top;
            bAccount.FlatAppearance.BorderSize = 0;
            bAccount.FlatStyle = FlatStyle.Flat;
            bAccount.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bAccount.ForeColor = Color.White;
            bAccount.IconChar = FontAwesome.Sharp.IconChar.User;
            bAccount.IconColor = Color.White;
            bAccount.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bAccount.IconSize = 28;
            bAccount.ImageAlign = ContentAlignment.MiddleLeft;
            bAccount.Location = new Point(0, 67);
            bAccount.Name = "bAccount";
            bAccount.Size = new Size(156, 47);
            bAccount.TabIndex = 2;
            bAccount.Text = "Account";
            bAccount.TextAlign = ContentAlignment.MiddleLeft;
            bAccount.TextImageRelation = TextImageRelation.ImageBeforeText;
            bAccount.UseVisualStyleBackColor = false;
            bAccount.Click += bAccount_Click;
            // 
            // spacebAccount
            // 
            spacebAccount.Dock = DockStyle.Top;
            spacebAccount.Location = new Point(0, 114);
            spacebAccount.Name = "spacebAccount";
            spacebAccount.Size = new Size(156, 10);
            // 
            // bDatabase
            // 
            bDatabase.BackColor = Color.FromArgb(88, 88, 88);
            bDatabase.Dock = DockStyle.Top;
            bDatabase.FlatAppearance.BorderSize = 0;
            bDatabase.FlatStyle = FlatStyle.Flat;
            bDatabase.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bDatabase.ForeColor = Color.White;
            bDatabase.IconChar = FontAwesome.Sharp.IconChar.Database;
            bDatabase.IconColor = Color.White;
            bDatabase.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bDatabase.IconSize = 28;
            bDatabase.ImageAlign = ContentAlignment.MiddleLeft;
            bDatabase.Location = new Point(0, 10);
            bDatabase.Name = "bDatabase";
            bDatabase.Size = new Size(156, 47);
            bDatabase.TabIndex = 1;
            bDatabase.Text = "Database";
            bDatabase.TextAlign = ContentAlignment.MiddleLeft;
            bDatabase.TextImageRelation = TextImageRelation.ImageBeforeText;
            bDatabase.UseVisualStyleBackColor = false;
            bDatabase.Click += bDatabase_Click;
            // 
            // spacebDatabase
            // 
            spacebDatabase.Dock = DockStyle.Top;
            spacebDatabase.Location = new Point(0, 57);
            spacebDatabase.Name = "spacebDatabase";
            spacebDatabase.Size = new Size(156, 10);
            // 
            // pnlChildSettings
            // 
            pnlChildSettings.AutoScroll = true;
            pnlChildSettings.BackColor = Color.FromArgb(120, 120, 120);
            pnlChildSettings.Dock = DockStyle.Fill;
            pnlChildSettings.Location = new Point(166, 10);
            pnlChildSettings.Name = "pnlChildSettings";
            pnlChildSettings.Size = new Size(966, 668);
            pnlChildSettings.TabIndex = 44;
            // 
            // form_settings
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.FromArgb(88, 88, 88);
            ClientSize = new Size(1142, 688);
            Controls.Add(pnlChildSettings);
            Controls.Add(panel1);
            Name = "form_settings";
            Padding = new Padding(10);
            Text = "Impostazioni";
            Load += form_settings_Load;
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Panel panel1;
        private IconButton bChip;
        private Panel spacebChip;
        private IconButton bLed;
        private Panel spacebLed;
        private IconButton bSupport;
        private Panel spacebSupport;
        private IconButton bAccount;
        private Panel spacebAccount;
        private IconButton bDatabase;
        private Panel spacebDatabase;
        private Panel pnlChildSettings;
    }
}
