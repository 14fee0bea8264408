/*
 * Puts measurement rows and title rows into the report grid, appends them, overwrites them, and
 * edits titles. Each operation follows the same order. It suspends layout and detaches the
 * `SelectionChanged` handler. It reads the group (`R00_Grupa`) and position (`R00_idLp`) from the
 * current row. It hands these, with the result of `DajStale`, to the matching method of `t`. Only
 * when that call reports success does it insert the same number of blank grid rows. It then moves
 * the current cell, resumes layout and reattaches the handler, so the handler never fires while
 * the rows are being changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeterDataWindow;
using Microsoft.VisualBasic;
using iTextSharp.text;
using iTextSharp.text.pdf;
using RalneNex.Harmonogram;
using System.Xml.XPath;

namespace RalneNex.Okna_Dzieci
{
	///<summary>
	/// ta klasa BYŁA np. do R3
	///</summary>
	partial class classFrmR3Czesciowy
		: classFrmPoltora
	{
		/// <summary>
		/// The position in this array, not the number in the trailing comment, is what
		/// `WstawTytulSQL` finds with `Array.IndexOf` and passes on. Reordering or inserting
		/// entries therefore changes the index handed to `t.WstawTytulSQL` for the same
		/// network-type string.
		/// </summary>
		public static string[] TypyObwodow = new string[]
			{
				ZupelneStale.KonstNeutralSN.Typ_Obwodu.miniONormalna, // 0
				ZupelneStale.KonstNeutralSN.Typ_Obwodu.miniONormalna + ", " + ZupelneStale.KonstNeutralSN.Typ_Obwodu.podZiemia2, // 3 
				ZupelneStale.KonstNeutralSN.Typ_Obwodu.miniONormalna + ", " + ZupelneStale.KonstNeutralSN.Typ_Obwodu.wGruncie2, // 2
				ZupelneStale.KonstNeutralSN.Typ_Obwodu.miniOUkladR + ", " + ZupelneStale.KonstNeutralSN.Typ_Obwodu.podZiemia2, // 1
				ZupelneStale.KonstNeutralSN.Typ_Obwodu.miniOUkladR + ", " + ZupelneStale.KonstNeutralSN.Typ_Obwodu.wGruncie2, // 4
				ZupelneStale.KonstNeutralSN.Typ_Obwodu.miniONormalna + ", " + ZupelneStale.KonstNeutralSN.Typ_Obwodu.podZiemia5, // 5
                ZupelneStale.KonstNeutralSN.Typ_Obwodu.miniONormalna + ", " + ZupelneStale.KonstNeutralSN.Typ_Obwodu.wGruncie5, // 6
                ZupelneStale.KonstNeutralSN.Typ_Obwodu.miniOUkladR + ", " + ZupelneStale.KonstNeutralSN.Typ_Obwodu.podZiemia5, // 7
                ZupelneStale.KonstNeutralSN.Typ_Obwodu.miniOUkladR + ", " + ZupelneStale.KonstNeutralSN.Typ_Obwodu.wGruncie5, // 8

				ZupelneStale.KonstNeutralSN.Typ_Obwodu.miniONormalna + ", " + ZupelneStale.KonstNeutralSN.Typ_Obwodu.przedmiotowy, // 9
                ZupelneStale.KonstNeutralSN.Typ_Obwodu.miniOUkladR + ", " + ZupelneStale.KonstNeutralSN.Typ_Obwodu.przedmiotowy, // 10
				ZupelneStale.KonstNeutralNN.Typ_Obwodu.Pomiar_pomiedzy_wsporniki, // 11 
				ZupelneStale.KonstNeutralNN.Typ_Obwodu.Pomiar_sumy_impedancji_petli_zwarcia, // 12
				ZupelneStale.KonstNeutralNN.Typ_Obwodu.Pomiar_sumy_impedancji_petli_zwarcia_bez_wylacznika,
				ZupelneStale.KonstNeutralNN.Typ_Obwodu.Pomiar_sumy_impedancji_petli_zwarcia_przez_wylacznik_Iload,
				ZupelneStale.KonstNeutralNN.Typ_Obwodu.Pomiar_sumy_impedancji_petli_zwarcia_bezpośrednio_na_wylaczniku,
				ZupelneStale.KonstNeutralNN.Typ_Obwodu.PomiaryRcd
			};

		/// <summary>
		/// Casts `this` to `classFrmR3`, so reading it on an instance of any other type throws
		/// `InvalidCastException`.
		/// </summary>
		internal EnumRaportow GetEnumRaportow { get { return ((classFrmR3)this).EnumRaportType; } }
		
		/// <summary>
		/// Maps the report type to a form code and appends the full protocol id. For example, `R2`
		/// gives "IWE 1000/R22az numer " followed by the id. Any enum value not listed falls to
		/// "Nie znany" but still gets the number appended.
		/// </summary>
		internal string GetRaportDescription 
		{ 
			get 
			{
				string retStr;
				switch (((classFrmR3)this).EnumRaportType)
				{
					case EnumRaportow.Nieznany:
						retStr = "Formularz Telbetor PE";
						break;
					case EnumRaportow.R1Normalny:
						retStr = "IWE 1000/R11az";
						break;
					case EnumRaportow.R1NNormalny:
						retStr = "IWE 1000/R1N";
						break;
					case EnumRaportow.R2:
						retStr = "IWE 1000/R22az";
						break;
					case EnumRaportow.R3Normalny:
						retStr = "IWE 1000/R33az";
						break;
					case EnumRaportow.ProtokolBadanRcd:
						retStr = "IWE 1000/R41";
						break;
					default:
						retStr = "Nie znany";
						break;
				}
				
				retStr += " numer " + ((classFrmR3)this).protokol.DajIdProtokoluPelne();
				
				return retStr;
			}
		}

		/// <summary>
		/// Rows are addressed by column name throughout: `R00_Grupa` holds the group, `R00_idLp`
		/// the position, `R00_RowType` the row kind and `R00k_1_ID` the row id passed to `t`.
		/// </summary>
		public CustomDataGridView dataGridView1;
		
		protected System.Windows.Forms.ComboBox comboBoxTypSieci;

		/// <summary>
		/// With a non-empty grid, the title goes in at the current row through `t.WstawTytulSQL`;
		/// with an empty grid, `DodajTytulSQL` handles it instead. Both paths finish by refreshing
		/// the group list on the main form.
		/// </summary>
		public virtual void WstawTytulSQL(string tytul, DateTime? dataKolejnegoBadania, int styl, bool showConst,
		                                  bool manual)
		{
			int lp = 0;
			int grupa = 0;
			int zaznaczonaPozycjaWybranegoRzedu = 0;
			if (dataGridView1.Rows.Count > 0)
			{
				SuspendLayout();
				dataGridView1.SuspendLayout();
				dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
				
				// When a cell does not parse, `int.TryParse` leaves the output at 0, so group and
				// position both fall back to 0 here.
				int.TryParse(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out grupa);
				int.TryParse(dataGridView1.CurrentRow.Cells["R00_idLp"].Value.ToString(), out lp);
				zaznaczonaPozycjaWybranegoRzedu = dataGridView1.CurrentCell.RowIndex;
				
				DataStorage stale = DajStale();
				
				// If `TypSieci` is not one of the `TypyObwodow` strings, `IndexOf` returns -1,
				// which is replaced by 0 so the first circuit type is used.
				int index = Array.IndexOf(TypyObwodow, Program.defaultSetting.TypSieci);
				
				if (index < 0)
					index = 0;
				
				if (t.WstawTytulSQL(tytul, dataKolejnegoBadania, showConst, stale, manual, lp, grupa, styl, index))
				{
					// The blank row is inserted at the current index and pushes the old current
					// row down by one. The remembered index `zaznaczonaPozycjaWybranegoRzedu`
					// therefore now points at the new title row, which is selected next.
					dataGridView1.Rows.Insert(this.dataGridView1.CurrentRow.Index, 1);
					
					dataGridView1.Refresh();

					// zaznacz puste pole
					dataGridView1.CurrentCell = dataGridView1.Rows[zaznaczonaPozycjaWybranegoRzedu].Cells[FirsVisibleCell(true)];
					dataGridView1.CurrentRow.Selected = true;
					// The handler is detached at this point, so it is called by hand once to let
					// the rest of the form react to the new selection.
					dataGridView1_SelectionChanged(null, null);

					Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
					Program.MainForm.SetListaGrup(t.ListaGropNeed(true, false));
				}

				dataGridView1.ResumeLayout();
				ResumeLayout();
				dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
				// Returning here keeps the empty-grid path below from running, and ensures the
				// handler is attached only once.
				return;
			}

			DodajTytulSQL(tytul, dataKolejnegoBadania, styl, showConst, manual);
			Program.MainForm.SetListaGrup(t.ListaGropNeed(true, false));
		}

		/// <summary>
		/// Builds the data passed to every `t` call in this file. This implementation returns a
		/// fresh, empty `DataStorage` on each call.
		/// </summary>
		protected virtual DataStorage DajStale()
		{
			return new DataStorage();
		}

		/// <summary>
		/// Appends `ilosc` measurements in the current row's group, or in group 1 when the grid is
		/// empty. The current state of the main form's auto-symbol button is passed along.
		/// </summary>
		public virtual void DodajPomiarManualnieSQL(int ilosc)
		{
			// A count of zero or less returns before layout is suspended or the handler detached,
			// so nothing needs restoring.
			if (ilosc <= 0)
				return;
			
			int grupa = 1;
			
			SuspendLayout();
			dataGridView1.SuspendLayout();
			this.dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
			// ustal grupe 
			if (dataGridView1.Rows.Count > 0)
			{
				int.TryParse(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out grupa);
			}

			// wstaw w bazie danych
			int n = t.DodajPomiarManualnieNaKoncuSQL(grupa, DajStale(), ilosc, Program.MainForm.ribbonButtonAutoSymbol.IsPressed);
			// A negative `n` means `t` added nothing, so the grid is left alone apart from the
			// refresh. Otherwise `n` is mapped through `t.listaPowiazan.IndexOf` into a grid row
			// position.
			if (n >= 0)
			{
				////klasa Tabela zwraca index ostaniego PUSTEGO wiersza w tym samym miejscu wsawia nowe

				n = t.listaPowiazan.IndexOf(n);

				// Rows are inserted so that the last new row lands at `n`. For example, with
				// `ilosc` 3 and `n` 10 the insert starts at 8, filling rows 8, 9 and 10. When that
				// start lies past the existing rows, they are appended instead.
				if ((n - ilosc + 1) < dataGridView1.Rows.Count)
				{
					dataGridView1.Rows.Insert(n - ilosc + 1, ilosc);
				}
				else
				{
					dataGridView1.Rows.Add(ilosc);
				}

				// zaznacz puste pole
				this.dataGridView1.CurrentCell = this.dataGridView1.Rows[n].Cells[FirsVisibleCell(true)];
				// Starting from the `R00_idLp` column, the cursor moves on to the next column that
				// can be edited for this row type.
				SzukajKolejnejKolumnyDoEdycji(dataGridView1.Rows[n].Cells["R00_RowType"].Value.ToString(),
				                              "R00_idLp");
				dataGridView1.ClearSelection();
				dataGridView1.CurrentRow.Selected = true;
				dataGridView1_SelectionChanged(null, null);
				
				Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
			}

			// odśwież wyświetlanie
			dataGridView1.Refresh();
			dataGridView1.ResumeLayout();
			ResumeLayout();
			dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
		}

		/// <summary>
		/// Inserts one grid row per dictionary in `listaDanych` at the current row, or at row 0
		/// when the grid is empty. Each dictionary is passed to `t` together with the meter type.
		/// </summary>
		public virtual void DodajPomiarAutomatycznie(TypyMiernikow typMiernika, List<Dictionary<string, string>> listaDanych)
		{
			if (listaDanych == null || listaDanych.Count == 0)
				return;
			
			int grupa = 1, n = 0;

			SuspendLayout();
			dataGridView1.SuspendLayout();
			dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;

			if (dataGridView1.Rows.Count > 0)
			{
				int.TryParse(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out grupa);
				n = dataGridView1.CurrentCell.RowIndex;
			}

			if (t.DodajPomiarAutomatycznie(typMiernika, grupa, DajStale(), listaDanych))
			{
				dataGridView1.Rows.Insert(n, listaDanych.Count);

				Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
			}

			// The current cell is moved to row `n` whether or not `t` reported success. Unlike the
			// manual paths, the selection handler is not invoked here.
			this.dataGridView1.CurrentCell = this.dataGridView1.Rows[n].Cells[FirsVisibleCell(true)];
			dataGridView1.ClearSelection();
			dataGridView1.CurrentCell.Selected = true;

			dataGridView1.ResumeLayout();
			ResumeLayout();
			dataGridView1.Update();
			dataGridView1.Refresh();
			dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
		}

		/// <summary>
		/// Follows the same steps as `DodajPomiarAutomatycznie`, but takes ready `DataStorage`
		/// items and a data-type number instead of meter dictionaries.
		/// </summary>
		public virtual void DodajPomiarAutomatycznieBezMiernika(List<DataStorage> listaDanych, int typDanych)
		{
			if (listaDanych == null || listaDanych.Count == 0)
				return;
			
			DataStorage doWstawienia = DajStale();
	
			int grupa = 1;
			
			int n = 0;

			SuspendLayout();
			dataGridView1.SuspendLayout();
			dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;

			if (dataGridView1.Rows.Count > 0)
			{
				int.TryParse(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out grupa);
				n = dataGridView1.CurrentCell.RowIndex;
			}

			if (t.DodajPomiarAutomatycznieBezMiernika(grupa, DajStale(), listaDanych, typDanych))
			{
				dataGridView1.Rows.Insert(n, listaDanych.Count);

				Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
			}

			this.dataGridView1.CurrentCell = this.dataGridView1.Rows[n].Cells[FirsVisibleCell(true)];
			dataGridView1.CurrentRow.Selected = true;

			dataGridView1.ResumeLayout();
			ResumeLayout();
			dataGridView1.Update();
			dataGridView1.Refresh();
			dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
		}

		/// <summary>
		/// Inserts `ilosc` measurements before the current one. With no current row, it uses
		/// position 1, group 1 and grid row 0.
		/// </summary>
		public virtual void WstawPomiarManualnieSQL(int ilosc)
		{
			// These defaults apply only when there is no current row. If a current row exists and
			// a cell fails to parse, `TryParse` overwrites the default with 0.
			int grupa = 1, lp = 1, n = 0;
			
			
			SuspendLayout();
			dataGridView1.SuspendLayout();
			this.dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
			
			if (dataGridView1.CurrentRow != null)
			{
				int.TryParse(dataGridView1.CurrentRow.Cells["R00_idLP"].Value.ToString(), out lp);
				int.TryParse(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out grupa);
				n = dataGridView1.CurrentRow.Index;
				if (lp == 0) // jedyny przypadek jaki tu może zajść - pomiary nie istnieją, ale jest jakiś tytuł z pustymi liniami
				{
					// wtedy traktuj jakby był pomiar z pierwszym li
					++lp;// na pewno zadziała ponieważ musi istnieć jakiś tytuł jak nie moglibyśmy dodawac do wiersza inny typ niż tytułu CO NA TYM WDZIALE
					++n;// a tytuł zawsze występuje po innych porami więc n na pewno pasuje. 
				}
			}
			

			// The grid is touched only when `t` reports success. In that case `ilosc` blank rows
			// go in at `n`, which the `lp == 0` case above has already moved one row down.
			if (t.DodajPomiarManualnieSQL(lp, grupa, DajStale(), ilosc))
			{
				dataGridView1.Rows.Insert(n, ilosc);
				// Among the methods in this file, only this one calls `LoadPowiazaniaIndexToID`
				// after inserting rows, before the new cell is selected.
				this.t.LoadPowiazaniaIndexToID();
				// zaznacz puste pole
				this.dataGridView1.CurrentCell = this.dataGridView1.Rows[n].Cells[FirsVisibleCell(true)];
				dataGridView1.CurrentRow.Selected = true;
				dataGridView1_SelectionChanged(null, null);

				Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
			}
			
			// odśwież wyświetlanie
			dataGridView1.ResumeLayout();
			ResumeLayout();
			dataGridView1.Refresh();
			dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
		}

		/// <summary>
		/// Inserts meter readings before the current measurement. Unlike `WstawPomiarManualnieSQL`,
		/// a position of 0 is raised to 1 here, but the grid row `n` is not shifted.
		/// </summary>
		public virtual void WstawPomiarAutomatycznie(TypyMiernikow typMiernika, List<Dictionary<string, string>> listaDanych)
		{
			if (listaDanych == null || listaDanych.Count == 0)
				return;
			
			int grupa = 1, lp = 1, n = 0;

			SuspendLayout();
			dataGridView1.SuspendLayout();
			// The grid stays disabled until the very end of the method, so it takes no user input
			// while rows are being inserted.
			dataGridView1.Enabled = false;
			this.dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
			
			if (dataGridView1.CurrentRow != null)
			{
				int.TryParse(dataGridView1.CurrentRow.Cells["R00_idLP"].Value.ToString(), out lp);
				if (lp == 0) // jedyny przypadek jaki tu może zajść - pomiary nie istnieją, ale jest jakiś tytuł z pustymi liniami
				{
					// wtedy traktuj jakby był pomiar z pierwszym li
					++lp;// na pewno zadziała ponieważ musi istnieć jakiś tytuł jak nie moglibyśmy dodawac do wiersza inny typ niż tytułu CO NA TYM WDZIALE
				}
				int.TryParse(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out grupa);
				n = dataGridView1.CurrentRow.Index;
			}

			if (t.WstawPomiarAutomatycznie(typMiernika, lp, grupa, DajStale(), listaDanych))
			{
				dataGridView1.Rows.Insert(n, listaDanych.Count);
				Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
			}

			// zaznacz puste pole
			this.dataGridView1.CurrentCell = this.dataGridView1.Rows[n].Cells[FirsVisibleCell(true)];
			dataGridView1.ClearSelection();
			dataGridView1.CurrentCell.Selected = true;
			
			// odśwież wyświetlanie
			ResumeLayout();
			dataGridView1.ResumeLayout();
			dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
			dataGridView1.Enabled = true;
		}
		
		/// <summary>
		/// Follows the same steps as `WstawPomiarAutomatycznie`, with `DataStorage` items and a
		/// data-type number in place of the meter type and dictionaries.
		/// </summary>
		public virtual void WstawPomiarAutomatycznieBezMiernika(List<DataStorage> listaDanych, int typDanych)
		{
			if (listaDanych == null || listaDanych.Count == 0)
				return;
			
			int grupa = 1;
			
			int lp = 1;
			
			int n = 0;

			SuspendLayout();
			dataGridView1.SuspendLayout();
			dataGridView1.Enabled = false;
			this.dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
			
			if (dataGridView1.CurrentRow != null)
			{
				int.TryParse(dataGridView1.CurrentRow.Cells["R00_idLP"].Value.ToString(), out lp);
				if (lp == 0) // jedyny przypadek jaki tu może zajść - pomiary nie istnieją, ale jest jakiś tytuł z pustymi liniami
				{
					// wtedy traktuj jakby był pomiar z pierwszym li
					++lp;// na pewno zadziała ponieważ musi istnieć jakiś tytuł jak nie moglibyśmy dodawac do wiersza inny typ niż tytułu CO NA TYM WDZIALE
				}
				int.TryParse(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out grupa);
				n = dataGridView1.CurrentRow.Index;
			}

			if (t.WstawPomiarAutomatycznieBezMiernika(lp, grupa, DajStale(), listaDanych, typDanych))
			{
				dataGridView1.Rows.Insert(n, listaDanych.Count);
				Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
			}

			// zaznacz puste pole
			this.dataGridView1.CurrentCell = this.dataGridView1.Rows[n].Cells[FirsVisibleCell(true)];
			dataGridView1.CurrentRow.Selected = true;
			
			// odśwież wyświetlanie
			ResumeLayout();
			dataGridView1.ResumeLayout();
			dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
			dataGridView1.Enabled = true;
		}

		/// <summary>
		/// Overwrites readings starting at the current measurement. `t` returns the number of rows
		/// it added, and that many blank grid rows are inserted.
		/// </summary>
		public virtual void NadpiszPomiarAutomatycznie(TypyMiernikow typMiernika, List<Dictionary<string, string>> listaDanych)
		{
			if (listaDanych.Count > 0)
			{
				int lp = 1;
				SuspendLayout();
				dataGridView1.SuspendLayout();
				this.dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
				
				// to samo co w pomiarze manualnym
				int grupa;
				// A cell that does not parse sets group or position to -1, so the overwrite below
				// is skipped rather than aimed at a default row.
				if (!int.TryParse(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out grupa))
					grupa = -1;
				if (!int.TryParse(dataGridView1.CurrentRow.Cells["R00_idLP"].Value.ToString(), out lp))
					lp = -1;
				// After the overwrite, the cursor lands on the row just past the written block.
				// For example, with `n` = 4 and 3 readings it lands on row 7, in the first visible
				// cell.
				int n = dataGridView1.CurrentRow.Index;
				
				//wstaw do bazy
				if (lp > 0 && (grupa >= 0))
				{
					// mogą istnieć same tytuty i nie powinny być wtedy zastąpiony
					int z1 = t.NadpiszPomiarAutomatycznie(typMiernika, lp, grupa, DajStale(), listaDanych);//ilość zmian
					if (z1 > 0)
					{
						dataGridView1.Rows.Insert(dataGridView1.CurrentRow.Index,
						                          z1);
					}
					
					// zaznacz puste pole
					this.dataGridView1.CurrentCell =
						this.dataGridView1.Rows[n + listaDanych.Count].Cells[FirsVisibleCell(true)];
					dataGridView1.ClearSelection();
					dataGridView1.CurrentCell.Selected = true;
				}

				// odśwież wyświetlanie
				ResumeLayout();
				dataGridView1.ResumeLayout();
				dataGridView1.Update();
				dataGridView1.Refresh();
				dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
			}
		}

		/// <summary>
		/// Writes one value into the current cell, but only on rows whose type starts with 'P'. The
		/// `&amp;&amp;` checks `CurrentCell` for null before `CurrentRow` is read.
		/// </summary>
		public virtual void NadpiszCell(string value)
		{
			if (dataGridView1.CurrentCell != null && dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString()[0] == 'P')
			{
				SuspendLayout();
				dataGridView1.SuspendLayout();
				
				dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;

				// The column name serves as the key for both the unit and the rounding lookups,
				// and is also passed to `t` as the field name.
				string header = this.dataGridView1.Columns[this.dataGridView1.CurrentCell.ColumnIndex].Name;

				// The `out` argument is `value` itself, so the converted text replaces the raw
				// input before it is stored.
				Raport.DajWartoscWJednosceSpecjalnej(value, false, 
				                                     t.JednostkiKolumn.Cell(header),
				                                     t.ZaokragleniaKolumn.Cell(header), 
				                                     out value);

				t.WstawPoleTekstoweSQL(
					dataGridView1.CurrentRow.Cells["R00k_1_ID"].Value.ToString(), dataGridView1.CurrentCell.RowIndex,
					header, value);
				
				// After the write, the cursor moves on to the next editable column of the same
				// row, starting from the column just written.
				SzukajKolejnejKolumnyDoEdycji(dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString(), header);
				dataGridView1.ClearSelection();
				dataGridView1.CurrentCell.Selected = true;
				
				ResumeLayout();
				dataGridView1.ResumeLayout();
				dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
				dataGridView1.Refresh();
			}
		}
		
			
		/// <summary>
		/// Overwrites readings from `DataStorage` items. Unlike the meter overload, it keeps the
		/// cursor in the column it was in, landing on the last row of the overwritten block.
		/// </summary>
		public virtual void NadpiszPomiarAutomatycznieBezMiernika(List<DataStorage> listaDanych, int typDanych)
		{
			if (listaDanych.Count > 0)
			{
				int lp = 1;
				// The target row is derived from the number of items supplied, not from the count
				// `z1` that `t` returns.
				int numberOfRequareChanges = listaDanych.Count;
				SuspendLayout();
				dataGridView1.SuspendLayout();
				this.dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
				
				// to samo co w pomiarze manualnym
				int grupa;
				if (!int.TryParse(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out grupa))
					grupa = -1;
				if (!int.TryParse(dataGridView1.CurrentRow.Cells["R00_idLP"].Value.ToString(), out lp))
					lp = -1;
				int currentIndex = dataGridView1.CurrentRow.Index;
				
				
				int currentColumn = dataGridView1.CurrentCell.ColumnIndex;
				
				//wstaw do bazy
				if (lp > 0 && (grupa >= 0))
				{
					int z1 = t.NadpiszPomiarAutomatycznieBezMiernika(lp, grupa, DajStale(), listaDanych, typDanych);
					
					if (z1 > 0)
					{
						dataGridView1.Rows.Insert(dataGridView1.CurrentRow.Index, z1);

						dataGridView1.Update();
					}
					
					// zaznacz puste pole
					dataGridView1.Update();

					
					// Landing row is `currentIndex + count - 1`. For example, row 5 with 3 items
					// gives row 7; if the grid has only 6 rows, the last row (5) is used.
					if (currentIndex + numberOfRequareChanges -  1 < dataGridView1.Rows.Count)
					{
						this.dataGridView1.CurrentCell = dataGridView1.Rows[currentIndex + numberOfRequareChanges - 1].Cells[currentColumn];
					}
					else
					{
						this.dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[currentColumn];
					}
					dataGridView1.CurrentRow.Selected = true;
				}

				// odśwież wyświetlanie
				ResumeLayout();
				dataGridView1.ResumeLayout();
				dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
				dataGridView1.Refresh();
			}
		}
		
		/// <summary>
		/// Matches the `DataStorage` overload step for step, but sends dictionaries to the
		/// dictionary overload of `t.NadpiszPomiarAutomatycznieBezMiernika`.
		/// </summary>
		public virtual void NadpiszPomiarAutomatycznieBezMiernika(List<Dictionary<string, string>> listaDanych, int typDanych)
		{
			if (listaDanych.Count > 0)
			{
				int lp = 1;
				
				int numberOfRequareChanges = listaDanych.Count;
				SuspendLayout();
				dataGridView1.SuspendLayout();
				this.dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
				
				// to samo co w pomiarze manualnym
				int grupa;
				if (!int.TryParse(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out grupa))
					grupa = -1;
				if (!int.TryParse(dataGridView1.CurrentRow.Cells["R00_idLP"].Value.ToString(), out lp))
					lp = -1;
				
				int currentIndex = dataGridView1.CurrentRow.Index;

				int currentColumn = dataGridView1.CurrentCell.ColumnIndex;
				
				//wstaw do bazy
				if (lp > 0 && (grupa >= 0))
				{
					int z1 = t.NadpiszPomiarAutomatycznieBezMiernika(lp, grupa, DajStale(), listaDanych, typDanych);
					
					if (z1 > 0)
					{
						dataGridView1.Rows.Insert(dataGridView1.CurrentRow.Index, z1);
						
						dataGridView1.Update();
					}
					
					// zaznacz puste pole
					dataGridView1.Update();

					// The same clamp as in the other overload: the last row of the written block
					// is chosen, or the grid's last row if the block would run past it.
					if (currentIndex + numberOfRequareChanges -  1 < dataGridView1.Rows.Count)
					{
						this.dataGridView1.CurrentCell = dataGridView1.Rows[currentIndex + numberOfRequareChanges - 1].Cells[currentColumn];
					}
					else
					{
						this.dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[currentColumn];
					}
					dataGridView1.CurrentRow.Selected = true;
				}

				// odśwież wyświetlanie
				ResumeLayout();
				dataGridView1.ResumeLayout();
				dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
				dataGridView1.Refresh();
			}
		}

		/// <summary>
		/// Shows the title dialog for the current row and returns true only when it closes with OK.
		/// The date, style and `showConst` go to the dialog by `ref`, so whatever it leaves in them
		/// reaches the caller whatever the result.
		/// </summary>
		private bool EdytujTytul(ref string wstawionyTekst, ref DateTime? dataKolejnegoPomiaru, ref int styl,
		                         ref bool showConst)
		{
			string ktoToDrukowal;
			bool notCanceled = false;
			// The schedule is prefilled with the owner, object name, file path and report
			// identity. This lets the dialog create a new entry, which is saved below when it is
			// flagged `ToAdd`.
			Harmonogram.Harmonogram harmonogram = new Harmonogram.Harmonogram();
			harmonogram.OwnerName = Program.MainForm.protokol.DajWlasciciela();
			harmonogram.PlaceName = Program.MainForm.protokol.DajNazweObiektu();
			harmonogram.FilePath = Program.MainForm.protokol.Plik;
			harmonogram.EnumRaport = GetEnumRaportow;
			harmonogram.RaportDescription = GetRaportDescription;
			
			if (EditTytul.ShowEditTytul.ShowEditDialog(// formularz
			                                     this.Text,
			                                     Program.MainForm.imageList32.Images["AddTitle"],
			                                     // tytuł
			                                     wstawionyTekst,
			                                     ref dataKolejnegoPomiaru, ref styl, ref showConst,
			                                     out ktoToDrukowal,
			                                     ref harmonogram) == DialogResult.OK)
			{
				DataStorage stale = DajStale();

				// The text given in is only shown in the dialog; on OK the caller's text is
				// replaced by the dialog's `out` value.
				wstawionyTekst = ktoToDrukowal;

				// The title is stored through `t` only when `DajStale` returns data. The network
				// type sent is the combo box's selected index, not a `TypyObwodow` lookup.
				if (stale != null)
				{
					t.EdytujTytulSQL(wstawionyTekst, dataKolejnegoPomiaru, showConst, stale, styl,
					                 dataGridView1.CurrentRow.Cells["R00k_1_ID"].Value.ToString(), comboBoxTypSieci.SelectedIndex);
				}
				// jeżeli ma nowy harmonogram to go dodaj.
				if(harmonogram.ToAdd)
					Program.BazaData.AddHarmonogram(harmonogram);
				
				// The grid cell is refreshed even when the `t` call above was skipped.
				dataGridView1.UpdateCellValue(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex);

				dataGridView1.Refresh();


				notCanceled = true;
			}
			return notCanceled;
		}
	}
}
