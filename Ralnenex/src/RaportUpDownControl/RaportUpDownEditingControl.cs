/*
 * Hosts the RaportUpDown field as the in-place editor of a DataGridView cell by implementing
 * IDataGridViewEditingControl. The grid hands the control its owning grid and row index through
 * the properties below, applies the cell style, and reads the edited text back through
 * EditingControlFormattedValue. Every text change sets the shared valueChanged flag and, once a
 * grid is attached, marks the current cell dirty so that the grid commits the edit. The grid reads
 * that flag, and can clear it, through EditingControlValueChanged.
 */
using System;
using System.Windows.Forms;

namespace RaportUpDownControl
{
    /// <summary>
    /// Kontrolka edycji komórki RaportUpDownCell: pole numeru raportu (przedrostek/numer/rok)
    /// ze strzałkami, osadzone w siatce.
    /// </summary>
    class RaportUpDownEditingControl : RaportUpDown, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        /// <summary>
        /// Set by each text change and cleared only when the grid writes false through
        /// EditingControlValueChanged; nothing else in this class resets it.
        /// </summary>
        private bool valueChanged;
        private int rowIndex;

        public RaportUpDownEditingControl()
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Każda zmiana tekstu (wpisanie lub strzałki) oznacza komórkę jako zmienioną.
            base.OnTextChanged(e);
            NotifyDataGridViewOfValueChange();
        }

        private void NotifyDataGridViewOfValueChange()
        {
            valueChanged = true;
            // Before the grid is assigned through EditingControlDataGridView, only the flag is set
            // and no dirty notice is sent.
            if (dataGridView != null)
                dataGridView.NotifyCurrentCellDirty(true);
        }

        public object EditingControlFormattedValue
        {
            get { return this.Text; }
            set
            {
                // Only string values are applied; null or any other type leaves the current value
                // as it is.
                string tekst = value as string;
                if (tekst != null) this.Value = tekst;
            }
        }

        /// <summary>
        /// The error context is ignored, so every caller gets the same text as
        /// EditingControlFormattedValue.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Strzałki w górę i w dół zmieniają numer, strzałki poziome i Home/End poruszają
            // kursorem w tekście; pozostałe klawisze obsługuje siatka.
            switch (key & Keys.KeyCode)
            {
                // Masking with KeyCode drops Shift, Ctrl and Alt, so Shift+Left or Ctrl+Home are
                // also kept by the control.
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    // For any other key the grid's wish decides: when dataGridViewWantsInputKey is
                    // true the grid handles the key, otherwise the control does.
                    return !dataGridViewWantsInputKey;
            }
        }

        /// <summary>
        /// selectAll is ignored; nothing is selected or moved when editing starts.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            // The grid leaves the control where it is whatever the new value.
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }
    }
}
