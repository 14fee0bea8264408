namespace RalneNex.Wydruk
{
    /// <summary>
    /// Jedna pozycja spisu tresci: raport (albo nazwa strony, gdy NrRaportu to EMPTY) i numer
    /// strony, na ktorej sie zaczyna.
    /// </summary>
    public class PotrzebneDoSpisuTresci
    {
        public EnumRaportow NrRaportu;
        public string NazwaRaportu;
        public int NrStorny;
    }
}
