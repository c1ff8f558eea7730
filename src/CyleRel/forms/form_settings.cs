/*
 * The constructor rebuilds the layout as a side menu, a draggable splitter and a page area, then
 * highlights Database and opens its page. Each menu click highlights its button through
 * ActivateButton and replaces the hosted page through OpenChildForm. Moving the splitter re-runs
 * UpdateButtonsAppearance, which blanks every button text and refills it through Traduci only when
 * the menu is wider than 80 px. The form stays transparent until Load, which hides this re-layout.
 */
using FontAwesome.Sharp;
using CyleRel.Properties;

namespace CyleRel.forms
{
    /// <summary>
    /// Settings host opened by main's bSettings: side buttons open the five set_* pages into
    /// pnlChildSettings, the way form_races hosts its pages. main re-runs the licence check when a
    /// form named "form_settings" closes.
    /// </summary>
    public partial class form_settings : Form
    {
        /// <summary>
        /// The splitter is created in code, not by the designer, so it can be placed between panel1
        /// and pnlChildSettings in the docking order.
        /// </summary>
        Splitter splitter1;
        /// <summary>
        /// This is null until the first ActivateButton call, so the first DisableButton does
        /// nothing.
        /// </summary>
        private IconButton currentBtn;
        private Form currentChildForm;
        /// <summary>
        /// The selected colour equals pnlChildSettings' background and the unselected colour equals
        /// the form's, so the active button blends into the page area.
        /// </summary>
        Color selected = Color.FromArgb(120, 120, 120);
        Color not_selected = Color.FromArgb(88, 88, 88);

        private void Traduci()
        {
            this.Text = resource.set_general_titolo;
            bDatabase.Text = resource.b_database;
            bAccount.Text = "Account";
            bSupport.Text = resource.supporto;
            bLed.Text = resource.led_panel;
            bChip.Text = resource.frm_settings_chip_settings_button;
        }

        public form_settings()
        {
            // Load sets this back to opaque.
            this.Opacity = 0;
            InitializeComponent();

            splitter1 = new Splitter
            {
                Dock = DockStyle.Left,
                Location = new Point(166, 10),
                Size = new Size(4, 668),
                TabStop = false,
                BackColor = Color.FromArgb(70, 70, 70),
                Cursor = Cursors.SizeWE
            };
            splitter1.SplitterMoved += Splitter1_SplitterMoved;
            pnlChildSettings.Dock = DockStyle.Fill;
            // These bound panel1's width to 70–200 px. The zero heights leave the height
            // unconstrained.
            panel1.MinimumSize = new Size(70, 0);
            panel1.MaximumSize = new Size(200, 0);

            // Added in reverse docking order: panel1 docks left first, then the splitter, and the
            // child panel fills the rest.
            this.Controls.Clear();
            this.Controls.Add(pnlChildSettings);
            this.Controls.Add(splitter1);
            this.Controls.Add(panel1);

            Traduci();
            // At the designer width of 156 px this calls Traduci again after blanking, so the
            // button texts end up filled.
            UpdateButtonsAppearance();
            ActivateButton(bDatabase, Color.White);
            OpenChildForm(new set_database());
        }

        private void ActivateButton(object senderBtn, Color color)
        {
            // The sender is cast to IconButton without a check, so only icon buttons may be
            // passed.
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
        /// Only one page is hosted at a time; the previous one is closed first.
        /// </summary>
        public void OpenChildForm(Form childForm)
        {
            if (currentChildForm != null)
            {
                currentChildForm.Close();
            }
            currentChildForm = childForm;
            // A form must stop being top-level before it can be added to a panel's Controls.
            // Otherwise WinForms throws.
            childForm.TopLevel = false;
            childForm.FormBorderStyle = FormBorderStyle.None;
            childForm.Dock = DockStyle.Fill;
            pnlChildSettings.Controls.Add(childForm);
            // Tag mirrors currentChildForm, so the hosted page can also be reached from the panel.
            pnlChildSettings.Tag = childForm;
            pnlChildSettings.AutoScroll = true;
            childForm.BringToFront();
            childForm.Show();
        }

        private void form_settings_Load(object sender, EventArgs e)
        {
            // Form.Opacity ranges from 0 to 1, and 100 is clamped to fully opaque.
            this.Opacity = 100;
        }

        /// <summary>
        /// Every click builds a new page instance and closes the previous one, so a page's unsaved
        /// input is lost when switching, even when the same button is clicked again.
        /// </summary>
        private void bDatabase_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new set_database());
        }

        private void bAccount_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new set_account());
        }

        private void bSupport_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new set_support());
        }

        private void bLed_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new set_tab_lcd());
        }

        private void bChip_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new set_chip_advanced());
        }

        private void Splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            UpdateButtonsAppearance();
        }

        /// <summary>
        /// Above 80 px the menu shows icon and text, otherwise the icon only; texts come back by icon.
        /// </summary>
        private void UpdateButtonsAppearance()
        {
            // For example, a drag to 75 px gives false: icons are centred and texts stay blank. At
            // 156 px, Traduci refills the texts.
            bool showTextAndIcons = panel1.Width > 80;
            foreach (var control in panel1.Controls)
            {
                if (control is IconButton button)
                {
                    button.TextImageRelation = TextImageRelation.ImageBeforeText;
                    button.TextAlign = showTextAndIcons ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
                    button.ImageAlign = showTextAndIcons ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
                    button.Text = "";
                }
            }
            // Traduci also resets the window title, which this call does not change.
            if (showTextAndIcons) Traduci();
        }
    }
}
