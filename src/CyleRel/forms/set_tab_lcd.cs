/*
 * Settings form for the LCD scoreboard. It loads the type, digit count and COM port from
 * application settings into its controls, and the save button writes them back. The enable toggle
 * is an icon button whose glyph (Square or SquareCheck) serves as its checked state. Unlike the
 * other fields, that toggle is saved to settings the moment it is clicked.
 */
using FontAwesome.Sharp;
using CyleRel.Properties;
using global::CyleRel.classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace CyleRel.forms
{
    public class set_tab_lcd : Form
    {
        private System.Windows.Forms.Button bApply3;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt nUpDownTabCOM;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbTabNCifre;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbTabType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbEnableLed;
        private FontAwesome.Sharp.IconButton bEnLedTab;

        private System.ComponentModel.IContainer components = null;

        private void Traduci()
        {
            bApply3.Text = resource.save;
            label10.Text = resource.lbl_com_port;
            label6.Text = resource.lbl_tab_digits;
            label1.Text = resource.lbl_tab_type;
            lbEnableLed.Text = resource.abilita_tabellone;


        }


        /// <summary>
        /// The toggle glyph is set from the stored setting because bEnLedTab_Click reads the glyph,
        /// not the setting, to decide which way to flip.
        /// </summary>
        public set_tab_lcd()
        {
            InitializeComponent();
            Traduci();
            if(Settings.Default.tabellone_abilitato)
            {
                bEnLedTab.IconChar = IconChar.SquareCheck;
            }
            else
            {
                bEnLedTab.IconChar = IconChar.Square;
            }



        }

        /// <summary>
        /// Writes all three settings and also pushes the COM port number, as text, to
        /// TabVelmeTra.TabelloneChina so it takes effect without a reload.
        /// </summary>
        private void bApply3_Click(object sender, EventArgs e)
        {
        
            Settings.Default.tabellone_com = Convert.ToInt32(nUpDownTabCOM.Value);
            TabVelmeTra.TabelloneChina.ComPort = Settings.Default.tabellone_com.ToString();
            // The digit choice is stored as the number parsed from the selected text, either 4 or
            // 6.
            Settings.Default.tabellone_n_digit = Convert.ToInt32(cmbTabNCifre.SelectedItem.ToString());
            Settings.Default.tabellone_tipologia = cmbTabType.SelectedIndex;
            Settings.Default.Save();
        }

        /// <summary>
        /// Replaces the designer's placeholder items with globals.tab_type_list, so the stored
        /// tabellone_tipologia is an index into that list.
        /// </summary>
        private void set_tab_lcd_Load(object sender, EventArgs e)
        {
            cmbTabType.Items.Clear();
            cmbTabType.Items.AddRange(globals.tab_type_list.ToArray());
            cmbTabType.SelectedIndex = Settings.Default.tabellone_tipologia;

            cmbTabNCifre.Items.Clear();
            cmbTabNCifre.Items.AddRange(new string[] { "4", "6" });
            cmbTabNCifre.SelectedItem = Settings.Default.tabellone_n_digit.ToString();
            nUpDownTabCOM.Value = Settings.Default.tabellone_com;

        }

        /// <summary>
        /// Flips both the setting and the glyph together and saves at once, keeping the two in step
        /// for the next click.
        /// </summary>
        private void bEnLedTab_Click(object sender, EventArgs e)
        {
            if(bEnLedTab.IconChar == IconChar.Square)
            {
                Settings.Default.tabellone_abilitato = true;
                bEnLedTab.IconChar = IconChar.SquareCheck;

            }
            else
            {
                Settings.Default.tabellone_abilitato = false;
                bEnLedTab.IconChar = IconChar.Square;

            }

            Settings.Default.Save();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bApply3 = new System.Windows.Forms.Button();
            this.nUpDownTabCOM = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbTabNCifre = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTabType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbEnableLed = new System.Windows.Forms.Label();
            this.bEnLedTab = new FontAwesome.Sharp.IconButton();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownTabCOM)).BeginInit();
            this.SuspendLayout();

            // bApply3
            this.bApply3.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bApply3.FlatAppearance.BorderSize = 0;
            this.bApply3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bApply3.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bApply3.ForeColor = System.Drawing.Color.White;
            this.bApply3.Location = new System.Drawing.Point(56, 207);
            this.bApply3.Name = "bApply3";
            this.bApply3.Size = new System.Drawing.Size(203, 30);
            this.bApply3.TabIndex = 47;
            this.bApply3.Text = resource.save;
            this.bApply3.UseVisualStyleBackColor = false;
            this.bApply3.Click += new System.EventHandler(this.bApply3_Click);

            // nUpDownTabCOM
            this.nUpDownTabCOM.BeforeTouchSize = new System.Drawing.Size(136, 19);
            this.nUpDownTabCOM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nUpDownTabCOM.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.nUpDownTabCOM.Location = new System.Drawing.Point(123, 113);
            this.nUpDownTabCOM.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nUpDownTabCOM.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nUpDownTabCOM.Name = "nUpDownTabCOM";
            this.nUpDownTabCOM.Size = new System.Drawing.Size(136, 19);
            this.nUpDownTabCOM.TabIndex = 46;
            this.nUpDownTabCOM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nUpDownTabCOM.Value = new decimal(new int[] { 1, 0, 0, 0 });

            // label10
            this.label10.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(17, 112);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 20);
            this.label10.TabIndex = 45;
            this.label10.Text = "Porta COM:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // cmbTabNCifre
            this.cmbTabNCifre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTabNCifre.FormattingEnabled = true;
            this.cmbTabNCifre.Items.AddRange(new object[] { "4", "6" });
            this.cmbTabNCifre.Location = new System.Drawing.Point(122, 64);
            this.cmbTabNCifre.Name = "cmbTabNCifre";
            this.cmbTabNCifre.Size = new System.Drawing.Size(136, 23);
            this.cmbTabNCifre.TabIndex = 44;

            // label6
            this.label6.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(17, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.TabIndex = 43;
            this.label6.Text = "N° Cifre:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // cmbTabType
            this.cmbTabType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTabType.FormattingEnabled = true;
            this.cmbTabType.Items.AddRange(new object[] { "Italiano", "English", "Français", "Español" });
            this.cmbTabType.Location = new System.Drawing.Point(122, 22);
            this.cmbTabType.Name = "cmbTabType";
            this.cmbTabType.Size = new System.Drawing.Size(136, 23);
            this.cmbTabType.TabIndex = 42;

            // label1
            this.label1.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(17, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 41;
            this.label1.Text = "Tipologia:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // lbEnableLed
            this.lbEnableLed.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbEnableLed.ForeColor = System.Drawing.Color.White;
            this.lbEnableLed.Location = new System.Drawing.Point(81, 157);
            this.lbEnableLed.Name = "lbEnableLed";
            this.lbEnableLed.Size = new System.Drawing.Size(147, 20);
            this.lbEnableLed.TabIndex = 75;
            this.lbEnableLed.Text = "Abilita Pannello LED:";
            this.lbEnableLed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // bEnLedTab
            this.bEnLedTab.BackColor = System.Drawing.Color.Transparent;
            this.bEnLedTab.FlatAppearance.BorderSize = 0;
            this.bEnLedTab.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bEnLedTab.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bEnLedTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEnLedTab.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bEnLedTab.ForeColor = System.Drawing.Color.Transparent;
            this.bEnLedTab.IconChar = FontAwesome.Sharp.IconChar.Square;
            this.bEnLedTab.IconColor = System.Drawing.Color.White;
            this.bEnLedTab.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bEnLedTab.IconSize = 24;
            this.bEnLedTab.Location = new System.Drawing.Point(234, 155);
            this.bEnLedTab.Name = "bEnLedTab";
            this.bEnLedTab.Size = new System.Drawing.Size(25, 25);
            this.bEnLedTab.TabIndex = 74;
            this.bEnLedTab.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bEnLedTab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bEnLedTab.UseVisualStyleBackColor = false;
            this.bEnLedTab.Click += new System.EventHandler(this.bEnLedTab_Click);

            // set_tab_lcd
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.lbEnableLed);
            this.Controls.Add(this.bEnLedTab);
            this.Controls.Add(this.bApply3);
            this.Controls.Add(this.nUpDownTabCOM);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmbTabNCifre);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbTabType);
            this.Controls.Add(this.label1);
            this.Name = "set_tab_lcd";
            this.Text = "set_tab_lcd";
            this.Load += new System.EventHandler(this.set_tab_lcd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownTabCOM)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
