using System.Drawing;
using System.Windows.Forms;

namespace DialogKopiZapasowej
{
	/// <summary>
	/// Pokazuje okno pytania z trzema odpowiedziami (Tak / Nie / Anuluj): znaleziona kopia
	/// robocza pliku, zapis zmian przy zamykaniu.
	/// </summary>
	public static class ShowDialogKopiZapasowej
	{
		/// <summary>
		/// Okno o podanej nazwie (sekcja napisów w lang.xml) z podanym obrazkiem.
		/// </summary>
		/// <returns>Yes, No albo Cancel (także gdy okno zamknięto krzyżykiem)</returns>
		public static DialogResult ShowDailogKopiZapasowejv2(string nazwaOkna, Image obrazek)
		{
			DialogKopiZapasowejv2 okno = new DialogKopiZapasowejv2(nazwaOkna);
			if (obrazek != null)
				okno.pBObrazek.Image = obrazek;
			DialogResult wynik = okno.ShowDialog(Program.MainForm);
			okno.Dispose();
			return wynik;
		}

		/// <summary>
		/// Jak wyżej, z jednym z obrazków okna (imageList1).
		/// </summary>
		public static DialogResult ShowDailogKopiZapasowejv2(string nazwaOkna, DialogKopiZapasowejImage obrazek)
		{
			DialogKopiZapasowejv2 okno = new DialogKopiZapasowejv2(nazwaOkna);
			string[] klucze = { "uwaga", "info", "pytanie", "dyskietka" };
			okno.pBObrazek.Image = okno.imageList1.Images[klucze[(int)obrazek]];
			DialogResult wynik = okno.ShowDialog(Program.MainForm);
			okno.Dispose();
			return wynik;
		}
	}
}
