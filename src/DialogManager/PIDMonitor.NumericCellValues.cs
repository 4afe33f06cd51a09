/*
 * Formats and edits the value cells of the PID function table grid, where column 2 holds the
 * shown, editable value, column 3 the raw monitored text, column 4 the operand and column 0 a
 * one-based row number. FormatProcessVariableValueForATBias shows a temperature with one decimal
 * and a unit, or falls back to SetDefaultWhenDataRegisterAndNoConversionRequired, which shows the
 * raw integer. SetIfRowValeIsMA and SetRowCellValueInVolt compare the current cell text with a
 * unit-suffixed string and hand off to SetValueToDecimal or SetIfRowCellValueNull. Those blank
 * column 2 when the value falls outside dminValue..dmaxValue. The value-changed handlers stop
 * updateTimer, write the edited value to the row's operand through monitorSimulationManager and
 * then start the timer again.
 */
namespace DialogManager
{
    using CommonClasses.DataClasses.ErrorLogHandler;
    using CommonInterfaces;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.SuperGrid.Primitives;
    using System;
    using System.Windows.Forms;
    using WindLDR.CommonInterfaces.DialogManager;
    using WindLDR.DataClasses.Instructions.AdvancedInstructions;
    using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// PID monitoring form
    /// </summary>
    public partial class PIDMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Formats the monitored process variable value of a row according to the analog input settings
        /// </summary>
        /// <param name="rowIndex">
        /// this is the parameter
        /// </param>
        /// <param name="monitorValue">
        /// this is the parameter
        /// </param>
        /// <param name="rungElementConfigurationData">
        /// this is the parameter
        /// </param>
        private void FormatProcessVariableValueForATBias(int rowIndex, string monitorValue, IRungElementConfiguration rungElementConfigurationData)
        {
            // Any exception from the casts, from parsing monitorValue or from the grid is only
            // logged, so the row may be left partly formatted.
            try
            {
                // The configuration is cast to PIDTouchSettings on each access, so any other
                // configuration type throws and lands in the catch; with analog input off the raw
                // value is shown as it is.
                if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.AnalogInput)
                {
                    // Selections 0 and 1 need no conversion; a selection outside 0 to 5 leaves
                    // column 2 as it was, and only column 3 is written at the end.
                    if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput is 0 or 1)
                    {
                        this.SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                    }

                    else if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput is 2 or 3 or 4 or 5)
                    {
                        // Each selection reads the cartridge data type at this base plus a fixed
                        // step, e.g. selection 4 reads offset 288 + 18 = 306 and selection 5 reads
                        // 307.
                        int tempSAOffset = 288;

                        // The switch below assigns a value for each of 2 to 5, which are the only
                        // selections that reach it, but it has no default branch, so the variable
                        // needs a starting value to compile.
                        var enumAnalogCartridgeDataType = EnumAnalogCartridgeDataType.Binary;

                        // functionAreaSettings is cast to FAS_FT1A, so a settings object of
                        // another type throws here and is caught below.
                        switch (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput)
                        {
                            case 2:
                                enumAnalogCartridgeDataType = ((FAS_FT1A)this.functionAreaSettings)
                                        .GetAnalogCartridgeDataTypeAsEnum(tempSAOffset + 2);
                                break;
                            case 3:
                                enumAnalogCartridgeDataType = ((FAS_FT1A)this.functionAreaSettings)
                                        .GetAnalogCartridgeDataTypeAsEnum(tempSAOffset + 3);
                                break;
                            case 4:
                                enumAnalogCartridgeDataType = ((FAS_FT1A)this.functionAreaSettings)
                                        .GetAnalogCartridgeDataTypeAsEnum(tempSAOffset + 18);
                                break;
                            case 5:
                                enumAnalogCartridgeDataType = ((FAS_FT1A)this.functionAreaSettings)
                                        .GetAnalogCartridgeDataTypeAsEnum(tempSAOffset + 19);
                                break;
                        }

                        ((GridNumericUpDownEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].EditControl).DecimalPlaces = 2;

                        // Either branch replaces the two decimal places set just above:
                        // temperature types use one decimal and a step of 0.1, and other types get
                        // zero decimals from the default method.
                        if (enumAnalogCartridgeDataType is EnumAnalogCartridgeDataType.Celsius or EnumAnalogCartridgeDataType.Fahrenheit)
                        {
                            ((GridNumericUpDownEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].EditControl).Increment = new decimal(1, 0, 0, false, 1);
                            ((GridNumericUpDownEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].EditControl).DecimalPlaces = 1;

                            // The raw value counts tenths of a degree, e.g. "253" becomes 0.1 *
                            // 253 = 25.3; text that is not an integer throws FormatException,
                            // which the catch logs.
                            decimal dDecimalvalue = Convert.ToDecimal(0.1 * (Convert.ToInt32(monitorValue)));

                            // Only the render format changes with the unit; the same scaled
                            // decimal goes to both the cell and its edit control below.
                            if (enumAnalogCartridgeDataType is EnumAnalogCartridgeDataType.Celsius)
                            {
                                ((GridDoubleInputEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].RenderControl).DisplayFormat = "0.0 '℃'";
                            }

                            else if (enumAnalogCartridgeDataType is EnumAnalogCartridgeDataType.Fahrenheit)
                            {
                                ((GridDoubleInputEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].RenderControl).DisplayFormat = "0.0 '℉";
                            }

                            ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value = dDecimalvalue;
                            ((GridNumericUpDownEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].EditControl).Value = dDecimalvalue;
                        }
                        else
                        {
                            // Cartridge data types other than Celsius or Fahrenheit are shown
                            // unscaled as the raw integer.
                            this.SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                        }
                    }
                }
                else
                {
                    // With analog input turned off, no conversion applies.
                    this.SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                }

                ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[3].Value = monitorValue;
            }

            catch (Exception eException)
            {
                // Only the stack trace is logged, and at Information level.
                var newErrorLog = new ErrorLog("PID "
                    + "Monitoring", eException.StackTrace, ErrorType.Information);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Resets column 2 to integer display, zero decimals and a step of 1, then shows
        /// monitorValue unless it falls outside dminValue..dmaxValue. It has no catch of its own,
        /// so non-numeric text throws FormatException to the caller. Example: with limits 0 and
        /// 100, "150" blanks column 2, while column 3 still reads "150".
        /// </summary>
        private void SetDefaultWhenDataRegisterAndNoConversionRequired(int rowIndex, string monitorValue)
        {
            ((GridDoubleInputEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].RenderControl).DisplayFormat = "0";
            ((GridNumericUpDownEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].EditControl).DecimalPlaces = 0;
            ((GridNumericUpDownEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].EditControl).Increment = decimal.One;

            // Row 13 is shown as received, without the range check or the numeric parse.
            if (rowIndex == 13)
            {
                ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value = monitorValue;
            }

            else if (Convert.ToDecimal(monitorValue) > this.dmaxValue || Convert.ToDecimal(monitorValue) < this.dminValue)
            {
                ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value = null;
            }

            else
            {
                ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value = monitorValue;
            }

            ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[3].Value = monitorValue;

            // The edit control follows the cell only when a value is shown; a blanked cell leaves
            // the control holding its previous value.
            if (((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value != null)
            {
                ((GridNumericUpDownEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].EditControl).Value = Convert.ToDecimal(((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value);
            }
        }
        /// <summary>
        /// Rewrites column 2 only when its current text differs from the decimal followed by " mA";
        /// an empty cell goes through SetIfRowCellValueNull instead.
        /// </summary>
        private void SetIfRowValeIsMA(int rowIndex, string monitorValue, string valueToBedisplayed, decimal valuetoDislayDecimal)
        {
            if (((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value != null)
            {
                if (((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value.ToString() != valuetoDislayDecimal.ToString() + " mA")
                {
                    this.SetValueToDecimal(rowIndex, monitorValue, valuetoDislayDecimal);
                }
            }

            else
            {
                this.SetIfRowCellValueNull(rowIndex, monitorValue, valuetoDislayDecimal);
            }
        }

        /// <summary>
        /// Same flow as the mA method, but the comparison uses the valueToBedisplayed string with "
        /// V" appended rather than the decimal.
        /// </summary>
        private void SetRowCellValueInVolt(int rowIndex, string monitorValue, string valueToBedisplayed, decimal valuetoDislayDecimal)
        {
            if (((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value != null)
            {
                if (((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value.ToString() != valueToBedisplayed + " V")
                {
                    this.SetValueToDecimal(rowIndex, monitorValue, valuetoDislayDecimal);
                }
            }

            else
            {
                this.SetIfRowCellValueNull(rowIndex, monitorValue, valuetoDislayDecimal);
            }
        }

        /// <summary>
        /// if value null
        /// </summary>
        /// <param name="rowIndex">
        /// 	this is the parameter
        /// </param>
        /// <param name="monitorValue">
        /// this is the parameter
        /// </param>
        /// <param name="valuetoDislayDecimal">
        /// this is the parameter
        /// </param>
        private void SetIfRowCellValueNull(int rowIndex, string monitorValue, decimal valuetoDislayDecimal)
        {
            // The range check applies to the converted value, while column 3 still gets the raw
            // monitorValue. Example: with limits 0 and 20, 21.5 blanks column 2 and leaves the
            // edit control unchanged.
            if (valuetoDislayDecimal > this.dmaxValue || valuetoDislayDecimal < this.dminValue)
            {
                ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value = null;
            }

            else
            {
                ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value = valuetoDislayDecimal;
                ((GridNumericUpDownEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].EditControl).Value = valuetoDislayDecimal;
            }

            ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[3].Value = monitorValue;
        }

        /// <summary>
        /// set value to decimal
        /// </summary>
        /// <param name="rowIndex">
        /// 	this is the parameter
        /// </param>
        /// <param name="monitorValue">
        /// this is the parameter
        /// </param>
        /// <param name="valuetoDislayDecimal">
        /// this is the parameter
        /// </param>
        private void SetValueToDecimal(int rowIndex, string monitorValue, decimal valuetoDislayDecimal)
        {
            // Same range check and writes as SetIfRowCellValueNull; this one is reached when the
            // cell already holds a value whose text differs from the expected one.
            if (valuetoDislayDecimal > this.dmaxValue || valuetoDislayDecimal < this.dminValue)
            {
                ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value = null;
            }

            else
            {
                ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].Value = valuetoDislayDecimal;
                ((GridNumericUpDownEditControl)((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[2].EditControl).Value = valuetoDislayDecimal;
            }

            ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[3].Value = monitorValue;
        }

        /// <summary>
        /// Finds the row from the one-based number in column 0, e.g. number 5 gives index 4, and
        /// writes the new integer to that row's operand with the update timer stopped.
        /// </summary>
        private void NumericControl_ValueChanged(object sender, EventArgs e)
        {
            int rowIndex = Convert.ToInt32(((CustomCollection<GridCell>)((GridIntegerInputEditControl)sender).EditorCell.GridRow.Cells)[0].Value) - 1;
            this.updateTimer.Stop();

            // A null operand cell throws NullReferenceException here, and this handler has no
            // catch.
            var operand = ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)this.functionTableGrid).Rows)[rowIndex]).Cells)[4].Value.ToString();

            // The editor value is converted to Int32 before being sent as text, so the write
            // carries the integer form.
            var value = Convert.ToInt32(((GridIntegerInputEditControl)sender).EditorValue)
                        .ToString();

            // Uses the same monitoring type 3 and true flag as integerInputControl_ValueChanged.
            monitorSimulationManager.WriteOperandNewValue(operand, 3, value, true);

            this.updateTimer.Start();
        }

        /// <summary>
        /// Only rows 11, 12, 15 and 20 are written; for any other row the handler just stops and
        /// restarts the timer.
        /// </summary>
        private void integerInputControl_ValueChanged(object sender, EventArgs e)
        {
            // The result is discarded; an out-of-range selectedInstruction throws here, outside
            // the try, so that exception is not logged by this handler.
            _ = this.tempPidInstructions[this.selectedInstruction].RungElementConfiguration;

            // The value is kept as a decimal, so an editor value of 25 is sent as "25".
            decimal value = Convert.ToDecimal(((GridIntegerInputEditControl)sender).EditorValue);

            var rowIndex = 0;
            // With no editor cell, rowIndex stays 0, which maps to the row numbered 1.
            if (((GridIntegerInputEditControl)sender).EditorCell != null)
            {
                rowIndex =
                    Convert.ToInt32(((CustomCollection<GridCell>)((GridIntegerInputEditControl)sender).EditorCell
                        .GridRow.Cells)[0].Value) - 1;
            }

            try
            {
                this.updateTimer.Stop();

                var operand =
                    ((CustomCollection<GridCell>)((GridRow)((CustomCollection<GridElement>)((GridContainer)
                        this.functionTableGrid).Rows)[rowIndex]).Cells)[4].Value.ToString();

                // Same monitoring type as NumericControl_ValueChanged.
                int monitoringType = 3;

                // The row index decides whether the edit goes to the controller at all.
                switch (rowIndex)
                {
                    case 11:
                    case 12:
                    case 15:
                    case 20:
                        // The settings column is updated before the operand write, so if the write
                        // throws, the settings column already shows the new value.
                        this.UpdateSettingColumnForChangedValue(rowIndex, value.ToString());
                        monitorSimulationManager.WriteOperandNewValue(operand, monitoringType, value.ToString(), true);
                        break;
                }

                // When anything above throws, this line is skipped and the catch logs the error
                // without restarting the timer.
                this.updateTimer.Start();
            }

            catch (Exception eException)
            {
                // As in FormatProcessVariableValueForATBias, only the stack trace is logged, at
                // Information level.
                var newErrorLog = new ErrorLog("PID "
                    + "Monitoring", eException.StackTrace, ErrorType.Information);
                ErrorLogHandler.Instance.AddErrorLog(newErrorLog);
            }
        }

        /// <summary>
        /// Only stops the timer when a double input cell gets focus; nothing in this handler starts
        /// it again.
        /// </summary>
        private void doubleInputControl_Enter(object sender, EventArgs e)
        {
            this.updateTimer.Stop();
        }
    }
}
