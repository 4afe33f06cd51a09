#region using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using DevComponents.Tree;
using WindLDR;
using WindLDR.Globals.ResourceManagement;

#endregion using directives

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Summary description for PIDAInstructionDialog.
    /// </summary>
    /// 
    public partial class PIDAInstructionDialog : Form
    {
        /// <summary>
        /// Modifies and enables the grid in the PID Dialog on getting a response from user.
        /// </summary>
        /// <param name="i">The i.</param>
        private void EnableOrDisableCells(int i)
        {
            // The row is matched by its displayed text, so the comparison uses the same localized
            // "No Alarm Action" string the cell shows; a row in another language or with an edited
            // resource text falls to the editable branch. Any other choice, including an empty or
            // null cell value, makes cells 2 to 4 editable.
            if (Convert.ToString(((GridRow)alarmTableGrid.Rows[i]).Cells[1].Value) == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"))
            {
                //Set all the remaining cells in the row to read-only TRUE and gray color background

                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].Value = 0; //Set the value before setting the Read Only to true
                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].ReadOnly = true;

                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].CellStyles.Default.Background.Color1 = SystemColors.Control;

                ((GridRow)alarmTableGrid.Rows[i]).Cells[3].ReadOnly = true;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[3].CellStyles.Default.Background.Color1 = SystemColors.Control;

                ((GridRow)alarmTableGrid.Rows[i]).Cells[4].ReadOnly = true;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[4].CellStyles.Default.Background.Color1 = SystemColors.Control;
                // Only cell 2 is reset to 0 here; cells 3 and 4 keep whatever values they held and
                // are just locked. The editable branch sets an integer editor on cell 2 alone and
                // does not restore earlier values, so switching back starts the value cell at 0.
                // Row index i must be valid.
                return;
            }
            else
            {
                //Set the cells to edit mode with an integer editor and white background
                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].EditorType = typeof(GridIntegerInputEditControl);
                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].ReadOnly = false;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].CellStyles.Default.Background.Color1 = Color.White;

                ((GridRow)alarmTableGrid.Rows[i]).Cells[3].ReadOnly = false;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[3].CellStyles.Default.Background.Color1 = Color.White;

                ((GridRow)alarmTableGrid.Rows[i]).Cells[4].ReadOnly = false;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[4].CellStyles.Default.Background.Color1 = Color.White;
            }
        }
    }
}
