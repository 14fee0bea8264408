/*
 * A ribbon popup that collects a person's surname, first name, number, position and an optional
 * signature image, and exposes them as properties the caller pre-fills and reads back. The
 * signature is cached as PNG bytes in oryginalnyPodpis, filled either by the podpis setter or by
 * loading the file whose path is typed or picked into textBoxPodpis. The confirm button is enabled
 * only while the three text fields are non-blank and the path is empty or exists. Clicking it
 * records the position in the "Stanowiska" dictionary and hides the popup.
 */
using mRibbon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalneNex.OknaDialogowe.Pomiarowcy
{
    public partial class frmDodajPomiarowca : RibbonPopup
    {
        private bool _trybEdycji;

        /// <summary>
        /// Set this after podpis, because it reads pictureBox1.Image. With an image present, edit
        /// mode locks the path box and shows the clear button; without one, the path stays editable
        /// and the button is hidden. The silver background set here is turned back to white only by
        /// textBoxPodpis_TextChanged or ribbonButton3_Click.
        /// </summary>
        public bool trybEdit
        {
            set {
                _trybEdycji = value;
                if (pictureBox1.Image != null)
                {
                    textBoxPodpis.Enabled = !value;
                    ribbonButton3.Visible = value;
                }
                else
                {
                    textBoxPodpis.Enabled = true;
                    ribbonButton3.Visible = false;
                }
                if (!textBoxPodpis.Enabled)
                {
                    textBoxPodpis.BackColor = Color.Silver;
                }
            }
        }


        public string nazwisko
        {
            get { return textBoxNazwisko.Text; }
            set { textBoxNazwisko.Text = value; }
        }
        public string imie
        {
            get { return textBoxImie.Text; }
            set { textBoxImie.Text = value; }
        }
        public string nrUprawnien
        {
            get { return textBoxNrUprawnien.Text; }
            set { textBoxNrUprawnien.Text = value; }
        }

        public string stanowisko
        {
            get { return comboBoxStanowisko.Text; }
            set { comboBoxStanowisko.Text = value; }
        }

        private byte[] oryginalnyPodpis;

        /// <summary>
        /// The getter tries the cached bytes first, then re-encodes the file named in
        /// textBoxPodpis, then falls back to a 1x1 blank PNG. It returns null only when an
        /// exception is logged. GetBuffer returns the stream's whole internal buffer, so the array
        /// can be longer than the encoded PNG.
        /// </summary>
        public byte[] podpis
        {
            get
            {
                try
                {
                    if (oryginalnyPodpis != null)
                    {
                        return oryginalnyPodpis;
                    }
                    else if (pictureBox1.Image != null && System.IO.File.Exists(textBoxPodpis.Text))
                    {
                        System.Drawing.Image img = System.Drawing.Image.FromFile(textBoxPodpis.Text);
                        System.IO.MemoryStream ms = new System.IO.MemoryStream();
                        img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        img.Dispose();
                        return ms.GetBuffer();

                    }
                    else
                    {
                        return zapiszDoStrimuPustaBitmape();
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem z załadowaniem obrazu z podpisem do strumienia:" + ex.Message);
                    return null;

                }

            }
            set
            {
                // A non-empty array is cached and decoded for the preview. An empty array caches
                // the blank PNG and clears the preview and path, so the getter then returns the
                // blank image.
                if (value.Length > 0)
                {
                    oryginalnyPodpis = value;
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(value);
                    System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                    pictureBox1.Image = img;
                    ms.Dispose();
                }
                else
                {
                    oryginalnyPodpis = zapiszDoStrimuPustaBitmape();
                    pictureBox1.Image = null;
                    textBoxPodpis.Text = "";
                }
            }
        }
        public string ID = "";
        public frmDodajPomiarowca()
        {
            InitializeComponent();


            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // The combo box lists the "Stanowiska" dictionary entries and autocompletes from those
            // items.
            comboBoxStanowisko.Items.AddRange(Program.slowniki.DajSlownik("Stanowiska").ToArray());
            comboBoxStanowisko.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxStanowisko.AutoCompleteSource = AutoCompleteSource.ListItems;
            // The filter comes from the language resource key "filtr" and falls back to "*.*|*.*".
            openFileDialog1.Filter = Program.lang.ReadString(Name, "filtr", "*.*|*.*");

        }

        private void textBoxNazwa_TextChanged(object sender, EventArgs e)
        {
            // Spaces are stripped before the length test, so a field holding only "  " counts as
            // empty and disables the button. This handler is also wired to the combo box's
            // SelectedIndexChanged.
            ribbonButton1.Enabled = (textBoxNazwisko.Text.Replace(" ", "").Length > 0 &&
                                    textBoxImie.Text.Replace(" ", "").Length > 0 &&
                                    textBoxNrUprawnien.Text.Replace(" ", "").Length > 0 &&
                                    (textBoxPodpis.Text.Length == 0 || System.IO.File.Exists(textBoxPodpis.Text)));
        }
        /// <summary>
        /// Clears every input and the cached signature so the same popup instance can be reused for
        /// a new entry; ID is left as is.
        /// </summary>
        public void ResetujPola()
        {
            textBoxNazwisko.Text = "";
            textBoxImie.Text = "";
            textBoxNrUprawnien.Text = "";
            textBoxPodpis.Text = "";
            pictureBox1.Image = null;
            oryginalnyPodpis = null;
            comboBoxStanowisko.Text = "";
        }

        /// <summary>
        /// The position is added to the dictionary before hiding, so the caller can read the
        /// properties once the popup is hidden.
        /// </summary>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            Program.slowniki.DodajDoSlownika("Stanowiska", comboBoxStanowisko.Text);
            Hide();
        }

        /// <summary>
        /// Lets the caller relabel the confirm button and the title, so one form can serve
        /// different actions.
        /// </summary>
        public void SetButton(string tekst, System.Drawing.Image obrazek, string tytul)
        {
            ribbonButton1.Text = tekst;
            ribbonButton1.Image = obrazek;
            labelTytul.Text = tytul;
        }
        /// <summary>
        /// Re-encodes the image at the path in textBoxPodpis as PNG bytes.
        /// </summary>
        private byte[] zapiszDoStrimu(string p)
        {
            System.Drawing.Image img = System.Drawing.Image.FromFile(textBoxPodpis.Text);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            img.Dispose();
            return ms.GetBuffer();
        }
        /// <summary>
        /// Produces a 1x1 blank PNG as the placeholder when no signature is given.
        /// </summary>
        private byte[] zapiszDoStrimuPustaBitmape()
        {
            System.Drawing.Bitmap img = new System.Drawing.Bitmap(1, 1);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            img.Dispose();
            return ms.GetBuffer();
        }

        private void textBoxPodpis_TextChanged(object sender, EventArgs e)
        {
            // Validation runs first, so the confirm button follows every path edit. If the preview
            // fails to load, the cached bytes keep their previous value. A path that does not
            // exist clears only the preview.
            textBoxNazwa_TextChanged(sender, e);
            if (System.IO.File.Exists(textBoxPodpis.Text))
            {
                try
                {
                    pictureBox1.Load(textBoxPodpis.Text);
                    oryginalnyPodpis = zapiszDoStrimu(textBoxPodpis.Text);
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem z załadowaniem obrazu z podpisem do strumienia:" + ex.Message);
                    pictureBox1.Image = null;
                    return;
                }
                textBoxPodpis.Enabled = true;
                textBoxPodpis.BackColor = Color.White;
            }
            else
            {
                pictureBox1.Image = null;
            }

        }

        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            this.LockHide = true;
            openFileDialog1.FileName = textBoxPodpis.Text;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxPodpis.Text = openFileDialog1.FileName;
                // Assigning the same path again raises no TextChanged, so the explicit call makes
                // sure the file is reloaded.
                textBoxPodpis_TextChanged(textBoxPodpis, new EventArgs());
            }
            this.LockHide = false;
        }

        private void ribbonButton3_Click(object sender, EventArgs e)
        {
            // After this, the podpis getter falls back to the blank PNG because no cached bytes or
            // path remain.
            textBoxPodpis.Text = "";
            pictureBox1.Image = null;
            textBoxPodpis.Enabled = true;
            textBoxPodpis.BackColor = Color.White;
            oryginalnyPodpis = null;
        }

        private void comboBoxStanowisko_KeyUp(object sender, KeyEventArgs e)
        {
            Program.slowniki.DoControlOnKeyUp(sender, e, "Stanowiska");

        }

        private void frmDodajPomiarowca_Deactivate(object sender, EventArgs e)
        {
            // If the popup's anchor is a RibbonButton, it is released and repainted when the popup
            // loses focus.
            if (kontrolkaKotwiczaca is RibbonButton)
            {
                (kontrolkaKotwiczaca as RibbonButton).IsPressed = false;
                (kontrolkaKotwiczaca as RibbonButton).Refresh();
            }
        }
    }
}
