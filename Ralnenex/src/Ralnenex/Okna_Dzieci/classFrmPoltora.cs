using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Podstawa okien raportów z tabelą pomiarów (classFrmR3Czesciowy i przez nią R01–R18).
    /// Trzyma obiekt raportu, nagłówek okna (panel ze stałymi, tytuł, data kolejnego badania)
    /// i stan edycji komórek, z którego korzysta siatka w classFrmR3Czesciowy.
    /// </summary>
    internal partial class classFrmPoltora : classFrmR3
    {
        #region Pola

        /// <summary>
        /// Raport (tabela w pliku protokołu) pokazany w oknie. Tworzy go konstruktor okna potomnego.
        /// </summary>
        public Raport t;

        /// <summary>
        /// Wysokość rozwiniętego nagłówka (ribbonPanel1); zwinięty ma wysokość paska tytułu.
        /// </summary>
        protected int NaglowekHeight = 150;

        /// <summary>
        /// Wpis harmonogramu dodany z nagłówka okna (data kolejnego badania raportu).
        /// </summary>
        protected RalneNex.Harmonogram.Harmonogram harm;

        /// <summary>
        /// Wiersze skopiowane poleceniem Kopiuj. Nazwy kolumn mają przedrostek raportu zamieniony
        /// na "RRR_", więc można je wkleić do innego raportu; pole jest wspólne dla wszystkich okien.
        /// </summary>
        protected static DataTable skopiowaneObiekty;

        /// <summary>
        /// Komórka w trakcie edycji: X to wiersz, Y to kolumna.
        /// </summary>
        protected Point EditCell = new Point(-100, -100);

        /// <summary>
        /// Wartość wpisana do edytowanej komórki; null gdy nic nie edytowano.
        /// </summary>
        protected string EditingValue;

        /// <summary>
        /// Sposób edycji każdej kolumny (keyboard, comboBox, checkBox, nameWindows, dialog3wiersze,
        /// fuse, const) według nazwy kolumny.
        /// </summary>
        protected DataStorage SposobEdycjiKolumn = new DataStorage();

        /// <summary>
        /// Suma szerokości widocznych kolumn.
        /// </summary>
        protected int szerokoscKolumn;

        /// <summary>
        /// Skala ekranu: szerokości kolumn z ustawień są w pikselach przy 96 DPI.
        /// </summary>
        protected float PixelSize = 1f;

        /// <summary>
        /// Lewy margines tekstu w komórce (przed skalowaniem).
        /// </summary>
        protected int columnRightOffside = 3;

        /// <summary>
        /// Listy kolumn typu ocena, test i ciągłość: wartość zapisana w tabeli i jej tekst.
        /// </summary>
        protected DataTable tableOcena;
        protected DataTable tableTest;
        protected DataTable tableCiaglosc;

        /// <summary>
        /// Szukane ID wiersza dla predykatu FindIndex na t.listaPowiazan.
        /// </summary>
        protected int findValueNaLisciePowiazan;

        /// <summary>
        /// Nazwa wpisu w GLOBALNE z datą kolejnego badania całego raportu.
        /// </summary>
        protected const string NazwaDatyKolejnegoBadania = "DataKolejnegoBadania_Globalna";

        #endregion

        public classFrmPoltora()
        {
            InitializeComponent();
            dateTimePicker1.Value = DateTime.Today;
            // Skala z ekranu, bez tworzenia uchwytu okna przed przypięciem do okna głównego.
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                PixelSize = g.DpiX / 96f;
            }
            tableOcena = ZrobListe("OCE", new string[] { "", "1", "-1", "2" },
                new string[] { "", Program.lang.ReadString("Other", "_Positiv", "+"), Program.lang.ReadString("Other", "_Negativ", "-"), Program.lang.ReadString("Other", "_Warnings", "!") });
            tableTest = ZrobListe("TES", new string[] { "", "1", "-1" },
                new string[] { "", Program.lang.ReadString("Other", "_TestOK", "OK"), Program.lang.ReadString("Other", "_TestNOK", "NOK") });
            tableCiaglosc = ZrobListe("CIA", new string[] { "", "1", "-1" },
                new string[] { "", Program.lang.ReadString("Other", "_CiagloscOK", "OK"), Program.lang.ReadString("Other", "_CiagloscNOK", "NOK") });
            BackColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[0];
        }

        /// <summary>
        /// Tabela dla kolumny z listą: kolumny PRE_Value (zapis w raporcie) i PRE_Tresc (tekst).
        /// </summary>
        private static DataTable ZrobListe(string przedrostek, string[] wartosci, string[] teksty)
        {
            DataTable tabela = new DataTable(przedrostek);
            tabela.Columns.Add(przedrostek + "_Value", typeof(string));
            tabela.Columns.Add(przedrostek + "_Tresc", typeof(string));
            for (int i = 0; i < wartosci.Length; i++)
                tabela.Rows.Add(wartosci[i], teksty[i]);
            return tabela;
        }

        #region Okno raportu

        /// <summary>
        /// Sekcja raportu w ustawieniach kolumn, np. "R03".
        /// </summary>
        public override string TypRaportu()
        {
            if (t == null) return base.TypRaportu();
            return t.NazwaStringRaportu;
        }

        /// <summary>
        /// Przenosi do formularza dane ogólne raportu (z tabeli GLOBALNE): datę kolejnego badania.
        /// </summary>
        protected virtual void WczytajWartosciDoFormularza()
        {
            if (t == null || t.Dane == null) return;
            if (t.NazwaEnumRaportu != default(EnumRaportow))
                EnumRaportType = t.NazwaEnumRaportu;
            DateTime data;
            labHarmDataKolejnegoBadania.CheckedChanged -= labHarmDataKolejnegoBadaniaZmiana;
            if (DateTime.TryParse(t.Dane.Cell(NazwaDatyKolejnegoBadania), out data))
            {
                dateTimePicker1.Value = data;
                labHarmDataKolejnegoBadania.Checked = true;
            }
            else
                labHarmDataKolejnegoBadania.Checked = false;
            dateTimePicker1.Enabled = labHarmDataKolejnegoBadania.Checked;
            labHarmDataKolejnegoBadania.CheckedChanged += labHarmDataKolejnegoBadaniaZmiana;
        }

        /// <summary>
        /// Przenosi dane ogólne z formularza do raportu; bez zaznaczonej daty wpis jest pusty,
        /// więc ZapiszDane go nie zapisuje.
        /// </summary>
        protected virtual void ZapiszWartosciZformularza()
        {
            if (t == null || t.Dane == null) return;
            if (labHarmDataKolejnegoBadania.Checked)
                t.Dane.AddOrEditCell(NazwaDatyKolejnegoBadania, dateTimePicker1.Value.ToShortDateString());
            else
                t.Dane.AddOrEditCell(NazwaDatyKolejnegoBadania, "");
        }

        /// <summary>
        /// Zapisuje dane ogólne raportu, gdy były zmienione. Wiersze siatki są zapisywane od razu.
        /// </summary>
        public override void Zapisz()
        {
            if (!modified || t == null) return;
            ZapiszWartosciZformularza();
            t.ZapiszDane();
            modified = false;
        }

        /// <summary>
        /// Zapisuje zmiany, zwalnia raport i zamyka okno.
        /// </summary>
        public override void Zamknij()
        {
            Zapisz();
            if (t != null) t.Dispose();
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Okno z tabelą pomiarów przyjmuje dane z miernika, gdy ma otwarty raport.
        /// </summary>
        public virtual bool ChceDane()
        {
            return t != null;
        }

        /// <summary>
        /// Ile odczytów miernika potrzeba na obwód 1- i 3-fazowy; -1 gdy raport nie przyjmuje
        /// danych fazowych (nadpisują R07 i R08).
        /// </summary>
        internal virtual void ChceDaneFazowe(out int iloscDanych1, out int iloscDanych3)
        {
            iloscDanych1 = -1;
            iloscDanych3 = -1;
        }

        /// <summary>
        /// Przypisuje odczyty miernika do kolumn faz; bez nadpisania dane zostają bez zmian.
        /// </summary>
        internal virtual List<Dictionary<string, string>> PrzypiszDaneFazowe(int ktoraFaza, List<Dictionary<string, string>> daneZmiernika)
        {
            return daneZmiernika;
        }

        /// <summary>
        /// Czy w bieżącym wierszu można przejść do edycji kolumny nastepna; raporty z kolumnami
        /// zależnymi od wiersza (R11) zawężają.
        /// </summary>
        protected virtual bool LokalnieCzyNastepnaMoznaEdytowac(string nastepna)
        {
            return true;
        }

        #endregion

        #region Nagłówek

        protected override void OnLoad(EventArgs e)
        {
            // Etykieta układu sieci ma w projektancie stałą szerokość: szerszy napis zawija się i
            // widać tylko "Układ". Wyrównana do prawej, rośnie w lewo do szerokości napisu.
            int szerokosc = labelTypSieci.PreferredWidth;
            if (szerokosc > labelTypSieci.Width)
                labelTypSieci.SetBounds(labelTypSieci.Right - szerokosc, labelTypSieci.Top, szerokosc, labelTypSieci.Height);
            base.OnLoad(e);
        }

        /// <summary>
        /// Zwija lub rozwija nagłówek. Wołane z (null, null) po odczytaniu stanu przycisku z
        /// ustawień, wtedy tylko ustawia wysokość według IsPressed.
        /// </summary>
        protected void ribbonButton1_Click(object sender, EventArgs e)
        {
            if (sender != null)
                ribbonButton1.IsPressed = !ribbonButton1.IsPressed;
            // Strzałka pokazuje, co zrobi kliknięcie (przycisk nie ma obrazka).
            ribbonButton1.Text = ribbonButton1.IsPressed ? "▲" : "▼";
            this.SuspendLayout();
            if (ribbonButton1.IsPressed)
            {
                // Mono skaluje kontrolki nagłówka według czcionki, a NaglowekHeight nie: nagłówek
                // sięga co najmniej do dolnej krawędzi najniższej z nich.
                int wysokosc = NaglowekHeight;
                foreach (Control c in ribbonPanel1.Controls)
                    if (c.Visible || !ribbonPanel1.Visible)
                        wysokosc = Math.Max(wysokosc, c.Bottom + 3);
                ribbonPanel1.Height = wysokosc;
            }
            else
                ribbonPanel1.Height = ribbonPanel3.Height;
            this.ResumeLayout();
        }

        private void labHarmDataKolejnegoBadaniaZmiana(object sender, EventArgs e)
        {
            dateTimePicker1.Enabled = labHarmDataKolejnegoBadania.Checked;
            modified = true;
        }

        private void dateTimePicker1Zmiana(object sender, EventArgs e)
        {
            modified = true;
        }

        /// <summary>
        /// Dodaje do harmonogramu (Data\Baza.mdb) wpis kolejnego badania tego raportu z datą z
        /// nagłówka, dla właściciela i obiektu z protokołu.
        /// </summary>
        protected void AddToHarmonogram()
        {
            if (protokol == null) return;
            harm = new RalneNex.Harmonogram.Harmonogram();
            harm.OwnerName = protokol.DajWlasciciela();
            harm.PlaceName = protokol.DajNazweObiektu();
            harm.FilePath = protokol.Plik;
            harm.EnumRaport = EnumRaportType;
            harm.RaportDescription = Text;
            harm.Date = dateTimePicker1.Value.Date;
            if (!Program.BazaData.IsHarmonogramInDB(harm))
                Program.BazaData.AddHarmonogram(harm);
        }

        #endregion
    }
}
