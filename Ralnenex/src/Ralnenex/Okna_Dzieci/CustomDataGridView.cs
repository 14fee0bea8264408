/*
 * Gives a DataGridView the program's colours and double buffering. UstawStyl is static so that
 * other grids can get the same look; the constructor applies it to itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Siatka raportów w kolorach programu (ProgramVisualStyle), z podwójnym buforowaniem, żeby
    /// duże raporty w trybie wirtualnym nie migały przy przewijaniu.
    /// </summary>
    public class CustomDataGridView : DataGridView
    {
        public CustomDataGridView()
        {
            // DoubleBuffered is protected, so only a derived class like this one can turn it on.
            DoubleBuffered = true;
            UstawStyl(this);
        }

        /// <summary>
        /// Nadaje siatce wspólny wygląd okien programu: tło, linie, nagłówki i zaznaczenie.
        /// </summary>
        public static void UstawStyl(DataGridView siatka)
        {
            siatka.BackgroundColor = ProgramVisualStyle.KolorJasny1;
            siatka.BorderStyle = BorderStyle.None;
            siatka.GridColor = ProgramVisualStyle.KolorRamka1;
            // The header colours below take effect only with visual styles off; with them on, the
            // system theme draws the headers.
            siatka.EnableHeadersVisualStyles = false;
            siatka.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            siatka.ColumnHeadersDefaultCellStyle.BackColor = ProgramVisualStyle.KolorSredni1;
            siatka.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            // Same as the normal header colour, so selecting a column leaves its header
            // unhighlighted.
            siatka.ColumnHeadersDefaultCellStyle.SelectionBackColor = ProgramVisualStyle.KolorSredni1;
            // Long header texts wrap onto several lines instead of being cut off.
            siatka.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            siatka.RowHeadersDefaultCellStyle.BackColor = ProgramVisualStyle.KolorSredni1;
            siatka.RowHeadersDefaultCellStyle.SelectionBackColor = ProgramVisualStyle.KolorSelectTlo;
            siatka.DefaultCellStyle.BackColor = Color.White;
            siatka.DefaultCellStyle.ForeColor = Color.Black;
            siatka.DefaultCellStyle.SelectionBackColor = ProgramVisualStyle.KolorSelectTlo;
            siatka.DefaultCellStyle.SelectionForeColor = ProgramVisualStyle.KolorSelectNapis;
            // Every second row uses the background colour, which alternates with the white rows
            // above.
            siatka.AlternatingRowsDefaultCellStyle.BackColor = ProgramVisualStyle.KolorJasny1;
        }
    }
}
