/*
 * Report class for EnumRaportow.R15 that keeps the base behaviour and calls WczytajDane on
 * construction.
 */
using System.Data.OleDb;

namespace RalneNex
{
    class Raport15 : Raport
    {
        public Raport15(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
            : base(ref connection, EnumRaportow.R15, ref obiektCofniec)
        {
            WczytajDane();
        }
    }
}
