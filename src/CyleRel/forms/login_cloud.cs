/*
 * Shows a borderless login dialog prefilled with the last cloud username. The login button sends
 * the credentials to RalmeTecCloudRestApi.login and accepts the reply only if it is HTTP 200 and
 * parses into a CloudLoginSerializer with a non-empty token. The link opens
 * globals.url_lost_password through the shell, and the close button, also bound to Escape through
 * CancelButton, just closes the form.
 */
using System.Diagnostics;
using System.Text.Json;
using CyleRel.classes;
using CyleRel.Properties;
using Syncfusion.Windows.Forms;

namespace CyleRel.forms
{
    /// <summary>
    /// Cloud account login (set_account) through RalmeTecCloudRestApi. On success it keeps username,
    /// password, team, token and the official-timer flag in globals and in the Cloud* account
    /// settings that set_account's logout clears; a refused login shows the error and changes nothing.
    /// </summary>
    public partial class login_cloud : Form
    {
        public login_cloud()
        {
            InitializeComponent();
            lblTitle.Text = resource.accedi + " Cloud";
            bLogin.Text = resource.accedi;
            lnkLostPassword.Text = resource.password_dimenticata;
            txtUsername.Text = globals.cloud_username;
        }

        private async void bLogin_Click(object sender, EventArgs e)
        {
            string username = txtUsername.Text.Trim();
            string password = txtPassword.Text;
            // Disabled for the duration of the await so repeated clicks cannot start overlapping
            // logins.
            bLogin.Enabled = false;
            RestSharp.RestResponse res = await RalmeTecCloudRestApi.login(username, password);
            bLogin.Enabled = true;

            CloudLoginSerializer account = null;
            try
            {
                // A non-200 status leaves account null and any parse exception is swallowed, so
                // both fall into the error branch below.
                if (res.StatusCode == System.Net.HttpStatusCode.OK) account = JsonSerializer.Deserialize<CloudLoginSerializer>(res.Content);
            }
            catch { }

            if (account == null || string.IsNullOrEmpty(account.token))
            {
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                // An empty response body is read as a connection problem; otherwise the body text
                // is shown after the error caption.
                MessageBoxAdv.Show(string.IsNullOrEmpty(res.Content) ? resource.check_internet_connection : resource.errore + ": " + res.Content, resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            globals.cloud_username = username;
            globals.cloud_password = password;
            // A missing team is stored as an empty string, and the official timer flag is
            // persisted as "1" or "0".
            globals.cloud_team = account.team ?? "";
            globals.cloud_token = account.token;
            globals.cloud_official_timer = account.official_timer;
            globals.UpdateAccountSettings("CloudUsername", username);
            globals.UpdateAccountSettings("CloudPassword", password);
            globals.UpdateAccountSettings("CloudTeam", globals.cloud_team);
            globals.UpdateAccountSettings("CloudToken", account.token);
            globals.UpdateAccountSettings("CloudOfficialTimer", account.official_timer ? "1" : "0");
            Close();
        }

        private void lnkLostPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // UseShellExecute lets the system open the URL with its default handler; a failure
                // is only logged, and only if a logger exists.
                Process.Start(new ProcessStartInfo(globals.url_lost_password) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                globals.log?.Error("lost password link: " + ex.Message);
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
