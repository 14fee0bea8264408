/*
 * Grid cell that stores report numbers as strings of the form prefix/number/suffix and edits them
 * with a spinner editing control. When editing starts, the cell copies its value into the control
 * and remembers the row. When the control is detached, the text of the spinner's box is written
 * back into column "Kol3" of that row before the base detach runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RaportUpDownControl
{
    public class RaportUpDownCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Stays -1 until InitializeEditingControl has run; DetachEditingControl uses it as a row
        /// index.
        /// </summary>
        private int IndexWierszEdytowanego = -1;
        public RaportUpDownCell()
            : base()
        {
        }

        public override void InitializeEditingControl(int rowIndex, object
            initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Set the value of the editing control to the current cell value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            RaportUpDownEditingControl ctl = DataGridView.EditingControl as RaportUpDownEditingControl;
            // The cell value is cast to string, matching ValueType.
            ctl.Value = (string)this.Value;

            IndexWierszEdytowanego = rowIndex;
        }

        public override Type EditType
        {
            get
            {
                // Return the type of the editing contol that RaportUpDownCell uses.
                return typeof(RaportUpDownEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                // Return the type of the value that RaportUpDownCell contains.
                return typeof(string);
            }
        }
        public override object DefaultNewRowValue
        {
            get
            { 
                // Use report number 1 of the current year as the default value.
                return "Rap/1/" + DateTime.Today.Year.ToString();
            }
        }

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public override void DetachEditingControl()
        {
            DataGridView dataGridView = this.DataGridView;
            // Detaching without a grid or editing control throws instead of being ignored.
            if (dataGridView == null || dataGridView.EditingControl == null)
            {
                throw new InvalidOperationException("Cell is detached or its grid has no editing control.");
            }
            RaportUpDown eb = dataGridView.EditingControl as RaportUpDown;
            if (eb != null)
            {
                // Takes the spinner's second child control and writes back only if it is a
                // TextBox.
                TextBox et1 = eb.Controls[1] as TextBox;
                if (et1 != null)
                {
                    et1.ClearUndo();
                    if (dataGridView.SelectedCells != null)
                    {
                        // Writes to column "Kol3" of the row recorded at initialization; the
                        // SelectedCells test above checks only for null.
                        dataGridView.Rows[IndexWierszEdytowanego].Cells["Kol3"].Value = et1.Text;
                    }
                }                  
            }
            // The base detach runs last, after the text has been copied out.
            base.DetachEditingControl();
        }
    }

}
