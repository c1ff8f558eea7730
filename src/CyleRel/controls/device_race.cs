/*
 * Row control showing an ID, an address and icon buttons, recoloured from shared globals after the
 * designer layout.
 */
using CyleRel.classes;
using System.Windows.Forms;


namespace CyleRel.controls
{
    public partial class device_race : UserControl
    {
        public device_race()
        {
            InitializeComponent();
            bStartStopRF.IconColor = globals.green_ralmetec;
            // Runs after InitializeComponent so these global colours replace the designer ones;
            // the left strip starts in the error colour.
            pnlConnected.BackColor = globals.color_error;
        }
    }
}
