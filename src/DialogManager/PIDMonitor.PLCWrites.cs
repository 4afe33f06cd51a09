/*
 * Writes values edited in the PID monitor's function table grid back to the PLC through
 * monitorSimulationManager. Numeric edits arrive in doubleInputControl_Leave, which picks a
 * scaling by row index and hands set-point rows to UpdateSPValueToPLC, where the scale depends on
 * the analog input's signal type. The combo box handlers write the selected index itself as the
 * new operand value. Each write happens while updateTimer is stopped, and every path except the
 * control action handler also shows the written value in the setting column through
 * UpdateSettingColumnForChangedValue. InitializeComboboxItems builds the localized item lists, and
 * GetDisplayFormat formats values with one or two decimals depending on enumPVDatatype.
 */
#region Using directives

using System;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.DialogManager;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;

#endregion

namespace DialogManager
{
    #region PID Monitor Dialog

    public partial class PIDMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Handles leaving a numeric grid editor. It converts the edited decimal into the form the
        /// PLC register expects for that row, writes it through monitorSimulationManager and shows
        /// it in the setting column. The row is found from the first cell of the editor's row; if
        /// the editor has no cell, row 0 is used. Exceptions inside the try block, including an
        /// OverflowException from Convert.ToInt32 on an out-of-range product, are caught and logged
        /// under "PID Monitoring".
        /// </summary>
        private void doubleInputControl_Leave(object sender, EventArgs e)
        {
          
            // Configuration of the currently selected PID instruction; only the set-point paths
            // use it, passing it on to UpdateSPValueToPLC.
            IRungElementConfiguration rungElementConfigurationData = tempPidInstructions[selectedInstruction].RungElementConfiguration;

            decimal selValue = Convert.ToDecimal(((GridNumericUpDownEditControl)sender).EditorValue);
            int rowIndex = 0;
            if (((GridNumericUpDownEditControl)sender).EditorCell != null)
            {
                // Cells[0] holds a 1-based row number, so subtracting 1 gives the zero-based index
                // used by the switch below; a cell value of 6, for example, selects case 5.
                rowIndex = Convert.ToInt32(((GridNumericUpDownEditControl)sender).EditorCell.GridRow.Cells[0].Value) - 1;
            }

            try
            {
                // The timer stays stopped from here until the write in the switch is done, and it
                // is started again after the switch.
                updateTimer.Stop();
                // Column 4 of the row holds the device operand that is written. Its first
                // character also feeds the unit-type calculation below.
                string device = ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[4].Value.ToString();
                int monitorType = 3;
                // Starts from 3 and passes it through SetMonitorType for this row.
                // CalculateUnitType then combines that type with the device's first character to
                // give the monitor type used by the writes.
                monitorType = HelperFunctions.CalculateUnitType((EnumMonitorDataType)SetMonitorType(rowIndex, monitorType), device[0]);
                int intModifyNewValue = 0;
                string strVal = string.Empty;

                // A row index with no matching case writes nothing, but the timer is still
                // restarted afterwards.
                switch (rowIndex)
                {
                    case 5:
                    case 8:
                    case 17:

                        // These rows store two-decimal values as integers scaled by 100.
                        // Convert.ToInt32 on a decimal rounds half to even, so 12.345 becomes
                        // 1234.5 and then 1234, while 12.355 becomes 1235.5 and then 1236.
                        intModifyNewValue = Convert.ToInt32(selValue * 100);
                        strVal = intModifyNewValue.ToString();
                        UpdateSettingColumnForChangedValue(rowIndex, intModifyNewValue.ToString());
                        monitorSimulationManager.WriteOperandNewValue(device, monitorType, strVal, true);
                        break;

                    case 9:
                    case 10:
                    case 21:
                        // One-decimal rows are scaled by 10 and rounded, so 2.5 is written as 25.
                        intModifyNewValue = Convert.ToInt32(selValue * 10);
                        strVal = intModifyNewValue.ToString();
                        UpdateSettingColumnForChangedValue(rowIndex, intModifyNewValue.ToString());
                        monitorSimulationManager.WriteOperandNewValue(device, monitorType, strVal, true);
                        break;

                    case 11:
                    case 12:
                    case 14:
                    case 16:
                        // These rows get no scaling and are written as the decimal's own string
                        // form.
                        UpdateSettingColumnForChangedValue(rowIndex, selValue.ToString());
                        monitorSimulationManager.WriteOperandNewValue(device, monitorType, selValue.ToString(), true);
                        break;

                    case 3:
                    case 4:
                        // Set-point rows go through UpdateSPValueToPLC, which scales by the analog
                        // input's signal type rather than by a fixed factor.
                        UpdateSPValueToPLC(rungElementConfigurationData, selValue, rowIndex, device, monitorType);
                        break;

                    case 7:
                        UpdateSPValueToPLC(rungElementConfigurationData, selValue, rowIndex, device, monitorType);
                        if (rowIndex == 7)
                        {
                            // After the write, the value now held by the row's column 2 editor is
                            // copied into the intInputSP text box so that it shows the same set
                            // point.
                            string strSPValue = ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Value.ToString();
                            intInputSP.Text = strSPValue;
                        }
                        break;

                    case 13:
                        // When enumPVDatatype is Type_1 or Type_2 the value is scaled by 10, so
                        // 25.3 becomes 253. Other types round to a whole number with half-to-even
                        // rounding, so 25.5 becomes 26.
                        if (enumPVDatatype == EnumAnalogCartridgeDataType.Type_1 || enumPVDatatype == EnumAnalogCartridgeDataType.Type_2)
                        {
                            intModifyNewValue = Convert.ToInt32(selValue * 10);
                        }
                        else
                        {
                            intModifyNewValue = Convert.ToInt32(selValue);
                        }
                        UpdateSettingColumnForChangedValue(rowIndex, intModifyNewValue.ToString());
                        monitorSimulationManager.WriteOperandNewValue(device, monitorType, intModifyNewValue.ToString(), true);
                        break;

                    case 25:
                    case 29:
                    case 33:
                    case 37:

                        // Written unscaled, the same way as the group for rows 11, 12, 14 and 16.
                        UpdateSettingColumnForChangedValue(rowIndex, selValue.ToString());
                        monitorSimulationManager.WriteOperandNewValue(device, monitorType, selValue.ToString(), true);
                        break;

                    case 23:
                    case 27:
                    case 31:
                    case 35:
                        // How this row's value is converted depends on the SelectedIndex of the
                        // combo box one row up, in column 2.
                        int seldownIndex = ((CustomComboBox)((GridRow)(this.functionTableGrid.Rows[rowIndex - 1]))
                                                            .Cells[2].EditControl).SelectedIndex;
                        int selectedDownValue = Convert.ToInt32(selValue);

                        // Index 0 writes nothing. Indexes 1, 2, 7 and 8 write as an extended data
                        // register, and 5 and 6 go through the set-point scaling. Every other
                        // index falls to the default and writes as a real number. The order of the
                        // case labels does not matter, so the default does not catch 5 or 6.
                        switch (seldownIndex)
                        {
                            case 0:
                                break;
                            case 1:
                            case 2:
                            case 7:
                            case 8:
                                string engineeringUnitData1 = ((GridRow)(this.functionTableGrid.Rows[rowIndex])).Cells[4].Value.ToString();
                                // monitorType is recomputed from the first character of this row's
                                // column 4 and replaces the value worked out at the top of the
                                // method.
                                monitorType = HelperFunctions.CalculateUnitType(EnumMonitorDataType.TYPE_EXTENDED_DATA_REGISTER, engineeringUnitData1.First());
                                if (enumPVDatatype == EnumAnalogCartridgeDataType.Type_1 || enumPVDatatype == EnumAnalogCartridgeDataType.Type_2)
                                {
                                    // Only Type_1 and Type_2 scale by 10. Otherwise
                                    // selectedDownValue keeps the whole number rounded from
                                    // selValue above, so 12.5 would be written as 12.
                                    selectedDownValue = Convert.ToInt32(selValue * 10);
                                }
                                UpdateSettingColumnForChangedValue(rowIndex, selectedDownValue.ToString());
                                monitorSimulationManager.WriteOperandNewValue(device, monitorType, selectedDownValue.ToString(), true);
                                break;

                            default:
                                string engineeringUnitData2 = ((GridRow)(this.functionTableGrid.Rows[rowIndex])).Cells[4].Value.ToString();
                                // Same as the branch above, except that the unit type is derived
                                // from TYPE_REAL_NO.
                                monitorType = HelperFunctions.CalculateUnitType(EnumMonitorDataType.TYPE_REAL_NO, engineeringUnitData2.First());
                                if (enumPVDatatype == EnumAnalogCartridgeDataType.Type_1 || enumPVDatatype == EnumAnalogCartridgeDataType.Type_2)
                                {
                                    selectedDownValue = Convert.ToInt32(selValue * 10);
                                }
                                UpdateSettingColumnForChangedValue(rowIndex, selectedDownValue.ToString());
                                monitorSimulationManager.WriteOperandNewValue(device, monitorType, selectedDownValue.ToString(), true);
                                break;

                            case 5:
                            case 6:
                                // Passes the monitorType computed at the top of the method, not
                                // one recomputed from this row.
                                UpdateSPValueToPLC(rungElementConfigurationData, selValue, rowIndex, device, monitorType);
                                break;
                        }
                        break;

                    case 24:
                    case 28:
                    case 32:
                    case 36:
                        // Type_1 and Type_2 send the value times 10 as an integer. Other data
                        // types send the decimal unchanged, so a fraction is kept here, unlike in
                        // the rows 23 to 35 group.
                        if (enumPVDatatype == EnumAnalogCartridgeDataType.Type_1 || enumPVDatatype == EnumAnalogCartridgeDataType.Type_2)
                        {
                            intModifyNewValue = Convert.ToInt32(selValue * 10);
                            strVal = intModifyNewValue.ToString();
                        }
                        else
                        {
                            strVal = selValue.ToString();
                        }

                        UpdateSettingColumnForChangedValue(rowIndex, strVal);
                        monitorSimulationManager.WriteOperandNewValue(device, monitorType, strVal, true);
                        break;
                }
                updateTimer.Start();

            }
            catch (Exception ex)
            {
                // Only the stack trace is recorded, and the write is not retried.
                ErrorLog newErrorLog = new ErrorLog("PID Monitoring", ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }
        /// <summary>
        /// Converts a set-point entry into the raw count written to the PLC, with the scale chosen
        /// from the instruction's PIDTouchInputSettings. When AnalogInput is off, the value is
        /// written as entered. Inputs 0 and 1 use the PLC's analog signal type. Inputs 2 to 5 use
        /// the signal type and data type of an analog cartridge setting. The cast to
        /// PIDTouchSettings throws InvalidCastException for any other configuration type.
        /// </summary>
        private void UpdateSPValueToPLC(IRungElementConfiguration rungElementConfigurationData, decimal selectedValue, int rowIndex, string device, int monitorType)
        {
            string selVal = string.Empty;
            int selSetAnsInput = 0;
            if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.AnalogInput)
            {
                // For inputs 0 and 1, the row's editor is set to two decimal places. The scale is
                // then chosen by comparing the PLC's signal-type string for that input with
                // localized resource strings, so both sides must yield the same text for a branch
                // to match.
                if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 0
                    || ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 1)
                {
                    (((GridRow)(this.functionTableGrid.Rows[rowIndex])).Cells[2].EditControl as GridNumericUpDownEditControl).DecimalPlaces = 2;
                    selSetAnsInput = ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput;
                    if (ladder.GetPlc().GetFunctionAreaSettings().GetAnalogSignalTypeAsString(selSetAnsInput)
                        == this.xmlResourceManager.GetMLString("SIGNALTYPE_0"))
                    {
                        // The value is multiplied by 100 and kept as a decimal string without
                        // rounding to an integer, so 5.25 becomes "525".
                        selVal = Convert.ToDecimal(100.0 * Convert.ToDouble(selectedValue)).ToString();
                    }
                    else if (ladder.GetPlc().GetFunctionAreaSettings().GetAnalogSignalTypeAsString(selSetAnsInput)
                        == this.xmlResourceManager.GetMLString("SIGNALTYPE_1"))
                    {
                        // Subtracts 4, multiplies by 62.5 and rounds. For 12 this gives (12 − 4) ×
                        // 62.5 = 500, and an entry below 4 gives a negative count.
                        double maximumCartridgeCount = 62.5;
                        decimal selValue = Convert.ToDecimal(selectedValue) - 4;
                        selValue = Convert.ToDecimal((maximumCartridgeCount) * Convert.ToDouble(selValue));
                        int modifySelValue = Convert.ToInt32(selValue);
                        selVal = modifySelValue.ToString();
                    }
                }
                else if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 2
                                || ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 3
                                || ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 4
                                || ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 5)
                {
                    (((GridRow)(this.functionTableGrid.Rows[rowIndex])).Cells[2].EditControl as GridNumericUpDownEditControl).DecimalPlaces = 2;
                    // Base value for the settings lookup. Inputs 2, 3, 4 and 5 add 2, 3, 18 and
                    // 19, so they read 290, 291, 306 and 307.
                    int adrAddress = 288;
                    // dataType starts at the enum's default value, which is the value the three
                    // voltage and current branches below require.
                    EnumAnalogCartridgeDataType dataType = default(EnumAnalogCartridgeDataType);
                    string unitType = string.Empty;
                    int mon = ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput;
                    switch (mon)
                    {
                        case 2:
                            unitType = ((FAS)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(adrAddress + 2);
                            dataType = ((FAS)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(adrAddress + 2);
                            break;
                        case 3:
                            unitType = ((FAS)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(adrAddress + 3);
                            dataType = ((FAS)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(adrAddress + 3);
                            break;
                        case 4:
                            unitType = ((FAS)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(adrAddress + 18);
                            dataType = ((FAS)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(adrAddress + 18);
                            break;
                        case 5:
                            unitType = ((FAS)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(adrAddress + 19);
                            dataType = ((FAS)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(adrAddress + 19);
                            break;
                    }

                    if (unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") && dataType == default(EnumAnalogCartridgeDataType))
                    {
                        // Multiplies by 409.5 and rounds half to even, so 5 gives 2047.5 and is
                        // written as 2048.
                        mon = Convert.ToInt32(Convert.ToDecimal(409.5 * Convert.ToDouble(selectedValue)));
                        selVal = mon.ToString();
                    }
                    else if (unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") && dataType == default(EnumAnalogCartridgeDataType))
                    {
                        // Multiplies by 204.75 and rounds, so 10 gives 2047.5 and is written as
                        // 2048.
                        mon = Convert.ToInt32(Convert.ToDecimal(204.75 * Convert.ToDouble(selectedValue)));
                        selVal = mon.ToString();
                    }
                    else if (unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC") && dataType == default(EnumAnalogCartridgeDataType))
                    {
                        // Subtracts 4, multiplies by 255.9375 and rounds. For 12 this gives 8 ×
                        // 255.9375 = 2047.5, written as 2048; entries below 4 go negative.
                        double maximumCartridgeCount = 255.9375;
                        decimal selValue = Convert.ToDecimal(selectedValue) - 4;
                        selValue = Convert.ToDecimal(maximumCartridgeCount * Convert.ToDouble(selValue));
                        mon = Convert.ToInt32(selValue);
                        selVal = mon.ToString();
                    }
                    else if (unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100")
                            || unitType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000"))
                    {
                        // Type_1 and Type_2 data are sent times 10 and rounded, so 25.3 becomes
                        // 253. Other data types are sent as entered.
                        if (dataType == EnumAnalogCartridgeDataType.Type_1
                            || dataType == EnumAnalogCartridgeDataType.Type_2)
                        {
                            mon = Convert.ToInt32(Convert.ToDecimal(10 * Convert.ToDouble(selectedValue)));
                            selVal = mon.ToString();
                        }
                        else
                        {
                            selVal = selectedValue.ToString();
                        }
                    }
                    else
                    {
                        // Any other combination is written unscaled, including a voltage or
                        // current type whose data type is not the default.
                        selVal = selectedValue.ToString();
                    }
                }

            }
            else
            {
                // Without an analog input, the set point is written exactly as entered.
                selVal = selectedValue.ToString();
            }           

            UpdateSettingColumnForChangedValue(rowIndex, selVal.ToString());
            // The monitorType argument goes through SetMonitorType and then
            // SetMonitorWhenCurrentValueType. Their result replaces the caller's type for this
            // write.
            monitorType = SetMonitorType(rowIndex, monitorType);
            monitorType = SetMonitorWhenCurrentValueType(rowIndex, monitorType);
            monitorSimulationManager.WriteOperandNewValue(device, monitorType, selVal.ToString(), true);
        }

        /// <summary>
        /// Writes the combo box's SelectedIndex, as text, as the operand's new value with the
        /// extended data register type, then shows it in the setting column. An index of -1 writes
        /// nothing and leaves the timer untouched.
        /// </summary>
        private void atExecution_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(((CustomComboBox)sender).SelectedIndex) != -1)
            {
                updateTimer.Stop();
                // The editor's GridRow is cast to GridContainer to read its RowIndex. That index
                // locates the same row in functionTableGrid so the device can be read from column
                // 4.
                GridRow row = ((GridComboBoxExEditControl)sender).EditorCell.GridRow;
                string device = ((GridRow)this.functionTableGrid.Rows[((GridContainer)row).RowIndex]).Cells[4].Value.ToString();
                string val = ((CustomComboBox)sender).SelectedIndex.ToString();
                monitorSimulationManager.WriteOperandNewValue(device, (int)EnumMonitorDataType.TYPE_EXTENDED_DATA_REGISTER, val, true);
                UpdateSettingColumnForChangedValue(((GridContainer)row).RowIndex, val);
                updateTimer.Start();
            }
        }

        /// <summary>
        /// Same write path as atExecution_SelectedIndexChanged: the selected index is written as an
        /// extended data register value and shown in the setting column.
        /// </summary>
        private void enableDisable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(((CustomComboBox)sender).SelectedIndex) != -1)
            {
                updateTimer.Stop();
                GridRow row = ((GridComboBoxExEditControl)sender).EditorCell.GridRow;
                string device = ((GridRow)this.functionTableGrid.Rows[((GridContainer)row).RowIndex]).Cells[4].Value.ToString();
                string val = ((CustomComboBox)sender).SelectedIndex.ToString();
                monitorSimulationManager.WriteOperandNewValue(device, (int)EnumMonitorDataType.TYPE_EXTENDED_DATA_REGISTER, val, true);
                UpdateSettingColumnForChangedValue(((GridContainer)row).RowIndex, val);
                updateTimer.Start();
            }
        }
       
        /// <summary>
        /// Same write path as the other extended-data-register handlers, with the selected index as
        /// the value and the setting column updated.
        /// </summary>
        private void autoManualMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(((CustomComboBox)sender).SelectedIndex) != -1)
            {
                updateTimer.Stop();
                GridRow row = ((GridComboBoxExEditControl)sender).EditorCell.GridRow;
                string device = ((GridRow)this.functionTableGrid.Rows[((GridContainer)row).RowIndex]).Cells[4].Value.ToString();
                string val = ((CustomComboBox)sender).SelectedIndex.ToString();
                monitorSimulationManager.WriteOperandNewValue(device, (int)EnumMonitorDataType.TYPE_EXTENDED_DATA_REGISTER, val, true);
                UpdateSettingColumnForChangedValue(((GridContainer)row).RowIndex, val);
                updateTimer.Start();
            }
        }
       
        /// <summary>
        /// Writes the same way as the other extended-data-register handlers, but does not call
        /// UpdateSettingColumnForChangedValue, so the setting column keeps its previous content.
        /// </summary>
        private void controlAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(((CustomComboBox)sender).SelectedIndex) != -1)
            {
                updateTimer.Stop();
                GridRow row = ((GridComboBoxExEditControl)sender).EditorCell.GridRow;
                string device = ((GridRow)this.functionTableGrid.Rows[((GridContainer)row).RowIndex]).Cells[4].Value.ToString();
                string val = ((CustomComboBox)sender).SelectedIndex.ToString();
                monitorSimulationManager.WriteOperandNewValue(device, (int)EnumMonitorDataType.TYPE_EXTENDED_DATA_REGISTER, val, true);
                updateTimer.Start();
            }
        }
        
        /// <summary>
        /// Writes the selected index with TYPE_SET_DATA instead of the extended data register type
        /// used by the other mode handlers.
        /// </summary>
        private void controlMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(((CustomComboBox)sender).SelectedIndex) != -1)
            {
                updateTimer.Stop();
                GridRow row = ((GridComboBoxExEditControl)sender).EditorCell.GridRow;  
                string device = ((GridRow)this.functionTableGrid.Rows[((GridContainer)row).RowIndex]).Cells[4].Value.ToString();
                string val = ((CustomComboBox)sender).SelectedIndex.ToString();
                monitorSimulationManager.WriteOperandNewValue(device, (int)EnumMonitorDataType.TYPE_SET_DATA, val, true);
                UpdateSettingColumnForChangedValue(((GridContainer)row).RowIndex, val);
                updateTimer.Start();
            }
        }
     
        /// <summary>
        /// Builds the localized item arrays for the grid's combo boxes. The handlers here write a
        /// combo box's SelectedIndex rather than its text. For any combo box filled from these
        /// arrays, an item's position is therefore the number sent to the PLC, and reordering
        /// entries changes the values written.
        /// </summary>
        private void InitializeComboboxItems()
        {
            controlMode = new string[] { xmlResourceManager.GetMLString("INST_PID"),
                                         xmlResourceManager.GetMLString("PID_CONTROL_MODEE_2"),
                                         xmlResourceManager.GetMLString("PID_CONTROL_MODE_3"),
                                         xmlResourceManager.GetMLString("PID_CONTROL_MODE_4")
            };

            controlAction = new string[] { xmlResourceManager.GetMLString("PID_REVERSE"), 
                                           xmlResourceManager.GetMLString("PID_DIRECT")};

            autoMode = new string[] { xmlResourceManager.GetMLString("PID_AUTO_MODE"), 
                                      xmlResourceManager.GetMLString("PID_MANUAL_MODE")};

            // Disable comes first and Enable second, so index 0 means disable and index 1 means
            // enable.
            outputManipulatedVariableLimit = new string[] { xmlResourceManager.GetMLString("IDS_DISABLE"), 
                                                            xmlResourceManager.GetMLString("IDS_ENABLE")};;

            operatingStatus = new string[] { xmlResourceManager.GetMLString("IDS_DISABLE"), 
                                             xmlResourceManager.GetMLString("IDS_ENABLE")};;

            // Stop is index 0 and Start is index 1.
            atExecution = new string[] { xmlResourceManager.GetMLString("PID_STOP"),
                                         xmlResourceManager.GetMLString("PID_START")};;

            // Ten alarm-type entries, with indexes 0 to 9.
            alarmType = new string[] { 
                xmlResourceManager.GetMLString("PID_MON_NO_ALARM_0"),
                xmlResourceManager.GetMLString("PID_MON_UPPER_LIMIT_0"),
                xmlResourceManager.GetMLString("PID_MON_LOWER_LIMIT_0"),
                xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_0"),
                xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_RANGE_0"),
                xmlResourceManager.GetMLString("PID_MON_PROCESS_HIGH_0"),
                xmlResourceManager.GetMLString("PID_MON_PROCESS_LOW_0"),
                xmlResourceManager.GetMLString("PID_MON_UPPER_LIMIT_STANDBY_0"),
                xmlResourceManager.GetMLString("PID_MON_LOWER_LIMIT_STANDBY_0"),
                xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_STANDBY_0"),
            };

        }

        /// <summary>
        /// Formats val for display. If displayformat contains a '.', Type_1 and Type_2 get one
        /// decimal place and all other types get two, so 12.5 shows as "12.5" or "12.50". Without a
        /// '.', val uses its default string form. The incoming str is overwritten and never read.
        /// </summary>
        private string GetDisplayFormat(string displayformat, double val, string str)
        {
            if (displayformat.Contains('.'))
            {
                if (enumPVDatatype == EnumAnalogCartridgeDataType.Type_1 || enumPVDatatype == EnumAnalogCartridgeDataType.Type_2)
                { str = string.Format("{0:0.0}", val); }
                else
                { str = string.Format("{0:0.00}", val); }
            }
            else
            {
                str = string.Format("{0}", val); ;
            }
            return str;
        }

        /// <summary>
        /// Writes the selected alarm type with TYPE_SET_DATA and shows it in the setting column. It
        /// then refreshes the next row's setting column, because doubleInputControl_Leave converts
        /// that row's value according to this selection.
        /// </summary>
        private void alarmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            IRungElementConfiguration rungElementConfigurationData = tempPidInstructions[selectedInstruction].RungElementConfiguration;

            if (Convert.ToInt32(((CustomComboBox)sender).SelectedIndex) != -1)
            {
                updateTimer.Stop();
                GridRow row = ((GridComboBoxExEditControl)sender).EditorCell.GridRow;
                string device = ((GridRow)this.functionTableGrid.Rows[((GridContainer)row).RowIndex]).Cells[4].Value.ToString();
                string val = ((CustomComboBox)sender).SelectedIndex.ToString();
                monitorSimulationManager.WriteOperandNewValue(device, (int)EnumMonitorDataType.TYPE_SET_DATA, val, true);
                UpdateSettingColumnForChangedValue(((GridContainer)row).RowIndex, val);

                // Refers to the row after the combo box. Only rows 23, 27, 31 and 35 are
                // refreshed, which pairs them with combo rows 22, 26, 30 and 34.
                int index = ((GridContainer)row).RowIndex + 1;

                switch (index)
                {
                    case 23:
                    case 27:
                    case 31:
                    case 35:
                        // The refresh reuses the row's column 3 value and is skipped when that
                        // cell is null.
                        if (((GridRow)functionTableGrid.Rows[index]).Cells[3].Value != null)
                        {
                            UpdateSettingColumnForChangedValue(index,
                                                                ((GridRow)functionTableGrid.Rows[index]).Cells[3].Value.ToString());
                        }
                        break;
                }
                updateTimer.Start();
            }
        }
    }
    #endregion
}
