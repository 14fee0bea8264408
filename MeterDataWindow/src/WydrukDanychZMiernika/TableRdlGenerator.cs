using System;
using System.Collections.Generic;

namespace WydrukDanychZMiernika
{
    /// <summary>
    /// Description of TableRdlGenerator.
    /// </summary>
    class TableRdlGenerator
    {
        /// <summary>
        /// Fields, Fields_Names and Fieldswidth are parallel lists matched by index, and each must
        /// be set before CreateTable. A null Fields throws at its first use of Count.
        /// </summary>
        private int m_wysokosc_naglowka = 10;
        private int m_wysokosc_stopki = 5;
        /// <summary>
        /// Row and footer heights are in millimetres.
        /// </summary>
        private int m_wysokosc_wiersza = 5;
        private bool m_czy_naglowek_tabeli_na_kazdej_stronie = true;
        private bool m_czy_stopka_tabeli_na_kazdej_stronie = true;
        private string m_naglowek_tabeli = "header";
        private string m_stopka_tabeli = "";
        private List<string> m_fields;
        private List<string> m_fields_names;
        private List<int> m_fieldswidth;
        /// <summary>
        /// Padding is in points.
        /// </summary>
        private int m_padding = 2;
        /// <summary>
        /// The column width in millimetres, used only when Dla_Podgladu_Danych is true.
        /// </summary>
        private int m_fieldwidth_dla_podgladu;
        /// <summary>
        /// When true, all fields are folded into one column with a single expression. The header
        /// and footer then show the fixed table texts.
        /// </summary>
        private bool m_dla_podgladu_danych;
        /// <summary>
        /// padding
        /// </summary>
        public int Padding
        {
            get { return m_padding; }
            set { m_padding = value; }
        }
        public bool Czy_Naglowek_Tabeli_Na_Kazdej_Stronie
        {
            get { return m_czy_naglowek_tabeli_na_kazdej_stronie; }
            set { m_czy_naglowek_tabeli_na_kazdej_stronie = value; }
        }
        public bool Czy_Stopka_Tabeli_Na_Kazdej_Stronie
        {
            get { return m_czy_stopka_tabeli_na_kazdej_stronie; }
            set { m_czy_stopka_tabeli_na_kazdej_stronie = value; }
        }
        public string Stopka_Tabeli
        {
            get { return m_stopka_tabeli; }
            set { m_stopka_tabeli = value; }
        }
        public string Naglowek_Tabeli
        {
            get { return m_naglowek_tabeli; }
            set { m_naglowek_tabeli = value; }
        }
        public int Wysokosc_Wiersza
        {
            get { return m_wysokosc_wiersza; }
            set { m_wysokosc_wiersza = value; }
        }
        public int Wysokosc_Stopki
        {
            get { return m_wysokosc_stopki; }
            set { m_wysokosc_stopki = value; }
        }
        public int Wysokosc_Naglowka
        {
            get { return m_wysokosc_naglowka; }
            set { m_wysokosc_naglowka = value; }
        }
        public List<string> Fields
        {
            get { return m_fields; }
            set { m_fields = value; }
        }
        public List<string> Fields_Names
        {
            get { return m_fields_names; }
            set { m_fields_names = value; }
        }
        public List<int> Fieldswidth
        {
            get { return m_fieldswidth; }
            set { m_fieldswidth = value; }
        }
        public int Fieldwidth_Dla_Podgladu
        {
            get { return m_fieldwidth_dla_podgladu; }
            set { m_fieldwidth_dla_podgladu = value; }
        }
        public bool Dla_Podgladu_Danych
        {
            get { return m_dla_podgladu_danych; }
            set { m_dla_podgladu_danych = value; }
        }
        /// <summary>
        /// create table item
        /// </summary>
        /// <returns></returns>
        public Rdl.TableType CreateTable()
        {
            // Create a new table item.
            Rdl.TableType table = new Rdl.TableType();
            // Assign table name
            table.Name = "Table1";
            // Create an array large enough to hold the items: TableColumns, Header, Details.
            table.Items = new object[3];
            // Add the table columns.
            table.Items[0] = CreateTableColumns();
            // Add header.
            table.Items[1] = CreateHeader();
            // Add details.
            table.Items[2] = CreateDetails();
            // Create an array large enough to hold an element for each item in the Items array.
            // Since each item is a different type, we need to specify the type of each items.
            table.ItemsElementName = new Rdl.ItemsChoiceType21[] {
                Rdl.ItemsChoiceType21.TableColumns, // Columns
                Rdl.ItemsChoiceType21.Header, // Header
                Rdl.ItemsChoiceType21.Details, // Details
			};
            // Columns, header and details are placed in the order that ItemsElementName declares
            // them.
            return table;
        }
        #region private method
        /// <summary>
        /// create footer
        /// </summary>
        /// <returns></returns>
        private Rdl.FooterType CreateFooter()
        {
            // Create new footer item.
            Rdl.FooterType footer = new Rdl.FooterType();
            footer.Items = new object[] {
				CreateFooterTableRows(),
				m_czy_stopka_tabeli_na_kazdej_stronie,
			};
            return footer;
        }
        /// <summary>
        /// create a footer table rows
        /// </summary>
        /// <returns></returns>
        private Rdl.TableRowsType CreateFooterTableRows()
        {
            // Create a new table rows item.
            Rdl.TableRowsType rows = new Rdl.TableRowsType();
            rows.TableRow = new Rdl.TableRowType[] {
				CreateFooterTableRow(),
			};
            return rows;
        }
        /// <summary>
        /// create footer table row
        /// </summary>
        /// <returns></returns>
        private Rdl.TableRowType CreateFooterTableRow()
        {
            Rdl.TableRowType row = new Rdl.TableRowType();
            row.Items = new object[] {
				CreateFooterTableCells(),
				m_wysokosc_stopki.ToString() + "mm",
			};
            return row;
        }
        /// <summary>
        /// create footer table cells
        /// </summary>
        /// <returns></returns>
        private Rdl.TableCellsType CreateFooterTableCells()
        {
            Rdl.TableCellsType cells = new Rdl.TableCellsType();
            cells.TableCell = new Rdl.TableCellType[m_fields.Count];
            if (Dla_Podgladu_Danych)
            {
                // In preview mode the footer shows the Stopka_Tabeli text itself, not a field
                // label.
                cells.TableCell[0] = CreateFooterTableCell(m_stopka_tabeli);
            }
            else
            {
                for (int i = 0; i < m_fields.Count; i++)
                {
                    cells.TableCell[i] = CreateFooterTableCell(m_fields[i]);
                }
            }
            return cells;
        }
        /// <summary>
        /// create a footer table cell
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private Rdl.TableCellType CreateFooterTableCell(string fieldName)
        {
            Rdl.TableCellType cell = new Rdl.TableCellType();
            cell.Items = new object[] {
				CreateFooterTableCellReportItems(fieldName),
			};
            return cell;
        }
        /// <summary>
        /// create footer table cell report items
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private Rdl.ReportItemsType CreateFooterTableCellReportItems(string fieldName)
        {
            Rdl.ReportItemsType reports = new Rdl.ReportItemsType();
            reports.Items = new object[] {
				CreateFooterTableCellTextbox(fieldName),
			};
            return reports;
        }
        /// <summary>
        /// create footer table cell textbox
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private Rdl.TextboxType CreateFooterTableCellTextbox(string fieldName)
        {
            // Create a static text box in the footer.
            Rdl.TextboxType textbox = new Rdl.TextboxType();
            // Assign textbox name.
            textbox.Name = "Footer_";
            if (Dla_Podgladu_Danych)
            {
                textbox.Items = new object[] {
				    fieldName,
				    (Rdl.StyleType)CreateFooterTableCellTextboxStyle(),
				    (bool)true,
			    };
            }
            else
            {
                // Looks the label up by the field's position in Fields. If a field name appears
                // twice, every copy gets the label at its first index.
                textbox.Items = new object[] {
				    m_fields_names[m_fields.IndexOf(fieldName)],
				    (Rdl.StyleType)CreateFooterTableCellTextboxStyle(),
				    (bool)true,
			    };
            }
            // CanGrow true lets the textbox grow taller to fit long text, so the row height acts
            // as a minimum.
            textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { // Type of each item in the Items array.
				Rdl.ItemsChoiceType14.Value,
				Rdl.ItemsChoiceType14.Style,
				Rdl.ItemsChoiceType14.CanGrow,
			};
            return textbox;
        }
        /// <summary>
        /// create footer table cell textbox style
        /// </summary>
        /// <returns></returns>
        private Rdl.StyleType CreateFooterTableCellTextboxStyle()
        {
            Rdl.StyleType style = new Rdl.StyleType();
            style.Items = new object[] {
				"700", // Bold.
				"8pt",
				"Silver", // Silver background color.
				(Rdl.BorderColorStyleWidthType)Obramowanie(),
				(Rdl.BorderColorStyleWidthType)KolorObramowania(),
				"Middle", // Vertically align text in middle of cell.
			};
            // Matched to Items by index; a reordered entry would apply a value to the wrong style
            // property.
            style.ItemsElementName = new Rdl.ItemsChoiceType5[] { // Type of each item in the Items array.
				Rdl.ItemsChoiceType5.FontWeight,
				Rdl.ItemsChoiceType5.FontSize,
				Rdl.ItemsChoiceType5.BackgroundColor,
				Rdl.ItemsChoiceType5.BorderStyle,
				Rdl.ItemsChoiceType5.BorderColor,
				Rdl.ItemsChoiceType5.VerticalAlign,
			};
            return style;
        }
        /// <summary>
        /// Określa styl obramowania
        /// </summary>
        /// <returns>obramowanie</returns>
        private Rdl.BorderColorStyleWidthType Obramowanie()
        {
            Rdl.BorderColorStyleWidthType style = new Rdl.BorderColorStyleWidthType();
            // A Default entry sets one border style for all four sides of the cell.
            style.Items = new object[] {
				"Solid"
			};
            style.ItemsElementName = new Rdl.ItemsChoiceType3[] {
				Rdl.ItemsChoiceType3.Default,
			};
            return style;
        }
        /// <summary>
        /// Określa kolor obramowania
        /// </summary>
        /// <returns>kolor obramowania</returns>
        private Rdl.BorderColorStyleWidthType KolorObramowania()
        {
            Rdl.BorderColorStyleWidthType style = new Rdl.BorderColorStyleWidthType();
            // A Default entry gives all four sides the same border colour.
            style.Items = new object[] {
				"Black"
			};
            style.ItemsElementName = new Rdl.ItemsChoiceType3[] {
				Rdl.ItemsChoiceType3.Default,
			};
            return style;
        }
        /// <summary>
        /// create header
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        private Rdl.HeaderType CreateHeader()
        {
            // Create new header item.
            Rdl.HeaderType header = new Rdl.HeaderType();
            header.Items = new object[] {
				CreateHeaderTableRows(),
				m_czy_naglowek_tabeli_na_kazdej_stronie,
			};
            // RepeatOnNewPage takes the boolean at index 1 of Items, so the header can be repeated
            // on every page.
            header.ItemsElementName = new Rdl.ItemsChoiceType20[] { // Type of each item in the Items array.
				Rdl.ItemsChoiceType20.TableRows,
				Rdl.ItemsChoiceType20.RepeatOnNewPage,
			};
            return header;
        }
        /// <summary>
        /// create header table rows
        /// </summary>
        /// <returns></returns>
        private Rdl.TableRowsType CreateHeaderTableRows()
        {
            Rdl.TableRowsType rows = new Rdl.TableRowsType();
            rows.TableRow = new Rdl.TableRowType[] {
				CreateHeaderTableRow(),
			};
            return rows;
        }
        /// <summary>
        /// create header table row
        /// </summary>
        /// <returns></returns>
        private Rdl.TableRowType CreateHeaderTableRow()
        {
            Rdl.TableRowType row = new Rdl.TableRowType();
            // The header row height is a fixed "8pt" and does not use any of the height
            // properties.
            row.Items = new object[] {
				CreateHeaderTableCells(),
				"8pt",
			};
            return row;
        }
        /// <summary>
        /// create header table cells
        /// </summary>
        /// <returns></returns>
        private Rdl.TableCellsType CreateHeaderTableCells()
        {
            Rdl.TableCellsType cells = new Rdl.TableCellsType();
            cells.TableCell = new Rdl.TableCellType[m_fields.Count];
            if (Dla_Podgladu_Danych)
            {
                // In preview mode the header shows the Naglowek_Tabeli text itself, not a field
                // label.
                cells.TableCell[0] = CreateHeaderTableCell(m_naglowek_tabeli);
            }
            else
            {
                for (int i = 0; i < m_fields.Count; i++)
                {
                    cells.TableCell[i] = CreateHeaderTableCell(m_fields[i]);
                }
            }
            return cells;
        }
        /// <summary>
        /// create a header table cell
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private Rdl.TableCellType CreateHeaderTableCell(string fieldName)
        {
            Rdl.TableCellType cell = new Rdl.TableCellType();
            cell.Items = new object[] {
				CreateHeaderTableCellReportItems(fieldName),
			};
            return cell;
        }
        /// <summary>
        /// create header table cell report items
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private Rdl.ReportItemsType CreateHeaderTableCellReportItems(string fieldName)
        {
            Rdl.ReportItemsType reports = new Rdl.ReportItemsType();
            reports.Items = new object[] {
				CreateHeaderTableCellTextbox(fieldName),
			};
            return reports;
        }
        /// <summary>
        /// create header table cell textbox
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private Rdl.TextboxType CreateHeaderTableCellTextbox(string fieldName)
        {
            // Create a static text box in the header.
            Rdl.TextboxType textbox = new Rdl.TextboxType();
            // Assign textbox name.
            textbox.Name = "Header_";

            if (Dla_Podgladu_Danych)
            {
                textbox.Items = new object[] {
				    fieldName, // Displayed text.
				    (Rdl.StyleType)CreateHeaderTableCellTextboxStyle(),
				    (bool)true,
			    };
            }
            else
            {
                textbox.Name = "Header_" + m_fields.IndexOf(fieldName).ToString();
                // Same position lookup as the footer: Fields_Names runs in parallel with Fields. A
                // duplicate field name shows the label of its first occurrence.
                textbox.Items = new object[] {
				    m_fields_names[m_fields.IndexOf(fieldName)], // Displayed field.
				    (Rdl.StyleType)CreateHeaderTableCellTextboxStyle(),
				    (bool)true,
			    };
            }
            textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { // Type of each item in the Items array.
				Rdl.ItemsChoiceType14.Value,
				Rdl.ItemsChoiceType14.Style,
				Rdl.ItemsChoiceType14.CanGrow,
			};
            return textbox;
        }
        /// <summary>
        /// create header table cell box style
        /// </summary>
        /// <returns></returns>
        private Rdl.StyleType CreateHeaderTableCellTextboxStyle()
        {
            Rdl.StyleType style = new Rdl.StyleType();
            style.Items = new object[] {
				"Normal",
				"8pt",
				"White", // White background color.
				(Rdl.BorderColorStyleWidthType)Obramowanie(),
				(Rdl.BorderColorStyleWidthType)KolorObramowania(),
				"Middle", // Vertically align text in middle of cell.
				Padding.ToString() +  "pt",
				Padding.ToString() +  "pt",
				Padding.ToString() +  "pt",                                    
				Padding.ToString() +  "pt",
			};
            // Items and this array pair up by index. The text values here only mean something
            // through the entry at the same position.
            style.ItemsElementName = new Rdl.ItemsChoiceType5[] { // Type of each item in the Items array.
				Rdl.ItemsChoiceType5.FontWeight,
				Rdl.ItemsChoiceType5.FontSize,
				Rdl.ItemsChoiceType5.BackgroundColor,
				Rdl.ItemsChoiceType5.BorderStyle,
				Rdl.ItemsChoiceType5.BorderColor,
				Rdl.ItemsChoiceType5.VerticalAlign,
				Rdl.ItemsChoiceType5.PaddingLeft,
				Rdl.ItemsChoiceType5.PaddingRight,
				Rdl.ItemsChoiceType5.PaddingTop,                                
				Rdl.ItemsChoiceType5.PaddingBottom,
			};
            return style;
        }
        /// <summary>
        /// create details
        /// </summary>
        /// <returns></returns>
        private Rdl.DetailsType CreateDetails()
        {
            // Create a new detail item.
            Rdl.DetailsType details = new Rdl.DetailsType();
            details.Items = new object[] {
				CreateTableRows(),
			};
            return details;
        }
        /// <summary>
        /// create table rows
        /// </summary>
        /// <returns></returns>
        private Rdl.TableRowsType CreateTableRows()
        {
            // Create a new table rows item.
            Rdl.TableRowsType rows = new Rdl.TableRowsType();
            rows.TableRow = new Rdl.TableRowType[] {
				CreateTableRow(),
			};
            return rows;
        }
        /// <summary>
        /// create table row
        /// </summary>
        /// <returns></returns>
        private Rdl.TableRowType CreateTableRow()
        {
            Rdl.TableRowType row = new Rdl.TableRowType();
            // The detail row height comes from Wysokosc_Wiersza in millimetres. The default of 5
            // gives "5mm".
            row.Items = new object[] {
				CreateTableCells(),
				m_wysokosc_wiersza.ToString() + "mm",
			};
            return row;
        }
        /// <summary>
        /// create table cells
        /// </summary>
        /// <returns></returns>
        private Rdl.TableCellsType CreateTableCells()
        {
            Rdl.TableCellsType cells = new Rdl.TableCellsType();
            cells.TableCell = new Rdl.TableCellType[m_fields.Count];
            if (Dla_Podgladu_Danych)
            {
                // In preview mode the single detail cell is built from Fields[0], but its textbox
                // draws on every field. An empty Fields list throws here.
                cells.TableCell[0] = CreateTableCell(m_fields[0]);
            }
            else
            {
                for (int i = 0; i < m_fields.Count; i++)
                {
                    cells.TableCell[i] = CreateTableCell(m_fields[i]);
                }
            }

            return cells;
        }
        /// <summary>
        /// create table cell
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private Rdl.TableCellType CreateTableCell(string fieldName)
        {
            Rdl.TableCellType cell = new Rdl.TableCellType();
            cell.Items = new object[] {
				CreateTableCellReportItems(fieldName),
			};
            return cell;

        }
        /// <summary>
        /// create table cell report items
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private Rdl.ReportItemsType CreateTableCellReportItems(string fieldName)
        {
            Rdl.ReportItemsType reports = new Rdl.ReportItemsType();

            reports.Items = new object[] {
				CreateTableCellTextbox(fieldName),
			};
            return reports;

        }
        /// <summary>
        /// create table cell textbox
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private Rdl.TextboxType CreateTableCellTextbox(string fieldName)
        {
            // Create a data bound text box in the details rows.
            Rdl.TextboxType textbox = new Rdl.TextboxType();
            // The textbox takes the field's name, so detail textbox names follow the names in
            // Fields.
            textbox.Name = fieldName;
            if (Dla_Podgladu_Danych)
            {
                // The leading "=" makes the report evaluate the value as an expression instead of
                // printing it as literal text.
                string wynik = "=";
                for (int i = 0; i < m_fields.Count; i++)
                {
                    // The preview value is one expression: each field adds " [label] " followed by
                    // its value as text, and two spaces join neighbouring fields. For Fields
                    // ["A","B"] and Fields_Names ["a","b"] this gives =" [a]
                    // "+CStr(Fields!A.Value)+"  "+" [b] "+CStr(Fields!B.Value). Labels and field
                    // names go in unescaped, and Fields_Names needs an entry for every index of
                    // Fields.
                    wynik = wynik + "\" [" + m_fields_names[i] + "] \"+CStr(Fields!" + m_fields[i] + ".Value)";
                    // The joiner is added only between fields, never after the last one, so the
                    // expression never ends in a dangling plus.
                    if (i < (m_fields.Count - 1))
                        wynik = wynik + "+\"  \"+";
                }
                textbox.Items = new object[] {
				    wynik,
				    (Rdl.StyleType)CreateTableCellTextboxStyle(),
				    (bool)true,
			    };
                // Same pairing as in the per-field branch below; in preview mode one textbox
                // carries all fields.
                textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { // Type of each item in the Items array.
				    Rdl.ItemsChoiceType14.Value,
				    Rdl.ItemsChoiceType14.Style,
				    Rdl.ItemsChoiceType14.CanGrow,
			    };
            }
            else
            {
                textbox.Items = new object[] {
				    "=CStr(Fields!" + fieldName + ".Value)",
				    (Rdl.StyleType)CreateTableCellTextboxStyle(),
				    (bool)true,
			    };
                textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { // Type of each item in the Items array.
				    Rdl.ItemsChoiceType14.Value,
				    Rdl.ItemsChoiceType14.Style,
				    Rdl.ItemsChoiceType14.CanGrow,
			    };
            }
            return textbox;
        }
        /// <summary>
        /// create table cell textbox style
        /// </summary>
        /// <returns></returns>
        private Rdl.StyleType CreateTableCellTextboxStyle()
        {
            Rdl.StyleType style = new Rdl.StyleType();
            style.Items = new object[] {
				"=iif(RowNumber(Nothing) mod 2, \"AliceBlue\", \"White\")", // zebra
				"Left", // Left text alignment
				(Rdl.BorderColorStyleWidthType)Obramowanie(),
				(Rdl.BorderColorStyleWidthType)KolorObramowania(),
				
				"8pt",
				Padding.ToString() +  "pt",
				Padding.ToString() +  "pt",
				Padding.ToString() +  "pt",                                    
				Padding.ToString() +  "pt",
			};
            // Each entry names the item at the same index in Items. Keep both arrays in step when
            // adding or removing a style. The four paddings share one value, so their order among
            // themselves does not change the output.
            style.ItemsElementName = new Rdl.ItemsChoiceType5[] { // Type of each item in the Items array.
				Rdl.ItemsChoiceType5.BackgroundColor,
				Rdl.ItemsChoiceType5.TextAlign,
				Rdl.ItemsChoiceType5.BorderStyle,
				Rdl.ItemsChoiceType5.BorderColor,
				
				Rdl.ItemsChoiceType5.FontSize,
				Rdl.ItemsChoiceType5.PaddingBottom,
				Rdl.ItemsChoiceType5.PaddingTop,                                
				Rdl.ItemsChoiceType5.PaddingLeft,
				Rdl.ItemsChoiceType5.PaddingRight,
			};
            return style;
        }
        /// <summary>
        /// create table columns
        /// </summary>
        /// <returns></returns>
        private Rdl.TableColumnsType CreateTableColumns()
        {
            // Create a new table columns item.
            Rdl.TableColumnsType columns = new Rdl.TableColumnsType();
            columns.TableColumn = new Rdl.TableColumnType[m_fields.Count];
            if (Dla_Podgladu_Danych)
            {
                // Preview mode still reads Fieldswidth[0], although CreateTableColumn then uses
                // Fieldwidth_Dla_Podgladu instead. Fieldswidth must therefore hold at least one
                // entry.
                columns.TableColumn[0] = CreateTableColumn(m_fieldswidth[0]);
            }
            else
            {
                for (int i = 0; i < m_fields.Count; i++)
                {
                    // Fieldswidth is indexed in step with Fields, so it needs at least
                    // Fields.Count entries.
                    columns.TableColumn[i] = CreateTableColumn(m_fieldswidth[i]);
                }
            }
            return columns;
        }
        /// <summary>
        /// create table column
        /// </summary>
        /// <param name="szerokosc"></param>
        /// <returns></returns>
        private Rdl.TableColumnType CreateTableColumn(int szerokosc)
        {
            // For each field, create a table column and assign the width.
            Rdl.TableColumnType column = new Rdl.TableColumnType();
            if (Dla_Podgladu_Danych)
            {
                // In preview mode the width passed in is ignored and the single column takes
                // Fieldwidth_Dla_Podgladu. For example, 190 becomes "190mm".
                column.Items = new object[] {
				    Fieldwidth_Dla_Podgladu.ToString()+"mm",
			    };
            }
            else
            {
                // Widths are whole millimetres, so 25 becomes "25mm".
                column.Items = new object[] {
				    szerokosc.ToString()+"mm",
			    };
            }
            return column;
        }
        #endregion
    }
}
