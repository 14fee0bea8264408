/*
 * Shows the images attached to a report in a list, displays the selected image with its note, and
 * lets the user add images from files, delete the selected one or save its edited note. Every
 * change goes through a raport method and is followed by WczytajSchematy, which fetches the table
 * again and rebuilds the list, so list item i always matches row i of schematy. A change of
 * selection drives PokazSchemat, and the delete and note buttons find their target row by the
 * selected row's R00k_1_ID value.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Schematy (rysunki) dołączone do raportu: dodawanie z pliku, usuwanie i opis pod rysunkiem.
    /// Rysunki są w tabeli SCHEMATY pliku protokołu i trafiają na wydruk raportu.
    /// </summary>
    internal partial class frmSchematy : Form
    {
        /// <summary>
        /// Supplies the rows and applies every change; it is assigned before WczytajSchematy runs
        /// in the constructor.
        /// </summary>
        private Raport raport;
        /// <summary>
        /// Table from the last load; it is replaced on every reload, so row indices are valid only
        /// against the current list.
        /// </summary>
        private DataTable schematy;

        public frmSchematy(Raport raport)
        {
            this.raport = raport;
            InitializeComponent();
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            panel1.BackColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[0];
            WczytajSchematy(0);
        }

        /// <summary>
        /// Wczytuje listę schematów raportu i zaznacza pozycję indeks (albo ostatnią).
        /// </summary>
        private void WczytajSchematy(int indeks)
        {
            schematy = raport.DajSchematy();
            listBoxSchematy.Items.Clear();
            for (int i = 0; i < schematy.Rows.Count; i++)
            {
                string opis = schematy.Rows[i]["RSC_Note"].ToString();
                // Line breaks become spaces so a multi-line note fits on one list row, numbered
                // from 1, e.g. "2. Front view".
                listBoxSchematy.Items.Add((i + 1).ToString() + ". " + opis.Replace("\r", " ").Replace("\n", " "));
            }
            if (listBoxSchematy.Items.Count > 0)
                listBoxSchematy.SelectedIndex = Math.Min(indeks, listBoxSchematy.Items.Count - 1);
            else
                PokazSchemat(-1);
        }

        private void PokazSchemat(int indeks)
        {
            if (pictureBoxSchemat.Image != null)
            {
                // The previous bitmap is disposed before it is replaced so its GDI+ resources are
                // released.
                pictureBoxSchemat.Image.Dispose();
                pictureBoxSchemat.Image = null;
            }
            textBoxOpis.Text = "";
            // Index -1 means no selection or an empty list; the note stays empty and both buttons
            // stay disabled.
            bool jest = indeks >= 0 && indeks < schematy.Rows.Count;
            ribbonButtonUsun.Enabled = jest;
            ribbonButtonZapiszOpis.Enabled = jest;
            if (!jest) return;
            textBoxOpis.Text = schematy.Rows[indeks]["RSC_Note"].ToString();
            // A DBNull or non-byte value gives null, so the note is shown without a picture.
            byte[] obraz = schematy.Rows[indeks]["RSC_Image"] as byte[];
            if (obraz == null) return;
            try
            {
                using (MemoryStream strumien = new MemoryStream(obraz))
                using (Image wczytany = Image.FromStream(strumien))
                {
                    // Image.FromStream needs its stream open for the image's lifetime, so a copy
                    // is made and kept, and the stream can close at the end of the using block.
                    pictureBoxSchemat.Image = new Bitmap(wczytany);
                }
            }
            catch (Exception ex)
            {
                // A decode failure is only logged; the note stays shown and the buttons stay
                // enabled.
                Logger.WriteError("Problem z wyświetleniem schematu:" + ex.Message);
            }
        }

        private int IdZaznaczonego()
        {
            int indeks = listBoxSchematy.SelectedIndex;
            if (indeks < 0 || indeks >= schematy.Rows.Count) return -1;
            // Returns -1 when nothing is selected, which both button handlers treat as "do
            // nothing".
            return Convert.ToInt32(schematy.Rows[indeks]["R00k_1_ID"]);
        }

        private void listBoxSchematy_SelectedIndexChanged(object sender, EventArgs e)
        {
            PokazSchemat(listBoxSchematy.SelectedIndex);
        }

        private void ribbonButtonDodaj_Click(object sender, EventArgs e)
        {
            OpenFileDialog okno = new OpenFileDialog();
            okno.Filter = "Obrazy|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff|*.*|*.*";
            okno.Multiselect = true;
            if (okno.ShowDialog() == DialogResult.OK)
            {
                foreach (string plik in okno.FileNames)
                    raport.DodajSchemat(plik);
                // Reloads and selects the last row.
                WczytajSchematy(int.MaxValue);
            }
            okno.Dispose();
        }

        private void ribbonButtonUsun_Click(object sender, EventArgs e)
        {
            int id = IdZaznaczonego();
            if (id < 0) return;
            // The position is taken before the reload so the same slot stays selected, clamped if
            // the last row was removed.
            int indeks = listBoxSchematy.SelectedIndex;
            raport.UsunSchemat(id.ToString());
            WczytajSchematy(indeks);
        }

        private void ribbonButtonZapiszOpis_Click(object sender, EventArgs e)
        {
            int id = IdZaznaczonego();
            if (id < 0) return;
            int indeks = listBoxSchematy.SelectedIndex;
            raport.AddCommentToSchemat(textBoxOpis.Text, id);
            // Flags the open protocol as changed after a note is saved.
            Program.MainForm.protokol.Modified = true;
            WczytajSchematy(indeks);
        }

        private void ribbonButtonZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Kod generowany przez Projektanta składników

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private ListBox listBoxSchematy;
        private PictureBox pictureBoxSchemat;
        private TextBox textBoxOpis;
        private mRibbon.RibbonButton ribbonButtonDodaj;
        private mRibbon.RibbonButton ribbonButtonUsun;
        private mRibbon.RibbonButton ribbonButtonZapiszOpis;
        private mRibbon.RibbonButton ribbonButtonZamknij;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The displayed bitmap is created by this form, so it is disposed here together with
            // the form.
            if (disposing && pictureBoxSchemat.Image != null)
            {
                pictureBoxSchemat.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.listBoxSchematy = new System.Windows.Forms.ListBox();
            this.pictureBoxSchemat = new System.Windows.Forms.PictureBox();
            this.textBoxOpis = new System.Windows.Forms.TextBox();
            this.ribbonButtonDodaj = new mRibbon.RibbonButton();
            this.ribbonButtonUsun = new mRibbon.RibbonButton();
            this.ribbonButtonZapiszOpis = new mRibbon.RibbonButton();
            this.ribbonButtonZamknij = new mRibbon.RibbonButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSchemat)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listBoxSchematy);
            this.panel1.Controls.Add(this.pictureBoxSchemat);
            this.panel1.Controls.Add(this.textBoxOpis);
            this.panel1.Controls.Add(this.ribbonButtonDodaj);
            this.panel1.Controls.Add(this.ribbonButtonUsun);
            this.panel1.Controls.Add(this.ribbonButtonZapiszOpis);
            this.panel1.Controls.Add(this.ribbonButtonZamknij);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 461);
            this.panel1.TabIndex = 0;
            // 
            // listBoxSchematy
            // 
            this.listBoxSchematy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxSchematy.FormattingEnabled = true;
            this.listBoxSchematy.IntegralHeight = false;
            this.listBoxSchematy.Location = new System.Drawing.Point(12, 12);
            this.listBoxSchematy.Name = "listBoxSchematy";
            this.listBoxSchematy.Size = new System.Drawing.Size(200, 396);
            this.listBoxSchematy.TabIndex = 0;
            this.listBoxSchematy.SelectedIndexChanged += new System.EventHandler(this.listBoxSchematy_SelectedIndexChanged);
            // 
            // pictureBoxSchemat
            // 
            this.pictureBoxSchemat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSchemat.BackColor = System.Drawing.Color.White;
            this.pictureBoxSchemat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSchemat.Location = new System.Drawing.Point(220, 12);
            this.pictureBoxSchemat.Name = "pictureBoxSchemat";
            this.pictureBoxSchemat.Size = new System.Drawing.Size(452, 330);
            this.pictureBoxSchemat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSchemat.TabIndex = 1;
            this.pictureBoxSchemat.TabStop = false;
            // 
            // textBoxOpis
            // 
            this.textBoxOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOpis.Location = new System.Drawing.Point(220, 348);
            this.textBoxOpis.Multiline = true;
            this.textBoxOpis.Name = "textBoxOpis";
            this.textBoxOpis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxOpis.Size = new System.Drawing.Size(452, 60);
            this.textBoxOpis.TabIndex = 2;
            // 
            // ribbonButtonDodaj
            // 
            this.ribbonButtonDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonDodaj.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonDodaj.IsFlat = true;
            this.ribbonButtonDodaj.IsHover = false;
            this.ribbonButtonDodaj.IsPressed = false;
            this.ribbonButtonDodaj.Location = new System.Drawing.Point(12, 420);
            this.ribbonButtonDodaj.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonDodaj.Name = "ribbonButtonDodaj";
            this.ribbonButtonDodaj.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonDodaj.Size = new System.Drawing.Size(95, 30);
            this.ribbonButtonDodaj.TabIndex = 3;
            this.ribbonButtonDodaj.Text = "Dodaj";
            this.ribbonButtonDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonDodaj.Click += new System.EventHandler(this.ribbonButtonDodaj_Click);
            // 
            // ribbonButtonUsun
            // 
            this.ribbonButtonUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonUsun.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonUsun.IsFlat = true;
            this.ribbonButtonUsun.IsHover = false;
            this.ribbonButtonUsun.IsPressed = false;
            this.ribbonButtonUsun.Location = new System.Drawing.Point(117, 420);
            this.ribbonButtonUsun.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonUsun.Name = "ribbonButtonUsun";
            this.ribbonButtonUsun.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonUsun.Size = new System.Drawing.Size(95, 30);
            this.ribbonButtonUsun.TabIndex = 4;
            this.ribbonButtonUsun.Text = "Usuń";
            this.ribbonButtonUsun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonUsun.Click += new System.EventHandler(this.ribbonButtonUsun_Click);
            // 
            // ribbonButtonZapiszOpis
            // 
            this.ribbonButtonZapiszOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonZapiszOpis.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonZapiszOpis.IsFlat = true;
            this.ribbonButtonZapiszOpis.IsHover = false;
            this.ribbonButtonZapiszOpis.IsPressed = false;
            this.ribbonButtonZapiszOpis.Location = new System.Drawing.Point(220, 420);
            this.ribbonButtonZapiszOpis.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonZapiszOpis.Name = "ribbonButtonZapiszOpis";
            this.ribbonButtonZapiszOpis.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonZapiszOpis.Size = new System.Drawing.Size(95, 30);
            this.ribbonButtonZapiszOpis.TabIndex = 5;
            this.ribbonButtonZapiszOpis.Text = "Zapisz opis";
            this.ribbonButtonZapiszOpis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonZapiszOpis.Click += new System.EventHandler(this.ribbonButtonZapiszOpis_Click);
            // 
            // ribbonButtonZamknij
            // 
            this.ribbonButtonZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonButtonZamknij.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonZamknij.IsFlat = true;
            this.ribbonButtonZamknij.IsHover = false;
            this.ribbonButtonZamknij.IsPressed = false;
            this.ribbonButtonZamknij.Location = new System.Drawing.Point(577, 420);
            this.ribbonButtonZamknij.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonZamknij.Name = "ribbonButtonZamknij";
            this.ribbonButtonZamknij.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonZamknij.Size = new System.Drawing.Size(95, 30);
            this.ribbonButtonZamknij.TabIndex = 6;
            this.ribbonButtonZamknij.Text = "Zamknij";
            this.ribbonButtonZamknij.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonZamknij.Click += new System.EventHandler(this.ribbonButtonZamknij_Click);
            // 
            // frmSchematy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "frmSchematy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmSchematy";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSchemat)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
