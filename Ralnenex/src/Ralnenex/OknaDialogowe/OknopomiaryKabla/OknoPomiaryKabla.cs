/*
 * A modal dialog that collects cable test settings and returns them, together with a list of
 * measurement labels, through the ref arguments of the static MakeOknoPomiaryKabla. That method
 * builds the form through a constructor, preloads its controls, shows it and, on OK, reads the
 * controls back and calls MakeListaPomiarow. The check box and radio handlers keep PEN exclusive
 * with PE and N, and they recount the measurements into label1 through the instance
 * ObliczIloscPomiarow, whose formula matches the static one. The insulation combo box is bound to
 * a table from the database object, and each selection reloads the parameter combo box, whose
 * value feeds the K20 label. OK and Enter work only while the route and the three numeric boxes
 * hold text, and End fills the public fields before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RalneNex.Okno_Glowne;

using System.Drawing;
using System.Data;

namespace RalneNex.OknaDialogowe.OknopomiaryKabla
{
    /// <summary>
    /// This dialog collects cable test settings and turns them into the list of conductor pairs or
    /// groups to measure.
    /// </summary>
    public class OknoPomiaryKabla : Form
    {
        /// <summary>
        /// Key passed to Program.slowniki for the route suggestions, for key-up handling in the
        /// route box and for saving a new route in End.
        /// </summary>
        private string nazwaSlownika = "SlownikIzolacja";
        /// <summary>
        /// Database object used by both combo box loaders. The constructor must set it before
        /// MakeComboBoxIzolacja runs.
        /// </summary>
        BazaDataMDB _ObiektDostepu;
        /// <summary>
        /// Holds the caller's temperature, or 20, while the dialog is open. On OK, MakePomiary
        /// replaces it with the number parsed from the parameter box text, or 0 when that text does
        /// not parse, and the static method returns that value.
        /// </summary>
        private double temperature;
        /// <summary>
        /// Flag set given to the second constructor. On OK, MakeRodzajBadania rebuilds it from the
        /// check boxes and radio buttons.
        /// </summary>
        private ResearchType rodzajBadania;
        /// <summary>
        /// Count shown in label1. Only the instance ObliczIloscPomiarow writes it.
        /// </summary>
        private int iloscCalychPomiarow;
        /// <summary>
        /// MakeOknoPomiaryKabla copies the caller's k20 and ra into these fields, and End later
        /// refreshes ParametrIzolacji through MakePomiary.
        /// </summary>
        public double ParametrIzolacji, Ra;
        /// <summary>
        /// Route and insulation name as filled by MakePomiary on OK. The static method reads its
        /// outputs from the controls, not from these fields.
        /// </summary>
        public string Trasa = "";
        public string Izolacja = "";

        private IContainer components;
        private Label label1;
        private NumericUpDown numUpDownIlosc;
        private mRibbon.RibbonPanel ribbonPanel1;
        private Label labSection;
        private Label labResistance;
        private Label labLenght;
        private NumericUpDown numUpDownSection;
        private NumericUpDown numUpDownResistance;
        private NumericUpDown numUpDownLenght;
        private ComboBox comboBIzoParam;
        private ComboBox comboBIzoName;
        private Label labIloscZyl;
        private Panel panel1;
        private RadioButton radioBNg;
        private RadioButton radioBNn;
        private Label labComboBoxIzoPara;
        private Label labComboBoxIzo;
        private TextBox textBoxTrasa;
        private mRibbon.RibbonButton ribbonButtonCancel;
        private mRibbon.RibbonButton ribbonButtonOk;
        private Label labTemp;
        private Label labTrasa;
        private Label labK20;
        private Label labRa;
        private Label labIloscPomiarow;
        private mRibbon.RibbonGroup ribbonGroupWarunki;
        private CheckBox checkBPen;
        private CheckBox checkBPe;
        private CheckBox checkBN;
        private mRibbon.RibbonGroup ribbonGroupRodzPol;
        private mRibbon.RibbonGroup ribbonGroupParametry;
        private mRibbon.RibbonGroup ribbonGroupIlosc;
        private Label labIzoText;
        private Label labIzoUnit;

        /// <summary>
        /// Returns 0 unless the second constructor set flags or OK rebuilt them.
        /// </summary>
        public ResearchType RodzajBadania
        {
            get { return rodzajBadania; }
        }
        public int IloscCalychPomiarow
        {
            get { return this.iloscCalychPomiarow; }
        }
        
        #region Metoda OknoPomiaryKabla
        /// <summary>
        /// The base constructor that the other two chain to. _ObiektDostepu is assigned before
        /// MakeComboBoxIzolacja, because that call queries it and its binding already raises the
        /// insulation selection handler.
        /// </summary>
        internal OknoPomiaryKabla(BazaDataMDB obiektDostepuTMP)
        {
            InitializeComponent();
            // These labels start with their own control name as text. label1 is overwritten with
            // the count each time ObliczIloscPomiarow runs.
            label1.Text = label1.Name;
            labLenght.Text = labLenght.Name;
            labResistance.Text = labResistance.Name;
            labSection.Text = labSection.Name;
            labTemp.Text = labTemp.Name;

            // With null, _ObiektDostepu stays unset and MakeComboBoxIzolacja dereferences it.
            // MakeOknoPomiaryKabla substitutes Program.BazaData before constructing.
            if (obiektDostepuTMP != null)
                _ObiektDostepu = obiektDostepuTMP;
            // Style and language are applied, and the route autocomplete list is loaded, before
            // the combo boxes are filled.
            SetStyleAndLanguage();
            MakeComboBoxIzolacja();
        }
        internal OknoPomiaryKabla(BazaDataMDB obiektDostepuTMP, int iloscPomiarow, ResearchType rodzajBadania)
            : this(obiektDostepuTMP)
        {
            // Counts outside 1..1000 are ignored, and the designer default of 3 stays.
            if ((iloscPomiarow >= numUpDownIlosc.Minimum) && (iloscPomiarow <= numUpDownIlosc.Maximum))
            {
                // This raises ValueChanged and a recount only when the count differs from the
                // designer's 3.
                numUpDownIlosc.Value = iloscPomiarow;
            }
            // Kept exactly as given, so RodzajBadania returns these flags if the dialog is
            // cancelled.
            this.rodzajBadania = rodzajBadania;
            // Checking PEN after N and PE matters, because its handler unchecks both. When the
            // flags carry PENciagla together with Ciagla or PEciagla, PEN wins.
            if ((rodzajBadania & ResearchType.Ciagla) > 0) checkBN.Checked = true;
            if ((rodzajBadania & ResearchType.PEciagla) > 0) checkBPe.Checked = true;
            if ((rodzajBadania & ResearchType.PENciagla) > 0) checkBPen.Checked = true;
            // Checking one radio button clears the other. When both mode flags are set, the group
            // mode on the next line wins, and with neither set the designer's group mode stays.
            if ((rodzajBadania & ResearchType.NatozetomogtotrN) > 0) radioBNn.Checked = true;
            if ((rodzajBadania & ResearchType.NatozetomogtotrG) > 0) radioBNg.Checked = true;
        }
        internal OknoPomiaryKabla(BazaDataMDB obiektDostepuTMP, int iloscPomiarow, bool allForAll, bool pe, bool n, bool pen)
            : this(obiektDostepuTMP)
        {
            if ((iloscPomiarow >= numUpDownIlosc.Minimum) && (iloscPomiarow <= numUpDownIlosc.Maximum))
            {
                numUpDownIlosc.Value = iloscPomiarow;
            }
            // radioBNg is already checked by the designer, so the group branch raises no change
            // event and only the pair branch recounts.
            if (allForAll)
                this.radioBNn.Checked = true;
            else
                this.radioBNg.Checked = true;
            // PE or N takes precedence, and pen is applied only when neither is set. This matches
            // the PEN-versus-PE/N exclusion kept by the check box handlers.
            if (pe | n)
            {
                if (pe)
                    this.checkBPe.Checked = true;
                if (n)
                    this.checkBN.Checked = true;
            }
            else if (pen) this.checkBPen.Checked = true;
        }
        /// <summary>
        /// Every ref argument is both input and output. NaN for rs, lenght, przekroj, k20 or
        /// temperature means no value, as does zero for rs, lenght or przekroj. On OK all outputs
        /// are overwritten; on cancel only ra and listaPomiarow change.
        /// </summary>
        public static void MakeOknoPomiaryKabla(BazaDataMDB obiektDostepuTMP, ref int iloscPomiarow,
            ref List<String> listaPomiarow, ref bool allForAll, ref bool pe, ref bool n, ref bool pen,
            ref string Trasa, ref string Izolacja, ref double ra, ref double k20, ref double lenght, ref double rs, ref double przekroj, ref double temperature)
        {
            try
            {
                BazaDataMDB bazaDataTMP;
                // A null argument falls back to the program-wide database object.
                if (obiektDostepuTMP == null) bazaDataTMP = Program.BazaData; else bazaDataTMP = obiektDostepuTMP;
                // The bool constructor is used here, so pen is dropped when pe or n is also set.
                OknoPomiaryKabla OknoPomiaryTMP = new OknoPomiaryKabla(bazaDataTMP, iloscPomiarow, allForAll, pe, n, pen);

                // NaN, zero or less means no value. Blanking the inner text box rather than Value
                // keeps EnableOkButton from enabling OK until a number is typed. A value above the
                // control's Maximum makes the Value setter throw, and the catch below then returns
                // without showing the dialog.
                if (rs > 0)
                    OknoPomiaryTMP.numUpDownResistance.Value = (decimal)rs;
                else OknoPomiaryTMP.numUpDownResistance.Controls[1].Text = "";
                if (lenght > 0)
                    OknoPomiaryTMP.numUpDownLenght.Value = (decimal)lenght;
                else OknoPomiaryTMP.numUpDownLenght.Controls[1].Text = "";
                if (przekroj > 0)
                    OknoPomiaryTMP.numUpDownSection.Value = (decimal)przekroj;
                else OknoPomiaryTMP.numUpDownSection.Controls[1].Text = "";

                // Without a temperature, the form assumes 20.
                if (!Double.IsNaN(temperature))
                    OknoPomiaryTMP.temperature = temperature;
                else OknoPomiaryTMP.temperature = 20;
                // The route is assigned after the three numeric boxes, so its TextChanged judges
                // OK against their final text. An empty route changes nothing and raises no event,
                // so OK keeps its designer-disabled state.
                OknoPomiaryTMP.textBoxTrasa.Text = Trasa;
                // Ra only keeps the incoming value. The ra returned on OK comes from the
                // insulation value label.
                OknoPomiaryTMP.Ra = ra;
                // A name matching a row, ignoring case, selects that row. A name not in the list
                // leaves the current row and its parameters selected.
                OknoPomiaryTMP.comboBIzoName.Text = Izolacja;
                OknoPomiaryTMP.Izolacja = Izolacja;
                // Set after the insulation, whose selection reloads its parameters and K20.
                if (!Double.IsNaN(k20))
                    OknoPomiaryTMP.labComboBoxIzoPara.Text = k20.ToString();
                else OknoPomiaryTMP.EnableK20();
                // This may be NaN. The k20 returned on OK is read from the K20 label, not from
                // this field.
                OknoPomiaryTMP.ParametrIzolacji = k20;

                // ShowDialog blocks until OK, Enter, Cancel, Escape or closing the window sets a
                // result.
                if (OknoPomiaryTMP.ShowDialog() == DialogResult.OK)
                {
                    // A form closed from ShowDialog is hidden, not disposed, so its controls can
                    // still be read here.
                    listaPomiarow = OknoPomiaryTMP.MakeListaPomiarow();
                    // A checked pair mode maps back to allForAll true, the same mapping the bool
                    // constructor uses.
                    allForAll = OknoPomiaryTMP.radioBNn.Checked;
                    pe = OknoPomiaryTMP.checkBPe.Checked;
                    n = OknoPomiaryTMP.checkBN.Checked;
                    pen = OknoPomiaryTMP.checkBPen.Checked;
                    Trasa = OknoPomiaryTMP.textBoxTrasa.Text;
                    Izolacja = OknoPomiaryTMP.comboBIzoName.Text;
                    // An insulation without a value gives NaN, no value.
                    if (!double.TryParse(OknoPomiaryTMP.labComboBoxIzo.Text, out ra))
                        ra = double.NaN;
                    double k20TMP;
                    // A failed parse leaves 0, which is mapped to 1, so k20 is never 0 after OK.
                    double.TryParse(OknoPomiaryTMP.labComboBoxIzoPara.Text, out k20TMP);
                    if (k20TMP == 0)
                        k20 = 1;
                    else
                        k20 = k20TMP;
                    // These values come back clamped to each box's Minimum and Maximum.
                    lenght = Convert.ToDouble(OknoPomiaryTMP.numUpDownLenght.Value);
                    rs = Convert.ToDouble(OknoPomiaryTMP.numUpDownResistance.Value);
                    przekroj = Convert.ToDouble(OknoPomiaryTMP.numUpDownSection.Value);
                    // This is the value MakePomiary wrote during End, not the one passed in.
                    temperature = OknoPomiaryTMP.temperature;
                    // Always within the 1 to 1000 range of the count box.
                    iloscPomiarow = Convert.ToInt32(OknoPomiaryTMP.numUpDownIlosc.Value);
                }
                else { ra = double.NaN; listaPomiarow = null; }
            }
            catch (Exception e)
            {
                // Exceptions are only logged. The ref values may be partly updated at this point.
                Logger.WriteError("Problem w metodzie statycznej w klasie OknoPomiarowKabla:\n" + e.Message);
            }
        }
        #endregion
        #region Metoda MakeListaPomiarow
        /// <summary>
        /// Builds one label per measurement. The row count equals ObliczIloscPomiarow for the same
        /// settings.
        /// </summary>
        public List<String> MakeListaPomiarow()
        {
            List<String> listaPomiarowTMP = new List<String>();

            // Pair mode.
            if (this.radioBNn.Checked)
            {
                // Every unordered pair appears once, lower index first: 3 conductors give L1 - L2,
                // L1 - L3, L2 - L3.
                for (int i = 1; i <= this.numUpDownIlosc.Value; i++)
                {
                    for (int j = i + 1; j <= this.numUpDownIlosc.Value; j++)
                    {
                        if (j > i)
                        {
                            String napis = "L" + i + " - L" + j;
                            listaPomiarowTMP.Add(napis);
                        }
                    }
                }
                // PEN replaces PE and N here. With 3 conductors and PEN, the list has 3 pairs plus
                // 3 PEN rows, 6 in all, which matches 4*3/2. Pair mode with 1 conductor and
                // nothing checked gives an empty list, which matches 1*0/2 = 0.
                if (this.checkBPen.Checked)
                {
                    for (int i = 1; i <= this.numUpDownIlosc.Value; i++)
                    {
                        String napis = "L" + i + " - PEN";
                        listaPomiarowTMP.Add(napis);
                    }
                }
                else
                {
                    if (this.checkBPe.Checked)
                    {
                        for (int i = 1; i <= this.numUpDownIlosc.Value; i++)
                        {
                            String napis = "L" + i + " - PE";
                            listaPomiarowTMP.Add(napis);
                        }
                    }
                    if (this.checkBN.Checked)
                    {
                        for (int i = 1; i <= this.numUpDownIlosc.Value; i++)
                        {
                            String napis = "L" + i + " - N";
                            listaPomiarowTMP.Add(napis);
                        }
                    }
                    // PE and N are also tested against each other. With both checked, pair mode
                    // yields (L+2)(L+1)/2 rows, for example 10 for 3 conductors.
                    if (this.checkBPe.Checked && this.checkBN.Checked)
                    {
                        String Napis = "N - PE";
                        listaPomiarowTMP.Add(Napis);
                    }
                }
            }
            else
            {
                // In group mode each conductor is tested against all the others joined together
                // with the selected protective or neutral conductors. 3 conductors with PE give
                // "L1 — L2L3-PE", "L2 — L1L3-PE" and "L3 — L1L2-PE". Group rows use an em dash,
                // pair rows a hyphen.
                for (int i = 1; i <= this.numUpDownIlosc.Value; i++)
                {
                    // Tmp lists every other phase conductor in ascending order. With a single
                    // conductor it stays empty, and the row is just "L1 — ".
                    String Tmp = "";
                    for (int j = 1; j <= this.numUpDownIlosc.Value; j++)
                    {
                        if (j != i)
                            Tmp += "L" + j;
                    }
                    // A PEN suffix replaces both the PE and the N suffixes.
                    if (this.checkBPen.Checked)
                    {
                        Tmp += "-PEN";
                    }
                    else
                    {
                        if (this.checkBPe.Checked)
                        {
                            Tmp += "-PE";
                        }
                        if (this.checkBN.Checked)
                        {
                            Tmp += "-N";
                        }
                    }
                    String PomiarTMP = "L" + i + " — " + Tmp;
                    listaPomiarowTMP.Add(PomiarTMP);
                }

                // One closing row is added per protective or neutral conductor against all phase
                // conductors. With both checked this gives "PE — L1L2L3-N" and "N — L1L2L3-PE".
                if (this.checkBPen.Checked)
                {
                    String Tmp = "";
                    for (int i = 1; i <= this.numUpDownIlosc.Value; i++)
                    {
                        Tmp += "L" + i;
                    }
                    String Pomiar = "PEN — " + Tmp;
                    listaPomiarowTMP.Add(Pomiar);
                }
                else
                {
                    if (this.checkBPe.Checked)
                    {
                        String Tmp = "";
                        for (int i = 1; i <= this.numUpDownIlosc.Value; i++)
                        {
                            Tmp += "L" + i;
                        }
                        if (this.checkBN.Checked)
                            Tmp += "-N";
                        String Pomiar = "PE — " + Tmp;
                        listaPomiarowTMP.Add(Pomiar);
                    }
                    if (this.checkBN.Checked)
                    {
                        String Tmp = "";
                        for (int i = 1; i <= this.numUpDownIlosc.Value; i++)
                        {
                            Tmp += "L" + i;
                        }
                        if (this.checkBPe.Checked)
                            Tmp += "-PE";
                        String Pomiar = "N — " + Tmp;
                        listaPomiarowTMP.Add(Pomiar);
                    }
                }
            }
            // Group mode totals are one row per phase conductor plus one per checked PE, N or PEN.
            // With 3 conductors, PE and N this gives 3 + 2 = 5, and with nothing checked it gives
            // just the conductor count.
            return listaPomiarowTMP;
        }
        #endregion
        #region ObliczIloscPomiarow
        /// <summary>
        /// tmp is the number of conductors including PE, N or PEN, counted the way
        /// MakeListaPomiarow builds rows. Pair mode gives tmp choose 2: 3 conductors with PE and N
        /// give tmp = 5, so 5*4/2 = 10 pairs. Group mode gives one row per conductor, here 5. tmp *
        /// (tmp - 1) stays within int only while tmp is below 46341.
        /// </summary>
        public static int ObliczIloscPomiarow(int L, bool allForAll, bool pe, bool n, bool pen)
        {
            int tmp = L;
            // pe or n outrank pen here, as in the bool constructor. For L = 3 in pair mode with pe
            // and pen both true, tmp is 4, giving 6 measurements.
            if (pe | n)
            {
                if (pe)
                    tmp++;
                if (n)
                    tmp++;
            }
            else if (pen)
                tmp++;
            // Group mode returns tmp unchanged.
            if (allForAll)
                tmp = tmp * (tmp - 1) / 2;
            return tmp;
        }
        #endregion

        /// <summary>
        /// Applies the visual style and the language texts to all controls under the form's name,
        /// then loads the route suggestions.
        /// </summary>
        private void SetStyleAndLanguage()
        {
            ProgramVisualStyle.SetStyleWindows(this);
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name.ToString());

            // Route suggestions come from the same dictionary that End adds new routes to.
            this.textBoxTrasa.AutoCompleteCustomSource.AddRange(Program.slowniki.DajSlownik(nazwaSlownika).ToArray());
            // SuggestAppend completes the text in place as well as listing matches, and it
            // replaces the designer's Suggest.
            this.textBoxTrasa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.textBoxTrasa.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }
        #region ObliczIloscPomiarowForm
        private void ObliczIloscPomiarow()
        {
            // The count box allows 1 to 1000, so the cast is exact. The largest case, 1000 with PE
            // and N, gives 1002*1001/2 = 501501, which fits in int.
            int L = (int)this.numUpDownIlosc.Value;

            if (this.checkBPen.Checked)
                L++;
            else
            {
                if (this.checkBPe.Checked)
                    L++;
                if (this.checkBN.Checked)
                    L++;
            }

            // This is the same formula as the static ObliczIloscPomiarow. The check box handlers
            // keep PEN exclusive with PE and N, so testing PEN first gives the same count.
            if (this.radioBNn.Checked)
                this.iloscCalychPomiarow = L * (L - 1) / 2;
            else
                this.iloscCalychPomiarow = L;

            // Until a handler runs this, label1 shows its Name and IloscCalychPomiarow returns 0.
            // The constructors trigger it only when they change the count or a check state from
            // its current value.
            label1.Text = this.iloscCalychPomiarow.ToString();
        }
        #endregion

        #region comboBoxIzo
        private void MakeComboBoxPomiaryIzolacji(string izolatorID)
        {
            try
            {
                // An empty ID leaves the current parameter list untouched.
                if (izolatorID != "")
                {
                    // Items cannot be modified while DataSource is set, so the binding is dropped
                    // before Clear and then rebuilt from the new table.
                    this.comboBIzoParam.DataSource = null;
                    this.comboBIzoParam.Items.Clear();
                    DataTable dTabela = _ObiektDostepu.GetParametryIzolacji(izolatorID, false);

                    this.comboBIzoParam.DataSource = dTabela;
                    // IPA_T is shown, and IPA_Xt is the value that EnableK20 copies into the K20
                    // label.
                    this.comboBIzoParam.DisplayMember = "IPA_T";
                    this.comboBIzoParam.ValueMember = "IPA_Xt";
                }
            }
            catch (Exception e)
            {
                // When the query fails, the binding has already been dropped and the items
                // cleared, leaving an empty parameter box.
                Logger.WriteError("Problem z parametrami izolacji:\n" + e.Message);
            }
        }

        private void MakeComboBoxIzolacja()
        {
            // Called only from the constructor. No DataSource is set yet, so clearing Items is
            // allowed here.
            this.comboBIzoName.Items.Clear();
            DataTable dTabela = _ObiektDostepu.GetIzolacja(false);
            this.comboBIzoName.DataSource = dTabela;
            // IZO_Nazwa is shown, and IZOk_1_ID is the ID passed to the parameter query.
            this.comboBIzoName.DisplayMember = "IZO_Nazwa";
            this.comboBIzoName.ValueMember = "IZOk_1_ID";

            // SelectedValue is null when the table has no rows, and then neither the parameters
            // nor the value label are loaded.
            if (this.comboBIzoName.SelectedValue != null)
            {
                // The selection handler skipped the binding-time call because of its DataRowView
                // guard, so the parameters for the first row are loaded here explicitly.
                MakeComboBoxPomiaryIzolacji(this.comboBIzoName.SelectedValue.ToString());
                // The label binds to the same DataTable as the combo box, so both share one
                // currency manager and the label follows the selected row's IZO_Wartosc. With no
                // rows this binding is never added, and the label keeps its designer text.
                this.labComboBoxIzo.DataBindings.Add("Text", this.comboBIzoName.DataSource, "IZO_Wartosc");
            }
        }
        #endregion

        #region MakeRodzajBadania
        /// <summary>
        /// Called from End before the dialog closes.
        /// </summary>
        private void MakeRodzajBadania()
        {
            // The constructor reads these flags back with &, so each must be a separate bit for
            // the sum to round-trip.
            ResearchType rbTemp = (ResearchType)0;
            if (checkBPe.Checked) rbTemp += (int)ResearchType.PEciagla;
            if (checkBN.Checked) rbTemp += (int)ResearchType.Ciagla;
            if (checkBPen.Checked) rbTemp += (int)ResearchType.PENciagla;
            if (radioBNn.Checked) rbTemp += (int)ResearchType.NatozetomogtotrN;
            if (radioBNg.Checked) rbTemp += (int)ResearchType.NatozetomogtotrG;

            this.rodzajBadania = rbTemp;
        }
        private void MakePomiary()
        {
            try
            {
                // temperature takes the number parsed from the parameter box's display text, and a
                // failed parse leaves 0.
                double k20=0.0;
                double.TryParse(comboBIzoParam.Text, out k20);
                temperature = k20;
                Trasa = textBoxTrasa.Text;
                Izolacja = this.comboBIzoName.Text;
                double xt;
                // A failed parse leaves 0 here, and unlike the static method, nothing maps it to
                // 1.
                double.TryParse(labComboBoxIzoPara.Text, out xt);
                ParametrIzolacji = xt;
            }
            catch (Exception e)
            {
                Logger.WriteError("Problem z koncowa metoda dla pomiarow w klasie OknoPomiaryKabla:\n" + e.Message);
            }
        }
        /// <summary>
        /// Shared by the OK button and the Enter key.
        /// </summary>
        private void End()
        {
            // Only non-empty routes are added to the dictionary that feeds the route autocomplete.
            if (textBoxTrasa.Text != "")
            {
                Program.slowniki.DodajDoSlownika(nazwaSlownika, this.textBoxTrasa.Text);
            }
            // The flags and fields are built from the controls after the route is saved and before
            // DialogResult is set.
            MakeRodzajBadania();
            MakePomiary();
            // Setting DialogResult closes the modal form. The fields are filled before it so they
            // are ready when ShowDialog returns.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
        #region EnableOkButton
        /// <summary>
        /// Runs on route text changes and on key or mouse input in the three numeric boxes. A
        /// designer-disabled OK stays disabled until one of these fires.
        /// </summary>
        private void EnableOkButton()
        {
            // Value can never be empty, so the inner text box Controls[1] is checked instead. It
            // is empty only when blanked for a NaN input or cleared by the user.
            if ((textBoxTrasa.Text != "") && (numUpDownLenght.Controls[1].Text != "")
                && (numUpDownResistance.Controls[1].Text != "") && (numUpDownSection.Controls[1].Text != ""))
                this.ribbonButtonOk.Enabled = true;
            else this.ribbonButtonOk.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Switching mode raises CheckedChanged on both radio buttons, so the count is recomputed
        /// twice to the same value.
        /// </summary>
        private void radioBNg_CheckedChanged(object sender, EventArgs e)
        {
            ObliczIloscPomiarow();
        }

        private void radioBNn_CheckedChanged(object sender, EventArgs e)
        {
            ObliczIloscPomiarow();
        }

        /// <summary>
        /// Also runs when a constructor sets a count other than 3.
        /// </summary>
        private void numUpDownIlosc_ValueChanged(object sender, EventArgs e)
        {
            ObliczIloscPomiarow();
        }

        private void comboBIzoName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While DataSource is being assigned and ValueMember is not yet set, SelectedValue is
            // the DataRowView itself, and its ToString is the type name. This guard skips that
            // passing call so no query runs with a row object as the ID.
            if (comboBIzoName.SelectedValue != null && comboBIzoName.SelectedValue.ToString() != "System.Data.DataRowView")
                MakeComboBoxPomiaryIzolacji(comboBIzoName.SelectedValue.ToString());
        }

        /// <summary>
        /// A reloaded parameter list or a user choice updates the K20 label.
        /// </summary>
        private void comboBIzoParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableK20();
        }

        /// <summary>
        /// MakeOknoPomiaryKabla also calls this when the caller gives no k20, so the label reflects
        /// the currently selected parameter once ValueMember is set.
        /// </summary>
        private void EnableK20()
        {
            // This is the same DataRowView guard as for the insulation name. Without a real value,
            // the parameter box switches to Simple style with no autocomplete, and K20 shows "1".
            if (comboBIzoParam.SelectedValue != null && comboBIzoParam.SelectedValue.ToString() != "System.Data.DataRowView")
            {
                comboBIzoParam.AutoCompleteMode = AutoCompleteMode.Suggest;
                comboBIzoParam.DropDownStyle = ComboBoxStyle.DropDown;
                // The K20 label takes the row's IPA_Xt value as text. That text is what
                // MakeOknoPomiaryKabla parses into k20 on OK.
                labComboBoxIzoPara.Text = comboBIzoParam.SelectedValue.ToString();
                labK20.Visible = true;
                labK20.Enabled = true;
                labTemp.Enabled = true;
                comboBIzoParam.Enabled = true;
                labComboBoxIzoPara.Enabled = true;
            }
            else
            {
                comboBIzoParam.AutoCompleteMode = AutoCompleteMode.None;
                comboBIzoParam.DropDownStyle = ComboBoxStyle.Simple;
                // "1" parses to k20 = 1 on OK, the same value the static method uses when parsing
                // fails.
                labComboBoxIzoPara.Text = "1";
                labK20.Enabled = true;
                labK20.Enabled = true;
                labTemp.Enabled = true;
                comboBIzoParam.Enabled = true;
                labComboBoxIzoPara.Enabled = true;
            }
        }

        /// <summary>
        /// A disabled OK raises no click, so End runs here only with a route and three filled
        /// numeric boxes.
        /// </summary>
        private void ribbonButtonOk_Click(object sender, EventArgs e)
        {
            this.End();
        }
        #region ribbonButtonCancel_Click
        /// <summary>
        /// The static method then returns with ra set to NaN and a null list. Closing the window
        /// without a button gives the same Cancel result.
        /// </summary>
        private void ribbonButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region checkBPen_CheckedChanged_1
        /// <summary>
        /// PEN excludes PE and N. Unchecking them raises their handlers, which recount but never
        /// touch PEN, so the chain stops there.
        /// </summary>
        private void checkBPen_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkBPen.Checked)
            {
                this.checkBPe.Checked = false;
                this.checkBN.Checked = false;
            }
            ObliczIloscPomiarow();
        }
        #endregion
        #region checkBN_CheckedChanged_1
        /// <summary>
        /// When PEN was checked, unchecking it raises its handler as well, so the count is computed
        /// twice.
        /// </summary>
        private void checkBN_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkBN.Checked)
            {
                this.checkBPen.Checked = false;
            }
            ObliczIloscPomiarow();
        }
        #endregion
        #region checkBPe_CheckedChanged_1
        private void checkBPe_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkBPe.Checked)
            {
                this.checkBPen.Checked = false;
            }
            ObliczIloscPomiarow();
        }
        #endregion

        /// <summary>
        /// Also fires when MakeOknoPomiaryKabla assigns a non-empty route, which sets the first OK
        /// state.
        /// </summary>
        private void textBoxTrasa_TextChanged(object sender, EventArgs e)
        {
            this.EnableOkButton();
        }

        /// <summary>
        /// Dictionary-specific key handling for the route box is passed to Program.slowniki.
        /// </summary>
        private void textBoxTrasa_KeyUp(object sender, KeyEventArgs e)
        {
            Program.slowniki.DoControlOnKeyUp(sender, e, nazwaSlownika);
        }

        private void OknoPomiaryKabla_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter and Escape reach the form before the focused control.
            // Enter obeys the same enable rule as the OK button.
            if (e.KeyCode == Keys.Enter)
                if (ribbonButtonOk.Enabled == true)
                    this.End();

            // Escape cancels like the Cancel button, whether or not OK is enabled.
            if (e.KeyCode == Keys.Escape)
                this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Validated fires when focus leaves, and the KeyUp handler also calls it directly.
        /// </summary>
        private void numUpDownLenght_Validated(object sender, EventArgs e)
        {
            this.EnableOkButton();
        }

        private void numUpDownLenght_KeyUp(object sender, KeyEventArgs e)
        {
            // Validated normally fires only when focus leaves. Validating and calling the handler
            // on every key re-evaluates OK while typing.
            this.numUpDownLenght.Validate();
            this.numUpDownLenght_Validated(sender, new EventArgs());
        }

        /// <summary>
        /// The designer wires no Validated event for the resistance box, so its Validated handler
        /// runs only from this KeyUp call.
        /// </summary>
        private void numUpDownResistance_KeyUp(object sender, KeyEventArgs e)
        {
            this.numUpDownResistance.Validate();
            this.numUpDownResistance_Validated(sender, new EventArgs());
        }

        private void numUpDownResistance_Validated(object sender, EventArgs e)
        {
            this.EnableOkButton();
        }

        private void numUpDownSection_KeyUp(object sender, KeyEventArgs e)
        {
            this.numUpDownSection.Validate();
            this.numUpDownSection_Validated(sender, new EventArgs());
        }

        private void numUpDownSection_Validated(object sender, EventArgs e)
        {
            this.EnableOkButton();
        }

        /// <summary>
        /// Spin-button clicks change the value without a key press, so OK is also re-evaluated on
        /// mouse up.
        /// </summary>
        private void numUpDownLenght_MouseUp(object sender, MouseEventArgs e)
        {
            this.EnableOkButton();
        }

        private void numUpDownResistance_MouseUp(object sender, MouseEventArgs e)
        {
            this.EnableOkButton();
        }

        private void numUpDownSection_MouseUp(object sender, MouseEventArgs e)
        {
            this.EnableOkButton();
        }

        /// <summary>
        /// components owns ribbonPanel1, which the designer created with it. The other controls are
        /// disposed as children of the form by the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Sets the starting state the rest of the code relies on: a count box of 1 to 1000
        /// starting at 3, group mode checked, OK disabled, and none of PE, N or PEN checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OknoPomiaryKabla));
            this.label1 = new System.Windows.Forms.Label();
            this.numUpDownIlosc = new System.Windows.Forms.NumericUpDown();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.ribbonButtonCancel = new mRibbon.RibbonButton();
            this.ribbonButtonOk = new mRibbon.RibbonButton();
            this.numUpDownLenght = new System.Windows.Forms.NumericUpDown();
            this.numUpDownResistance = new System.Windows.Forms.NumericUpDown();
            this.numUpDownSection = new System.Windows.Forms.NumericUpDown();
            this.labLenght = new System.Windows.Forms.Label();
            this.labResistance = new System.Windows.Forms.Label();
            this.labSection = new System.Windows.Forms.Label();
            this.comboBIzoName = new System.Windows.Forms.ComboBox();
            this.comboBIzoParam = new System.Windows.Forms.ComboBox();
            this.labIloscZyl = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ribbonGroupIlosc = new mRibbon.RibbonGroup();
            this.checkBPen = new System.Windows.Forms.CheckBox();
            this.checkBPe = new System.Windows.Forms.CheckBox();
            this.checkBN = new System.Windows.Forms.CheckBox();
            this.labIloscPomiarow = new System.Windows.Forms.Label();
            this.ribbonGroupParametry = new mRibbon.RibbonGroup();
            this.labTrasa = new System.Windows.Forms.Label();
            this.textBoxTrasa = new System.Windows.Forms.TextBox();
            this.ribbonGroupRodzPol = new mRibbon.RibbonGroup();
            this.radioBNg = new System.Windows.Forms.RadioButton();
            this.radioBNn = new System.Windows.Forms.RadioButton();
            this.ribbonGroupWarunki = new mRibbon.RibbonGroup();
            this.labIzoUnit = new System.Windows.Forms.Label();
            this.labIzoText = new System.Windows.Forms.Label();
            this.labK20 = new System.Windows.Forms.Label();
            this.labComboBoxIzoPara = new System.Windows.Forms.Label();
            this.labRa = new System.Windows.Forms.Label();
            this.labComboBoxIzo = new System.Windows.Forms.Label();
            this.labTemp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownIlosc)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownLenght)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownResistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownSection)).BeginInit();
            this.panel1.SuspendLayout();
            this.ribbonGroupIlosc.SuspendLayout();
            this.ribbonGroupParametry.SuspendLayout();
            this.ribbonGroupRodzPol.SuspendLayout();
            this.ribbonGroupWarunki.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(2, 114);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(41, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.UseCompatibleTextRendering = true;
            // 
            // numUpDownIlosc
            // 
            this.numUpDownIlosc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.numUpDownIlosc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numUpDownIlosc.Location = new System.Drawing.Point(78, 14);
            this.numUpDownIlosc.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numUpDownIlosc.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUpDownIlosc.Name = "numUpDownIlosc";
            this.numUpDownIlosc.Size = new System.Drawing.Size(50, 20);
            this.numUpDownIlosc.TabIndex = 1;
            this.numUpDownIlosc.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUpDownIlosc.ValueChanged += new System.EventHandler(this.numUpDownIlosc_ValueChanged);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonButtonCancel);
            this.ribbonPanel1.Controls.Add(this.ribbonButtonOk);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 331);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(381, 73);
            this.ribbonPanel1.TabIndex = 0;
            // 
            // ribbonButtonCancel
            // 
            this.ribbonButtonCancel.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ribbonButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCancel.Image")));
            this.ribbonButtonCancel.IsFlat = true;
            this.ribbonButtonCancel.IsHover = false;
            this.ribbonButtonCancel.IsPressed = false;
            this.ribbonButtonCancel.Location = new System.Drawing.Point(227, 0);
            this.ribbonButtonCancel.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonCancel.Name = "ribbonButtonCancel";
            this.ribbonButtonCancel.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonCancel.Size = new System.Drawing.Size(77, 73);
            this.ribbonButtonCancel.TabIndex = 0;
            this.ribbonButtonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonCancel.Click += new System.EventHandler(this.ribbonButtonCancel_Click);
            // 
            // ribbonButtonOk
            // 
            this.ribbonButtonOk.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.ribbonButtonOk.Enabled = false;
            this.ribbonButtonOk.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOk.Image")));
            this.ribbonButtonOk.IsFlat = true;
            this.ribbonButtonOk.IsHover = false;
            this.ribbonButtonOk.IsPressed = false;
            this.ribbonButtonOk.Location = new System.Drawing.Point(304, 0);
            this.ribbonButtonOk.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonOk.Name = "ribbonButtonOk";
            this.ribbonButtonOk.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonOk.Size = new System.Drawing.Size(77, 73);
            this.ribbonButtonOk.TabIndex = 1;
            this.ribbonButtonOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonOk.Click += new System.EventHandler(this.ribbonButtonOk_Click);
            // 
            // numUpDownLenght
            // 
            this.numUpDownLenght.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.numUpDownLenght.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numUpDownLenght.Location = new System.Drawing.Point(4, 59);
            this.numUpDownLenght.Maximum = new decimal(new int[] { -1530494976, 232830, 0, 0 });
            this.numUpDownLenght.Minimum = new decimal(new int[] { 1, 0, 0, 1114112 });
            this.numUpDownLenght.Name = "numUpDownLenght";
            this.numUpDownLenght.Size = new System.Drawing.Size(58, 20);
            this.numUpDownLenght.TabIndex = 2;
            this.numUpDownLenght.Value = new decimal(new int[] { 1, 0, 0, 1114112 });
            this.numUpDownLenght.Validated += new System.EventHandler(this.numUpDownLenght_Validated);
            this.numUpDownLenght.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numUpDownLenght_KeyUp);
            this.numUpDownLenght.MouseUp += new System.Windows.Forms.MouseEventHandler(this.numUpDownLenght_MouseUp);
            // 
            // numUpDownResistance
            // 
            this.numUpDownResistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.numUpDownResistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numUpDownResistance.DecimalPlaces = 2;
            this.numUpDownResistance.Location = new System.Drawing.Point(4, 108);
            this.numUpDownResistance.Maximum = new decimal(new int[] { 276447232, 23283, 0, 0 });
            this.numUpDownResistance.Minimum = new decimal(new int[] { 1, 0, 0, 655360 });
            this.numUpDownResistance.Name = "numUpDownResistance";
            this.numUpDownResistance.Size = new System.Drawing.Size(58, 20);
            this.numUpDownResistance.TabIndex = 4;
            this.numUpDownResistance.Value = new decimal(new int[] { 1, 0, 0, 655360 });
            this.numUpDownResistance.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numUpDownResistance_KeyUp);
            this.numUpDownResistance.MouseUp += new System.Windows.Forms.MouseEventHandler(this.numUpDownResistance_MouseUp);
            // 
            // numUpDownSection
            // 
            this.numUpDownSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.numUpDownSection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numUpDownSection.DecimalPlaces = 2;
            this.numUpDownSection.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numUpDownSection.Location = new System.Drawing.Point(4, 162);
            this.numUpDownSection.Maximum = new decimal(new int[] { 1316134912, 2328, 0, 0 });
            this.numUpDownSection.Minimum = new decimal(new int[] { 1, 0, 0, 720896 });
            this.numUpDownSection.Name = "numUpDownSection";
            this.numUpDownSection.Size = new System.Drawing.Size(58, 20);
            this.numUpDownSection.TabIndex = 6;
            this.numUpDownSection.Value = new decimal(new int[] { 1, 0, 0, 720896 });
            this.numUpDownSection.Validated += new System.EventHandler(this.numUpDownSection_Validated);
            this.numUpDownSection.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numUpDownSection_KeyUp);
            this.numUpDownSection.MouseUp += new System.Windows.Forms.MouseEventHandler(this.numUpDownSection_MouseUp);
            // 
            // labLenght
            // 
            this.labLenght.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labLenght.AutoSize = true;
            this.labLenght.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labLenght.Location = new System.Drawing.Point(68, 59);
            this.labLenght.Name = "labLenght";
            this.labLenght.Size = new System.Drawing.Size(35, 13);
            this.labLenght.TabIndex = 3;
            this.labLenght.Text = "label2";
            // 
            // labResistance
            // 
            this.labResistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labResistance.AutoSize = true;
            this.labResistance.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labResistance.Location = new System.Drawing.Point(68, 108);
            this.labResistance.Name = "labResistance";
            this.labResistance.Size = new System.Drawing.Size(35, 13);
            this.labResistance.TabIndex = 5;
            this.labResistance.Text = "label3";
            // 
            // labSection
            // 
            this.labSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labSection.AutoSize = true;
            this.labSection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labSection.Location = new System.Drawing.Point(67, 162);
            this.labSection.Name = "labSection";
            this.labSection.Size = new System.Drawing.Size(35, 13);
            this.labSection.TabIndex = 7;
            this.labSection.Text = "label4";
            // 
            // comboBIzoName
            // 
            this.comboBIzoName.FormattingEnabled = true;
            this.comboBIzoName.Location = new System.Drawing.Point(16, 26);
            this.comboBIzoName.Name = "comboBIzoName";
            this.comboBIzoName.Size = new System.Drawing.Size(89, 21);
            this.comboBIzoName.TabIndex = 1;
            this.comboBIzoName.SelectedIndexChanged += new System.EventHandler(this.comboBIzoName_SelectedIndexChanged);
            // 
            // comboBIzoParam
            // 
            this.comboBIzoParam.FormattingEnabled = true;
            this.comboBIzoParam.Location = new System.Drawing.Point(15, 103);
            this.comboBIzoParam.Name = "comboBIzoParam";
            this.comboBIzoParam.Size = new System.Drawing.Size(87, 21);
            this.comboBIzoParam.TabIndex = 5;
            this.comboBIzoParam.SelectedIndexChanged += new System.EventHandler(this.comboBIzoParam_SelectedIndexChanged);
            // 
            // labIloscZyl
            // 
            this.labIloscZyl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labIloscZyl.AutoSize = true;
            this.labIloscZyl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labIloscZyl.Location = new System.Drawing.Point(12, 16);
            this.labIloscZyl.Name = "labIloscZyl";
            this.labIloscZyl.Size = new System.Drawing.Size(43, 13);
            this.labIloscZyl.TabIndex = 0;
            this.labIloscZyl.Text = "labIlosc";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(198)))), ((int)(((byte)(207)))));
            this.panel1.Controls.Add(this.ribbonGroupIlosc);
            this.panel1.Controls.Add(this.ribbonGroupParametry);
            this.panel1.Controls.Add(this.ribbonGroupRodzPol);
            this.panel1.Controls.Add(this.ribbonGroupWarunki);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(381, 331);
            this.panel1.TabIndex = 1;
            // 
            // ribbonGroupIlosc
            // 
            this.ribbonGroupIlosc.Controls.Add(this.checkBPen);
            this.ribbonGroupIlosc.Controls.Add(this.label1);
            this.ribbonGroupIlosc.Controls.Add(this.checkBPe);
            this.ribbonGroupIlosc.Controls.Add(this.checkBN);
            this.ribbonGroupIlosc.Controls.Add(this.labIloscZyl);
            this.ribbonGroupIlosc.Controls.Add(this.numUpDownIlosc);
            this.ribbonGroupIlosc.Controls.Add(this.labIloscPomiarow);
            this.ribbonGroupIlosc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ribbonGroupIlosc.Location = new System.Drawing.Point(224, 6);
            this.ribbonGroupIlosc.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroupIlosc.Name = "ribbonGroupIlosc";
            this.ribbonGroupIlosc.Size = new System.Drawing.Size(153, 156);
            this.ribbonGroupIlosc.TabIndex = 2;
            this.ribbonGroupIlosc.TabStop = false;
            this.ribbonGroupIlosc.Text = "ribbonGroup1";
            // 
            // checkBPen
            // 
            this.checkBPen.AutoSize = true;
            this.checkBPen.Location = new System.Drawing.Point(57, 40);
            this.checkBPen.Name = "checkBPen";
            this.checkBPen.Size = new System.Drawing.Size(82, 17);
            this.checkBPen.TabIndex = 5;
            this.checkBPen.Text = "checkBPen";
            this.checkBPen.UseVisualStyleBackColor = true;
            this.checkBPen.CheckedChanged += new System.EventHandler(this.checkBPen_CheckedChanged_1);
            // 
            // checkBPe
            // 
            this.checkBPe.AutoSize = true;
            this.checkBPe.Location = new System.Drawing.Point(6, 40);
            this.checkBPe.Name = "checkBPe";
            this.checkBPe.Size = new System.Drawing.Size(76, 17);
            this.checkBPe.TabIndex = 4;
            this.checkBPe.Text = "checkBPe";
            this.checkBPe.UseVisualStyleBackColor = true;
            this.checkBPe.CheckedChanged += new System.EventHandler(this.checkBPe_CheckedChanged_1);
            // 
            // checkBN
            // 
            this.checkBN.Location = new System.Drawing.Point(6, 63);
            this.checkBN.Name = "checkBN";
            this.checkBN.Size = new System.Drawing.Size(71, 17);
            this.checkBN.TabIndex = 6;
            this.checkBN.Text = "checkBN";
            this.checkBN.UseVisualStyleBackColor = true;
            this.checkBN.CheckedChanged += new System.EventHandler(this.checkBN_CheckedChanged_1);
            // 
            // labIloscPomiarow
            // 
            this.labIloscPomiarow.AutoSize = true;
            this.labIloscPomiarow.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labIloscPomiarow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labIloscPomiarow.Location = new System.Drawing.Point(6, 83);
            this.labIloscPomiarow.Name = "labIloscPomiarow";
            this.labIloscPomiarow.Size = new System.Drawing.Size(41, 16);
            this.labIloscPomiarow.TabIndex = 2;
            this.labIloscPomiarow.Text = "label2";
            this.labIloscPomiarow.UseCompatibleTextRendering = true;
            // 
            // ribbonGroupParametry
            // 
            this.ribbonGroupParametry.Controls.Add(this.labTrasa);
            this.ribbonGroupParametry.Controls.Add(this.labLenght);
            this.ribbonGroupParametry.Controls.Add(this.labResistance);
            this.ribbonGroupParametry.Controls.Add(this.numUpDownResistance);
            this.ribbonGroupParametry.Controls.Add(this.labSection);
            this.ribbonGroupParametry.Controls.Add(this.numUpDownLenght);
            this.ribbonGroupParametry.Controls.Add(this.numUpDownSection);
            this.ribbonGroupParametry.Controls.Add(this.textBoxTrasa);
            this.ribbonGroupParametry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ribbonGroupParametry.Location = new System.Drawing.Point(6, 90);
            this.ribbonGroupParametry.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroupParametry.Name = "ribbonGroupParametry";
            this.ribbonGroupParametry.Size = new System.Drawing.Size(216, 235);
            this.ribbonGroupParametry.TabIndex = 1;
            this.ribbonGroupParametry.TabStop = false;
            this.ribbonGroupParametry.Text = "ribbonGroup1";
            // 
            // labTrasa
            // 
            this.labTrasa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labTrasa.AutoSize = true;
            this.labTrasa.Location = new System.Drawing.Point(6, 10);
            this.labTrasa.Name = "labTrasa";
            this.labTrasa.Size = new System.Drawing.Size(35, 13);
            this.labTrasa.TabIndex = 0;
            this.labTrasa.Text = "label2";
            // 
            // textBoxTrasa
            // 
            this.textBoxTrasa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxTrasa.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxTrasa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTrasa.Location = new System.Drawing.Point(4, 26);
            this.textBoxTrasa.Name = "textBoxTrasa";
            this.textBoxTrasa.Size = new System.Drawing.Size(170, 20);
            this.textBoxTrasa.TabIndex = 1;
            this.textBoxTrasa.TextChanged += new System.EventHandler(this.textBoxTrasa_TextChanged);
            this.textBoxTrasa.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxTrasa_KeyUp);
            // 
            // ribbonGroupRodzPol
            // 
            this.ribbonGroupRodzPol.Controls.Add(this.radioBNg);
            this.ribbonGroupRodzPol.Controls.Add(this.radioBNn);
            this.ribbonGroupRodzPol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ribbonGroupRodzPol.Location = new System.Drawing.Point(6, 6);
            this.ribbonGroupRodzPol.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroupRodzPol.Name = "ribbonGroupRodzPol";
            this.ribbonGroupRodzPol.Size = new System.Drawing.Size(215, 82);
            this.ribbonGroupRodzPol.TabIndex = 0;
            this.ribbonGroupRodzPol.TabStop = false;
            this.ribbonGroupRodzPol.Text = "ribbonGroup1";
            // 
            // radioBNg
            // 
            this.radioBNg.AutoSize = true;
            this.radioBNg.Checked = true;
            this.radioBNg.Location = new System.Drawing.Point(26, 39);
            this.radioBNg.Name = "radioBNg";
            this.radioBNg.Size = new System.Drawing.Size(69, 17);
            this.radioBNg.TabIndex = 1;
            this.radioBNg.TabStop = true;
            this.radioBNg.Text = "radioBNg";
            this.radioBNg.UseVisualStyleBackColor = true;
            this.radioBNg.CheckedChanged += new System.EventHandler(this.radioBNg_CheckedChanged);
            // 
            // radioBNn
            // 
            this.radioBNn.AutoSize = true;
            this.radioBNn.Location = new System.Drawing.Point(26, 15);
            this.radioBNn.Name = "radioBNn";
            this.radioBNn.Size = new System.Drawing.Size(69, 17);
            this.radioBNn.TabIndex = 0;
            this.radioBNn.Text = "radioBNn";
            this.radioBNn.UseVisualStyleBackColor = true;
            this.radioBNn.CheckedChanged += new System.EventHandler(this.radioBNn_CheckedChanged);
            // 
            // ribbonGroupWarunki
            // 
            this.ribbonGroupWarunki.Controls.Add(this.labIzoUnit);
            this.ribbonGroupWarunki.Controls.Add(this.labIzoText);
            this.ribbonGroupWarunki.Controls.Add(this.labK20);
            this.ribbonGroupWarunki.Controls.Add(this.comboBIzoName);
            this.ribbonGroupWarunki.Controls.Add(this.labComboBoxIzoPara);
            this.ribbonGroupWarunki.Controls.Add(this.labRa);
            this.ribbonGroupWarunki.Controls.Add(this.labComboBoxIzo);
            this.ribbonGroupWarunki.Controls.Add(this.comboBIzoParam);
            this.ribbonGroupWarunki.Controls.Add(this.labTemp);
            this.ribbonGroupWarunki.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ribbonGroupWarunki.Location = new System.Drawing.Point(224, 164);
            this.ribbonGroupWarunki.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroupWarunki.Name = "ribbonGroupWarunki";
            this.ribbonGroupWarunki.Size = new System.Drawing.Size(153, 161);
            this.ribbonGroupWarunki.TabIndex = 3;
            this.ribbonGroupWarunki.TabStop = false;
            this.ribbonGroupWarunki.Text = "ribbonGroup1";
            // 
            // labIzoUnit
            // 
            this.labIzoUnit.AutoSize = true;
            this.labIzoUnit.Location = new System.Drawing.Point(93, 50);
            this.labIzoUnit.Name = "labIzoUnit";
            this.labIzoUnit.Size = new System.Drawing.Size(35, 13);
            this.labIzoUnit.TabIndex = 8;
            this.labIzoUnit.Text = "label2";
            // 
            // labIzoText
            // 
            this.labIzoText.AutoSize = true;
            this.labIzoText.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labIzoText.Location = new System.Drawing.Point(13, 9);
            this.labIzoText.Name = "labIzoText";
            this.labIzoText.Size = new System.Drawing.Size(40, 13);
            this.labIzoText.TabIndex = 0;
            this.labIzoText.Text = "izo text";
            // 
            // labK20
            // 
            this.labK20.AutoSize = true;
            this.labK20.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labK20.Location = new System.Drawing.Point(12, 127);
            this.labK20.Name = "labK20";
            this.labK20.Size = new System.Drawing.Size(40, 13);
            this.labK20.TabIndex = 6;
            this.labK20.Text = "labK20";
            // 
            // labComboBoxIzoPara
            // 
            this.labComboBoxIzoPara.AutoSize = true;
            this.labComboBoxIzoPara.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labComboBoxIzoPara.Location = new System.Drawing.Point(68, 127);
            this.labComboBoxIzoPara.Name = "labComboBoxIzoPara";
            this.labComboBoxIzoPara.Size = new System.Drawing.Size(0, 13);
            this.labComboBoxIzoPara.TabIndex = 7;
            // 
            // labRa
            // 
            this.labRa.AutoSize = true;
            this.labRa.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labRa.Location = new System.Drawing.Point(12, 50);
            this.labRa.Name = "labRa";
            this.labRa.Size = new System.Drawing.Size(35, 13);
            this.labRa.TabIndex = 2;
            this.labRa.Text = "label2";
            // 
            // labComboBoxIzo
            // 
            this.labComboBoxIzo.AutoSize = true;
            this.labComboBoxIzo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labComboBoxIzo.Location = new System.Drawing.Point(68, 50);
            this.labComboBoxIzo.Name = "labComboBoxIzo";
            this.labComboBoxIzo.Size = new System.Drawing.Size(35, 13);
            this.labComboBoxIzo.TabIndex = 3;
            this.labComboBoxIzo.Text = "label2";
            // 
            // labTemp
            // 
            this.labTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labTemp.AutoSize = true;
            this.labTemp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labTemp.Location = new System.Drawing.Point(12, 74);
            this.labTemp.Name = "labTemp";
            this.labTemp.Size = new System.Drawing.Size(48, 13);
            this.labTemp.TabIndex = 4;
            this.labTemp.Text = "labTemp";
            // 
            // OknoPomiaryKabla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 404);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ribbonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoPomiaryKabla";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OknoPomiaryKabla";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OknoPomiaryKabla_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownIlosc)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownLenght)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownResistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownSection)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ribbonGroupIlosc.ResumeLayout(false);
            this.ribbonGroupIlosc.PerformLayout();
            this.ribbonGroupParametry.ResumeLayout(false);
            this.ribbonGroupParametry.PerformLayout();
            this.ribbonGroupRodzPol.ResumeLayout(false);
            this.ribbonGroupRodzPol.PerformLayout();
            this.ribbonGroupWarunki.ResumeLayout(false);
            this.ribbonGroupWarunki.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
