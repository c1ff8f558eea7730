/*
 * Shows the live and cloud account state kept in globals, and a pair of FIDAL credentials that
 * appear only when a cloud token exists and the language setting is "it-IT". On load, when a login
 * dialog closes, after a logout and after a save, the controls are redrawn from globals. Each
 * account shows either its login button, or its username with a logout button. Logout asks for
 * confirmation, then clears each value both through UpdateAccountSettings and in the matching
 * global field. Saving stores the FIDAL pair the same two ways and then redraws.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using CyleRel.Properties;
using Syncfusion.Windows.Forms;
using System;
using System.Text.Json;
using System.Windows.Forms;

namespace CyleRel.forms
{
    public partial class set_account : Form
    {

        public set_account()
        {
            InitializeComponent();
            // Replaces the button text that InitializeComponent assigned, so the resource set here
            // is the one the user sees.
            bApply2.Text = resource.salva;
        }

        /// <summary>
        /// Repeats the first half of update_controls, but with no else branch for the FIDAL group.
        /// That group relies on InitializeComponent having created those controls hidden.
        /// </summary>
        private void set_account_Load(object sender, EventArgs e)
        {
            lblAccountCloud.Text = globals.cloud_username;
            // Any token other than the empty string counts as signed in, so the username label and
            // logout button replace the login button.
            if (globals.cloud_token != "")
            {
                bLoginCloud.Visible = false;
                lblAccountCloud.Visible = true;
                bLogoutCloud.Visible = true;
            }
            else
            {
                bLoginCloud.Visible = true;
                lblAccountCloud.Visible = false;
                bLogoutCloud.Visible = false;
            }

            lblAccountLive.Text = globals.live_username;
            if (globals.live_token != "")
            {
                bLoginLive.Visible = false;
                lblAccountLive.Visible = true;
                bLogoutLive.Visible = true;
            }
            else
            {
                bLoginLive.Visible = true;
                lblAccountLive.Visible = false;
                bLogoutLive.Visible = false;
            }

            // All three conditions must hold. For example, a user with a cloud token but the
            // language set to "en-US" never sees the FIDAL fields.
            if (globals.cloud_token != "" && globals.cloud_token != null && Settings.Default.lingua == "it-IT")
            {
                lblTitoloFidal.Visible = true;
                lblPasswordFidal.Visible = true;
                lblUsernameFidal.Visible = true;
                txtUsernameFidal.Visible = true;
                txtPasswordFidal.Visible = true;
                panelFidal.Visible = true;
                bApply2.Visible = true;
                txtUsernameFidal.Text = globals.fidal_username;
                txtPasswordFidal.Text = globals.fidal_password;
            }

        }

        /// <summary>
        /// ShowDialog blocks until the login form closes, so the form is redrawn once, when it
        /// closes.
        /// </summary>
        private void bLoginLive_Click(object sender, EventArgs e)
        {
            login_live log = new login_live();
            // The handler runs however the dialog is closed, cancel included. The redraw then
            // shows whatever the login form left in globals.
            log.FormClosing += new FormClosingEventHandler(Log_live_FormClosing);
            log.ShowDialog();
        }

        private void Log_live_FormClosing(object sender, FormClosingEventArgs e)
        {
            update_controls();
        }
        private void bLoginCloud_Click(object sender, EventArgs e)
        {
            login_cloud log = new login_cloud();
            log.FormClosing += new FormClosingEventHandler(Log_FormClosing);
            log.ShowDialog();
        }
        private void Log_FormClosing(object sender, FormClosingEventArgs e)
        {
            update_controls();
        }
        /// <summary>
        /// Clears the live username, token and password, first the persisted setting and then the
        /// global, before redrawing.
        /// </summary>
        private void bLogoutLive_Click(object sender, EventArgs e)
        {
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            var res = MessageBoxAdv.Show(resource.logout_account, "Logout", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                globals.UpdateAccountSettings("LiveUsername", "");
                globals.live_username = "";
                globals.UpdateAccountSettings("LiveToken", "");
                globals.live_token = "";
                globals.UpdateAccountSettings("LivePassword", "");
                globals.live_password = "";
                update_controls();
            }
        }

        /// <summary>
        /// Clears five cloud settings and their globals. Because the FIDAL group depends on the
        /// cloud token, it hides again on the redraw.
        /// </summary>
        private void bLogoutCloud_Click(object sender, EventArgs e)
        {
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            var res = MessageBoxAdv.Show(resource.logout_account, "Logout", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                globals.UpdateAccountSettings("CloudUsername", "");
                globals.UpdateAccountSettings("CloudPassword", "");
                globals.UpdateAccountSettings("CloudTeam", "");
                globals.UpdateAccountSettings("CloudToken", "");
                // The timer setting is stored as an empty string, while its global becomes false.
                globals.UpdateAccountSettings("CloudOfficialTimer", "");
                globals.cloud_username = "";
                globals.cloud_token = "";
                globals.cloud_team = "";
                globals.cloud_password = "";
                globals.cloud_official_timer = false;
                update_controls();
            }
        }

        /// <summary>
        /// Sets every control's visibility from globals on every call, so it can run after any
        /// change without regard to the state before. Unlike the load handler, it also hides the
        /// FIDAL group when its condition fails.
        /// </summary>
        private void update_controls()
        {
            lblAccountCloud.Text = globals.cloud_username;
            if (globals.cloud_token != "")
            {
                bLoginCloud.Visible = false;
                lblAccountCloud.Visible = true;
                bLogoutCloud.Visible = true;
            }
            else
            {
                bLoginCloud.Visible = true;
                lblAccountCloud.Visible = false;
                bLogoutCloud.Visible = false;
            }

            lblAccountLive.Text = globals.live_username;
            if (globals.live_token != "")
            {
                bLoginLive.Visible = false;
                lblAccountLive.Visible = true;
                bLogoutLive.Visible = true;
            }
            else
            {
                bLoginLive.Visible = true;
                lblAccountLive.Visible = false;
                bLogoutLive.Visible = false;
            }
            if (globals.cloud_token != "" && globals.cloud_token != null && Settings.Default.lingua == "it-IT") {
                lblTitoloFidal.Visible = true;
                lblPasswordFidal.Visible = true;
                lblUsernameFidal.Visible = true;
                txtUsernameFidal.Visible = true;
                txtPasswordFidal.Visible = true;
                panelFidal.Visible = true;
                bApply2.Visible = true;
                // Refills the text boxes from globals. After a save these are the values just
                // typed, so they survive the redraw.
                txtUsernameFidal.Text = globals.fidal_username;
                txtPasswordFidal.Text = globals.fidal_password;
            }
            else {
                lblTitoloFidal.Visible = false;
                lblPasswordFidal.Visible = false;
                lblUsernameFidal.Visible = false;
                txtUsernameFidal.Visible = false;
                txtPasswordFidal.Visible = false;
                panelFidal.Visible = false;
                bApply2.Visible = false;
            }
        }
        /// <summary>
        /// Checks the same condition as the redraw, so nothing is saved unless the FIDAL group
        /// could be visible.
        /// </summary>
        private void bApply2_Click(object sender, EventArgs e)
        {
            if (globals.cloud_token != "" && globals.cloud_token != null && Settings.Default.lingua == "it-IT")
            {
                globals.fidal_username = txtUsernameFidal.Text;
                globals.fidal_password = txtPasswordFidal.Text;
                // The setting keys are the exact strings passed here. Readers of these settings
                // must use the same spelling.
                globals.UpdateAccountSettings("fidal_username", txtUsernameFidal.Text);
                globals.UpdateAccountSettings("fidal_password", txtPasswordFidal.Text);
                // The redraw runs before the success message, so the fields already show the
                // stored values when the box appears.
                update_controls();
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(resource.msg_salvataggio_dati_ok, resource.successo, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
