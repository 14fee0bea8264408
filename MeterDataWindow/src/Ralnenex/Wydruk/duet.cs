/*
 * Pairs a row number with an untyped second element in one small public value type.
 */
namespace RalneNex.Wydruk
{
    public struct duet
    {
        public int numer_wiersza;
        public object drugi_element;

        public duet(int numer_wiersza, object drugi_element)
        {
            this.numer_wiersza = numer_wiersza;
            this.drugi_element = drugi_element;
        }
    }
}
