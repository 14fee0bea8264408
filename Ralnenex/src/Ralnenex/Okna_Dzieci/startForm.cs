/*
 * Start page with the program name and version and three links that hand off to the main form: a
 * new protocol, the open-file action, or reopening the last file. The last-file link is shown only
 * when the saved path is non-empty and the file exists, and its label then gets the file name
 * without the folder, e.g. "Last file: a.dat".
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Strona startowa: okno dziecko pokazywane, gdy nie ma otwartego protokołu
    /// (FrmMain.ZaladujStroneStartowa). Daje nowy protokół, otwarcie pliku i ostatni plik.
    /// </summary>
    public class startForm : Form
    {
        private Label labelNazwa;
        private LinkLabel linkLabelNowy;
        private LinkLabel linkLabelOtworz;
        private LinkLabel linkLabelOstatni;

        public startForm()
        {
            InitializeComponent();
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            ProgramVisualStyle.SetStyleWindows(this);
            labelNazwa.Text = Program.NazwaProgramu + " v" + Program.wersja;
            // The last file is offered only when it still exists.
            string ostatni = Program.defaultSetting.OstatnioOtwartyPlik;
            bool jestOstatni = ostatni.Length > 0 && File.Exists(ostatni);
            linkLabelOstatni.Visible = jestOstatni;
            // Visible reads false until the form is shown, so the condition itself is tested.
            if (jestOstatni)
                linkLabelOstatni.Text += " " + Path.GetFileName(ostatni);
        }

        private void linkLabelNowy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Program.MainForm.Nowy();
        }

        private void linkLabelOtworz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reuses the main form's open-button handler, passing the link as sender and empty
            // event arguments.
            Program.MainForm.GlassButtonOpen_Click(sender, EventArgs.Empty);
        }

        private void linkLabelOstatni_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reads the saved path again at click time rather than reusing the one checked in the
            // constructor.
            Program.MainForm.Otworz(Program.defaultSetting.OstatnioOtwartyPlik, false);
        }

        /// <summary>
        /// No border and no control box, so the form shows as a plain page with only the name label
        /// and the three links.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelNazwa = new Label();
            this.linkLabelNowy = new LinkLabel();
            this.linkLabelOtworz = new LinkLabel();
            this.linkLabelOstatni = new LinkLabel();
            this.SuspendLayout();
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.BackColor = Color.Transparent;
            this.labelNazwa.Font = new Font("Arial", 20F, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.labelNazwa.Location = new Point(40, 40);
            this.labelNazwa.Name = "labelNazwa";
            this.linkLabelNowy.AutoSize = true;
            this.linkLabelNowy.BackColor = Color.Transparent;
            this.linkLabelNowy.Location = new Point(44, 110);
            this.linkLabelNowy.Name = "linkLabelNowy";
            this.linkLabelNowy.TabIndex = 0;
            this.linkLabelNowy.Text = "New protocol";
            this.linkLabelNowy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelNowy_LinkClicked);
            this.linkLabelOtworz.AutoSize = true;
            this.linkLabelOtworz.BackColor = Color.Transparent;
            this.linkLabelOtworz.Location = new Point(44, 140);
            this.linkLabelOtworz.Name = "linkLabelOtworz";
            this.linkLabelOtworz.TabIndex = 1;
            this.linkLabelOtworz.Text = "Open protocol";
            this.linkLabelOtworz.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelOtworz_LinkClicked);
            this.linkLabelOstatni.AutoSize = true;
            this.linkLabelOstatni.BackColor = Color.Transparent;
            this.linkLabelOstatni.Location = new Point(44, 170);
            this.linkLabelOstatni.Name = "linkLabelOstatni";
            this.linkLabelOstatni.TabIndex = 2;
            this.linkLabelOstatni.Text = "Last file:";
            this.linkLabelOstatni.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelOstatni_LinkClicked);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 400);
            this.ControlBox = false;
            this.Controls.Add(this.labelNazwa);
            this.Controls.Add(this.linkLabelNowy);
            this.Controls.Add(this.linkLabelOtworz);
            this.Controls.Add(this.linkLabelOstatni);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "startForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "startForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
