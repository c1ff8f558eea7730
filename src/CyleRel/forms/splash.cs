using System.Reflection;

namespace CyleRel.forms
{
    /// <summary>
    /// Start-up screen: logo and version, closed by its own timer. main shows it with ShowDialog and
    /// runs the rest of the start (privacy, licence, main shown) from its FormClosing.
    /// </summary>
    public partial class splash : Form
    {
        public splash()
        {
            InitializeComponent();
            lblVersion.Text = "v " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void splash_Shown(object sender, EventArgs e)
        {
            t_close.Start();
        }

        private void t_close_Tick(object sender, EventArgs e)
        {
            t_close.Stop();
            Close();
        }
    }
}
