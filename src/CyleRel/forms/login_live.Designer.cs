namespace CyleRel.forms
{
    partial class login_live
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
            lblTitle = new Label();
            lblUsername = new Label();
            txtUsername = new TextBox();
            lblPassword = new Label();
            txtPassword = new TextBox();
            bLogin = new Button();
            bClose = new FontAwesome.Sharp.IconButton();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(20, 15);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(300, 25);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Accedi a Live";
            // 
            // lblUsername
            // 
            lblUsername.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lblUsername.ForeColor = Color.White;
            lblUsername.Location = new Point(20, 60);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new Size(90, 23);
            lblUsername.TabIndex = 1;
            lblUsername.Text = "Email:";
            lblUsername.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtUsername
            // 
            txtUsername.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            txtUsername.Location = new Point(115, 60);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new Size(245, 22);
            txtUsername.TabIndex = 2;
            // 
            // lblPassword
            // 
            lblPassword.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lblPassword.ForeColor = Color.White;
            lblPassword.Location = new Point(20, 95);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(90, 23);
            lblPassword.TabIndex = 3;
            lblPassword.Text = "Password:";
            lblPassword.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtPassword
            // 
            txtPassword.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            txtPassword.Location = new Point(115, 95);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(245, 22);
            txtPassword.TabIndex = 4;
            txtPassword.UseSystemPasswordChar = true;
            // 
            // bLogin
            // 
            bLogin.BackColor = Color.FromArgb(234, 113, 17);
            bLogin.FlatAppearance.BorderSize = 0;
            bLogin.FlatStyle = FlatStyle.Flat;
            bLogin.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bLogin.ForeColor = Color.White;
            bLogin.Location = new Point(240, 135);
            bLogin.Name = "bLogin";
            bLogin.Size = new Size(120, 30);
            bLogin.TabIndex = 5;
            bLogin.Text = "Accedi";
            bLogin.UseVisualStyleBackColor = false;
            bLogin.Click += bLogin_Click;
            // 
            // bClose
            // 
            bClose.BackColor = Color.Transparent;
            bClose.FlatAppearance.BorderSize = 0;
            bClose.FlatStyle = FlatStyle.Flat;
            bClose.IconChar = FontAwesome.Sharp.IconChar.X;
            bClose.IconColor = Color.White;
            bClose.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bClose.IconSize = 18;
            bClose.Location = new Point(350, 5);
            bClose.Name = "bClose";
            bClose.Size = new Size(25, 25);
            bClose.TabIndex = 7;
            bClose.UseVisualStyleBackColor = false;
            bClose.Click += bClose_Click;
            // 
            // login_live
            // 
            AcceptButton = bLogin;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(88, 88, 88);
            CancelButton = bClose;
            ClientSize = new Size(380, 180);
            Controls.Add(bClose);
            Controls.Add(bLogin);
            Controls.Add(txtPassword);
            Controls.Add(lblPassword);
            Controls.Add(txtUsername);
            Controls.Add(lblUsername);
            Controls.Add(lblTitle);
            FormBorderStyle = FormBorderStyle.None;
            Name = "login_live";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Accedi a Live";
            ResumeLayout(false);
            PerformLayout();
        }

        private Label lblTitle;
        private Label lblUsername;
        private TextBox txtUsername;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button bLogin;
        private FontAwesome.Sharp.IconButton bClose;
    }
}
