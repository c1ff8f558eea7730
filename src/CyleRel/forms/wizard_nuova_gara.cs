/*
 * Centre-screen form titled Wizard, whose constructor only applies the designer size, caption and
 * icon from resources.
 */
using CyleRel.classes;
using CyleRel.controls;
using System.Security.Policy;
using System.Text.Json;
using System.Windows.Forms;
using static CyleRel.classes.globals;

namespace CyleRel.forms
{
    public partial class wizard_nuova_gara : Form
    {
        public wizard_nuova_gara()
        {
            InitializeComponent();
        }
    }
}
