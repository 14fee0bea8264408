/*
 * Builds a borderless, white splash window centred on screen, with the program name, the version
 * and two status lines, and gives callers methods to change those lines while start-up work goes
 * on. Every change ends in Odswiez, which repaints at once and pumps queued messages, so new text
 * shows without the caller yielding. pokaz has to be called first to make the window visible and
 * topmost, and showaj reverses both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalneNex
{
    /// <summary>
    /// Okno powitalne pokazywane przez wątek splashScreen (Program.WatekSplash) w czasie startu
    /// programu. Wątek nie ma własnej pętli komunikatów, więc każda zmiana od razu odświeża okno.
    /// </summary>
    public class FrmSplash : Form
    {
        private Label labelNazwa;
        private Label labelWersja;
        private Label labelText;
        private Label labelText2;

        /// <summary>
        /// The labels exist only after InitializeComponent, so they are filled afterwards. The two
        /// status lines start empty and stay blank until UpDateText or UpdateText2 runs; a version
        /// of "2.1" shows as "v2.1".
        /// </summary>
        public FrmSplash(string wersja)
        {
            InitializeComponent();
            labelNazwa.Text = Program.NazwaProgramu;
            labelWersja.Text = "v" + wersja;
            labelText.Text = "";
            labelText2.Text = "";
        }

        /// <summary>
        /// Pokazuje okno na wierzchu i od razu je rysuje.
        /// </summary>
        public void pokaz()
        {
            TopMost = true;
            Visible = true;
            Odswiez();
        }

        /// <summary>
        /// Główny napis okna (np. zarejestrowany użytkownik).
        /// </summary>
        public void UpDateText(string tekst)
        {
            labelText.Text = tekst;
            Odswiez();
        }

        /// <summary>
        /// Drugi napis okna (postęp startu).
        /// </summary>
        /// <param name="pogrubienie">napis pogrubiony</param>
        /// <param name="ostrzezenie">napis w kolorze ostrzeżenia</param>
        public void UpdateText2(string tekst, bool pogrubienie, bool ostrzezenie)
        {
            // A Font cannot be changed in place, so a new one is built from the current font with
            // only the style swapped. Passing false returns the line to regular.
            labelText2.Font = new Font(labelText2.Font, pogrubienie ? FontStyle.Bold : FontStyle.Regular);
            // Both colours are set on every call, so a warning stays red only until the next
            // message that is not a warning.
            labelText2.ForeColor = ostrzezenie ? Color.Red : Color.Black;
            labelText2.Text = tekst;
            Odswiez();
        }

        /// <summary>
        /// Chowa okno przed jego zamknięciem.
        /// </summary>
        public void showaj()
        {
            TopMost = false;
            Hide();
            // DoEvents lets the hide take effect on screen before the caller carries on.
            Application.DoEvents();
        }

        private void Odswiez()
        {
            // Refresh repaints the form and its labels synchronously; DoEvents then handles any
            // other messages already queued on this thread.
            Refresh();
            Application.DoEvents();
        }

        private void InitializeComponent()
        {
            this.labelNazwa = new Label();
            this.labelWersja = new Label();
            this.labelText = new Label();
            this.labelText2 = new Label();
            this.SuspendLayout();
            this.labelNazwa.Font = new Font("Arial", 26F, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.labelNazwa.Location = new Point(20, 30);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new Size(380, 50);
            this.labelWersja.Location = new Point(24, 85);
            this.labelWersja.Name = "labelWersja";
            this.labelWersja.Size = new Size(376, 20);
            this.labelText.Location = new Point(24, 150);
            this.labelText.Name = "labelText";
            this.labelText.Size = new Size(376, 20);
            this.labelText2.Location = new Point(24, 175);
            this.labelText2.Name = "labelText2";
            this.labelText2.Size = new Size(376, 20);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 210);
            this.Controls.Add(this.labelNazwa);
            this.Controls.Add(this.labelWersja);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelText2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmSplash";
            this.ResumeLayout(false);
        }
    }
}
