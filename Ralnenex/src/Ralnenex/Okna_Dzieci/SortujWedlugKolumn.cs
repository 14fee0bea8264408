using System.Collections.Generic;
using System.Drawing;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Porządek zaznaczonych komórek (X kolumna, Y wiersz): najpierw według kolumny, w kolumnie
    /// według wiersza.
    /// </summary>
    internal class SortujWedlugKolumn : IComparer<Point>
    {
        public int Compare(Point a, Point b)
        {
            if (a.X != b.X) return a.X.CompareTo(b.X);
            return a.Y.CompareTo(b.Y);
        }
    }
}
