namespace CyleRel.forms;

partial class privacy_policy
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label lbl_accetta;
    private FontAwesome.Sharp.IconButton bAccetta;
    private System.Windows.Forms.Button bProcedi;
    private FontAwesome.Sharp.IconButton bClose;
    private System.Windows.Forms.Panel panel1;
    private Syncfusion.Windows.Forms.Tools.TextBoxExt txtPrivacyPolicy;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        lbl_accetta = new System.Windows.Forms.Label();
        bAccetta = new FontAwesome.Sharp.IconButton();
        bProcedi = new System.Windows.Forms.Button();
        bClose = new FontAwesome.Sharp.IconButton();
        panel1 = new System.Windows.Forms.Panel();
        txtPrivacyPolicy = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
        panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)txtPrivacyPolicy).BeginInit();
        SuspendLayout();
        // 
        // lbl_accetta
        // 
        lbl_accetta.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        lbl_accetta.ForeColor = System.Drawing.Color.Black;
        lbl_accetta.Location = new System.Drawing.Point(150, 388);
        lbl_accetta.Name = "lbl_accetta";
        lbl_accetta.Size = new System.Drawing.Size(121, 20);
        lbl_accetta.TabIndex = 73;
        lbl_accetta.Text = "Accetta:";
        lbl_accetta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // bAccetta
        // 
        bAccetta.BackColor = System.Drawing.Color.Transparent;
        bAccetta.FlatAppearance.BorderSize = 0;
        bAccetta.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        bAccetta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
        bAccetta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        bAccetta.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        bAccetta.ForeColor = System.Drawing.Color.Transparent;
        bAccetta.IconChar = FontAwesome.Sharp.IconChar.Square;
        bAccetta.IconColor = System.Drawing.Color.Black;
        bAccetta.IconFont = FontAwesome.Sharp.IconFont.Auto;
        bAccetta.IconSize = 24;
        bAccetta.Location = new System.Drawing.Point(274, 386);
        bAccetta.Name = "bAccetta";
        bAccetta.Size = new System.Drawing.Size(25, 25);
        bAccetta.TabIndex = 72;
        bAccetta.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        bAccetta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        bAccetta.UseVisualStyleBackColor = false;
        bAccetta.Click += new System.EventHandler(bAccetta_Click);
        // 
        // bProcedi
        // 
        bProcedi.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
        bProcedi.Enabled = false;
        bProcedi.FlatAppearance.BorderSize = 0;
        bProcedi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        bProcedi.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        bProcedi.ForeColor = System.Drawing.Color.White;
        bProcedi.Location = new System.Drawing.Point(363, 382);
        bProcedi.Name = "bProcedi";
        bProcedi.Size = new System.Drawing.Size(136, 30);
        bProcedi.TabIndex = 74;
        bProcedi.Text = "Procedi";
        bProcedi.UseVisualStyleBackColor = false;
        bProcedi.Click += new System.EventHandler(bProcedi_Click);
        // 
        // bClose
        // 
        bClose.BackColor = System.Drawing.Color.Transparent;
        bClose.FlatAppearance.BorderSize = 0;
        bClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        bClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
        bClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        bClose.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        bClose.ForeColor = System.Drawing.Color.Transparent;
        bClose.IconChar = FontAwesome.Sharp.IconChar.X;
        bClose.IconColor = System.Drawing.Color.Black;
        bClose.IconFont = FontAwesome.Sharp.IconFont.Regular;
        bClose.IconSize = 18;
        bClose.Location = new System.Drawing.Point(486, 4);
        bClose.Name = "bClose";
        bClose.Size = new System.Drawing.Size(20, 20);
        bClose.TabIndex = 75;
        bClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        bClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        bClose.UseVisualStyleBackColor = false;
        bClose.Click += new System.EventHandler(bClose_Click);
        // 
        // panel1
        // 
        panel1.Controls.Add(txtPrivacyPolicy);
        panel1.Location = new System.Drawing.Point(7, 26);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(500, 351);
        panel1.TabIndex = 76;
        // 
        // txtPrivacyPolicy
        // 
        txtPrivacyPolicy.BeforeTouchSize = new System.Drawing.Size(500, 351);
        txtPrivacyPolicy.Dock = System.Windows.Forms.DockStyle.Fill;
        txtPrivacyPolicy.Location = new System.Drawing.Point(0, 0);
        txtPrivacyPolicy.Multiline = true;
        txtPrivacyPolicy.Name = "txtPrivacyPolicy";
        txtPrivacyPolicy.ReadOnly = true;
        txtPrivacyPolicy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        txtPrivacyPolicy.Size = new System.Drawing.Size(500, 351);
        txtPrivacyPolicy.TabIndex = 0;
        // 
        // privacy_policy
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(511, 421);
        Controls.Add(panel1);
        Controls.Add(bClose);
        Controls.Add(bProcedi);
        Controls.Add(lbl_accetta);
        Controls.Add(bAccetta);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        Name = "privacy_policy";
        ShowIcon = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "privacy_policy";
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)txtPrivacyPolicy).EndInit();
        ResumeLayout(false);
    }
}
