/*
 * Switches the main MDI window between report child forms picked in the side tree, and gathers the
 * protocol's data for printing. A tree selection goes through treeViewMenu_AfterSelect to
 * PokazRaport, which closes the current child through ZamknijOkno, resets the ribbon buttons and
 * then either opens the matching form maximized with its tab set or runs the add/remove-report
 * dialog. Printing saves the active child first, then builds report transfer objects plus
 * MIERNIKI, GLOBALNE, TITLE and OSOBY data, read from protokol.Connection under the current save
 * point's transaction. The meter data window is created once and passes measurements to the active
 * classFrmR3Czesciowy child, each change wrapped in a save point between ZablokujNoweCofniecie and
 * OdblokujNoweCofniecie.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml;
using RalneNex;
using RalneNex.Okna_Dzieci;
using RalneNex.OknaDialogowe.ImportZSchematica;
using RalneNex.Wydruk;
using RalneNex.Okno_Glowne;
using Ascend.Windows.Forms;
namespace RalneNex
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Reacts to a node selection in the report tree; selections that arrive while the main
		/// form is hidden are ignored.
		/// </summary>
		private void treeViewMenu_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (!Visible) return;
			// The handler is detached while the report opens, so selecting a node from code inside
			// PokazRaport does not call this method again through the event; PokazRaport makes
			// that call itself when it needs it.
			treeViewMenu.AfterSelect -= new TreeViewEventHandler(treeViewMenu_AfterSelect);
			if (e.Node.IsSelected)
			{
				Cursor = Cursors.WaitCursor;
				string NazwaWybranegoRaportu = ((TreeNode)e.Node).Name;
				// Reopens nothing when the active child is already a classFrmR3Czesciowy showing
				// the selected report; any other child, or no child, leads to PokazRaport.
				if ((ActiveMdiChild == null) || !(ActiveMdiChild is classFrmR3Czesciowy) || (((classFrmR3Czesciowy)ActiveMdiChild).GetRaportEnumName != NazwaWybranegoRaportu))
					PokazRaport(NazwaWybranegoRaportu);
				Cursor = Cursors.Default;
			}
			// Removing before adding leaves exactly one subscription, even after the nested call
			// made from PokazRaport has already attached the handler again.
			treeViewMenu.AfterSelect -= new TreeViewEventHandler(treeViewMenu_AfterSelect);
			treeViewMenu.AfterSelect += new TreeViewEventHandler(treeViewMenu_AfterSelect);
		}
		
		/// <summary>
		/// Hides both tab sets, lets a classFormRaport finish through Zamknij, and then closes the
		/// active child if one is still there, since Zamknij may already have closed it.
		/// </summary>
		internal void ZamknijOkno()
		{
			if (ActiveMdiChild == null)
				return;
			SchowajZakladkiFrmR3Czesciowy();
			SchowajZakladkiFrmRaport();
			if (ActiveMdiChild is classFormRaport)
				((classFormRaport)ActiveMdiChild).Zamknij();
			if (ActiveMdiChild != null)
				ActiveMdiChild.Close();
		}
		
		/// <summary>
		/// Opens the child form for one tree node name; every check below is a separate if, so the
		/// name is compared against each case and at most one form is opened. Any exception is only
		/// logged, so a failing report leaves the previous buttons and menu as they were.
		/// </summary>
		private void PokazRaport(string NazwaRaportu)
		{
			try
			{
				// The "ustawienia" and "raporty" nodes open no form; selecting them only closes
				// the current window.
				if (NazwaRaportu == "ustawienia")
					ZamknijOkno();
				if (NazwaRaportu == "raporty")
					ZamknijOkno();
				// Every selection starts from this button state: title and measurement insertion
				// enabled, moving, deleting, warning, paste, insert and copy disabled.
				GlassButtonWstawTytul.Enabled = true;
				ribbonButtonDodajPomiar.Enabled = true;
				ribbonButtonWstawPomiar.Enabled = true;
				GlassButtonUP.Enabled = false;
				GlassButtonUsun.Enabled = false;
				GlassButtonDown.Enabled = false;
				GlassButtonWarning.Enabled = false;
				ribbonButtonPast.Enabled = false;
				ribbonButtonInsert.Enabled = false;
				ribbonButtonInsertOnEnd.Enabled = false;
				ribbonButtonCopy.Enabled = false;
				
				// The title page uses the classFormRaport tab set with false; the measurement
				// reports below use the classFrmR3Czesciowy tab set instead.
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE))
				{
					this.ZamknijOkno();
					classFrmTitle aa = new classFrmTitle();
					// The size is set from the client area before the maximized state and
					// MdiParent are assigned; the tab set is shown before Show, so it is already
					// in place when the form appears.
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					this.PokazZakladkeFormRaport(false);
					aa.Show();
				}
				
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R01))
				{
					this.ZamknijOkno();
					classFrmR01 aa = new classFrmR01();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R02))
				{
					this.ZamknijOkno();
					classFrmR02 aa = new classFrmR02();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R03))
				{
					this.ZamknijOkno();
					classFrmR03 aa = new classFrmR03();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R04))
				{
					this.ZamknijOkno();
					classFrmR04 aa = new classFrmR04();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R05))
				{
					this.ZamknijOkno();
					classFrmR05 aa = new classFrmR05();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R06))
				{
					this.ZamknijOkno();
					classFrmR06 aa = new classFrmR06();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R07))
				{
					this.ZamknijOkno();
					classFrmR07 aa = new classFrmR07();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R08))
				{
					this.ZamknijOkno();
					classFrmR08 aa = new classFrmR08();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R09))
				{
					this.ZamknijOkno();
					classFrmR09 aa = new classFrmR09();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R10))
				{
					this.ZamknijOkno();
					classFrmR10 aa = new classFrmR10();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R11))
				{
					this.ZamknijOkno();
					classFrmR11 aa = new classFrmR11();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R12))
				{
					this.ZamknijOkno();
					classFrmR12 aa = new classFrmR12();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R13))
				{
					this.ZamknijOkno();
					classFrmR13 aa = new classFrmR13();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R14))
				{
					this.ZamknijOkno();
					classFrmR14 aa = new classFrmR14();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R15))
				{
					this.ZamknijOkno();
					classFrmR15 aa = new classFrmR15();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				
				
				// OGLEDZINY is the one report here that shows the classFormRaport tab set with
				// true.
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.OGLEDZINY))
				{
					this.ZamknijOkno();
					classFrmOgledziny aa = new classFrmOgledziny();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkeFormRaport(true);
					aa.Show();
				}
				
				if (NazwaRaportu == Enum.GetName(typeof(EnumRaportow), EnumRaportow.R18))
				{
					this.ZamknijOkno();
					classFrmR18 aa = new classFrmR18();
					aa.Height = this.ClientRectangle.Height;
					aa.Width = this.ClientRectangle.Width;
					aa.WindowState = FormWindowState.Maximized;
					aa.MdiParent = this;
					
					this.PokazZakladkiFrmR3Czesciowy();
					aa.Show();
				}
				
				// Once the new child is active, the open meter data window recomputes its button
				// states, because CzyMoznaWyslacDane depends on which child is active.
				if (frmDanych != null)
					frmDanych.UstawAktywnosciPrzyciskow();
				
				if (frmImportFromSchematic != null)
				{
					frmImportFromSchematic.UstawPrzyciski();

					// The schematic import window receives the selected node name so it can list
					// the target columns that fit that report.
					frmImportFromSchematic.ListaKolumnDocelowych(NazwaRaportu);
				}
				
				// Edits the set of reports in the protocol: reports missing from the dialog's
				// result are removed, new ones are created, and the tree is rebuilt.
				if (NazwaRaportu == "dodajNowyRaport")
				{
					ZamknijOkno();
					frmDodajProtokul dod = new frmDodajProtokul();
					// A null result adds and removes nothing; the code then falls through to the
					// node selection at the end with ustawsie still EMPTY.
					List<EnumRaportow> NoweRaporty = dod.ShowDialogWyboru();
					EnumRaportow ustawsie = EnumRaportow.EMPTY;
					if (NoweRaporty != null)
					{
						ZamknijOkno();
						protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "AddDeleteRaport", "AddDeleteRaport"));
						bool zmiany = false;
						// Deletion state with three values: 0 means not asked yet, 1 means
						// confirmed and -1 means refused, so the user is asked at most once
						// however many reports would go.
						int zrobitusuwanie = 0;
						for (int i = 0; i < protokol.ListaRaportow.Count; i++)
						{
							// TITLE is never removed, even when the dialog result does not contain
							// it.
							if ((protokol.ListaRaportow[i] != EnumRaportow.TITLE)&&(NoweRaporty.IndexOf(protokol.ListaRaportow[i]) < 0))
							{
								if (zrobitusuwanie == 0)
								{
									if (System.Windows.Forms.MessageBox.Show(Program.lang.ReadString("FrmMain", "confirmDeleteRaport", "confirmDeleteRaport"), Program.lang.ReadString("FrmMain", "captionConfirmDeleteRaport", "captionConfirmDeleteRaport"), MessageBoxButtons.YesNo) == DialogResult.Yes)
									{
										zrobitusuwanie = 1;
									}
									else
										zrobitusuwanie = -1;
								}
								if (zrobitusuwanie == 1)
								{
									// The first real change adds its own save point and blocks new
									// undo entries, so the removals and additions that follow are
									// grouped under it until OdblokujNoweCofniecie.
									if (zmiany == false)
									{
										protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "AddDeleteRaport", "AddDeleteRaport"));
										zmiany = true;
										protokol.SavePoint.ZablokujNoweCofniecie();
									}
									protokol.UsunRaport(protokol.ListaRaportow[i], false);
									protokol.Modified = true;
								}
								
							}
						}
						// Tables are recomputed after the removals and again after the additions,
						// so each pass works on current data.
						protokol.WyliczTabele();
						for (int i = 0; i < NoweRaporty.Count; i++)
						{
							if (protokol.ListaRaportow.IndexOf(NoweRaporty[i]) < 0)
							{
								if (zmiany == false)
								{
									protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "AddDeleteRaport", "AddDeleteRaport"));
									zmiany = true;
									protokol.SavePoint.ZablokujNoweCofniecie();
								}
								// Remembers the first report that was actually added, so the tree
								// can open it after the rebuild; if nothing was added it stays
								// EMPTY.
								if (ustawsie == EnumRaportow.EMPTY)
									ustawsie = NoweRaporty[i];
								protokol.UtworzNowyRaport(NoweRaporty[i], false);
								protokol.Modified = true;
							}
						}
						
						if (zmiany == true)
							protokol.SavePoint.OdblokujNoweCofniecie();
						protokol.WyliczTabele();
						BudujBoczneMenu();
					}
					// Find searches the whole tree by node name. If the new report's node exists
					// it is selected and opened by an explicit call, because the AfterSelect
					// handler is detached at this point; otherwise the first root node is
					// selected.
					if (treeViewMenu.Nodes.Find(Enum.GetName(typeof(EnumRaportow), ustawsie), true).Length > 0)
					{
						treeViewMenu.SelectedNode = treeViewMenu.Nodes.Find(Enum.GetName(typeof(EnumRaportow), ustawsie), true)[0];
						treeViewMenu_AfterSelect(treeViewMenu, new TreeViewEventArgs(treeViewMenu.SelectedNode));
					}
					else
					{
						treeViewMenu.SelectedNode = treeViewMenu.Nodes[0];
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteError(ex.Message);
			}
		}
		
		/// <summary>
		/// Reads the whole MIERNIKI table into a DataTable of the same name; the command runs
		/// inside the transaction of the current save point, and the data adapter opens and closes
		/// the connection if it is closed.
		/// </summary>
		private DataTable DajTabeleMierniki()
		{
			OleDbDataAdapter da = new OleDbDataAdapter();
			DataTable dt = new DataTable();
			dt.TableName = "MIERNIKI";
			OleDbCommand sqlselect = new OleDbCommand("SELECT * FROM `MIERNIKI` ", protokol.Connection, protokol.SavePoint.DajAktualnySavePoint());
			da.SelectCommand = sqlselect;
			da.Fill(dt);
			return dt;
		}
		
		/// <summary>
		/// Same pattern as the MIERNIKI reader, for the GLOBALNE table.
		/// </summary>
		private DataTable DajTabelaGlobalne()
		{
			OleDbDataAdapter da = new OleDbDataAdapter();
			DataTable dt = new DataTable();
			dt.TableName = "GLOBALNE";
			OleDbCommand sqlselect = new OleDbCommand("SELECT * FROM `GLOBALNE` ", protokol.Connection, protokol.SavePoint.DajAktualnySavePoint());
			da.SelectCommand = sqlselect;
			da.Fill(dt);
			return dt;
		}
		
		/// <summary>
		/// Same pattern, for the OSOBY table.
		/// </summary>
		private DataTable DajListaOsoby()
		{
			OleDbDataAdapter da = new OleDbDataAdapter();
			DataTable dt = new DataTable();
			dt.TableName = "OSOBY";
			OleDbCommand sqlselect = new OleDbCommand("SELECT * FROM `OSOBY` ", protokol.Connection, protokol.SavePoint.DajAktualnySavePoint());
			da.SelectCommand = sqlselect;
			da.Fill(dt);
			return dt;
		}
		
		/// <summary>
		/// Loads the TITLE table as name/value pairs from the R00_Name and R00_Dane columns. On an
		/// error it logs, shows a message and returns the pairs read up to that point.
		/// </summary>
		private DataStorage DajNosicieTlitle()
		{
			DataStorage NosiciTitle = new DataStorage();
			OleDbDataReader reader = null;
			try
			{
				OleDbCommand sqlselect = new OleDbCommand("SELECT * FROM `TITLE`", protokol.Connection, protokol.SavePoint.DajAktualnySavePoint());
				reader = sqlselect.ExecuteReader();
				
				while (reader.Read())
					NosiciTitle.AddCell(reader["R00_Name"].ToString(), reader["R00_Dane"].ToString());
				reader.Close();
				reader.Dispose();
				sqlselect.Dispose();
			}
			catch (Exception ex)
			{
				if (reader != null)
					reader.Close();
				Logger.WriteError("Błąd przy wczytaniu zawartośći tabeli TITLE\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
				MessageBox.Show(Program.lang.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
			}
			return NosiciTitle;
		}
		
		/// <summary>
		/// Builds one ClassPrzekazRaport per protocol report for printing, in the order of
		/// ListaRaportow, with the printable data taken from protokol.DajDaneDoWydruku.
		/// </summary>
		private List<ClassPrzekazRaport> ZrobPrzekazanie()
		{
			List<ClassPrzekazRaport> Zwrot = new List<ClassPrzekazRaport>();
			foreach (EnumRaportow raport in protokol.ListaRaportow)
			{
				switch (raport)
				{
					case EnumRaportow.TITLE:
					case EnumRaportow.UWAGI:
					case EnumRaportow.PODSUMOWANIE:
					case EnumRaportow.TEORIAPOMIAROW:
						break; // te nie beda raportami
					default:
						DataTable Dane;
						DataStorage NosiciDanych;
						Dictionary<string, string> inne_informacje = null;
						protokol.DajDaneDoWydruku(raport, out Dane, out NosiciDanych, out inne_informacje);
						
						string nazwatabeli = Enum.GetName(typeof(EnumRaportow), raport);
						// The table name takes only the last character of the enum name, for
						// example R07 gives "Rap_Str7".
						string temptabelename = "Rap_Str" + nazwatabeli[nazwatabeli.Length-1].ToString();
						
						ClassPrzekazRaport temp = new ClassPrzekazRaport(raport, temptabelename, Dane, NosiciDanych, inne_informacje);
						Zwrot.Add(temp);
						break;
				}
			}
			return Zwrot;
			
		}
		
		/// <summary>
		/// Turns the ZAA//lines node of the language file into a DataTable. The node is imported as
		/// the document root, saved to a memory stream and read back by DataSet.ReadXml, which
		/// infers the schema; the first inferred table is renamed ZAA.
		/// </summary>
		private DataTable ZrobDataTableZaa()
		{
			DataSet ds = new DataSet("ZAA");
			XmlDocument xmldok = new XmlDocument();
			xmldok.CreateXmlDeclaration("1.0", "utf-8", null);
			xmldok.CreateElement("Settings");
			xmldok.AppendChild(xmldok.ImportNode(Program.lang.langfile.ZwrocNode("ZAA//lines"), true));
			Stream sr = new MemoryStream();
			xmldok.Save(sr);
			// The stream must be rewound after saving, or ReadXml would start at the end and find
			// no data.
			sr.Position = 0;
			ds.ReadXml(sr);
			((DataTable)ds.Tables[0]).TableName = "ZAA";
			return ds.Tables[0];
		}
		
		/// <summary>
		/// Reads any name/value table by name into a DataStorage. An empty name or one containing a
		/// backtick returns empty storage without a query, because the name is placed between
		/// backticks in the SQL text.
		/// </summary>
		private DataStorage Zrob_Nosiciel(string nazwa_tabeli)
		{
			DataStorage temp = new DataStorage();
			OleDbDataReader reader = null;
			try
			{
				if (String.IsNullOrEmpty(nazwa_tabeli) || nazwa_tabeli.IndexOf('`') >= 0)
					return temp;
				OleDbCommand sqlselect = new OleDbCommand("SELECT * FROM `" + nazwa_tabeli + "`", protokol.Connection, protokol.SavePoint.DajAktualnySavePoint());
				reader = sqlselect.ExecuteReader();
				while (reader.Read())
					temp.AddCell(reader["R00_Name"].ToString(), reader["R00_Dane"].ToString());
				reader.Close();
				reader.Dispose();
				// Clearing the reader means the catch below never closes a reader that was already
				// disposed.
				reader = null;
				sqlselect.Dispose();
			}
			catch (Exception ex)
			{
				if (reader != null)
					reader.Close();
				// On a failure the error and the table name are logged and the user is told;
				// whatever was read before the error is still returned.
				Logger.WriteError("Błąd przy wczytaniu zawartośći tabeli:" + nazwa_tabeli +  "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
				MessageBox.Show(Program.lang.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
			}
			return temp;
		}
		
		/// <summary>
		/// Saves the active child first, so edits not yet written reach the database before the
		/// print data is read from it.
		/// </summary>
		private void GlassButtonDrukuj_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			if (ActiveMdiChild != null)
			{
				// tu zapisuje wcześniej cuały raport do s
				if (ActiveMdiChild is classFrmR3Czesciowy)
					((classFrmR3Czesciowy)ActiveMdiChild).Zapisz();
				else
					if (ActiveMdiChild is classFormRaport)
					((classFormRaport)ActiveMdiChild).Zapisz();
			}
			
			// The print chooser gets the report list plus the meter, global, title and person
			// data, and is shown modally; the wait cursor stays until it closes.
			FrmChosePrintElements OkWydrukowanie = new FrmChosePrintElements(this.ZrobPrzekazanie(), this.DajTabeleMierniki(), this.DajTabelaGlobalne(), this.DajNosicieTlitle(), this.DajListaOsoby(), false);
			OkWydrukowanie.ShowDialog();
			
			Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Creates the meter data window on first use and wires its callbacks to this form; later
		/// clicks show the same instance again and give it focus. It is shown with this form as its
		/// owner.
		/// </summary>
		public void GlassButtonPrzegladDanych_Click(object sender, EventArgs e)
		{
			if (frmDanych == null)
			{
				this.frmDanych = new MeterDataWindow.OknoDanych(Program.lang.WczytajJezyk(), false, true);
				this.frmDanych.CzyMoznaWyslacDane += new MeterDataWindow.OknoDanych.CzyMoznaWyslacDaneDelegat(this.CzyMoznaWyslacDane);
				this.frmDanych.CzyMoznaWyslacDaneFazowe += new MeterDataWindow.OknoDanych.CzyMoznaWyslacDaneFazoweDelegat(this.frmDanych_CzyMoznaWyslacDaneFazowe);
				this.frmDanych.DodajPomiarClick += new MeterDataWindow.OknoDanych.OnDodajPomiarEventHendler(this.frmDanych_DodajPomiarClick);
				this.frmDanych.WstawPomiarClick += new MeterDataWindow.OknoDanych.OnWstawPomiarEventHendler(this.frmDanych_WstawPomiarClick);
				this.frmDanych.NadpiszPomiarClick += new MeterDataWindow.OknoDanych.OnNadpiszPomiarEventDelegate(this.frmDanych_NadpiszPomiarClick);
				this.frmDanych.CellCopyClick += new MeterDataWindow.OknoDanych.OnCellCopyEventDelegate(this.frmDanych_CellCopyClick);
				this.frmDanych.Faza1PomiarClick += new MeterDataWindow.OknoDanych.OnDodajFaza1EventDelegate(this.frmDanych_Faza1PomiarClick);
				this.frmDanych.Faza2PomiarClick += new MeterDataWindow.OknoDanych.OnDodajFaza2EventDelegate(this.frmDanych_Faza2PomiarClick);
				this.frmDanych.Faza3PomiarClick += new MeterDataWindow.OknoDanych.OnDodajFaza3EventDelegate(this.frmDanych_Faza3PomiarClick);
				this.frmDanych.Pomiar3FazowyClick += new MeterDataWindow.OknoDanych.OnDodajPomiar3FazowyEventDelegate(this.frmDanych_Pomiar3FazowyClick);
				// The meter PIN is looked up in MIERNIKI by serial number, matching MIE_SN and
				// returning MIE_PIN.
				this.frmDanych.GetPINMeter += delegate (string serial) { return Program.BazaData.GetId("MIERNIKI", "MIE_PIN", "MIE_SN", serial); };
				this.frmDanych.Closed += new EventHandler(this.frmDanychClosed);
				this.frmDanych.TopLevel = true;
				this.frmDanych.Show(this);
			}
			else
			{
				this.frmDanych.TopLevel = true;
				this.frmDanych.Show(this);
				frmDanych.Select();
			}
		}
		
		/// <summary>
		/// The data window may send measurements only when the active child is a
		/// classFrmR3Czesciowy that reports through ChceDane that it wants data.
		/// </summary>
		private bool CzyMoznaWyslacDane()
		{
			bool zwrot = false;
			if (ActiveMdiChild != null)
			{
				if (ActiveMdiChild is classFrmR3Czesciowy)
					if (((classFrmR3Czesciowy)(ActiveMdiChild)).ChceDane()==true)
						zwrot = true;
			}
			return zwrot;
		}
		
		/// <summary>
		/// Returns how many single-phase and three-phase readings are needed; -1 for both unless
		/// the active child is classFrmR07 or classFrmR08, in which case the child fills in the
		/// counts.
		/// </summary>
		private void frmDanych_CzyMoznaWyslacDaneFazowe(out int _ilePotrzebaDanych1Fazowych, out int _ilePotrzebaDanych3Fazowych)
		{
			_ilePotrzebaDanych1Fazowych = -1;
			_ilePotrzebaDanych3Fazowych = -1;
			
			if (ActiveMdiChild != null)
			{
				if ((ActiveMdiChild is classFrmR07) || (ActiveMdiChild is classFrmR08))
				{
					((classFrmR3Czesciowy)ActiveMdiChild).ChceDaneFazowe(out _ilePotrzebaDanych1Fazowych, out _ilePotrzebaDanych3Fazowych);
				}
			}
		}
		
		/// <summary>
		/// Adds a meter measurement to the active classFrmR3Czesciowy. If the form has no group
		/// yet, a save point is taken and only a title is inserted through
		/// GlassButtonDodajTytul_Click; the measurement in e is not added during that call. If a
		/// group exists, the measurement is appended under its own save point.
		/// </summary>
		private void frmDanych_DodajPomiarClick(MeterDataWindow.EventArgDaneZmiernika e)
		{
			if ((Program.MainForm.ActiveMdiChild != null) && (Program.MainForm.ActiveMdiChild is RalneNex.Okna_Dzieci.classFrmR3Czesciowy))
			{
				bool wykonywanie = false;
				
				if (!((RalneNex.Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).CzyJestGrupa())
				{
					Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "AddDataFromMeter", "AddDataFromMeter"));
					Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
					wykonywanie = true;
					Program.MainForm.GlassButtonDodajTytul_Click(Program.MainForm.GlassButtonWstawTytul, new EventArgs());
				}
				if (wykonywanie == false)
					if (((RalneNex.Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).CzyJestGrupa())
					{
						Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "AddDataFromMeter", "AddDataFromMeter"));
						Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
						wykonywanie = true;
						((classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).DodajPomiarAutomatycznie(e.miernik ,e.dane);
					}
				// Undo is unblocked only when one of the branches above blocked it.
				if (wykonywanie == true)
					Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
				
				
			}
		}
		
		/// <summary>
		/// Same flow as adding a measurement, but a group that exists gets the reading inserted
		/// through WstawPomiarAutomatycznie instead of appended; the undo text key differs between
		/// the two branches.
		/// </summary>
		private void frmDanych_WstawPomiarClick(MeterDataWindow.EventArgDaneZmiernika e)
		{
			if ((Program.MainForm.ActiveMdiChild != null) && (Program.MainForm.ActiveMdiChild is RalneNex.Okna_Dzieci.classFrmR3Czesciowy))
			{
				bool wykonywanie = false;
				
				if (!((RalneNex.Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).CzyJestGrupa())
				{
					Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "InserDataFromMeter", "InsertDataFromMeter"));
					Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
					wykonywanie = true;
					Program.MainForm.GlassButtonDodajTytul_Click(Program.MainForm.GlassButtonWstawTytul, new EventArgs());
				}
				if (wykonywanie == false)
					if (((RalneNex.Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).CzyJestGrupa())
					{
						Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "AddDataFromMeter", "AddDataFromMeter"));
						Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
						wykonywanie = true;
						((classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).WstawPomiarAutomatycznie(e.miernik ,e.dane);
					}
				if (wykonywanie == true)
					Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
				
				
			}
		}
		
		
	}
}
