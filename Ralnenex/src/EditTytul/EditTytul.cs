/*
 * Shows a borderless modal dialog where the user enters text in an auto-completing combo box,
 * picks one of two styles and can set an optional date with a Harmonogram flag. The constructor
 * fills the controls from its arguments, then wraps the caller's Harmonogram (or a new one) and
 * hands it back through the ref parameter, so edits made later in the handlers reach the caller.
 * OK copies the picker date and combo text into that object before closing. Mouse handlers on the
 * top panel let the user drag the frameless window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RalneNex.Harmonogram;

namespace EditTytul
{
    public partial class EditTytul : Form
    {
        /// <summary>
        /// Drag state: set when the left button is pressed on the top panel and cleared on release;
        /// mousex and mousey keep the press point in panel coordinates.
        /// </summary>
        private bool Dragging;
        private int mousex;
        private int mousey;

        /// <summary>
        /// The same instance the caller receives through the constructor's harmonogram ref
        /// argument.
        /// </summary>
        private Harmonogram _harmonogram;

        public EditTytul(string _caption, Image _img, List<string> _lista, ref DateTime? dataKolejnegoBadania, ref int styl, ref bool showConst, string setText,ref Harmonogram harmonogram)
            : this()
        {
            Program.lang.WczytajAutoDlaKontenera(Controls, true, Name);
            if (_caption != null)
                Caption.Text = _caption;
            if (_img != null)
                pictureBox1.Image = _img;
            // With no list, a drop-down height of 1 leaves the drop-down practically empty while
            // typing still works.
            if (_lista != null)
                GlassComboBox.Items.AddRange(_lista.ToArray());
            else GlassComboBox.DropDownHeight = 1;

            comboBox1.Items.Add(Program.lang.ReadString(Name, "styl1"));
            comboBox1.Items.Add(Program.lang.ReadString(Name, "styl2"));
            // Only two items exist, so styl outside 0..1 makes this setter throw.
            comboBox1.SelectedIndex = styl;
            checkBoxShowConst.Checked = showConst;
            if (setText != null)
                GlassComboBox.Text = setText;

            checkBoxDataBadania.Checked = dataKolejnegoBadania.HasValue;
            dateTimePicker1.Value = dataKolejnegoBadania.HasValue ? dataKolejnegoBadania.Value : DateTime.Now;
            dateTimePicker1.Enabled = checkBoxDataBadania.Checked;

            // Must run after the picker is set, because SetHarmonogram copies
            // dateTimePicker1.Value into Date.
            SetHarmonogram(harmonogram);
            harmonogram = _harmonogram;
            // The CheckedChanged handler is attached only here, after _harmonogram exists, because
            // the handler dereferences it.
            SetCheckBoxHarmonogram();

        }

        public EditTytul()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Date is taken from the picker even when the date checkbox is unchecked.
            _harmonogram.Date = dateTimePicker1.Value;
            _harmonogram.Group = GlassComboBox.Text;
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void chbHarmonogram_CheckedChanged(object sender, EventArgs e)
        {
            var chBox = (CheckBox) sender;
            if (chBox.Checked)
            {
                _harmonogram.ToAdd = true;
            }
            else
            {
                _harmonogram.ToAdd = false;
            }
        }

        private void checkBoxDataBadania_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePicker1.Enabled = checkBoxDataBadania.Checked;
            chbHarmonogram.Enabled = checkBoxDataBadania.Checked;
            // Unchecking raises chbHarmonogram_CheckedChanged, which resets ToAdd to false.
            if (chbHarmonogram.Checked)
            {
                chbHarmonogram.Checked = false;
            }
        }

        private void comboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                button1_Click(GlassButton1, new EventArgs());
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                e.SuppressKeyPress = true;
            }
        }

        private void GlassComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                button1_Click(GlassButton1, new EventArgs());
            if (e.KeyCode == Keys.Escape)
                button2_Click(GlassButton2, new EventArgs());
            // F8 does the same as ribbonButton2: removes the current text from the stored list.
            if (e.KeyCode == Keys.F8)
                ribbonButton2_Click(null, null);
        }

        private void KrookooEditDialog_Shown(object sender, EventArgs e)
        {
            GlassComboBox.Select();
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void ribbonPanel2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Dragging = true;
                mousex = e.X;
                mousey = e.Y;
            }
        }

        private void ribbonPanel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (Dragging)
            {
                Point point = new Point();

                // The panel moves with the form, so e.X stays relative to it; pressing at X 10 and
                // moving to X 14 shifts the form 4 px right, and the next event starts again from
                // the new place.
                point.X = Location.X + (e.X - mousex);
                point.Y = Location.Y + (e.Y - mousey);

                Location = point;
            }
        }

        private void ribbonPanel2_MouseUp(object sender, MouseEventArgs e)
        {
            if (Dragging)
                Dragging = false;
        }

        private void SetCheckBoxHarmonogram()
        {
            chbHarmonogram.Enabled = checkBoxDataBadania.Checked;
            chbHarmonogram.CheckedChanged += chbHarmonogram_CheckedChanged;
        }

        private void SetHarmonogram(Harmonogram harmonogram)
        {
            if (harmonogram != null)
            {
                _harmonogram = harmonogram;
            }
            else
            {
                // A fresh object means later handlers never need a null check.
                _harmonogram = new Harmonogram();
            }
            _harmonogram.Date = dateTimePicker1.Value;
        }

        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            // The list is rebuilt from the dictionary after the delete so the combo box shows what
            // is actually stored.
            Program.slowniki.UsunZeSlownika("ListaTytulow", GlassComboBox.Text);
            GlassComboBox.Items.Clear();
            GlassComboBox.Text = "";
            GlassComboBox.Items.AddRange(Program.slowniki.DajSlownik("ListaTytulow").ToArray());
        }
    }
}
