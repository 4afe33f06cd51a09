/*
 * Sets up the edit controls of single cells in functionTableGrid, each addressed by row and cell
 * index. Integer cells are bounded by the analog cartridge range, numeric cells by caller-supplied
 * bounds, and combo cells get a string list.
 */
using System.Drawing;
using System.Windows.Forms;

using WindLDR.CommonInterfaces.DialogManager;
using DevComponents.DotNetBar.SuperGrid;

using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces;
using WindLDR.CommonClasses;

using WindLDR.TagManager;

using WindLDR.Globals;

namespace DialogManager
{
    public partial class PIDMonitor : Form, IModelessDialog
    {
        //For setting the min and max value of the controls
        private void SetIntegerInputCurrentValue(out GridCell atBiasCell, out GridIntegerInputEditControl atBiasControl, int row, int cell)
        {
            atBiasCell = ((GridRow)functionTableGrid.Rows[row]).Cells[cell];
            // The cast assumes the cell's editor is already an integer input control, otherwise an
            // InvalidCastException is thrown.
            atBiasControl = (GridIntegerInputEditControl)atBiasCell.EditControl;
            atBiasControl.BackColor = Color.White;
            atBiasControl.MinValue = minAnalogCartridgeValue;
            atBiasControl.MaxValue = maxAnalogCartridgeValue;
        }


        private void SetDoubleInputCurrentValue(out GridCell atBiasCell, out GridNumericUpDownEditControl grdControl, int row, int cell, decimal minValue, decimal maxVlaue)
        {
            atBiasCell = ((GridRow)functionTableGrid.Rows[row]).Cells[cell];
            // Both out values are handed back so the caller can adjust the same cell and control
            // afterwards.
            grdControl = (GridNumericUpDownEditControl)atBiasCell.EditControl;
            grdControl.Maximum = maxVlaue;
            try
            {
                grdControl.Minimum = minValue;
            }
            catch
            {
                grdControl.Minimum = minValue;
            }
            grdControl.BackColor = Color.White;
        }

        private void SetComboxGridCell(int row, int cell, string[] fillCombo)
        {
            GridCell cell0 = ((GridRow)functionTableGrid.Rows[row]).Cells[cell];
            // The editor type is assigned first so that the parameters and the EditControl cast
            // below apply to a CustomComboBox.
            cell0.EditorType = typeof(WindLDR.DialogManager.CustomComboBox);
            ((GridRow)functionTableGrid.Rows[row]).Cells[cell].EditorParams = new object[] { fillCombo };
            ((WindLDR.DialogManager.CustomComboBox)cell0.EditControl).MaxDropDownItems = fillCombo.Length;

        }
    }
}
