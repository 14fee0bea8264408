/*
 * Paints a grid column header with a checkbox on the left, the header text, and a sort image on
 * the right, and handles clicks on it. Paint hands the cell to
 * ProgramVisualStyle.CellPaintingRibbon, draws the box from the check flag, then the Up or Down
 * image chosen by SortGlyphDirection, then the text in the space between them. OnMouseClick
 * toggles the flag when the click lands on the box area saved by the last Paint; otherwise it
 * steps the column's sort direction and sorts the grid.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace RalneNex.OknaDialogowe.ImportZSchematica
{
    class DGVColumnHeader : System.Windows.Forms.DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Set by each Paint; OnMouseClick reuses its Top and Size for hit testing, so a click
        /// before the first paint tests an empty rectangle.
        /// </summary>
        private System.Drawing.Rectangle CheckBoxRegion;
        private bool check=false;
        private Image _Up;
        private Image _Down;
        /// <summary>
        /// Write-only image drawn while the column sorts ascending; Down serves descending, and a
        /// null image draws no glyph.
        /// </summary>
        public Image Up
        {
            set
            {
                _Up = value;
            }
        }
        public Image Down
        {
            set
            {
                _Down = value;
            }
        }

        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) 
        {
            // The value passed here is an empty string, so that call gets no header text; the text
            // is drawn last, into the space the box and glyph leave.
            ProgramVisualStyle.CellPaintingRibbon(this.DataGridView, new DataGridViewCellPaintingEventArgs(this.DataGridView, graphics, clipBounds, cellBounds, rowIndex, this.ColumnIndex, DataGridViewElementStates.Displayed, "", formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts));

            // Fixed 15x15 box 5 px from the left, centred on the cell height: for a 25 px header
            // the top is (25 − 15) / 2 = 5.
            CheckBoxRegion = new Rectangle(cellBounds.Left + 5, (cellBounds.Height - 15) / 2, 15, 15);
            if (check == true)
            {
                ControlPaint.DrawCheckBox(graphics, CheckBoxRegion, ButtonState.Checked);
            }
            else
            {
                ControlPaint.DrawCheckBox(graphics, CheckBoxRegion, ButtonState.Normal);
            }

            Rectangle tmpRect= new Rectangle(cellBounds.Location.X + 1+25, cellBounds.Location.Y, cellBounds.Size.Width - 26, cellBounds.Size.Height);
            if (this.SortGlyphDirection == SortOrder.Ascending && _Up != null)
            {
                graphics.DrawImage(_Up, new Point(cellBounds.Left + cellBounds.Width - _Up.Width-3, (cellBounds.Height - _Up.Height) / 2));
                // Shrinks the text width by the image width minus 3, so a 16 px glyph takes 13 px
                // from it.
                tmpRect.Width -= _Up.Width-3;
            }
            if (this.SortGlyphDirection == SortOrder.Descending && _Down != null)
            {
                graphics.DrawImage(_Down, new Point(cellBounds.Left + cellBounds.Width - _Down.Width-3, (cellBounds.Height - _Down.Height) / 2));
                tmpRect.Width -= _Down.Width-3;
            }

            ProgramVisualStyle.DrawText(ref graphics, value.ToString(), Color.Black, tmpRect, cellStyle.Font);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e) 
        {
            // e.Location is relative to the cell, so the test uses x = 5 instead of the grid-based
            // Left kept in CheckBoxRegion.
            Rectangle p = new Rectangle(new Point(5, this.CheckBoxRegion.Top), this.CheckBoxRegion.Size);

            if (p.Contains(e.Location))
            {
                check = !check;
                DataGridView.Invalidate();
            }
            else
            {
                //ustawianie sortowania przy pierwszym, drugim i trzecim kliknięciu w nagłówek kolumny
                if (this.SortGlyphDirection == SortOrder.None)
                {
                    // Programmatic mode is set before the glyph and the Sort call, because a
                    // NotSortable column rejects both; clicks cycle None → Ascending → Descending
                    // → Ascending.
                    this.DataGridView.Columns[this.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                    this.SortGlyphDirection = SortOrder.Ascending;
                    this.DataGridView.Sort(DataGridView.Columns[this.ColumnIndex], ListSortDirection.Ascending);
                }
                else if (this.SortGlyphDirection == SortOrder.Ascending)
                {
                    this.DataGridView.Columns[this.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                    this.SortGlyphDirection = SortOrder.Descending;
                    this.DataGridView.Sort(DataGridView.Columns[this.ColumnIndex], ListSortDirection.Descending);
                }
                else if (SortGlyphDirection == SortOrder.Descending)
                {
                    this.DataGridView.Columns[this.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                    this.SortGlyphDirection = SortOrder.Ascending;
                    this.DataGridView.Sort(DataGridView.Columns[this.ColumnIndex], ListSortDirection.Ascending);
                }
            }
        }

        /// <summary>
        /// Setting Check does not repaint; the new state shows on the next Paint.
        /// </summary>
        public bool Check
        {
            get
            {
                return check;
            }
            set
            {
                check = value;
            }
        }
    }
}
