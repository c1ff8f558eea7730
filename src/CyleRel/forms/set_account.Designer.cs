namespace CyleRel.forms
{
    partial class set_account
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
            this.label9 = new System.Windows.Forms.Label();
            this.bLogoutLive = new FontAwesome.Sharp.IconButton();
            this.bLogoutCloud = new FontAwesome.Sharp.IconButton();
            this.lblAccountCloud = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblAccountLive = new System.Windows.Forms.Label();
            this.bLoginLive = new FontAwesome.Sharp.IconButton();
            this.bLoginCloud = new FontAwesome.Sharp.IconButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelFidal = new System.Windows.Forms.Panel();
            this.lblPasswordFidal = new System.Windows.Forms.Label();
            this.lblUsernameFidal = new System.Windows.Forms.Label();
            this.txtPasswordFidal = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.txtUsernameFidal = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.lblTitoloFidal = new System.Windows.Forms.Label();
            this.bApply2 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordFidal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsernameFidal)).BeginInit();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(22, 95);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 18);
            this.label9.TabIndex = 49;
            this.label9.Text = "Cloud VelmeTra";
            // 
            // bLogoutLive
            // 
            this.bLogoutLive.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bLogoutLive.FlatAppearance.BorderSize = 0;
            this.bLogoutLive.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bLogoutLive.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bLogoutLive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bLogoutLive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.bLogoutLive.ForeColor = System.Drawing.Color.White;
            this.bLogoutLive.IconChar = FontAwesome.Sharp.IconChar.PowerOff;
            this.bLogoutLive.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bLogoutLive.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bLogoutLive.IconSize = 28;
            this.bLogoutLive.Location = new System.Drawing.Point(22, 47);
            this.bLogoutLive.Name = "bLogoutLive";
            this.bLogoutLive.Size = new System.Drawing.Size(30, 30);
            this.bLogoutLive.TabIndex = 44;
            this.bLogoutLive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bLogoutLive.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.bLogoutLive, "Logout");
            this.bLogoutLive.UseVisualStyleBackColor = false;
            this.bLogoutLive.Visible = false;
            this.bLogoutLive.Click += new System.EventHandler(this.bLogoutLive_Click);
            // 
            // bLogoutCloud
            // 
            this.bLogoutCloud.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bLogoutCloud.FlatAppearance.BorderSize = 0;
            this.bLogoutCloud.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bLogoutCloud.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bLogoutCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bLogoutCloud.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.bLogoutCloud.ForeColor = System.Drawing.Color.White;
            this.bLogoutCloud.IconChar = FontAwesome.Sharp.IconChar.PowerOff;
            this.bLogoutCloud.IconColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.bLogoutCloud.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bLogoutCloud.IconSize = 28;
            this.bLogoutCloud.Location = new System.Drawing.Point(22, 123);
            this.bLogoutCloud.Name = "bLogoutCloud";
            this.bLogoutCloud.Size = new System.Drawing.Size(30, 30);
            this.bLogoutCloud.TabIndex = 45;
            this.bLogoutCloud.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bLogoutCloud.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.bLogoutCloud, "Logout");
            this.bLogoutCloud.UseVisualStyleBackColor = false;
            this.bLogoutCloud.Visible = false;
            this.bLogoutCloud.Click += new System.EventHandler(this.bLogoutCloud_Click);
            // 
            // lblAccountCloud
            // 
            this.lblAccountCloud.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblAccountCloud.ForeColor = System.Drawing.Color.White;
            this.lblAccountCloud.Location = new System.Drawing.Point(58, 126);
            this.lblAccountCloud.Name = "lblAccountCloud";
            this.lblAccountCloud.Size = new System.Drawing.Size(201, 23);
            this.lblAccountCloud.TabIndex = 47;
            this.lblAccountCloud.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAccountCloud.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(22, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(121, 18);
            this.label8.TabIndex = 48;
            this.label8.Text = "Live VelmeTra";
            // 
            // lblAccountLive
            // 
            this.lblAccountLive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblAccountLive.ForeColor = System.Drawing.Color.White;
            this.lblAccountLive.Location = new System.Drawing.Point(58, 50);
            this.lblAccountLive.Name = "lblAccountLive";
            this.lblAccountLive.Size = new System.Drawing.Size(201, 23);
            this.lblAccountLive.TabIndex = 46;
            this.lblAccountLive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAccountLive.Visible = false;
            // 
            // bLoginLive
            // 
            this.bLoginLive.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bLoginLive.FlatAppearance.BorderSize = 0;
            this.bLoginLive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bLoginLive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.bLoginLive.ForeColor = System.Drawing.Color.White;
            this.bLoginLive.IconChar = FontAwesome.Sharp.IconChar.User;
            this.bLoginLive.IconColor = System.Drawing.Color.White;
            this.bLoginLive.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bLoginLive.IconSize = 28;
            this.bLoginLive.Location = new System.Drawing.Point(22, 42);
            this.bLoginLive.Name = "bLoginLive";
            this.bLoginLive.Size = new System.Drawing.Size(237, 38);
            this.bLoginLive.TabIndex = 42;
            this.bLoginLive.Text = "Login live.velmetra";
            this.bLoginLive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bLoginLive.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bLoginLive.UseVisualStyleBackColor = false;
            this.bLoginLive.Click += new System.EventHandler(this.bLoginLive_Click);
            // 
            // bLoginCloud
            // 
            this.bLoginCloud.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.bLoginCloud.FlatAppearance.BorderSize = 0;
            this.bLoginCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bLoginCloud.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.bLoginCloud.ForeColor = System.Drawing.Color.White;
            this.bLoginCloud.IconChar = FontAwesome.Sharp.IconChar.User;
            this.bLoginCloud.IconColor = System.Drawing.Color.White;
            this.bLoginCloud.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bLoginCloud.IconSize = 28;
            this.bLoginCloud.Location = new System.Drawing.Point(22, 118);
            this.bLoginCloud.Name = "bLoginCloud";
            this.bLoginCloud.Size = new System.Drawing.Size(237, 38);
            this.bLoginCloud.TabIndex = 43;
            this.bLoginCloud.Text = "Login cloud.velmetra";
            this.bLoginCloud.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bLoginCloud.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bLoginCloud.UseVisualStyleBackColor = false;
            this.bLoginCloud.Click += new System.EventHandler(this.bLoginCloud_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.panelFidal);
            this.panel1.Controls.Add(this.lblPasswordFidal);
            this.panel1.Controls.Add(this.lblUsernameFidal);
            this.panel1.Controls.Add(this.txtPasswordFidal);
            this.panel1.Controls.Add(this.txtUsernameFidal);
            this.panel1.Controls.Add(this.lblTitoloFidal);
            this.panel1.Controls.Add(this.bApply2);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.bLogoutLive);
            this.panel1.Controls.Add(this.bLogoutCloud);
            this.panel1.Controls.Add(this.lblAccountCloud);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lblAccountLive);
            this.panel1.Controls.Add(this.bLoginLive);
            this.panel1.Controls.Add(this.bLoginCloud);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 450);
            this.panel1.TabIndex = 50;
            // 
            // panelFidal
            // 
            this.panelFidal.BackColor = System.Drawing.Color.White;
            this.panelFidal.ForeColor = System.Drawing.Color.White;
            this.panelFidal.Location = new System.Drawing.Point(11, 204);
            this.panelFidal.Name = "panelFidal";
            this.panelFidal.Size = new System.Drawing.Size(250, 3);
            this.panelFidal.TabIndex = 95;
            this.panelFidal.Visible = false;
            // 
            // lblPasswordFidal
            // 
            this.lblPasswordFidal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblPasswordFidal.ForeColor = System.Drawing.Color.White;
            this.lblPasswordFidal.Location = new System.Drawing.Point(10, 254);
            this.lblPasswordFidal.Name = "lblPasswordFidal";
            this.lblPasswordFidal.Size = new System.Drawing.Size(108, 20);
            this.lblPasswordFidal.TabIndex = 94;
            this.lblPasswordFidal.Text = "Password:";
            this.lblPasswordFidal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPasswordFidal.Visible = false;
            // 
            // lblUsernameFidal
            // 
            this.lblUsernameFidal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblUsernameFidal.ForeColor = System.Drawing.Color.White;
            this.lblUsernameFidal.Location = new System.Drawing.Point(10, 226);
            this.lblUsernameFidal.Name = "lblUsernameFidal";
            this.lblUsernameFidal.Size = new System.Drawing.Size(108, 20);
            this.lblUsernameFidal.TabIndex = 93;
            this.lblUsernameFidal.Text = "Username:";
            this.lblUsernameFidal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUsernameFidal.Visible = false;
            // 
            // txtPasswordFidal
            // 
            this.txtPasswordFidal.BeforeTouchSize = new System.Drawing.Size(136, 22);
            this.txtPasswordFidal.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtPasswordFidal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPasswordFidal.FocusBorderColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.txtPasswordFidal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtPasswordFidal.Location = new System.Drawing.Point(125, 254);
            this.txtPasswordFidal.Name = "txtPasswordFidal";
            this.txtPasswordFidal.Size = new System.Drawing.Size(136, 22);
            this.txtPasswordFidal.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            this.txtPasswordFidal.TabIndex = 92;
            this.txtPasswordFidal.ThemeName = "Metro";
            this.txtPasswordFidal.Visible = false;
            // 
            // txtUsernameFidal
            // 
            this.txtUsernameFidal.BeforeTouchSize = new System.Drawing.Size(136, 22);
            this.txtUsernameFidal.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtUsernameFidal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUsernameFidal.FocusBorderColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.txtUsernameFidal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtUsernameFidal.Location = new System.Drawing.Point(125, 224);
            this.txtUsernameFidal.Name = "txtUsernameFidal";
            this.txtUsernameFidal.Size = new System.Drawing.Size(136, 22);
            this.txtUsernameFidal.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            this.txtUsernameFidal.TabIndex = 91;
            this.txtUsernameFidal.ThemeName = "Metro";
            this.txtUsernameFidal.Visible = false;
            // 
            // lblTitoloFidal
            // 
            this.lblTitoloFidal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTitoloFidal.ForeColor = System.Drawing.Color.White;
            this.lblTitoloFidal.Location = new System.Drawing.Point(106, 181);
            this.lblTitoloFidal.Name = "lblTitoloFidal";
            this.lblTitoloFidal.Size = new System.Drawing.Size(153, 20);
            this.lblTitoloFidal.TabIndex = 90;
            this.lblTitoloFidal.Text = "DATABASE FIDAL";
            this.lblTitoloFidal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTitoloFidal.Visible = false;
            // 
            // bApply2
            // 
            this.bApply2.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bApply2.FlatAppearance.BorderSize = 0;
            this.bApply2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bApply2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bApply2.ForeColor = System.Drawing.Color.White;
            this.bApply2.Location = new System.Drawing.Point(11, 294);
            this.bApply2.Name = "bApply2";
            this.bApply2.Size = new System.Drawing.Size(250, 30);
            this.bApply2.TabIndex = 89;
            this.bApply2.Text = CyleRel.Properties.resource.save;
            this.bApply2.UseVisualStyleBackColor = false;
            this.bApply2.Visible = false;
            this.bApply2.Click += new System.EventHandler(this.bApply2_Click);
            // 
            // set_account
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panel1);
            this.Name = "set_account";
            this.Text = "set_account";
            this.Load += new System.EventHandler(this.set_account_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordFidal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsernameFidal)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label9;
        private FontAwesome.Sharp.IconButton bLogoutLive;
        private FontAwesome.Sharp.IconButton bLogoutCloud;
        private System.Windows.Forms.Label lblAccountCloud;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblAccountLive;
        private FontAwesome.Sharp.IconButton bLoginLive;
        private FontAwesome.Sharp.IconButton bLoginCloud;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelFidal;
        private System.Windows.Forms.Label lblPasswordFidal;
        private System.Windows.Forms.Label lblUsernameFidal;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtPasswordFidal;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtUsernameFidal;
        private System.Windows.Forms.Label lblTitoloFidal;
        private System.Windows.Forms.Button bApply2;
    }
}
