/*
 * Fills the PID monitor's function table. Each row is one PID parameter or relay bit of the
 * selected instruction: a localized label in column 1, a setting editor in column 2, a
 * current-value editor in column 3 and a device address in column 4. Device addresses are computed
 * with GlobalFunctions.IncrementOperand, at offsets 0 to 37 from the instruction's operand 1 and
 * then 0 to 11 from its operand 3. Row visibility comes from the PIDMonitorSettingsPreferences
 * singleton, and numOfVisibleInFuncTable counts the rows left shown. Editor ranges, decimal places
 * and Leave handlers are set row by row, then the column headers are localized and the table is
 * resized and repainted.
 */
#region Namespaces

using System;
using WindLDR.Globals;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.DialogManager;

using System.Security.Permissions;

using DevComponents.DotNetBar;
using System.Windows.Forms.DataVisualization.Charting;

using CommonInterfaces;


using WindLDR.CommonInterfaces.RungManagement;
using System.Drawing.Drawing2D;
using WindLDR.Global.PIDMonitorSettingsPreferences;

#endregion
namespace DialogManager {
    /// <summary>
    /// Summary description for PIDMonitor.
    /// </summary>
    public partial class PIDMonitor : Form, WindLDR.CommonInterfaces.DialogManager.IModelessDialog
    {
        /// <summary>
        /// Works strictly top to bottom: it gathers PLC and preference state, builds rows 0 to 20
        /// by literal index, the control period row, then a block driven by the local row counter.
        /// Every row index and device offset is hard-coded or derived from that counter, so
        /// inserting or removing a row means shifting every later index and offset by hand.
        /// </summary>
        private void InitializeFunctionTableGrid() {
        // Base device for the first group of rows. Each row's address is this operand advanced by
        // the row's offset, e.g. offset 3u gives the High Alarm address three steps past this
        // base.
        string mvOperand = tempPidInstructions[selectedInstruction].GetOperand(1).AllocationNumber;

        // Scratch outputs shared by every Set...InputCurrentValue call below. Each call overwrites
        // them, so a range or handler line always applies to the editor returned by the nearest
        // preceding call of that kind.
        GridCell cell;
        GridIntegerInputEditControl intInputCell;
        GridNumericUpDownEditControl doubleInputCell;

        // Configuration of the currently selected instruction; it is only passed to
        // AssignPVMinMaxValue below.
        IRungElementConfiguration rungElementConfiguration = this.tempPidInstructions[this.selectedInstruction].RungElementConfiguration;
        PIDMonitorSettingsPreferences preferences = PIDMonitorSettingsPreferences.Instance;
        // The function area settings are stored in a field before
        // SetAnalogInputConfigurationSetting receives them, so they are in place before any row is
        // built.
        IPlc plc = ladder.GetPlc();
        this.functionAreaSettings = plc.GetFunctionAreaSettings();
        this.SetAnalogInputConfigurationSetting(this.functionAreaSettings);
        // Reads the pvdataType and signalType fields, which are not assigned in this method, so
        // they must already describe the selected instruction when this runs.
        this.AssignPVMinMaxValue(this.pvdataType, this.signalType, rungElementConfiguration);

        // Reset so that calling this method again recounts visible rows from zero instead of
        // adding to the previous total.
        this.numOfVisibleInFuncTable = 0;

        // The same display mode value is passed to both SetMonitorType calls (row 0 here, row 19
        // later), which keeps the PV and Analog MV current-value ranges decided the same way.
        int howToDisplayValueInt = 3;
        var monitorCollectionType = this.SetMonitorType(0, howToDisplayValueInt);
        // A result of 0 selects an unsigned 16-bit span, 0..65535; anything else selects the
        // signed span, -32768..32767. These bounds are reused for the PV, High Alarm, Low Alarm
        // and SP current-value editors.
        if (monitorCollectionType == 0)
        {
            // Unsigned case: all 65536 raw 16-bit values, starting at zero.
            this.pvMinValueData = 0;
            this.pvMaxValueData = 65535;
        }
        else
        {
            // Signed case: the same 16-bit word read as two's complement.
            this.pvMinValueData = -32768;
            this.pvMaxValueData = 32767;
        }

        // PV
        this.numOfVisibleInFuncTable = preferences.PIDMonitorPVVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // In the line above, ++ inside the conditional increments the field and yields the new
        // value, so the assignment adds one only when the preference is on. Every row below
        // repeats this count-then-show pair with its own preference flag.
        this.functionTableGrid.Rows[0].Visible = preferences.PIDMonitorPVVisible;
        // Column 1 holds the localized function name; column 4 below holds the device the row
        // reads.
        this.functionTableGrid.Rows[0].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_MONITOR_SETTINGS_PV_1");
        // Offset 0: PV uses the base device itself.
        this.functionTableGrid.Rows[0].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 0u);

        //PV Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 0, 3);
        //PV Input control MinValue and MaxValue
        intInputCell.MinValue = this.pvMinValueData;
        // The PV current-value editor takes the 16-bit span chosen from SetMonitorType above.
        intInputCell.MaxValue = this.pvMaxValueData;
        //PV Input Control
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 0, 2, this.dminValue, this.dmaxValue);

        // MV
        this.numOfVisibleInFuncTable = preferences.PIDMonitorMVVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Same visibility pattern as PV, with the MV preference flag.
        this.functionTableGrid.Rows[1].Visible = preferences.PIDMonitorMVVisible;
        this.functionTableGrid.Rows[1].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_MONITOR_SETTINGS_MV_1");
        // Offset 1: the device right after the base.
        this.functionTableGrid.Rows[1].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 1u);

        //MV Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 1, 2);
        //MV Input control MinValue and MaxValue
        intInputCell.MinValue = 0;
        // MV's setting column is an integer editor limited to 0..100, unlike PV, whose setting
        // column is a decimal editor bounded by dminValue and dmaxValue.
        intInputCell.MaxValue = 100;

        // The MV current value is a separate column-3 editor whose range comes from the shared
        // current-value helper rather than explicit bounds.
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 1, 3);
        //MV Input Value Control
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);

        //Operating Status
        this.numOfVisibleInFuncTable = preferences.PIDMonitorOperatingStatusVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Operating Status gets a label, a current-value editor and a device, but no setting
        // editor is configured for it here.
        this.functionTableGrid.Rows[2].Visible = preferences.PIDMonitorOperatingStatusVisible;
        this.functionTableGrid.Rows[2].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_3");
        this.functionTableGrid.Rows[2].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 2u);

        // Column 3 only; the helper call below sets its range.
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 2, 3);
        //Operating Status Input Value Control
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);

        // HighAlarm
        this.numOfVisibleInFuncTable = preferences.PIDMonitorHighAlarmValueVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // High Alarm has the same visibility and labelling pattern, with its device at offset 3
        // set further down.
        this.functionTableGrid.Rows[3].Visible = preferences.PIDMonitorHighAlarmValueVisible;
        this.functionTableGrid.Rows[3].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_ALARM1VALUE_PROCESS_HIGH_0");

        //High Alarm Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 3, 3);
        //High Alarm Input control MinValue and MaxValue
        intInputCell.MinValue = this.pvMinValueData;
        // The current-value range matches PV, so a raw alarm reading is bounded the same way as
        // the process value.
        intInputCell.MaxValue = this.pvMaxValueData;

        //High Alarm Input Control
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 3, 2, this.dminValue, this.dmaxValue);
        // Whole numbers are shown. The step is 1 when pvSPsymbol is null or empty and 0.01
        // otherwise.
        doubleInputCell.DecimalPlaces = 0;
        doubleInputCell.Increment = String.IsNullOrEmpty(this.pvSPsymbol) ? 1 : (decimal)0.01;
        // Removing before adding leaves exactly one subscription even when this method runs again
        // on the same editor, because removing a handler that is not attached does nothing. Every
        // Leave hookup below uses the same pair.
        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);

        // Offset 3 from the operand 1 base.
        this.functionTableGrid.Rows[3].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 3u);

        // LowAlarm
        this.numOfVisibleInFuncTable = preferences.PIDMonitorLowAlarmValueVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Low Alarm mirrors High Alarm: the same current range, the same decimal editor bounds,
        // and its device at offset 4.
        this.functionTableGrid.Rows[4].Visible = preferences.PIDMonitorLowAlarmValueVisible;
        this.functionTableGrid.Rows[4].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_ALARM2VALUE_PROCESS_LOW_0");

        //Low Alarm Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 4, 3);
        //Low Alarm Input control MinValue and MaxValue
        intInputCell.MinValue = this.pvMinValueData;
        // Same signed or unsigned span as PV and High Alarm.
        intInputCell.MaxValue = this.pvMaxValueData;

        //Low Alarm Input Control
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 4, 2, this.dminValue, this.dmaxValue);
        // Same pvSPsymbol rule as High Alarm: step 1 when the symbol is empty, 0.01 otherwise.
        doubleInputCell.Increment = String.IsNullOrEmpty(this.pvSPsymbol) ? 1 : (decimal)0.01;
        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);

        // Offset 4 from the operand 1 base.
        this.functionTableGrid.Rows[4].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 4u);

        // Sampling Period
        this.numOfVisibleInFuncTable = preferences.PIDMonitorSamplingPeriodVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        this.functionTableGrid.Rows[5].Visible = preferences.PIDMonitorSamplingPeriodVisible;
        // Any colon in the resource text is removed, so the grid cell shows the bare name.
        this.functionTableGrid.Rows[5].Cells[1].Value = this.xmlResourceManager.GetMLString("SAMPLING_PERIOD_0").Replace(":", String.Empty);

        //Sampling Period Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 5, 3);

        // Two decimal places with a 0.01 step: 0.01 is the smallest nonzero setting and 100 the
        // largest, i.e. 1 to 10000 hundredths.
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 5, 2, 0.01m, 100m);
        doubleInputCell.Increment = 0.01m;
        doubleInputCell.DecimalPlaces = 2;
        doubleInputCell.Leave -= new System.EventHandler(this.doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(this.doubleInputControl_Leave);

        // intInputCell still holds row 5's column-3 editor, since only SetIntegerInputCurrentValue
        // reassigns it. The double editor fetched in between does not change what this helper
        // receives.
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);

        this.functionTableGrid.Rows[5].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 5u);

        // Control Mode
        this.numOfVisibleInFuncTable = preferences.PIDMonitorControlModeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Control Mode's setting is a drop-down list built from the controlMode field rather than
        // a numeric editor.
        this.functionTableGrid.Rows[6].Visible = preferences.PIDMonitorControlModeVisible;
        this.functionTableGrid.Rows[6].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_CONTROL_MODE_MV");
        // Must run before the CustomComboBox casts below. Those casts read the column-2 editor
        // this call installs, and an `as` cast yields null if that editor is not a CustomComboBox.
        this.SetComboxGridCell(6, 2, this.controlMode);

        //Control Mode Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 6, 3);
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);
        // Offset 6. The two Leave lines that follow reattach the control-mode handler to the combo
        // box with the same remove-then-add pattern.
        this.functionTableGrid.Rows[6].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 6u);
        (this.functionTableGrid.Rows[6].Cells[2].EditControl as CustomComboBox).Leave -= new System.EventHandler(controlMode_SelectedIndexChanged);
        (this.functionTableGrid.Rows[6].Cells[2].EditControl as CustomComboBox).Leave += new System.EventHandler(controlMode_SelectedIndexChanged);

        // SP
        this.numOfVisibleInFuncTable = preferences.PIDMonitorSPVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // SP configures both a grid editor and the separate intInputSP control.
        this.functionTableGrid.Rows[7].Visible = preferences.PIDMonitorSPVisible;

        //SP Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 7, 3);
        //SP Input control MinValue and MaxValue
        intInputCell.MinValue = this.pvMinValueData;
        // The SP current value uses the same span as PV.
        intInputCell.MaxValue = this.pvMaxValueData;

        //SP Input Control
        this.intInputSP.MinValue = (double)this.dminValue;
        // Upper bound taken from the same dmaxValue as the grid's SP setting editor.
        this.intInputSP.MaxValue = (double)this.dmaxValue;
        // The grid SP editor and intInputSP share the range dminValue..dmaxValue.
        this.SetDoubleInputCurrentValue( out cell, out doubleInputCell, 7, 2, this.dminValue, this.dmaxValue);
        doubleInputCell.DecimalPlaces = 0;
        // Same pvSPsymbol step rule as the alarm rows.
        doubleInputCell.Increment = String.IsNullOrEmpty(this.pvSPsymbol) ? 1 : (decimal)0.01;
        // Only intInputSP's step depends on the PV data type: 0.1 for BCD4 or INT4; otherwise 1,
        // or 0.01 when pvSPsymbol is set. The grid editor's step is fixed just above.
        if (this.enumPVDatatype == EnumAnalogCartridgeDataType.BCD4 || this.enumPVDatatype == EnumAnalogCartridgeDataType.INT4)
        {
            this.intInputSP.Increment = 0.1;
        }
        else
        {
            this.intInputSP.Increment = String.IsNullOrEmpty(this.pvSPsymbol) ? 1 : 0.01;

        }
        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);

        // The label is written after the editors; the order within a row does not matter, because
        // each line targets a fixed cell.
        this.functionTableGrid.Rows[7].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_MVT_SP");
        // Offset 7 from the operand 1 base.
        this.functionTableGrid.Rows[7].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 7u);

        // Proportional band
        this.numOfVisibleInFuncTable = preferences.PIDMonitorProportionalBandVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Proportional band row, device offset 8.
        this.functionTableGrid.Rows[8].Visible = preferences.PIDMonitorProportionalBandVisible;
        this.functionTableGrid.Rows[8].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_MVT_P");

        //Proportiona Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 8, 3);

        // Applied to row 8's column-3 editor fetched just above.
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);
        // Same 0.01..100 two-decimal scheme as Sampling Period.
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 8, 2, 0.01m, 100m);

        doubleInputCell.DecimalPlaces = 2;
        doubleInputCell.Increment = 0.01m;
        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);

        // Offset 8 from the operand 1 base.
        this.functionTableGrid.Rows[8].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 8u);

        // Integral Time
        this.numOfVisibleInFuncTable = preferences.PIDMonitorIntegralTimeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Integral Time row, device offset 9.
        this.functionTableGrid.Rows[9].Visible = preferences.PIDMonitorIntegralTimeVisible;
        this.functionTableGrid.Rows[9].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_MVT_I");

        //Integral Time Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 9, 3);

        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);
        // One decimal place over a 16-bit count: 65535 tenths is 6553.5, and the minimum of 0.1 is
        // one tenth.
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 9, 2, 0.1m, 6553.5m);

        doubleInputCell.DecimalPlaces = 1;
        doubleInputCell.Increment = 0.1m;
        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);

        // Offset 9 from the operand 1 base.
        this.functionTableGrid.Rows[9].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 9u);

        // D
        this.numOfVisibleInFuncTable = preferences.PIDMonitorDVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // D row, with the same tenths range as Integral Time.
        this.functionTableGrid.Rows[10].Visible = preferences.PIDMonitorDVisible;
        this.functionTableGrid.Rows[10].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_MVT_D");

        //D Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 10, 3);

        // Range 0.1..6553.5 in steps of 0.1, as for Integral Time.
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 10, 2, 0.1m, 6553.5m);
        doubleInputCell.DecimalPlaces = 1;
        doubleInputCell.Increment = 0.1m;
        // Called after the double editor is fetched, but it still receives row 10's column-3
        // editor held in intInputCell.
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);

        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);

        // Offset 10 from the operand 1 base.
        this.functionTableGrid.Rows[10].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 10u);

        // Derivative Gain
        this.numOfVisibleInFuncTable = preferences.PIDMonitorDerivativeGainVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Derivative Gain row, device offset 11.
        this.functionTableGrid.Rows[11].Visible = preferences.PIDMonitorDerivativeGainVisible;
        this.functionTableGrid.Rows[11].Cells[1].Value = this.xmlResourceManager.GetMLString("IDS_DERIVATIVE_GAIN");

        //Derivative Gain Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 11, 3);

        // Current-value range for row 11, applied before intInputCell is reassigned below.
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);
        // This reassigns intInputCell to the column-2 editor. From here on, the integer lines
        // apply to the setting, not the current value.
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 11, 2);

        // The setting is a whole number from 0 to 100.
        intInputCell.MinValue = 0;
        intInputCell.MaxValue = 100;

        // Integer setting editors get integerInputControl_ValueChanged on Leave instead of
        // doubleInputControl_Leave, with the same remove-then-add guard.
        intInputCell.Leave -= new System.EventHandler(integerInputControl_ValueChanged);
        intInputCell.Leave += new System.EventHandler(integerInputControl_ValueChanged);

        // Offset 11 from the operand 1 base.
        this.functionTableGrid.Rows[11]
                              .Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 11u);

        // ARW
        this.numOfVisibleInFuncTable = preferences.PIDMonitorARWVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // ARW row, device offset 12.
        this.functionTableGrid.Rows[12].Visible = preferences.PIDMonitorARWVisible;
        this.functionTableGrid.Rows[12].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_MONITOR_SETTINGS_ARW_1");

        //ARW Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 12, 3);

        // The current value takes the full unsigned 16-bit span, 0..65535.
        intInputCell.MinValue = 0;
        intInputCell.MaxValue = 65535;
        // Switches intInputCell to the column-2 setting editor, which the following lines limit to
        // 0..100.
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 12, 2);

        intInputCell.MinValue = 0;
        intInputCell.MaxValue = 100;

        intInputCell.Leave -= new System.EventHandler(integerInputControl_ValueChanged);
        intInputCell.Leave += new System.EventHandler(integerInputControl_ValueChanged);

        // Offset 12 from the operand 1 base.
        this.functionTableGrid.Rows[12].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 12u);

        // AT Bias
        this.numOfVisibleInFuncTable = preferences.PIDMonitorATBiasVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // AT Bias row, device offset 13.
        this.functionTableGrid.Rows[13].Visible = preferences.PIDMonitorATBiasVisible;
        this.functionTableGrid.Rows[13].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_TABIAS_0");

        //AT Bias Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 13, 3);

        // The current-value bounds come from the atBiasMinValue and atBiasMaxValue fields, not
        // from the PV span.
        intInputCell.MinValue = this.atBiasMinValue;
        intInputCell.MaxValue = this.atBiasMaxValue;

        // BCD3, BCD2, INT2 and the enum's zero value use whole counts from 0 to 65535. INT4 and
        // BCD4 take the second branch and read the same 16-bit count in tenths, 0..6553.5.
        if(this.enumPVDatatype == EnumAnalogCartridgeDataType.BCD3 
            || this.enumPVDatatype == EnumAnalogCartridgeDataType.BCD2 
            || (int)this.enumPVDatatype == 0
            || this.enumPVDatatype == EnumAnalogCartridgeDataType.INT2)
        {
            // Whole-number setting, step 1.
            this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 13, 2, 
                0, 65535);
            doubleInputCell.DecimalPlaces = 0;
            doubleInputCell.Increment = 1;
        }
        else if(this.enumPVDatatype == EnumAnalogCartridgeDataType.INT4 || this.enumPVDatatype == EnumAnalogCartridgeDataType.BCD4)
        {
            // Tenths: one decimal place, step 0.1.
            this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 13, 2,
                0, 6553.5m);
            doubleInputCell.DecimalPlaces = 1;
            doubleInputCell.Increment = 0.1m;
        }

        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);

        // Offset 13 from the operand 1 base.
        this.functionTableGrid.Rows[13].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 13u);

        // MV Upper Limit
        this.numOfVisibleInFuncTable = preferences.PIDMonitorMVUpperLimitVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // MV Upper Limit row, device offset 14.
        this.functionTableGrid.Rows[14].Visible = preferences.PIDMonitorMVUpperLimitVisible;
        this.functionTableGrid.Rows[14].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_4");

        //MV Upper Limit Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 14, 3);
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);
        // The setting is a whole number from 0 to 10099.
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 14, 2, 0, 10099);
        doubleInputCell.DecimalPlaces = 0;
        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);

        // Offset 14 from the operand 1 base.
        this.functionTableGrid.Rows[14].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 14u);

        // MV Lower Limit
        this.numOfVisibleInFuncTable = preferences.PIDMonitorMVLowerLimitVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // MV Lower Limit row, device offset 15.
        this.functionTableGrid.Rows[15].Visible = preferences.PIDMonitorMVLowerLimitVisible;
        this.functionTableGrid.Rows[15].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_8");

        //MV Lower Limit Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 15, 3);
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);
        // From here, intInputCell is the column-2 setting editor.
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 15, 2);
        // The helper's range is overridden by the explicit 0..100 that follows, because the later
        // assignments win.
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);
        intInputCell.MinValue = 0;
        intInputCell.MaxValue = 100;

        intInputCell.Leave -= new System.EventHandler(integerInputControl_ValueChanged);
        intInputCell.Leave += new System.EventHandler(integerInputControl_ValueChanged);

        // Offset 15 from the operand 1 base.
        this.functionTableGrid.Rows[15].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 15u);

        // MV Rate of change
        this.numOfVisibleInFuncTable = preferences.PIDMonitorMVRateOfChangeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // MV Rate of change row, device offset 16.
        this.functionTableGrid.Rows[16].Visible = preferences.PIDMonitorMVRateOfChangeVisible;
        this.functionTableGrid.Rows[16].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_OUTPUT_MV_RATE_OF_CHANGE");

        //MV Rate of change Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 16, 3);
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);
        // Whole-number setting from 0 to 100.
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 16, 2, 0, 100);

        doubleInputCell.DecimalPlaces = 0;
        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);

        // Reapplies the current-value helper to row 16's column-3 editor, which intInputCell still
        // holds.
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);
        // Offset 16 from the operand 1 base.
        this.functionTableGrid.Rows[16].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 16u);

        // Manual MV
        this.numOfVisibleInFuncTable = preferences.PIDMonitorManualMVVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Manual MV row, device offset 17.
        this.functionTableGrid.Rows[17].Visible = preferences.PIDMonitorManualMVVisible;
        this.functionTableGrid.Rows[17].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_MANUAL_MODE_OUTPUT_MV");

        //Manual MV Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 17, 3);
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);
        // Range 0..100; the lines below make it two decimal places with a 0.01 step.
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 17, 2, 0, 100);

        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);

        doubleInputCell.DecimalPlaces = 2;
        // The double 0.01 is converted to a decimal step of 0.01.
        doubleInputCell.Increment = new decimal(0.01);
        // Offset 17 from the operand 1 base.
        this.functionTableGrid.Rows[17].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 17u);

        // % Output MV
        this.numOfVisibleInFuncTable = preferences.PIDMonitorMVPercentageVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // % Output MV row, device offset 18.
        this.functionTableGrid.Rows[18].Visible = preferences.PIDMonitorMVPercentageVisible;
        this.functionTableGrid.Rows[18].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_MONITOR_SETTINGS_OUTPUT_MANIPULKATED_1");

        //% Output MV Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 18, 3);
        // The hex bounds are the signed 16-bit limits, -32768 and 32767.
        intInputCell.MinValue = -0x8000;
        intInputCell.MaxValue = 0x7FFF;

        // The setting editor spans the same signed 16-bit range as the current value.
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, 18, 2, -0x8000, 0x7FFF);

        // Offset 18 from the operand 1 base.
        this.functionTableGrid.Rows[18].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 18u);

        // Analog MV
        this.numOfVisibleInFuncTable = preferences.PIDMonitorMVAnalogVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Analog MV row, device offset 19.
        this.functionTableGrid.Rows[19].Visible = preferences.PIDMonitorMVAnalogVisible;
        this.functionTableGrid.Rows[19].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_MONITOR_SETTINGS_ANALOG_VALUE_1");

        //Analog MV Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 19, 3);

        // Decided for row 19 with the same display mode as row 0. A result of 0 gives 0..65535,
        // and anything else gives -32768..32767.
        var DTTypedata = this.SetMonitorType(19, howToDisplayValueInt);
        intInputCell.MinValue = DTTypedata == 0 ? 0 : -32768;
        intInputCell.MaxValue = DTTypedata == 0 ? 65535 : 32767;

        // Switches to the column-2 setting editor, bounded by the analogOutputminValue and
        // analogOutputmaxValue fields.
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 19, 2);
        intInputCell.MinValue = this.analogOutputminValue;
        intInputCell.MaxValue = this.analogOutputmaxValue;

        // Offset 19 from the operand 1 base.
        this.functionTableGrid.Rows[19].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 19u);

        // P Offset
        this.numOfVisibleInFuncTable = preferences.PIDMonitorPOffsetVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // P Offset row, device offset 20.
        this.functionTableGrid.Rows[20].Visible = preferences.PIDMonitorPOffsetVisible;
        this.functionTableGrid.Rows[20].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_7");

        //P Offset Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 20, 3);
        // Signed 16-bit current value, -32768..32767.
        intInputCell.MinValue = -0x8000;
        intInputCell.MaxValue = 0x7FFF;
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, 20, 2);
        // The setting is a signed whole number from -100 to 100.
        intInputCell.MinValue = -100;
        intInputCell.MaxValue = 100;
        intInputCell.Leave -= new System.EventHandler(integerInputControl_ValueChanged);
        intInputCell.Leave += new System.EventHandler(integerInputControl_ValueChanged);

        // Offset 20 from the operand 1 base.
        this.functionTableGrid.Rows[20].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 20u);

        // Control Period
        this.numOfVisibleInFuncTable = preferences.PIDMonitorControlPeriodVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // This row is addressed by the field dataGridViewRowHeight rather than a literal index,
        // while its device offset is the literal 21u below.
        this.functionTableGrid.Rows[dataGridViewRowHeight].Visible = preferences.PIDMonitorControlPeriodVisible;
        // Any colon in the resource text is removed, as for Sampling Period.
        this.functionTableGrid.Rows[dataGridViewRowHeight].Cells[1].Value = XMLResourceManager.Default.GetMLString("CONTROL_PERIOD_0").Replace(":", String.Empty);

        //Control Period Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, dataGridViewRowHeight, 3);
        this.SetMinMaxRangeForCurrentValueColumn(intInputCell);
        // Tenths from 0.1 to 50, i.e. 1 to 500 steps of 0.1.
        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, dataGridViewRowHeight, 2, 0.1m, 50m);
        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);
        doubleInputCell.DecimalPlaces = 1;
        doubleInputCell.Increment = 0.1m;

        // Offset 21 from the operand 1 base.
        this.functionTableGrid.Rows[dataGridViewRowHeight].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 21u);
        // From here, the row counter doubles as the device offset. The alarm block starts at 22,
        // the offset right after Control Period's 21.
        int row = 22;
        for ( int i = 3; i < 7; i++) {
            // The templates are fetched again for each alarm i, because string.Format replaces the
            // {0} placeholder. With the default texts, i = 3 gives "Alarm 3 type"; a template
            // reused from the previous pass would have no placeholder left.
            string Additional = XMLResourceManager.Default.GetMLString("PID_ALARM_TYPE_0", "Alarm {0} type");
            string AdditionalValue = XMLResourceManager.Default.GetMLString("PID_ALARM_VALUE_0", "Alarm {0} value");
            string AdditionalHysrterisis = XMLResourceManager.Default.GetMLString("PID_ALARM_HYSTERESIS_0", "Alarm {0} hysteresis");
            string AdditionalTime = XMLResourceManager.Default.GetMLString("PID_ALARM_DELAY_TIME_0", "Alarm {0} delay time");
            
            // Each j builds one of four rows and advances row, so alarm i occupies rows 22 + 4*(i
            // - 3) to +3. For example, alarm 5 takes rows 30 to 33, and the block ends with row at
            // 38.
            for (int j = 0; j < 4; j++) {

                switch (j)
                {
                    case 0:                     
                        //Alarm type
                        Additional = string.Format(Additional, i);
                        
                        // The visibility flag is picked per alarm number; i runs only from 3 to 6,
                        // so exactly one case matches.
                        switch(i) {
                            case 3:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm3TypeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm3TypeVisible;
                                break;
                            case 4:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm4TypeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm4TypeVisible;
                                break;
                            case 5:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm5TypeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm5TypeVisible;
                                break;
                            case 6:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm6TypeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm6TypeVisible;
                                break;
                        }

                        // The alarm type setting is a drop-down list built from the alarmType
                        // field, and must be installed before the casts below.
                        this.SetComboxGridCell(row, 2, this.alarmType);
                        (this.functionTableGrid.Rows[row].Cells[2].EditControl as CustomComboBox).Leave -= new System.EventHandler(alarmType_SelectedIndexChanged);
                        (this.functionTableGrid.Rows[row].Cells[2].EditControl as CustomComboBox).Leave += new System.EventHandler(alarmType_SelectedIndexChanged);
                        // The label is set after the combo box, using the text formatted for this
                        // alarm.
                        this.functionTableGrid.Rows[row].Cells[1].Value = Additional;

                        //Alarm type Input Control
                        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);

                        // The current value is an unsigned 16-bit number.
                        intInputCell.MinValue = 0;
                        intInputCell.MaxValue = 65535;
                        //Alarm type Input control         
                        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand,(uint)row);
                        row++;

                        break;

                    case 1:
                        //Alarm Value
                        AdditionalValue = string.Format(AdditionalValue, i);
                        switch (i) {
                            case 3:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm3ValueVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable; 
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm3ValueVisible;                             
                                break;
                            case 4:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm4ValueVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm4ValueVisible;                               
                                break;
                            case 5:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm5ValueVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm5ValueVisible;                                
                                break;
                            case 6:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm6ValueVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm6ValueVisible;                            
                                break;
                        }

                        // Label for the alarm value row.
                        this.functionTableGrid.Rows[row].Cells[1].Value = AdditionalValue;

                        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);

                        // The 0..0 bounds passed here are followed at once by
                        // SetMinMaxRangeForAlarmSettings, which receives this same editor with
                        // argument 0.
                        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, row, 2, 0, 0);

                        this.SetMinMaxRangeForAlarmSettings(doubleInputCell, 0);
                        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
                        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);
                        // Offset equals row, as for the other alarm rows.
                        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, (uint)row);
                        row++;

                        break;

                    case 2:
                        //Alarm hysteresis
                        AdditionalHysrterisis = string.Format(AdditionalHysrterisis, i);
                        switch(i) {
                            case 3:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm3HysteresisVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm3HysteresisVisible;
                                break;
                            case 4:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm4HysteresisVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm4HysteresisVisible;
                                break;
                            case 5:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm5HysteresisVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm5HysteresisVisible;
                                break;
                            case 6:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm6HysteresisVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm6HysteresisVisible;
                                break;
                        }

                        // Label for the hysteresis row.
                        this.functionTableGrid.Rows[row].Cells[1].Value = AdditionalHysrterisis;


                        // DecimalPlaces and Increment are set on this row's editor, after it is
                        // fetched, so the alarm value row above keeps its own.
                        if (this.enumPVDatatype == EnumAnalogCartridgeDataType.BCD4 || this.enumPVDatatype == EnumAnalogCartridgeDataType.INT4)
                        {
                            // Tenths from 0.1 to 6553.5 for the 4-digit types.
                            this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, row, 2, 0.1m, 6553.5m);
                            doubleInputCell.DecimalPlaces = 1;
                            doubleInputCell.Increment = 0.1m;
                        }
                        else
                        {
                            // Whole counts with a minimum of 1 rather than 0.
                            this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, row, 2, 1, 65535);
                            doubleInputCell.DecimalPlaces = 0;
                            doubleInputCell.Increment = 1;
                        }

                        // Fetched after the setting editor; the following bounds apply to column
                        // 3.
                        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);

                        intInputCell.MinValue = 0;
                        intInputCell.MaxValue = 0xFFFF;

                        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
                        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);

                        // Offset equals row.
                        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, (uint)row);
                        row++;

                        break;

                    case 3:
                        // Formatted from the fresh template fetched for this alarm.
                        AdditionalTime = string.Format(AdditionalTime, i);
                        switch (i) {
                            case 3:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm3DelayTimeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm3DelayTimeVisible;
                                break;
                            case 4:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm4DelayTimeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm4DelayTimeVisible;
                                break;
                            case 5:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm5DelayTimeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm5DelayTimeVisible;
                                break;
                            case 6:
                                this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm6DelayTimeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                                this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm6DelayTimeVisible;
                                break;
                        }
                        // Label for the delay time row.
                        this.functionTableGrid.Rows[row].Cells[1].Value = AdditionalTime;
                        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);
                        intInputCell.MinValue = 0;
                        intInputCell.MaxValue = 0xFFFF;
                        // Whole numbers from 0 to 10000, step 1.
                        this.SetDoubleInputCurrentValue(out cell, out doubleInputCell, row, 2, 0, 10000);
                        doubleInputCell.DecimalPlaces = 0;
                        doubleInputCell.Increment = 1;
                        doubleInputCell.Leave -= new System.EventHandler(doubleInputControl_Leave);
                        doubleInputCell.Leave += new System.EventHandler(doubleInputControl_Leave);
                        // Offset equals row; the last alarm row is 37.
                        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, (uint)row);
                        row++;
                        break;
                }
            }
        }

        // Changes the base to operand 3. Device offsets restart at 0 while row keeps counting from
        // 38, so from here row and offset no longer match.
        mvOperand = this.tempPidInstructions[this.selectedInstruction].GetOperand(
            3).AllocationNumber;
        //Control Action
        this.numOfVisibleInFuncTable = preferences.PIDMonitorControlActionVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Control Action row: row 38, offset 0 from the operand 3 base.
        this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorControlActionVisible;
        this.functionTableGrid.Rows[row].Cells[1].Value = this.xmlResourceManager.GetMLString("CONTROL_ACTION_0").Replace(":", "");
        // The setting is a drop-down list built from the controlAction field; the casts below
        // depend on this call.
        this.SetComboxGridCell(row, 2, this.controlAction);

        //Control Action Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);
        // These relay rows use SetMinMaxRange instead of the current-value-column helper used for
        // the register rows.
        this.SetMinMaxRange(intInputCell);
        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 0u);
        (this.functionTableGrid.Rows[row].Cells[2].EditControl as CustomComboBox).Leave -= new System.EventHandler(controlAction_SelectedIndexChanged);
        (this.functionTableGrid.Rows[row].Cells[2].EditControl as CustomComboBox).Leave += new System.EventHandler(controlAction_SelectedIndexChanged);
        // Each remaining row advances row after writing its cells.
        row++;

        //Auto/Manual Mode
        this.numOfVisibleInFuncTable = preferences.PIDMonitorAutoManualModeVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Auto/Manual Mode row, offset 1 from the operand 3 base.
        this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAutoManualModeVisible;
        this.functionTableGrid.Rows[row].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_OUTPUT_MANUALMODE_CHANGE");
        // The setting is a drop-down list built from the autoMode field.
        this.SetComboxGridCell(row, 2, this.autoMode);

        //Auto/Manual Mode Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);
        this.SetMinMaxRange(intInputCell);
        (this.functionTableGrid.Rows[row].Cells[2].EditControl as CustomComboBox).Leave -= new System.EventHandler(autoManualMode_SelectedIndexChanged);
        (this.functionTableGrid.Rows[row].Cells[2].EditControl as CustomComboBox).Leave += new System.EventHandler(autoManualMode_SelectedIndexChanged);
        // Offset 1 from the operand 3 base.
        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 1u);
        row++;

        //MV Upper Limit or Lower Limit Touched
        this.numOfVisibleInFuncTable = preferences.PIDMonitorMVLimitEnableVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // MV limit row, offset 2 from the operand 3 base.
        this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorMVLimitEnableVisible;
        this.functionTableGrid.Rows[row].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_INTERNAL_RELAY_ALLOCATION_2");
        // The drop-down list is built from outputManipulatedVariableLimit, and its Leave event is
        // wired to enableDisable_SelectedIndexChanged.
        this.SetComboxGridCell(row, 2, this.outputManipulatedVariableLimit);
        (this.functionTableGrid.Rows[row].Cells[2].EditControl as CustomComboBox).Leave -= new System.EventHandler(enableDisable_SelectedIndexChanged);
        (this.functionTableGrid.Rows[row].Cells[2].EditControl as CustomComboBox).Leave += new System.EventHandler(enableDisable_SelectedIndexChanged);

        //MV Upper Limit or Lower Limit Touched Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);
        this.SetMinMaxRange(intInputCell);
        // Offset 2 from the operand 3 base.
        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 2u);
        row++;

        // With the default text, formatting with 1 gives "Alarm 1 Output" for the high limit alarm
        // row.
        string addition = XMLResourceManager.Default.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} Output");

        //High Limit Alarm
        addition = string.Format(addition, 1);
        this.numOfVisibleInFuncTable = preferences.PIDMonitorHighAlarmOutputVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // High alarm output row, offset 3, with current value only.
        this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorHighAlarmOutputVisible;
        this.functionTableGrid.Rows[row].Cells[1].Value = addition;
        
        //High Limit Alarm Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);
        this.SetMinMaxRange(intInputCell);
        // Offset 3 from the operand 3 base.
        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 3u);
        row++;

        //Low Limit Alarm
        addition = XMLResourceManager.Default.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} Output");
        addition = string.Format(addition, 2);
        this.numOfVisibleInFuncTable = preferences.PIDMonitorLowAlarmOutputVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Low alarm output row, offset 4.
        this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorLowAlarmOutputVisible;
        this.functionTableGrid.Rows[row].Cells[1].Value = addition;

        //Low Limit Alarm Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);
        this.SetMinMaxRange(intInputCell);
        // Offset 4 from the operand 3 base.
        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 4u);
        row++;
        
        this.numOfVisibleInFuncTable = preferences.PIDMonitorControlOutputVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // Control output row, offset 5, with current value only.
        this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorControlOutputVisible;
        this.functionTableGrid.Rows[row].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_CONTROL_IR_1");
        
        // Control output Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);
        this.SetMinMaxRange(intInputCell);
        // Offset 5 from the operand 3 base.
        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 5u);
        row++;

        //AT Execution
        this.numOfVisibleInFuncTable = preferences.PIDMonitorATExecutionVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // AT Execution row, offset 6, with a drop-down list setting built from atExecution.
        this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorATExecutionVisible;
        this.functionTableGrid.Rows[row].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_CONTROL_IR_5");
        this.SetComboxGridCell(row, 2, this.atExecution);
        (this.functionTableGrid.Rows[row].Cells[2].EditControl as CustomComboBox).Leave -= new System.EventHandler(atExecution_SelectedIndexChanged);
        (this.functionTableGrid.Rows[row].Cells[2].EditControl as CustomComboBox).Leave += new System.EventHandler(atExecution_SelectedIndexChanged);

        // AT Execution Input Control
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);
        this.SetMinMaxRange(intInputCell);
        // Offset 6 from the operand 3 base.
        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 6u);
        row++;

        //AT Complete Output
        this.numOfVisibleInFuncTable = preferences.PIDMonitorATCompleteOutputVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
        // AT Complete Output row, offset 7, with current value only.
        this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorATCompleteOutputVisible;
        this.functionTableGrid.Rows[row].Cells[1].Value = this.xmlResourceManager.GetMLString("PID_CONTROL_IR_6");
        this.SetIntegerInputCurrentValue(out cell, out intInputCell, row, 3);
        this.SetMinMaxRange(intInputCell);
        // Offset 7 from the operand 3 base.
        this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, 7u);
        row++;

        // Offsets continue at 8 for alarms 3 to 6, so their outputs take offsets 8 to 11 on rows
        // 46 to 49.
        uint atCompleteOutputIndex = 8u;
        for(int i = 3; i < 7; i++) { //ALARM 3 TO 6 OUTPUTS

            // Fetched on each pass for the same placeholder reason as the alarm settings block.
            string alarmOutputAdditional = XMLResourceManager.Default.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} Output");
            alarmOutputAdditional = string.Format(alarmOutputAdditional, i);
            // One visibility flag per alarm number, 3 to 6.
            switch (i) {
                case 3:
                    this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm3OutputVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                    this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm3OutputVisible;
                    break;
                case 4:
                    this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm4OutputVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                    this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm4OutputVisible;
                    break;
                case 5:
                    this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm5OutputVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                    this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm5OutputVisible;
                    break;
                case 6:
                    this.numOfVisibleInFuncTable = preferences.PIDMonitorAlarm6OutputVisible ? ++this.numOfVisibleInFuncTable : this.numOfVisibleInFuncTable;
                    this.functionTableGrid.Rows[row].Visible = preferences.PIDMonitorAlarm6OutputVisible;
                    break;
            }

            // These rows are given only a label and a device address; this loop installs no
            // editors in them.
            this.functionTableGrid.Rows[row].Cells[1].Value = alarmOutputAdditional;
            this.functionTableGrid.Rows[row].Cells[4].Value = GlobalFunctions.IncrementOperand(mvOperand, atCompleteOutputIndex);
            // Advanced together with row so that each alarm output keeps its own device.
            atCompleteOutputIndex++;
            row++;
        }

        // Header indices come from the dataGridViewcolum enum; the second argument is the text
        // used when the resource key is missing.
        this.functionTableGrid.Columns[(int)dataGridViewcolum.No].HeaderText = this.xmlResourceManager.GetMLString("USER_SETTING_COLUMN_1", "No");
        this.functionTableGrid.Columns[(int)dataGridViewcolum.FunctionName].HeaderText = this.xmlResourceManager.GetMLString("FUNCTION_0", "Function");
        this.functionTableGrid.Columns[(int)dataGridViewcolum.FunctionValue].HeaderText = this.xmlResourceManager.GetMLString("INST_LOGGING_SETTINGTAP", "Setting");
        this.functionTableGrid.Columns[(int)dataGridViewcolum.Value].HeaderText = this.xmlResourceManager.GetMLString("CURRENT_VALUE_0", "Current Value");
        this.functionTableGrid.Columns[(int)dataGridViewcolum.Device].HeaderText = this.xmlResourceManager.GetMLString("FORCE_GRID_DEVICE", "Device Address");

        // Runs after every row's visibility has been set and counted, then Invalidate asks the
        // form to repaint.
        this.AdjustSizeForFunctionTable();
        this.Invalidate();
    }
}
}
