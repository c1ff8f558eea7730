/*
 * Hosts a race's settings pages inside one window: each of the three top buttons highlights itself
 * and then loads a fresh child form for the same race into the fill panel. The race passed to the
 * constructor is kept in GARA and handed to every child form. Only one child form and one
 * highlighted button are tracked at a time; switching pages closes the previous child and resets
 * the previous button.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using Npgsql;
using System.Runtime.InteropServices;

namespace CyleRel.forms
{
    public partial class race_settings_main : Form
    {
        private gare GARA;
        private IconButton currentBtn;
        private Form currentChildForm;

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        private void translate_controls()
        {
            bCategorie.Text = Properties.resource.categorie;
            bQuote.Text = Properties.resource.quote_iscrizione;
            bCampiExtra.Text = Properties.resource.campi_extra;
        }

        Color selected = globals.ralmetec_highlight_orange_color;
        Color not_selected = Color.FromArgb(88, 88, 88);

        /// <summary>
        /// Throws if gara is null, because its name is read for the window title before it is
        /// stored.
        /// </summary>
        public race_settings_main(gare gara)
        {
            InitializeComponent();
            translate_controls();
            this.Text = Properties.resource.b_settings + " - " + gara.nome_gara;
            GARA = gara;
        }

        #region HIGHLIGHT_BUTTON
        /// <summary>
        /// Does nothing when senderBtn is null, so the previous highlight stays. A sender that is
        /// not an IconButton makes the cast throw.
        /// </summary>
        private void ActivateButton(object senderBtn, Color color)
        {
            if (senderBtn != null)
            {
                // reset colore tutti i bottoni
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
        #endregion

        #region GESTIONE_CHILD_WINDOW
        /// <summary>
        /// Each call closes the previous child before tracking the new one, so repeated clicks on
        /// the same button build a new instance each time.
        /// </summary>
        private void OpenChildForm(Form childForm)
        {
            if (currentChildForm != null)
            {
                currentChildForm.Close();
            }
            currentChildForm = childForm;
            // TopLevel must be false before the form is added to the panel's Controls, because
            // WinForms refuses to parent a top-level form inside another control.
            childForm.TopLevel = false;
            childForm.FormBorderStyle = FormBorderStyle.None;
            childForm.Dock = DockStyle.Fill;
            pnlChildSettings.Controls.Add(childForm);
            pnlChildSettings.Tag = childForm;
            pnlChildSettings.AutoScroll = true;
            childForm.BringToFront();
            childForm.Show();

            childForm.FormClosing += ChildForm_FormClosing;
        }
        private async void ChildForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// All three handlers pass Color.White, so only the background colour marks the selected
        /// page.
        /// </summary>
        private void bCategorie_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new tes_categorie(GARA));
        }

        private void bQuote_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new race_settings_quote(GARA));
        }

        private void bCampiExtra_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new race_settings_extra_fields(GARA));
        }
    }
}
