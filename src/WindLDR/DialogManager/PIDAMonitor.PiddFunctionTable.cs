/*
 * Sets up and drives the PIDD function table grid of the PID monitor dialog.
 * InitializeFunctionTableGridForPIDD fills each row with a label, a device address in column 4 and
 * an input range, and hides or shows it from the saved monitor preferences. Numeric rows are
 * addressed from operand 1 of the selected instruction and bit rows from operand 3. When the user
 * edits a cell, the combo, double and integer handlers read that row's address back through
 * GetPiddDeviceString and write the new value with monitorSimulationManager.WriteOperandNewValue.
 * Each handler first clears isPiddGridInEdit and piddGridIndex, skips the write when the value
 * still equals originalMonitoredData, and logs any exception instead of rethrowing it.
 * GetErrorStatusStringForPIDD turns a numeric status code into localized text.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Global.PIDDMonitorSettingsPreferences;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// initialize function table grid for monitoring
        /// </summary>
        private void InitializeFunctionTableGridForPIDD()
        {
            // The visibility flags are read once here and copied into the rows, so a preference
            // changed later has no effect on the grid until this method runs again.
            PIDDMonitorSettingsPreferences preferences = PIDDMonitorSettingsPreferences.Instance;
            // The visible-row count starts again at zero so that a second call, for example after
            // another instruction is selected, does not add to the previous total.
            numOfVisibleInFuncTable = 0;
            // Every numeric row takes its device from this base word plus an offset. The offsets
            // rise by two per row: 0, 2, 4 and so on up to 32, then 44 up to 68. Words 12, 18 to
            // 21 and 36 to 43 have no row, and words 34 and 35 belong to the status row.
            string baseAddress = tempPidInstructions[selectedInstruction].GetOperand(1).AllocationNumber;
            //pv
            InitializePiddRowForFloat(preferences.PIDDMonitorPVVisible, (int)PIDD_GRID_ROW.PV, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_PV_0"), GlobalFunctions.IncrementOperand(baseAddress, 0), -32768, 65535, 0.1, "0.0", false);
            //sp
            InitializePiddRowForFloat(preferences.PIDDMonitorSPVisible, (int)PIDD_GRID_ROW.LSP, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_SP_0"), GlobalFunctions.IncrementOperand(baseAddress, 2), -32768, 65535, 0.1, "0.0", true);
            //rsp
            InitializePiddRowForFloat(preferences.PIDDMonitorRSPVisible, (int)PIDD_GRID_ROW.RSP, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_RSP_0"), GlobalFunctions.IncrementOperand(baseAddress, 4), 0, 100, 0.1, "0.0", true);
            //kp
            InitializePiddRowForFloat(preferences.PIDDMonitorKpVisible, (int)PIDD_GRID_ROW.KP, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_KP_0"), GlobalFunctions.IncrementOperand(baseAddress, 6), 0.00001, 100, 0.00001, "0.00000", true);
            //ki
            InitializePiddRowForFloat(preferences.PIDDMonitorKiVisible, (int)PIDD_GRID_ROW.KI, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_KI_0"), GlobalFunctions.IncrementOperand(baseAddress, 8), 0.00001, 100, 0.00001, "0.00000", true);
            //kd
            InitializePiddRowForFloat(preferences.PIDDMonitorKdVisible, (int)PIDD_GRID_ROW.KD, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_KD_0"), GlobalFunctions.IncrementOperand(baseAddress, 10), 0.00001, 100, 0.00001, "0.00000", true);
            //manual output  MV
            InitializePiddRowForFloat(preferences.PIDDMonitorManualModeOutputVisible, (int)PIDD_GRID_ROW.MANUAL_OUTPUT_MV, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_MANUAL_OUTPUT_0"), GlobalFunctions.IncrementOperand(baseAddress, 14), 0, 100, 0.1, "0.0", true);
            //output mv
            InitializePiddRowForFloat(preferences.PIDDMonitorOutputMVVisible, (int)PIDD_GRID_ROW.OUTPUT_MV, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_OUTPUT_MANIPULATED_VARIABLE_0"), GlobalFunctions.IncrementOperand(baseAddress, 16), 0, 100, 0.1, "0.0", false);
            //pv lower range
            InitializePiddRowForFloat(preferences.PIDDMonitorPVLowerRangeVisible, (int)PIDD_GRID_ROW.PV_LOWER_RANGE_VALUE, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_PV_LOWER_RANGE_0"), GlobalFunctions.IncrementOperand(baseAddress, 22), -32768, 65535, 0.1, "0.0", true);
            //pv upper range
            InitializePiddRowForFloat(preferences.PIDDMonitorPVUpperRangeVisible, (int)PIDD_GRID_ROW.PV_UPPER_RANGE_VALUE, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_PV_UPPER_RANGE_0"), GlobalFunctions.IncrementOperand(baseAddress, 24), -32768, 65535, 0.1, "0.0", true);
            //sp low limit
            InitializePiddRowForFloat(preferences.PIDDMonitorSPLowLimitVisible, (int)PIDD_GRID_ROW.SP_LOW_LIMIT, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_SP_LOW_LIMIT_0"), GlobalFunctions.IncrementOperand(baseAddress, 26), -32768, 65535, 0.1, "0.0", true);
            //sp high limit
            InitializePiddRowForFloat(preferences.PIDDMonitorSPHighLimitVisible, (int)PIDD_GRID_ROW.SP_HIGH_LIMIT, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_SP_HIGH_LIMIT_0"), GlobalFunctions.IncrementOperand(baseAddress, 28), -32768, 65535, 0.1, "0.0", true);
            //mv low limit
            InitializePiddRowForFloat(preferences.PIDDMonitorMVLowLimitVisible, (int)PIDD_GRID_ROW.MV_LOW_LIMIT, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_OUTPUT_LOWER_LIMIT_0"), GlobalFunctions.IncrementOperand(baseAddress, 30), 0, 100, 0.1, "0.0", true);
            //mv high limit
            InitializePiddRowForFloat(preferences.PIDDMonitorMVHighLimitVisible, (int)PIDD_GRID_ROW.MV_HIGH_LIMIT, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_OUTPUT_UPPER_LIMIT_0"), GlobalFunctions.IncrementOperand(baseAddress, 32), 0, 100, 0.1, "0.0", true);

            // The status row is built directly here rather than through InitializePiddRowForFloat,
            // so its share of numOfVisibleInFuncTable is added by hand.
            numOfVisibleInFuncTable = (preferences.PIDDMonitorStatusVisible == true) ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
            // The status row has no input range or format; it only gets a visibility, a label and
            // a device string.
            functionTableGridForPIDD.Rows[(int)PIDD_GRID_ROW.ERROR_STATUS].Visible = preferences.PIDDMonitorStatusVisible;//status
            functionTableGridForPIDD.Rows[(int)PIDD_GRID_ROW.ERROR_STATUS].Cells[1].Value = xmlResourceManager.GetMLString("PIDD_MONITOR_ERROR_STATUS_0");
            // Column 4 holds two addresses joined by ", ", the words at offsets 34 and 35.
            // GetPiddDeviceString keeps only the part before the comma when it resolves this row.
            functionTableGridForPIDD.Rows[(int)PIDD_GRID_ROW.ERROR_STATUS].Cells[4].Value = GlobalFunctions.IncrementOperand(baseAddress, 34) + ", " + GlobalFunctions.IncrementOperand(baseAddress, 35);
            // SP minimum value row at offset 44. Its last argument is false, as for PV and output
            // MV, and the double handler has no write case for this row.
            InitializePiddRowForFloat(preferences.PIDDMonitorSPMinimumValueVisible, (int)PIDD_GRID_ROW.SP_LOWER_RANGE_VALUE, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_SP_MIN_VALUE_0"), GlobalFunctions.IncrementOperand(baseAddress, 44), -32768, 65535, 0.1, "0.0", false);
            //sp max val
            InitializePiddRowForFloat(preferences.PIDDMonitorSPMaximumValueVisible, (int)PIDD_GRID_ROW.SP_UPPER_RANGE_VALUE, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_SP_MAX_VALUE_0"), GlobalFunctions.IncrementOperand(baseAddress, 46), -32768, 65535, 0.1, "0.0", false);
            //inhibited output
            InitializePiddRowForFloat(preferences.PIDDMonitorPIDInihibitOutputVisible, (int)PIDD_GRID_ROW.INHIBITED_OUTPUT, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_PID_INHIBIT_OUTPUT_0"), GlobalFunctions.IncrementOperand(baseAddress, 48), 0, 100, 0.1, "0.0", true);

            //Input Deviation
            InitializePiddRowForFloat(preferences.PIDDMonitorInputDeviationVisible, (int)PIDD_GRID_ROW.INPUT_DEVIATION, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_INPUT_DEVIATION_0"), GlobalFunctions.IncrementOperand(baseAddress, 50), 0, 100, 0.1, "0.0", false);
            //S T Dead Band
            InitializePiddRowForFloat(preferences.PIDDMonitorSTDeadBandVisible, (int)PIDD_GRID_ROW.DEAD_BAND, xmlResourceManager.GetMLString("PIDD_MONITOR_ST_DEAD_BAND_0"), GlobalFunctions.IncrementOperand(baseAddress, 52), 0.01, 19660.6, 0.01, "F2", true);
            //ST Update cycle
            InitializePiddRowForFloat(preferences.PIDDMonitorSTUpdateCycleVisible, (int)PIDD_GRID_ROW.ST_UPDATE_CYCLE, xmlResourceManager.GetMLString("PIDD_MONITOR_ST_UPDATE_CYCLE_0"), GlobalFunctions.IncrementOperand(baseAddress, 54), 2, 8, 1, "F0", true);
            //Kp low
            InitializePiddRowForFloat(preferences.PIDDMonitorKpLowLimitVisible, (int)PIDD_GRID_ROW.KP_LOW, xmlResourceManager.GetMLString("PIDD_MONITOR_KP_LOW_0"), GlobalFunctions.IncrementOperand(baseAddress, 56), 0.01, 12, 0.01, "0.00", true);
            //Kp High
            InitializePiddRowForFloat(preferences.PIDDMonitorKpHighLimitVisible, (int)PIDD_GRID_ROW.KP_HIGH, xmlResourceManager.GetMLString("PIDD_MONITOR_KP_HIGH_0"), GlobalFunctions.IncrementOperand(baseAddress, 58), 0.01, 12, 0.01, "0.00", true);
            //Ki low
            InitializePiddRowForFloat(preferences.PIDDMonitorKiLowLimitVisible, (int)PIDD_GRID_ROW.KI_LOW, xmlResourceManager.GetMLString("PIDD_MONITOR_KI_LOW_0"), GlobalFunctions.IncrementOperand(baseAddress, 60), 0.1, 40, 0.1, "0.0", true);
            //Ki high
            InitializePiddRowForFloat(preferences.PIDDMonitorKiHighLimitVisible, (int)PIDD_GRID_ROW.KI_HIGH, xmlResourceManager.GetMLString("PIDD_MONITOR_KI_HIGH_0"), GlobalFunctions.IncrementOperand(baseAddress, 62), 0.1, 40, 0.1, "0.0", true);
            //Control Period
            InitializePiddRowForFloat(preferences.PIDDMonitorControlPeriodVisible, (int)PIDD_GRID_ROW.CONTROL_PERIOD, xmlResourceManager.GetMLString("PID_CONTROL_PERIOD_0"), GlobalFunctions.IncrementOperand(baseAddress, 64), 0.1, 50, 0.1, "0.0", true);
            //MV Analog Value
            InitializePiddRowForFloat(preferences.PIDDMonitorMVAnalogValueVisible, (int)PIDD_GRID_ROW.MV_ANALOG_VALUE, xmlResourceManager.GetMLString("PIDD_MV_ANALOG_VALUE_0"), GlobalFunctions.IncrementOperand(baseAddress, 66), -32768, 65535, 0.1, "0.0", false);
            //S T Cycle
            InitializePiddRowForFloat(preferences.PIDDMonitorSTCycleVisible, (int)PIDD_GRID_ROW.ST_CYCLE, xmlResourceManager.GetMLString("PIDD_MONITOR_ST_CYCLE_0"), GlobalFunctions.IncrementOperand(baseAddress, 68), 8, 300, 1, "F0", true);
            // The remaining rows are bits, so the base switches to operand 3 and the offset
            // advances by one per row, from 0 to 17. Rows given a change handler write the chosen
            // index through comboBoxForPIDD_SelectedIndexChanged. Rows given null get no handler
            // from this code, so nothing here writes their selection.
            baseAddress = tempPidInstructions[selectedInstruction].GetOperand(3).AllocationNumber;
            //control action
            InitializePiddRowForBit(preferences.PIDDMonitorControlActionVisible, (int)PIDD_GRID_ROW.CONTROL_ACTION, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_CONTROL_ACTION_0"), GlobalFunctions.IncrementOperand(baseAddress, 0), controlAction, (new System.EventHandler(this.comboBoxForPIDD_SelectedIndexChanged)));
            //Manual mode select
            InitializePiddRowForBit(preferences.PIDDMonitorManualModeSelectVisible, (int)PIDD_GRID_ROW.MANUAL_MODE_SELECT, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_MANUAL_MODE_SELECT_0"), GlobalFunctions.IncrementOperand(baseAddress, 1), controlModeSelect, (new System.EventHandler(this.comboBoxForPIDD_SelectedIndexChanged)));
            //auto modeselect
            InitializePiddRowForBit(preferences.PIDDMonitorAutoModeSelectVisible, (int)PIDD_GRID_ROW.AUTO_MODE_SELECT, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_AUTO_MODE_SELECT_0"), GlobalFunctions.IncrementOperand(baseAddress, 2), controlModeSelect, (new System.EventHandler(this.comboBoxForPIDD_SelectedIndexChanged)));
            //cascade mode select
            InitializePiddRowForBit(preferences.PIDDMonitorCascadeModeSelectVisible, (int)PIDD_GRID_ROW.CASCADE_MODE_SELECT, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_CASCADE_MODE_SELECT_0"), GlobalFunctions.IncrementOperand(baseAddress, 3), controlModeSelect, (new System.EventHandler(this.comboBoxForPIDD_SelectedIndexChanged)));
            //manual mode active
            InitializePiddRowForBit(preferences.PIDDMonitorManualModeActiveVisible, (int)PIDD_GRID_ROW.MANUAL_MODE_ACTIVE, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_MANUAL_MODE_ACTIVE_0"), GlobalFunctions.IncrementOperand(baseAddress, 4), manualModeActive, null);
            //auto mode active
            InitializePiddRowForBit(preferences.PIDDMonitorAutoModeActiveVisible, (int)PIDD_GRID_ROW.AUTO_MODE_ACTIVE, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_AUTO_MODE_ACTIVE_0"), GlobalFunctions.IncrementOperand(baseAddress, 5), autoModeActive, null);
            //cascade mode active
            InitializePiddRowForBit(preferences.PIDDMonitorCascadeModeActiveVisible, (int)PIDD_GRID_ROW.CASCADE_MODE_ACTIVE, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_CONTROL_CASCADE_MODE_ACTIVE_0"), GlobalFunctions.IncrementOperand(baseAddress, 6), cascadeModeActive, null);
            // PV Tracking
            InitializePiddRowForBit(preferences.PIDDMonitorPVTrackingModeVisible, (int)PIDD_GRID_ROW.PV_TRACKING, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_PV_TRACKING_0"), GlobalFunctions.IncrementOperand(baseAddress, 7), operatingStatus, (new System.EventHandler(this.comboBoxForPIDD_SelectedIndexChanged)));
            //Kp dependent
            InitializePiddRowForBit(preferences.PIDDMonitorKpDependentVisible, (int)PIDD_GRID_ROW.KP_DEPENDENT, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_KP_DEPENDENT_0"), GlobalFunctions.IncrementOperand(baseAddress, 8), kpDependentStatus, (new System.EventHandler(this.comboBoxForPIDD_SelectedIndexChanged)));

            //Derivative
            InitializePiddRowForBit(preferences.PIDDMonitorDerivativeVisible, (int)PIDD_GRID_ROW.DERIVATIVE, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_DERIVATIVE_0"), GlobalFunctions.IncrementOperand(baseAddress, 9), kdStatus, (new System.EventHandler(this.comboBoxForPIDD_SelectedIndexChanged)));

            //dV Decay
            InitializePiddRowForBit(preferences.PIDDMonitorDerivativeDecayVisible, (int)PIDD_GRID_ROW.DERIVATIVE_DECAY, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_DERIVATIVE_DECAY_0"), GlobalFunctions.IncrementOperand(baseAddress, 10), kdStatus, (new System.EventHandler(this.comboBoxForPIDD_SelectedIndexChanged)));

            //Control Inhibit
            InitializePiddRowForBit(preferences.PIDDMonitorPIDInhibitVisible, (int)PIDD_GRID_ROW.INHIBITED, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_INHIBIT_0"), GlobalFunctions.IncrementOperand(baseAddress, 11), pidInhibit, (new System.EventHandler(this.comboBoxForPIDD_SelectedIndexChanged)));

            //Control Inhibit Monitor
            InitializePiddRowForBit(preferences.PIDDMonitorPIDControlInhibitMonitorVisible, (int)PIDD_GRID_ROW.PID_CONTROL_INHIBIT_MONITOR, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_INHIBIT_MONITOR_0"), GlobalFunctions.IncrementOperand(baseAddress, 12), pidControlInhibitMonitor, null);

            //derivative action execution monitor
            InitializePiddRowForBit(preferences.PIDDMonitorDerivativeActionExecutionMonitorVisible, (int)PIDD_GRID_ROW.DERIVATIVE_ACTION_EXECUTION_MONITOR, xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_DERIVATIVE_MONITOR_0"), GlobalFunctions.IncrementOperand(baseAddress, 13), derivativeActionExecutionMonitor, null);

            //MV Digital Value
            InitializePiddRowForBit(preferences.PIDDMonitorMVDigitalValueVisible, (int)PIDD_GRID_ROW.MV_DIGITAL_VALUE, xmlResourceManager.GetMLString("PIDD_MV_DIGITAL_VALUE_0"), GlobalFunctions.IncrementOperand(baseAddress, 14), mvDigitalValue, null);
            //auto tuning
            InitializePiddRowForBit(preferences.PIDDMonitorEnableAutoTuningVisible, (int)PIDD_GRID_ROW.AUTO_TUNING, xmlResourceManager.GetMLString("PIDD_MONITOR_SELF_TUNING_0"), GlobalFunctions.IncrementOperand(baseAddress, 15), autoTuning, (new System.EventHandler(this.comboBoxForPIDD_SelectedIndexChanged)));
            //Self tuning gain
            InitializePiddRowForBit(preferences.PIDDMonitorAutoTunigGainChangedVisible, (int)PIDD_GRID_ROW.AUTO_TUNING_GAIN, xmlResourceManager.GetMLString("PIDD_MONITOR_SELF_TUNING_GAIN_0"), GlobalFunctions.IncrementOperand(baseAddress, 16), autoTuningGain, null);
            //Auto tuning In Progress
            InitializePiddRowForBit(preferences.PIDDMonitorAutoTuningInProgressVisible, (int)PIDD_GRID_ROW.AUTO_TUNING_PROGRESS, xmlResourceManager.GetMLString("PIDD_MONITOR_SELF_TUNING_PROGRESS_0"), GlobalFunctions.IncrementOperand(baseAddress, 17), autoTuningProgress, null);

            // The header texts are set after the rows. Each lookup has an English fallback in case
            // the resource string is missing. The "Device Address" column at index 4 is the one
            // GetPiddDeviceString reads.
            functionTableGridForPIDD.Columns[0].HeaderText = xmlResourceManager.GetMLString("USER_SETTING_COLUMN_1", "No");
            functionTableGridForPIDD.Columns[1].HeaderText = xmlResourceManager.GetMLString("FUNCTION_0", "Function");
            functionTableGridForPIDD.Columns[2].HeaderText = xmlResourceManager.GetMLString("INST_LOGGING_SETTINGTAP", "Setting");
            functionTableGridForPIDD.Columns[3].HeaderText = xmlResourceManager.GetMLString("CURRENT_VALUE_0", "Current Value");
            functionTableGridForPIDD.Columns[4].HeaderText = xmlResourceManager.GetMLString("FORCE_GRID_DEVICE", "Device Address");
            // The grid is resized only after every row has its final visibility, so the new size
            // reflects the full visible count.
            AdjustSizeForFunctionTable();
            Invalidate();
        }

        /// <summary>
        /// set default value for PIDD fot different values of double input
        /// </summary>
        private void SetdefaultValueForPIDandSPforPIDD()
        {
            // These ranges match the ones the grid uses for the same quantities. SP is -32768 to
            // 65535 in steps of 0.1, like the LSP row. Kp, Ki and Kd are 0.00001 to 100 in steps
            // of 0.00001, like the KP, KI and KD rows. MV is 0 to 100 in steps of 0.1, like the
            // manual output row. A change on one side should therefore be made on both.
            this.doubleInputSP.MinValue = -32768;
            this.doubleInputSP.MaxValue = 65535;
            this.doubleInputSP.Increment = 0.1;
            // A chained assignment gives all three gain inputs the same minimum; the next two
            // lines do the same for maximum and step.
            this.doubleInputKp.MinValue = this.doubleInputKi.MinValue = this.doubleInputKd.MinValue = 0.00001;
            this.doubleInputKp.MaxValue = this.doubleInputKi.MaxValue = this.doubleInputKd.MaxValue = 100;
            this.doubleInputKp.Increment = this.doubleInputKi.Increment = this.doubleInputKd.Increment = 0.00001;
            this.doubleInputMV.MinValue = 0;
            this.doubleInputMV.MaxValue = 100;
            this.doubleInputMV.Increment = 0.1;
        }

        /// <summary>
        /// Gets the pidd device string.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        private string GetPiddDeviceString(int index)
        {
            // Reads column 4 of the given row. A row whose cell value is null makes ToString
            // throw; the calling handlers catch that and only log it.
            string deviceString = functionTableGridForPIDD.Rows[index].Cells[4].Value.ToString();
            // The comparison "0 <" handles both edge cases. With no comma IndexOf returns -1, so
            // the string is returned unchanged. A comma at position 0 also leaves the string
            // unchanged. For "A, B" the comma is at 1, so "A" is returned.
            if (0 < deviceString.IndexOf(","))
            {
                deviceString = deviceString.Substring(0, deviceString.IndexOf(","));
            }
            return deviceString;
        }

        /// <summary>
        /// calls when combo box index is chaging gets index from combo box  
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void comboBoxForPIDD_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Committing a value ends the edit, so the in-edit flag and the remembered row
                // index go back to their idle values before anything is written.
                isPiddGridInEdit = false;
                piddGridIndex = -1;

                // The sender is cast to CustomComboBox here and to GridComboBoxExEditControl a few
                // lines below, so it must satisfy both types. If it does not, the
                // InvalidCastException ends up in the catch block.
                int currentIndex = ((CustomComboBox)sender).SelectedIndex;
                // An index of -1 means nothing is selected, and that case is skipped. Otherwise
                // the index is compared as text with the last monitored value: if the original is
                // "0" and the user picks index 1, then "1" differs and is written. Picking index 0
                // again writes nothing.
                if (originalMonitoredData != currentIndex.ToString() && 0 <= currentIndex)
                {

                    // This handler takes the row position straight from GridRow.RowIndex, while
                    // the double handler takes it from the number in column 0.
                    GridRow currentRow = ((GridComboBoxExEditControl)sender).EditorCell.GridRow;
                    string deviceString = GetPiddDeviceString(currentRow.RowIndex);
                    string data = currentIndex.ToString();
                    // The index itself is written as the new value. The second argument is 1, the
                    // same value the integer handler passes for bit rows, while the double handler
                    // passes 20.
                    monitorSimulationManager.WriteOperandNewValue(deviceString, 1, data, true);
                }
            }
            catch (Exception exception)
            {
                ErrorLog errLog = new ErrorLog("PID Monitoring", exception.StackTrace, ErrorType.Error);
                ErrorLogHandler.Instance.AddErrorLog(errLog);
            }
        }

        /// <summary>
        /// calls when double input is changing gets value from control and set's device
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void doubleInputControlForPIDD_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                isPiddGridInEdit = false;
                piddGridIndex = -1;
                // The formatted text is compared, not the number. A value shown as "12.5" only
                // matches an original stored as "12.5", so the row's format string decides whether
                // a write happens.
                string newData = ((GridDoubleInputEditControl)sender).EditorFormattedValue;
                if (originalMonitoredData != newData)
                {
                    // With no editor cell, rowIndex stays 0 and the device string of row 0 is
                    // used.
                    int rowIndex = 0;
                    if (((GridDoubleInputEditControl)sender).EditorCell != null)
                    {
                        // Column 0 holds a 1-based row number, so a value of 3 gives rowIndex 2.
                        // This only works while that numbering follows the order of PIDD_GRID_ROW.
                        rowIndex = Convert.ToInt32(((GridDoubleInputEditControl)sender).EditorCell.GridRow.Cells[0].Value) - 1;
                    }
                    string deviceString = GetPiddDeviceString(rowIndex);

                    // The row number is cast to PIDD_GRID_ROW to choose whether to write. Any row
                    // not listed below, such as the SP minimum or maximum value rows, also writes
                    // nothing, because the switch has no default.
                    switch ((PIDD_GRID_ROW)rowIndex)
                    {
                        case PIDD_GRID_ROW.PV:
                        case PIDD_GRID_ROW.CONTROL_ACTION:
                        case PIDD_GRID_ROW.MANUAL_MODE_SELECT:
                        case PIDD_GRID_ROW.AUTO_MODE_SELECT:
                        case PIDD_GRID_ROW.CASCADE_MODE_SELECT:
                        case PIDD_GRID_ROW.MANUAL_MODE_ACTIVE:
                        case PIDD_GRID_ROW.AUTO_MODE_ACTIVE:
                        case PIDD_GRID_ROW.CASCADE_MODE_ACTIVE:
                        case PIDD_GRID_ROW.PV_TRACKING:
                        case PIDD_GRID_ROW.KP_DEPENDENT:
                        case PIDD_GRID_ROW.DERIVATIVE:
                        case PIDD_GRID_ROW.DERIVATIVE_DECAY:
                        case PIDD_GRID_ROW.INHIBITED:
                        case (PIDD_GRID_ROW.PID_CONTROL_INHIBIT_MONITOR):
                        case (PIDD_GRID_ROW.DERIVATIVE_ACTION_EXECUTION_MONITOR):
                        case (PIDD_GRID_ROW.MV_DIGITAL_VALUE):
                            break;
                        // These are the numeric rows created as editable; each writes the
                        // formatted text with 20 as the second argument.
                        case PIDD_GRID_ROW.LSP:
                        case PIDD_GRID_ROW.RSP:
                        case PIDD_GRID_ROW.KP:
                        case PIDD_GRID_ROW.KI:
                        case PIDD_GRID_ROW.KD:
                        case PIDD_GRID_ROW.MANUAL_OUTPUT_MV:
                        case PIDD_GRID_ROW.PV_LOWER_RANGE_VALUE:
                        case PIDD_GRID_ROW.PV_UPPER_RANGE_VALUE:
                        case PIDD_GRID_ROW.SP_LOW_LIMIT:
                        case PIDD_GRID_ROW.SP_HIGH_LIMIT:
                        case PIDD_GRID_ROW.MV_LOW_LIMIT:
                        case PIDD_GRID_ROW.MV_HIGH_LIMIT:
                        case PIDD_GRID_ROW.INHIBITED_OUTPUT:
                        case PIDD_GRID_ROW.DEAD_BAND:
                        case PIDD_GRID_ROW.KP_LOW:
                        case PIDD_GRID_ROW.KP_HIGH:
                        case PIDD_GRID_ROW.KI_LOW:
                        case PIDD_GRID_ROW.KI_HIGH:
                        case PIDD_GRID_ROW.CONTROL_PERIOD:
                            // newData is already a string, so the ToString call returns the same
                            // text.
                            monitorSimulationManager.WriteOperandNewValue(deviceString, 20, newData.ToString(), true);
                            break;
                        // The two self-tuning cycle rows use the "F0" format and a step of 1. They
                        // still write through the same call as the decimal rows.
                        case PIDD_GRID_ROW.ST_UPDATE_CYCLE:
                        case PIDD_GRID_ROW.ST_CYCLE:
                            monitorSimulationManager.WriteOperandNewValue(deviceString, 20, newData.ToString(), true);
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLog errLog = new ErrorLog("PID Monitoring", exception.StackTrace, ErrorType.Error);
                ErrorLogHandler.Instance.AddErrorLog(errLog);
            }
        }

        /// <summary>
        /// calls when interger input is changing gets value from control and set's device
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void integerInputControlForPIDD_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                isPiddGridInEdit = false;
                piddGridIndex = -1;
                // The editor value becomes a whole number before it is compared. For example, 1
                // becomes "1", and a null value becomes "0" because Convert.ToInt32 maps a null
                // object to zero.
                string newData = Convert.ToInt32(((GridIntegerInputEditControl)sender).EditorValue).ToString();
                if (originalMonitoredData != newData)
                {
                    GridRow currentRow = ((GridIntegerInputEditControl)sender).EditorCell.GridRow;
                    string deviceString = GetPiddDeviceString(currentRow.RowIndex);
                    // The grid row position is used directly as the enum value, so the grid rows
                    // must stay in the order of PIDD_GRID_ROW.
                    PIDD_GRID_ROW _pidd_index = (PIDD_GRID_ROW)currentRow.RowIndex;
                    switch (_pidd_index)
                    {
                        // Only these bit rows, including auto tuning, write from an integer
                        // editor; the second argument is 1. The monitor-only bit rows are left
                        // out, so nothing is written for them.
                        case PIDD_GRID_ROW.CONTROL_ACTION:
                        case PIDD_GRID_ROW.MANUAL_MODE_SELECT:
                        case PIDD_GRID_ROW.AUTO_MODE_SELECT:
                        case PIDD_GRID_ROW.CASCADE_MODE_SELECT:
                        case PIDD_GRID_ROW.MANUAL_MODE_ACTIVE:
                        case PIDD_GRID_ROW.AUTO_MODE_ACTIVE:
                        case PIDD_GRID_ROW.CASCADE_MODE_ACTIVE:
                        case PIDD_GRID_ROW.PV_TRACKING:
                        case PIDD_GRID_ROW.KP_DEPENDENT:
                        case PIDD_GRID_ROW.DERIVATIVE:
                        case PIDD_GRID_ROW.DERIVATIVE_DECAY:
                        case PIDD_GRID_ROW.INHIBITED:
                        case PIDD_GRID_ROW.AUTO_TUNING:
                            monitorSimulationManager.WriteOperandNewValue(deviceString, 1, newData.ToString(), true);
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLog errLog = new ErrorLog("PID Monitoring", exception.StackTrace, ErrorType.Error);
                ErrorLogHandler.Instance.AddErrorLog(errLog);
            }
        }

        /// <summary>
        /// get's error stats for pidd monitor
        /// </summary>
        /// <param name="selectedIndex">selected index</param>
        /// <returns>status string</returns>
        private string GetErrorStatusStringForPIDD(long selectedIndex)
        {
            // Codes from 101 to 124 are first checked against the ones with their own messages.
            // Any other code in that range, for example 104 or 120, falls to the unknown-error
            // text.
            string statusString = string.Empty;
            if (101 <= selectedIndex && selectedIndex <= 124)
            {
                switch (selectedIndex)
                {
                    case 101:
                        {
                            statusString = xmlResourceManager.GetMLString("PIDD_ANALOG_SETTING_ERR_0");
                            break;
                        }
                    case 102:
                        {
                            statusString = xmlResourceManager.GetMLString("PIDD_PV_SETTING_ERR_0");
                            break;
                        }
                    case 103:
                        {
                            statusString = xmlResourceManager.GetMLString("PIDD_OUTPUT_MV_SETTING_ERR_0");
                            break;
                        }
                    case 106:
                        {
                            statusString = xmlResourceManager.GetMLString("PIDD_SET_POINT_SETTING_ERR_0");
                            break;
                        }
                    case 109:
                        {
                            statusString = xmlResourceManager.GetMLString("PIDD_PV_SETTING_ERR_1");
                            break;
                        }
                    case 110:
                        {
                            statusString = xmlResourceManager.GetMLString("PIDD_DB_SETTING_ERR_0");
                            break;
                        }
                    case 111:
                        {
                            statusString = xmlResourceManager.GetMLString("PIDD_ANALOGOUTPUT_SETTING_ERR_0");
                            break;
                        }
                    case 122:
                        {
                            statusString = xmlResourceManager.GetMLString("PIDD_KP_SETTING_ERR_0");
                            break;
                        }
                    case 123:
                        {
                            statusString = xmlResourceManager.GetMLString("PIDD_KD_SETTING_ERR_0");
                            break;
                        }
                    case 124:
                        {
                            statusString = xmlResourceManager.GetMLString("PIDD_KI_SETTING_ERR_0");
                            break;
                        }
                    default:
                        {
                            statusString = xmlResourceManager.GetMLString("PIDD_UNKNOWN_ERR_0");
                            break;
                        }
                }
            }
            else if (selectedIndex == 130)
            {
                statusString = xmlResourceManager.GetMLString("PIDD_MANUAL_OUTPUT_MV_SETTING_ERR_0");
            }
            else if (selectedIndex == 132)
            {
                statusString = xmlResourceManager.GetMLString("PID_MON_CONTROL_PERIOD_SET_ERR_0");
            }
            else
            {
                // Any other code of 100 or more, such as 100, 125, 131 or 200, counts as an
                // unknown error.
                if (selectedIndex >= 100)
                {
                    statusString = xmlResourceManager.GetMLString("PIDD_UNKNOWN_ERR_0");
                }
                else if (selectedIndex < 100)
                {
                    // Every code below 100, including zero and negative values, reads as no error.
                    // The lookup has a "No Error" fallback in case the resource string is missing.
                    statusString = xmlResourceManager.GetMLString("PIDD_NO_ERROR_0", "No Error");
                }
                else
                {
                    statusString = string.Empty;
                }
            }
            return statusString;
        }
    }
}
