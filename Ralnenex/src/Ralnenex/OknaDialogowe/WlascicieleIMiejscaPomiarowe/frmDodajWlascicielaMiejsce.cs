/*
 * Popup dialog that collects the name, short name, address, city and code, phone, fax, e-mail, web
 * address and description of an owner or location. The caller fills the fields through the string
 * properties and SetButton, shows the popup, and reads the same properties back after the OK
 * button hides it. The OK button starts disabled and is enabled only while the name holds a
 * non-space character. When the popup loses activation, it clears the pressed state of its
 * anchoring ribbon button.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using mRibbon;

namespace RalneNex.OknaDialogowe.WlascicieleIMiejscaPomiarowe
{
    /// <summary>
    /// Each string property reads and writes its text box directly, so the values live only in the
    /// controls and persist across hiding until ResetujPola or a new assignment replaces them.
    /// </summary>
    public class frmDodajWlascicielaMiejsce : RibbonPopup
    {
        /// <summary>
        /// tryb edycji lub dodawania nowego właściciela/lokalizacji
        /// </summary>
        private bool _trybEdycji;

        /// <summary>
        /// Container handed to the RibbonPanel constructor in InitializeComponent and disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelShortName;
        private System.Windows.Forms.Label labelAdres;
        private System.Windows.Forms.TextBox textBoxNazwa;
        private System.Windows.Forms.TextBox textBoxShortName;
        private System.Windows.Forms.TextBox textBoxAdres;
        private System.Windows.Forms.TextBox textBoxtelefon;
        private System.Windows.Forms.Label labelTelefon;
        private System.Windows.Forms.TextBox textBoxOpis;
        private System.Windows.Forms.Label labelOpis;
        private System.Windows.Forms.TextBox textBoxMiastoIKod;
        private System.Windows.Forms.Label labelMiastoIKod;
        
        /// <summary>
        /// ustawienie trybu edycji
        /// </summary>
        public bool trybEdit
        {
            set { _trybEdycji = value; }
        }

        /// <summary>
        /// Zawiera ID wlasciciela - uzuwane do edycji rekordu właściciela sieci
        /// </summary>
        public string ID = "";

        /// <summary>
        /// pole textkowe nazwa
        /// </summary>
        public string nazwa
        {
            // Assigning here raises TextChanged on the box, so setting the name from outside also
            // updates whether the OK button is enabled.
            get { return textBoxNazwa.Text; }
            set { textBoxNazwa.Text = value; }
        }

        /// <summary>
        /// pole teksotwe krótka nazwa
        /// </summary>
        public string shortNazwa
        {
            get { return textBoxShortName.Text; }
            set { textBoxShortName.Text = value; }
        }

        /// <summary>
        /// pole tekstowe adres
        /// </summary>
        public string adres
        {
            get { return textBoxAdres.Text; }
            set { textBoxAdres.Text = value; }
        }

        /// <summary>
        /// pole tekstowe miasto i kod
        /// </summary>
        public string miastoIKod
        {
            get { return textBoxMiastoIKod.Text; }
            set { textBoxMiastoIKod.Text = value; }
        }

        /// <summary>
        /// pole tekstowe telefon
        /// </summary>
        public string telefon
        {
            get { return textBoxtelefon.Text; }
            set { textBoxtelefon.Text = value; }
        }

        /// <summary>
        /// pole teskotwe FAX
        /// </summary>
        public string fax
        {
            get { return textBoxFAX.Text; }
            set { textBoxFAX.Text = value; }
        }

        /// <summary>
        /// pole tekstowe e-mail
        /// </summary>
        public string email
        {
            get { return textBoxEmail.Text; }
            set { textBoxEmail.Text = value; }
        }

        /// <summary>
        /// pole tekstoew WWW
        /// </summary>
        public string www
        {
            get { return textBoxWWW.Text; }
            set { textBoxWWW.Text = value; }
        }

        /// <summary>
        /// pole tekstowe Opis
        /// </summary>
        public string opis
        {
            get { return textBoxOpis.Text; }
            set { textBoxOpis.Text = value; }
        }

        private mRibbon.RibbonPanel ribbonPanel1;
        private mRibbon.RibbonLine ribbonLine1;
        private Label labelTytul;
        private TextBox textBoxWWW;
        private Label labelWWW;
        private TextBox textBoxEmail;
        private Label labelEmail;
        private TextBox textBoxFAX;
        private Label labelFAX;
        /// <summary>
        /// Starts disabled in InitializeComponent; textBoxNazwa_TextChanged toggles it and its
        /// Click handler hides the popup.
        /// </summary>
        public RibbonButton ribbonButton1;

        /// <summary>
        /// Tworzy kontrolkę
        /// </summary>
        public frmDodajWlascicielaMiejsce()
        {
            InitializeComponent();
            
            // Must run after InitializeComponent, because this.Controls is empty until the
            // designer code adds ribbonPanel1; the form's Name is passed along with the
            // collection.
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

        }

        /// <summary>
        /// Wired to TextChanged of both the name and short-name boxes, but it tests only the name
        /// box, so editing the short name alone never changes the result.
        /// </summary>
        private void textBoxNazwa_TextChanged(object sender, EventArgs e)
        {
            // Only spaces are stripped before the length check: "   " gives length 0 and disables
            // the button, while " A " becomes "A" and enables it; a tab alone still counts as
            // content.
            ribbonButton1.Enabled = textBoxNazwa.Text.Replace(" ","").Length > 0;
        }

        /// <summary>
        /// Resetuje pola
        /// </summary>
        public void ResetujPola()
        {
            // Clearing the name fires TextChanged, which disables the OK button again, so a reused
            // popup starts in the same state as a fresh one.
            textBoxNazwa.Text = "";
            textBoxShortName.Text = "";
            textBoxAdres.Text = "";
            textBoxMiastoIKod.Text = "";
            textBoxtelefon.Text = "";
            textBoxFAX.Text = "";
            textBoxEmail.Text = "";
            textBoxWWW.Text = "";
            textBoxOpis.Text = "";
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the form and its field values remain available for the
            // caller to read and for later reuse.
            this.Hide();
        }

        /// <summary>
        /// Ustala wygląd przycisku OK
        /// </summary>
        /// <param name="tekst">tekst do przycisku OK</param>
        /// <param name="obrazek">obrazek do przycisku OK</param>
        /// <param name="tytul">tytuł okna</param>
        public void SetButton(string tekst, Image obrazek, string tytul)
        {
            // Lets the same popup serve different actions by setting the OK button's text and
            // image and the title label shown above the line.
            ribbonButton1.Text = tekst;
            ribbonButton1.Image = obrazek;
            labelTytul.Text = tytul;
        }

        private void frmDodajWlascicielaMiejsce_Deactivate(object sender, EventArgs e)
        {
            // The is test is false for null or any other control type, so the anchor, which comes
            // from the base class, is touched only when it is a RibbonButton.
            if (kontrolkaKotwiczaca is RibbonButton)
            {
                (kontrolkaKotwiczaca as RibbonButton).IsPressed = false;
                (kontrolkaKotwiczaca as RibbonButton).Refresh();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing is true; the base Dispose runs
            // afterwards in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelName = new System.Windows.Forms.Label();
            this.labelShortName = new System.Windows.Forms.Label();
            this.labelAdres = new System.Windows.Forms.Label();
            this.textBoxNazwa = new System.Windows.Forms.TextBox();
            this.textBoxShortName = new System.Windows.Forms.TextBox();
            this.textBoxAdres = new System.Windows.Forms.TextBox();
            this.textBoxtelefon = new System.Windows.Forms.TextBox();
            this.labelTelefon = new System.Windows.Forms.Label();
            this.textBoxOpis = new System.Windows.Forms.TextBox();
            this.labelOpis = new System.Windows.Forms.Label();
            this.textBoxMiastoIKod = new System.Windows.Forms.TextBox();
            this.labelMiastoIKod = new System.Windows.Forms.Label();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.labelFAX = new System.Windows.Forms.Label();
            this.textBoxWWW = new System.Windows.Forms.TextBox();
            this.labelWWW = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxFAX = new System.Windows.Forms.TextBox();
            this.ribbonLine1 = new mRibbon.RibbonLine();
            this.labelTytul = new System.Windows.Forms.Label();
            this.ribbonButton1 = new mRibbon.RibbonButton();
            this.ribbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Location = new System.Drawing.Point(15, 40);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(57, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "labelName";
            // 
            // labelShortName
            // 
            this.labelShortName.AutoSize = true;
            this.labelShortName.BackColor = System.Drawing.Color.Transparent;
            this.labelShortName.Location = new System.Drawing.Point(15, 79);
            this.labelShortName.Name = "labelShortName";
            this.labelShortName.Size = new System.Drawing.Size(82, 13);
            this.labelShortName.TabIndex = 1;
            this.labelShortName.Text = "labelShortName";
            // 
            // labelAdres
            // 
            this.labelAdres.AutoSize = true;
            this.labelAdres.BackColor = System.Drawing.Color.Transparent;
            this.labelAdres.Location = new System.Drawing.Point(15, 118);
            this.labelAdres.Name = "labelAdres";
            this.labelAdres.Size = new System.Drawing.Size(56, 13);
            this.labelAdres.TabIndex = 4;
            this.labelAdres.Text = "labelAdres";
            // 
            // textBoxNazwa
            // 
            this.textBoxNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNazwa.BackColor = System.Drawing.Color.White;
            this.textBoxNazwa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNazwa.Location = new System.Drawing.Point(18, 56);
            this.textBoxNazwa.Name = "textBoxNazwa";
            this.textBoxNazwa.Size = new System.Drawing.Size(326, 20);
            this.textBoxNazwa.TabIndex = 6;
            this.textBoxNazwa.TextChanged += new System.EventHandler(this.textBoxNazwa_TextChanged);
            // 
            // textBoxShortName
            // 
            this.textBoxShortName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxShortName.BackColor = System.Drawing.Color.White;
            this.textBoxShortName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxShortName.Location = new System.Drawing.Point(18, 95);
            this.textBoxShortName.Name = "textBoxShortName";
            this.textBoxShortName.Size = new System.Drawing.Size(326, 20);
            this.textBoxShortName.TabIndex = 7;
            this.textBoxShortName.TextChanged += new System.EventHandler(this.textBoxNazwa_TextChanged);
            // 
            // textBoxAdres
            // 
            this.textBoxAdres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAdres.BackColor = System.Drawing.Color.White;
            this.textBoxAdres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAdres.Location = new System.Drawing.Point(18, 134);
            this.textBoxAdres.Multiline = true;
            this.textBoxAdres.Name = "textBoxAdres";
            this.textBoxAdres.Size = new System.Drawing.Size(326, 46);
            this.textBoxAdres.TabIndex = 8;
            // 
            // textBoxtelefon
            // 
            this.textBoxtelefon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxtelefon.BackColor = System.Drawing.Color.White;
            this.textBoxtelefon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxtelefon.Location = new System.Drawing.Point(18, 238);
            this.textBoxtelefon.Name = "textBoxtelefon";
            this.textBoxtelefon.Size = new System.Drawing.Size(326, 20);
            this.textBoxtelefon.TabIndex = 10;
            // 
            // labelTelefon
            // 
            this.labelTelefon.AutoSize = true;
            this.labelTelefon.BackColor = System.Drawing.Color.Transparent;
            this.labelTelefon.Location = new System.Drawing.Point(15, 222);
            this.labelTelefon.Name = "labelTelefon";
            this.labelTelefon.Size = new System.Drawing.Size(65, 13);
            this.labelTelefon.TabIndex = 11;
            this.labelTelefon.Text = "labelTelefon";
            // 
            // textBoxOpis
            // 
            this.textBoxOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOpis.BackColor = System.Drawing.Color.White;
            this.textBoxOpis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxOpis.Location = new System.Drawing.Point(18, 398);
            this.textBoxOpis.Multiline = true;
            this.textBoxOpis.Name = "textBoxOpis";
            this.textBoxOpis.Size = new System.Drawing.Size(326, 46);
            this.textBoxOpis.TabIndex = 14;
            // 
            // labelOpis
            // 
            this.labelOpis.AutoSize = true;
            this.labelOpis.BackColor = System.Drawing.Color.Transparent;
            this.labelOpis.Location = new System.Drawing.Point(15, 382);
            this.labelOpis.Name = "labelOpis";
            this.labelOpis.Size = new System.Drawing.Size(50, 13);
            this.labelOpis.TabIndex = 15;
            this.labelOpis.Text = "labelOpis";
            // 
            // textBoxMiastoIKod
            // 
            this.textBoxMiastoIKod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMiastoIKod.BackColor = System.Drawing.Color.White;
            this.textBoxMiastoIKod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMiastoIKod.Location = new System.Drawing.Point(18, 199);
            this.textBoxMiastoIKod.Name = "textBoxMiastoIKod";
            this.textBoxMiastoIKod.Size = new System.Drawing.Size(326, 20);
            this.textBoxMiastoIKod.TabIndex = 9;
            // 
            // labelMiastoIKod
            // 
            this.labelMiastoIKod.AutoSize = true;
            this.labelMiastoIKod.BackColor = System.Drawing.Color.Transparent;
            this.labelMiastoIKod.Location = new System.Drawing.Point(15, 183);
            this.labelMiastoIKod.Name = "labelMiastoIKod";
            this.labelMiastoIKod.Size = new System.Drawing.Size(82, 13);
            this.labelMiastoIKod.TabIndex = 18;
            this.labelMiastoIKod.Text = "labelMiastoIKod";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.labelFAX);
            this.ribbonPanel1.Controls.Add(this.textBoxWWW);
            this.ribbonPanel1.Controls.Add(this.labelWWW);
            this.ribbonPanel1.Controls.Add(this.textBoxEmail);
            this.ribbonPanel1.Controls.Add(this.labelEmail);
            this.ribbonPanel1.Controls.Add(this.textBoxFAX);
            this.ribbonPanel1.Controls.Add(this.ribbonLine1);
            this.ribbonPanel1.Controls.Add(this.labelTytul);
            this.ribbonPanel1.Controls.Add(this.ribbonButton1);
            this.ribbonPanel1.Controls.Add(this.labelName);
            this.ribbonPanel1.Controls.Add(this.labelShortName);
            this.ribbonPanel1.Controls.Add(this.labelAdres);
            this.ribbonPanel1.Controls.Add(this.textBoxNazwa);
            this.ribbonPanel1.Controls.Add(this.textBoxShortName);
            this.ribbonPanel1.Controls.Add(this.textBoxAdres);
            this.ribbonPanel1.Controls.Add(this.textBoxtelefon);
            this.ribbonPanel1.Controls.Add(this.labelTelefon);
            this.ribbonPanel1.Controls.Add(this.textBoxOpis);
            this.ribbonPanel1.Controls.Add(this.labelOpis);
            this.ribbonPanel1.Controls.Add(this.textBoxMiastoIKod);
            this.ribbonPanel1.Controls.Add(this.labelMiastoIKod);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(357, 509);
            this.ribbonPanel1.TabIndex = 0;
            // 
            // labelFAX
            // 
            this.labelFAX.AutoSize = true;
            this.labelFAX.BackColor = System.Drawing.Color.Transparent;
            this.labelFAX.Location = new System.Drawing.Point(15, 261);
            this.labelFAX.Name = "labelFAX";
            this.labelFAX.Size = new System.Drawing.Size(49, 13);
            this.labelFAX.TabIndex = 29;
            this.labelFAX.Text = "labelFAX";
            // 
            // textBoxWWW
            // 
            this.textBoxWWW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWWW.BackColor = System.Drawing.Color.White;
            this.textBoxWWW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWWW.Location = new System.Drawing.Point(18, 355);
            this.textBoxWWW.Name = "textBoxWWW";
            this.textBoxWWW.Size = new System.Drawing.Size(326, 20);
            this.textBoxWWW.TabIndex = 13;
            // 
            // labelWWW
            // 
            this.labelWWW.AutoSize = true;
            this.labelWWW.BackColor = System.Drawing.Color.Transparent;
            this.labelWWW.Location = new System.Drawing.Point(15, 339);
            this.labelWWW.Name = "labelWWW";
            this.labelWWW.Size = new System.Drawing.Size(62, 13);
            this.labelWWW.TabIndex = 27;
            this.labelWWW.Text = "labelWWW";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEmail.BackColor = System.Drawing.Color.White;
            this.textBoxEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEmail.Location = new System.Drawing.Point(18, 316);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(326, 20);
            this.textBoxEmail.TabIndex = 12;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.BackColor = System.Drawing.Color.Transparent;
            this.labelEmail.Location = new System.Drawing.Point(15, 300);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(54, 13);
            this.labelEmail.TabIndex = 25;
            this.labelEmail.Text = "labelEmail";
            // 
            // textBoxFAX
            // 
            this.textBoxFAX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFAX.BackColor = System.Drawing.Color.White;
            this.textBoxFAX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFAX.Location = new System.Drawing.Point(18, 277);
            this.textBoxFAX.Name = "textBoxFAX";
            this.textBoxFAX.Size = new System.Drawing.Size(326, 20);
            this.textBoxFAX.TabIndex = 11;
            // 
            // ribbonLine1
            // 
            this.ribbonLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonLine1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonLine1.Location = new System.Drawing.Point(3, 34);
            this.ribbonLine1.Name = "ribbonLine1";
            this.ribbonLine1.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.ribbonLine1.Size = new System.Drawing.Size(347, 5);
            this.ribbonLine1.TabIndex = 22;
            this.ribbonLine1.Text = "ribbonLine1";
            // 
            // labelTytul
            // 
            this.labelTytul.AutoSize = true;
            this.labelTytul.BackColor = System.Drawing.Color.Transparent;
            this.labelTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTytul.Location = new System.Drawing.Point(3, 11);
            this.labelTytul.Name = "labelTytul";
            this.labelTytul.Size = new System.Drawing.Size(85, 20);
            this.labelTytul.TabIndex = 21;
            this.labelTytul.Text = "labelTytul";
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonButton1.Enabled = false;
            this.ribbonButton1.IsFlat = false;
            this.ribbonButton1.IsHover = false;
            this.ribbonButton1.IsPressed = false;
            this.ribbonButton1.Location = new System.Drawing.Point(19, 452);
            this.ribbonButton1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton1.Size = new System.Drawing.Size(325, 47);
            this.ribbonButton1.TabIndex = 15;
            this.ribbonButton1.Text = "ribbonButton1";
            this.ribbonButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // frmDodajWlascicielaMiejsce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 509);
            this.Controls.Add(this.ribbonPanel1);
            this.Name = "frmDodajWlascicielaMiejsce";
            this.Text = "frmDodajWlascicielaMiejsce";
            this.Deactivate += new System.EventHandler(this.frmDodajWlascicielaMiejsce_Deactivate);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
