using CyleRel.classes;
using CyleRel.Properties;
using LiveRALMETEC;
using Newtonsoft.Json;
using Syncfusion.Windows.Forms;

namespace CyleRel.forms
{
    /// <summary>
    /// Live portal login (main's bLoginLive and set_account). On success it keeps username, password
    /// and token in globals and in the account settings, the values set_account's logout clears; a
    /// refused login shows the error and changes nothing. Callers refresh on FormClosing.
    /// </summary>
    public partial class login_live : Form
    {
        public login_live()
        {
            InitializeComponent();
            lblTitle.Text = resource.accedi_a_live;
            lblUsername.Text = resource.anagrafica_email + ":";
            bLogin.Text = resource.accedi;
            txtUsername.Text = globals.live_username;
        }

        private async void bLogin_Click(object sender, EventArgs e)
        {
            string email = txtUsername.Text.Trim();
            string password = txtPassword.Text;
            string status = "";
            bLogin.Enabled = false;
            // login_api blocks on the request, so it runs off the UI thread.
            string json = await Task.Run(() => LiveVelmetra.login_api(email, password, out status));
            bLogin.Enabled = true;

            string token = null;
            try
            {
                token = JsonConvert.DeserializeObject<LiveVelmetra.UserAccount>(json)?.api_access_token;
            }
            catch { }

            if (string.IsNullOrEmpty(token))
            {
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(status != "" ? resource.errore + ": " + status : resource.check_internet_connection, resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            globals.live_username = email;
            globals.live_password = password;
            globals.live_token = token;
            globals.UpdateAccountSettings("LiveUsername", email);
            globals.UpdateAccountSettings("LivePassword", password);
            globals.UpdateAccountSettings("LiveToken", token);
            Close();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
