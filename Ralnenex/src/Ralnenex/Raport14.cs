/*
 * Report class for EnumRaportow.R14 that keeps the base behaviour and calls WczytajDane on
 * construction.
 */
using System.Data.OleDb;

namespace RalneNex
{
    class Raport14 : Raport
    {
        public Raport14(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
            : base(ref connection, EnumRaportow.R14, ref obiektCofniec)
        {
            WczytajDane();
        }
    }
}
