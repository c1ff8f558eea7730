namespace CyleRel.forms
{
    partial class splash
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
            components = new System.ComponentModel.Container();
            picLogo = new PictureBox();
            lblVersion = new Label();
            t_close = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
            SuspendLayout();
            // 
            // picLogo
            // 
            picLogo.BackColor = Color.Transparent;
            picLogo.Image = CyleRel.Properties.Resources.logo_scritta_540x264;
            picLogo.Location = new Point(30, 20);
            picLogo.Name = "picLogo";
            picLogo.Size = new Size(540, 264);
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picLogo.TabIndex = 0;
            picLogo.TabStop = false;
            // 
            // lblVersion
            // 
            lblVersion.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lblVersion.ForeColor = Color.White;
            lblVersion.Location = new Point(30, 290);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(540, 20);
            lblVersion.TabIndex = 1;
            lblVersion.Text = "v 1.0.0.0";
            lblVersion.TextAlign = ContentAlignment.MiddleRight;
            // 
            // t_close
            // 
            t_close.Interval = 2500;
            t_close.Tick += t_close_Tick;
            // 
            // splash
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(33, 33, 33);
            ClientSize = new Size(600, 330);
            Controls.Add(lblVersion);
            Controls.Add(picLogo);
            FormBorderStyle = FormBorderStyle.None;
            Name = "splash";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "splash";
            Shown += splash_Shown;
            ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
            ResumeLayout(false);
        }

        private PictureBox picLogo;
        private Label lblVersion;
        private System.Windows.Forms.Timer t_close;
    }
}
