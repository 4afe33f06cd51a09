/*
 * Moves numeric values between the PLC and the PID monitor's function table grid, in both
 * directions. The Set… methods take a value read from the PLC and show it in column 2 only when it
 * lies between dminValue and dmaxValue, clearing that cell otherwise, while column 3 keeps the raw
 * string. The mA and volt variants do nothing when column 2 already shows the same text. The two
 * editor handlers work the other way: they read the value a user entered in a row and scale it to
 * the register's integer form where that row needs it. They then record it with
 * UpdateSettingColumnForChangedValue and send it with
 * monitorSimulationManager.WriteOperandNewValue, using column 4 as the operand's data type text.
 * Both handlers stop updateTimer while writing and restart it on success and on exception.
 */
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using CommonInterfaces;
using CommonClasses.DataClasses.ErrorLogHandler;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using DevComponents.Instrumentation;
using System;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;


namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// To Set the Value if the Monitor value is Null and dataRegiter and No conversion required.
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="monitorValue"></param>
        protected void SetDefaultWhenDataRegisterAndNoConversionRequired(int rowIndex, string monitorValue)
        {
            ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
            ((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).DecimalPlaces = 0;
            ((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).Increment = 1;
            // The MVTMP row skips the range check, so its raw value is shown even when it lies
            // outside dminValue to dmaxValue. Every other row is cleared when out of range; for
            // example, with a range of 0 to 100 a reading of "120" leaves column 2 empty.
            if (rowIndex != (int)PIDInstructionMonitorItems.MVTMP)
            {
                // Convert.ToDecimal parses the string here, so monitorValue must be numeric text;
                // a non-numeric string throws before any cell below is written.
                if (Convert.ToDecimal(monitorValue) > this.dmaxValue || Convert.ToDecimal(monitorValue) < dminValue)
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                else
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = monitorValue;
            }
            else
            functionTableGrid.Rows[rowIndex].Cells[2].Value = monitorValue;
            // Column 3 always receives the unfiltered PLC string, even when column 2 was cleared
            // by the range check.
            functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
            // The edit control is synced only when column 2 holds a value, so a cleared cell
            // leaves the up-down control at its previous number.
            if (functionTableGrid.Rows[rowIndex].Cells[2].Value!=null)
                ((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).Value = Convert.ToDecimal(functionTableGrid.Rows[rowIndex].Cells[2].Value);
        }
        /// <summary>
        /// To Set Value if it is of MA in the unit Field.
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="monitorValue"></param>
        /// <param name="valueToBedisplayed"></param>
        /// <param name="valuetoDislayDecimal"></param>
        protected void SetIfRowValeIsMA(int rowIndex, string monitorValue, string valueToBedisplayed,decimal valuetoDislayDecimal)
        {
            // A null cell means nothing in range has been shown yet (or the last value was
            // cleared), so it is filled without a comparison.
            if (functionTableGrid.Rows[rowIndex].Cells[2].Value != null)
            {
                // The comparison is against the decimal followed by " mA"; when the cell already
                // shows exactly that text, neither column 2 nor column 3 is touched.
                if (((functionTableGrid.Rows[rowIndex].Cells[2].Value).ToString()) != valuetoDislayDecimal + " " + "mA")
                {
                    SetValueToDecimal(rowIndex, monitorValue, valuetoDislayDecimal);
                }
            }
            else
            {
                // The same range check and writes happen whether the cell was empty or showed
                // stale text.
                SetIfRowCellValueNull(rowIndex, monitorValue, valuetoDislayDecimal);
            }
        }
        /// <summary>
        ///  To Set Value if it is of V in the unit Field.
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="monitorValue"></param>
        /// <param name="valueToBedisplayed"></param>
        /// <param name="valuetoDislayDecimal"></param>
        protected void SetRowCellValueInVolt(int rowIndex, string monitorValue, string valueToBedisplayed,decimal valuetoDislayDecimal)
        {
            // Follows the same flow as the mA method, but the text it compares against is built
            // from valueToBedisplayed rather than from the decimal.
            if (functionTableGrid.Rows[rowIndex].Cells[2].Value != null)
            {
                // When the cell already reads valueToBedisplayed followed by " V", the update is
                // skipped, so column 3 is also left unchanged for that refresh.
                if (functionTableGrid.Rows[rowIndex].Cells[2].Value.ToString() != valueToBedisplayed + " " + "V")
                {
                    SetValueToDecimal(rowIndex, monitorValue, valuetoDislayDecimal);
                }
            }
            else
            {
                SetIfRowCellValueNull(rowIndex, monitorValue, valuetoDislayDecimal);
            }
        }

        /// <summary>
        /// Writes an in-range decimal into both the grid cell and its up-down edit control so they
        /// agree. An out-of-range value clears only the cell, and the raw PLC string goes to column
        /// 3 either way.
        /// </summary>
        private void SetIfRowCellValueNull(int rowIndex, string monitorValue, decimal valuetoDislayDecimal)
        {
            // Bounds are inclusive: a value equal to dminValue or dmaxValue is still shown.
            if (valuetoDislayDecimal > this.dmaxValue || valuetoDislayDecimal < dminValue)
                functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
            else
            {
                functionTableGrid.Rows[rowIndex].Cells[2].Value = valuetoDislayDecimal;
                ((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).Value = valuetoDislayDecimal;
            }
                
            // Column 3 holds the PLC's own string, not the converted decimal shown in column 2.
            functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
        }

        /// <summary>
        /// Follows the same steps as SetIfRowCellValueNull. It is the path used when column 2
        /// already held text that differs from the new reading.
        /// </summary>
        private void SetValueToDecimal(int rowIndex, string monitorValue, decimal valuetoDislayDecimal)
        {
            if (valuetoDislayDecimal > this.dmaxValue || valuetoDislayDecimal < dminValue)
                functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
            else
            {
                functionTableGrid.Rows[rowIndex].Cells[2].Value = valuetoDislayDecimal;
                ((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).Value = valuetoDislayDecimal;
            }
                

            functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;  //Saving the value Sent from PLC
        }

        /// <summary>
        /// Handles integer edits, but only four rows (ALARMEN, ALARMREF1ST, MANCTRLES, ALARMPMAX)
        /// write anything. Edits on any other row just stop and restart the timer.
        /// </summary>
        void integerInputControl_ValueChanged(object sender, EventArgs e)
        {
            IRungElementConfiguration configuration = tempPidInstructions[selectedInstruction].RungElementConfiguration;
            // The editor value and row index are read before the try block, so a conversion
            // failure here is not caught by the logging below.
            decimal selectedReferenceValue = Convert.ToDecimal(((GridIntegerInputEditControl)sender).EditorValue);
            int selectedRow = 0;
            // Column 0 holds a 1-based item number, so subtracting 1 gives the grid row index;
            // with no editor cell the method falls back to row 0.
            if (((GridIntegerInputEditControl)sender).EditorCell != null)
                selectedRow = Convert.ToInt32(((GridIntegerInputEditControl)sender).EditorCell.GridRow.Cells[0].Value) - 1;
            try
            {
                // An exception after this point is logged and the timer is restarted in the
                // catch.
                updateTimer.Stop();
                // Column 4 of the row holds the operand's data type text, which
                // WriteOperandNewValue receives as its operand argument.
                string datatypeInformation = ((functionTableGrid.Rows[selectedRow]).Cells[4].Value).ToString();
                int uintType = MonitorTypes.USDec2Byte;

                // These rows are written with the fixed USDec2Byte unit type and the unscaled
                // integer value.
                if (selectedRow == (int)PIDInstructionMonitorItems.ALARMEN || selectedRow == (int)PIDInstructionMonitorItems.ALARMREF1ST || selectedRow == (int)PIDInstructionMonitorItems.MANCTRLES || selectedRow == (int)PIDInstructionMonitorItems.ALARMPMAX)
                {
                    UpdateSettingColumnForChangedValue(selectedRow, selectedReferenceValue.ToString());
                    monitorSimulationManager.WriteOperandNewValue(datatypeInformation, uintType, selectedReferenceValue.ToString(), true);
                }

                updateTimer.Start();
            }
            catch (Exception error)
            {
                // Only the stack trace is logged, under the "PID Monitoring" label; restarting the
                // timer afterwards keeps polling alive after a failed write.
                ErrorLog log = new ErrorLog("PID Monitoring", error.StackTrace, ErrorType.Error);
                ErrorLogHandler.Instance.AddErrorLog(log);
                updateTimer.Start();
            }
        }

        /// <summary>
        /// Runs when the user leaves a decimal editor. The row, identified through column 0,
        /// decides how the entered value is scaled before it is recorded in the setting column and
        /// written to the PLC.
        /// </summary>
        void doubleInputControl_Leave(object sender, EventArgs e)
        {
            IRungElementConfiguration configuration = tempPidInstructions[selectedInstruction].RungElementConfiguration;
            // The row index is derived the same way as in the integer handler, with column 0 minus
            // 1 and row 0 as the fallback.
            decimal selectedReferenceValue = Convert.ToDecimal(((GridNumericUpDownEditControl)sender).EditorValue);
            int selectedRow = 0;
            if (((GridNumericUpDownEditControl)sender).EditorCell != null)
                selectedRow = Convert.ToInt32(((GridNumericUpDownEditControl)sender).EditorCell.GridRow.Cells[0].Value) - 1;

            try
            {
                // Polling is paused so a refresh cannot overwrite the cell while the new value is
                // written; if an exception is thrown it is logged and the timer is restarted.
                updateTimer.Stop();
                string datatypeInformation = ((functionTableGrid.Rows[selectedRow]).Cells[4].Value).ToString();
                int uintType = MonitorTypes.USDec2Byte;
                string value = selectedReferenceValue.ToString();
                // The unit type depends on the monitor type SetMonitorType gives for the row and
                // on the first character of the data type text. Some alarm-type branches below
                // recompute it.
                uintType = HelperFunctions.CalculateUnitType((EnumMonitorDataType)SetMonitorType(selectedRow, uintType), datatypeInformation[0]);
                int convertedValue = 0;
                string convertedValueString=string.Empty ;
                switch (selectedRow)
                {
                        //Receiving value of two decimal places or one decimal place and sending it as without point
                    case (int)PIDInstructionMonitorItems.KPG:
                    case (int)PIDInstructionMonitorItems.KIG:
                    case (int)PIDInstructionMonitorItems.Transfupperlimitsetting:
                        // Two-decimal settings are sent as hundredths: 1.25 becomes 125.
                        // Convert.ToInt32 rounds half to even, and an overflow throws into the
                        // catch below.
                        convertedValue = Convert.ToInt32(selectedReferenceValue * 100);
                        convertedValueString = convertedValue.ToString();
                        UpdateSettingColumnForChangedValue(selectedRow, convertedValue.ToString());
                        monitorSimulationManager.WriteOperandNewValue(datatypeInformation, uintType, convertedValueString, true);
                        break;
                    case (int)PIDInstructionMonitorItems.OUTMAXSETUP:
                    case (int)PIDInstructionMonitorItems.OUTMINSETUP:
                    case (int)PIDInstructionMonitorItems.TRANSF:
                        // One-decimal settings are sent as tenths: 50.5 becomes 505.
                        convertedValue = Convert.ToInt32(selectedReferenceValue * 10);
                        convertedValueString = convertedValue.ToString();
                        UpdateSettingColumnForChangedValue(selectedRow, convertedValue.ToString());
                        monitorSimulationManager.WriteOperandNewValue(datatypeInformation, uintType, convertedValueString, true);
                        break;
                    // These rows are written exactly as entered, as the decimal's own string
                    // without scaling.
                    case (int)PIDInstructionMonitorItems.REFUPSETUP:
                    case (int)PIDInstructionMonitorItems.REFLOSETUP:
                    case (int)PIDInstructionMonitorItems.HYSTERESIS:
                    case (int)PIDInstructionMonitorItems.DEADBAND:
                        UpdateSettingColumnForChangedValue(selectedRow, selectedReferenceValue.ToString());
                        monitorSimulationManager.WriteOperandNewValue(datatypeInformation, uintType, selectedReferenceValue.ToString(), true);
                        break;
                    case (int)PIDInstructionMonitorItems.PRIASETUP:
                    case (int)PIDInstructionMonitorItems.PRIBSETUP:
                        // PRIASETUP and PRIBSETUP go through UpdateSPValueToPLC, which writes the
                        // scaled value.
                        UpdateSPValueToPLC(configuration, selectedReferenceValue, selectedRow, datatypeInformation, uintType);
                        break;
                    case (int)PIDInstructionMonitorItems.SCALINGSPEU:
                        UpdateSPValueToPLC(configuration, selectedReferenceValue, selectedRow, datatypeInformation, uintType);
                        if (selectedRow == (int)PIDInstructionMonitorItems.SCALINGSPEU)
                        {
                            // The SP value is read back from the row's edit control after
                            // UpdateSPValueToPLC and copied into intInputSP, so the separate SP
                            // box matches the grid.
                            string spDisplayValue = ((GridNumericUpDownEditControl)functionTableGrid.Rows[selectedRow].Cells[2].EditControl).Value.ToString();
                            
                            intInputSP.Text = spDisplayValue;
                        }
                        break;
                    case (int)PIDInstructionMonitorItems.PV:
                        if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius")
                            || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                        {
                            // With a Celsius or Fahrenheit PV the register holds tenths of a
                            // degree, so 25.3 becomes 253 in the setting column; the write below
                            // sends the same scaled value.
                            convertedValue = Convert.ToInt32(selectedReferenceValue * 10);
                        }
                        else
                        {
                            // For a PV that is not a temperature, the value is rounded to a whole
                            // number; 25.6 becomes 26.
                            convertedValue = Convert.ToInt32(selectedReferenceValue);
                        }
                        UpdateSettingColumnForChangedValue(selectedRow, convertedValue.ToString());
                        monitorSimulationManager.WriteOperandNewValue(datatypeInformation, uintType, convertedValue.ToString(), true);
                        break;
                    // Alarm position rows are written unscaled, like the reference and deadband
                    // rows.
                    case (int)PIDInstructionMonitorItems.ALARMPOS_1:
                    case (int)PIDInstructionMonitorItems.ALARMPOS_2:
                    case (int)PIDInstructionMonitorItems.ALARMPOS_3:
                    case (int)PIDInstructionMonitorItems.ALARMPOS_4:
                        UpdateSettingColumnForChangedValue(selectedRow, selectedReferenceValue.ToString());
                        monitorSimulationManager.WriteOperandNewValue(datatypeInformation, uintType, selectedReferenceValue.ToString(), true);
                        break;
                    case (int)PIDInstructionMonitorItems.ALARMTYPE_1:
                    case (int)PIDInstructionMonitorItems.ALARMTYPE_2:
                    case (int)PIDInstructionMonitorItems.ALARMTYPE_3:
                    case (int)PIDInstructionMonitorItems.ALARMTYPE_4:
                        // The alarm type comes from the combo box in the row just above the edited
                        // one (selectedRow - 1). Its index decides how this row's value is
                        // encoded.
                        int selectedIndex = Convert.ToInt32(((CustomComboBox)functionTableGrid.Rows[selectedRow - 1].Cells[2].EditControl).SelectedIndex);
                        switch (selectedIndex)
                        {
                            //Do Nothing
                            case 0:
                                // With alarm type index 0, nothing is recorded or written for this
                                // row.
                                break;
                            case 1:
                            case 2:
                            case 7:
                            case 8:
                                 datatypeInformation = ((functionTableGrid.Rows[selectedRow]).Cells[4].Value).ToString();
                                // For indexes 1, 2, 7 and 8 the unit type is recomputed as
                                // hexadecimal, but the value still gets the same tenths scaling
                                // for temperature PVs.
                                uintType = HelperFunctions.CalculateUnitType(EnumMonitorDataType.Hexadecimal, datatypeInformation.First());
                                int settingValue = 0;
                                if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                    settingValue = Convert.ToInt32(selectedReferenceValue * 10);
                                else
                                    settingValue = Convert.ToInt32(selectedReferenceValue);
                                UpdateSettingColumnForChangedValue(selectedRow, settingValue.ToString());
                                monitorSimulationManager.WriteOperandNewValue(datatypeInformation, uintType, settingValue.ToString(), true);
                                break;
                            case 5:
                            case 6:
                                // Indexes 5 and 6 send the value through UpdateSPValueToPLC, the
                                // same route as the SP setup rows.
                                UpdateSPValueToPLC(configuration, selectedReferenceValue, selectedRow, datatypeInformation, uintType);
                                break;
                            default:
                                datatypeInformation = ((functionTableGrid.Rows[selectedRow]).Cells[4].Value).ToString();
                                // Any other index uses a decimal unit type, with the same tenths
                                // scaling for Celsius or Fahrenheit; 12.5 becomes 125.
                                uintType = HelperFunctions.CalculateUnitType(EnumMonitorDataType.Decimal, datatypeInformation.First());
                                int settingValue1 = 0;
                                if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius")
                                    || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                {
                                    settingValue1 = Convert.ToInt32(selectedReferenceValue * 10);
                                }
                                else
                                {
                                    settingValue1 = Convert.ToInt32(selectedReferenceValue);
                                }
                                UpdateSettingColumnForChangedValue(selectedRow, settingValue1.ToString());
                                monitorSimulationManager.WriteOperandNewValue(datatypeInformation, uintType, settingValue1.ToString(), true);
                                break;
                        }
                        break;
                    case (int)PIDInstructionMonitorItems.ALARMHYSTERESIS_1:
                    case (int)PIDInstructionMonitorItems.ALARMHYSTERESIS_2:
                    case (int)PIDInstructionMonitorItems.ALARMHYSTERESIS_3:
                    case (int)PIDInstructionMonitorItems.ALARMHYSTERESIS_4:
                        // Alarm hysteresis becomes tenths of a degree for temperature PVs, for
                        // example 1.5 becomes 15.
                        if(strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                        {
                            convertedValue = Convert.ToInt32(selectedReferenceValue * 10);
                            convertedValueString = convertedValue.ToString();
                        }
                        else
                        {
                            // For other PVs the decimal text goes out unchanged, with no rounding
                            // to an integer, unlike the PV row.
                            convertedValueString = selectedReferenceValue.ToString();
                        }
                        UpdateSettingColumnForChangedValue(selectedRow, convertedValueString);
                        monitorSimulationManager.WriteOperandNewValue(datatypeInformation, uintType, convertedValueString, true);
                        break;
                    // Rows not listed are neither recorded nor written, but the timer is still
                    // restarted below.
                    default:
                        break;
                }
                updateTimer.Start();
            }
            catch (Exception error)
            {
                ErrorLog log = new ErrorLog("PID Monitoring", error.StackTrace, ErrorType.Error);
                ErrorLogHandler.Instance.AddErrorLog(log);
                updateTimer.Start();
            }
        }
    }
}
