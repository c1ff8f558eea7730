/*
 * Edits one race's print layout settings: three header images, which result columns are shown, a
 * third title and a note. The constructor loads the race's GaraConfig once and copies it into the
 * controls. After that, each handler sends one key and value back through
 * GaraConfig.ModificaSingoloValore, keyed by the race id string. Column toggles depend on each
 * button's Name matching a GaraConfig property, and the button's icon is the only place the form
 * keeps the on or off state.
 */
using System.Text.Json.Nodes;

namespace CyleRel.forms
{
    public partial class race_print_set_layout : Form
    {
        public race_print_set_layout(classes.db_ralmetec.gare gara)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets text on controls created there.
            Traduci();

            GARA = gara;
            config = GaraConfig.CaricaConfigurazione(GARA.id.ToString());
            foreach (Control element in panel2.Controls)
            {
                if (element is FontAwesome.Sharp.IconButton)
                {
                    FontAwesome.Sharp.IconButton bp = element as FontAwesome.Sharp.IconButton;
                    // Looks up a public instance property with the same name as the button. For
                    // example, bNome reads the bNome property. A button with no matching property
                    // keeps its designer icon.
                    System.Reflection.PropertyInfo pr = typeof(GaraConfig).GetProperty(bp.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                    if (pr != null)
                    {
                        object valore = pr.GetValue(config);
                        if (valore != null)
                        {
                            // The value is cast to bool, so a matching property must hold a bool.
                            // A null value leaves the icon unchanged.
                            if ((bool)valore == true) bp.IconChar = FontAwesome.Sharp.IconChar.SquareCheck;
                            else bp.IconChar = FontAwesome.Sharp.IconChar.Square;
                        }
                    }
                }
            }
            txtTerzoTitolo.Text = config.testo_titolo3;
            txtNotePrint.Text = config.testo_note;

            try
            {
                // If an image path fails to load, for example because it is blank or the file is
                // missing, the exception is swallowed and the picture box stays empty.
                pic1.Image = new Bitmap(config.report_img_1);
            }
            catch { }
            try
            {
                pic2.Image = new Bitmap(config.report_img_2);
            }
            catch { }
            try
            {
                pic3.Image = new Bitmap(config.report_img_3);
            }
            catch { }
        }

        private void bOpen1_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            // Only .jpeg and .jpg files can be picked.
            open.Filter = "JPEG Files (*.jpeg)|*.jpeg|JPG Files (*.jpg)|*.jpg";
            if (open.ShowDialog() == DialogResult.OK)
            {
                pic1.Image = new Bitmap(open.FileName);
                // Stores the file path, not the image data, so the file must still exist when the
                // form is next opened.
                GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "report_img_1", JsonValue.Create(open.FileName));
            }
        }
        private void bOpen2_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "JPEG Files (*.jpeg)|*.jpeg|JPG Files (*.jpg)|*.jpg";
            if (open.ShowDialog() == DialogResult.OK)
            {
                pic2.Image = new Bitmap(open.FileName);
                GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "report_img_2", JsonValue.Create(open.FileName));
            }
        }
        private void bOpen3_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "JPEG Files (*.jpeg)|*.jpeg|JPG Files (*.jpg)|*.jpg";
            if (open.ShowDialog() == DialogResult.OK)
            {
                pic3.Image = new Bitmap(open.FileName);
                GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "report_img_3", JsonValue.Create(open.FileName));
            }
        }

        private void bDelete1_Click(object sender, EventArgs e)
        {
            pic1.Image = null;
            // Stores an empty path. On the next opening, the constructor's guarded load leaves
            // this box blank.
            GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "report_img_1", JsonValue.Create(""));
        }
        private void bDelete2_Click(object sender, EventArgs e)
        {
            pic2.Image = null;
            GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "report_img_2", JsonValue.Create(""));
        }
        private void bDelete3_Click(object sender, EventArgs e)
        {
            pic3.Image = null;
            GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "report_img_3", JsonValue.Create(""));
        }
        private void bCheck_Click(object sender, EventArgs e)
        {
            FontAwesome.Sharp.IconButton bp = sender as FontAwesome.Sharp.IconButton;
            if (bp != null)
            {
                // The current icon decides the new value. For example, Square writes true and
                // switches to SquareCheck. The config key is the button's Name.
                if (bp.IconChar == FontAwesome.Sharp.IconChar.Square)
                {
                    GaraConfig.ModificaSingoloValore(GARA.id.ToString(), bp.Name, JsonValue.Create(true));
                    bp.IconChar = FontAwesome.Sharp.IconChar.SquareCheck;
                }
                else
                {
                    GaraConfig.ModificaSingoloValore(GARA.id.ToString(), bp.Name, JsonValue.Create(false));
                    bp.IconChar = FontAwesome.Sharp.IconChar.Square;
                }
            }
        }

        private void bApplica_Click(object sender, EventArgs e)
        {
            // The two texts are written only when this button is clicked. Unlike the other calls,
            // they are passed as plain strings.
            GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "testo_titolo3", txtTerzoTitolo.Text);
            GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "testo_note", txtNotePrint.Text);
        }
    }
}
