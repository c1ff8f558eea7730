/*
 * User control whose constructor only applies the designer layout, a blank 340 by 59 surface.
 */
using System.Windows.Forms;

namespace CyleRel.controls
{
    public partial class dev_control : UserControl
    {
        public dev_control()
        {
            InitializeComponent();
        }
    }
}
