/*
 * Windows Forms tool window that controls an LED panel: it toggles the automatic timer, chooses
 * which time the panel shows, and sends manual commands through TabelloneChina to set the current
 * time, reset the display, or start counting from a typed time. Choices are kept in
 * Settings.Default and saved at once. The manual command panel is enabled only while the automatic
 * timer is off. Each command opens the port, writes one string and closes it, and only panel types
 * 0 and 4 send anything; type 0 uses the E2/W prefixes and type 4 uses T1/D.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using CyleRel.Properties;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using TabVelmeTra;

namespace CyleRel.forms
{
	public class led_panel_form : Form
	{
		private Label lbEnableLed;

		private IconButton bEnTab;

		private Panel panel3;

		private Label label5;

		private IconButton bImpostaOrarioSolare;

		private IconButton bAzzeraTabellone;

		private IconButton bStartConteggio;

		private Panel panel1;

		private Label label1;

		private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbTipoTempo;

		private Label label2;

		private MaskedTextBox textTimeToInsert;

		private Panel pnlTimerManuale;

		private Label lblComandiManuali;

		private System.ComponentModel.IContainer components = null;

		public led_panel_form()
		{
			InitializeComponent();
			Traduci();
			// The button icon mirrors the saved flag, and bEnLog_Click later reads the icon itself
			// as the toggle state, so the two must start in agreement.
			if (Settings.Default.tabellone_abilitato)
			{
				bEnTab.IconChar = IconChar.SquareCheck;
				pnlTimerManuale.Enabled = false;
			}
			else
			{
				bEnTab.IconChar = IconChar.Square;
				pnlTimerManuale.Enabled = true;
			}
			textTimeToInsert.Text = "00:00:00";
			// The handler is detached while binding and restoring the index, so that setting
			// DataSource or SelectedIndex does not save an intermediate index over the stored
			// setting.
			cmbTipoTempo.SelectedIndexChanged -= cmbTipoTempo_SelectedIndexChanged;
			cmbTipoTempo.DataSource = new BindingSource(globals.dic_tabellone_orario, null);
			cmbTipoTempo.DisplayMember = "Value";
			cmbTipoTempo.ValueMember = "Key";
			// The stored index is assumed to fall within the entries of
			// globals.dic_tabellone_orario, in the dictionary's order.
			cmbTipoTempo.SelectedIndex = Settings.Default.tabellone_tempo_visualizzato;
			cmbTipoTempo.SelectedIndexChanged += cmbTipoTempo_SelectedIndexChanged;
		}

		private void Traduci()
		{
			lbEnableLed.Text = resource.abilita_tabellone;
			label5.Text = resource.comandi_tabellone;
			bAzzeraTabellone.Text = resource.azzera_tabellone;
			bStartConteggio.Text = resource.inizia_conteggio_tabellone;
			label1.Text = resource.inizia_conteggio_tabellone;
			label2.Text = resource.tempo_visualizzato_tabellone;
			lblComandiManuali.Text = resource.comandi_manuali;
		}

		private void bImpostaOrarioSolare_Click(object sender, EventArgs e)
		{
			if (Settings.Default.tabellone_tipologia == 0)
			{
				TabelloneChina.InitCom();
				// Both branches send six digits after the prefix; on a 4-digit panel the seconds
				// are forced to zero, so 14:37:52 becomes "E2143700" rather than "E2143752".
				if (Settings.Default.tabellone_n_digit == 4)
				{
					TabelloneChina.WriteString("E2" + DateTime.Now.ToString("HHmm") + "00");
				}
				else
				{
					TabelloneChina.WriteString("E2" + DateTime.Now.ToString("HHmmss"));
				}
				TabelloneChina.CloseCom();
			}
			else if (Settings.Default.tabellone_tipologia == 4)
			{
				TabelloneChina.InitCom();
				if (Settings.Default.tabellone_n_digit == 4)
				{
					TabelloneChina.WriteString("T1" + DateTime.Now.ToString("HHmm") + "00");
				}
				else
				{
					TabelloneChina.WriteString("T1" + DateTime.Now.ToString("HHmmss"));
				}
				TabelloneChina.CloseCom();
			}
		}

		private void bAzzeraTabellone_Click(object sender, EventArgs e)
		{
			if (Settings.Default.tabellone_tipologia == 0)
			{
				TabelloneChina.InitCom();
				TabelloneChina.WriteString("W000000");
				TabelloneChina.CloseCom();
			}
			else if (Settings.Default.tabellone_tipologia == 4)
			{
				TabelloneChina.InitCom();
				TabelloneChina.WriteString("D000000");
				TabelloneChina.CloseCom();
			}
		}

		private void bStartConteggio_Click(object sender, EventArgs e)
		{
			if (Settings.Default.tabellone_tipologia == 0)
			{
				TabelloneChina.InitCom();
				// The mask's colons are stripped, so 01:30:00 is sent as "E2013000", the same
				// layout as the time-of-day command.
				TabelloneChina.WriteString("E2" + textTimeToInsert.Text.Replace(":", ""));
				TabelloneChina.CloseCom();
			}
			else if (Settings.Default.tabellone_tipologia == 4)
			{
				TabelloneChina.InitCom();
				TabelloneChina.WriteString("T1" + textTimeToInsert.Text.Replace(":", ""));
				TabelloneChina.CloseCom();
			}
		}

		private void cmbTipoTempo_SelectedIndexChanged(object sender, EventArgs e)
		{
			Settings.Default.tabellone_tempo_visualizzato = cmbTipoTempo.SelectedIndex;
			Settings.Default.Save();
		}

		/// <summary>
		/// The icon is the toggle state: the flag is flipped, the manual panel is locked while the
		/// automatic timer is on, and the new setting is saved.
		/// </summary>
		private void bEnLog_Click(object sender, EventArgs e)
		{
			if (bEnTab.IconChar == IconChar.Square)
			{
				Settings.Default.tabellone_abilitato = true;
				bEnTab.IconChar = IconChar.SquareCheck;
				pnlTimerManuale.Enabled = false;
			}
			else
			{
				Settings.Default.tabellone_abilitato = false;
				bEnTab.IconChar = IconChar.Square;
				pnlTimerManuale.Enabled = true;
			}
			Settings.Default.Save();
		}

		private void led_panel_form_Load(object sender, EventArgs e)
		{
		}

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
			lbEnableLed = new Label();
			bEnTab = new IconButton();
			panel3 = new Panel();
			label5 = new Label();
			bImpostaOrarioSolare = new IconButton();
			bAzzeraTabellone = new IconButton();
			bStartConteggio = new IconButton();
			panel1 = new Panel();
			label1 = new Label();
			cmbTipoTempo = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
			label2 = new Label();
			textTimeToInsert = new MaskedTextBox();
			pnlTimerManuale = new Panel();
			lblComandiManuali = new Label();
			((System.ComponentModel.ISupportInitialize)cmbTipoTempo).BeginInit();
			pnlTimerManuale.SuspendLayout();
			SuspendLayout();
			// 
			// lbEnableLed
			// 
			lbEnableLed.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point);
			lbEnableLed.ForeColor = Color.Black;
			lbEnableLed.Location = new Point(30, 48);
			lbEnableLed.Name = "lbEnableLed";
			lbEnableLed.Size = new Size(147, 20);
			lbEnableLed.TabIndex = 73;
			lbEnableLed.Text = "Timer automatico:";
			lbEnableLed.TextAlign = ContentAlignment.MiddleRight;
			// 
			// bEnTab
			// 
			bEnTab.BackColor = Color.Transparent;
			bEnTab.FlatAppearance.BorderSize = 0;
			bEnTab.FlatAppearance.MouseDownBackColor = Color.Transparent;
			bEnTab.FlatAppearance.MouseOverBackColor = Color.Transparent;
			bEnTab.FlatStyle = FlatStyle.Flat;
			bEnTab.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
			bEnTab.ForeColor = Color.Transparent;
			bEnTab.IconChar = IconChar.Square;
			bEnTab.IconColor = Color.Black;
			bEnTab.IconFont = IconFont.Auto;
			bEnTab.IconSize = 24;
			bEnTab.Location = new Point(183, 47);
			bEnTab.Name = "bEnTab";
			bEnTab.Size = new Size(25, 25);
			bEnTab.TabIndex = 72;
			bEnTab.TextAlign = ContentAlignment.BottomCenter;
			bEnTab.TextImageRelation = TextImageRelation.ImageAboveText;
			bEnTab.UseVisualStyleBackColor = false;
			bEnTab.Click += bEnLog_Click;
			// 
			// panel3
			// 
			panel3.BackColor = Color.FromArgb(64, 64, 64);
			panel3.Location = new Point(18, 30);
			panel3.Name = "panel3";
			panel3.Size = new Size(200, 2);
			panel3.TabIndex = 75;
			// 
			// label5
			// 
			label5.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point);
			label5.Location = new Point(15, 9);
			label5.Name = "label5";
			label5.Size = new Size(221, 18);
			label5.TabIndex = 74;
			label5.Text = "Impostazioni timer";
			label5.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// bImpostaOrarioSolare
			// 
			bImpostaOrarioSolare.BackColor = Color.FromArgb(234, 113, 37);
			bImpostaOrarioSolare.FlatAppearance.BorderSize = 0;
			bImpostaOrarioSolare.FlatStyle = FlatStyle.Flat;
			bImpostaOrarioSolare.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point);
			bImpostaOrarioSolare.ForeColor = Color.White;
			bImpostaOrarioSolare.IconChar = IconChar.Clock;
			bImpostaOrarioSolare.IconColor = Color.White;
			bImpostaOrarioSolare.IconFont = IconFont.Regular;
			bImpostaOrarioSolare.IconSize = 25;
			bImpostaOrarioSolare.ImageAlign = ContentAlignment.MiddleRight;
			bImpostaOrarioSolare.ImeMode = ImeMode.NoControl;
			bImpostaOrarioSolare.Location = new Point(18, 45);
			bImpostaOrarioSolare.Name = "bImpostaOrarioSolare";
			bImpostaOrarioSolare.Size = new Size(176, 35);
			bImpostaOrarioSolare.TabIndex = 76;
			bImpostaOrarioSolare.Text = resource.imposta_ora_solare_tabellone;
			bImpostaOrarioSolare.TextImageRelation = TextImageRelation.TextBeforeImage;
			bImpostaOrarioSolare.UseVisualStyleBackColor = false;
			bImpostaOrarioSolare.Click += bImpostaOrarioSolare_Click;
			// 
			// bAzzeraTabellone
			// 
			bAzzeraTabellone.BackColor = Color.FromArgb(234, 113, 37);
			bAzzeraTabellone.FlatAppearance.BorderSize = 0;
			bAzzeraTabellone.FlatStyle = FlatStyle.Flat;
			bAzzeraTabellone.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point);
			bAzzeraTabellone.ForeColor = Color.White;
			bAzzeraTabellone.IconChar = IconChar.CreativeCommonsZero;
			bAzzeraTabellone.IconColor = Color.White;
			bAzzeraTabellone.IconFont = IconFont.Auto;
			bAzzeraTabellone.IconSize = 25;
			bAzzeraTabellone.ImageAlign = ContentAlignment.MiddleRight;
			bAzzeraTabellone.ImeMode = ImeMode.NoControl;
			bAzzeraTabellone.Location = new Point(18, 99);
			bAzzeraTabellone.Name = "bAzzeraTabellone";
			bAzzeraTabellone.Size = new Size(176, 35);
			bAzzeraTabellone.TabIndex = 77;
			bAzzeraTabellone.Text = resource.azzera_tabellone;
			bAzzeraTabellone.TextImageRelation = TextImageRelation.TextBeforeImage;
			bAzzeraTabellone.UseVisualStyleBackColor = false;
			bAzzeraTabellone.Click += bAzzeraTabellone_Click;
			// 
			// bStartConteggio
			// 
			bStartConteggio.BackColor = Color.FromArgb(234, 113, 37);
			bStartConteggio.FlatAppearance.BorderSize = 0;
			bStartConteggio.FlatStyle = FlatStyle.Flat;
			bStartConteggio.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point);
			bStartConteggio.ForeColor = Color.White;
			bStartConteggio.IconChar = IconChar.Play;
			bStartConteggio.IconColor = Color.White;
			bStartConteggio.IconFont = IconFont.Auto;
			bStartConteggio.IconSize = 25;
			bStartConteggio.ImageAlign = ContentAlignment.MiddleRight;
			bStartConteggio.ImeMode = ImeMode.NoControl;
			bStartConteggio.Location = new Point(18, 202);
			bStartConteggio.Name = "bStartConteggio";
			bStartConteggio.Size = new Size(176, 35);
			bStartConteggio.TabIndex = 78;
			bStartConteggio.Text = resource.inizia_conteggio_tabellone;
			bStartConteggio.TextImageRelation = TextImageRelation.TextBeforeImage;
			bStartConteggio.UseVisualStyleBackColor = false;
			bStartConteggio.Click += bStartConteggio_Click;
			// 
			// panel1
			// 
			panel1.BackColor = Color.FromArgb(64, 64, 64);
			panel1.Location = new Point(4, 27);
			panel1.Name = "panel1";
			panel1.Size = new Size(200, 2);
			panel1.TabIndex = 81;
			// 
			// label1
			// 
			label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point);
			label1.Location = new Point(16, 148);
			label1.Name = "label1";
			label1.Size = new Size(178, 18);
			label1.TabIndex = 83;
			label1.Text = "Tempo inizio conteggio";
			label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// cmbTipoTempo
			// 
			cmbTipoTempo.BackColor = Color.White;
			cmbTipoTempo.BeforeTouchSize = new Size(176, 30);
			cmbTipoTempo.Border3DStyle = Border3DStyle.Flat;
			cmbTipoTempo.BorderSides = Border3DSide.Bottom;
			cmbTipoTempo.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbTipoTempo.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Flat;
			cmbTipoTempo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point);
			cmbTipoTempo.ForeColor = Color.Black;
			cmbTipoTempo.Location = new Point(32, 106);
			cmbTipoTempo.MaximumSize = new Size(176, 30);
			cmbTipoTempo.MetroBorderColor = Color.FromArgb(68, 104, 125);
			cmbTipoTempo.MetroColor = Color.FromArgb(68, 104, 125);
			cmbTipoTempo.Name = "cmbTipoTempo";
			cmbTipoTempo.Size = new Size(176, 30);
			cmbTipoTempo.Style = Syncfusion.Windows.Forms.VisualStyle.Metro;
			cmbTipoTempo.TabIndex = 84;
			cmbTipoTempo.TextBoxHeight = 25;
			cmbTipoTempo.ThemeName = "Metro";
			cmbTipoTempo.SelectedIndexChanged += cmbTipoTempo_SelectedIndexChanged;
			// 
			// label2
			// 
			label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point);
			label2.Location = new Point(30, 82);
			label2.Name = "label2";
			label2.Size = new Size(178, 18);
			label2.TabIndex = 85;
			label2.Text = "Tempo visualizzato";
			label2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// textTimeToInsert
			// 
			textTimeToInsert.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point);
			textTimeToInsert.Location = new Point(18, 169);
			textTimeToInsert.Mask = "00:00:00";
			textTimeToInsert.Name = "textTimeToInsert";
			textTimeToInsert.Size = new Size(176, 26);
			textTimeToInsert.TabIndex = 86;
			textTimeToInsert.TextAlign = HorizontalAlignment.Center;
			// 
			// pnlTimerManuale
			// 
			pnlTimerManuale.Controls.Add(lblComandiManuali);
			pnlTimerManuale.Controls.Add(textTimeToInsert);
			pnlTimerManuale.Controls.Add(label1);
			pnlTimerManuale.Controls.Add(panel1);
			pnlTimerManuale.Controls.Add(bStartConteggio);
			pnlTimerManuale.Controls.Add(bAzzeraTabellone);
			pnlTimerManuale.Controls.Add(bImpostaOrarioSolare);
			pnlTimerManuale.Location = new Point(14, 144);
			pnlTimerManuale.Name = "pnlTimerManuale";
			pnlTimerManuale.Size = new Size(216, 250);
			pnlTimerManuale.TabIndex = 87;
			// 
			// lblComandiManuali
			// 
			lblComandiManuali.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point);
			lblComandiManuali.Location = new Point(3, 6);
			lblComandiManuali.Name = "lblComandiManuali";
			lblComandiManuali.Size = new Size(196, 18);
			lblComandiManuali.TabIndex = 87;
			lblComandiManuali.Text = "Comandi manuali";
			lblComandiManuali.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// led_panel_form
			// 
			AutoScaleDimensions = new SizeF(7f, 15f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(241, 395);
			Controls.Add(pnlTimerManuale);
			Controls.Add(label2);
			Controls.Add(cmbTipoTempo);
			Controls.Add(panel3);
			Controls.Add(label5);
			Controls.Add(lbEnableLed);
			Controls.Add(bEnTab);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "led_panel_form";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "LED Panel";
			TopMost = true;
			Load += led_panel_form_Load;
			((System.ComponentModel.ISupportInitialize)cmbTipoTempo).EndInit();
			pnlTimerManuale.ResumeLayout(false);
			pnlTimerManuale.PerformLayout();
			ResumeLayout(false);
		}
	}
}
