/*
 * Describes a table header as rows of cells and derives positions and sizes from per-row heights
 * and per-cell widths. These include each row's top offset, the height of a cell spanning several
 * rows, the total height and the widest row.
 */
using System;
using System.Collections.Generic;

class TabelaNaglowek
{
	public class Wiersz
	{
		public class Kolumna
		{
			public string symbol = "";
			public string opis = "";
			public string name = "";
			public int width = 0;
			public string db_value = "";
			public int hspan = 0;
			public int vspan = 0;
			public bool pionowo = false;
            public float fontSize = 12; 
		}
		public List<Kolumna> kolumny;
		public int Szerokosc_wiersza
		{
			get
			{
				int width = 0;
				foreach (Kolumna kol in kolumny)
				{
					width += kol.width;
				}
				return width;
			}
		}
		public int Wysokosc_wiersza = 10;

	}
	/// <summary>
	/// Must be assigned before any member below is used.
	/// </summary>
	public List<Wiersz> wiersze;
	public List<int> szerokosci_kolumn;
	public int DajPozycjeTop(int numerwiersza)
	{
		int top = 0;
		if (numerwiersza < wiersze.Count)
		{
			// Sums the heights of the rows above. With heights 10, 20, 15, row 2 starts at 30, and
			// an index at or past the end gives 0.
			for (int i = 0; i < numerwiersza; i++)
			{
				top += wiersze[i].Wysokosc_wiersza;
			}
		}
		return top;
	}
	public int DajWysokoscKolumny(int hspan, int numer_wiersza)
	{
		int rowHeight = 0;
		if (hspan <= 0) return 0;// w ten sposob w ta kolumne nie trzeba wchodzi i starczy ze nie zwrocilem wysokosci, wysokoscia domyslna jest wysokosc wiersza
		// hspan counts rows spanned starting from this one, clipped at the last row. With heights
		// 10, 20, 15, hspan 2 at row 0 gives 30, hspan 3 at row 1 gives 35, and the last row gives
		// its own height.
		if ((hspan == 1) || (numer_wiersza > (wiersze.Count - 2)))
		{
			return wiersze[numer_wiersza].Wysokosc_wiersza;
		}
		else
		{
			int row_nr;
			if ((numer_wiersza + hspan) <= wiersze.Count)
			{
				row_nr = numer_wiersza + hspan;
			}
			else
			{
				row_nr = wiersze.Count;
			}
			for (int i = numer_wiersza; i < row_nr; i++)
			{
				rowHeight += wiersze[i].Wysokosc_wiersza;
			}
			return rowHeight;
		}
	}
	public int Wysokosc
	{
		get
		{
			int height = 0;
			foreach (Wiersz wier in wiersze)
			{
				height += wier.Wysokosc_wiersza;
			}
			return height;
		}
	}
	public int Szerokosc
	{
		get
		{
			int max_width = 0;
			foreach (Wiersz wier in wiersze)
			{
				int width = wier.Szerokosc_wiersza;
				if (width > max_width) max_width = width;
			}
			return max_width;
		}
	}

}
