/*
 * The application's main MDI window: it holds at most one open protocol in `protokol` and rebuilds
 * the ribbon and side tree to match whether one is open. New, open and save-as first close the
 * current protocol with `ZamknijProtokul`. That call can be cancelled from the save prompt, and
 * callers detect this by `protokol` still being non-null. They then call `OtworzProtokul`, which
 * sets `protokol` and `Program.OpcjeKolumn`, and finally rebuild the side tree and the upper
 * ribbon. On first show the form waits for the splash thread, acts on the start-up arguments and
 * loads the start page. Child forms show and hide their own ribbon tabs through the public
 * `Pokaz`/`Schowaj` methods.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using Ascend.Windows.Forms;
using mRibbon;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using RalneNex.Okna_Dzieci;
using Microsoft.Win32;
using System.Drawing.Printing;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace RalneNex
{
	public partial class FrmMain : System.Windows.Forms.Form
	{
		#region Zmienne globalne
		/// <summary>
		/// The protocol currently open, or null when none is open. `PrzebudujGorneMenu` enables the
		/// ribbon from this field, and callers of `ZamknijProtokul` read it afterwards to learn
		/// whether the user cancelled the close.
		/// </summary>
		public Protokol protokol = null;
		/// <summary>
		/// Cleared and disposed by `frmDanychClosed` when the data window closes.
		/// </summary>
		public MeterDataWindow.OknoDanych frmDanych = null;
		/// <summary>
		/// Cleared and disposed by `frmImportSchematicClose` when the importer closes.
		/// </summary>
		public OknaDialogowe.ImportZSchematica.frmImporterSchematic frmImportFromSchematic;

        /// <summary>
        /// Created together with the main form.
        /// </summary>
        public frmPopUp oknoPoP = new frmPopUp();
        public frmMainMenu oknoMainMenu = new frmMainMenu();
		/// <summary>
		/// Komendy uruchomienia programu
		/// np.:frm.exe /o:"c:\tmp\plik.dsl4"
		/// </summary>
		public string[] komendyStartowe;

		#endregion

		public ToolStripMenuItem ribbonButtonWypelnij;

		#region Kontrolki
		/// <summary>
		/// Designer container for the form's components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Open dialog whose filter and start folder are set again on each `Otworz` call.
		/// </summary>
		private OpenFileDialog oFDOtworzPlik;
		/// <summary>
		/// Save dialog shared by `Nowy` and `SaveAs`; both set its filter and start folder before
		/// showing it.
		/// </summary>
		private SaveFileDialog sFDZapisz;
		private ImageList imageList64;
		private ImageList imageList128;
		private GradientSplitBar splitter;
		private ToolTip toolTip1;
		private RibbonControl ribbonControl;
		private RibbonTab tabPage1;
		private RibbonTab tabPageGlowne;
		private RibbonGroup ribbonGroupProtokol;
		/// <summary>
		/// Undo button; `protokol.EnableCofnij` sets it up after opening, and `PrzebudujGorneMenu`
		/// forces it off when no protocol is open.
		/// </summary>
		private RibbonButton GlassButtonCofnij;
		private RibbonButton GlassButtonDrukuj;
		/// <summary>
		/// Added to and removed from `ribbonControl` at run time by `PokazZakladkiFrmR3Czesciowy`
		/// and `SchowajZakladkiFrmR3Czesciowy`.
		/// </summary>
		private RibbonTab tabPageFrmR3Czesciowy;
		private RibbonGroup ribbonGroupTytul;
		private RibbonGroup ribbonGroupWiersz;
		private MenuStrip menuStrip1;
		public RibbonButton GlassButtonWarning;
		/// <summary>
		/// Added and removed at run time by `PokazZakladkeFormRaport` and
		/// `SchowajZakladkiFrmRaport`.
		/// </summary>
		private RibbonTab tabPageFrmChild;
		internal RibbonGroup ribbonGroupDomyslne;
		public RibbonButton GlassButtonWczytajDefault;
		public RibbonButton GlassButtonZapiszDefault;
		/// <summary>
		/// Side menu of reports; node icons switch between the image keys "fullRaport" and
		/// "emptyRaport". `ZamknijProtokul` disables and clears it, and `Otworz` enables it again.
		/// </summary>
		private TreeView treeViewMenu;
		private RibbonButton ribbonButtonZakotwicz;
		private RibbonButton ribbonButton1;
		private RibbonGroup ribbonGroupTools;
		private RibbonGroup ribbonGroupPomiar;
		private RibbonGroup ribbonGroup1;
		public RibbonButton ribbonButton2;
		public RibbonButton ribbonButton4;
		public RibbonButton rBListaGotowych;
		private RibbonPanel ribbonPanel2;
		private RibbonPanel ribbonPanel3;
		/// <summary>
		/// Side panel, hidden at the end of the constructor.
		/// </summary>
		private System.Windows.Forms.Panel ribbonPanelBoczny;
		internal RibbonGroup ribbonGroup2;
		public RibbonButton ribbonButton5;
		public RibbonButton ribbonButton6;
		public RibbonButton ribbonButton7;
		public RibbonButton ribbonButton8;
		private RibbonTab ribbonTab1;
		private RibbonTab ribbonTab2;
		private RibbonButton ribbonButton9;
		internal RibbonGroup ribbonGroup3;
		private RibbonButton ribbonButton10;
		private RibbonButton ribbonButton11;
		internal RibbonGroup ribbonGroup4;
		private RibbonButton ribbonButton12;
		private RibbonButton ribbonButton13;
		private RibbonButton ribbonButton14;
		private RibbonTab ribbonTab3;
		private RibbonGroup ribbonGroup5;
		public RibbonButton ribbonButton15;
		public RibbonButton ribbonButton16;
		internal RibbonGroup ribbonGroup6;
		public RibbonButton ribbonButton17;
		public RibbonButton ribbonButton18;
		internal RibbonGroup ribbonGroup7;
		public RibbonButton ribbonButton19;
		private RibbonButton ribbonButton20;
		private RibbonButton ribbonButton21;
		private RibbonButton ribbonButton22;
		private RibbonTab ribbonTab4;
		private RibbonGroup ribbonGroup8;
		public RibbonButton ribbonButton23;
		public RibbonButton ribbonButton24;
		private RibbonTab ribbonTab5;
		private RibbonGroup ribbonGroup9;
		public RibbonButton ribbonButton25;
		public RibbonButton ribbonButton26;
		public RibbonButton ribbonButton27;
		public RibbonButton ribbonButton28;
		public RibbonButton ribbonButton29;
		public RibbonButton ribbonButton30;
		public RibbonButton ribbonButton31;
		public RibbonButton ribbonButton32;
		public RibbonButton ribbonButton33;
		public RibbonButton ribbonButton34;
		public RibbonButton ribbonButton35;
		public RibbonButton ribbonButton36;
		public RibbonButton GlassButtonUP;
		public RibbonButton GlassButtonDown;
		public RibbonButton GlassButtonUsun;
		public ImageList imageList16;
		private ImageList imageList42;
		/// <summary>
		/// Filled with its entries once in the constructor.
		/// </summary>
		public RibbonComboButton ribbonButtonDodajPomiar;
		public RibbonComboButton ribbonButtonWstawPomiar;
		private RibbonTab tabPageData;
		internal RibbonGroup ribbonGroupImport;
		private RibbonComboButton ribbonComboButtonAutomatyzacje;
		private RibbonButton GlassButtonDrukujSkrocony;
		private RibbonButton ribbonButtonHarmonogram;
		private RibbonButton GlassButtonPrzegladDanych;
		internal RibbonButton ribbonButtonImportFromSchematic;
		private RibbonGroup ribbonGroupBaza;
		private RibbonButton ribbonButtonMierniki;
		private RibbonButton ribbonButtonPomiarowcy;
		private RibbonButton ribbonButtonObiekty;
		internal RibbonGroup ribbonGroupConver;
		private RibbonButton ribbonButtonConvertDb;
		/// <summary>
		/// Carries the start-up hint shown by `zegaz_Tick`; `SchowajZakladkiFrmR3Czesciowy` also
		/// hides it from the add-measurement button.
		/// </summary>
		public ToolTip toolTip2;
		private RibbonButton ribbonButtonPunktyPomiarowe;
		private RibbonButton ribbonButtonConvertBackup;
		internal RibbonGroup ribbonGroupOgledziny;
		public RibbonButton ribbonButtonOgledzinaAdd;
		public RibbonButton ribbonButtonOgledzinaDelete;
		/// <summary>
		/// Second tab for the partial R3 form, added and removed together with
		/// `tabPageFrmR3Czesciowy`.
		/// </summary>
		private RibbonTab tabPageFrmR3Czesciowy2;
		internal RibbonGroup ribbonGroupInne;
		internal RibbonButton ribbonButtonImageList;
		public RibbonButton ribbonButtonOpcjeKolumn;
		private RibbonGroup ribbonGroupClipBoard;
		public RibbonButton ribbonButtonPast;
		public RibbonButton ribbonButtonInsert;
		public RibbonButton ribbonButtonCopy;
		/// <summary>
		/// Mirrors `Program.defaultSetting.IntellignetPast` each time `PrzebudujGorneMenu` runs.
		/// </summary>
		public CheckBox checkBoxIntelligentPast;
		private Label labelJumptoGroup;
		/// <summary>
		/// Bound to a caller's table in `SetListaGrup`.
		/// </summary>
		private ComboBox comboBoxJumpToGroup;
		public ImageList imageList32;
		public RibbonComboButton GlassButtonWstawTytul;
		internal RibbonGroup ribbonGroupUstawienia;
		public RibbonButton ribbonButtonInsertOnEnd;
		public RibbonButton ribbonButtonAutoSymbol;
		public RibbonButton GlassButtonDefault;
		private RibbonButton ribbonButtonStatystyki;
		private RibbonButton ribbonButtonFuses;
		public RibbonButton ribbonButtonAutoFindFreeCell;
		#endregion
	
		/// <summary>
		/// Tworzy form
		/// </summary>
		public FrmMain()
		{
			// Must run first, because every following step touches controls created here.
			InitializeComponent();

            //Kolory i styl
            ProgramVisualStyle.SetStyleWindows(this);
			
            //Lang
			Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name, toolTip1);
            Program.lang.ToolTiper = null;

            // Double buffering plus `AllPaintingInWmPaint` and `UserPaint` let the form paint
            // itself in one buffered pass; `ResizeRedraw` repaints the whole client area on
            // resize.
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true); //formy

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);

            ((GradientPanel)splitter).GradientHighColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[3];
            ((GradientPanel)splitter).GradientLowColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[0];
            // The splitter takes its two gradient ends from the ribbon's background color set.
            BackColor = ProgramVisualStyle.KolorSredni1;

            //Schowaj zakładki dla podformu r3 ręczne przypisanie pomiarów
            SchowajZakladkiFrmR3Czesciowy();
            // Both child tab sets start hidden, so they appear only when a child form asks for
            // them.
            SchowajZakladkiFrmRaport();

            //przygotuj cb z dodawaniem pomiarów i z zaramowaniem danych
            BubujRibbonComboButtonDodajPomiar(ribbonButtonDodajPomiar);
            // The combo buttons are built once here, so their entries persist for the life of the
            // form.
            BubujRibbonComboButtonWstawPomiar(ribbonButtonWstawPomiar);
            BubujRibbonComboButtonAutomatyzacjeWierszy(ribbonComboButtonAutomatyzacje);
            BubujribbonComboButtonDodajObiekt(GlassButtonWstawTytul);

            PodepnijDoMainMenu();

            //Przebuduj górne ribbony
            PrzebudujGorneMenu();

            // With `protokol` still null at this point, the preceding `PrzebudujGorneMenu` call
            // leaves the ribbon in its no-document state.
            ribbonPanelBoczny.Visible = false;




        }

        #region ---------------------return functions to MainMenu

        /// <summary>
        /// Collapses the ribbon and shows the start page as a maximized MDI child; any exception is
        /// swallowed, so a failure leaves the form without a start page.
        /// </summary>
        public void ZaladujStroneStartowa()
        {

            try
            {
                ribbonControl.Zwin();
                RalneNex.Okna_Dzieci.startForm startForm = new RalneNex.Okna_Dzieci.startForm();
                // Sized to the client area before being maximized as a child of this form.
                startForm.Height = ClientRectangle.Height;
                startForm.Width = ClientRectangle.Width;
                startForm.WindowState = FormWindowState.Maximized;
                startForm.MdiParent = this;
                startForm.Show();
            }
            catch { }
        }

        /// <summary>
        /// Closes and disposes the active child only when it is a start page. The ribbon is
        /// expanded again in every case.
        /// </summary>
        public void ZamknijStroneStartowa()
        {
            Form aktywneOkno = ActiveMdiChild;
            if (aktywneOkno is RalneNex.Okna_Dzieci.startForm)
            {
                aktywneOkno.Close();
                aktywneOkno.Dispose();

            }
            ribbonControl.Rozwin();
        }


        /// <summary>
        /// Event handler that delegates to `Nowy`.
        /// </summary>
        private void ShowNewForm(object sender, EventArgs e)
        {
            this.Nowy();
        }

        /// <summary>
        /// Steps in order: hide the child tabs, close every MDI child from the last one, ask about
        /// saving, close the protocol, then reset the shared state and the UI. The Cancel branch
        /// returns before `protokol` is cleared, which is how `Nowy`, `Otworz` and
        /// `FrmMain_FormClosing` detect a cancelled close.
        /// </summary>
        public void ZamknijProtokul()
        {

            SchowajZakladkiFrmR3Czesciowy();
            SchowajZakladkiFrmRaport();

            //Zamykem formatki potomne
            while (MdiChildren.Length > 0)
                MdiChildren[MdiChildren.Length - 1].Close();
            // Stays false for an unmodified protocol, so it is closed without saving and without a
            // prompt.
            bool zapisz = false;
            //Sprawdzaem czy byly wrowadzone zamiany czy je chcemy czy nie...
            if (protokol != null && protokol.Modified)
            {
                // Yes saves on close, No discards, and Cancel returns at once with the protocol
                // still open.
                DialogResult show = DialogKopiZapasowej.ShowDialogKopiZapasowej.ShowDailogKopiZapasowejv2("DialogZapiszZmiany", imageList128.Images["dyskietka"]);
                switch (show)
                {
                    case DialogResult.Yes: zapisz = true; break;
                    case DialogResult.No: zapisz = false; break;
                    case DialogResult.Cancel: return;
                    default:
                        break;
                }
            }

            // `Program.OpcjeKolumn` is cleared with the protocol because `OtworzProtokul` rebuilds
            // it for each file.
            if (protokol != null) protokol.Close(zapisz, null);
			protokol = null;
			Program.OpcjeKolumn = null;
           
            
            // Disabling the tree here means `Otworz` must enable it again after loading.
            treeViewMenu.Enabled = false;
            treeViewMenu.Nodes.Clear();
            // The side-bar click handler is called directly with null arguments to hide the side
            // bar.
            SchowajPasekBoczny_Click(null, null);
            PrzebudujGorneMenu();
            Refresh();
		}

		/// <summary>
		/// Chooses the path by file extension, compared in lower case. ".dsl4" loads a protocol
		/// into `protokol`. ".dsl" runs the conversion dialog and never assigns `protokol`. Any
		/// other extension does nothing. When `nowy` is true the backup prompt is skipped.
		/// </summary>
		public void OtworzProtokul(string plik, bool nowy)
		{
            bool odczytacKopie = false;

            FileInfo fi = new FileInfo(plik);
			if (fi.Extension.ToLower() == ".dsl4")
			{
				fi = null;

                //Zapytaj o kopie zapasową
                if (!nowy)
                {
                    // Only an existing file can have a backup, so the check runs only when `nowy`
                    // is false. Cancel aborts with `protokol` null, and Yes makes the constructor
                    // read the backup instead.
                    if (Protokol.CzyIstniejeKopia(plik))
                    {

                        DialogResult show = DialogKopiZapasowej.ShowDialogKopiZapasowej.ShowDailogKopiZapasowejv2("FrmFindCopy", imageList128.Images["wykrzyknik"]);
                        if (show == DialogResult.Cancel) { protokol = null; return; }
                        odczytacKopie = (show == DialogResult.Yes);
                    }
                }

				// The catch covers the whole block, including the `Protokol` constructor, even
				// though its log text names only the column setup.
				try
				{
					//utwórz nowy protokół z wczytanego pliku
					protokol = new Protokol(plik, nowy, odczytacKopie);
					
                    //zapisz wersje programu w pliku
                    protokol.CurrentVersion();

                    //sprawdź czy w pliku znajdują się opcje kolumn z raportu
                    MemoryStream ms = protokol.DajColumnsSetupZRaportu();
					// Column options come from the protocol file when it carries them; otherwise
					// they come from ColumnsSetup.xml in the local working folder.
					if (ms != null)
					{   
                        //utowrz opcje kolumn dla wszystkich form	
						Program.OpcjeKolumn = new Napisy(ms);
                        
					}
					else
						Program.OpcjeKolumn = new Napisy(Program.KatalogRoboczyLocalData + "ColumnsSetup.xml", false);

					// The undo button and its tooltip are passed by reference for the new protocol
					// to configure.
					protokol.EnableCofnij(ref GlassButtonCofnij, ref toolTip1);
                }
				catch (Exception ex)
				{
					Logger.WriteError("Problem z wczytaniem XML ColumnsSETUP:" + ex.Message);
					// On failure `protokol` is reset, so callers see the file as not opened and
					// the ribbon returns to its disabled state.
					protokol = null;
					PrzebudujGorneMenu();
					return;
				}
			}
			else if (fi.Extension.ToLower() == ".dsl")
			{   
                fi = null;
				try
				{
					RalneNex.Convertion.frmConvertFromPe3 f1 = new  RalneNex.Convertion.frmConvertFromPe3();
					// Conversion runs only when the dialog answers Yes.
					if (f1.ShowDialog() == DialogResult.Yes)
					{
						this.Cursor = Cursors.WaitCursor;

                        // Column options are loaded from the local ColumnsSetup.xml, because no
                        // converted protocol exists yet to supply them.
                        Program.OpcjeKolumn = new Napisy(Program.KatalogRoboczyLocalData + "ColumnsSetup.xml", false);

                        RalneNex.Convertion.ConvertionFromPe3 convert = new RalneNex.Convertion.ConvertionFromPe3(plik);

						convert.ChangeName();

						this.Cursor = Cursors.Default;
					}
				}
				catch 
                {
					// Any exception during conversion resets `protokol` and the ribbon.
					protokol = null;
					PrzebudujGorneMenu();
					return;
				}
			}
			
        }

        /// <summary>
        /// Does nothing when no node is selected.
        /// </summary>
        public void PrzydzielIkoneAktualnemuRaportowi(bool wypelniony)
        {
            if (treeViewMenu.SelectedNode == null) return;
            if (wypelniony) treeViewMenu.SelectedNode.ImageKey = "fullRaport";
            else treeViewMenu.SelectedNode.ImageKey = "emptyRaport";
        }

        /// <summary>
        /// Returns early when no node is selected, even though the target node is found by name.
        /// `Find` searches every level, and only the first match is changed.
        /// </summary>
        public void PrzydzielIkoneRaportowi(string name, bool wypelniony)
        {
        
        if (treeViewMenu.SelectedNode == null) return;
        
            TreeNode[] tn = treeViewMenu.Nodes.Find(name, true);
            if (tn.Length > 0)
            {
                if (wypelniony) tn[0].ImageKey = "fullRaport";
                else tn[0].ImageKey = "emptyRaport";
            }

        }

		/// <summary>
		/// Requires an open protocol, because `protokol` is used without a null check.
		/// </summary>
		public string PrzydzielIkoneBocznemuMenu(EnumRaportow nazwaRaportu)
		{
			if (protokol.CzyRaportWypelniono(nazwaRaportu)) return "fullRaport";
			else return "emptyRaport";
        }




        /// <summary>
        /// Enables the ribbon from `protokol` alone. Undo is only ever switched off here; switching
        /// it on is left to `EnableCofnij`. The three setting toggles are refreshed from
        /// `Program.defaultSetting` whether or not a protocol is open.
        /// </summary>
        public void PrzebudujGorneMenu()
		{
			bool enabled = (protokol != null);

            splitter.Enabled = enabled;

			ribbonButton1.Enabled = enabled;
		
			if(!enabled)
			{
				GlassButtonCofnij.Enabled = false;	
			}
			
			// Printing also needs at least one installed printer. For example, an open protocol
			// with zero printers still leaves both print buttons disabled.
			GlassButtonDrukuj.Enabled = enabled && PrinterSettings.InstalledPrinters.Count > 0;
            GlassButtonDrukujSkrocony.Enabled = enabled && PrinterSettings.InstalledPrinters.Count > 0; 
            ribbonButtonImportFromSchematic.Enabled = enabled; 
            
            checkBoxIntelligentPast.Checked = Program.defaultSetting.IntellignetPast;
            ribbonButtonAutoSymbol.IsPressed = Program.defaultSetting.AutoNumberSymbol;
            ribbonButtonAutoFindFreeCell.IsPressed = Program.defaultSetting.AutoFindNextFreeCell;

            ribbonButtonStatystyki.Enabled = enabled;
		}

        #endregion

        #region ---------------------Obsługa stron

        /// <summary>
        /// Asks for a new file name, stores it in settings, closes the current protocol, then
        /// creates the new one with `nowy` true, which skips the backup prompt.
        /// </summary>
        public void Nowy()
        {
            // The filter text comes from the language file, falling back to "*.dsl4|*.dsl4".
            sFDZapisz.Filter = Program.lang.ReadString("Other", "_FiltrSave", "*.dsl4|*.dsl4");
            sFDZapisz.FilterIndex = 0;
            // Any exception from an unusable stored path is swallowed, so the dialog opens in its
            // default folder.
            try
            {   //Pobierz katalog ostatniego pliku, jeżeli takowy istnieje
                if (Directory.Exists(Path.GetDirectoryName(Program.defaultSetting.OstatnioZapisanyPlik)))
                    sFDZapisz.InitialDirectory = Path.GetDirectoryName(Program.defaultSetting.OstatnioZapisanyPlik);
            }
            catch { }

			if (sFDZapisz.ShowDialog() == DialogResult.OK)
			{
				this.Cursor = Cursors.WaitCursor;
                // The path is stored and saved to settings before the protocol is created.
                Program.defaultSetting.OstatnioZapisanyPlik = sFDZapisz.FileName.ToString();
				Program.defaultSetting.Save(); 
				ZamknijOkno();
				Application.DoEvents();
				ZamknijProtokul();
				// `protokol` still set means the user cancelled the save prompt, so the new file
				// is abandoned.
				if (protokol != null) { this.Cursor = Cursors.Default; return; }
				Thread.Sleep(100);
				 
				OtworzProtokul(sFDZapisz.FileName.ToString(), true);
				if (protokol != null)
				{
					// The side tree and the ribbon are rebuilt only when the protocol was created.
					BudujBoczneMenu();
					PrzebudujGorneMenu();
					ZamknijStroneStartowa();
				}
				// The path is added to the recent-files list whether or not opening succeeded.
				DodajDoListyOstatnioOtwartychPlików(sFDZapisz.FileName.ToString());
				this.Cursor = Cursors.Default;
			}
		}

        /// <summary>
        /// Saves the open protocol under a new name by closing it with save to that file, then
        /// reopens the new file. It requires `protokol` to be non-null.
        /// </summary>
        public void SaveAs()
        {
            sFDZapisz.Filter = Program.lang.ReadString("Other", "_FiltrSave", "*.dsl4|*.dsl4");
            sFDZapisz.FilterIndex = 0;
            try
            {   //Pobierz katalog ostatniego pliku, jeżeli takowy istnieje
                if (Directory.Exists(Path.GetDirectoryName(Program.defaultSetting.OstatnioZapisanyPlik)))
                    sFDZapisz.InitialDirectory = Path.GetDirectoryName(Program.defaultSetting.OstatnioZapisanyPlik);
                
            }
            catch { }

          

			if (sFDZapisz.ShowDialog() == DialogResult.OK)
			{
				this.Cursor = Cursors.WaitCursor;
                // sprawdz czy treeView nie jest rzenmi null'e
                string selectednodename = null;
                if(treeViewMenu.SelectedNode != null)
                {
                    selectednodename = treeViewMenu.SelectedNode.Name;
                }


				ZamknijOkno();
				Application.DoEvents();

					string plik = protokol.Plik;
					//zapisz plik
					protokol.Close(true, sFDZapisz.FileName);
					protokol = null;
					Program.OpcjeKolumn = null;
					Application.DoEvents();
					Thread.Sleep(100);
					//wygeneruj nowy dokument
					OtworzProtokul(sFDZapisz.FileName.ToString(), false);
					if (protokol != null)
					{
						BudujBoczneMenu(selectednodename);
						PrzebudujGorneMenu();
						ZamknijStroneStartowa();
					}
                    DodajDoListyOstatnioOtwartychPlików(sFDZapisz.FileName.ToString());
				this.Cursor = Cursors.Default;
			}
        }

        /// <summary>
        /// Lets the user pick a file, closes the current protocol (stopping if that is cancelled),
        /// opens the chosen file and remembers its path.
        /// </summary>
        public void Otworz()
        {
            oFDOtworzPlik.Filter = Program.lang.ReadString("Other", "_FiltrOpen", "*.dsl4|*.dsl4");
            oFDOtworzPlik.FilterIndex = 0;
            try
            {   //Pobierz katalog ostatniego pliku, jeżeli takowy istnieje
                if (Directory.Exists(Path.GetDirectoryName(Program.defaultSetting.OstatnioOtwartyPlik)))
                    oFDOtworzPlik.InitialDirectory = Path.GetDirectoryName(Program.defaultSetting.OstatnioOtwartyPlik);
            }
            catch { }

            oFDOtworzPlik.InitialDirectory = Program.defaultSetting.OstatnioOtwartyPlik;

            if (oFDOtworzPlik.ShowDialog() == DialogResult.OK)
            {
                // A protocol still present after the close means the user cancelled the save
                // prompt, so nothing is opened.
                ZamknijProtokul();
                if (protokol != null) return;
                OtworzProtokul(oFDOtworzPlik.FileName.ToString(), false);
                // The chosen path is saved to settings after the open attempt.
                Program.defaultSetting.OstatnioOtwartyPlik = oFDOtworzPlik.FileName.ToString();
                Program.defaultSetting.Save();
                BudujBoczneMenu();
                PrzebudujGorneMenu();
                treeViewMenu.Enabled = true;

            }

        }
        
		#endregion

		
		
		/// <summary>
		/// `RaportNr` is an index into `MdiChildren` and must be in range. The window is hidden,
		/// maximized and shown again.
		/// </summary>
		private void PrzywrucOknoRaportu(int RaportNr)
		{	//przywraca okno o numerze raportu gdy ześwietli
			MdiChildren[RaportNr].Hide();							
			MdiChildren[RaportNr].WindowState = FormWindowState.Maximized;							
			MdiChildren[RaportNr].Show();
		}

		#region ----------Kontrola czy okno typu
		/// <summary>
		/// True only when both forms exist and have exactly the same runtime type; a derived type
		/// does not match.
		/// </summary>
		private bool SprawdzCzyTakiSamTyp(System.Windows.Forms.Form okno)
		{
			if (ActiveMdiChild == null || okno == null) return false;
			if (ActiveMdiChild.GetType() == okno.GetType()) return true;
			return false;
		}
		#endregion



		#region ---------------Zdarzenia dla formatek dzieci

		private void openToolStripButton_Click(object sender, System.EventArgs e)
		{
			Otworz();

		}

		/// <summary>
		/// Disposes the data window and clears the field so it no longer refers to the closed
		/// window.
		/// </summary>
		private void frmDanychClosed(object sender, EventArgs e)
		{
			frmDanych.Dispose();
			frmDanych = null;
		
		}

		/// <summary>
		/// Same pattern for the schematic importer.
		/// </summary>
		private void frmImportSchematicClose(object sender, EventArgs e)
		{
			frmImportFromSchematic.Dispose();
			frmImportFromSchematic = null;

		}


		#endregion


		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			openToolStripButton_Click(sender, e);
		}

		private void closeToolStrip_Click(object sender, EventArgs e)
		{
			ZamknijProtokul();
		}

		/// <summary>
		/// Builds the title from the program name, version and registered user. Both dialogs
		/// default to the executable's folder, and `Nowy`, `Otworz` and `SaveAs` later replace
		/// these defaults. The window is maximized when `FrmMain_SizeChanged` last recorded a
		/// maximized state.
		/// </summary>
		private void MDIParent1_Load(object sender, EventArgs e)
		{
		
			this.Text = Program.NazwaProgramu + " v" + Program.wersja + " " + Program.lang.ReadString("Other", "_Zarejestrowany", "") + Program.RegByName;
            oFDOtworzPlik.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
			oFDOtworzPlik.Filter = Program.lang._Filtr;
			sFDZapisz.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
			sFDZapisz.Filter = Program.lang._Filtr;

            //Przywołaj stan okna
            if (Program.defaultSetting.MainWindowStartOnFullScreen)
                this.WindowState = FormWindowState.Maximized;
	
		}
	

		/// <summary>
		/// Activates the form on every layout pass.
		/// </summary>
		private void FrmMain_Layout(object sender, LayoutEventArgs e)
		{
			this.Activate();
		}

		/// <summary>
		/// Runs once at first show. It waits for the splash thread to finish, starts a one-second
		/// timer for the start-up hint, and acts on the first recognized start-up argument. Only
		/// after that does it load the start page and start the update check.
		/// </summary>
		private void FrmMain_Shown(object sender, EventArgs e)
		{
			#region Uruchom Splasha
			//Zamknij okno startowe
            Program.WatekSplash.CancelAsync();
            // The UI thread sleeps here until Program.WatekSplash is set to null elsewhere;
            // CancelAsync only requests the stop, so the wait ends only when the splash thread's
            // code clears that field. Messages are pumped only after it: Mono's X11 driver keeps
            // one timer table for both threads, and the splash thread still pumps while it closes.
            while (Program.WatekSplash != null)
            {
                Thread.Sleep(100);
            }
            Application.DoEvents();
            Refresh();
			Activate();
			Application.DoEvents();
			this.Activate();
			// One-shot timer; `zegaz_Tick` stops and disposes it on its first tick.
			System.Windows.Forms.Timer zegaz = new System.Windows.Forms.Timer();
			zegaz.Tick +=new EventHandler(zegaz_Tick) ;
			zegaz.Interval = 1000;
			zegaz.Start();
			#endregion

			#region -----------------parametry startowe
			//Parametry startowe
			try
			{
				// Example: "/o:\"c:\tmp\plik.dsl4\"" loses its leading "/" to give
				// "o:\"c:\tmp\plik.dsl4\"" (a path's own "/" stay), kom becomes "o", the "o:" prefix is cut, quotes are
				// removed, and para becomes c:\tmp\plik.dsl4. Unknown options are skipped.
				for (int x = 0; x < komendyStartowe.Length; x++)
				{
					// `kom` is the text before the first ':' once every '/' is removed. For "/n"
					// this gives kom "n".
					string kom = komendyStartowe[x].Replace("/", null).Split(new char[] { ':' })[0];
					string para = komendyStartowe[x].TrimStart('/');
					// The prefix is cut only when the text is longer than it. For "/n", para stays
					// "n" because its length of 1 is not greater than 2.
					if (para.Length > (kom + ":").Length) para = para.Substring((kom + ":").Length);
					para = para.Replace("\"", null);
                    // Relative paths resolve against the current directory, so "n" becomes a path
                    // under that directory; the "n" case ignores it.
                    para = Path.GetFullPath(para);
					switch (kom)
					{
						case "o":
							{
								//Otwórz
								if (File.Exists(para))
                                    Otworz(para, false);
								// Both recognized options return immediately, even when the file
								// is missing. That skips the start page and the update check
								// below.
								return;
							}
                        case "n": {
							//Utwórz nowy
						this.Nowy();
							return;
						}
					}
						
				}
			}
			catch (Exception ex)
			{	
				string kom ="";
					for (int x = 0; x < komendyStartowe.Length; x++)
					{
						kom += "|" + MessageBox.Show(  komendyStartowe[x].ToString());
					}
				Logger.WriteError("Problem przy parsowaniu parametrów startowych:\n" + kom + "\n" + ex.Message);
				#endregion
			}
			
			// Reached only when no argument matched "o" or "n", or when parsing threw.
			ZaladujStroneStartowa();

            //Sprawdzenie aktualizacji
            About.About.CheckExistsNewWersion(About.About.Programs.RalneNex,
                                              Program.wersja,
                                              Program.lang.WczytajJezyk(),
                                              new About.About.DelegateCallbackDetectNewVerision(UpdateRalneNex));

        }

        /// <summary>
        /// Stops the timer first so the hint appears once. It then shows the start-up text with the
        /// program name as title for 10 seconds, placed from the ribbon's first tab image width and
        /// top. Finally it disposes the timer.
        /// </summary>
        private void zegaz_Tick(object sender, EventArgs e)
		{   
            if (sender is System.Windows.Forms.Timer)
            {
                ((System.Windows.Forms.Timer)sender).Stop();
            }
            
            toolTip2.Show(Program.lang.ReadString(this.Name, "Start", "!!!"), this, new Point(150, 30));
			toolTip2.Hide(ribbonControl);
			toolTip2.UseAnimation = true;
			toolTip2.UseFading = true;
			toolTip2.ToolTipTitle = Program.lang.ReadString("Other", "_NazwaProgramu", "!!!");
			toolTip2.Show(Program.lang.ReadString(this.Name, "Start", "!!!"), this, new Point(ribbonControl.FirstTabImage.Width, ribbonControl.Top + 45), 10000);
            if (sender is System.Windows.Forms.Timer)
            {
                ((System.Windows.Forms.Timer)sender).Dispose();
            }

		}



		
		private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			
		}

		/// <summary>
		/// Saves the maximized state on every size change, so `MDIParent1_Load` can restore it on
		/// the next start.
		/// </summary>
		private void FrmMain_SizeChanged(object sender, EventArgs e)
		{
            //Zapisz stan okna aplikacji

            Program.defaultSetting.MainWindowStartOnFullScreen = (this.WindowState == FormWindowState.Maximized);
			Program.defaultSetting.Save();
		}

		/// <summary>
		/// Closes the protocol, with a save prompt if it was modified. The form stays open when the
		/// user cancelled, because `protokol` is then still set.
		/// </summary>
		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
            //Tutaj czyli chcecia zamknąc program
			ZamknijOkno();   
            Application.DoEvents();
            ZamknijProtokul(); //właczy się wskawyam dialog zapisu animacji
            Application.DoEvents();
            e.Cancel = (protokol != null);

        }


		#region --------------Jak załaować podfoalmty głównego formy


        /// <summary>
        /// Adds the child tab only when it is missing, so repeated calls add no duplicates. It
        /// toggles the inspections group and selects the tab.
        /// </summary>
        public void PokazZakladkeFormRaport(bool showOgledzinyGroup)
        {
            if (!ribbonControl.TabPages.Contains(tabPageFrmChild))
               ribbonControl.TabPages.Add(tabPageFrmChild);
            ribbonGroupOgledziny.Visible = showOgledzinyGroup;
            ribbonControl.SelectedIndex = ribbonControl.TabPages.IndexOf(tabPageFrmChild);
		}

		/// <summary>
		/// When the tab is selected, selection first moves one tab left. For example, with tabs
		/// [main, data, child] and child at index 2 selected, selection moves to 1 before child is
		/// removed.
		/// </summary>
		public void SchowajZakladkiFrmRaport()
		{
            int _index = ribbonControl.TabPages.IndexOf(tabPageFrmChild);

            if (ribbonControl.SelectedIndex == _index)
                ribbonControl.SelectedIndex = ribbonControl.SelectedIndex - 1;
            ribbonControl.TabPages.Remove(tabPageFrmChild);
            
		}

        /// <summary>
        /// Binds the jump-to-group combo only when the table has exactly 2 columns: column 0 is the
        /// value and column 1 is the display text. Any other table leaves the combo empty and its
        /// enabled state unchanged.
        /// </summary>
        public void SetListaGrup(System.Data.DataTable powiazania)
        {
            // The binding is removed first, because `Items` of a data-bound `ComboBox` cannot be
            // cleared.
            comboBoxJumpToGroup.DataSource = null;
            comboBoxJumpToGroup.Items.Clear();
            if (powiazania.Columns.Count == 2)
            {
                DataRow dr = powiazania.NewRow();
                dr[0] = "-1";
                dr[1] = Program.lang.ReadString(this.Name, "SelectGroupToJump", "SelectGroupToJump");
                // A placeholder row with value "-1" is inserted at position 0 of the caller's own
                // table, so the table passed in is modified.
                powiazania.Rows.InsertAt(dr, 0);
                try
                {
                    comboBoxJumpToGroup.DataSource = powiazania;
                    comboBoxJumpToGroup.DisplayMember = (powiazania.Columns[1]).ColumnName;
                    comboBoxJumpToGroup.ValueMember = (powiazania.Columns[0]).ColumnName;
                }
                catch 
                { }
                // Enabled only when at least one real group exists besides the placeholder.
                comboBoxJumpToGroup.Enabled = powiazania.Rows.Count > 1;
            }
        }

        /// <summary>
        /// Pokazuje zakłądki na ribbonie dla wkejżcia z klaweitury gdy Form.Czesciowy jest otwarty
        /// </summary>
        public void PokazZakladkiFrmR3Czesciowy()
        {
            // Each tab is added only when missing, and the first one is then selected.
            if (!ribbonControl.TabPages.Contains(tabPageFrmR3Czesciowy))
                ribbonControl.TabPages.Add(tabPageFrmR3Czesciowy);

            if (!ribbonControl.TabPages.Contains(tabPageFrmR3Czesciowy2)) ribbonControl.TabPages.Add(tabPageFrmR3Czesciowy2);

            ribbonControl.SelectedIndex = ribbonControl.TabPages.IndexOf(tabPageFrmR3Czesciowy);
        }

        /// <summary>
        /// Chowa zakłądki na ribbonie dla wkejżcia z klaweitury gdy Form.Czesciowy jest zamkniety
        /// </summary>
        public void SchowajZakladkiFrmR3Czesciowy()
        {   
            
            // Hides the hint still attached to the add-measurement button.
            toolTip2.Hide(ribbonButtonDodajPomiar);


            // The second tab is removed before the first. Each removal moves the selection one tab
            // left when that tab is selected, so the selection never lands on a tab about to be
            // removed.
            int _index = ribbonControl.TabPages.IndexOf(tabPageFrmR3Czesciowy2);
            if (ribbonControl.SelectedIndex == _index)
                ribbonControl.SelectedIndex = ribbonControl.SelectedIndex - 1;
            ribbonControl.TabPages.Remove(tabPageFrmR3Czesciowy2);

            _index = ribbonControl.TabPages.IndexOf(tabPageFrmR3Czesciowy);
            if (ribbonControl.SelectedIndex == _index)
                ribbonControl.SelectedIndex = ribbonControl.SelectedIndex - 1;
            ribbonControl.TabPages.Remove(tabPageFrmR3Czesciowy);
        }

		#endregion

	}
}
