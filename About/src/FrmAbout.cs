/*
 * Shows an about dialog with program name, version, registered user and up to two company blocks.
 * The constructor builds the controls, applies translated texts from the "FrmAbout" section of the
 * Lang object, then overwrites the name and user labels. It always fills the first company slot
 * and then either fills or hides the second one. Each company block takes its logo from an
 * embedded PNG and its texts from a Lang section named after the company. The link labels open
 * their own text as a web or mail address, and the Shown handler repaints the window once it is on
 * screen.
 */
namespace About
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using Programs = global::About.About.Programs;

    internal class FrmAbout : KryptonForm
    {
        private Lang lang;
        private IContainer components;
        private Label labelNazwa1;
        private LinkLabel www1;
        private LinkLabel email1;
        private Label adres1;
        private LinkLabel www2;
        private Label labelNazwa2;
        private Label adres2;
        private LinkLabel email2;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private KryptonPanel kryptonPanel1;
        private KryptonLabel lZarejestrowanona;
        private KryptonLabel lTextZarejestrowano;
        private KryptonPanel kryptonPanel2;
        private KryptonLabel lNazwaProgramu;
        private KryptonGroup kryptonGroup1;
        private KryptonPanel kryptonPanel3;

        /// <summary>
        /// The logo and its text column are shown or hidden together; when hidden, the other
        /// arguments are ignored, so callers pass nulls.
        /// </summary>
        private void SetInfoLogo1(bool visible, Image logo, string nazwa_firmy, string www, string email, string adres)
        {
            this.pictureBox1.Visible = visible;
            this.flowLayoutPanel1.Visible = visible;
            if (visible)
            {
                this.pictureBox1.Image = logo;
                this.labelNazwa1.Text = nazwa_firmy;
                this.www1.Text = www;
                this.email1.Text = email;
                this.adres1.Text = adres;
            }
        }

        private void SetInfoLogo2(bool visible, Image logo, string nazwa_firmy, string www, string email, string adres)
        {
            this.pictureBox2.Visible = visible;
            this.flowLayoutPanel2.Visible = visible;
            if (visible)
            {
                this.pictureBox2.Image = logo;
                this.labelNazwa2.Text = nazwa_firmy;
                this.www2.Text = www;
                this.email2.Text = email;
                this.adres2.Text = adres;
            }
        }

        /// <summary>
        /// When no "RibbonAbout.LOGO.&lt;firma&gt;.png" resource exists, image stays null and
        /// replaces the designer image, but the texts are still read; each missing Lang entry
        /// becomes an empty string.
        /// </summary>
        private void LoadInfoFirma(string firma, bool first_logo)
        {
            Image image = null;
            System.IO.Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("RibbonAbout.LOGO." + firma + ".png");
            if (manifestResourceStream != null)
            {
                image = Image.FromStream(manifestResourceStream);
            }
            if (first_logo)
            {
                this.SetInfoLogo1(true, image, this.lang.ReadString(firma, "Name", ""), this.lang.ReadString(firma, "WWW", ""), this.lang.ReadString(firma, "email", ""), this.lang.ReadString(firma, "Adres", ""));
            }
            else
            {
                this.SetInfoLogo2(true, image, this.lang.ReadString(firma, "Name", ""), this.lang.ReadString(firma, "WWW", ""), this.lang.ReadString(firma, "email", ""), this.lang.ReadString(firma, "Adres", ""));
            }
        }

        public FrmAbout(Lang _lang, Programs program, string version, string RegisteredUserName)
        {
            this.InitializeComponent();
            // Windows versions below major version 6 get no Krypton-drawn frame.
            if (Environment.OSVersion.Version.Major < 6)
            {
                base.AllowFormChrome = false;
            }
            this.Text = Application.ProductName;
            this.lang = _lang;
            // This must follow InitializeComponent, because it walks the created controls. It must
            // also precede the next two assignments, which replace the placeholder texts of the
            // name and user labels.
            this.lang.AutoReadForControls(base.Controls, "FrmAbout");
            // For example, PE4 with version "1.2.3" shows "PE4 v.1.2.3".
            this.lNazwaProgramu.Text = program.ToString() + " v." + version;
            this.lZarejestrowanona.Text = RegisteredUserName;
            // The first slot is always filled; only patManager uses QuariRo.
            if (program == Programs.patManager)
            {
                this.LoadInfoFirma("QuariRo", true);
            }
            else
            {
                this.LoadInfoFirma("JalvoRio", true);
            }
            // These programs show a single maker, so the second slot is hidden; every other
            // program shows Telbetor in it.
            switch (program)
            {
                case Programs.patManager:
                case Programs.PATExpert:
                case Programs.PATLite:
                case Programs.GMST:
                case Programs.GMSTServer:
                    this.SetInfoLogo2(false, null, null, null, null, null);
                    break;

                default:
                    this.LoadInfoFirma("Telbetor", false);
                    break;
            }
        }

        private void WWWLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://" + ((LinkLabel) sender).Text);
        }

        private void MailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The mailto: prefix hands the label's address to the system's mail handler.
            Process.Start("mailto:" + ((LinkLabel) sender).Text);
        }

        private void FrmAbout_Shown(object sender, EventArgs e)
        {
            // Once the window is visible, the palette paint is requested and the non-client frame
            // is recalculated and redrawn, followed by a full client repaint.
            base.PerformNeedPaint(true);
            base.RecalcNonClient();
            base.RedrawNonClient();
            this.Refresh();
            this.Update();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has two rows at 50% each, with logos in column 0 and text columns in column 1.
        /// Slot 1 is in row 0 and slot 2 is in row 1. The user panel docks top, the program-name
        /// panel docks bottom, and the group fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAbout));
            this.labelNazwa1 = new Label();
            this.www1 = new LinkLabel();
            this.email1 = new LinkLabel();
            this.adres1 = new Label();
            this.www2 = new LinkLabel();
            this.labelNazwa2 = new Label();
            this.adres2 = new Label();
            this.email2 = new LinkLabel();
            this.pictureBox2 = new PictureBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.pictureBox1 = new PictureBox();
            this.kryptonPanel1 = new KryptonPanel();
            this.lZarejestrowanona = new KryptonLabel();
            this.lTextZarejestrowano = new KryptonLabel();
            this.kryptonPanel2 = new KryptonPanel();
            this.lNazwaProgramu = new KryptonLabel();
            this.kryptonGroup1 = new KryptonGroup();
            this.kryptonPanel3 = new KryptonPanel();
            ((ISupportInitialize) this.pictureBox2).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            ((ISupportInitialize) this.kryptonPanel1).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((ISupportInitialize) this.kryptonPanel2).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((ISupportInitialize) this.kryptonGroup1).BeginInit();
            ((ISupportInitialize) this.kryptonGroup1.Panel).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((ISupportInitialize) this.kryptonPanel3).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            base.SuspendLayout();
            this.labelNazwa1.AutoSize = true;
            this.labelNazwa1.BackColor = Color.Transparent;
            this.labelNazwa1.Font = new Font("Arial Black", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.labelNazwa1.ForeColor = Color.Black;
            this.labelNazwa1.Location = new Point(4, 4);
            this.labelNazwa1.Margin = new Padding(3);
            this.labelNazwa1.Name = "labelNazwa1";
            this.labelNazwa1.Size = new Size(100, 0x12);
            this.labelNazwa1.TabIndex = 2;
            this.labelNazwa1.Text = "labelNazwa1";
            this.www1.AutoSize = true;
            this.www1.BackColor = Color.Transparent;
            this.www1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.www1.ForeColor = Color.Black;
            this.www1.LinkColor = Color.Black;
            this.www1.Location = new Point(4, 0x1c);
            this.www1.Margin = new Padding(3);
            this.www1.Name = "www1";
            this.www1.Size = new Size(0x25, 13);
            this.www1.TabIndex = 11;
            this.www1.TabStop = true;
            this.www1.Text = "www1";
            this.www1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WWWLinkClicked);
            this.email1.AutoSize = true;
            this.email1.BackColor = Color.Transparent;
            this.email1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.email1.ForeColor = Color.Black;
            this.email1.LinkColor = Color.Black;
            this.email1.Location = new Point(4, 0x2f);
            this.email1.Margin = new Padding(3);
            this.email1.Name = "email1";
            this.email1.Size = new Size(0x25, 13);
            this.email1.TabIndex = 12;
            this.email1.TabStop = true;
            this.email1.Text = "email1";
            this.email1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.MailLinkClicked);
            this.adres1.AutoSize = true;
            this.adres1.BackColor = Color.Transparent;
            this.adres1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.adres1.ForeColor = Color.Black;
            this.adres1.Location = new Point(4, 0x42);
            this.adres1.Margin = new Padding(3);
            this.adres1.Name = "adres1";
            this.adres1.Size = new Size(0x27, 13);
            this.adres1.TabIndex = 0x10;
            this.adres1.Text = "adres1";
            this.www2.AutoSize = true;
            this.www2.BackColor = Color.Transparent;
            this.www2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.www2.ForeColor = Color.Black;
            this.www2.LinkColor = Color.Black;
            this.www2.Location = new Point(3, 0x1b);
            this.www2.Margin = new Padding(3);
            this.www2.Name = "www2";
            this.www2.Size = new Size(0x25, 13);
            this.www2.TabIndex = 0x15;
            this.www2.TabStop = true;
            this.www2.Text = "www2";
            this.www2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WWWLinkClicked);
            this.labelNazwa2.AutoSize = true;
            this.labelNazwa2.BackColor = Color.Transparent;
            this.labelNazwa2.Font = new Font("Arial Black", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.labelNazwa2.ForeColor = Color.Black;
            this.labelNazwa2.Location = new Point(3, 3);
            this.labelNazwa2.Margin = new Padding(3);
            this.labelNazwa2.Name = "labelNazwa2";
            this.labelNazwa2.Size = new Size(100, 0x12);
            this.labelNazwa2.TabIndex = 20;
            this.labelNazwa2.Text = "labelNazwa2";
            this.adres2.AutoSize = true;
            this.adres2.BackColor = Color.Transparent;
            this.adres2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.adres2.ForeColor = Color.Black;
            this.adres2.Location = new Point(3, 0x41);
            this.adres2.Margin = new Padding(3);
            this.adres2.Name = "adres2";
            this.adres2.Size = new Size(0x27, 13);
            this.adres2.TabIndex = 0x17;
            this.adres2.Text = "adres2";
            this.email2.AutoSize = true;
            this.email2.BackColor = Color.Transparent;
            this.email2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.email2.ForeColor = Color.Black;
            this.email2.LinkColor = Color.Black;
            this.email2.Location = new Point(3, 0x2e);
            this.email2.Margin = new Padding(3);
            this.email2.Name = "email2";
            this.email2.Size = new Size(0x25, 13);
            this.email2.TabIndex = 0x16;
            this.email2.TabStop = true;
            this.email2.Text = "email2";
            this.email2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.MailLinkClicked);
            this.pictureBox2.Anchor = AnchorStyles.None;
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.Image = (Image) resources.GetObject("pictureBox2.Image");
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new Point(3, 0xdb);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0xd6, 0x4f);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0x18;
            this.pictureBox2.TabStop = false;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.Size = new Size(0x29a, 0x159);
            this.tableLayoutPanel1.TabIndex = 0x1b;
            this.flowLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.labelNazwa2);
            this.flowLayoutPanel2.Controls.Add(this.www2);
            this.flowLayoutPanel2.Controls.Add(this.email2);
            this.flowLayoutPanel2.Controls.Add(this.adres2);
            this.flowLayoutPanel2.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new Point(0xdf, 175);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(0x1b8, 0xa7);
            this.flowLayoutPanel2.TabIndex = 0;
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.labelNazwa1);
            this.flowLayoutPanel1.Controls.Add(this.www1);
            this.flowLayoutPanel1.Controls.Add(this.email1);
            this.flowLayoutPanel1.Controls.Add(this.adres1);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(0xdf, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new Padding(1);
            this.flowLayoutPanel1.Size = new Size(440, 0xa6);
            this.flowLayoutPanel1.TabIndex = 0;
            this.pictureBox1.Anchor = AnchorStyles.None;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = (Image) resources.GetObject("pictureBox1.Image");
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new Point(0x16, 0x24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0xb0, 100);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0x19;
            this.pictureBox1.TabStop = false;
            this.kryptonPanel1.Controls.Add(this.lZarejestrowanona);
            this.kryptonPanel1.Controls.Add(this.lTextZarejestrowano);
            this.kryptonPanel1.Dock = DockStyle.Top;
            this.kryptonPanel1.Location = new Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new Padding(3);
            this.kryptonPanel1.Size = new Size(0x2a6, 0x80);
            this.kryptonPanel1.TabIndex = 0x1d;
            this.lZarejestrowanona.Dock = DockStyle.Top;
            this.lZarejestrowanona.LabelStyle = LabelStyle.NormalPanel;
            this.lZarejestrowanona.Location = new Point(3, 0x17);
            this.lZarejestrowanona.Name = "lZarejestrowanona";
            this.lZarejestrowanona.Size = new Size(0x2a0, 20);
            this.lZarejestrowanona.TabIndex = 1;
            this.lZarejestrowanona.Tag = "lZarejestrowanona";
            this.lZarejestrowanona.Values.Text = "lZarejestrowanona";
            this.lTextZarejestrowano.Dock = DockStyle.Top;
            this.lTextZarejestrowano.LabelStyle = LabelStyle.NormalPanel;
            this.lTextZarejestrowano.Location = new Point(3, 3);
            this.lTextZarejestrowano.Name = "lTextZarejestrowano";
            this.lTextZarejestrowano.Size = new Size(0x2a0, 20);
            this.lTextZarejestrowano.TabIndex = 0;
            this.lTextZarejestrowano.Tag = "lTextZarejestrowano";
            this.lTextZarejestrowano.Values.Text = "lTextZarejestrowano";
            this.kryptonPanel2.Controls.Add(this.lNazwaProgramu);
            this.kryptonPanel2.Dock = DockStyle.Bottom;
            this.kryptonPanel2.Location = new Point(0, 0x1e5);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Padding = new Padding(3);
            this.kryptonPanel2.Size = new Size(0x2a6, 0x26);
            this.kryptonPanel2.TabIndex = 30;
            this.lNazwaProgramu.Dock = DockStyle.Right;
            this.lNazwaProgramu.Location = new Point(0x23b, 3);
            this.lNazwaProgramu.Name = "lNazwaProgramu";
            this.lNazwaProgramu.Size = new Size(0x68, 0x20);
            this.lNazwaProgramu.TabIndex = 0;
            this.lNazwaProgramu.Tag = "lNazwaProgramu";
            this.lNazwaProgramu.Values.Text = "lNazwaProgramu";
            this.kryptonGroup1.Dock = DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = (PaletteBorderStyle) 67;
            this.kryptonGroup1.Location = new Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Panel.Padding = new Padding(3);
            this.kryptonGroup1.Size = new Size(0x2a6, 0x165);
            this.kryptonGroup1.TabIndex = 0x1f;
            this.kryptonPanel3.Controls.Add(this.kryptonGroup1);
            this.kryptonPanel3.Dock = DockStyle.Fill;
            this.kryptonPanel3.Location = new Point(0, 0x80);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new Size(0x2a6, 0x165);
            this.kryptonPanel3.TabIndex = 0x20;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2a6, 0x20b);
            base.Controls.Add(this.kryptonPanel3);
            base.Controls.Add(this.kryptonPanel2);
            base.Controls.Add(this.kryptonPanel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmAbout";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "FrmAbout";
            this.Text = "FrmAbout";
            base.Shown += new EventHandler(this.FrmAbout_Shown);
            ((ISupportInitialize) this.pictureBox2).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            ((ISupportInitialize) this.kryptonPanel1).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((ISupportInitialize) this.kryptonPanel2).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((ISupportInitialize) this.kryptonGroup1.Panel).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((ISupportInitialize) this.kryptonGroup1).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((ISupportInitialize) this.kryptonPanel3).EndInit();
            this.kryptonPanel3.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
