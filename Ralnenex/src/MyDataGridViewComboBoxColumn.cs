using System;
using System.Windows.Forms;
using System.Security.Permissions;

/// <summary>
/// Defines a new type of DataGridViewColumn whose CellTemplate is a MyDataGridViewComboBoxCell.
/// </summary> 
public class MyDataGridViewComboBoxColumn : DataGridViewComboBoxColumn
{
  /// <summary>
  /// Constructor for the MyDataGridViewComboBoxColumn class.
  /// </summary>
  public MyDataGridViewComboBoxColumn()
  {
    //Set the CellTemplate to a new instance of the cell template:
    MyDataGridViewComboBoxCell cell = new MyDataGridViewComboBoxCell();
    // Cells of this column are cloned from this template.
    this.CellTemplate = cell;
    
  }
}

/// <summary>
/// Defines a new type of DataGridViewComboBoxCell whose editing control is a drop-down list.
/// </summary>
public class MyDataGridViewComboBoxCell : DataGridViewComboBoxCell
{
  
  /// <summary>
  /// Override to define some behaviors of the cell.
  /// </summary>
  /// <param name="rowIndex">Index of the cell's parent row</param>
  /// <param name="initialFormattedValue">Initial value of the cell</param>
  /// <param name="dataGridViewCellStyle">Style the cell should use for rendering itself</param>
  public override void InitializeEditingControl(int rowIndex, object
                                                  initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
  {
    
    // The base call must run first, because it sets up the shared editing control for this cell.
    base.InitializeEditingControl(rowIndex, initialFormattedValue,
                                  dataGridViewCellStyle);
    ComboBox editingControl = DataGridView.EditingControl as ComboBox;
    if (editingControl != null)
    {
      editingControl.Name = DataGridView.EditingControl.Name;
      // DropDownList blocks free text, so only listed items can be chosen.
      editingControl.DropDownStyle = ComboBoxStyle.DropDownList;
    }
  }
}
