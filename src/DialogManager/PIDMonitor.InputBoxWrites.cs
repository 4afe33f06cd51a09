/*
 * Handles leaving the PID monitor's numeric input boxes by writing their values to the operands
 * named in the function table grid, then starts updateTimer. Integral and derivative times are
 * multiplied by 10 and written to the operands in rows 9 and 10. The set point box is refilled if
 * it is blank and passed to SetSPControlValue, which sends it on through UpdateSPValueToPLC.
 */
using System;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;

namespace DialogManager
{
    public partial class PIDMonitor : Form, IModelessDialog
    {
        private void ipIntegralTime_Leave(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(ipIntegralTime.Text))
            {
                // The operand name comes from column 4 of grid row 9.
                string operandName = ((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[9]).Cells[4].Value.ToString();
                // The written text is the entry times 10, so an entry of 2.5 is sent as 25.
                string newValue = ((ipIntegralTime.Value) * 10).ToString();
                monitorSimulationManager.WriteOperandNewValue(operandName, 3, newValue, true);
            }
            // The timer is started even when a blank box skipped the write.
            updateTimer.Start();
        }

        private void ipDerivativeTime_Leave(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(ipDerivativeTime.Text))
            {
                string operandName = ((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[10]).Cells[4].Value.ToString();
                string newValue = ((ipDerivativeTime.Value) * 10).ToString();
                monitorSimulationManager.WriteOperandNewValue(operandName, 3, newValue, true);
            }
            updateTimer.Start();
        }

        private void intInputSP_Leave(object sender, EventArgs e)
        {
            // A blank box is refilled from Value so that SetSPControlValue finds text and still
            // writes the set point.
            if (String.IsNullOrEmpty(intInputSP.Text))
            {
                (intInputSP).Text = intInputSP.Value.ToString();
            }
            SetSPControlValue();
            updateTimer.Start();
        }

        //set and update SP to monitor
        private void SetSPControlValue()
        {
            IRungElementConfiguration rungElementConfiguration = tempPidInstructions[selectedInstruction].RungElementConfiguration;
            int borderThickness = 3;
            // The thickness starts at 3, and the value SetMonitorType returns is what gets passed
            // to UpdateSPValueToPLC.
            borderThickness = SetMonitorType((int)WindLDR.DialogManager.PIDControlDataDisplayRows.SetPoint, borderThickness);
            // The set point box shows "0" when row 7's column-2 edit control has zero decimal
            // places, and "0.00" otherwise.
            string operandName = ((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[7]).Cells[4].Value.ToString();
            ((DevComponents.Editors.NumericInputBase)intInputSP).DisplayFormat = (((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[7]).Cells[2].EditControl as
                DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl).DecimalPlaces == 0 ? "0" : "0.00";
            if (!String.IsNullOrEmpty(intInputSP.Text))
            {
                UpdateSPValueToPLC(rungElementConfiguration, Convert.ToDecimal((intInputSP.Value)), (int)WindLDR.DialogManager.PIDControlDataDisplayRows.SetPoint, operandName, borderThickness);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
