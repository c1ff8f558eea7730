using System.Drawing;
using System.Windows.Forms;

namespace DalreDor.Controls;

partial class dev_detail_local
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        Syncfusion.Windows.Forms.Tools.SliderCollection sliderCollection1 = new Syncfusion.Windows.Forms.Tools.SliderCollection();
        lblID = new Label();
        lblIp = new Label();
        bStartStopRF = new FontAwesome.Sharp.IconButton();
        txtCountChip = new RichTextBox();
        label2 = new Label();
        bWeb = new FontAwesome.Sharp.IconButton();
        pnlStatus = new Panel();
        panel1 = new Panel();
        lblDbId = new Label();
        lblCloudId = new Label();
        devType = new FontAwesome.Sharp.IconPictureBox();
        bApplyLabel = new FontAwesome.Sharp.IconButton();
        toggleConnect = new Syncfusion.Windows.Forms.Tools.ToggleButton();
        bDelete = new FontAwesome.Sharp.IconButton();
        txtLabel = new TextBox();
        iconStatus = new FontAwesome.Sharp.IconPictureBox();
        toolTip1 = new ToolTip(components);
        panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)devType).BeginInit();
        ((System.ComponentModel.ISupportInitialize)toggleConnect).BeginInit();
        ((System.ComponentModel.ISupportInitialize)iconStatus).BeginInit();
        SuspendLayout();
        // 
        // lblID
        // 
        lblID.AutoSize = true;
        lblID.BackColor = Color.Transparent;
        lblID.Font = new Font("Roboto", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
        lblID.ForeColor = Color.FromArgb(80, 80, 80);
        lblID.Location = new Point(57, 9);
        lblID.Name = "lblID";
        lblID.Size = new Size(46, 15);
        lblID.TabIndex = 0;
        lblID.Text = "BOX48";
        // 
        // lblIp
        // 
        lblIp.BackColor = Color.Transparent;
        lblIp.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
        lblIp.ForeColor = Color.FromArgb(80, 80, 80);
        lblIp.Location = new Point(57, 30);
        lblIp.Name = "lblIp";
        lblIp.Size = new Size(101, 17);
        lblIp.TabIndex = 1;
        lblIp.Text = "192.168.1.101";
        // 
        // bStartStopRF
        // 
        bStartStopRF.BackColor = Color.Transparent;
        bStartStopRF.FlatAppearance.BorderSize = 0;
        bStartStopRF.FlatAppearance.MouseDownBackColor = Color.Transparent;
        bStartStopRF.FlatAppearance.MouseOverBackColor = Color.Transparent;
        bStartStopRF.FlatStyle = FlatStyle.Flat;
        bStartStopRF.IconChar = FontAwesome.Sharp.IconChar.Play;
        bStartStopRF.IconColor = Color.FromArgb(80, 80, 80);
        bStartStopRF.IconFont = FontAwesome.Sharp.IconFont.Auto;
        bStartStopRF.IconSize = 25;
        bStartStopRF.Location = new Point(273, 48);
        bStartStopRF.Name = "bStartStopRF";
        bStartStopRF.Size = new Size(25, 25);
        bStartStopRF.TabIndex = 3;
        toolTip1.SetToolTip(bStartStopRF, "Start/Stop RF");
        bStartStopRF.UseVisualStyleBackColor = false;
        bStartStopRF.MouseDown += button_MouseDown;
        bStartStopRF.MouseLeave += button_MouseLeave;
        bStartStopRF.MouseHover += button_MouseHover;
        bStartStopRF.MouseUp += button_MouseUp;
        // 
        // txtCountChip
        // 
        txtCountChip.BackColor = Color.WhiteSmoke;
        txtCountChip.BorderStyle = BorderStyle.None;
        txtCountChip.Enabled = false;
        txtCountChip.Location = new Point(209, 10);
        txtCountChip.Name = "txtCountChip";
        txtCountChip.Size = new Size(126, 20);
        txtCountChip.TabIndex = 5;
        txtCountChip.Text = "";
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.BackColor = Color.Transparent;
        label2.Font = new Font("Roboto", 9F, FontStyle.Regular, GraphicsUnit.Point);
        label2.ForeColor = Color.FromArgb(80, 80, 80);
        label2.Location = new Point(190, 13);
        label2.Name = "label2";
        label2.Size = new Size(14, 14);
        label2.TabIndex = 6;
        label2.Text = "#";
        // 
        // bWeb
        // 
        bWeb.BackColor = Color.Transparent;
        bWeb.FlatAppearance.BorderSize = 0;
        bWeb.FlatAppearance.MouseDownBackColor = Color.Transparent;
        bWeb.FlatAppearance.MouseOverBackColor = Color.Transparent;
        bWeb.FlatStyle = FlatStyle.Flat;
        bWeb.IconChar = FontAwesome.Sharp.IconChar.Globe;
        bWeb.IconColor = Color.FromArgb(255, 182, 15);
        bWeb.IconFont = FontAwesome.Sharp.IconFont.Auto;
        bWeb.IconSize = 25;
        bWeb.Location = new Point(310, 48);
        bWeb.Name = "bWeb";
        bWeb.Size = new Size(25, 25);
        bWeb.TabIndex = 13;
        toolTip1.SetToolTip(bWeb, CyleRel.Properties.resource.dev_detail_open_web);
        bWeb.UseVisualStyleBackColor = false;
        bWeb.MouseDown += button_MouseDown;
        bWeb.MouseLeave += button_MouseLeave;
        bWeb.MouseHover += button_MouseHover;
        bWeb.MouseUp += button_MouseUp;
        // 
        // pnlStatus
        // 
        pnlStatus.BackColor = Color.MediumSeaGreen;
        pnlStatus.Dock = DockStyle.Left;
        pnlStatus.Location = new Point(0, 0);
        pnlStatus.Name = "pnlStatus";
        pnlStatus.Size = new Size(8, 80);
        pnlStatus.TabIndex = 14;
        // 
        // panel1
        // 
        panel1.BackColor = Color.White;
        panel1.Controls.Add(lblDbId);
        panel1.Controls.Add(lblCloudId);
        panel1.Controls.Add(devType);
        panel1.Controls.Add(bApplyLabel);
        panel1.Controls.Add(toggleConnect);
        panel1.Controls.Add(bDelete);
        panel1.Controls.Add(txtLabel);
        panel1.Controls.Add(iconStatus);
        panel1.Controls.Add(pnlStatus);
        panel1.Controls.Add(bWeb);
        panel1.Controls.Add(label2);
        panel1.Controls.Add(txtCountChip);
        panel1.Controls.Add(bStartStopRF);
        panel1.Controls.Add(lblIp);
        panel1.Controls.Add(lblID);
        panel1.Font = new Font("Roboto", 9F, FontStyle.Regular, GraphicsUnit.Point);
        panel1.Location = new Point(2, 2);
        panel1.Name = "panel1";
        panel1.Size = new Size(388, 80);
        panel1.TabIndex = 15;
        // 
        // lblDbId
        // 
        lblDbId.AutoSize = true;
        lblDbId.Location = new Point(184, 13);
        lblDbId.Name = "lblDbId";
        lblDbId.Size = new Size(0, 14);
        lblDbId.TabIndex = 27;
        lblDbId.Visible = false;
        // 
        // lblCloudId
        // 
        lblCloudId.AutoSize = true;
        lblCloudId.Location = new Point(146, 11);
        lblCloudId.Name = "lblCloudId";
        lblCloudId.Size = new Size(0, 14);
        lblCloudId.TabIndex = 26;
        lblCloudId.Visible = false;
        // 
        // devType
        // 
        devType.BackColor = Color.White;
        devType.ForeColor = Color.FromArgb(68, 104, 125);
        devType.IconChar = FontAwesome.Sharp.IconChar.Cloud;
        devType.IconColor = Color.FromArgb(68, 104, 125);
        devType.IconFont = FontAwesome.Sharp.IconFont.Auto;
        devType.IconSize = 25;
        devType.Location = new Point(24, 8);
        devType.Name = "devType";
        devType.Size = new Size(25, 25);
        devType.TabIndex = 25;
        devType.TabStop = false;
        // 
        // bApplyLabel
        // 
        bApplyLabel.BackColor = Color.Transparent;
        bApplyLabel.FlatAppearance.BorderSize = 0;
        bApplyLabel.FlatStyle = FlatStyle.Flat;
        bApplyLabel.IconChar = FontAwesome.Sharp.IconChar.Pencil;
        bApplyLabel.IconColor = Color.Black;
        bApplyLabel.IconFont = FontAwesome.Sharp.IconFont.Regular;
        bApplyLabel.IconSize = 25;
        bApplyLabel.Location = new Point(164, 53);
        bApplyLabel.Name = "bApplyLabel";
        bApplyLabel.Size = new Size(20, 20);
        bApplyLabel.TabIndex = 24;
        bApplyLabel.UseVisualStyleBackColor = false;
        bApplyLabel.Visible = false;
        // 
        // toggleConnect
        // 
        toggleConnect.Font = new Font("Roboto", 9F, FontStyle.Regular, GraphicsUnit.Point);
        toggleConnect.ForeColor = Color.Black;
        toggleConnect.Location = new Point(211, 50);
        toggleConnect.MinimumSize = new Size(45, 20);
        toggleConnect.Name = "toggleConnect";
        toggleConnect.Size = new Size(45, 20);
        toggleConnect.Slider = sliderCollection1;
        toggleConnect.TabIndex = 22;
        toggleConnect.Text = "toggleButton1";
        toggleConnect.ThemeName = "";
        toggleConnect.ThemeStyle.ActiveBackColor = Color.FromArgb(234, 113, 37);
        toggleConnect.ThemeStyle.ActiveBorderColor = Color.FromArgb(234, 113, 37);
        toggleConnect.ThemeStyle.ActiveHoverBackColor = Color.FromArgb(214, 93, 17);
        toggleConnect.ThemeStyle.ActiveHoverBorderColor = Color.FromArgb(214, 93, 17);
        toggleConnect.ThemeStyle.DisabledForeColor = Color.FromArgb(88, 88, 88);
        toggleConnect.ThemeStyle.InActiveBackColor = Color.FromArgb(255, 255, 255);
        toggleConnect.ThemeStyle.InActiveBorderColor = Color.FromArgb(88, 88, 88);
        toggleConnect.ThemeStyle.InActiveForeColor = Color.FromArgb(88, 88, 88);
        toggleConnect.ThemeStyle.InActiveHoverBorderColor = Color.FromArgb(244, 123, 47);
        toggleConnect.ThemeStyle.ToggleButttonSliderStyle.InActiveSliderBackColor = Color.FromArgb(88, 88, 88);
        // 
        // bDelete
        // 
        bDelete.BackColor = Color.Transparent;
        bDelete.FlatAppearance.BorderSize = 0;
        bDelete.FlatAppearance.MouseDownBackColor = Color.Transparent;
        bDelete.FlatAppearance.MouseOverBackColor = Color.Transparent;
        bDelete.FlatStyle = FlatStyle.Flat;
        bDelete.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
        bDelete.IconColor = Color.FromArgb(150, 0, 0);
        bDelete.IconFont = FontAwesome.Sharp.IconFont.Regular;
        bDelete.IconSize = 25;
        bDelete.Location = new Point(347, 48);
        bDelete.Name = "bDelete";
        bDelete.Size = new Size(25, 25);
        bDelete.TabIndex = 21;
        toolTip1.SetToolTip(bDelete, CyleRel.Properties.resource.dev_detail_remove);
        bDelete.UseVisualStyleBackColor = false;
        bDelete.MouseDown += button_MouseDown;
        bDelete.MouseLeave += button_MouseLeave;
        bDelete.MouseHover += button_MouseHover;
        bDelete.MouseUp += button_MouseUp;
        // 
        // txtLabel
        // 
        txtLabel.BorderStyle = BorderStyle.None;
        txtLabel.Location = new Point(24, 51);
        txtLabel.Name = "txtLabel";
        txtLabel.ReadOnly = true;
        txtLabel.Size = new Size(134, 15);
        txtLabel.TabIndex = 20;
        txtLabel.Text = "LABEL BOX";
        // 
        // iconStatus
        // 
        iconStatus.BackColor = Color.White;
        iconStatus.ForeColor = SystemColors.ControlText;
        iconStatus.IconChar = FontAwesome.Sharp.IconChar.None;
        iconStatus.IconColor = SystemColors.ControlText;
        iconStatus.IconFont = FontAwesome.Sharp.IconFont.Regular;
        iconStatus.IconSize = 25;
        iconStatus.Location = new Point(347, 8);
        iconStatus.Name = "iconStatus";
        iconStatus.Size = new Size(25, 25);
        iconStatus.TabIndex = 18;
        iconStatus.TabStop = false;
        // 
        // dev_detail_local
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = SystemColors.WindowFrame;
        Controls.Add(panel1);
        Name = "dev_detail_local";
        Size = new Size(388, 80);
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)devType).EndInit();
        ((System.ComponentModel.ISupportInitialize)toggleConnect).EndInit();
        ((System.ComponentModel.ISupportInitialize)iconStatus).EndInit();
        ResumeLayout(false);
    }

    #endregion

    private Label lblID;
    private Label lblIp;
    private FontAwesome.Sharp.IconButton bStartStopRF;
    private RichTextBox txtCountChip;
    private Label label2;
    private FontAwesome.Sharp.IconButton bWeb;
    private Panel pnlStatus;
    private FontAwesome.Sharp.IconPictureBox iconStatus;
    private Panel panel1;
    private ToolTip toolTip1;
    private TextBox txtLabel;
    private FontAwesome.Sharp.IconButton bDelete;
    private Syncfusion.Windows.Forms.Tools.ToggleButton toggleConnect;
    private FontAwesome.Sharp.IconButton bApplyLabel;
    private FontAwesome.Sharp.IconPictureBox devType;
    private Label lblCloudId;
    private Label lblDbId;
}
