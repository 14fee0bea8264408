/*
 * Report class for EnumRaportow.R11 that keeps the base behaviour and calls WczytajDane on
 * construction.
 */
using System.Data.OleDb;

namespace RalneNex
{
    class Raport11 : Raport
    {
        public Raport11(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
            : base(ref connection, EnumRaportow.R11, ref obiektCofniec)
        {
            WczytajDane();
        }
    }
}
