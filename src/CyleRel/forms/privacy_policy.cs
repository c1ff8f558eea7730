/*
 * Shows the privacy policy text and gates progress on acceptance: toggling the square icon saves
 * the accepted flag and enables Procedi, while closing without acceptance ends the process.
 */
using FontAwesome.Sharp;
using CyleRel.Properties;

namespace CyleRel.forms;

public partial class privacy_policy : Form
{
    public privacy_policy()
    {
        InitializeComponent();

        lbl_accetta.Text = resource.accetta;
        bProcedi.Text = resource.procedi;

        InitializeWebView();
    }

    private void InitializeWebView()
    {
        // Italian is chosen only when the saved language is exactly "it-IT"; any other value shows
        // English.
        if (Settings.Default.lingua == "it-IT")
        {
            txtPrivacyPolicy.Text = Resources.IT_privacy_policy;
        }
        else
        {
            txtPrivacyPolicy.Text = Resources.EN_privacy_policy;
        }
    }

    private void bClose_Click(object sender, EventArgs e)
    {
        if (!Settings.Default.privacy_accepted)
        {
            // Ends the whole process rather than just this form while acceptance is unset.
            Environment.Exit(0);
        }
        else
        {
            Close();
        }
    }

    private void bAccetta_Click(object sender, EventArgs e)
    {
        // The icon is the checkbox state; each click flips it and saves immediately.
        if (bAccetta.IconChar == IconChar.Square)
        {
            bAccetta.IconChar = IconChar.SquareCheck;
            Settings.Default.privacy_accepted = true;
            bProcedi.Enabled = true;
        }
        else
        {
            bAccetta.IconChar = IconChar.Square;
            Settings.Default.privacy_accepted = false;
            bProcedi.Enabled = false;
        }

        Settings.Default.Save();
    }

    private void bProcedi_Click(object sender, EventArgs e)
    {
        Close();
    }
}
