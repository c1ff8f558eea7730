/*
 * A borderless dialog reads a number of seconds from a numeric field. The confirm button or Enter
 * copies it into handicap_sec and closes the dialog. Cancel closes it with handicap_sec left at 0.
 * The caller reads the property once the dialog has closed. The two mouse handlers darken a
 * button's icon while it is pressed and restore the color on release.
 */
namespace CyleRel.forms
{
    using System;
    using System.Windows.Forms;
    using FontAwesome.Sharp;
    using classes;
    using CyleRel.Properties;

    /// <summary>
    /// Asks the handicap, in whole seconds, to take off the selected entrants' times.
    /// </summary>
    public partial class race_handicap : Form
    {
        /// <summary>
        /// Stays 0 unless the value is confirmed by button or Enter, so a cancel changes nothing.
        /// </summary>
        public int handicap_sec { get; set; }
        public race_handicap()
        {
            InitializeComponent();
            this.lblFieldName.Text = resource.assegna_handicap;
            this.Text = resource.handicap;
            handicap_sec = 0;
        }
        private void bConfirm_Click(object sender, EventArgs e)
        {
            // The cast drops any fraction of the decimal Value.
            handicap_sec = (int)numHandicap.Value;
            Close();
        }
        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void bBottom_MouseDown(object sender, MouseEventArgs e)
        {
            IconButton b = sender as IconButton;
            if (b != null)
            {
                // The color is chosen by the control's Name string, so renaming a button in the
                // Designer stops its press effect.
                if (b.Name == "bConfirm")
                    b.IconColor = globals.green_start_button_mouse_down;
                else if (b.Name == "bCancel")
                    b.IconColor = globals.color_error_mouse_down;
            }
        }
        private void bBottom_MouseUp(object sender, MouseEventArgs e)
        {
            IconButton b = sender as IconButton;
            if (b != null)
            {
                if (b.Name == "bConfirm")
                    b.IconColor = globals.green_start_button;
                else if (b.Name == "bCancel")
                    b.IconColor = globals.color_error;
            }
        }
        private void numHandicap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press stops the control from handling Enter any further as
                // it closes.
                e.SuppressKeyPress = true;
                handicap_sec = (int)numHandicap.Value;
                Close();
            }
        }
    }
}
