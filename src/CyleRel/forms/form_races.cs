/*
 * Runs the race section window: a left bar of three icon buttons, a draggable splitter and a right
 * panel that holds one embedded child form at a time. Clicking a button highlights it through
 * ActivateButton and swaps the embedded form through OpenChildForm, so the list, new-event and
 * championship views replace each other. Dragging the splitter calls UpdateButtonsAppearance,
 * which turns the buttons into icon-only tiles when the bar gets narrow. The fields currentBtn and
 * currentChildForm hold the current selection between clicks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FontAwesome.Sharp;
using System.Runtime.InteropServices;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using CyleRel.Properties;
using Object = System.Object;
using Syncfusion.XlsIO;
using Syncfusion.WinForms.DataGrid;

namespace CyleRel.forms
{
    public class form_races : Form
    {
        #region DICHIARAZIONE

        Splitter splitter1;
        private IconButton currentBtn;
        private Form currentChildForm;
        private ToolTip toolTip1;
        /// <summary>
        /// Same grey as the content panel background, so the active button looks joined to the
        /// panel it opened.
        /// </summary>
        Color selected = Color.FromArgb(120, 120, 120);
        /// <summary>
        /// Matches the buttons' designer background, so a deselected button goes back to its
        /// original look.
        /// </summary>
        Color not_selected = Color.FromArgb(88, 88, 88);
        private System.ComponentModel.IContainer components = null;

        #endregion


        #region RISOLUZIONE SCHERMO
        /// <summary>
        /// Win32 call that releases the mouse capture held by the current thread.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        /// <summary>
        /// Win32 call that sends a window message straight to the handle given.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);
        #endregion


        #region TRADUZIONE
        /// <summary>
        /// Takes the button labels from the resource strings; UpdateButtonsAppearance sets the same
        /// strings again when the bar widens.
        /// </summary>
        private void Traduci()
        {
            bCreate.Text = resource.race_new_new_event;
            bEventsList.Text = resource.race_list_titolo;
            bCampionati.Text = resource.campionati;
        }
        #endregion


        #region EVENTI FORM


        public form_races()
        {
            // Settings primo caricamento
            this.Opacity = 0; // La tolgo a fine caricamento
            InitializeComponent();

            // Crea il splitter e configuralo
            splitter1 = new Splitter();
            splitter1.Dock = System.Windows.Forms.DockStyle.Left;
            splitter1.Location = new System.Drawing.Point(166, 10);
            splitter1.Size = new System.Drawing.Size(4, 668);
            splitter1.TabIndex = 45;
            splitter1.TabStop = false;
            splitter1.BackColor = Color.FromArgb(70, 70, 70);

            // Assegna l'evento di spostamento del Splitter
            splitter1.SplitterMoved += Splitter1_SplitterMoved;

            // Cambia il cursore quando il mouse è sopra il Splitter per indicare che è ridimensionabile
            splitter1.Cursor = Cursors.SizeWE;

            // Impostazioni del pannello
            pnlChildSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            // A height of 0 leaves the height free, so only the width is held between 70 and 200.
            panel1.MinimumSize = new Size(70, 0);
            panel1.MaximumSize = new Size(200, 0);

            // Aggiungi il Splitter al form
            this.Controls.Clear(); // Rimuovi tutti i controlli attuali per evitare duplicati
            this.Controls.Add(pnlChildSettings);
            this.Controls.Add(splitter1);
            // WinForms docks the last-added control first, so panel1 takes the far left, the
            // splitter sits next to it, and the Fill panel takes the rest.
            this.Controls.Add(this.panel1);

            // Magie do codice per alcuni controlli
            Traduci();

            // Runs once at startup so the labels match the designer width of 156, which is above
            // the 80 threshold.
            UpdateButtonsAppearance();
            ActivateButton(bEventsList, Color.White);
            OpenChildForm(new race_list(this));
        }


        /// <summary>
        /// A null sender is ignored. A sender that is not an IconButton makes the cast throw. The
        /// old button is reset before currentBtn is replaced.
        /// </summary>
        private void ActivateButton(object? senderBtn, Color color)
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
        /// Closes the previous child first, so only one embedded form is alive at a time.
        /// </summary>
        public void OpenChildForm(Form childForm)
        {

            if (currentChildForm != null)
            {
                currentChildForm.Close();
            }

            // Imposta le proprietà del form figlio
            currentChildForm = childForm;
            // A form must stop being top-level before it can be added to another control's
            // Controls collection.
            childForm.TopLevel = false;
            childForm.FormBorderStyle = FormBorderStyle.None;

            // Aggiungi il form figlio al pannello
            childForm.Dock = DockStyle.Fill;
            pnlChildSettings.Controls.Add(childForm);
            // Tag keeps a reference to the form now shown in the panel.
            pnlChildSettings.Tag = childForm;
            pnlChildSettings.AutoScroll = true;

            // Mostra il form figlio
            childForm.BringToFront();
            childForm.Show();

            // Gestisci l'evento di chiusura del form figlio
            childForm.FormClosing += ChildForm_FormClosing;


        }

        private void ChildForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void form_settings_Load(object sender, EventArgs e)
        {
            // Opacity runs from 0 to 1, and larger values act as fully opaque, so this shows the
            // form.
            this.Opacity = 100;
        }

        private void bRace_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new race_new(this));
        }

        private void bDatabase_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new race_list(this));
        }


        private void bCampionati_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new race_campionati());
        }

        private void form_races_Shown(object sender, EventArgs e)
        {

        }

        // Gestisce l'evento di spostamento del Splitter
        private void Splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            UpdateButtonsAppearance();
        }

        private void UpdateButtonsAppearance()
        {
            // Determina se mostrare il testo e le icone ingrandite
            bool showTextAndIcons = panel1.Width > 80;

            foreach (var control in panel1.Controls)
            {
                // Only IconButtons change; the spacer panels between them are skipped.
                if (control is IconButton button)
                {
                    if (showTextAndIcons)
                    {
                        button.TextImageRelation = TextImageRelation.ImageBeforeText;
                        button.TextAlign = ContentAlignment.MiddleLeft;
                        button.ImageAlign = ContentAlignment.MiddleLeft;
                        // Each button is found by its icon rather than its name, so an icon change
                        // must be mirrored here.
                        if(button.IconChar==FontAwesome.Sharp.IconChar.CalendarDays) button.Text = resource.race_list_titolo;
                        if (button.IconChar == FontAwesome.Sharp.IconChar.FlagCheckered) button.Text = resource.race_new_new_event;
                        if (button.IconChar == FontAwesome.Sharp.IconChar.Trophy) button.Text = resource.campionati;
                }
                    else
                    {
                        button.TextImageRelation = TextImageRelation.ImageBeforeText;
                        button.TextAlign = ContentAlignment.MiddleCenter;
                        button.ImageAlign = ContentAlignment.MiddleCenter;
                        button.Text = "";
                    }
                }
            }
        }


        #endregion


        #region CODICE DA GENERATORE


        /// <summary>
        /// Disposes the designer container (the tooltip) before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout; the constructor later clears and re-adds its top-level controls in a
        /// different order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            panel1 = new System.Windows.Forms.Panel();
            bCampionati = new IconButton();
            panel3 = new System.Windows.Forms.Panel();
            bCreate = new IconButton();
            panel2 = new System.Windows.Forms.Panel();
            bEventsList = new IconButton();
            pnlChildSettings = new System.Windows.Forms.Panel();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(bCampionati);
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(bCreate);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(bEventsList);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(10, 10);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(0, 10, 0, 0);
            panel1.Size = new Size(156, 668);
            panel1.TabIndex = 43;
            // 
            // bCampionati
            // 
            bCampionati.BackColor = Color.FromArgb(88, 88, 88);
            bCampionati.Dock = DockStyle.Top;
            bCampionati.FlatAppearance.BorderSize = 0;
            bCampionati.FlatStyle = FlatStyle.Flat;
            bCampionati.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bCampionati.ForeColor = Color.White;
            bCampionati.IconChar = FontAwesome.Sharp.IconChar.Trophy;
            bCampionati.IconColor = Color.White;
            bCampionati.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bCampionati.IconSize = 28;
            bCampionati.ImageAlign = ContentAlignment.MiddleLeft;
            bCampionati.Location = new Point(0, 124);
            bCampionati.Name = "bCampionati";
            bCampionati.Size = new Size(156, 47);
            bCampionati.TabIndex = 7;
            bCampionati.Text = "Campionati";
            bCampionati.TextAlign = ContentAlignment.MiddleLeft;
            bCampionati.TextImageRelation = TextImageRelation.ImageBeforeText;
            bCampionati.UseVisualStyleBackColor = false;
            bCampionati.Click += bCampionati_Click;
            // 
            // panel3
            // 
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(0, 114);
            panel3.Name = "panel3";
            panel3.Size = new Size(156, 10);
            panel3.TabIndex = 6;
            // 
            // bCreate
            // 
            bCreate.BackColor = Color.FromArgb(88, 88, 88);
            bCreate.Dock = DockStyle.Top;
            bCreate.FlatAppearance.BorderSize = 0;
            bCreate.FlatStyle = FlatStyle.Flat;
            bCreate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bCreate.ForeColor = Color.White;
            bCreate.IconChar = FontAwesome.Sharp.IconChar.FlagCheckered;
            bCreate.IconColor = Color.White;
            bCreate.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bCreate.IconSize = 28;
            bCreate.ImageAlign = ContentAlignment.MiddleLeft;
            bCreate.Location = new Point(0, 67);
            bCreate.Name = "bCreate";
            bCreate.Size = new Size(156, 47);
            bCreate.TabIndex = 3;
            bCreate.Text = "Nuovo evento";
            bCreate.TextAlign = ContentAlignment.MiddleLeft;
            bCreate.TextImageRelation = TextImageRelation.ImageBeforeText;
            bCreate.UseVisualStyleBackColor = false;
            bCreate.Click += bRace_Click;
            // 
            // panel2
            // 
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 57);
            panel2.Name = "panel2";
            panel2.Size = new Size(156, 10);
            panel2.TabIndex = 4;
            // 
            // bEventsList
            // 
            bEventsList.BackColor = Color.FromArgb(88, 88, 88);
            bEventsList.Dock = DockStyle.Top;
            bEventsList.FlatAppearance.BorderSize = 0;
            bEventsList.FlatStyle = FlatStyle.Flat;
            bEventsList.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bEventsList.ForeColor = Color.White;
            bEventsList.IconChar = FontAwesome.Sharp.IconChar.CalendarDays;
            bEventsList.IconColor = Color.White;
            bEventsList.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bEventsList.IconSize = 28;
            bEventsList.ImageAlign = ContentAlignment.MiddleLeft;
            bEventsList.Location = new Point(0, 10);
            bEventsList.Name = "bEventsList";
            bEventsList.Size = new Size(156, 47);
            bEventsList.TabIndex = 5;
            bEventsList.Text = "Calendario eventi";
            bEventsList.TextAlign = ContentAlignment.MiddleLeft;
            bEventsList.TextImageRelation = TextImageRelation.ImageBeforeText;
            bEventsList.UseVisualStyleBackColor = false;
            bEventsList.Click += bDatabase_Click;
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
            // form_races
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.FromArgb(88, 88, 88);
            ClientSize = new Size(1142, 688);
            Controls.Add(pnlChildSettings);
            Controls.Add(panel1);
            Name = "form_races";
            Padding = new Padding(10);
            Text = "Eventi";
            Load += form_settings_Load;
            Shown += form_races_Shown;
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Panel panel1;
        private IconButton bCreate;
        private Panel panel3;
        private IconButton bEventsList;
        private Panel panel2;
        private Panel pnlChildSettings;
        private IconButton bCampionati;

        #endregion
    }
}
