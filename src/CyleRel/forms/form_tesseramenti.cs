/*
 * Shows a window with a resizable left navigation bar of icon buttons, each of which loads a
 * different page into the right-hand content panel. The constructor builds the designer layout,
 * then clears the form's controls and re-adds the content panel, a splitter and the navigation
 * panel directly, which leaves pnl_main off the form. A click highlights its button through
 * ActivateButton and swaps the hosted page through OpenChildForm, so one button is lit and one
 * page is hosted at a time. Dragging the splitter calls UpdateButtonsAppearance, which hides the
 * button labels when the bar is narrow.
 */
using FontAwesome.Sharp;
using CyleRel.Properties;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.ListView;


namespace CyleRel.forms
{
    public class form_tesseramenti : Form
    {

        #region Form scheme Override

        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        #endregion

        /// <summary>
        /// Replaces the designer captions with localized resource strings; it runs last in the
        /// constructor so these texts win over the ones set in InitializeComponent.
        /// </summary>
        private void Traduci()
        {
            bCategorie.Text = resource.categorie;
            bTesserati.Text = resource.db_tesserati;
            this.Text = "Database";
        }

        private Splitter splitter1;

        /// <summary>
        /// Matches the content panel's background, so the active button blends into the page area,
        /// while not_selected matches the buttons' designer background.
        /// </summary>
        private Color selected = Color.FromArgb(120, 120, 120);
        private Color not_selected = Color.FromArgb(88, 88, 88);
        /// <summary>
        /// Stays null until the first click, which is why DisableButton checks it.
        /// </summary>
        private IconButton currentBtn;
        private Form currentChildForm;

        private Panel pnl_main;
        private Panel panel1;
        private IconButton bCategorie;
        private IconButton bTeam;
        private IconButton bTesserati;
        private Panel pnlChildSettings;
        private Panel panel3;
        private Panel panel2;

        private System.ComponentModel.IContainer components = null;

        public form_tesseramenti()
        {
            InitializeComponent();
            // Inizializza lo Splitter
            
            splitter1 = new Splitter
            {
                Dock = DockStyle.Left,
                Location = new Point(166, 10),
                Size = new Size(4, 668),
                TabIndex = 45,
                TabStop = false,
                BackColor = Color.FromArgb(70, 70, 70),
                Cursor = Cursors.SizeWE
            };
            splitter1.SplitterMoved += new SplitterEventHandler(Splitter1_SplitterMoved);

            pnlChildSettings.Dock = DockStyle.Fill;
            // Limits how far the splitter can drag the bar to between 70 and 200 pixels wide; a
            // height of 0 leaves height unconstrained.
            panel1.MinimumSize = new Size(70, 0);
            panel1.MaximumSize = new Size(200, 0);

            // Aggiungi i controlli al form
            Controls.Clear();
            // Docking is laid out from the last-added control backwards, so panel1 takes the left
            // edge, the splitter sits just right of it and pnlChildSettings fills the rest;
            // changing this order moves the splitter.
            Controls.Add(pnlChildSettings);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Traduci();
        }

        private void Splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            UpdateButtonsAppearance();
        }

        private void UpdateButtonsAppearance()
        {
            // With the 70 pixel minimum, widths from 70 to 80 count as collapsed; for example 75
            // hides the labels and 81 shows them.
            bool isExpanded = panel1.Width > 80;

            foreach (Control ctrl in panel1.Controls)
            {
                // The spacer panels between the buttons are not IconButtons and are skipped.
                if (ctrl is FontAwesome.Sharp.IconButton btn)
                {
                    if (isExpanded)
                    {
                        btn.TextImageRelation = TextImageRelation.ImageBeforeText;
                        btn.TextAlign = ContentAlignment.MiddleLeft;
                        btn.ImageAlign = ContentAlignment.MiddleLeft;

                        // Ripristina il testo dell'icona
                        if (btn.IconChar == FontAwesome.Sharp.IconChar.AddressBook)
                            btn.Text = resource.db_tesserati;
                        else if (btn.IconChar == FontAwesome.Sharp.IconChar.PeopleGroup)
                            btn.Text = "Team";
                        else if (btn.IconChar == FontAwesome.Sharp.IconChar.UsersLine)
                            btn.Text = resource.categorie;
                    }
                    else
                    {
                        btn.TextImageRelation = TextImageRelation.ImageBeforeText;
                        btn.TextAlign = ContentAlignment.MiddleCenter;
                        btn.ImageAlign = ContentAlignment.MiddleCenter;

                        // Nasconde il testo
                        btn.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// A null sender is ignored; otherwise the previous button is reset before the new one is
        /// highlighted, and the cast requires the sender to be an IconButton.
        /// </summary>
        private void ActivateButton(object senderBtn, Color color)
        {
            if (senderBtn != null)
            {
                DisableButton();
                currentBtn = (IconButton)senderBtn;
                currentBtn.BackColor = selected;
                currentBtn.ForeColor = color;
            }
        }

        private void DisableButton()
        {
            if (currentBtn != null)
            {
                currentBtn.BackColor = not_selected;
                currentBtn.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Closes the previous page before hosting the new one, so only one page lives in the
        /// panel.
        /// </summary>
        private void OpenChildForm(Form childForm)
        {
            if (currentChildForm != null)
            {
                currentChildForm.Close();
            }
            currentChildForm = childForm;
            // A form must stop being top-level before it can be added to another control's
            // Controls.
            childForm.TopLevel = false;  // Imposta il form come un controllo interno
            childForm.FormBorderStyle = FormBorderStyle.None;
            childForm.Dock = DockStyle.Fill;
            pnlChildSettings.Controls.Add(childForm);
            pnlChildSettings.Tag = childForm;

            pnlChildSettings.AutoScroll = true;
            childForm.BringToFront();
            childForm.Show();

            childForm.FormClosing += ChildForm_FormClosing;
        }

        private void ChildForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void bTesserati_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new tes_anagrafica(null));
        }

        private void bTeam_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new tes_team());
        }

        private void bCategorie_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new tes_categorie(null));
        }

        /// <summary>
        /// Clean up any resources being used.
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

        /// <summary>
        /// Buttons are docked to the top and added in reverse, so bTesserati ends up first, with 10
        /// pixel spacer panels between the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            pnl_main = new Panel();
            pnlChildSettings = new Panel();
            panel1 = new Panel();
            bCategorie = new IconButton();
            panel3 = new Panel();
            bTeam = new IconButton();
            panel2 = new Panel();
            bTesserati = new IconButton();
            pnl_main.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // pnl_main
            // 
            pnl_main.Controls.Add(pnlChildSettings);
            pnl_main.Controls.Add(panel1);
            pnl_main.Dock = DockStyle.Fill;
            pnl_main.Location = new Point(10, 10);
            pnl_main.Name = "pnl_main";
            pnl_main.Size = new Size(780, 430);
            pnl_main.TabIndex = 0;
            // 
            // pnlChildSettings
            // 
            pnlChildSettings.BackColor = Color.FromArgb(120, 120, 120);
            pnlChildSettings.Dock = DockStyle.Fill;
            pnlChildSettings.Location = new Point(144, 0);
            pnlChildSettings.Name = "pnlChildSettings";
            pnlChildSettings.Size = new Size(636, 430);
            pnlChildSettings.TabIndex = 1;
            // 
            // panel1
            // 
            panel1.Controls.Add(bCategorie);
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(bTeam);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(bTesserati);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(0, 10, 0, 0);
            panel1.Size = new Size(144, 430);
            panel1.TabIndex = 0;
            // 
            // bCategorie
            // 
            bCategorie.BackColor = Color.FromArgb(88, 88, 88);
            bCategorie.Dock = DockStyle.Top;
            bCategorie.FlatAppearance.BorderSize = 0;
            bCategorie.FlatStyle = FlatStyle.Flat;
            bCategorie.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bCategorie.ForeColor = Color.White;
            bCategorie.IconChar = IconChar.UsersLine;
            bCategorie.IconColor = Color.White;
            bCategorie.IconFont = IconFont.Auto;
            bCategorie.IconSize = 28;
            bCategorie.ImageAlign = ContentAlignment.MiddleLeft;
            bCategorie.Location = new Point(0, 124);
            bCategorie.Name = "bCategorie";
            bCategorie.Size = new Size(144, 47);
            bCategorie.TabIndex = 6;
            bCategorie.Text = "Categorie";
            bCategorie.TextAlign = ContentAlignment.MiddleRight;
            bCategorie.TextImageRelation = TextImageRelation.ImageBeforeText;
            bCategorie.UseVisualStyleBackColor = false;
            bCategorie.Click += bCategorie_Click;
            // 
            // panel3
            // 
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(0, 114);
            panel3.Name = "panel3";
            panel3.Size = new Size(144, 10);
            panel3.TabIndex = 8;
            // 
            // bTeam
            // 
            bTeam.BackColor = Color.FromArgb(88, 88, 88);
            bTeam.Dock = DockStyle.Top;
            bTeam.FlatAppearance.BorderSize = 0;
            bTeam.FlatStyle = FlatStyle.Flat;
            bTeam.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bTeam.ForeColor = Color.White;
            bTeam.IconChar = IconChar.PeopleGroup;
            bTeam.IconColor = Color.White;
            bTeam.IconFont = IconFont.Auto;
            bTeam.IconSize = 28;
            bTeam.ImageAlign = ContentAlignment.MiddleLeft;
            bTeam.Location = new Point(0, 67);
            bTeam.Name = "bTeam";
            bTeam.Size = new Size(144, 47);
            bTeam.TabIndex = 5;
            bTeam.Text = "Team";
            bTeam.TextAlign = ContentAlignment.MiddleRight;
            bTeam.TextImageRelation = TextImageRelation.ImageBeforeText;
            bTeam.UseVisualStyleBackColor = false;
            bTeam.Click += bTeam_Click;
            // 
            // panel2
            // 
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 57);
            panel2.Name = "panel2";
            panel2.Size = new Size(144, 10);
            panel2.TabIndex = 7;
            // 
            // bTesserati
            // 
            bTesserati.BackColor = Color.FromArgb(88, 88, 88);
            bTesserati.Dock = DockStyle.Top;
            bTesserati.FlatAppearance.BorderSize = 0;
            bTesserati.FlatStyle = FlatStyle.Flat;
            bTesserati.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bTesserati.ForeColor = Color.White;
            bTesserati.IconChar = IconChar.AddressBook;
            bTesserati.IconColor = Color.White;
            bTesserati.IconFont = IconFont.Auto;
            bTesserati.IconSize = 28;
            bTesserati.ImageAlign = ContentAlignment.MiddleLeft;
            bTesserati.Location = new Point(0, 10);
            bTesserati.Name = "bTesserati";
            bTesserati.Size = new Size(144, 47);
            bTesserati.TabIndex = 4;
            bTesserati.Text = "Tesserati";
            bTesserati.TextAlign = ContentAlignment.MiddleRight;
            bTesserati.TextImageRelation = TextImageRelation.ImageBeforeText;
            bTesserati.UseVisualStyleBackColor = false;
            bTesserati.Click += bTesserati_Click;
            // 
            // form_tesseramenti
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(88, 88, 88);
            ClientSize = new Size(800, 450);
            Controls.Add(pnl_main);
            Name = "form_tesseramenti";
            Padding = new Padding(10);
            Text = "Tesseramenti";
            pnl_main.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
