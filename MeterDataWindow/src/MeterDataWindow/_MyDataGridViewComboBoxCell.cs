/*
 * Supplies a grid combo-box column whose cells switch their editing combo box to DropDown style;
 * the column installs the custom cell as its template, so cells the grid creates for it get that
 * editing setup.
 */
namespace MeterDataWindow
{
    using System.Windows.Forms;

    internal class MyDataGridViewComboBoxCell : DataGridViewComboBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object
            initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call runs first so the grid's editing control is set up before its style is
            // changed.
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);

            ComboBox comboBox = this.DataGridView.EditingControl as ComboBox;
            if (comboBox != null)
            {
                comboBox.Name = this.DataGridView.EditingControl.Name;
                // DropDown lets the user type free text rather than only pick list items.
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            }
        }
    }

    internal class MyDataGridViewComboBoxColumn : DataGridViewComboBoxColumn
    {
        public MyDataGridViewComboBoxColumn()
            : base()
        {
            MyDataGridViewComboBoxCell cell1 = new MyDataGridViewComboBoxCell();
            this.CellTemplate = cell1;
        }
    }
}
