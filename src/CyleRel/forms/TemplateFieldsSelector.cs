/*
 * Dialog for choosing which report fields are shown and in what order. It edits the shared
 * FieldConfig objects directly. Each list row is matched to a field by sorting the working list by
 * Order, the same sort LoadFieldsList uses to fill the rows. Checking a row sets IsVisible at
 * once, and the arrow buttons swap Order values between neighbours and then rebuild the list. Any
 * close other than OK writes back the Order and IsVisible snapshot taken in the constructor, so
 * the caller sees changes only when the dialog was confirmed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyleRel.classes;
using CyleRel.Properties;

namespace CyleRel.forms
{
    public class TemplateFieldsSelector : Form
    {
        private CheckedListBox lstFields;
        private Button btnUp;
        private Button btnDown;
        private Button btnSave;
        private Button btnCancel;
        private Label lblInstructions;

        /// <summary>
        /// Holds the same FieldConfig instances as the caller's list, so every edit here reaches
        /// the caller before the dialog closes.
        /// </summary>
        private List<FieldConfig> _fieldsConfig;
        public List<FieldConfig> FieldsConfig => _fieldsConfig;
        /// <summary>
        /// One entry per field: the field itself, its Order and its IsVisible as they were on
        /// entry, used by OnFormClosed to undo edits.
        /// </summary>
        private readonly List<Tuple<FieldConfig, int, bool>> _originalState;

        public TemplateFieldsSelector(List<FieldConfig> initialConfig)
        {
            // The list is copied, but the FieldConfig items are shared, so their original Order and
            // IsVisible are kept and restored when the dialog closes without OK.
            _fieldsConfig = initialConfig.ToList();
            _originalState = _fieldsConfig.Select(f => Tuple.Create(f, f.Order, f.IsVisible)).ToList();


            InitializeComponent();
            LoadFieldsList();

            Traduci();

        }
        private void Traduci()
        {
            this.Text = "Configura campi del report";
            lblInstructions.Text = resource.txt_seleziona_campi_report_html + ":";
            btnUp.Text = "↑";
            btnDown.Text = "↓";
            btnSave.Text = resource.salva;
            btnCancel.Text = resource.annulla;
        }


        private void InitializeComponent()
        {
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lstFields = new System.Windows.Forms.CheckedListBox();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // lblInstructions
            this.lblInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.900001F);
            this.lblInstructions.Location = new System.Drawing.Point(12, 9);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(358, 40);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "Seleziona i campi da visualizzare nel report e il loro ordine:";

            // lstFields
            this.lstFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.900001F);
            this.lstFields.Location = new System.Drawing.Point(12, 52);
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(300, 238);
            this.lstFields.TabIndex = 1;
            this.lstFields.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LstFields_ItemCheck);

            // btnUp
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Location = new System.Drawing.Point(320, 70);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(50, 30);
            this.btnUp.TabIndex = 2;
            this.btnUp.Text = "↑";
            this.btnUp.Click += new System.EventHandler(this.BtnUp_Click);

            // btnDown
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Location = new System.Drawing.Point(320, 110);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(50, 30);
            this.btnDown.TabIndex = 3;
            this.btnDown.Text = "↓";
            this.btnDown.Click += new System.EventHandler(this.BtnDown_Click);

            // btnSave
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.900001F);
            this.btnSave.Location = new System.Drawing.Point(200, 315);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 30);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = resource.salva;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);

            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.900001F);
            this.btnCancel.Location = new System.Drawing.Point(290, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = resource.annulla;

            // TemplateFieldsSelector
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 361);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.lstFields);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TemplateFieldsSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configura campi del report";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds one row per field in ascending Order, so row i is always the field at position i of
        /// the Order-sorted list, which every handler relies on.
        /// </summary>
        private void LoadFieldsList()
        {
            lstFields.Items.Clear();

            var orderedConfig = _fieldsConfig.OrderBy(f => f.Order).ToList();

            foreach (var field in orderedConfig)
            {
                string displayName = GetDisplayName(field.FieldName);
                lstFields.Items.Add(displayName, field.IsVisible);
            }
        }

        /// <summary>
        /// Maps the known field keys to localized labels; any other key is shown as the raw key.
        /// </summary>
        private string GetDisplayName(string fieldName)
        {
            switch (fieldName)
            {
                case "posizione": return resource.posizione;
                case "pettorale": return resource.report_pettorale;
                case "atleta": return resource.nome;
                case "team": return resource.anagrafica_nome_team;
                case "categoria": return resource.anagrafica_categoria;
                case "sesso": return resource.anagrafica_sesso;
                case "nazione": return resource.anagrafica_nazionalita;
                case "tempo_totale": return resource.tempo_totale;
                case "tempo_real_time": return resource.real_time;
                case "distacco": return resource.distacco;
                case "n_giri": return resource.n_giri;
                case "media": return resource.media;
                case "stato_gara": return resource.stato_gara;
                default: return fieldName;
            }
        }

        /// <summary>
        /// Writes the new check state straight into the matching field, so visibility changes even
        /// before Save is pressed.
        /// </summary>
        private void LstFields_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var orderedConfig = _fieldsConfig.OrderBy(f => f.Order).ToList();

            if (e.Index >= 0 && e.Index < orderedConfig.Count)
            {
                orderedConfig[e.Index].IsVisible = (e.NewValue == CheckState.Checked);
            }
        }

        /// <summary>
        /// Nothing happens when no row is selected (-1) or when the first row is selected (0).
        /// </summary>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            int currentIndex = lstFields.SelectedIndex;
            if (currentIndex > 0)
            {
                var orderedConfig = _fieldsConfig.OrderBy(f => f.Order).ToList();

                // Example: with Orders 0, 1, 2 and row 2 selected, row 2's field takes Order 1 and
                // row 1's field takes Order 2, so the two rows trade places.
                var currentField = orderedConfig[currentIndex];
                var previousField = orderedConfig[currentIndex - 1];

                // Check states are read before the rebuild, because LoadFieldsList clears the
                // rows.
                bool currentChecked = lstFields.GetItemChecked(currentIndex);
                bool previousChecked = lstFields.GetItemChecked(currentIndex - 1);

                // Scambia gli ordini
                int tempOrder = currentField.Order;
                currentField.Order = previousField.Order;
                previousField.Order = tempOrder;

                // Ricarica e mantieni selezione
                LoadFieldsList();
                lstFields.SelectedIndex = currentIndex - 1;

                // Ripristina stati checkbox
                for (int i = 0; i < lstFields.Items.Count; i++)
                {
                    bool shouldBeChecked;
                    if (i == currentIndex - 1) shouldBeChecked = currentChecked;
                    else if (i == currentIndex) shouldBeChecked = previousChecked;
                    else shouldBeChecked = lstFields.GetItemChecked(i);

                    lstFields.SetItemChecked(i, shouldBeChecked);
                }
            }
        }

        private void BtnDown_Click(object sender, EventArgs e)
        {
            int currentIndex = lstFields.SelectedIndex;
            var orderedConfig = _fieldsConfig.OrderBy(f => f.Order).ToList();

            // Needs a selected row that is not the last one, because the next row's field is read.
            if (currentIndex >= 0 && currentIndex < orderedConfig.Count - 1)
            {
                var currentField = orderedConfig[currentIndex];
                var nextField = orderedConfig[currentIndex + 1];

                bool currentChecked = lstFields.GetItemChecked(currentIndex);
                bool nextChecked = lstFields.GetItemChecked(currentIndex + 1);

                // Scambia gli ordini
                int tempOrder = currentField.Order;
                currentField.Order = nextField.Order;
                nextField.Order = tempOrder;

                // Ricarica e mantieni selezione
                LoadFieldsList();
                lstFields.SelectedIndex = currentIndex + 1;

                // Ripristina stati checkbox
                for (int i = 0; i < lstFields.Items.Count; i++)
                {
                    bool shouldBeChecked;
                    if (i == currentIndex + 1) shouldBeChecked = currentChecked;
                    else if (i == currentIndex) shouldBeChecked = nextChecked;
                    else shouldBeChecked = lstFields.GetItemChecked(i);

                    lstFields.SetItemChecked(i, shouldBeChecked);
                }
            }
        }

        /// <summary>
        /// Copies each row's check state to the field at the same position in the Order-sorted
        /// list. The form then closes with OK because btnSave's DialogResult is OK, and Enter
        /// triggers it as the AcceptButton.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Aggiorna lo stato di visibilità
            var orderedConfig = _fieldsConfig.OrderBy(f => f.Order).ToList();

            for (int i = 0; i < lstFields.Items.Count; i++)
            {
                if (i < orderedConfig.Count)
                {
                    orderedConfig[i].IsVisible = lstFields.GetItemChecked(i);
                }
            }
        }

        /// <summary>
        /// Cancel, Escape or the window close button all give a result other than OK, so Order and
        /// IsVisible go back to their entry values on every shared field.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                foreach (var s in _originalState)
                {
                    s.Item1.Order = s.Item2;
                    s.Item1.IsVisible = s.Item3;
                }
            }
            base.OnFormClosed(e);
        }


    }
}
