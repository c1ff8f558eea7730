/*
 * A small borderless prompt that shows a field name and returns the typed text through FieldValue.
 * Confirming, by the button or the Enter key, copies the text box into FieldValue and closes the
 * form. Cancelling leaves FieldValue null, so the caller can tell the two outcomes apart after the
 * form closes. Both buttons share the mouse handlers, which pick icon colours from globals based
 * on the button's Name.
 */
namespace CyleRel.forms
{
    using System;
    using System.Windows.Forms;
    using FontAwesome.Sharp;
    using classes;

    public partial class edit_text_field : Form
    {
        /// <summary>
        /// Stays null unless the user confirms. An empty string means the user confirmed an empty
        /// box.
        /// </summary>
        public string FieldValue { get; set; }
        public edit_text_field(string field_name)
        {
            InitializeComponent();
            this.lblFieldName.Text = field_name;
            FieldValue = null;
        }
        private void bConfirm_Click(object sender, EventArgs e)
        {
            FieldValue = txtValue.Text;
            Close();
        }
        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void bBottom_MouseDown(object sender, MouseEventArgs e)
        {
            // The handlers tell the buttons apart by their Name, so renaming either button in the
            // designer stops its colour changes.
            IconButton b = sender as IconButton;
            if (b != null)
            {
                if (b.Name == "bConfirm")
                    b.IconColor = globals.green_start_button_mouse_down;
                else if (b.Name == "bCancel")
                    b.IconColor = globals.color_error_mouse_down;
            }
        }
        /// <summary>
        /// Releasing the mouse restores the same resting colours that MouseLeave sets.
        /// </summary>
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
        private void bBottom_MouseHover(object sender, EventArgs e)
        {
            IconButton b = sender as IconButton;
            if (b != null)
            {
                if (b.Name == "bConfirm")
                    b.IconColor = globals.green_start_button_mouse_over;
                else if (b.Name == "bCancel")
                    b.IconColor = globals.color_error_highlight;
            }
        }
        private void bBottom_MouseLeave(object sender, EventArgs e)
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
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter confirms just like the button. Setting Handled stops the text box from
            // processing the Enter character itself.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                FieldValue = txtValue.Text;
                Close();
            }
        }
    }
}
