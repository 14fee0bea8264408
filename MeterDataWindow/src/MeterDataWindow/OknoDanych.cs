/*
 * Shows the measurements of one results file in a form with a ribbon, a meter list, a tree of
 * measurement functions and a data grid, and passes selected rows to the host through events. A
 * file is opened, created empty or downloaded from a meter into ObiektWyniki. PrzebudujBoczneMenu
 * fills the meter list, picking a meter fills the tree, and picking a tree node loads a DataTable
 * that NazwijKolumny labels from the static column resource. Each selection change asks the host
 * callbacks whether sending is allowed, and the send buttons build dictionaries from the selected
 * rows and raise the matching event. The static napisy and KolumnIni are only loaded by the
 * constructors that take a language, so the text and column lookups need one of those to have run.
 */
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EuroSkaner;

namespace MeterDataWindow
{
	public class OknoDanych : KryptonForm
	{
		/// <summary>
		/// Sets the static working directory and resource assembly and appends the product version
		/// to the title set by InitializeComponent. It loads no language resources, so the static
		/// napisy and KolumnIni keep whatever an earlier language constructor loaded.
		/// </summary>
		public OknoDanych()
		{
			InitializeComponent();
			// KatalogRoboczy is static, so each new instance writes the same executable directory
			// into it again.
			KatalogRoboczy = Path.GetDirectoryName(Application.ExecutablePath);
			OknoDanych.zasoby = Assembly.GetExecutingAssembly();
			OknoDanych.MeterDataWindoDefaultSetting = new myDefaultSetting();
			base.Text += Application.ProductVersion;
		}

		/// <summary>
		/// Passes false for both flags, which the three-argument constructor maps to allowing both
		/// PAT and standard meters.
		/// </summary>
		public OknoDanych(string lang) : this(lang, false, false)
		{
		}

		/// <summary>
		/// The chained this() call runs first, so zasoby is already set when WczytajJezyk reads it
		/// below.
		/// </summary>
		public OknoDanych(string lang, bool showPAT, bool showPE) : this()
		{
			// Asking for neither kind is treated the same as asking for both.
			if (!showPE && !showPAT)
			{
				this.ObslugiwaneTypyMiernika = SelroVo.MeterTyp.ALLOWED_PAT_AND_M;
			}
			else if (showPE && showPAT)
			{
				this.ObslugiwaneTypyMiernika = SelroVo.MeterTyp.ALLOWED_PAT_AND_M;
			}
			else if (showPAT)
			{
				this.ObslugiwaneTypyMiernika = SelroVo.MeterTyp.ALLOWED_PAT_ONLY;
			}
			else if (showPE)
			{
				this.ObslugiwaneTypyMiernika = SelroVo.MeterTyp.ALLOWED_M_ONLY;
			}
			// An unknown or empty language name falls back to English.
			LangName jezyk = LangName.EN;
			try
			{
				// Enum.Parse is case-sensitive here, so "en" throws and lands in the catch. A null
				// lang throws as well, so both cases end up as English.
				jezyk = (LangName)Enum.Parse(typeof(LangName), lang);
			}
			catch
			{
				jezyk = LangName.EN;
			}
			// Fills the static napisy and KolumnIni, which the two calls that follow read, so it
			// has to come first. Being static, the new language replaces the text for every other
			// instance too.
			OknoDanych.WczytajJezyk(jezyk);
			// Applies translated text to all controls of the form, with the form name set in
			// InitializeComponent as the section key. The next call does the same for the grid's
			// context menu.
			OknoDanych.napisy.WczytajAutoDlaKontenera(base.Controls, true, base.Name);
			OknoDanych.napisy.WczytajAutoDlaMenuPodrecznego(this.ContextMenuDV, base.Name);
			// The logger tab is only shown while a logger node is selected. See UstawGorneMenu.
			this.kryptonRibbon1.RibbonTabs.Remove(this.tabPageLogger);
		}

		/// <summary>
		/// Returns null while no file is open. Otherwise it returns the connection that the open
		/// Wyniki object holds.
		/// </summary>
		public OleDbConnection DostepDoBazy
		{
			get
			{
				if (this.ObiektWyniki != null)
				{
					return this.ObiektWyniki.Connection;
				}
				return null;
			}
		}

		/// <summary>
		/// The host supplies the transaction through this event. ObiektWyniki_GetTransaction
		/// forwards each request from the open Wyniki object to it.
		/// </summary>
		public event OknoDanych.OnGettransactionEventDelegate GetTransaction;

		/// <summary>
		/// Compact mode hides the whole ribbon. UstawGorneMenu then puts the logger group on the
		/// host's tab instead of on this form's logger tab.
		/// </summary>
		private void compactModeChange()
		{
			this.kryptonRibbon1.Visible = !this._compactMode;
		}

		/// <summary>
		/// Write-only, and the new value takes effect immediately.
		/// </summary>
		public bool CompactMode
		{
			set
			{
				this._compactMode = value;
				this.compactModeChange();
			}
		}

		public KryptonRibbonGroup GroupExport
		{
			get
			{
				return this.ribbonGroupExport;
			}
		}

		/// <summary>
		/// Used only in compact mode by UstawGorneMenu. While it is null, the logger group is not
		/// placed on any tab in compact mode.
		/// </summary>
		public KryptonRibbonTab ZewnetrznaZakladka
		{
			set
			{
				this._zewnetrznaZakladka = value;
			}
		}

		public DataTable NazwyPunktowPomiarowych
		{
			set
			{
				this.punktyPomiarowe = value;
			}
		}

		/// <summary>
		/// Loads the UI text and column naming resources for the language, falling back to the
		/// English resource when the requested one is not embedded.
		/// </summary>
		private static void WczytajJezyk(LangName LANG)
		{
			Stream manifestResourceStream = null;
			try
			{
				// When zasoby is null, both try blocks do nothing and the Lang and Napisy objects
				// are built from a null stream.
				if (OknoDanych.zasoby != null)
				{
					// The resource name is built from the enum name. For example, LangName.EN
					// gives "MeterDataWindow.Zasoby.langEN.xml".
					manifestResourceStream = OknoDanych.zasoby.GetManifestResourceStream("MeterDataWindow.Zasoby.lang" + Enum.GetName(typeof(LangName), LANG) + ".xml");
					if (manifestResourceStream == null)
					{
						manifestResourceStream = OknoDanych.zasoby.GetManifestResourceStream("MeterDataWindow.Zasoby.lang" + Enum.GetName(typeof(LangName), LangName.EN) + ".xml");
					}
				}
			}
			catch
			{
				manifestResourceStream = OknoDanych.zasoby.GetManifestResourceStream("MeterDataWindow.Zasoby.lang" + Enum.GetName(typeof(LangName), LangName.EN) + ".xml");
			}
			OknoDanych.napisy = new Lang(manifestResourceStream);
			try
			{
				if (OknoDanych.zasoby != null)
				{
					// The column naming resource follows the same pattern, for example
					// "MeterDataWindow.Zasoby.columnNameEN.xml", and also falls back to English.
					manifestResourceStream = OknoDanych.zasoby.GetManifestResourceStream("MeterDataWindow.Zasoby.columnName" + Enum.GetName(typeof(LangName), LANG) + ".xml");
					if (manifestResourceStream == null)
					{
						manifestResourceStream = OknoDanych.zasoby.GetManifestResourceStream("MeterDataWindow.Zasoby.columnName" + Enum.GetName(typeof(LangName), LangName.EN) + ".xml");
					}
				}
			}
			catch
			{
				manifestResourceStream = OknoDanych.zasoby.GetManifestResourceStream("MeterDataWindow.Zasoby.columnName" + Enum.GetName(typeof(LangName), LangName.EN) + ".xml");
			}
			// KolumnIni supplies the column headers, symbols, formats and chart flags used by
			// NazwijKolumny and ZrobWykres.
			OknoDanych.KolumnIni = new Napisy(manifestResourceStream);
		}

		/// <summary>
		/// Asked for a meter's PIN by serial number during a download, through
		/// GetPinFromMeterDatabase.
		/// </summary>
		public event OknoDanych.OnGetPINMeterEventDelegate GetPINMeter;

		private bool defaultCzyMoznaWyslacDane()
		{
			return false;
		}

		/// <summary>
		/// Queried on each selection change by UstawAktywnosciPrzyciskow. Without a handler, the
		/// add, insert, overwrite and copy buttons stay disabled.
		/// </summary>
		public event OknoDanych.CzyMoznaWyslacDaneDelegat CzyMoznaWyslacDane;

		/// <summary>
		/// The host fills two out counts: the number of rows one single-phase entry needs and the
		/// number one three-phase entry needs.
		/// </summary>
		public event OknoDanych.CzyMoznaWyslacDaneFazoweDelegat CzyMoznaWyslacDaneFazowe;

		/// <summary>
		/// The add, insert and overwrite events all receive the same payload built by
		/// WyznaczDaneDowyslania. Subscribing to at least one of them lets the measurement tab
		/// appear.
		/// </summary>
		public event OknoDanych.OnDodajPomiarEventHendler DodajPomiarClick;

		public event OknoDanych.OnWstawPomiarEventHendler WstawPomiarClick;

		public event OknoDanych.OnNadpiszPomiarEventDelegate NadpiszPomiarClick;

		/// <summary>
		/// The three phase events and the three-phase event receive data built by
		/// WyznaczDaneDowyslaniaDla1Fazy instead of the plain row dump.
		/// </summary>
		public event OknoDanych.OnDodajFaza1EventDelegate Faza1PomiarClick;

		public event OknoDanych.OnDodajFaza2EventDelegate Faza2PomiarClick;

		public event OknoDanych.OnDodajFaza3EventDelegate Faza3PomiarClick;

		public event OknoDanych.OnDodajPomiar3FazowyEventDelegate Pomiar3FazowyClick;

		public event OknoDanych.OnCellCopyEventDelegate CellCopyClick;

		/// <summary>
		/// Runs the meter download dialog into a temporary database. Standard meter data is
		/// imported into the open file, and a new one is created first if none is open. PAT data is
		/// copied to a file the user chooses and then opened. The return value is true only on the
		/// import path.
		/// </summary>
		public bool CzytajDane()
		{
			bool result = false;
			try
			{
				bool topMost = base.TopMost;
				// TopMost is turned off so the download and save dialogs are not hidden behind
				// this window. It is restored afterwards, but not when an exception is caught.
				base.TopMost = false;
				// The temporary file name is fixed, so each download overwrites the previous
				// temporary database.
				string plikTymczasowy = Path.GetTempPath() + "tmp_telbetor_data_from_meter.mdb";
				// The download dialog asks for PINs through this callback, and the callback passes
				// each request on to the host's GetPINMeter handler.
				SelroVo.SelroVo.CallbackDelegate getPassword = new SelroVo.SelroVo.CallbackDelegate(this.GetPinFromMeterDatabase);
				// meterTyp goes into the dialog as the allowed kinds and is read back through ref
				// afterwards. The value it comes back with picks which branch below runs.
				SelroVo.MeterTyp meterTyp = this.ObslugiwaneTypyMiernika;
				if (SelroVo.SelroVo.ShowDialog(plikTymczasowy, true, OknoDanych.napisy.WczytajJezyk(), getPassword, ref meterTyp))
				{
					if (meterTyp == SelroVo.MeterTyp.ALLOWED_M_ONLY)
					{
						if (this.ObiektWyniki == null)
						{
							// The new-file dialog can be cancelled, so ObiektWyniki is checked
							// again before the import.
							this.ribbonButtonNew_Click(null, null);
						}
						if (this.ObiektWyniki != null)
						{
							// Imports the downloaded temporary database into the already open
							// standard file.
							this.ObiektWyniki.ZaimportujDaneZpliku(plikTymczasowy, " ");
							// Rebuilt after the import so the meter list includes the newly read
							// meters and the buttons match the new content.
							this.PrzebudujBoczneMenu();
							this.PrzebudujGorneMenu();
							result = true;
						}
					}
					else if (meterTyp == SelroVo.MeterTyp.ALLOWED_PAT_ONLY)
					{
						this.saveFileDialog1.Filter = OknoDanych.napisy.ReadString(base.Name, "FiltrDPE", "") + "(*.dpe)|*.dpe";
						// The save dialog keeps its last InitialDirectory. When that directory
						// fails the check, the user's documents folder is used instead.
						if (!ApplicationDataAndAccesInSystem.CanUseThisDirectoryToSaveUserProjectFile(this.saveFileDialog1.InitialDirectory))
						{
							this.saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
						}
						if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
						{
							// The overwrite flag replaces an existing file of the chosen name.
							// OtworzPlikDPE then closes any open file and opens the copy.
							File.Copy(plikTymczasowy, this.saveFileDialog1.FileName, true);
							this.OtworzPlikDPE(this.saveFileDialog1.FileName);
						}
					}
				}
				base.TopMost = topMost;
			}
			catch (Exception ex)
			{
				// The error is only logged and the user sees no message. TopMost keeps the value
				// set above.
				Logger.WriteError("Problem z pobieraniem danych z miernika:\n" + ex.Message);
				result = false;
			}
			return result;
		}

		public bool OtworzProtokol()
		{
			// Counts the filter entries added, so the default filter is the last specific one,
			// which is "all supported" when both kinds are allowed. The trailing *.* entry is
			// never the default.
			int indeksFiltra = 0;
			// The filter string is rebuilt on each call from ObslugiwaneTypyMiernika, so changes
			// to that field take effect the next time the dialog opens.
			this.OpenDialogVAL.Filter = "";
			// ObslugiwaneTypyMiernika is tested as a set of flags. The combined "all supported"
			// filter is only added when both kinds are allowed.
			if ((this.ObslugiwaneTypyMiernika & SelroVo.MeterTyp.ALLOWED_PAT_ONLY) > 0)
			{
				this.OpenDialogVAL.Filter += OknoDanych.napisy.ReadString(base.Name, "FiltrDPE", "") + "(*.dpe)|*.dpe";
				indeksFiltra++;
			}
			if ((this.ObslugiwaneTypyMiernika & SelroVo.MeterTyp.ALLOWED_M_ONLY) > 0)
			{
				string separator = "";
				if (this.OpenDialogVAL.Filter.Length > 0)
				{
					separator = "|";
				}
				this.OpenDialogVAL.Filter += separator + OknoDanych.napisy.ReadString(base.Name, "FiltrVAL", "") + "(*.val,*.val4)|*.val;*.val4";
				indeksFiltra++;
			}
			if (this.ObslugiwaneTypyMiernika == SelroVo.MeterTyp.ALLOWED_PAT_AND_M)
			{
				string separator = "";
				if (this.OpenDialogVAL.Filter.Length > 0)
				{
					separator = "|";
				}
				this.OpenDialogVAL.Filter += separator + OknoDanych.napisy.ReadString(base.Name, "FiltrALL", "") + "(*.val;*.val4;*.dpe)|*.val;*.val4;*.dpe";
				indeksFiltra++;
			}
			this.OpenDialogVAL.Filter += "|*.*|*.*";
			// FilterIndex is one-based, so a count of the entries added equals the position of the
			// last one added.
			this.OpenDialogVAL.FilterIndex = indeksFiltra;
			if (this.OpenDialogVAL.ShowDialog() == DialogResult.OK)
			{
				// Files with any other extension are ignored, but the method still returns true.
				if (Path.GetExtension(this.OpenDialogVAL.FileName).ToLower() == ".val4" || Path.GetExtension(this.OpenDialogVAL.FileName).ToLower() == ".val")
				{
					this.OtworzPlikVal(this.OpenDialogVAL.FileName);
				}
				else if (Path.GetExtension(this.OpenDialogVAL.FileName).ToLower() == ".dpe")
				{
					this.OtworzPlikDPE(this.OpenDialogVAL.FileName);
				}
				return true;
			}
			return false;
		}

		public bool UtworzPustyNowyPlik()
		{
			// New files are always offered as .val4 only.
			this.saveFileDialog1.Filter = OknoDanych.napisy.ReadString(base.Name, "FiltrVAL", "") + "(*.val4)|*.val4";
			this.saveFileDialog1.FileName = "";
			this.saveFileDialog1.RestoreDirectory = false;
			try
			{
				// The last folder used is kept in the savePath value under the application's
				// common registry key. A missing value gives an empty string, and registry errors
				// are ignored.
				this.saveFileDialog1.InitialDirectory = Application.CommonAppDataRegistry.GetValue("savePath", "").ToString();
			}
			catch
			{
			}
			if (!ApplicationDataAndAccesInSystem.CanUseThisDirectoryToSaveUserProjectFile(this.saveFileDialog1.InitialDirectory))
			{
				this.saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}
			if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// The chosen folder is stored both in the dialog and in the registry, so the
					// next new file starts there.
					this.saveFileDialog1.InitialDirectory = Path.GetDirectoryName(this.saveFileDialog1.FileName);
				}
				catch
				{
				}
				try
				{
					Application.CommonAppDataRegistry.SetValue("savePath", this.saveFileDialog1.InitialDirectory, RegistryValueKind.String);
				}
				catch
				{
				}
				// NowyPlikVal catches its own errors, so this method returns true once a name is
				// chosen, even if creating the file failed. Callers such as CzytajDane check
				// ObiektWyniki again for that reason.
				this.NowyPlikVal(this.saveFileDialog1.FileName);
				return true;
			}
			return false;
		}

		private void PrzebudujBoczneMenu()
		{
			// The list is emptied and disabled before any refill, so a closed file or a PAT file
			// leaves no stale meter names.
			this.ComboBoxMierniki.Items.Clear();
			this.ComboBoxMierniki.Enabled = false;
			// The meter list and tree panel are only used for standard meter files. For PAT files
			// the tree is filled later by OtworzPlikDPE.
			if (this.ObiektWyniki != null && this.ObiektWyniki.TypMiernika == SelroVo.MeterTyp.ALLOWED_M_ONLY)
			{
				this.ComboBoxMierniki.Items.AddRange(this.ObiektWyniki.SpisOdczytanychMiernikow.ToArray());
				if (this.ComboBoxMierniki.Items.Count > 0)
				{
					this.ComboBoxMierniki.Enabled = true;
					this.ComboBoxMierniki.TabIndex = 0;
					this.ComboBoxMierniki.Text = this.ComboBoxMierniki.Items[0].ToString();
					// Called directly so the tree is filled for the first meter in the list.
					this.ComboBoxMierniki_SelectedIndexChanged(null, null);
				}
				// Shows the panel holding the meter list and the tree.
				this.splitContainer1.Panel1Collapsed = false;
				return;
			}
			// With no file or a PAT file, the tree is emptied and the left panel is collapsed.
			this.ListaTabel.Nodes.Clear();
			this.splitContainer1.Panel1Collapsed = true;
			this.ListaTabel.Enabled = false;
		}

		private void PrzebudujGorneMenu()
		{
			// Printing also requires at least one installed printer.
			this.DrukujButton.Enabled = (PrinterSettings.InstalledPrinters.Count > 0 && this.dataGridVal.Rows.Count > 0);
			// The export buttons follow the grid's row count, so they are disabled while no table
			// is loaded.
			this.buttonExcel.Enabled = (this.dataGridVal.Rows.Count > 0);
			this.buttonExportToTXT.Enabled = (this.dataGridVal.Rows.Count > 0);
			// Importing more meter data is only offered for standard meter files.
			this.ribbonButtonImportFromFile.Enabled = (this.ObiektWyniki != null && this.ObiektWyniki.TypMiernika == SelroVo.MeterTyp.ALLOWED_M_ONLY);
			this.ribbonButtonCloseFile.Enabled = (this.ObiektWyniki != null);
			this.ribbonButtonCloseFile.Enabled = (this.ObiektWyniki != null);
			// The measurement tab is shown only for standard meter files with a meter selected,
			// and only if the host subscribed to at least one of the add, insert or overwrite
			// events.
			if (this.ObiektWyniki != null && this.ObiektWyniki.TypMiernika == SelroVo.MeterTyp.ALLOWED_M_ONLY && this.ComboBoxMierniki.Items.Count > 0 && this.ComboBoxMierniki.SelectedIndex > -1)
			{
				// The IndexOf check keeps the tab from being added twice when the menu is rebuilt
				// again.
				if (this.kryptonRibbon1.RibbonTabs.IndexOf(this.tabPage1) < 0 && (this.DodajPomiarClick != null || this.WstawPomiarClick != null || this.NadpiszPomiarClick != null))
				{
					this.kryptonRibbon1.RibbonTabs.Add(this.tabPage1);
				}
				if (this.kryptonRibbon1.RibbonTabs.IndexOf(this.tabPage1) >= 0)
				{
					this.kryptonRibbon1.SelectedTab = this.tabPage1;
					return;
				}
			}
			else if (this.kryptonRibbon1.RibbonTabs.IndexOf(this.tabPage1) > -1)
			{
				this.kryptonRibbon1.RibbonTabs.Remove(this.tabPage1);
			}
		}

		private void OtworzPlikVal(string plik)
		{
			this.ZamknijPlikVal();
			// The Wyniki object gets the MDI parent when this form is an MDI child, and this form
			// otherwise.
			Form mdiParent = this;
			if (base.MdiParent != null)
			{
				mdiParent = base.MdiParent;
			}
			this.ObiektWyniki = new Wyniki(plik, mdiParent, SelroVo.MeterTyp.ALLOWED_M_ONLY);
			// Subscribed so the Wyniki object gets its transaction from this form, which forwards
			// the request to the host.
			this.ObiektWyniki.GetTransaction += this.ObiektWyniki_GetTransaction;
			// The side menu is rebuilt first because PrzebudujGorneMenu reads the meter list's
			// item count and selection.
			this.PrzebudujBoczneMenu();
			this.PrzebudujGorneMenu();
		}

		private void OtworzPlikDPE(string plik)
		{
			this.ZamknijPlikVal();
			Form mdiParent = this;
			if (base.MdiParent != null)
			{
				mdiParent = base.MdiParent;
			}
			this.ObiektWyniki = new Wyniki(plik, mdiParent, SelroVo.MeterTyp.ALLOWED_PAT_ONLY);
			this.ObiektWyniki.GetTransaction += this.ObiektWyniki_GetTransaction;
			this.PrzebudujBoczneMenu();
			this.PrzebudujGorneMenu();
			// Fills the tree with the PAT nodes. Selecting the first node below raises
			// AfterSelect, which loads its table into the grid.
			this.ObiektWyniki.PokazMiernikPAT(this.ListaTabel.Nodes);
			if (this.ListaTabel.Nodes.Count > 0)
			{
				this.ListaTabel.SelectedNode = this.ListaTabel.Nodes[0];
			}
		}

		/// <summary>
		/// Returns null when the host has not subscribed to GetTransaction.
		/// </summary>
		private OleDbTransaction ObiektWyniki_GetTransaction()
		{
			if (this.GetTransaction != null)
			{
				return this.GetTransaction();
			}
			return null;
		}

		/// <summary>
		/// Returns the meter list with serial numbers from the open file. A file must be open,
		/// because ObiektWyniki is used without a check.
		/// </summary>
		public List<string> getUzytePrzyzady()
		{
			return this.ObiektWyniki.SpisOdczytanychMiernikowWithSN;
		}

		/// <summary>
		/// Only the Nazwa column writes back to the file, keyed by the row's ID cell. Edits to any
		/// other column are cancelled.
		/// </summary>
		private void dataGridVal_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (this.dataGridVal.Columns[e.ColumnIndex].Name == "Nazwa")
			{
				// Validate commits the pending edit, so the cell value read on the next line is
				// the new name.
				base.Validate();
				// The row must have an ID column. Its value and the new name are both passed as
				// strings to Wyniki.Aktualizuj.
				this.ObiektWyniki.Aktualizuj(this.dataGridVal.Rows[e.RowIndex].Cells["ID"].Value.ToString(), this.dataGridVal.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
				return;
			}
			this.dataGridVal.CancelEdit();
		}

		private void myDataGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.dataGridVal.Columns.Contains("Nazwa"))
			{
				return;
			}
			if (!(this.dataGridVal.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn) && !(this.dataGridVal.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
			{
				return;
			}
			this.dataGridVal.BeginEdit(false);
		}

		/// <summary>
		/// Sets headers, visibility, formats and read-only state for the grid columns of the
		/// current meter type. It requires ObiektWyniki to be set, and it returns early when there
		/// are no columns or no naming resource is loaded.
		/// </summary>
		private void NazwijKolumny()
		{
			// -1 means no Nazwa column was found.
			int indeksNazwy = -1;
			if (this.dataGridVal.Columns.Count == 0)
			{
				return;
			}
			if (OknoDanych.KolumnIni == null)
			{
				return;
			}
			// The meter type comes from the open file, so this method needs ObiektWyniki to be
			// set.
			TypyMiernikow typMiernika = this.ObiektWyniki.GetTypMiernika;
			// These meter types share column naming with another type, so the lookup uses that
			// type's section name.
			switch (typMiernika)
			{
			case TypyMiernikow.MPI508:
				this.tagActualSelectMiernikInkolumnsIni = Enum.GetName(typeof(TypyMiernikow), TypyMiernikow.MPI510_MPI511);
				break;
			case TypyMiernikow.MRU105:
				this.tagActualSelectMiernikInkolumnsIni = Enum.GetName(typeof(TypyMiernikow), TypyMiernikow.MRU101);
				break;
			case TypyMiernikow.MRU106:
				this.tagActualSelectMiernikInkolumnsIni = Enum.GetName(typeof(TypyMiernikow), TypyMiernikow.MRU103);
				break;
			case TypyMiernikow.MRU120:
				this.tagActualSelectMiernikInkolumnsIni = Enum.GetName(typeof(TypyMiernikow), TypyMiernikow.MRU200);
				break;
			case TypyMiernikow.MZC305:
			case TypyMiernikow.MZC306:
				// This pair shares one table section, whose name comes from TabeleMiernikow rather
				// than from an enum name.
				this.tagActualSelectMiernikInkolumnsIni = TabeleMiernikow.MZC305_306;
				break;
			default:
				// All other types use their own enum name as the section name.
				this.tagActualSelectMiernikInkolumnsIni = Enum.GetName(typeof(TypyMiernikow), this.ObiektWyniki.GetTypMiernika);
				break;
			}
			foreach (DataGridViewColumn kolumna in this.dataGridVal.Columns)
			{
				if (string.Compare(kolumna.Name, "Nazwa", true) == 0)
				{
					indeksNazwy = kolumna.Index;
				}
				// Every generated column is made read-only. Only the Nazwa combo column inserted
				// below is editable.
				kolumna.ReadOnly = true;
				// Each column is looked up with the meter section as the section and the column
				// name as the key.
				string naglowek = OknoDanych.KolumnIni.ReadString(this.tagActualSelectMiernikInkolumnsIni, kolumna.Name.ToString(), null);
				string symbol = OknoDanych.KolumnIni.ReadStringExactValue(this.tagActualSelectMiernikInkolumnsIni, kolumna.Name.ToString(), "symbol", null);
				// A symbol entry in the naming resource takes precedence over the plain header
				// text.
				if (symbol != null)
				{
					naglowek = symbol;
				}
				// Columns with no header text in the naming resource are hidden and logged, so
				// unnamed fields do not appear in the grid.
				if (string.IsNullOrEmpty(naglowek))
				{
					kolumna.Visible = false;
					kolumna.HeaderText = kolumna.Name;
					Logger.WriteError(string.Concat(new string[]
					{
						"Brak nazwy dla kolumny:[",
						kolumna.Name,
						"] w tabeli [",
						this.tagActualSelectMiernikInkolumnsIni,
						"]"
					}));
				}
				else
				{
					kolumna.HeaderText = naglowek;
				}
				// Programmatic sort mode stops the grid from sorting by itself when a header is
				// clicked.
				kolumna.SortMode = DataGridViewColumnSortMode.Programmatic;
				string format = OknoDanych.KolumnIni.ReadStringExactValue(this.tagActualSelectMiernikInkolumnsIni, kolumna.Name.ToString(), "format", null);
				if (!string.IsNullOrEmpty(format))
				{
					// Only columns with a format entry get the format, and only those are centred.
					kolumna.DefaultCellStyle.Format = format;
					kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				}
			}
			if (indeksNazwy > -1)
			{
				// The editable name column is always put back at position 3, or at the last
				// position when the grid has fewer columns, wherever it was in the source table.
				indeksNazwy = 3;
				// Example: with 10 columns the name column goes to position 3. With 3 columns the
				// index becomes 2, and after the removal below 2 columns remain, so inserting at 2
				// appends it at the end.
				if (this.dataGridVal.Columns.Count <= indeksNazwy)
				{
					indeksNazwy = this.dataGridVal.Columns.Count - 1;
				}
				// The bound text column is replaced by a combo column bound to the same field, so
				// edits still write to Nazwa in the DataTable.
				this.dataGridVal.Columns.Remove("Nazwa");
				MyDataGridViewComboBoxColumn kolumnaNazwa = new MyDataGridViewComboBoxColumn();
				kolumnaNazwa.Name = "Nazwa";
				kolumnaNazwa.DataPropertyName = "Nazwa";
				// Falls back to the header text "NAZWA" when the resource has no entry.
				kolumnaNazwa.HeaderText = OknoDanych.KolumnIni.ReadString(this.tagActualSelectMiernikInkolumnsIni, "Nazwa", "NAZWA");
				kolumnaNazwa.DropDownWidth = 50;
				kolumnaNazwa.Width = 50;
				kolumnaNazwa.AutoComplete = true;
				kolumnaNazwa.MaxDropDownItems = 5;
				kolumnaNazwa.FlatStyle = FlatStyle.Flat;
				kolumnaNazwa.ReadOnly = false;
				kolumnaNazwa.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
				// The choices are the names collected into ListaCombo when tables were loaded and
				// cells were validated.
				kolumnaNazwa.Items.AddRange(this.ListaCombo.ToArray());
				this.dataGridVal.Columns.Insert(indeksNazwy, kolumnaNazwa);
				// Auto-sizing is switched off so the fixed 200 px width that follows stays in
				// force.
				this.dataGridVal.Columns[indeksNazwy].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				this.dataGridVal.Columns[indeksNazwy].Width = 200;
			}
		}

		/// <summary>
		/// Reloads the current node's table by replaying the tree selection handler. Nothing
		/// happens when no node is selected.
		/// </summary>
		public void RefreshData()
		{
			if (this.ListaTabel.SelectedNode == null)
			{
				return;
			}
			this.ListaTabel_AfterSelect(this.ListaTabel, new TreeViewEventArgs(this.ListaTabel.SelectedNode));
		}

		/// <summary>
		/// Reloads the grid for the selected function node. The grid, tree and meter list are
		/// disabled during the load and enabled again afterwards, even after an error, which is
		/// shown in a message box.
		/// </summary>
		private void ListaTabel_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node == null)
			{
				return;
			}
			// Nodes with an empty name are group headings with no table behind them, so selecting
			// one leaves the grid unchanged.
			if (e.Node.Name != "")
			{
				this.ListaTabel.Enabled = false;
				this.ComboBoxMierniki.Enabled = false;
				this.Cursor = Cursors.WaitCursor;
				this.dataGridVal.SuspendLayout();
				this.DrukujButton.Enabled = false;
				this.PokazNazwy.Enabled = false;
				// The selection handler is detached while the columns and data source are rebuilt,
				// so button states are not recomputed against a half-built grid. It is attached
				// again below.
				this.dataGridVal.SelectionChanged -= this.dataGridVal_SelectionChanged;
				this.dataGridVal.Columns.Clear();
				// The sort column is passed to Wyniki. An empty string means the table is loaded
				// without sorting by name.
				string sortColumn = "";
				if (this.PokazNazwy.Checked)
				{
					sortColumn = "`Nazwa`";
				}
				// The old data source is dropped before the reload, so a failed load leaves an
				// empty grid instead of the previous table.
				this.dataGridVal.DataSource = null;
				try
				{
					// This function node is loaded through its own query path instead of the
					// generic one.
					if (e.Node.Name == "MIC2510_AutoRISO_Wire")
					{
						this.ObiektWyniki.PokazFunkcjeSpecialMIC2510_AutoISO_Wire(e.Node.Name, sortColumn);
					}
					else
					{
						this.ObiektWyniki.PokazFunkcje(e.Node.Name, sortColumn);
					}
					if (this.ObiektWyniki.DataTable != null && this.ObiektWyniki.DataTable.Rows.Count > 0)
					{
						// ListaCombo is only ever added to, so names from earlier tables and files
						// are still offered.
						if (this.ObiektWyniki.DataTable.Columns["Nazwa"] != null && this.ObiektWyniki.DataTable != null && this.ObiektWyniki.DataTable.Rows.Count > 0)
						{
							// Names seen in the loaded rows are collected into the shared combo
							// list, without duplicates, before the columns are rebuilt, so the new
							// name column offers them.
							foreach (DataRow wiersz in this.ObiektWyniki.DataTable.Rows)
							{
								if (this.ListaCombo.IndexOf(wiersz["Nazwa"].ToString()) == -1)
								{
									this.ListaCombo.Add(wiersz["Nazwa"].ToString());
								}
							}
						}
						this.dataGridVal.DataSource = this.ObiektWyniki.DataTable;
						// The columns exist only after the data source is bound, so they are named
						// after this assignment.
						this.NazwijKolumny();
						this.DrukujButton.Enabled = true;
					}
					else
					{
						this.DrukujButton.Enabled = false;
					}
				}
				catch (Exception ex)
				{
					// The error message is shown, and the clean-up below still runs, so the
					// controls are enabled again.
					MessageBox.Show(ex.Message);
				}
				// The export buttons follow the print button, so they are enabled only when a
				// table with rows was loaded.
				this.buttonExcel.Enabled = this.DrukujButton.Enabled;
				this.buttonExportToTXT.Enabled = this.DrukujButton.Enabled;
				this.AppdateStatusLabel();
				// The ribbon tabs are set before the buttons are recomputed, and both happen while
				// the selection handler is still detached.
				this.UstawGorneMenu();
				this.UstawAktywnosciPrzyciskow();
				this.AppdateStatusLabel();
				this.dataGridVal.SelectionChanged += this.dataGridVal_SelectionChanged;
				this.dataGridVal.ResumeLayout();
				// The grid starts disabled, so the first node selection is what enables it.
				this.dataGridVal.Enabled = true;
				this.ComboBoxMierniki.Enabled = true;
				this.ListaTabel.Enabled = true;
				this.PokazNazwy.Enabled = true;
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Finds the root of the selected node to decide whether logger data is shown. In compact
		/// mode the logger group is moved onto the host's tab; otherwise the logger tab is swapped
		/// with the measurement tab.
		/// </summary>
		private void UstawGorneMenu()
		{
			TreeNode selectedNode = this.ListaTabel.SelectedNode;
			bool czyLogger = false;
			if (selectedNode != null)
			{
				// Walks up to the root, so any node under the logger branch counts as logger data.
				while (selectedNode.Parent != null)
				{
					selectedNode = selectedNode.Parent;
				}
				czyLogger = (selectedNode.Name == "_MPI51X_Logger");
			}
			if (this._compactMode)
			{
				if (this._zewnetrznaZakladka != null)
				{
					if (!czyLogger && this._zewnetrznaZakladka.Groups.Contains(this.ribbonGroupLoggerAnalizaDanych))
					{
						this._zewnetrznaZakladka.Groups.Remove(this.ribbonGroupLoggerAnalizaDanych);
					}
					if (czyLogger && !this._zewnetrznaZakladka.Groups.Contains(this.ribbonGroupLoggerAnalizaDanych))
					{
						// The group is inserted once, at index 0.
						this._zewnetrznaZakladka.Groups.Insert(0, this.ribbonGroupLoggerAnalizaDanych);
					}
				}
				return;
			}
			// Outside compact mode, leaving the logger branch removes the logger tab and brings
			// back the measurement tab under the same rule as PrzebudujGorneMenu.
			if (this.kryptonRibbon1.RibbonTabs.Contains(this.tabPageLogger) && !czyLogger)
			{
				this.kryptonRibbon1.RibbonTabs.Remove(this.tabPageLogger);
				if (this.kryptonRibbon1.RibbonTabs.IndexOf(this.tabPage1) < 0 && (this.DodajPomiarClick != null || this.WstawPomiarClick != null || this.NadpiszPomiarClick != null))
				{
					this.kryptonRibbon1.RibbonTabs.Add(this.tabPage1);
				}
				if (this.kryptonRibbon1.RibbonTabs.IndexOf(this.tabPage1) >= 0)
				{
					this.kryptonRibbon1.SelectedTab = this.tabPage1;
				}
			}
			if (!this.kryptonRibbon1.RibbonTabs.Contains(this.tabPageLogger) & czyLogger)
			{
				// The measurement tab is removed so only the logger tab is shown for logger data.
				if (this.kryptonRibbon1.RibbonTabs.IndexOf(this.tabPage1) > -1)
				{
					this.kryptonRibbon1.RibbonTabs.Remove(this.tabPage1);
				}
				this.kryptonRibbon1.RibbonTabs.Add(this.tabPageLogger);
				this.kryptonRibbon1.SelectedTab = this.tabPageLogger;
			}
		}

		private void ComboBoxMierniki_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The grid, name toggle and print button are cleared first, because the tree is
			// refilled for a different meter and no node's table is loaded yet.
			this.dataGridVal.DataSource = null;
			this.PokazNazwy.Enabled = false;
			this.DrukujButton.Enabled = false;
			// PokazMiernik fills the tree for the named meter. It needs an open file, and a false
			// result leaves the tree disabled.
			if (this.ObiektWyniki.PokazMiernik(this.ComboBoxMierniki.Text, this.ListaTabel.Nodes))
			{
				this.ListaTabel.Enabled = true;
				return;
			}
			this.ListaTabel.Enabled = false;
		}

		private string GetPinFromMeterDatabase(string serial)
		{
			// Returns null when the host has not subscribed to GetPINMeter.
			if (this.GetPINMeter != null)
			{
				return this.GetPINMeter(serial);
			}
			return null;
		}

		private void PobierzDaneButton1_Click_1(object sender, EventArgs e)
		{
			this.CzytajDane();
		}

		private void dataGridVal_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A right-click on an unselected row replaces the selection with that row. On an
			// already selected row the multi-row selection is kept for the context menu. Header
			// clicks with RowIndex -1 are ignored.
			if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
			{
				if (!this.dataGridVal.Rows[e.RowIndex].Selected)
				{
					this.dataGridVal.ClearSelection();
				}
				this.dataGridVal.Rows[e.RowIndex].Selected = true;
			}
		}

		private void ContextMenuDV_Opening(object sender, CancelEventArgs e)
		{
			// The unselect item is shown only when something is selected.
			this.ToolStripUnselectAll.Visible = (this.dataGridVal.SelectedCells.Count > 0);
		}

		private void ToolStripUnselectAll_Click(object sender, EventArgs e)
		{
			this.dataGridVal.ClearSelection();
		}

		private void ToolStripSelectAll_Click(object sender, EventArgs e)
		{
			this.dataGridVal.SelectAll();
		}

		private void PokazNazwy_CheckedChanged(object sender, EventArgs e)
		{
			// This handler runs on the button's Click event, and the check state is flipped here
			// by hand before the table is reloaded with name sorting on or off.
			this.PokazNazwy.Checked = !this.PokazNazwy.Checked;
			this.ListaTabel_AfterSelect(this.ListaTabel, new TreeViewEventArgs(this.ListaTabel.SelectedNode));
			// The grid is editable only while the names option is on, so names can only be edited
			// while name sorting is active.
			this.dataGridVal.ReadOnly = !this.PokazNazwy.Checked;
		}

		private void dataGridVal_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Cancels editing before it starts for any column but Nazwa. CellEndEdit also cancels
			// such edits afterwards.
			if (this.dataGridVal.Columns[e.ColumnIndex].Name != "Nazwa")
			{
				e.Cancel = true;
			}
		}

		private void dataGridVal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			MyDataGridViewComboBoxColumn kolumnaNazwa = this.dataGridVal.Columns["Nazwa"] as MyDataGridViewComboBoxColumn;
			// The name column's DisplayIndex is compared with the current cell's column position.
			// A DropDown style lets the user type a new name instead of only picking from the
			// list.
			if (this.dataGridVal.CurrentCellAddress.X == kolumnaNazwa.DisplayIndex)
			{
				// The combo editor is switched to DropDown style so a name not in the list can be
				// typed.
				ComboBox comboBox = (ComboBox)e.Control;
				if (comboBox != null)
				{
					comboBox.DropDownStyle = ComboBoxStyle.DropDown;
				}
			}
		}

		private void dataGridVal_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (!(this.dataGridVal.Columns[e.ColumnIndex] is MyDataGridViewComboBoxColumn))
			{
				return;
			}
			// An empty value is accepted without touching the list.
			string wartosc = e.FormattedValue.ToString();
			if (wartosc == "")
			{
				return;
			}
			int indeks = -1;
			// Names are matched case-insensitively, so an existing name keeps the casing it
			// already has. An unknown name is added both to the column items and to the shared
			// list. Without this, a combo cell would reject a value that is not among its items.
			foreach (string pozycja in this.ListaCombo)
			{
				if (string.Compare(pozycja, wartosc, true) == 0)
				{
					// If several entries match, the last match wins. Example: typing "pump" when
					// "Pump" is in the list stores "Pump".
					indeks = this.ListaCombo.IndexOf(pozycja);
				}
			}
			if (indeks == -1)
			{
				(this.dataGridVal.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn).Items.Add(wartosc);
				this.ListaCombo.Add(wartosc);
				this.dataGridVal.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = wartosc;
			}
			else
			{
				this.dataGridVal.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = this.ListaCombo[indeks];
			}
			// The current cell is set back to the edited cell after the value is written.
			this.dataGridVal.CurrentCell = this.dataGridVal.Rows[e.RowIndex].Cells[e.ColumnIndex];
		}

		private void DrukujButton1_Click_2(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				DataTable dataTable;
				if (this.dataGridVal.SelectedRows.Count > 0)
				{
					// When rows are selected, only those rows are printed, copied into a table
					// with the same schema. Otherwise the whole bound table is printed.
					dataTable = ((DataTable)this.dataGridVal.DataSource).Clone();
					foreach (DataGridViewRow wiersz in this.dataGridVal.Rows)
					{
						if (wiersz.Selected)
						{
							// The grid row index is used as the DataTable row index. This holds
							// only while the grid shows the rows in table order.
							dataTable.ImportRow(((DataTable)this.dataGridVal.DataSource).Rows[wiersz.Index]);
						}
					}
				}
				else
				{
					dataTable = (this.dataGridVal.DataSource as DataTable);
				}
				// The preview opens only while a file is open and a table is bound. The selected
				// node's text is passed along with the file name.
				if (this.ObiektWyniki != null && this.ObiektWyniki.DataTable != null && dataTable != null)
				{
					new MeterDataWindow.Druk.FrmDaneZMiernikaPreview(OknoDanych.KolumnIni, dataTable, this.ObiektWyniki.GetTypMiernika, this.ObiektWyniki.Plik, this.ListaTabel.SelectedNode.Text.ToString()).ShowDialog();
				}
			}
			catch (Exception ex)
			{
				// Failures are only logged. The cursor is reset after the catch, so it is restored
				// either way.
				Logger.WriteError(ex.ToString());
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Gathers the selected rows in grid order, each as a map from column data property to cell
		/// text. Empty cells are left out. In cell-select mode a row touched by several selected
		/// cells appears only once.
		/// </summary>
		private List<Dictionary<string, string>> WyznaczDaneDowyslania()
		{
			List<int> wiersze = new List<int>();
			// The grid is set to full-row selection in InitializeComponent. The cell branch covers
			// the grid being switched to another selection mode.
			if (this.dataGridVal.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
			{
				for (int i = 0; i < this.dataGridVal.SelectedRows.Count; i++)
				{
					wiersze.Add(this.dataGridVal.SelectedRows[i].Index);
				}
			}
			else
			{
				for (int j = 0; j < this.dataGridVal.SelectedCells.Count; j++)
				{
					if (wiersze.IndexOf(this.dataGridVal.SelectedCells[j].RowIndex) < 0)
					{
						wiersze.Add(this.dataGridVal.SelectedCells[j].RowIndex);
					}
				}
			}
			// Sorting by index puts the rows in grid order, whatever order they were selected in.
			wiersze.Sort();
			List<Dictionary<string, string>> dane = new List<Dictionary<string, string>>();
			for (int k = 0; k < wiersze.Count; k++)
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				DataGridViewRow dataGridViewRow = this.dataGridVal.Rows[wiersze[k]];
				for (int l = 0; l < dataGridViewRow.Cells.Count; l++)
				{
					if (dataGridViewRow.Cells[l].Value != null && !string.IsNullOrEmpty(dataGridViewRow.Cells[l].Value.ToString()))
					{
						// Two cells bound to the same data property would make Dictionary.Add
						// throw.
						dictionary.Add(dataGridViewRow.Cells[l].OwningColumn.DataPropertyName, dataGridViewRow.Cells[l].Value.ToString());
					}
				}
				dane.Add(dictionary);
			}
			wiersze.Clear();
			wiersze = null;
			return dane;
		}

		private void dataGridVal_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return && this.dataGridVal.Columns.Contains("Nazwa"))
			{
				// Enter jumps to the Nazwa cell of the current row and starts editing it. A
				// current cell is required.
				this.dataGridVal.CurrentCell = this.dataGridVal.Rows[this.dataGridVal.CurrentCell.RowIndex].Cells["Nazwa"];
				this.dataGridVal.BeginEdit(false);
				// Suppressing the key stops the grid's own Enter handling, which would move the
				// current cell to the next row.
				e.SuppressKeyPress = true;
				e.Handled = true;
			}
		}

		private void UstawEnable1Fazowych(bool stan)
		{
			this.ribonbuttonL1.Enabled = stan;
			this.ribonbuttonL2.Enabled = stan;
			this.ribonbuttonL3.Enabled = stan;
		}

		private void UstawEnable3Fazowych(bool stan)
		{
			this.ribbonButton3F.Enabled = stan;
		}

		/// <summary>
		/// Sets the single-phase and three-phase groups independently.
		/// </summary>
		private void UstawEnableFaz(bool faza1, bool fazy3)
		{
			this.UstawEnable1Fazowych(faza1);
			this.UstawEnable3Fazowych(fazy3);
		}

		/// <summary>
		/// Enables the send buttons from the current selection and the answers of the host
		/// callbacks. When no handler is attached, sending is treated as not allowed.
		/// </summary>
		public void UstawAktywnosciPrzyciskow()
		{
			try
			{
				bool moznaWyslac = false;
				if (this.CzyMoznaWyslacDane != null)
				{
					moznaWyslac = this.CzyMoznaWyslacDane();
				}
				// A value of -1 means the host gave no phase counts, and it disables the phase
				// buttons.
				int ileFazowych = -1;
				int ile3Fazowych = -1;
				if (this.CzyMoznaWyslacDaneFazowe != null)
				{
					this.CzyMoznaWyslacDaneFazowe(out ileFazowych, out ile3Fazowych);
				}
				// The non-short-circuit & is used, so both sides are always evaluated. With bool
				// operands the result is the same as &&.
				this.toolStripDodajPomiar.Enabled = (this.dataGridVal.SelectedCells.Count > 0 & moznaWyslac);
				this.toolStripWstawPomiar.Enabled = (this.dataGridVal.SelectedCells.Count > 0 & moznaWyslac);
				this.toolStripAktualizujPomiar.Enabled = (this.dataGridVal.SelectedCells.Count > 0 & moznaWyslac);
				// The copy button needs a current cell rather than a selection, matching what
				// ribbonButtonCopyCell_Click reads.
				this.ribbonButtonCopyCell.Enabled = (this.dataGridVal.CurrentCell != null & moznaWyslac);
				// The phase buttons are only offered for these meter types and
				// insulation-resistance function nodes. Everywhere else both groups are disabled.
				if (this.ObiektWyniki != null && (this.ObiektWyniki.GetTypMiernika == TypyMiernikow.MPI510_MPI511 || this.ObiektWyniki.GetTypMiernika == TypyMiernikow.MPI520 || this.ObiektWyniki.GetTypMiernika == TypyMiernikow.MPI525 || this.ObiektWyniki.GetTypMiernika == TypyMiernikow.MIC5000 || this.ObiektWyniki.GetTypMiernika == TypyMiernikow.MIC2500 || this.ObiektWyniki.GetTypMiernika == TypyMiernikow.MIC1000 || this.ObiektWyniki.GetTypMiernika == TypyMiernikow.MIC30 || this.ObiektWyniki.GetTypMiernika == TypyMiernikow.MPI508) && this.ListaTabel.SelectedNode != null && (this.ListaTabel.SelectedNode.Name == "MIC2500_RisoIL" || this.ListaTabel.SelectedNode.Name == "MIC1000_RisoIL" || this.ListaTabel.SelectedNode.Name == "MIC5000_250" || this.ListaTabel.SelectedNode.Name == "MIC5000_500" || this.ListaTabel.SelectedNode.Name == "MIC5000_1000" || this.ListaTabel.SelectedNode.Name == "MIC5000_2500" || this.ListaTabel.SelectedNode.Name == "MIC5000_5000" || this.ListaTabel.SelectedNode.Name == "MPI510_Riso1" || this.ListaTabel.SelectedNode.Name == "MPI520_RisoLL" || this.ListaTabel.SelectedNode.Name == "MPI525_RisoLL" || this.ListaTabel.SelectedNode.Name == "_MIC30_RISO"))
				{
					if (ileFazowych > 0)
					{
						// With one selected row, the block starts at that row and must fit inside
						// the grid. Example: row 8, 3 rows needed and 10 rows in total gives 8 + 3
						// - 1 = 10, which is not below 10, so the buttons are disabled.
						if (this.dataGridVal.SelectedRows.Count == 1)
						{
							if (this.dataGridVal.SelectedRows[0].Index + ileFazowych - 1 < this.dataGridVal.Rows.Count)
							{
								this.UstawEnable1Fazowych(true);
							}
							else
							{
								this.UstawEnable1Fazowych(false);
							}
						}
						else if (this.dataGridVal.SelectedRows.Count >= ileFazowych)
						{
							this.UstawEnable1Fazowych(true);
						}
						else
						{
							this.UstawEnable1Fazowych(false);
						}
					}
					else
					{
						this.UstawEnable1Fazowych(false);
					}
					if (ile3Fazowych > 0)
					{
						// The three-phase button follows the same rule with the three-phase row
						// count.
						if (this.dataGridVal.SelectedRows.Count == 1)
						{
							if (this.dataGridVal.SelectedRows[0].Index + ile3Fazowych - 1 < this.dataGridVal.Rows.Count)
							{
								this.UstawEnable3Fazowych(true);
								return;
							}
							this.UstawEnable3Fazowych(false);
							return;
						}
						else if (this.dataGridVal.SelectedRows.Count >= ile3Fazowych)
						{
							this.UstawEnable3Fazowych(true);
							return;
						}
						else
						{
							this.UstawEnable3Fazowych(false);
							return;
						}
					}
					else
					{
						this.UstawEnable3Fazowych(false);
						return;
					}
				}
				else
				{
					// Any other meter type or node disables both phase groups.
					this.UstawEnableFaz(false, false);
				}
			}
			catch (Exception ex)
			{
				// Only NullReferenceException is thrown on, wrapped with the same message. Any
				// other failure is swallowed and leaves the buttons as they were.
				if (ex is NullReferenceException)
				{
					throw new NullReferenceException(ex.Message, ex);
				}
			}
		}

		private void AppdateStatusLabel()
		{
			// Shows the selected and total row counts, for example "2 / 10".
			this.labelStatus.Text = this.dataGridVal.SelectedRows.Count.ToString() + " / " + this.dataGridVal.Rows.Count.ToString();
		}

		private void dataGridVal_SelectionChanged(object sender, EventArgs e)
		{
			// Runs on every selection change, so the send buttons always match the current
			// selection and the host's answers.
			this.UstawAktywnosciPrzyciskow();
			this.AppdateStatusLabel();
		}

		private void dataGridVal_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex == -1)
			{
				// Header cells, with RowIndex -1, are drawn by the shared ribbon style helper. If
				// it handles them, nothing else runs.
				ProgramVisualStyle.CellPaintingRibbon(sender, e);
				if (e.Handled)
				{
					return;
				}
			}
			// The current cell is painted normally and then given a 2 px black frame drawn inside
			// its bounds.
			if (this.dataGridVal.CurrentCell != null && e.RowIndex == this.dataGridVal.CurrentCell.RowIndex && e.ColumnIndex == this.dataGridVal.CurrentCell.ColumnIndex)
			{
				// The cell is painted first and the frame is drawn over it. Setting Handled stops
				// the grid from painting the cell again.
				e.Paint(e.CellBounds, e.PaintParts);
				Rectangle cellBounds = e.CellBounds;
				// A 2 px pen is centred on the rectangle's edges, so shrinking by 2 and shifting
				// by 1 keeps the whole frame inside the cell. Example: a 100 x 20 cell gets a 98 x
				// 18 rectangle at offset 1, 1.
				cellBounds.Width -= 2;
				cellBounds.Height -= 2;
				cellBounds.X++;
				cellBounds.Y++;
				e.Graphics.DrawRectangle(new Pen(Color.Black, 2f), cellBounds);
				e.Handled = true;
			}
		}

		private void OknoDanych_Load(object sender, EventArgs e)
		{
			// Sets the initial button states while no file is loaded yet.
			this.PrzebudujGorneMenu();
			this.AppdateStatusLabel();
		}

		private void ribbonButtonImportFromFile_Click(object sender, EventArgs e)
		{
			if (this.ObiektWyniki == null)
			{
				return;
			}
			// Reuses OpenDialogVAL with the filter last set by OtworzProtokol, or the default from
			// InitializeComponent.
			if (this.OpenDialogVAL.ShowDialog() == DialogResult.OK)
			{
				this.Cursor = Cursors.WaitCursor;
				// Imports into the open file, then rebuilds the menus so new meters show up.
				this.ObiektWyniki.ZaimportujDaneZpliku(this.OpenDialogVAL.FileName, null);
				this.PrzebudujBoczneMenu();
				this.PrzebudujGorneMenu();
				this.Cursor = Cursors.Default;
			}
		}

		private void DodajDaneButton1_Click_3(object sender, EventArgs e)
		{
			if (this.DodajPomiarClick != null)
			{
				// The add, insert and overwrite handlers send the same payload to different
				// events. Each needs an open file and a selected node.
				this.DodajPomiarClick(new EventArgDaneZmiernika(this.ObiektWyniki.GetTypMiernika, this.WyznaczDaneDowyslania(), this.ListaTabel.SelectedNode.Name));
			}
		}

		private void toolStripWstawPomiar_Click(object sender, EventArgs e)
		{
			if (this.WstawPomiarClick != null)
			{
				this.WstawPomiarClick(new EventArgDaneZmiernika(this.ObiektWyniki.GetTypMiernika, this.WyznaczDaneDowyslania(), this.ListaTabel.SelectedNode.Name));
			}
		}

		private void toolStripAktualizujPomiar_Click(object sender, EventArgs e)
		{
			if (this.NadpiszPomiarClick != null)
			{
				this.NadpiszPomiarClick(new EventArgDaneZmiernika(this.ObiektWyniki.GetTypMiernika, this.WyznaczDaneDowyslania(), this.ListaTabel.SelectedNode.Name));
			}
		}

		/// <summary>
		/// Builds one dictionary for each group of grid rows for a phase or three-phase insulation
		/// transfer. The number of rows per group comes from the host through
		/// CzyMoznaWyslacDaneFazowe.
		/// </summary>
		private List<Dictionary<string, string>> WyznaczDaneDowyslaniaDla1Fazy(bool trzyFazowy, string selectedFunction)
		{
			List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
			int ileFazowych = -1;
			int ile3Fazowych = -1;
			// This callback is called without a null check, so the phase buttons must only be
			// enabled when CzyMoznaWyslacDaneFazowe has a handler. UstawAktywnosciPrzyciskow keeps
			// them disabled when it reports no rows.
			this.CzyMoznaWyslacDaneFazowe(out ileFazowych, out ile3Fazowych);
			int ileWierszy = 0;
			if (trzyFazowy)
			{
				ileWierszy = ile3Fazowych;
			}
			else
			{
				ileWierszy = ileFazowych;
			}
			List<int> wiersze = new List<int>();
			// Only whole selected rows count here, not single selected cells.
			for (int i = 0; i < this.dataGridVal.SelectedRows.Count; i++)
			{
				wiersze.Add(this.dataGridVal.SelectedRows[i].Index);
			}
			wiersze.Sort();
			// With a single selected row, the block is filled with the rows that follow it, up to
			// the count the host asks for or the end of the grid. Example: row 10 selected, 3 rows
			// needed, 12 rows in total gives rows 10, 11 and 12 is out of range, so only 10 and
			// 11, which the trim below then drops.
			if (wiersze.Count == 1)
			{
				int nastepny = wiersze[0] + 1;
				while (wiersze.Count < ileWierszy && nastepny < this.dataGridVal.Rows.Count)
				{
					wiersze.Add(nastepny);
					nastepny++;
				}
			}
			// Trims the row list to a whole multiple of the rows one phase entry needs, dropping
			// rows from the end. Example: 7 selected rows with 3 rows per entry leaves 6. A zero
			// from the callback throws DivideByZeroException here, and a negative value keeps the
			// loop from ever removing rows.
			while (wiersze.Count % ileWierszy > 0)
			{
				wiersze.RemoveAt(wiersze.Count - 1);
			}
			// Only the listed function names produce entries. For any other node the list comes
			// back empty, even though rows were selected.
			switch (selectedFunction)
			{
			case "MIC2500_RisoIL":
			case "MIC1000_RisoIL":
			case "MIC5000_250":
			case "MIC5000_500":
			case "MIC5000_1000":
			case "MIC5000_2500":
			case "MIC5000_5000":
			case "_MIC30_RISO":
			{
				string kolumnaNazwa = "Nazwa";
				string kolumnaNapiecie = "RISO_UNOM";
				string kolumnaR1 = "RISO_R1";
				string kolumnaR2 = "RISO_R2";
				string kolumnaR3 = "RISO_R3";
				// This function stores the voltage and the three timed readings under different
				// column names, but they are sent under the same output keys as the other
				// functions.
				if (selectedFunction == "_MIC30_RISO")
				{
					kolumnaNazwa = "Nazwa";
					kolumnaNapiecie = "RISO_UN";
					kolumnaR1 = "RISO_RISO_t1";
					kolumnaR2 = "RISO_RISO_t2";
					kolumnaR3 = "RISO_RISO_t3";
				}
				// Each row left in the trimmed list becomes its own dictionary. The row count per
				// entry only decides how many rows are kept.
				for (int i = 0; i < wiersze.Count; i++)
				{
					DataGridViewRow wiersz = this.dataGridVal.Rows[wiersze[i]];
					Dictionary<string, string> dane = new Dictionary<string, string>();
					if (this.dataGridVal.Columns.Contains(kolumnaNazwa) && wiersz.Cells[kolumnaNazwa].Value != null && wiersz.Cells[kolumnaNazwa].Value.ToString().Length > 0)
					{
						dane.Add(kolumnaNazwa, wiersz.Cells[kolumnaNazwa].Value.ToString());
					}
					if (this.dataGridVal.Columns.Contains(kolumnaNapiecie) && wiersz.Cells[kolumnaNapiecie].Value != null && wiersz.Cells[kolumnaNapiecie].Value.ToString().Length > 0)
					{
						// The voltage is always sent under the key RISO_UN, whichever column it
						// came from.
						dane.Add("RISO_UN", wiersz.Cells[kolumnaNapiecie].Value.ToString());
					}
					// Only the smallest of the three resistance readings is passed on, and always
					// under the key RISO_R1, whatever column it came from. Values are compared
					// after conversion to the base unit, so readings like 1.2 M and 900 k compare
					// correctly.
					string najmniejszyOpis = "";
					double najmniejszaWartosc = double.PositiveInfinity;
					if (this.dataGridVal.Columns.Contains(kolumnaR1) && wiersz.Cells[kolumnaR1].Value != null && wiersz.Cells[kolumnaR1].Value.ToString().Length > 0)
					{
						string opis = wiersz.Cells[kolumnaR1].Value.ToString();
						double wartosc;
						string jednostka = "";
						// The unit output is not used. Only the converted value takes part in the
						// comparison.
						ValueOperation.DajWartoscWJednostcePodstawowej(opis, out wartosc, out jednostka);
						if (wartosc < najmniejszaWartosc)
						{
							najmniejszyOpis = opis;
							najmniejszaWartosc = wartosc;
						}
					}
					if (this.dataGridVal.Columns.Contains(kolumnaR2) && wiersz.Cells[kolumnaR2].Value != null && wiersz.Cells[kolumnaR2].Value.ToString().Length > 0)
					{
						string opis = wiersz.Cells[kolumnaR2].Value.ToString();
						double wartosc;
						string jednostka = "";
						ValueOperation.DajWartoscWJednostcePodstawowej(opis, out wartosc, out jednostka);
						if (wartosc < najmniejszaWartosc)
						{
							najmniejszyOpis = opis;
							najmniejszaWartosc = wartosc;
						}
					}
					if (this.dataGridVal.Columns.Contains(kolumnaR3) && wiersz.Cells[kolumnaR3].Value != null && wiersz.Cells[kolumnaR3].Value.ToString().Length > 0)
					{
						string opis = wiersz.Cells[kolumnaR3].Value.ToString();
						double wartosc;
						string jednostka = "";
						ValueOperation.DajWartoscWJednostcePodstawowej(opis, out wartosc, out jednostka);
						if (wartosc < najmniejszaWartosc)
						{
							najmniejszyOpis = opis;
							najmniejszaWartosc = wartosc;
						}
					}
					// If no reading was parsed, the value stays at positive infinity, so an empty
					// string is sent in place of the original text.
					if (double.IsInfinity(najmniejszaWartosc))
					{
						najmniejszyOpis = "";
					}
					// RISO_R1 is always added, even as an empty string, so every trimmed row
					// yields one entry.
					dane.Add("RISO_R1", najmniejszyOpis);
					if (this.dataGridVal.Columns.Contains("Komorka") && wiersz.Cells["Komorka"].Value != null && wiersz.Cells["Komorka"].Value.ToString().Length > 0)
					{
						dane.Add("Komorka", wiersz.Cells["Komorka"].Value.ToString());
					}
					if (this.dataGridVal.Columns.Contains("Bank") && wiersz.Cells["Bank"].Value != null && wiersz.Cells["Bank"].Value.ToString().Length > 0)
					{
						dane.Add("Bank", wiersz.Cells["Bank"].Value.ToString());
					}
					if (dane.Count > 0)
					{
						list.Add(dane);
					}
				}
				break;
			}
			// These functions have a single resistance column, RISO_RISO. It is sent as RISO_R1
			// without any minimum search.
			case "MPI510_Riso1":
			case "MPI520_RisoLL":
			case "MPI525_RisoLL":
				for (int i = 0; i < wiersze.Count; i++)
				{
					DataGridViewRow wiersz = this.dataGridVal.Rows[wiersze[i]];
					Dictionary<string, string> dane = new Dictionary<string, string>();
					if (this.dataGridVal.Columns.Contains("Nazwa") && wiersz.Cells["Nazwa"].Value != null && wiersz.Cells["Nazwa"].Value.ToString().Length > 0)
					{
						dane.Add("Nazwa", wiersz.Cells["Nazwa"].Value.ToString());
					}
					if (this.dataGridVal.Columns.Contains("RISO_UN") && wiersz.Cells["RISO_UN"].Value != null && wiersz.Cells["RISO_UN"].Value.ToString().Length > 0)
					{
						dane.Add("RISO_UN", wiersz.Cells["RISO_UN"].Value.ToString());
					}
					if (this.dataGridVal.Columns.Contains("RISO_RISO") && wiersz.Cells["RISO_RISO"].Value != null && wiersz.Cells["RISO_RISO"].Value.ToString().Length > 0)
					{
						dane.Add("RISO_R1", wiersz.Cells["RISO_RISO"].Value.ToString());
					}
					else
					{
						// An empty RISO_R1 is sent when the reading is missing, so the receiver
						// always finds the key.
						dane.Add("RISO_R1", "");
					}
					if (this.dataGridVal.Columns.Contains("Komorka") && wiersz.Cells["Komorka"].Value != null && wiersz.Cells["Komorka"].Value.ToString().Length > 0)
					{
						dane.Add("Komorka", wiersz.Cells["Komorka"].Value.ToString());
					}
					if (this.dataGridVal.Columns.Contains("Bank") && wiersz.Cells["Bank"].Value != null && wiersz.Cells["Bank"].Value.ToString().Length > 0)
					{
						dane.Add("Bank", wiersz.Cells["Bank"].Value.ToString());
					}
					if (dane.Count > 0)
					{
						list.Add(dane);
					}
				}
				break;
			}
			return list;
		}

		private void ribonbuttonL1_Click(object sender, EventArgs e)
		{
			if (this.Faza1PomiarClick != null)
			{
				// Uses the single-phase row count, because the first argument is false.
				List<Dictionary<string, string>> daneDowyslaniaDla1Fazy = this.WyznaczDaneDowyslaniaDla1Fazy(false, this.ListaTabel.SelectedNode.Name);
				this.Faza1PomiarClick(new EventArgDaneZmiernika(this.ObiektWyniki.GetTypMiernika, daneDowyslaniaDla1Fazy, this.ListaTabel.SelectedNode.Name));
				// After sending, the current cell moves past the rows just used, so the next click
				// takes the next block. With a single selected row it moves by the number of
				// entries sent. With several rows it moves from the current row to one past the
				// last selected row.
				int przesuniecie = 0;
				if (this.dataGridVal.SelectedRows.Count == 1)
				{
					przesuniecie = daneDowyslaniaDla1Fazy.Count;
				}
				else
				{
					przesuniecie = 1;
					int ostatniWiersz = -1;
					for (int i = 0; i < this.dataGridVal.SelectedRows.Count; i++)
					{
						if (ostatniWiersz < this.dataGridVal.SelectedRows[i].Index)
						{
							ostatniWiersz = this.dataGridVal.SelectedRows[i].Index;
						}
					}
					// This assumes the current row lies within the selection. Example: current row
					// 4 and last selected row 9 moves the cell by 6, to row 10.
					przesuniecie = ostatniWiersz - this.dataGridVal.CurrentRow.Index + 1;
				}
				// The selection is cleared before the current cell moves, so only the new row is
				// selected afterwards.
				this.dataGridVal.ClearSelection();
				// The move is clamped to the last row so the grid index stays in range.
				if (this.dataGridVal.CurrentCell.RowIndex + przesuniecie < this.dataGridVal.Rows.Count)
				{
					this.dataGridVal.CurrentCell = this.dataGridVal.Rows[this.dataGridVal.CurrentCell.RowIndex + przesuniecie].Cells[this.dataGridVal.CurrentCell.ColumnIndex];
				}
				else
				{
					this.dataGridVal.CurrentCell = this.dataGridVal.Rows[this.dataGridVal.Rows.Count - 1].Cells[this.dataGridVal.CurrentCell.ColumnIndex];
				}
				this.dataGridVal.ClearSelection();
				// Selecting the new row raises SelectionChanged, which re-evaluates the buttons
				// for the next block.
				this.dataGridVal.CurrentRow.Selected = true;
			}
		}

		private void ribonbuttonL2_Click(object sender, EventArgs e)
		{
			if (this.Faza2PomiarClick != null)
			{
				// Same flow as the L1 handler: single-phase row count, then the current cell moves
				// past the rows used. Only the event raised is different.
				List<Dictionary<string, string>> daneDowyslaniaDla1Fazy = this.WyznaczDaneDowyslaniaDla1Fazy(false, this.ListaTabel.SelectedNode.Name);
				this.Faza2PomiarClick(new EventArgDaneZmiernika(this.ObiektWyniki.GetTypMiernika, daneDowyslaniaDla1Fazy, this.ListaTabel.SelectedNode.Name));
				int przesuniecie = 0;
				if (this.dataGridVal.SelectedRows.Count == 1)
				{
					przesuniecie = daneDowyslaniaDla1Fazy.Count;
				}
				else
				{
					przesuniecie = 1;
					int ostatniWiersz = -1;
					for (int i = 0; i < this.dataGridVal.SelectedRows.Count; i++)
					{
						if (ostatniWiersz < this.dataGridVal.SelectedRows[i].Index)
						{
							ostatniWiersz = this.dataGridVal.SelectedRows[i].Index;
						}
					}
					przesuniecie = ostatniWiersz - this.dataGridVal.CurrentRow.Index + 1;
				}
				this.dataGridVal.ClearSelection();
				if (this.dataGridVal.CurrentCell.RowIndex + przesuniecie < this.dataGridVal.Rows.Count)
				{
					this.dataGridVal.CurrentCell = this.dataGridVal.Rows[this.dataGridVal.CurrentCell.RowIndex + przesuniecie].Cells[this.dataGridVal.CurrentCell.ColumnIndex];
				}
				else
				{
					this.dataGridVal.CurrentCell = this.dataGridVal.Rows[this.dataGridVal.Rows.Count - 1].Cells[this.dataGridVal.CurrentCell.ColumnIndex];
				}
				this.dataGridVal.ClearSelection();
				this.dataGridVal.CurrentRow.Selected = true;
			}
		}

		private void ribonbuttonL3_Click(object sender, EventArgs e)
		{
			if (this.Faza3PomiarClick != null)
			{
				// Same flow as the L1 handler, with Faza3PomiarClick raised.
				List<Dictionary<string, string>> daneDowyslaniaDla1Fazy = this.WyznaczDaneDowyslaniaDla1Fazy(false, this.ListaTabel.SelectedNode.Name);
				this.Faza3PomiarClick(new EventArgDaneZmiernika(this.ObiektWyniki.GetTypMiernika, daneDowyslaniaDla1Fazy, this.ListaTabel.SelectedNode.Name));
				int przesuniecie = 0;
				if (this.dataGridVal.SelectedRows.Count == 1)
				{
					przesuniecie = daneDowyslaniaDla1Fazy.Count;
				}
				else
				{
					przesuniecie = 1;
					int ostatniWiersz = -1;
					for (int i = 0; i < this.dataGridVal.SelectedRows.Count; i++)
					{
						if (ostatniWiersz < this.dataGridVal.SelectedRows[i].Index)
						{
							ostatniWiersz = this.dataGridVal.SelectedRows[i].Index;
						}
					}
					przesuniecie = ostatniWiersz - this.dataGridVal.CurrentRow.Index + 1;
				}
				this.dataGridVal.ClearSelection();
				if (this.dataGridVal.CurrentCell.RowIndex + przesuniecie < this.dataGridVal.Rows.Count)
				{
					this.dataGridVal.CurrentCell = this.dataGridVal.Rows[this.dataGridVal.CurrentCell.RowIndex + przesuniecie].Cells[this.dataGridVal.CurrentCell.ColumnIndex];
				}
				else
				{
					this.dataGridVal.CurrentCell = this.dataGridVal.Rows[this.dataGridVal.Rows.Count - 1].Cells[this.dataGridVal.CurrentCell.ColumnIndex];
				}
				this.dataGridVal.ClearSelection();
				this.dataGridVal.CurrentRow.Selected = true;
			}
		}

		private void ribbonButton3F_Click(object sender, EventArgs e)
		{
			if (this.Pomiar3FazowyClick != null)
			{
				// Passes true, so the rows are grouped by the three-phase count from
				// CzyMoznaWyslacDaneFazowe.
				List<Dictionary<string, string>> daneDowyslaniaDla1Fazy = this.WyznaczDaneDowyslaniaDla1Fazy(true, this.ListaTabel.SelectedNode.Name);
				this.Pomiar3FazowyClick(new EventArgDaneZmiernika(this.ObiektWyniki.GetTypMiernika, daneDowyslaniaDla1Fazy, this.ListaTabel.SelectedNode.Name));
				int przesuniecie = 0;
				if (this.dataGridVal.SelectedRows.Count == 1)
				{
					przesuniecie = daneDowyslaniaDla1Fazy.Count;
				}
				else
				{
					przesuniecie = 1;
					int ostatniWiersz = -1;
					for (int i = 0; i < this.dataGridVal.SelectedRows.Count; i++)
					{
						if (ostatniWiersz < this.dataGridVal.SelectedRows[i].Index)
						{
							ostatniWiersz = this.dataGridVal.SelectedRows[i].Index;
						}
					}
					przesuniecie = ostatniWiersz - this.dataGridVal.CurrentRow.Index + 1;
				}
				this.dataGridVal.ClearSelection();
				if (this.dataGridVal.CurrentCell.RowIndex + przesuniecie < this.dataGridVal.Rows.Count)
				{
					this.dataGridVal.CurrentCell = this.dataGridVal.Rows[this.dataGridVal.CurrentCell.RowIndex + przesuniecie].Cells[this.dataGridVal.CurrentCell.ColumnIndex];
				}
				else
				{
					this.dataGridVal.CurrentCell = this.dataGridVal.Rows[this.dataGridVal.Rows.Count - 1].Cells[this.dataGridVal.CurrentCell.ColumnIndex];
				}
				this.dataGridVal.ClearSelection();
				this.dataGridVal.CurrentRow.Selected = true;
			}
		}

		/// <summary>
		/// Closing only really closes the form when no file is open or the owner, parent window or
		/// application is closing.
		/// Otherwise it is just hidden, so the open file and its state survive until it is shown
		/// again.
		/// </summary>
		private void OknoDanych_FormClosing(object sender, FormClosingEventArgs e)
		{
			// UserClosing is not among these reasons, so a user closing the window with a file
			// open only hides it.
			if ((e.CloseReason == CloseReason.FormOwnerClosing || e.CloseReason == CloseReason.MdiFormClosing || e.CloseReason == CloseReason.ApplicationExitCall || e.CloseReason == CloseReason.WindowsShutDown || e.CloseReason == CloseReason.TaskManagerClosing) && this.ObiektWyniki != null)
			{
				this.ObiektWyniki.Close();
				this.ObiektWyniki = null;
			}
			if (this.ObiektWyniki == null)
			{
				e.Cancel = false;
				return;
			}
			// Cancelling and hiding keeps ObiektWyniki and the grid intact, so showing the form
			// again shows the same data.
			e.Cancel = true;
			base.Hide();
		}

		private void ribbonButtonOtworz_Click(object sender, EventArgs e)
		{
			this.OtworzProtokol();
		}

		private void OknoDanych_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void ribbonButtonCloseFile_Click(object sender, EventArgs e)
		{
			this.ZamknijPlikVal();
		}

		/// <summary>
		/// Clears the grid and meter lists before closing the results object, so no control stays
		/// bound to the data being released.
		/// </summary>
		private void ZamknijPlikVal()
		{
			if (this.ObiektWyniki != null)
			{
				// The data source is dropped before Wyniki.Close, so the grid stays unbound from
				// data being released.
				this.dataGridVal.DataSource = null;
				this.dataGridVal.Enabled = false;
				this.ListaTabel.Enabled = false;
				this.ListaTabel.Nodes.Clear();
				this.ComboBoxMierniki.Enabled = false;
				this.ComboBoxMierniki.Items.Clear();
				this.ComboBoxMierniki.Text = "";
				this.ObiektWyniki.Close();
				this.ObiektWyniki = null;
				// The menus are rebuilt after the reference is cleared, so the close and import
				// buttons turn off and the measurement tab goes away.
				this.PrzebudujGorneMenu();
			}
		}

		private void ribbonButtonNew_Click(object sender, EventArgs e)
		{
			this.UtworzPustyNowyPlik();
		}

		/// <summary>
		/// Creates an empty .val4 file and opens it. On failure the reference is dropped without
		/// Close, and the error text comes from the language resource.
		/// </summary>
		private void NowyPlikVal(string plik)
		{
			try
			{
				this.ZamknijPlikVal();
				// Creates the empty .val4 file on disk before it is opened as a standard meter
				// file.
				SelroVo.SelroVo.GenerateVAL4File(plik);
				Form mdiParent = this;
				if (base.MdiParent != null)
				{
					mdiParent = base.MdiParent;
				}
				this.ObiektWyniki = new Wyniki(plik, mdiParent, SelroVo.MeterTyp.ALLOWED_M_ONLY);
				this.ObiektWyniki.GetTransaction += this.ObiektWyniki_GetTransaction;
				// The meter list is filled here directly rather than through PrzebudujBoczneMenu,
				// so the left panel's collapsed state is left as it was.
				this.ComboBoxMierniki.Items.Clear();
				this.ComboBoxMierniki.Items.AddRange(this.ObiektWyniki.SpisOdczytanychMiernikow.ToArray());
				if (this.ComboBoxMierniki.Items.Count > 0)
				{
					this.ComboBoxMierniki.Enabled = true;
					this.ComboBoxMierniki.TabIndex = 0;
					this.ComboBoxMierniki.Text = this.ComboBoxMierniki.Items[0].ToString();
					this.ComboBoxMierniki_SelectedIndexChanged(null, null);
				}
			}
			catch (Exception ex)
			{
				Logger.WriteError("Problem z utworzeniem nowego pliku z danymi z miernika:" + ex.Message);
				MessageBox.Show(OknoDanych.napisy.ReadString(base.Name, "ErrorCreateNewFile", "ErrorCreateNewFile"));
				// ObiektWyniki is set to null first, so the ZamknijPlikVal call below does
				// nothing.
				this.ObiektWyniki = null;
				this.ZamknijPlikVal();
			}
			// Runs after both success and failure, so the buttons match whether a file ended up
			// open.
			this.PrzebudujGorneMenu();
		}

		private void ribbonButtonCopyCell_Click(object sender, EventArgs e)
		{
			// Only a non-empty current cell is sent. The payload also needs a selected node for
			// its function name.
			if (this.CellCopyClick != null && this.dataGridVal.CurrentCell != null && this.dataGridVal.CurrentCell.Value != null && !string.IsNullOrEmpty(this.dataGridVal.CurrentCell.Value.ToString()))
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary.Add("Cell_0", this.dataGridVal.CurrentCell.Value.ToString());
				List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
				list.Add(dictionary);
				// A single copied cell is sent under the key Cell_0 with meter type EMPTY.
				this.CellCopyClick(new EventArgDaneZmiernika(TypyMiernikow.EMPTY, list, this.ListaTabel.SelectedNode.Name));
			}
		}

		private void dataGridVal_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A double-click on a data cell copies it, but only while the copy button is enabled,
			// which means the host allows sending.
			if (e.RowIndex > -1 && e.ColumnIndex > -1 && this.ribbonButtonCopyCell.Enabled)
			{
				this.ribbonButtonCopyCell_Click(null, null);
			}
		}

		private void ribbonButtonLoggerChart_Click(object sender, EventArgs e)
		{
			this.ZrobWykres();
		}

		private void ZrobWykres()
		{
			this.Cursor = Cursors.WaitCursor;
			// A single selected row is taken as no selection, and the whole table is charted. Only
			// columns marked chart=true in the naming resource are plotted, against
			// LOG_TIME_SAMPLE.
			if (this.dataGridVal.SelectedRows.Count == 1)
			{
				this.dataGridVal.SelectAll();
			}
			List<string> kolumnyWykresu = new List<string>();
			for (int i = 0; i < this.dataGridVal.Columns.Count; i++)
			{
				// Compared case-insensitively. A missing chart entry defaults to "false", so that
				// column is not plotted.
				if (OknoDanych.KolumnIni.ReadStringExactValue(this.tagActualSelectMiernikInkolumnsIni, this.dataGridVal.Columns[i].Name.ToString(), "chart", "false").ToLower() == ("true".ToLower()))
				{
					kolumnyWykresu.Add(this.dataGridVal.Columns[i].Name);
				}
			}
			// The naming section is the one NazwijKolumny stored for the table now loaded, so the
			// chart flags match that meter type.
			FrmWykres.Show(this, ref this.dataGridVal, "LOG_TIME_SAMPLE", kolumnyWykresu.ToArray(), OknoDanych.napisy.ReadString(base.Name, "ChartTitle", "ChartTitle"));
			this.Cursor = Cursors.Default;
		}

		private void buttonExcel_Click(object sender, EventArgs e)
		{
			if (this.ObiektWyniki != null)
			{
				this.Cursor = Cursors.WaitCursor;
				// The grid is passed by reference, so the export takes whatever the grid currently
				// shows.
				this.ObiektWyniki.ExportToExcell(ref this.dataGridVal);
				this.Cursor = Cursors.Default;
			}
		}

		private void buttonExportToTXT_Click(object sender, EventArgs e)
		{
			if (this.ObiektWyniki != null)
			{
				this.Cursor = Cursors.WaitCursor;
				this.ObiektWyniki.ExportToTXT(ref this.dataGridVal);
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Lets the host pull the same payload the add button sends. Returns null when no node is
		/// selected, and a file must be open.
		/// </summary>
		public EventArgDaneZmiernika DajZaznaczoneDane()
		{
			if (this.ListaTabel.SelectedNode != null)
			{
				return new EventArgDaneZmiernika(this.ObiektWyniki.GetTypMiernika, this.WyznaczDaneDowyslania(), this.ListaTabel.SelectedNode.Name);
			}
			return null;
		}

		private void OknoDanych_Shown(object sender, EventArgs e)
		{
			// As an MDI child the form drops its control box and its minimise and maximise boxes.
			if (base.IsMdiChild)
			{
				base.ControlBox = false;
				base.MinimizeBox = false;
				base.MaximizeBox = false;
			}
		}

		public void ExpandAllFunction()
		{
			// Expands only while the tree is enabled, which means a meter's functions are loaded.
			if (this.ListaTabel.Enabled)
			{
				this.ListaTabel.ExpandAll();
			}
		}

		private void dataGridVal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex > -1 && e.Value != null)
			{
				// Boolean values are shown as (+) and (-) instead of True and False.
				if (e.Value.ToString() == bool.TrueString)
				{
					e.Value = "(+)";
					return;
				}
				if (e.Value.ToString() == bool.FalseString)
				{
					e.Value = "(-)";
				}
			}
		}

		private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
		{
			// Rejects a chosen path that the project-file directory check refuses, and keeps the
			// dialog open.
			e.Cancel = !ApplicationDataAndAccesInSystem.CanUseThisDirectoryToSaveUserProjectFile(this.saveFileDialog1.FileName);
		}

		private event OknoDanych.ChangedEventHandler PAT80xSettingRun;

		public void PAT80xSettingRunOn(OknoDanych.ChangedEventHandler clickFunction)
		{
			if (clickFunction != null)
			{
				// Only one handler is kept. Each call replaces the previous one, and null hides
				// the settings group.
				this.PAT80xSettingRun = new OknoDanych.ChangedEventHandler(clickFunction.Invoke);
				this.groupPAT80x.Visible = true;
				return;
			}
			this.PAT80xSettingRun = null;
			this.groupPAT80x.Visible = false;
		}

		private void buttonPAT80xSetting_Click(object sender, EventArgs e)
		{
			if (this.PAT80xSettingRun != null)
			{
				this.PAT80xSettingRun();
			}
		}

		private void buttonMinimaliseForm_Click(object sender, EventArgs e)
		{
			base.SuspendLayout();
			// An empty rectangle means the window is at full size. The bounds are stored so the
			// second click can restore them.
			if (this.obszarOkna.IsEmpty)
			{
				this.obszarOkna.X = base.Left;
				this.obszarOkna.Y = base.Top;
				this.obszarOkna.Width = base.Width;
				this.obszarOkna.Height = base.Height;
				// Example: a 683 px wide form with Left 100 has Right 783, so it becomes 250 px
				// wide at Left 533, keeping the right edge in place.
				int szerokoscMin = 250;
				if (base.Width > szerokoscMin)
				{
					base.Left = base.Right - szerokoscMin;
					base.Width = szerokoscMin;
					// The height is set to the width minus the client width, which is the frame
					// size, so only the title bar stays visible.
					base.Height = base.Width - base.ClientRectangle.Width;
				}
				// The button now shows the restore glyph. The next click takes the else branch.
				this.buttonMinimaliseForm.Type = PaletteButtonSpecStyle.FormMax;
			}
			else
			{
				base.Left = this.obszarOkna.Left;
				base.Top = this.obszarOkna.Top;
				base.Width = this.obszarOkna.Width;
				base.Height = this.obszarOkna.Height;
				// Resetting to Empty marks the window as full size again, so the next click
				// shrinks it. A form 250 px wide or narrower still stores its bounds and only
				// swaps the glyph.
				this.obszarOkna = Rectangle.Empty;
				this.buttonMinimaliseForm.Type = PaletteButtonSpecStyle.FormMin;
			}
			base.ResumeLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires every event handler above except the Nazwa cell-enter
		/// method. The grid, tree, meter list and phase buttons start disabled, the PAT80x group
		/// starts hidden, and all three ribbon tabs are added, with the form's constructor later
		/// removing the logger tab.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterDataWindow.OknoDanych));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ComboBoxMierniki = new System.Windows.Forms.ComboBox();
            this.ListaTabel = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dataGridVal = new System.Windows.Forms.DataGridView();
            this.ContextMenuDV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripUnselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ribbonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.OpenDialogVAL = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabPage1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.ribbonGroupNazwa = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.PokazNazwy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribbonGroupLinia = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.toolStripDodajPomiar = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.toolStripWstawPomiar = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.toolStripAktualizujPomiar = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribbonButtonCopyCell = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribbonGroupFazy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribonbuttonL1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribonbuttonL2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribonbuttonL3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribbonButton3F = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabPage2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.ribbonGroupOdczyt = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribbonButtonOtworz = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.OdczytDanych = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribbonButtonImportFromFile = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribbonButtonCloseFile = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribbonGroupExport = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.DrukujButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonExcel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonExportToTXT = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupPAT80x = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple10 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonPAT80xSetting = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabPageLogger = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.ribbonGroupLoggerAnalizaDanych = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple9 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribbonButtonLoggerChart = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonMinimaliseForm = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridVal)).BeginInit();
            this.ContextMenuDV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonPanel1)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            this.SuspendLayout();
            // splitContainer1
            this.splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 115);
            this.splitContainer1.Name = "splitContainer1";
            // splitContainer1.Panel1
            this.splitContainer1.Panel1.BackColor = Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.ComboBoxMierniki);
            this.splitContainer1.Panel1.Controls.Add(this.ListaTabel);
            // splitContainer1.Panel2
            this.splitContainer1.Panel2.Controls.Add(this.dataGridVal);
            this.splitContainer1.Panel2.Controls.Add(this.ribbonPanel1);
            this.splitContainer1.Size = new Size(683, 339);
            this.splitContainer1.SplitterDistance = 224;
            this.splitContainer1.TabIndex = 1;
            // ComboBoxMierniki
            this.ComboBoxMierniki.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ComboBoxMierniki.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxMierniki.Enabled = false;
            this.ComboBoxMierniki.FlatStyle = FlatStyle.System;
            this.ComboBoxMierniki.FormattingEnabled = true;
            this.ComboBoxMierniki.Location = new Point(0, 0);
            this.ComboBoxMierniki.Name = "ComboBoxMierniki";
            this.ComboBoxMierniki.Size = new Size(224, 21);
            this.ComboBoxMierniki.TabIndex = 1;
            this.ComboBoxMierniki.SelectedIndexChanged += this.ComboBoxMierniki_SelectedIndexChanged;
            // ListaTabel
            this.ListaTabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ListaTabel.BorderStyle = BorderStyle.None;
            this.ListaTabel.Enabled = false;
            this.ListaTabel.FullRowSelect = true;
            this.ListaTabel.HideSelection = false;
            this.ListaTabel.HotTracking = true;
            this.ListaTabel.ImageIndex = 0;
            this.ListaTabel.ImageList = this.imageList1;
            this.ListaTabel.Location = new Point(0, 27);
            this.ListaTabel.Name = "ListaTabel";
            this.ListaTabel.SelectedImageIndex = 3;
            this.ListaTabel.ShowNodeToolTips = true;
            this.ListaTabel.Size = new Size(224, 312);
            this.ListaTabel.TabIndex = 0;
            this.ListaTabel.AfterSelect += this.ListaTabel_AfterSelect;
            // imageList1
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Box_Full.ico");
            this.imageList1.Images.SetKeyName(1, "folder_blue_scheduled_tasks.ico");
            this.imageList1.Images.SetKeyName(2, "Calendar.ico");
            this.imageList1.Images.SetKeyName(3, "Find.ico");
            // dataGridVal
            this.dataGridVal.AllowUserToAddRows = false;
            this.dataGridVal.AllowUserToDeleteRows = false;
            this.dataGridVal.AllowUserToResizeRows = false;
            this.dataGridVal.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridVal.BorderStyle = BorderStyle.None;
            this.dataGridVal.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = Color.DarkOrange;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridVal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridVal.ColumnHeadersHeight = 36;
            this.dataGridVal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridVal.ContextMenuStrip = this.ContextMenuDV;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.Orange;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridVal.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridVal.Dock = DockStyle.Fill;
            this.dataGridVal.Enabled = false;
            this.dataGridVal.EnableHeadersVisualStyles = false;
            this.dataGridVal.GridColor = SystemColors.InactiveCaption;
            this.dataGridVal.Location = new Point(0, 0);
            this.dataGridVal.Name = "dataGridVal";
            this.dataGridVal.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = Color.DarkOrange;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridVal.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridVal.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridVal.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridVal.Size = new Size(455, 319);
            this.dataGridVal.TabIndex = 0;
            this.dataGridVal.CellBeginEdit += this.dataGridVal_CellBeginEdit;
            this.dataGridVal.CellDoubleClick += this.dataGridVal_CellDoubleClick;
            this.dataGridVal.CellMouseDown += this.dataGridVal_CellMouseDown;
            this.dataGridVal.CellFormatting += this.dataGridVal_CellFormatting;
            this.dataGridVal.CellValidating += this.dataGridVal_CellValidating;
            this.dataGridVal.CellEndEdit += this.dataGridVal_CellEndEdit;
            this.dataGridVal.CellPainting += this.dataGridVal_CellPainting;
            this.dataGridVal.EditingControlShowing += this.dataGridVal_EditingControlShowing;
            this.dataGridVal.KeyDown += this.dataGridVal_KeyDown;
            this.dataGridVal.SelectionChanged += this.dataGridVal_SelectionChanged;
            // ContextMenuDV
            this.ContextMenuDV.Font = new Font("Segoe UI", 9F);
            this.ContextMenuDV.Items.AddRange(new ToolStripItem[] {
            this.ToolStripSelectAll,
            this.ToolStripUnselectAll});
            this.ContextMenuDV.Name = "contextMenuStrip1";
            this.ContextMenuDV.Size = new Size(182, 48);
            this.ContextMenuDV.Opening += this.ContextMenuDV_Opening;
            // ToolStripSelectAll
            this.ToolStripSelectAll.Name = "ToolStripSelectAll";
            this.ToolStripSelectAll.Size = new Size(181, 22);
            this.ToolStripSelectAll.Text = "ToolStripSelectAll";
            this.ToolStripSelectAll.Click += this.ToolStripSelectAll_Click;
            // ToolStripUnselectAll
            this.ToolStripUnselectAll.Name = "ToolStripUnselectAll";
            this.ToolStripUnselectAll.Size = new Size(181, 22);
            this.ToolStripUnselectAll.Text = "ToolStripUnselectAll";
            this.ToolStripUnselectAll.Click += this.ToolStripUnselectAll_Click;
            // ribbonPanel1
            this.ribbonPanel1.AutoSize = true;
            this.ribbonPanel1.Controls.Add(this.labelStatus);
            this.ribbonPanel1.Dock = DockStyle.Bottom;
            this.ribbonPanel1.Location = new Point(0, 319);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new Size(455, 20);
            this.ribbonPanel1.TabIndex = 2;
            this.ribbonPanel1.Tag = "ribbonPanel1";
            // labelStatus
            this.labelStatus.Dock = DockStyle.Top;
            this.labelStatus.LabelStyle = LabelStyle.NormalPanel;
            this.labelStatus.Location = new Point(0, 0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(455, 20);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Tag = "labelStatus";
            this.labelStatus.Values.Text = "labelStatus";
            // OpenDialogVAL
            this.OpenDialogVAL.DefaultExt = "*.VAL4";
            this.OpenDialogVAL.Filter = "*.VAL4;*.VAL|*.val4;*.val;*.VAL4;*.VAL|*.*|*.*";
            // saveFileDialog1
            this.saveFileDialog1.FileOk += this.saveFileDialog1_FileOk;
            // dataGridViewComboBoxColumn1
            this.dataGridViewComboBoxColumn1.HeaderText = "Column1";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.ReadOnly = true;
            this.dataGridViewComboBoxColumn1.Width = 53;
            // kryptonRibbon1
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Below;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPageLogger});
            this.kryptonRibbon1.SelectedTab = this.tabPage2;
            this.kryptonRibbon1.Size = new Size(683, 115);
            this.kryptonRibbon1.TabIndex = 5;
            // tabPage1
            this.tabPage1.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.ribbonGroupNazwa,
            this.ribbonGroupLinia,
            this.ribbonGroupFazy});
            this.tabPage1.Tag = "tabPage1";
            this.tabPage1.Text = "tabPage1";
            // ribbonGroupNazwa
            this.ribbonGroupNazwa.DialogBoxLauncher = false;
            this.ribbonGroupNazwa.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            this.ribbonGroupNazwa.Tag = "ribbonGroupNazwa";
            this.ribbonGroupNazwa.TextLine1 = "ribbonGroupNazwa";
            // kryptonRibbonGroupTriple1
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.PokazNazwy});
            this.kryptonRibbonGroupTriple1.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // PokazNazwy
            this.PokazNazwy.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.PokazNazwy.ImageLarge = ((Image)(resources.GetObject("PokazNazwy.ImageLarge")));
            this.PokazNazwy.Tag = "PokazNazwy";
            this.PokazNazwy.TextLine1 = "PokazNazwy";
            this.PokazNazwy.Click += this.PokazNazwy_CheckedChanged;
            // ribbonGroupLinia
            this.ribbonGroupLinia.DialogBoxLauncher = false;
            this.ribbonGroupLinia.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2,
            this.kryptonRibbonGroupSeparator2,
            this.kryptonRibbonGroupTriple3});
            this.ribbonGroupLinia.Tag = "ribbonGroupLinia";
            this.ribbonGroupLinia.TextLine1 = "ribbonGroupLinia";
            // kryptonRibbonGroupTriple2
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.toolStripDodajPomiar,
            this.toolStripWstawPomiar,
            this.toolStripAktualizujPomiar});
            this.kryptonRibbonGroupTriple2.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // toolStripDodajPomiar
            this.toolStripDodajPomiar.ImageLarge = ((Image)(resources.GetObject("toolStripDodajPomiar.ImageLarge")));
            this.toolStripDodajPomiar.ImageSmall = ((Image)(resources.GetObject("toolStripDodajPomiar.ImageSmall")));
            this.toolStripDodajPomiar.Tag = "toolStripDodajPomiar";
            this.toolStripDodajPomiar.TextLine1 = "toolStripDodajPomiar";
            this.toolStripDodajPomiar.Click += this.DodajDaneButton1_Click_3;
            // toolStripWstawPomiar
            this.toolStripWstawPomiar.ImageLarge = ((Image)(resources.GetObject("toolStripWstawPomiar.ImageLarge")));
            this.toolStripWstawPomiar.ImageSmall = ((Image)(resources.GetObject("toolStripWstawPomiar.ImageSmall")));
            this.toolStripWstawPomiar.Tag = "toolStripWstawPomiar";
            this.toolStripWstawPomiar.TextLine1 = "toolStripWstawPomiar";
            this.toolStripWstawPomiar.Click += this.toolStripWstawPomiar_Click;
            // toolStripAktualizujPomiar
            this.toolStripAktualizujPomiar.ImageLarge = ((Image)(resources.GetObject("toolStripAktualizujPomiar.ImageLarge")));
            this.toolStripAktualizujPomiar.ImageSmall = ((Image)(resources.GetObject("toolStripAktualizujPomiar.ImageSmall")));
            this.toolStripAktualizujPomiar.Tag = "toolStripAktualizujPomiar";
            this.toolStripAktualizujPomiar.TextLine1 = "toolStripAktualizujPomiar";
            this.toolStripAktualizujPomiar.Click += this.toolStripAktualizujPomiar_Click;
            // kryptonRibbonGroupTriple3
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribbonButtonCopyCell});
            this.kryptonRibbonGroupTriple3.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // ribbonButtonCopyCell
            this.ribbonButtonCopyCell.ImageLarge = ((Image)(resources.GetObject("ribbonButtonCopyCell.ImageLarge")));
            this.ribbonButtonCopyCell.Tag = "ribbonButtonCopyCell";
            this.ribbonButtonCopyCell.TextLine1 = "ribbonButtonCopyCell";
            this.ribbonButtonCopyCell.Click += this.ribbonButtonCopyCell_Click;
            // ribbonGroupFazy
            this.ribbonGroupFazy.DialogBoxLauncher = false;
            this.ribbonGroupFazy.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple4,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple5});
            this.ribbonGroupFazy.Tag = "ribbonGroupFazy";
            this.ribbonGroupFazy.TextLine1 = "ribbonGroupFazy";
            // kryptonRibbonGroupTriple4
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribonbuttonL1,
            this.ribonbuttonL2,
            this.ribonbuttonL3});
            this.kryptonRibbonGroupTriple4.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // ribonbuttonL1
            this.ribonbuttonL1.Enabled = false;
            this.ribonbuttonL1.ImageLarge = null;
            this.ribonbuttonL1.ImageSmall = ((Image)(resources.GetObject("ribonbuttonL1.ImageSmall")));
            this.ribonbuttonL1.Tag = "ribonbuttonL1";
            this.ribonbuttonL1.TextLine1 = "ribonbuttonL1";
            this.ribonbuttonL1.Click += this.ribonbuttonL1_Click;
            // ribonbuttonL2
            this.ribonbuttonL2.Enabled = false;
            this.ribonbuttonL2.ImageLarge = null;
            this.ribonbuttonL2.ImageSmall = ((Image)(resources.GetObject("ribonbuttonL2.ImageSmall")));
            this.ribonbuttonL2.Tag = "ribonbuttonL2";
            this.ribonbuttonL2.TextLine1 = "ribonbuttonL2";
            this.ribonbuttonL2.Click += this.ribonbuttonL2_Click;
            // ribonbuttonL3
            this.ribonbuttonL3.Enabled = false;
            this.ribonbuttonL3.ImageLarge = null;
            this.ribonbuttonL3.ImageSmall = ((Image)(resources.GetObject("ribonbuttonL3.ImageSmall")));
            this.ribonbuttonL3.Tag = "ribonbuttonL3";
            this.ribonbuttonL3.TextLine1 = "ribonbuttonL3";
            this.ribonbuttonL3.Click += this.ribonbuttonL3_Click;
            // kryptonRibbonGroupTriple5
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribbonButton3F});
            // ribbonButton3F
            this.ribbonButton3F.Enabled = false;
            this.ribbonButton3F.ImageLarge = ((Image)(resources.GetObject("ribbonButton3F.ImageLarge")));
            this.ribbonButton3F.ImageSmall = ((Image)(resources.GetObject("ribbonButton3F.ImageSmall")));
            this.ribbonButton3F.Tag = "ribbonButton3F";
            this.ribbonButton3F.TextLine1 = "ribbonButton3F";
            this.ribbonButton3F.Click += this.ribbonButton3F_Click;
            // tabPage2
            this.tabPage2.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.ribbonGroupOdczyt,
            this.ribbonGroupExport,
            this.groupPAT80x});
            this.tabPage2.Tag = "tabPage2";
            this.tabPage2.Text = "tabPage2";
            // ribbonGroupOdczyt
            this.ribbonGroupOdczyt.DialogBoxLauncher = false;
            this.ribbonGroupOdczyt.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple6,
            this.kryptonRibbonGroupTriple7});
            this.ribbonGroupOdczyt.Tag = "ribbonGroupOdczyt";
            this.ribbonGroupOdczyt.TextLine1 = "ribbonGroupOdczyt";
            // kryptonRibbonGroupTriple6
            this.kryptonRibbonGroupTriple6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribbonButtonOtworz,
            this.OdczytDanych,
            this.ribbonButtonImportFromFile});
            // ribbonButtonOtworz
            this.ribbonButtonOtworz.ImageLarge = ((Image)(resources.GetObject("ribbonButtonOtworz.ImageLarge")));
            this.ribbonButtonOtworz.ImageSmall = ((Image)(resources.GetObject("ribbonButtonOtworz.ImageSmall")));
            this.ribbonButtonOtworz.Tag = "ribbonButtonOtworz";
            this.ribbonButtonOtworz.TextLine1 = "ribbonButtonOtworz";
            this.ribbonButtonOtworz.Click += this.ribbonButtonOtworz_Click;
            // OdczytDanych
            this.OdczytDanych.ImageLarge = ((Image)(resources.GetObject("OdczytDanych.ImageLarge")));
            this.OdczytDanych.ImageSmall = ((Image)(resources.GetObject("OdczytDanych.ImageSmall")));
            this.OdczytDanych.Tag = "OdczytDanych";
            this.OdczytDanych.TextLine1 = "OdczytDanych";
            this.OdczytDanych.Click += this.PobierzDaneButton1_Click_1;
            // ribbonButtonImportFromFile
            this.ribbonButtonImportFromFile.ImageLarge = ((Image)(resources.GetObject("ribbonButtonImportFromFile.ImageLarge")));
            this.ribbonButtonImportFromFile.ImageSmall = ((Image)(resources.GetObject("ribbonButtonImportFromFile.ImageSmall")));
            this.ribbonButtonImportFromFile.Tag = "ribbonButtonImportFromFile";
            this.ribbonButtonImportFromFile.TextLine1 = "ribbonButtonImportFromFile";
            this.ribbonButtonImportFromFile.Click += this.ribbonButtonImportFromFile_Click;
            // kryptonRibbonGroupTriple7
            this.kryptonRibbonGroupTriple7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribbonButtonCloseFile});
            // ribbonButtonCloseFile
            this.ribbonButtonCloseFile.ImageLarge = ((Image)(resources.GetObject("ribbonButtonCloseFile.ImageLarge")));
            this.ribbonButtonCloseFile.ImageSmall = ((Image)(resources.GetObject("ribbonButtonCloseFile.ImageSmall")));
            this.ribbonButtonCloseFile.Tag = "ribbonButtonCloseFile";
            this.ribbonButtonCloseFile.TextLine1 = "ribbonButtonCloseFile";
            this.ribbonButtonCloseFile.Click += this.ribbonButtonCloseFile_Click;
            // ribbonGroupExport
            this.ribbonGroupExport.DialogBoxLauncher = false;
            this.ribbonGroupExport.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple8});
            this.ribbonGroupExport.Tag = "ribbonGroupExport";
            this.ribbonGroupExport.TextLine1 = "ribbonGroupExport";
            // kryptonRibbonGroupTriple8
            this.kryptonRibbonGroupTriple8.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.DrukujButton,
            this.buttonExcel,
            this.buttonExportToTXT});
            // DrukujButton
            this.DrukujButton.ImageLarge = ((Image)(resources.GetObject("DrukujButton.ImageLarge")));
            this.DrukujButton.ImageSmall = ((Image)(resources.GetObject("DrukujButton.ImageSmall")));
            this.DrukujButton.Tag = "DrukujButton";
            this.DrukujButton.TextLine1 = "DrukujButton";
            this.DrukujButton.Click += this.DrukujButton1_Click_2;
            // buttonExcel
            this.buttonExcel.ImageLarge = ((Image)(resources.GetObject("buttonExcel.ImageLarge")));
            this.buttonExcel.ImageSmall = ((Image)(resources.GetObject("buttonExcel.ImageSmall")));
            this.buttonExcel.Tag = "buttonExcel";
            this.buttonExcel.TextLine1 = "buttonExcel";
            this.buttonExcel.Click += this.buttonExcel_Click;
            // buttonExportToTXT
            this.buttonExportToTXT.ImageLarge = ((Image)(resources.GetObject("buttonExportToTXT.ImageLarge")));
            this.buttonExportToTXT.ImageSmall = ((Image)(resources.GetObject("buttonExportToTXT.ImageSmall")));
            this.buttonExportToTXT.Tag = "buttonExportToTXT";
            this.buttonExportToTXT.TextLine1 = "buttonExportToTXT";
            this.buttonExportToTXT.Click += this.buttonExportToTXT_Click;
            // groupPAT80x
            this.groupPAT80x.DialogBoxLauncher = false;
            this.groupPAT80x.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple10});
            this.groupPAT80x.Tag = "groupPAT80x";
            this.groupPAT80x.TextLine1 = "groupPAT80x";
            this.groupPAT80x.Visible = false;
            // kryptonRibbonGroupTriple10
            this.kryptonRibbonGroupTriple10.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPAT80xSetting});
            // buttonPAT80xSetting
            this.buttonPAT80xSetting.ImageLarge = ((Image)(resources.GetObject("buttonPAT80xSetting.ImageLarge")));
            this.buttonPAT80xSetting.ImageSmall = ((Image)(resources.GetObject("buttonPAT80xSetting.ImageSmall")));
            this.buttonPAT80xSetting.Tag = "buttonPAT80xSetting";
            this.buttonPAT80xSetting.TextLine1 = "buttonPAT80xSetting";
            this.buttonPAT80xSetting.Click += this.buttonPAT80xSetting_Click;
            // tabPageLogger
            this.tabPageLogger.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.ribbonGroupLoggerAnalizaDanych});
            this.tabPageLogger.Tag = "tabPageLogger";
            this.tabPageLogger.Text = "tabPageLogger";
            // ribbonGroupLoggerAnalizaDanych
            this.ribbonGroupLoggerAnalizaDanych.DialogBoxLauncher = false;
            this.ribbonGroupLoggerAnalizaDanych.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple9});
            this.ribbonGroupLoggerAnalizaDanych.Tag = "ribbonGroupLoggerAnalizaDanych";
            this.ribbonGroupLoggerAnalizaDanych.TextLine1 = "ribbonGroupLoggerAnalizaDanych";
            // kryptonRibbonGroupTriple9
            this.kryptonRibbonGroupTriple9.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribbonButtonLoggerChart});
            // ribbonButtonLoggerChart
            this.ribbonButtonLoggerChart.ImageLarge = ((Image)(resources.GetObject("ribbonButtonLoggerChart.ImageLarge")));
            this.ribbonButtonLoggerChart.ImageSmall = ((Image)(resources.GetObject("ribbonButtonLoggerChart.ImageSmall")));
            this.ribbonButtonLoggerChart.Tag = "ribbonButtonLoggerChart";
            this.ribbonButtonLoggerChart.TextLine1 = "ribbonButtonLoggerChart";
            this.ribbonButtonLoggerChart.Click += this.ribbonButtonLoggerChart_Click;
            // buttonMinimaliseForm
            this.buttonMinimaliseForm.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
            this.buttonMinimaliseForm.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonMinimaliseForm.Tag = "buttonMinimaliseForm";
            this.buttonMinimaliseForm.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.FormMax;
            this.buttonMinimaliseForm.UniqueName = "9C61171A00C04A11D0910178266F785E";
            this.buttonMinimaliseForm.Click += this.buttonMinimaliseForm_Click;
            // OknoDanych
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonMinimaliseForm});
            this.ClientSize = new Size(683, 454);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.kryptonRibbon1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoDanych";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "OknoDanych";
            this.Load += this.OknoDanych_Load;
            this.Shown += this.OknoDanych_Shown;
            this.FormClosing += this.OknoDanych_FormClosing;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridVal)).EndInit();
            this.ContextMenuDV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonPanel1)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		/// <summary>
		/// The single open results file. Null means no file is open, and OtworzPlikVal,
		/// OtworzPlikDPE and NowyPlikVal call ZamknijPlikVal before replacing it.
		/// </summary>
		private Wyniki ObiektWyniki;

		internal static string KatalogRoboczy;

		private bool _compactMode;

		public static string AboutUser = "";

		internal static myDefaultSetting MeterDataWindoDefaultSetting;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab _zewnetrznaZakladka;

		private DataTable punktyPomiarowe;

		/// <summary>
		/// These statics are shared by all instances. A later instance built with another language
		/// replaces the text and column names for every open window.
		/// </summary>
		internal static System.Reflection.Assembly zasoby;

		internal static Lang napisy;

		/// <summary>
		/// Names offered in the Nazwa combo column. Items are added when tables load and when an
		/// unknown name is typed.
		/// </summary>
		private List<string> ListaCombo = new List<string>();

		private static Napisy KolumnIni;

		/// <summary>
		/// Set by NazwijKolumny to the naming section of the loaded table's meter type and read
		/// again by ZrobWykres.
		/// </summary>
		private string tagActualSelectMiernikInkolumnsIni;

		/// <summary>
		/// Public, with both kinds allowed by default. The constructors may narrow it, and it
		/// drives the open-dialog filters and the download dialog.
		/// </summary>
		public SelroVo.MeterTyp ObslugiwaneTypyMiernika = SelroVo.MeterTyp.ALLOWED_PAT_AND_M;

		/// <summary>
		/// Empty means the window is at full size. Otherwise it holds the bounds to restore.
		/// </summary>
		private Rectangle obszarOkna = Rectangle.Empty;

		private System.ComponentModel.IContainer components;

		private SplitContainer splitContainer1;

		private TreeView ListaTabel;

		private DataGridView dataGridVal;

		private OpenFileDialog OpenDialogVAL;

		private ComboBox ComboBoxMierniki;

		private SaveFileDialog saveFileDialog1;

		private ImageList imageList1;

		private ContextMenuStrip ContextMenuDV;

		private ToolStripMenuItem ToolStripSelectAll;

		private ToolStripMenuItem ToolStripUnselectAll;

		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;

		private ToolTip toolTip1;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabPage1;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribbonGroupNazwa;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton PokazNazwy;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribbonGroupLinia;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton toolStripDodajPomiar;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton toolStripWstawPomiar;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton toolStripAktualizujPomiar;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonCopyCell;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribbonGroupFazy;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribonbuttonL1;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribonbuttonL2;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribonbuttonL3;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButton3F;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabPage2;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribbonGroupOdczyt;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonOtworz;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton OdczytDanych;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonImportFromFile;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonCloseFile;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribbonGroupExport;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton DrukujButton;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonExcel;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonExportToTXT;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabPageLogger;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribbonGroupLoggerAnalizaDanych;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonLoggerChart;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupPAT80x;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple10;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonPAT80xSetting;

		private ButtonSpecAny buttonMinimaliseForm;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;

		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;

		private KryptonPanel ribbonPanel1;

		private KryptonLabel labelStatus;

		public delegate void ChangedEventHandler();

		public delegate bool CzyMoznaWyslacDaneDelegat();

		/// <summary>
		/// The host fills the rows needed per single-phase entry and per three-phase entry. Callers
		/// start both at -1 and treat a value of zero or less as not available.
		/// </summary>
		public delegate void CzyMoznaWyslacDaneFazoweDelegat(out int _ilePotrzebaDanychFazowy, out int _ilePotrzebaDanych3Fazowych);

		public delegate void OnCellCopyEventDelegate(EventArgDaneZmiernika e);

		public delegate void OnDodajFaza1EventDelegate(EventArgDaneZmiernika e);

		public delegate void OnDodajFaza2EventDelegate(EventArgDaneZmiernika e);

		public delegate void OnDodajFaza3EventDelegate(EventArgDaneZmiernika e);

		public delegate void OnDodajPomiar3FazowyEventDelegate(EventArgDaneZmiernika e);

		public delegate void OnDodajPomiarEventHendler(EventArgDaneZmiernika e);

		public delegate string OnGetPINMeterEventDelegate(string serial);

		public delegate OleDbTransaction OnGettransactionEventDelegate();

		public delegate void OnNadpiszPomiarEventDelegate(EventArgDaneZmiernika e);

		public delegate void OnWstawPomiarEventHendler(EventArgDaneZmiernika e);
	}
}
