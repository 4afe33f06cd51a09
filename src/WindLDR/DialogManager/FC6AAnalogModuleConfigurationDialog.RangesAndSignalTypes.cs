/*
 * Sets up rows of the function table grid on the analog module dialog and converts between
 * signal-type or data-type display text and integer codes. The two range setters fill the
 * operation low and high columns (8 and 9), either as editable integers for an optional range or
 * as grey, read-only binary-data limits. Both depend on SetIntegerInputCurrentValue to set each
 * edit control's Minimum and Maximum before those bounds are copied into the cells.
 * GetSignalItemIndex and SetSignalTypeFromFASData are inverse maps over codes 1 to 23, built from
 * the same xmlResourceManager keys. A cell's text therefore maps back to its code only if it was
 * produced by those same lookups.
 */
#region Using Directives

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Configuration;
using WindLDR.Globals.ResourceManagement;

#endregion

namespace WindLDR.DialogManager {
    public partial class FC6AAnalogModuleConfigurationDialog : Form {

        #region set operational range

        /// <summary>
        /// Makes columns 8 and 9 of the row editable, with a white background. It resets them to
        /// the control's Minimum and Maximum, discarding any earlier values. The limits are the
        /// optional-range fields unless the row's signal type is code 20, which uses the
        /// PTC-threshold pair. The out parameters end up holding column 9's cell and control,
        /// because the second SetIntegerInputCurrentValue call overwrites the first.
        /// </summary>
        private void SetOperationalRange(int rowIndex, out GridCell gridCell,
        out GridNumericUpDownEditControl integerInputControl) {
            var minValue = optionalRangeMinValue;
            var maxValue = optionalRangeMaxValue;

            // Column 3 holds the signal-type display text. Code 20 is the text for the
            // ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1 key in GetSignalItemIndex.
            if (GetSignalItemIndex(((GridRow)functionTableGrid.Rows[rowIndex]).Cells[3].Value.ToString()) == 20) {
                minValue = optionalRangeMinValueForPTCThermistorThreshold;
                maxValue = optionalRangeMaxValueForPTCThermistorThreshold;
            }

            //set Operation Low Range value
            SetIntegerInputCurrentValue(out gridCell, out integerInputControl, rowIndex, 8, minValue, maxValue);
            // Zero decimal places and a step of 1 keep the low range an integer. Together with the
            // "0" display format on the cell's render control, no fraction is shown.
            integerInputControl.DecimalPlaces = 0;
            integerInputControl.Increment = 1;
            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0";

            if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value is null) {
                ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = integerInputControl.Minimum;
            }

            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = integerInputControl.Minimum;
            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].CellStyles.Default.Background.Color1 = Color.White;
            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].ReadOnly = false;

            //set Operation High Range value
            SetIntegerInputCurrentValue(out gridCell, out integerInputControl, rowIndex, 9, minValue, maxValue);
            // The same integer settings are applied to the high-range control, since
            // SetIntegerInputCurrentValue has just returned a different control for column 9.
            integerInputControl.DecimalPlaces = 0;
            integerInputControl.Increment = 1;
            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0";

            if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value is null) {
                ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = integerInputControl.Maximum;
            }

            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = integerInputControl.Maximum;
            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].CellStyles.Default.Background.Color1 = Color.White;
            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].ReadOnly = false;

            dgvConfigureParameterAnalogCartridges.Invalidate();
        }


        #endregion

        #region set binary data range

        /// <summary>
        /// Fills columns 8 and 9 with fixed binary-data bounds and locks them: SystemColors.Control
        /// background, ReadOnly true. Unlike SetOperationalRange, the caller chooses the decimal
        /// places and increment. The display format is still "0", so the cells show whole numbers
        /// whatever decimalPlaces is.
        /// </summary>
        private void SetBinaryDataRange(int rowIndex, out GridCell gridCell,
        out GridNumericUpDownEditControl integerInputControl, int decimalPlaces, decimal increment) {
            //set Operation Low Range value
            if ((selectedModuleType == "FC6A-L03CN1") && (rowIndex == 2)) {
                // Only the FC6A-L03CN1 module at row index 2 gets the literal bounds 0 and 4095.
                // Every other module or row uses binDataMinValue and binDataMaxValue. Any change
                // to this case must be made again at the matching high-range branch below.
                SetIntegerInputCurrentValue(out gridCell, out integerInputControl, rowIndex, 8, 0, 4095);
            } else {
                SetIntegerInputCurrentValue(out gridCell, out integerInputControl, rowIndex, 8, binDataMinValue, binDataMaxValue);
            }
            // These come from the caller, so one binary-data row can step differently from
            // another. Example: decimalPlaces 1 with increment 0.1 changes the spinner's step but
            // not the displayed format.
            integerInputControl.DecimalPlaces = decimalPlaces;
            integerInputControl.Increment = increment;
            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0";

            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = integerInputControl.Minimum;
            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].CellStyles.Default.Background.Color1 = SystemColors.Control;
            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].ReadOnly = true;

            //set Operation High Range value
            if ((selectedModuleType == "FC6A-L03CN1") && (rowIndex == 2)) {
                // Same module and row test as the low range, so both bounds always come from the
                // same pair of limits.
                SetIntegerInputCurrentValue(out gridCell, out integerInputControl, rowIndex, 9, 0, 4095);
            } else {
                SetIntegerInputCurrentValue(out gridCell, out integerInputControl, rowIndex, 9, binDataMinValue, binDataMaxValue);
            }
            integerInputControl.DecimalPlaces = decimalPlaces;
            integerInputControl.Increment = increment;
            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0";

            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = integerInputControl.Maximum;
            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].CellStyles.Default.Background.Color1 = SystemColors.Control;
            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].ReadOnly = true;

            dgvConfigureParameterAnalogCartridges.Invalidate();
        }


        #endregion

        /// <summary>
        /// Clears a row by writing an empty string into each cell from column 1 up to Columns.Count
        /// - 3, greying it and making it read-only. Example: with 12 columns, the loop covers
        /// columns 1 to 9 except 3. Column 0 and the last two columns are left as they were.
        /// </summary>
        private void DisableNextCells(int rowIndex) {
            for (var columnIndex = 1; columnIndex < (functionTableGrid.Columns.Count - 2); columnIndex++) {
                // Column 3 is skipped so the signal-type text survives. SetOperationalRange reads
                // it again through GetSignalItemIndex.
                if (columnIndex == 3) {
                    continue;
                }

                ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[columnIndex].Value = string.Empty;
                ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[columnIndex].CellStyles.Default.Background.Color1 = SystemColors.Control;
                ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[columnIndex].ReadOnly = true;
            }
        }

        /// <summary>
        /// Compares the text against the localized string for each key in a fixed order and returns
        /// the code of the first match, from 1 to 23. Example: the SIGNAL_TYPE_ITEM_4 string
        /// returns 5, because code 2 belongs to FC6A_SIGNALTYPE_0 and shifts the ITEM keys by one.
        /// The keys and their order must match SetSignalTypeFromFASData, or a round trip through
        /// both methods lands on a different code.
        /// </summary>
        private int GetSignalItemIndex(string signalType) {
            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC")) {
                return 1;
            } else if (signalType == xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC")) {
                return 2;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC")) {
                return 3;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC")) {
                return 4;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K")) {
                return 5;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J")) {
                return 6;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R")) {
                return 7;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S")) {
                return 8;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")) {
                return 9;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E")) {
                return 10;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T")) {
                return 11;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N")) {
                return 12;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C")) {
                return 13;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100")) {
                return 14;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000")) {
                return 15;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100")) {
                return 16;
            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000")) {
                return 17;
            } else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor")) {
                return 18;
            } else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor")) {
                return 19;
            } else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)")) {
                return 20;
            } else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter")) {
                return 21;
            } else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC")) {
                return 22;
            } else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC")) {
                return 23;
            }

            // Any text not in the list gives 0, including the "Unused" string from
            // SIGNAL_TYPE_ITEM_17 and a null argument, since string equality with null is false
            // rather than an error.
            return 0;
        }

        /// <summary>
        /// Turns a stored signal code into its localized display text, the reverse of
        /// GetSignalItemIndex. Example: 5 gives the SIGNAL_TYPE_ITEM_4 string, which
        /// GetSignalItemIndex maps back to 5.
        /// </summary>
        private string SetSignalTypeFromFASData(int value) {
            // The default covers 0, negative values and anything above 23, so every code outside
            // the switch is shown as the SIGNAL_TYPE_ITEM_17 string.
            var signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            switch (value) {
                case 1:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
                    break;
                case 2:
                    signalData = xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC");
                    break;
                case 3:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
                    break;
                case 4:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
                    break;
                case 5:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
                    break;
                case 6:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
                    break;
                case 7:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
                    break;
                case 8:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
                    break;
                case 9:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
                    break;
                case 10:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
                    break;
                case 11:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
                    break;
                case 12:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
                    break;
                case 13:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
                    break;
                case 14:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
                    break;
                case 15:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
                    break;
                case 16:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
                    break;
                case 17:
                    signalData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
                    break;
                case 18:
                    signalData = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor");
                    break;
                case 19:
                    signalData = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor");
                    break;
                case 20:
                    signalData = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)");
                    break;
                case 21:
                    signalData = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter");
                    break;
                case 22:
                    signalData = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC");
                    break;
                case 23:
                    signalData = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC");
                    break;
            }

            return signalData;
        }

        /// <summary>
        /// Turns a stored data-type code into display text that depends on selectedModuleType.
        /// FC6A-J8A1 gets bit-width labels for codes 0 to 3. Other modules get binary data,
        /// optional range, Celsius and Fahrenheit. Codes outside 0 to 3 keep the IDS_ANST_12BIT
        /// default. signalType must be the same localized display text used in the signal-type
        /// column for the resistance test to match.
        /// </summary>
        private string SetDataTypeFromFASData(int value, string signalType) {
            var dataType = xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data");
            switch (value) {
                case 0:
                    if (selectedModuleType == "FC6A-J8A1") { dataType = xmlResourceManager.GetMLString("IDS_ANST_12BIT_1", "Binary data (12bit)"); } else { dataType = xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data"); }
                    break;
                case 1:
                    if (selectedModuleType == "FC6A-J8A1") { dataType = xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE_1", "Optional range (12bit)"); } else { dataType = xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range"); }
                    break;
                case 2:
                    // For FC6A-J8CU1, code 2 with the PTC Thermistor or Ohm meter signal type
                    // becomes Resistance. The inner break leaves the switch at once and skips the
                    // Celsius assignment. Any other signal type on that module falls through to
                    // the next line.
                    if (selectedModuleType == "FC6A-J8CU1") {
                        if ((signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor")) || (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter"))) {
                            dataType = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)");
                            break;
                        }
                    }

                    // FC6A-J8A1 reads code 2 as 16-bit binary data. All other modules, including
                    // FC6A-J8CU1 rows that are not resistance, read it as Celsius.
                    if (selectedModuleType == "FC6A-J8A1") { dataType = xmlResourceManager.GetMLString("IDS_ANST_16BIT", "Binary data (16bit)"); } else { dataType = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_C_UNIT_0", "Celsius (°C)"); }
                    break;
                case 3:
                    // Code 3 is 16-bit optional range for FC6A-J8A1 and Fahrenheit for every other
                    // module. No signal-type check applies here.
                    if (selectedModuleType == "FC6A-J8A1") { dataType = xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE_16BIT", "Optional range (16bit)"); } else { dataType = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_F_UNIT_0", "Fahrenheit (°F)"); }
                    break;
            }

            return dataType;
        }
    }
}
