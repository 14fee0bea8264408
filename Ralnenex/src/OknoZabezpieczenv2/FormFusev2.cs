/*
 * A modal dialog for choosing a protective device in three linked grids: device names (dgvFuse),
 * their types (dgvName) and the ratings for the chosen type (dgvCharacteristic), each filled from
 * the BazaFusesMDBv2 database according to the RCD/other radio choice. A change in one grid calls
 * LoadDataSourceDataGridView to rebind the grids after it. SelectionChanged handlers are detached
 * while grids are rebound or selected in code, so one reload does not set off another. All
 * selections are written into the working copy _fuseUsed, and ReloadFuse derives Ia from it. The
 * firstLoad flag blocks the selection handlers until the Load event, so both constructors can bind
 * and restore the selection without reacting to it. OpenFormFusev2 and LoadFusev2 are static entry
 * points, with older overloads that copy the result into separate strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using mRibbon;
using OknoZabezpieczenv2;
using System.Globalization;

namespace OknoZabezpieczenv2
{
	//*****************************************************************************
	public partial class FormFusev2 : Form
	{
		#region Field

		/// <summary>
		/// Grid column names used to read and select rows; each grid's columns are built from the
		/// global column options, so these must match names listed there.
		/// </summary>
		const string _columnnameCharacteristic = "Cha_In";
		const string _columnnameFuse = "Fus_Name";
		const string _columnnameName = "Nam_Char";

		/// <summary>
		/// Type-ahead buffer for the fuse grid: keys typed in dgvFuse are appended here and
		/// mirrored into the hidden textBox1; it is cleared by arrows, Escape, clicks, leaving a
		/// grid and switching RCD mode.
		/// </summary>
		private string searchFuse = "";
		/// <summary>
		/// Stays true through both constructors so the SelectElementChanged* methods ignore
		/// selection changes made while binding; FormFusev2_Load sets it to false.
		/// </summary>
		private bool firstLoad = true;
		/// <summary>
		/// When set from the passed fuse, the RCD/other radio buttons are disabled so the device
		/// kind cannot be changed.
		/// </summary>
		private bool _preventMultimod = false;
		/// <summary>
		/// Decremented before the fuse grid is cleared and incremented after it is rebound in
		/// LoadDataSourceDataGridView.
		/// </summary>
		private int _counter = 0;

		/// <summary>
		/// Working copy that every selection writes into; OpenFormFusev2 hands it back to the
		/// caller only on OK.
		/// </summary>
		private Fusev2 _fuseUsed = new Fusev2();
		BazaFusesMDBv2 _BazaFusesMdb2;

		#endregion

		#region Property

		/// <summary>
		/// Exposes the working copy itself, not a new copy, so changes through it (as in LoadRcdIn)
		/// alter the result.
		/// </summary>
		public Fusev2 FuseUsed
		{
			get
			{
				return _fuseUsed;
			}
		}

		#endregion

		#region Constructor

		//*****************************************************************************
		public FormFusev2(Fusev2 fuse, BazaFusesMDBv2 bazaFusesMDBv2)
			: this(bazaFusesMDBv2)
		{
			// The chained constructor has already bound the grids using the default fuse. From
			// here on, every step works on a copy of the fuse passed in.
			_fuseUsed = new Fusev2(fuse);
			// GlobalMode is set again after copying; SetFormGlobaMode reads it in Load to hide the
			// cancel button and the bottom info panel.
			_fuseUsed.GlobalMode = fuse.GlobalMode;

			// Ta defaults to "0,5" when unset, before anything reads Ta1000 through GetMultiplier.
			MakeTa();

			_preventMultimod = fuse.PreventMultimod;
			// SetRadioButtonRcd sets RCD from the passed fuse and rebinds all three grids for that
			// kind before LoadFuse restores the selection.
			MakeRadioButtonRcd(fuse.RCD);
			MakeComboboxRcd();

			// LoadFuse selects the stored name, type and rating; ReloadFuse and EndFusev2 then
			// derive Ia, range, Ido, locks and T2idn from that selection.
			LoadFuse(fuse);
			ReloadFuse();

			EndFusev2();
		}

		public FormFusev2(BazaFusesMDBv2 bazaFusesMDBv2)
		{
			// The database must be stored before MakeDataGridViews, since that first binding
			// queries it.
			_BazaFusesMdb2 = bazaFusesMDBv2;
			InitializeComponent();
			SetStyleAndLang();
			// Binds the grids with the default Fusev2 (RCD not yet set), so the first fuse row and
			// its types are loaded even when no fuse is passed.
			MakeDataGridViews();
			MakeRibbonButtons();
		}
		#endregion

		#region Method
		//*****************************************************************************
		internal static void LoadFusev2(ref Fusev2 fuse, BazaFusesMDBv2 baza)
		{
			// The database load works on a new copy, and the ref parameter then receives whatever
			// LoadFuse returns.
			Fusev2 fuseTemp = new Fusev2(fuse);
			fuse = baza.LoadFuse(fuseTemp);
		}
		//*****************************************************************************
		// stara wersja funkcji
		internal static void LoadFusev2(ref string FuseName, ref string Fuse_Typ, ref string FuseIn, out string Fuse_Ido, ref string Fuse_Idn, out string Fuse_Tidn_min, out string Fuse_T2idn_min, ref bool fuseRCD, bool fuseLock, out bool FusePrzetezeniowy, ref string FuseTa, out string FuseIa, out string FuseRangeIn, BazaFusesMDBv2 baza)
		{
			// Out values start as "-" so they are assigned even when the load throws and only the
			// error is logged.
			Fuse_Ido = "-";
			Fuse_Tidn_min = "-";
			Fuse_T2idn_min = "-";
			FusePrzetezeniowy = false;
			FuseIa = "-";
			FuseRangeIn = "-";

			try
			{
				// Wraps the separate strings in a Fusev2, loads it and unpacks it again; this
				// overload returns In and Ta1000, whereas the OpenFormFusev2 overload returns
				// InUnit and Ta.
				Fusev2 fuse = new Fusev2(FuseName, Fuse_Typ, FuseIn, Fuse_Idn, fuseRCD, fuseLock, FuseTa);

				LoadFusev2(ref fuse, baza);

				FuseName = fuse.Name;
				Fuse_Typ = fuse.Typ;
				FuseIn = fuse.In;
				Fuse_Ido = fuse.Ido;
				Fuse_Idn = fuse.Idn;
				Fuse_Tidn_min = fuse.Tidn_min;
				Fuse_T2idn_min = fuse.T2idn_min;
				fuseRCD = fuse.RCD;
				fuseLock = fuse.PreventMultimod;
				FusePrzetezeniowy = !fuse.RCD;
				FuseTa = fuse.Ta1000;
				FuseIa = fuse.Ia;
				FuseRangeIn = fuse.RangeIn;
			}
			catch (Exception ex)
			{
				Logger.WriteError("Problem z otwarciem przeladowaniem bezpiecznikow:\n" + ex.Message);
			}

		}
		//*****************************************************************************
		public static void MakeDataGridViewColumnStyle(DataGridView dgv)
		{
			// Shared grid colours: a grey grid background, near-white and white alternating rows,
			// and a selection colour taken from the ribbon's pressed colours, always with black
			// text.
			dgv.BackColor = Color.FromArgb(193, 198, 207);
			dgv.DefaultCellStyle.BackColor = Color.FromArgb(250, 255, 255);
			dgv.DefaultCellStyle.SelectionBackColor = RibbonColors.ReturnPressedBackgroundColor()[2];
			dgv.DefaultCellStyle.ForeColor = Color.Black;
			dgv.DefaultCellStyle.SelectionForeColor = Color.Black;

			dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
			dgv.AlternatingRowsDefaultCellStyle.SelectionBackColor = dgv.DefaultCellStyle.SelectionBackColor;
			dgv.AlternatingRowsDefaultCellStyle.SelectionForeColor = Color.Black;
		}

		//*****************************************************************************
		internal static bool OpenFormFusev2(ref Fusev2 fuse, BazaFusesMDBv2 baza)
		{
			// With no database the caller's fuse is left as it was and false is returned.
			if (baza != null)
			{
				FormFusev2 okno = new FormFusev2(fuse, baza);

				if (okno.ShowDialog() == DialogResult.OK)
				{
					// On OK the caller receives the dialog's working copy in place of the object
					// it passed in.
					fuse = okno._fuseUsed;
					return true;
				}
				else
				{
					// On cancel the caller's own fuse keeps its name, type and rating, but Ido,
					// Tidn_min and RangeIn are reset to "-".
					fuse.Ido = "-";
					fuse.Tidn_min = "-";
					fuse.RangeIn = "-";
				}
			}
			return false;
		}

		
		//*****************************************************************************
		// stara wersja funkcji
		internal static bool OpenFormFusev2(ref string FuseName, ref string Fuse_Typ, ref string FuseIn, out string Fuse_Ido, ref string Fuse_Idn, out string Fuse_Tidn_min, out string Fuse_T2idn_min, ref bool fuseRCD, bool fuseLock, out bool FusePrzetezeniowy, ref string FuseTa, out string FuseIa, out string FuseRangeIn, BazaFusesMDBv2 baza)
		{
			// The out values are set to "-" first so they are defined when baza is null or an
			// exception is caught.
			Fuse_Ido = "-";
			Fuse_Tidn_min = "-";
			Fuse_T2idn_min = "-";
			FusePrzetezeniowy = false;
			FuseIa = "-";
			FuseRangeIn = "-";

			bool zwrot = false;
			try
			{
				if (baza != null)
				{
					// The strings go into a Fusev2 and through the object overload; the fields are
					// copied back even when the dialog was cancelled, so a cancel still hands back
					// the "-" values set there.
					Fusev2 fuse = new Fusev2(FuseName, Fuse_Typ, FuseIn, Fuse_Idn, fuseRCD, fuseLock, FuseTa);

					zwrot = OpenFormFusev2(ref fuse, baza);

					FuseName = fuse.Name;
					Fuse_Typ = fuse.Typ;
					FuseIn = fuse.InUnit;
					Fuse_Ido = fuse.Ido;
					Fuse_Idn = fuse.Idn;
					Fuse_Tidn_min = fuse.Tidn_min;
					Fuse_T2idn_min = fuse.T2idn_min;
					fuseRCD = fuse.RCD;
					fuseLock = fuse.PreventMultimod;
					FusePrzetezeniowy = !fuse.RCD;
					FuseTa = fuse.Ta;
					FuseIa = fuse.Ia;
					FuseRangeIn = fuse.RangeIn;
				}
				return zwrot;
			}
			catch (Exception ex)
			{
				// Any exception is logged and reported as false; the out values then hold the "-"
				// defaults or whatever was copied before the failure.
				Logger.WriteError("Problem z otwarciem okna bezpiecznikow:\n" + ex.Message);
				return false;
			}

		}

		//*****************************************************************************
		private void AddFuse()
		{
			// An empty id opens the adder for a new fuse of the current kind; after OK all three
			// grids are rebound so the new entry shows.
			FormFuse2Adder okno = new FormFuse2Adder("", _BazaFusesMdb2, _fuseUsed.RCD);
			if (okno.ShowDialog() == DialogResult.OK)
			{
				LoadDataSourceDataGridView(true, true);
			}
		}
		//*****************************************************************************
		private void AddWordToSlownik()
		{
			// Only numeric text is remembered, so MakeComboboxRcd offers it next time; for example
			// "30" is stored and "abc" is not.
			double n;
			if (double.TryParse(cmbRCDIn.Text, out n))
			{
				Program.slowniki.DodajDoSlownika("cmbRCDIn", cmbRCDIn.Text);
			}
		}

		//*****************************************************************************
		private void ChangeCharacteristic(string columnName)
		{
			// Header text comes from the language file under this form's section, with "text "
			// plus the key when it has no entry.
			if (dgvCharacteristic.Columns.Contains(_columnnameCharacteristic))
			{
				dgvCharacteristic.Columns[_columnnameCharacteristic].HeaderText = Program.lang.ReadString("FormFusev2", columnName, "text " + columnName);
			}
		}

		//*****************************************************************************
		private void ClearRows(DataGridView dgv)
		{
			// The DataSource is dropped before Rows.Clear because a data-bound DataGridView
			// rejects clearing its rows directly; an empty grid is left alone.
			if (dgv != null && dgv.Rows.Count > 0)
			{
				dgv.DataSource = null;
				dgv.Rows.Clear();
			}
		}
		//*****************************************************************************
		private void SetFormLock()
		{
			// Locks are read from the database first; a locked fuse can be neither edited nor
			// deleted, while adding stays available.
			ReloadLock();
			rbEditFuse.Enabled = !_fuseUsed.LockFuse;
			rbDelFuse.Enabled = !_fuseUsed.LockFuse;
		}
		//*****************************************************************************
		private string CountIk(float k, string In)
		{
			// A value that does not parse is 0, so the result is "-"; for example In "16" with k 5
			// gives 80 and "80", and a multiplier of 0 also gives "-".
			double In_float;
			double.TryParse(In, out In_float);
			double ik = In_float * k;
			ik = Math.Round(ik, 2);
			if (ik > 0)
			{
				return ik.ToString();
			}
			return "-";
		}
		//*****************************************************************************
		private void DaraErrorEvent(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Logs and shows the failing cell value, the error context and its row:column
			// position.
			Logger.WriteError("Błąd datagrida w classFrmR3Czesciowy:\nMESSAGE:" + e.Exception.Message + "\n" + ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() + "\n" + e.Context.ToString() + "\n" + e.RowIndex.ToString() + ":" + e.ColumnIndex.ToString());
			MessageBox.Show(((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() + "\r" + e.Context.ToString() + "\r" + e.RowIndex.ToString() + ":" + e.ColumnIndex.ToString());
		}

		//*****************************************************************************
		private void DelFuse()
		{
			// An id of -1 means no database row is known for the current fuse; after a deletion
			// the grids are rebound and the selection moves to the new current row.
			if (FuseUsed.DB_FuseId > -1)
			{
				// usunięcie z bazy bezpiecznika
				if (_BazaFusesMdb2.Del("Fuse", "Fusk_1_ID", FuseUsed.DB_FuseId) == true)
				{
					// ponowne załadowanie danych w oknie
					LoadDataSourceDataGridView(true, true);
				}
			}
		}

		//*****************************************************************************
		private void dgvCharacteristicSelect()
		{
			// Rebuilds In or Idn and Ia from the chosen rating, only while a rating row is
			// current.
			if (dgvCharacteristic.CurrentRow != null)
			{
				ReloadI();
			}
		}
		//*****************************************************************************
		private void dgvFuseSelect(bool loadFuse)
		{
			// Reads the name and id of the current fuse row, then rebinds the grids after it.
			bool loadName = true;

			if (dgvFuse != null && dgvFuse.CurrentCell != null)
			{
				int CurrentRow = dgvFuse.CurrentCell.RowIndex;
				if (CurrentRow > -1)
				{
					try
					{
						string fuseName = dgvFuse.CurrentRow.Cells[_columnnameFuse].Value.ToString();
						// When called for a fuse change and the name is unchanged, the type grid
						// is not rebound, so its selection stays.
						if (loadFuse && _fuseUsed.Name == fuseName)
						{
							loadName = false;
						}
						_fuseUsed.Name = fuseName;
						if (dgvFuse.Columns.Contains("Fusk_1_ID") && dgvFuse.CurrentRow.Cells["Fusk_1_ID"].Value != null)
						{
							int fuseId;
							// An id that fails to parse or is not positive leaves the previous
							// DB_FuseId in place.
							int.TryParse(dgvFuse.CurrentRow.Cells["Fusk_1_ID"].Value.ToString(), out fuseId);
							if (fuseId > 0)
							{
								_fuseUsed.DB_FuseId = fuseId;
							}
						}
						// Mono raises SelectionChanged again for the cell already current, which
						// would call this method again without end.
						dgvFuse.SelectionChanged -= dgvFuse_SelectionChanged;
						dgvFuse.CurrentCell = dgvFuse.Rows[CurrentRow].Cells[_columnnameFuse];
						dgvFuse.SelectionChanged += dgvFuse_SelectionChanged;
					}
					catch (Exception ex)
					{
						Logger.WriteError("Problem z zaznaczeniem bezpiecznika na formce:\n" + ex.Message);
					}
				}
			}
			// Runs even when no fuse row is current, rebinding ratings (and types when loadName)
			// from the values already in _fuseUsed.
			LoadDataSourceDataGridView(false, loadName);
			dgvNameSelect();
		}
		//*****************************************************************************
		private void dgvNameSelect()
		{
			// Goes on only while the fuse grid has a current cell, then takes the type from the
			// type grid.
			if (dgvFuse.CurrentCell != null)
			{
				LoadFuseName();
			}
		}

		//*****************************************************************************
		private void EditCharacteristic()
		{
			// Needs a current type row and a known type id; after OK the new characteristic is
			// saved for that type and every grid is rebound.
			if (dgvName.CurrentRow != null)
			{
				if (FuseUsed.DB_NameId > -1)
				{
					FormFuses2CharacterAdder okno = new FormFuses2CharacterAdder(FuseUsed.DB_NameId.ToString(), _BazaFusesMdb2);

					if (okno.ShowDialog() == DialogResult.OK)
					{
						_BazaFusesMdb2.EditCharacterisctic(okno.CharacterName, okno.Rcd, FuseUsed.DB_NameId);
						LoadDataSourceDataGridView(true, true);
					}
				}
			}

		}
		//*****************************************************************************
		private void EditFuse()
		{
			// With a known fuse id the adder opens on that record; otherwise it gets the same
			// empty id AddFuse uses.
			FormFuse2Adder okno;

			if (dgvFuse.CurrentRow != null)
			{
				if (FuseUsed.DB_FuseId > -1)
				{
					// edycja bezpiecznika
					okno = new FormFuse2Adder(FuseUsed.DB_FuseId.ToString(), _BazaFusesMdb2, _fuseUsed.RCD);
				}
				else
				{
					okno = new FormFuse2Adder("", _BazaFusesMdb2, _fuseUsed.RCD);
				}
			}
			else
			{
				// dodawanie bezpiecznika
				okno = new FormFuse2Adder("", _BazaFusesMdb2, _fuseUsed.RCD);
			}

			if (okno.ShowDialog() == DialogResult.OK)
			{
				LoadDataSourceDataGridView(true, true);
			}
		}

		//*****************************************************************************
		private void EndFormFusev2()
		{
			// SetFuse comes first so range, Ido, locks and Ia are computed from the rows on screen
			// when OK is pressed, not from the last selection event.
			SetFuse();
			SetCharacteristicRange();
			SetIdo();
			ReloadLock();
			ReloadFuse();
			SetT2idn();

			// The RCD rating text is saved to the dictionary only on OK.
			AddWordToSlownik();
		}

		//*****************************************************************************
		private void EndFusev2()
		{
			// The same derivation as on OK, minus reading the grids and saving the rating; the
			// constructor uses it after restoring the passed fuse.
			SetCharacteristicRange();
			SetIdo();
			ReloadLock();
			ReloadFuse();
			SetT2idn();
		}

		//*****************************************************************************
		private float GetMultiplier()
		{
			// Stays 0 when In is empty or the database value does not parse, which CountIk turns
			// into "-".
			float multipler = 0;
			if (_fuseUsed.In != null && _fuseUsed.In != "")
			{
				// The characteristic column is named "Cha_" followed by Ta1000, and the multiplier
				// is looked up by that column, In and type.
				string In_ta = "Cha_" + _fuseUsed.Ta1000;

				float.TryParse(_BazaFusesMdb2.GetCharacteristicMultipler(In_ta, _fuseUsed.In, _fuseUsed.Typ), out multipler);
			}

			return multipler;
		}
		//*****************************************************************************
		private int GetRowIndexDataGridView(DataGridView dgvTemp, string columnName, object searchObject)
		{
			// Compares cell text with the searched value's text; the loop does not stop at a
			// match, so the last matching row wins, and -1 means none or a caught error.
			int ZwrotInt = -1;
			try
			{
				foreach (DataGridViewRow row in dgvTemp.Rows)
				{
					if (row.Cells[columnName].Value != null)
					{
						if (row.Cells[columnName].Value.ToString() == searchObject.ToString())
						{
							ZwrotInt = row.Cells[columnName].RowIndex;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteError("Problem z pobraniem numeru indexu w datagridzie:\n" + ex.Message);
			}
			return ZwrotInt;
		}
		//*****************************************************************************
		private void LoadDataSourceDataGridView(bool loadFuse, bool loadName)
		{
			// pobranie aktualnie załadowanego bezpiecznika
			string fuseIdn = _fuseUsed.Idn;
			// The current values are kept before the grids are cleared so the rebound grids can be
			// set back to them by SelectCell.
			string fuseIn = _fuseUsed.In;
			string fuseTyp = _fuseUsed.Typ;
			string fuseName = _fuseUsed.Name;

			try
			{
				dgvCharacteristic.SelectionChanged -= dgvCharacteristic_SelectionChanged;
				ClearRows(dgvCharacteristic);

				if (loadName)
				{
					dgvName.SelectionChanged -= dgvName_SelectionChanged;
					ClearRows(dgvName);

					if (loadFuse)
					{
						// When the fuse list is rebuilt the old type is dropped, so the type grid
						// is not reselected by a name that may belong to another fuse.
						fuseTyp = "";
						
						dgvFuse.SelectionChanged -= dgvFuse_SelectionChanged;
						_counter--;
						ClearRows(dgvFuse);

						DataTable tableBezp = _BazaFusesMdb2.GetFuses(_fuseUsed.RCD);
						dgvFuse.DataSource = tableBezp;
						if (dgvFuse.CurrentRow != null)
						{
							// After binding, the grid's current row (the first one unless
							// something is selected) decides which types are loaded.
							fuseName = dgvFuse.CurrentRow.Cells[_columnnameFuse].Value.ToString();
						}
						dgvFuse.SelectionChanged += dgvFuse_SelectionChanged;
						_counter++;
					}
					// załadowanie danych dla listy typów
					dgvName.DataSource = _BazaFusesMdb2.GetName(fuseName, _fuseUsed.RCD);
					// An empty fuseTyp selects nothing, so the type grid keeps the row binding
					// gave it.
					SelectCell(dgvName, _columnnameName, fuseTyp);

					dgvName.SelectionChanged += dgvName_SelectionChanged;
				}

				// załadowanie danych dla listy typów
				if (dgvName.CurrentRow != null)
				{
					// The ratings always follow the type row that is current after binding, not
					// the type held in _fuseUsed.
					fuseTyp = dgvName.CurrentRow.Cells[_columnnameName].Value.ToString();
				}

				dgvCharacteristic.DataSource = _BazaFusesMdb2.GetCharacteristic(fuseTyp, _fuseUsed.RCD);
				if (_fuseUsed.RCD == true)
				{
					// RCD devices are matched by Idn and others by In, both in the same column
					// whose header SetRcd renames.
					SelectCell(dgvCharacteristic, _columnnameCharacteristic, fuseIdn);
				}
				else
				{
					SelectCell(dgvCharacteristic, _columnnameCharacteristic, fuseIn);
				}

				// Writes the rating that ended up selected back into In or Idn and recomputes Ia,
				// while the rating handler is still detached.
				ReloadI();

				dgvCharacteristic.SelectionChanged += dgvCharacteristic_SelectionChanged;
			}
			catch (Exception ex)
			{
				Logger.WriteError("Problem z zaladowaniem sourcu:\n" + ex.Message);
				// After logging, the exception is passed on to the caller.
				throw;
			}
			// The fuse list is bound with its handler detached, so the ids and buttons follow its
			// current row here (after adding, editing or deleting a fuse).
			if (loadFuse) SelectElementChangedFuse();
		}

		//*****************************************************************************
		private void LoadFuse(Fusev2 fuse)
		{
			// Without a name the grids simply keep a full default binding.
			if (fuse.Name != null && fuse.Name != "")
			{
				string search_word = fuse.Name;

				// The handler is detached so selecting the stored name does not rebind the grids
				// in between.
				dgvFuse.SelectionChanged -= dgvFuse_SelectionChanged;
				SelectCell(dgvFuse, _columnnameFuse, search_word);
				dgvFuse.SelectionChanged += dgvFuse_SelectionChanged;

				if (fuse.Typ != null && fuse.Typ != "")
				{
					string typ = fuse.Typ;
					string idn = fuse.Idn;
					string inn = fuse.In;

					// Loads the types of the stored name, then selects the stored type and loads
					// that type's ratings in a second pass.
					LoadDataSourceDataGridView(false, true);

					dgvName.SelectionChanged -= dgvName_SelectionChanged;
					SelectCell(dgvName, _columnnameName, typ);
					dgvName.SelectionChanged += dgvName_SelectionChanged;

					LoadDataSourceDataGridView(false, false);

					dgvCharacteristic.SelectionChanged -= dgvCharacteristic_SelectionChanged;
					if (fuse.RCD == true)
					{
						// RCD ratings are looked up by the "Cha_Idn" column and the combobox text
						// is cleared; other devices are matched by In in the rating column.
						SelectCell(dgvCharacteristic, "Cha_Idn", idn);
						cmbRCDIn.Text = "";
					}
					else
					{
						SelectCell(dgvCharacteristic, _columnnameCharacteristic, inn);
					}

					dgvCharacteristic.SelectionChanged += dgvCharacteristic_SelectionChanged;
				}
			}
			else LoadDataSourceDataGridView(true, true);
		}
		//*****************************************************************************
		private void LoadFuseName()
		{
			if (dgvName.CurrentRow != null)
			{
				// The index is checked against the row count as well before the row's cells are
				// read.
				int CurentRow = dgvName.CurrentRow.Index;
				if (CurentRow > -1 && CurentRow < dgvName.Rows.Count)
				{
					if (dgvName.CurrentRow != null && dgvName.CurrentRow.Cells[_columnnameName].Value != null)
					{
						_fuseUsed.Typ = dgvName.CurrentRow.Cells[_columnnameName].Value.ToString();

						int NameId;
						// A type id that is missing or not positive leaves the previous DB_NameId.
						int.TryParse(dgvName.CurrentRow.Cells["Namk_1_ID"].Value.ToString(), out NameId);
						if (NameId > 0)
						{
							_fuseUsed.DB_NameId = NameId;
						}
					}
					// Ratings are rebound for the type now current even when its cell was empty.
					LoadDataSourceDataGridView(false, false);
				}
			}
		}
		//*****************************************************************************
		private void LoadRcdIn()
		{
			// For example "30" in the combobox becomes In; an empty or non-numeric text makes In
			// equal to Idn.
			float rcdIn = 0;
			if (float.TryParse(cmbRCDIn.Text, out rcdIn))
			{
				FuseUsed.In = cmbRCDIn.Text;
			}
			else
			{
				FuseUsed.In = FuseUsed.Idn;
			}
		}
		//*****************************************************************************
		private void MakeComboboxRcd()
		{
			// The list starts with an empty item, followed by the remembered RCD values in numeric
			// order.
			cmbRCDIn.Items.Clear();
			cmbRCDIn.Items.Add("");
			List<string> slownik = SortNumerical(Program.slowniki.DajSlownik("cmbRCDIn"));

			cmbRCDIn.Items.AddRange(slownik.ToArray());

			cmbRCDIn.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cmbRCDIn.AutoCompleteSource = AutoCompleteSource.ListItems;
	
		}
//*****************************************************************************
		private List<string> SortNumerical(List<string> strList)
		{
			// The given list is sorted in place and returned; null or empty input yields a new
			// empty list.
			List<string> ZwrotStrList = new List<string>();
			if (strList != null && strList.Count > 0)
			{
				strList.Sort(CompareNumeric);
				return strList;
			}
			return ZwrotStrList;
		}

		public int CompareNumeric(string str1, string str2)
		{
			// Text that does not parse counts as 0; "10" against "2" returns 1, so "2" sorts
			// before "10" unlike plain text order.
			double cena1;
			double.TryParse(str1, out cena1);

			double cena2;
			double.TryParse(str2, out cena2);

			if (cena1 > cena2) return 1;
			else
				if (cena1 == cena2) return 0;
				else return -1;
		}

		//*****************************************************************************
		private void MakeDataGridViews()
		{
			// Columns must exist before the first binding because AutoGenerateColumns is switched
			// off in MakeDefaultDataGridView.
			MakeDefaultDataGridView(dgvName);
			MakeDefaultDataGridView(dgvFuse);
			MakeDefaultDataGridView(dgvCharacteristic);

			LoadDataSourceDataGridView(true, true);
		}
		//*****************************************************************************
		private void MakeDefaultDataGridView(DataGridView dgv)
		{
			// Read-only full-row grids with single selection, no row headers and no user editing
			// of rows or columns.
			dgv.AutoGenerateColumns = false;
			dgv.RowHeadersVisible = false;
			dgv.BackgroundColor = Color.White;
			dgv.AllowDrop = false;
			dgv.AllowUserToAddRows = false;
			dgv.AllowUserToDeleteRows = false;
			dgv.AllowUserToOrderColumns = false;
			dgv.AllowUserToResizeColumns = false;
			dgv.AllowUserToResizeRows = false;
			dgv.MultiSelect = false;
			dgv.ScrollBars = ScrollBars.Both;
			dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			MakeDataGridViewColumnStyle(dgv);
			MakeDefaultDataGridViewColumns(dgv, dgv.Name, this.Name, true);
		}

		//*****************************************************************************
		private void MakeDefaultDataGridViewColumns(DataGridView grid, string grid_name, string Okno, bool domyslna_widocznosc)
		{
			// Column names come from the global column options section named after the grid; with
			// no entries the grid gets no columns.
			List<string> kolumny = Program.OpcjeKolumnGlobalne.ReadAllSectionName(grid_name);
			if (kolumny != null && kolumny.Count > 0)
			{
				foreach (string item in kolumny)
				{
					DataGridViewTextBoxColumn dgvc = new DataGridViewTextBoxColumn();
					dgvc.Name = item;
					dgvc.DataPropertyName = item;
					dgvc.ReadOnly = true;
					dgvc.SortMode = DataGridViewColumnSortMode.Automatic;
					dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

					bool visible;
					// The visible flag is read as text; a value that does not parse leaves the
					// column hidden.
					bool.TryParse(Program.OpcjeKolumnGlobalne.ReadStringExactValue(grid_name, item, "visible", domyslna_widocznosc.ToString()), out visible);
					dgvc.Visible = visible;

					if (domyslna_widocznosc)
					{
						// The language entry falls back to the column name, and then the "Cha_"
						// prefix is removed; for example "Cha_In" without a translation is headed
						// "In".
						dgvc.HeaderText = Program.lang.ReadString(Okno, item, item);
						if (dgvc.HeaderText == dgvc.Name)
						{
							// jeżeli w języku kolumna nie ma zdefiniowanego odpowiedniego tekstu
							// to wywalamy z nazwy kolumny część znaku
							dgvc.HeaderText = dgvc.HeaderText.Replace("Cha_", "");
						}
					}
					else
					{
						// Without default visibility a missing translation is shown as the name
						// wrapped in "!!!".
						dgvc.HeaderText = Program.lang.ReadString(Okno, item, "!!!" + item + "!!!");
					}
					grid.Columns.Add(dgvc);
				}
			}
		}

		//*****************************************************************************
		private void MakeDefaultRibbonButton(RibbonButton rb)
		{
			// Gives every ribbon button a flat look, text below the image and makes it visible.
			rb.IsFlat = true;
			rb.TextAlign = ContentAlignment.BottomCenter;
			rb.ImageAlign = ContentAlignment.TopCenter;
			rb.Visible = true;
		}

		//*****************************************************************************
		private void MakeRadioButtonRcd(bool rcd)
		{
			// The radio buttons are disabled only when multimode is prevented; otherwise their
			// enabled state is left untouched.
			SetRadioButtonRcd(rcd);
			if (_preventMultimod)
			{
				rdbOthers.Enabled = !_preventMultimod;
				rdbRcd.Enabled = !_preventMultimod;
			}
		}
		//*****************************************************************************
		private void MakeRibbonButtons()
		{
			// Applies the same flat look to all six ribbon buttons.
			MakeDefaultRibbonButton(rbAddFuse);
			MakeDefaultRibbonButton(rbCancle);
			MakeDefaultRibbonButton(rbDelFuse);
			MakeDefaultRibbonButton(rbEditCharacteristic);
			MakeDefaultRibbonButton(rbEditFuse);
			MakeDefaultRibbonButton(rbOk);
		}
		//*****************************************************************************
		private void MakeTa()
		{
			// A missing Ta gets the default "0,5", and the label shows its Ta1000Unit form.
			if (_fuseUsed.Ta == null) _fuseUsed.Ta = "0,5";
			labTaValue.Text = _fuseUsed.Ta1000Unit;
		}

		//*****************************************************************************
		private bool MoveFocus(KeyEventArgs e, Control leftControla, Control rightControl)
		{
			// Left moves focus to the left control, Return and Right to the right one; the key is
			// suppressed, the search is cleared and true tells the caller it was handled.
			switch (e.KeyCode)
			{
				case Keys.Left:
					e.SuppressKeyPress = true;
					SetEmptySearchWord();
					leftControla.Focus();
					return true;
				case Keys.Return:
				case Keys.Right:
					e.SuppressKeyPress = true;
					SetEmptySearchWord();
					rightControl.Focus();
					return true;
				default:
					break;
			}
			return false;
		}

		//*****************************************************************************
		private void PaintDataGridView(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// The ribbon painter draws first; only cells it leaves unhandled are painted here.
			ProgramVisualStyle.CellPaintingRibbon(sender, e);
			if (e.Handled == false)
			{
				e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
				if (sender is DataGridView)
				{
					DataGridView dgv = (DataGridView)sender;
					// The current cell of a focused grid gets a 2-pixel black frame, shrunk by 3
					// pixels and shifted by 1 so it stays inside the cell bounds.
					if (dgv.CurrentCell != null && dgv.CurrentCell.RowIndex == e.RowIndex && dgv.CurrentCell.ColumnIndex == e.ColumnIndex && dgv.Focused)
					{
						Rectangle rect2 = e.CellBounds;
						rect2.Width -= 3;
						rect2.Height -= 3;
						rect2.X += 1;
						rect2.Y += 1;

						e.Graphics.DrawRectangle(new Pen(Color.Black, 2), rect2);

						e.Handled = true;
					}
				}
			}
		}
		//*****************************************************************************
		private void ReloadFuse()
		{
			// For RCD devices Ia equals Idn and In comes from the combobox; otherwise Ia is In
			// times the database multiplier, so In "16" with multiplier 5 gives "80".
			if (_fuseUsed.RCD)
			{
				labIkVal.Text = "-";
				LoadRcdIn();
				_fuseUsed.Ia = _fuseUsed.Idn;
			}
			else
			{
				float multipler = GetMultiplier();
				_fuseUsed.Ia = CountIk(multipler, FuseUsed.In);
			}

			labIkVal.Text = _fuseUsed.IaUnit;
		}
		//*****************************************************************************
		private void ReloadI()
		{
			// Does nothing without a current rating row or the rating column.
			if (dgvCharacteristic != null && dgvCharacteristic.CurrentRow != null)
			{
				if (dgvCharacteristic.Columns.Contains(_columnnameCharacteristic) == true)
				{

					object In;

					In = dgvCharacteristic.CurrentRow.Cells[_columnnameCharacteristic].Value;
					if (In != null)
					{
						if (_fuseUsed.RCD == true)
						{
							// The rating column holds Idn in RCD mode and In otherwise, matching
							// the header that SetRcd sets.
							FuseUsed.Idn = In.ToString();
						}
						else
						{
							FuseUsed.In = In.ToString();
						}
						ReloadFuse();
					}
				}
			}
		}

		//*****************************************************************************
		private string ReturnStringForKeySearch(KeyEventArgs e)
		{
			// Backspace drops the last character, Escape clears the buffer and other keys add one
			// character.
			if (e.KeyCode == Keys.Back)
			{
				if (searchFuse.Length > 0)
				{
					searchFuse = searchFuse.Substring(0, searchFuse.Length - 1);
				}
			}
			else
			{
				if (e.KeyCode == Keys.Escape)
				{
					SetEmptySearchWord();
				}
				else
				{
					// The key code is cast straight to a character; for example Keys.A (65) gives
					// "A", lowered to "a" without Shift.
					string klawisz = ((char)e.KeyCode).ToString();
					// obejscie na problem z wpisywaniem "," i "."

					if (e.KeyCode == Keys.Oemcomma)
					{
						klawisz = ",";
					}
					if (e.KeyCode == Keys.OemPeriod)
					{
						klawisz = ".";
					}
					if (e.KeyCode == Keys.Decimal)
					{
						// The numpad decimal key adds the culture's currency decimal separator.
						klawisz = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator.ToString();
					}

					// obejscie na problem z cyframi na numerycznej
					if (e.KeyValue >= 96 && e.KeyValue <= 105)
					{
						// Numpad codes 96 to 105 minus 48 become the characters "0" to "9".
						klawisz = ((char)(e.KeyValue - 48)).ToString();
					}


					if (e.Shift == false)
					{
						klawisz = klawisz.ToLower();
					}

					searchFuse = searchFuse + klawisz;
				}
			}
			return searchFuse;
		}
		//*****************************************************************************
		private void SearchWordInDataGridView(DataGridView dgv, string columName, string searchString)
		{
			if (dgv != null &&
				dgv.ColumnCount > 0 &&
				dgv.Columns.Contains(columName))
			{
				// The first row whose text starts with the search, ignoring case, becomes current.
				int zwrotInt = 0;
				int i;
				for (i = 0; i < dgv.Rows.Count; i++)
				{
					if (dgv.Rows[i].Cells[columName].Value.ToString().StartsWith(searchString, StringComparison.CurrentCultureIgnoreCase))
					{
						zwrotInt = i;
						break;
					}
				}// for

				// With no match the loop ends with zwrotInt 0 and i at the row count, so the last
				// character of the search buffer is removed and the selection stays.
				if (zwrotInt == 0 && i > 0 && searchFuse.Length > 0)
				{
					searchFuse = searchFuse.Substring(0, searchFuse.Length - 1);
				}
				else
				{
					dgv.CurrentCell = dgv.Rows[zwrotInt].Cells[columName];
				}
			}
		}
		//*****************************************************************************
		private void SelectCell(DataGridView dgvTemp, string columnName, string searchValue)
		{
			try
			{
				// An empty or null value selects nothing and leaves the grid as it is.
				if (searchValue != null && searchValue.Length > 0)
				{
					int index = GetRowIndexDataGridView(dgvTemp, columnName, searchValue);
					if (dgvTemp.Rows.Count > index)
					{
						if (index > -1)
						{
							dgvTemp.CurrentCell = dgvTemp.Rows[index].Cells[columnName];
						}
						else
						{
							// With no exact match, one trailing '0' or space is removed and the
							// search is repeated; for example "6,50" retries as "6,5" and stops
							// once nothing more can be removed.
							string zwrotStr = CutWhiteSpaceAndZero(searchValue);
							if (zwrotStr != null && zwrotStr != "" && zwrotStr != searchValue)
							{
								SelectCell(dgvTemp, columnName, zwrotStr);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteError("Problem z pobraniem dalnych w oknie zabezpiecznikow dla " + dgvTemp.Name + " :\n" + ex.Message);
			}
		}

		//*****************************************************************************
		private string CutWhiteSpaceAndZero(string searchValue)
		{
			// Removes at most one trailing '0' or space; null gives "".
			string zwrotStr = "";
			if (searchValue != null)
			{
				zwrotStr = searchValue;
				if (zwrotStr.Length > 0)
				{
					// Only the last character is checked, so "16,0" becomes "16," and "6 " becomes
					// "6".
					char testChar = zwrotStr[zwrotStr.Length - 1];
					if (testChar == '0' || testChar == ' ')
					{
						zwrotStr = zwrotStr.Remove(zwrotStr.Length - 1);
					}
				}
			}

			return zwrotStr;
		}

		//*****************************************************************************
		private void SelectElementChangedCharacteristic()
		{
			// Ignored until FormFusev2_Load clears firstLoad.
			if (dgvCharacteristic.CurrentCell != null)
			{
				if (firstLoad == false) dgvCharacteristicSelect(); // do zablokowania zmian na samym początku
			}
		}

		//*****************************************************************************
		private void SelectElementChangedFuse()
		{
			// After Load a fuse change rebinds the types and ratings, and the edit and delete
			// buttons follow the new fuse's lock.
			if (dgvFuse.CurrentCell != null)
			{
				if (firstLoad == false)
				{
					dgvFuseSelect(true);
					SetFormLock();
				}
			}
		}

		//*****************************************************************************
		private void SelectElementChangedName()
		{
			// Ignored until FormFusev2_Load clears firstLoad.
			if (dgvName.CurrentCell != null)
			{
				if (firstLoad == false) dgvNameSelect(); // do zablokowania zmian na samym początku
			}
		}
		//*****************************************************************************
		private void SetCharacteristicRange()
		{
			// RCD devices have no range; otherwise the first and last rating rows form it, for
			// example "6" and "63" give "6-63 A", and an empty grid gives "-".
			string zwrot = "-";
			if (_fuseUsed.RCD == true)
			{
				zwrot = "-";
			}
			else
			{
				if (dgvCharacteristic.Rows.Count >= 1)
				{
					string fuseMin = dgvCharacteristic.Rows[0].Cells[_columnnameCharacteristic].Value.ToString();
					string fuseMax = dgvCharacteristic.Rows[dgvCharacteristic.Rows.Count - 1].Cells[_columnnameCharacteristic].Value.ToString();
					zwrot = fuseMin + "-" + fuseMax + " A";
				}
				else
				{
					zwrot = "-";
				}

			}

			_fuseUsed.RangeIn = zwrot;
		}
		//*****************************************************************************
		private void SetEmptySearchWord()
		{
			// Clears the buffer and the hidden text box that mirrors it.
			searchFuse = "";
			SetTextBoxSearchFuse();
		}
		//*****************************************************************************
		private void SetFuse()
		{
			// bezpiecznik
			if (dgvFuse != null && dgvFuse.Rows.Count > 0 && dgvFuse.CurrentRow.Cells[_columnnameFuse].Value != null)
			{
				_fuseUsed.Name = dgvFuse.CurrentRow.Cells[_columnnameFuse].Value.ToString();
			}

			// typ
			if (dgvName != null && dgvName.Rows.Count > 0 && dgvName.CurrentRow.Cells[_columnnameName].Value != null)
			{
				_fuseUsed.Typ = dgvName.CurrentRow.Cells[_columnnameName].Value.ToString();
			}

			// charakterystyka
			if (dgvCharacteristic != null && dgvCharacteristic.Rows.Count > 0 && dgvCharacteristic.CurrentRow != null && dgvCharacteristic.CurrentRow.Cells[_columnnameCharacteristic].Value != null)
			{
				string character = dgvCharacteristic.CurrentRow.Cells[_columnnameCharacteristic].Value.ToString();

				// In RCD mode the selected rating is stored as both Idn and In, so LoadRcdIn can
				// later replace In by the combobox value.
				if (_fuseUsed.RCD)
				{
					_fuseUsed.Idn = character;
					_fuseUsed.In = character;
				}
				else
				{
					_fuseUsed.In = character;
				}
			}
		}
		//*****************************************************************************
		private void SetIcon()
		{
			// The window uses the executable's own icon.
			Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
		}
		//*****************************************************************************
		private void SetIdo()
		{
			// Idn that does not parse counts as 0; type "A" uses 0.35 times Idn and others 0.5, so
			// Idn 30 gives "<10.5" for "[A]" and "<15" for "AC".
			double value;
			double.TryParse(_fuseUsed.Idn, out value);

			if (_fuseUsed.Typ != null)
			{
				if (_fuseUsed.RCD)
				{
					if (TypString(_fuseUsed.Typ) == "A")
					{
						_fuseUsed.Ido = "<" + Math.Round((0.35 * value), 4).ToString();
					}
					else
					{
						_fuseUsed.Ido = "<" + Math.Round((0.5 * value), 3).ToString();
					}
				}
				else
				{
					// Non-RCD devices get "-"; with a null type Ido is left as it was.
					_fuseUsed.Ido = "-";
				}
			}
		}

		//*****************************************************************************
		private void ReloadLock()
		{
			// Both lock flags are read from the database by the stored fuse and type ids.
			_fuseUsed.LockFuse = _BazaFusesMdb2.GetLockFuse(_fuseUsed.DB_FuseId);
			_fuseUsed.LockName = _BazaFusesMdb2.GetLockName(_fuseUsed.DB_NameId);
		}
		//*****************************************************************************
		private void SetRadioButtonRcd(bool rcd)
		{
			// Handlers are detached because setting both radios would raise CheckedChanged on each
			// and run SetRcd twice; it is called once here instead.
			this.rdbRcd.CheckedChanged -= new System.EventHandler(this.rdbRcd_CheckedChanged);
			this.rdbOthers.CheckedChanged -= new System.EventHandler(this.rdbOthers_CheckedChanged);
			this.rdbRcd.Checked = rcd;
			rdbOthers.Checked = !rcd;
			SetRcd();
			this.rdbRcd.CheckedChanged += new System.EventHandler(this.rdbRcd_CheckedChanged);
			this.rdbOthers.CheckedChanged += new System.EventHandler(this.rdbOthers_CheckedChanged);
		}
		//*****************************************************************************
		private void SetRcd()
		{
			// Switches the device kind: RCD shows only the rating combobox, other devices show the
			// Ta and Ik labels, and the rating header is renamed to match.
			_fuseUsed.RCD = rdbRcd.Checked;
			SetEmptySearchWord();
			if (_fuseUsed.RCD)
			{
				labTa.Visible = false;
				labTaValue.Visible = false;
				labIk.Visible = false;
				labIkVal.Visible = false;
				labRCDIn.Visible = true;
				cmbRCDIn.Visible = true;
				ChangeCharacteristic("Cha_Idn");
			}
			else
			{
				labTa.Visible = true;
				labTaValue.Visible = true;
				labIk.Visible = true;
				labIkVal.Visible = true;
				labRCDIn.Visible = false;
				cmbRCDIn.Visible = false;
				ChangeCharacteristic(_columnnameCharacteristic);
			}

			// All three grids are rebound for the new kind, then the fuse selection is processed,
			// which does nothing until Load.
			LoadDataSourceDataGridView(true, true);
			SelectElementChangedFuse();
		}
		//*****************************************************************************
		private void SetStyleAndLang()
		{
			// załadowanie juzyka
			Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

			// załadowanie stylu wygladu
			ProgramVisualStyle.SetStyleWindows(this);


			// załadowanie Icon
			SetIcon();
		}
		//*****************************************************************************
		private void SetT2idn()
		{
			// A T2idn text is set only for RCD devices with the "RU" language, depending on
			// Selective; in every other case it is "-".
			if (_fuseUsed.RCD == true && Program.jezyk == "RU")
			{
				if (_fuseUsed.Selective == true)
				{
					_fuseUsed.T2idn_min = "0,13 < Tп ≤ 0,5";
				}
				else
				{
					_fuseUsed.T2idn_min = "0,3";
				}
			}
			else _fuseUsed.T2idn_min = "-";
		}
		//*****************************************************************************
		private void SetTextBoxSearchFuse()
		{
			// textBox1 is hidden and read-only, so it only keeps a copy of the search buffer.
			textBox1.Text = searchFuse;
		}
		//*****************************************************************************
		private string TypString(string p)
		{
			// Square brackets and "/s" or "/S" are removed before upper-casing; for example
			// "[a/s]" becomes "A".
			p = p.Replace("[", "");
			p = p.Replace("]", "");
			p = p.Replace("/s", "");
			p = p.Replace("/S", "");

			return p.ToUpper();
		}

		//*****************************************************************************
		private void FormFusev2_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see keys first; Return acts as OK unless Escape has already
			// set Cancel, and setting Cancel closes the modal dialog.
			switch (e.KeyCode)
			{
				case Keys.Return:
					if (DialogResult != DialogResult.Cancel) rbOk_Click(sender, e);
					break;

				case Keys.Escape:
					DialogResult = DialogResult.Cancel;
					break;
				default:
					break;
			}
		}

		#endregion

		#region Event

		//*****************************************************************************
		private void dgv_Leave(object sender, EventArgs e)
		{
			// Leaving any grid ends the type-ahead search.
			SetEmptySearchWord();
		}
		//*****************************************************************************
		private void dgvCharacteristic_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			PaintDataGridView(sender, e);
		}
		//*****************************************************************************
		private void dgvCharacteristic_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			DaraErrorEvent(sender, e);
		}
		//*****************************************************************************
		private void dgvCharacteristic_KeyDown(object sender, KeyEventArgs e)
		{
			// Left goes to the type grid, Return or Right to the OK button.
			MoveFocus(e, dgvName, rbOk);
		}
		//*****************************************************************************
		private void dgvCharacteristic_KeyUp(object sender, KeyEventArgs e)
		{

	
		}

		//*****************************************************************************
		private void dgvCharacteristic_SelectionChanged(object sender, EventArgs e)
		{
			SelectElementChangedCharacteristic();
		}

		//*****************************************************************************
		private void dgvFuse_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			SetEmptySearchWord();
			// A click ends the search and recomputes Ia from the values already held.
			ReloadFuse();
		}
		//*****************************************************************************
		private void dgvFuse_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			PaintDataGridView(sender, e);
		}
		//*****************************************************************************
		private void dgvFuse_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			DaraErrorEvent(sender, e);
		}
		//*****************************************************************************
		private void dgvFuse_KeyDown(object sender, KeyEventArgs e)
		{

			// Arrow keys left and right and Return move focus; Up and Down end the search; any
			// other key adds to the search and selects the matching fuse.
			if (MoveFocus(e, rbOk, dgvName) == false)
			{
				if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
				{
					SetEmptySearchWord(); // w przypadku skorzystania z up down przestaje szukać w tekscie
				}
				else
				{
					searchFuse = ReturnStringForKeySearch(e);
					SearchWordInDataGridView(dgvFuse, _columnnameFuse, searchFuse);
					SetTextBoxSearchFuse();
					// The grid's handler does not run for a CurrentCell set here, so the selection
					// change is processed directly.
					SelectElementChangedFuse();
				}
			}


		}

		//*****************************************************************************
		private void dgvFuse_SelectionChanged(object sender, EventArgs e)
		{
			SelectElementChangedFuse();
		}
		//*****************************************************************************
		private void dgvName_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			PaintDataGridView(sender, e);
		}


		//*****************************************************************************
		private void dgvName_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			DaraErrorEvent(sender, e);
		}

		//*****************************************************************************
		private void dgvName_KeyDown(object sender, KeyEventArgs e)
		{
			// Left goes to the fuse grid, Return or Right to the rating grid.
			MoveFocus(e, dgvFuse, dgvCharacteristic);
		}

		//*****************************************************************************
		private void dgvName_SelectionChanged(object sender, EventArgs e)
		{
			SelectElementChangedName();
		}


		//*****************************************************************************
		private void FormFusev2_Load(object sender, EventArgs e)
		{
			// firstLoad is cleared before dgvFuseSelect, so the handlers work from here on and the
			// call passes true for loadFuse.
			dgvFuse.Select();
			firstLoad = false;
			ReloadFuse();
			dgvFuseSelect(!firstLoad);
			SetFormLock();
			SetFormGlobaMode();
		}

		private void SetFormGlobaMode()
		{
			// In global mode the dialog can only be confirmed, and the Ta and Ik panel is hidden.
			if (_fuseUsed.GlobalMode == true)
			{
				rbCancle.Visible = false;
				ribbonPanel3.Visible = false;
			}
		}

		//*****************************************************************************
		private void rbAddFuse_Click(object sender, EventArgs e)
		{
			AddFuse();
		}

		//*****************************************************************************
		private void rbCancle_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal dialog.
			DialogResult = DialogResult.Cancel;
		}
		//*****************************************************************************
		private void rbCancle_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
				// Return cancels, Left goes to the fuse grid and Right to the OK button; Left is
				// marked as an input key so it reaches the handlers rather than being treated as
				// navigation.
				case Keys.Return:
					rbCancle_Click(sender, e);
					break;
				case Keys.Left:
					dgvFuse.Focus();
					e.IsInputKey = true;
					return;
				case Keys.Right:
					rbOk.Focus();
					return;
				default:
					break;
			}
		}
		//*****************************************************************************
		private void rbDelFuse_Click(object sender, EventArgs e)
		{
			DelFuse();
		}
		//*****************************************************************************
		private void rbEditCharacteristic_Click(object sender, EventArgs e)
		{
			EditCharacteristic();
		}
		//*****************************************************************************
		private void rbEditFuse_Click(object sender, EventArgs e)
		{
			EditFuse();
		}

		//*****************************************************************************
		private void rbOk_Click(object sender, EventArgs e)
		{
			// The working copy is finished from the on-screen selection before the dialog closes
			// with OK.
			EndFormFusev2();
			DialogResult = DialogResult.OK;
		}

		//*****************************************************************************
		private void rbOk_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
				// Return confirms, Left goes to Cancel and Right to the rating grid, marked as an
				// input key.
				case Keys.Return:
					rbOk_Click(sender, e);
					break;
				case Keys.Left:
					rbCancle.Focus();
					return;
				case Keys.Right:
					dgvCharacteristic.Focus();
					e.IsInputKey = true;
					return;
				default:
					break;
			}
		}
		//*****************************************************************************
		private void rdbRcd_CheckedChanged(object sender, EventArgs e)
		{
			// Both radios call SetRcd, which reads rdbRcd.Checked, so either change sets the same
			// mode.
			SetRcd();
		}
		//*****************************************************************************
		private void rdbOthers_CheckedChanged(object sender, EventArgs e)
		{
			SetRcd();
		}

		//*****************************************************************************
		private void cmbRCDIn_TextChanged(object sender, EventArgs e)
		{
			double newDouble;
			// Text that does not parse as a number is shown in red; such text is not saved and
			// LoadRcdIn replaces it with Idn.
			if (double.TryParse(cmbRCDIn.Text, out newDouble))
			{
				cmbRCDIn.ForeColor = Color.Black;
			}
			else
			{
				cmbRCDIn.ForeColor = Color.Red;
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components along with the form.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}
	}
	//*****************************************************************************
}
