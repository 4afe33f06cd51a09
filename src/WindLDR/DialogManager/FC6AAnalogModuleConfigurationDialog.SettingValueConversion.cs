/*
 * Converts the text shown in the analog module configuration grid into integer codes, and writes
 * stored sampling codes back into the grid. GetDataTypeValue maps a data-type label on its own.
 * GetSignalDataType also uses the signal-type label, the selectedModuleType field and the row
 * index. The two sampling methods read and write the cell at CoefStartTimeIndex, with a separate
 * branch for each module in selectedModuleType. Every label is compared by exact string equality
 * against the str… fields or against text localized by xmlResourceManager, so these must match the
 * text the grid actually holds.
 */
#region USING DIRECTIVES

using System;
using System.Timers;
using System.Runtime.InteropServices;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.UserControls;
using WindLDR.PLCCommunication;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System.Windows.Forms;
using System.Resources;

#endregion USING DIRECTIVES

namespace WindLDR.DialogManager
{
    public partial class FC6AAnalogModuleConfigurationDialog : Form
    {
        /// <summary>
        /// Method returns the index value corresponding to the data type(Binary, Optional Range).
        /// </summary>
        /// <returns></returns>
        private int GetDataTypeValue(string dataType)
        {
            // Every branch below overwrites this value, so the initial 0 is never returned.
            int dataTypeForRowValue = 0;
            // The plain and 12-bit variants of binary and optional-range share one code, so the
            // 12-bit distinction is lost at this point.
            if (dataType == strbinarydataType || dataType == strbinarydata12BitType)
            {
                dataTypeForRowValue = FC6AAnalogIOModuleConfig.DataType.BinaryTransmission.DecimalValue;
            }
            else if (dataType == strOptionalRangedataType || dataType == strOptionalRangedata12BitType)
            {
                dataTypeForRowValue = FC6AAnalogIOModuleConfig.DataType.OptionalRange.DecimalValue;
            }
            else if (dataType == strCelsiusdataType)
            {
                dataTypeForRowValue = FC6AAnalogIOModuleConfig.DataType.Celsius.DecimalValue;
            }
            else if (dataType == strFahrenheitdataType)
            {
                dataTypeForRowValue = FC6AAnalogIOModuleConfig.DataType.Fahrenheit.DecimalValue;
            }
            else if (dataType == strResistanceType)
            {
                // The resistance label yields the same code as Celsius.
                dataTypeForRowValue = FC6AAnalogIOModuleConfig.DataType.Celsius.DecimalValue;
            }
            else if (dataType == strbinarydata16BitType)
            {
                // The 16-bit binary label returns the Celsius code, and the 16-bit optional-range
                // label below returns the Fahrenheit code.
                dataTypeForRowValue = FC6AAnalogIOModuleConfig.DataType.Celsius.DecimalValue;
            }
            else if (dataType == strOptionalRangedata16BitType)
            {
                dataTypeForRowValue = FC6AAnalogIOModuleConfig.DataType.Fahrenheit.DecimalValue;
            }
            else
            {
                // Any label not matched above falls back to the binary-transmission code. This
                // includes null or empty strings, because string == compares values and does not
                // throw on null.
                dataTypeForRowValue = FC6AAnalogIOModuleConfig.DataType.BinaryTransmission.DecimalValue;
            }

            return dataTypeForRowValue;    
        }

        /// <summary>
        /// Method returns the index value corresponding to the signal type.
        /// </summary>
        /// <returns></returns>
        private int GetSignalDataType(string signalType, string dataType, int row)
        {
            // Stays 0 when no branch assigns it, for example for an unknown data type or a binary
            // data type on a module not listed in the switch below.
            int signalTypeForRowValue = 0;
            
            // For optional-range and for Celsius/resistance data types the signal label is
            // ignored, and the result is always Type0.
            if (dataType == strOptionalRangedataType || dataType == strOptionalRangedata12BitType)
            {
                signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalType.Type0.DecimalValue;
            }

            else if ((dataType == strCelsiusdataType || dataType == strResistanceType))
            {
                signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalType.Type0.DecimalValue;
            }

            else if (dataType == strFahrenheitdataType)
            {
                // For Fahrenheit, only Type B, Type C and PTC Thermistor map to Type1; any other
                // signal label maps to Type0. Each label is looked up through xmlResourceManager
                // with an English default, so the comparison follows the active language.
                if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") ||
                    signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") ||
                    signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor"))
                {
                    signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalType.Type1.DecimalValue;
                }
                else
                {
                    signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalType.Type0.DecimalValue;
                }
            }

            else if (dataType == strbinarydataType || dataType == strbinarydata12BitType)
            {
                // For binary and 12-bit binary, the code comes from
                // SignalTypeForAnalogMultichannelModules and depends on the module, not only on
                // the label.
                switch (selectedModuleType)
                {
                    // FC6A_J4CH1Y always gets Current, and the five modules grouped next always
                    // get Voltage, whatever the signal label says.
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J4CH1Y:
                        signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalTypeForAnalogMultichannelModules.Current.DecimalValue;
                        break;
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_L06A1:
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J4A1:
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_K4A1:
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J8A1:
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_K2A1:
                        signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalTypeForAnalogMultichannelModules.Voltage.DecimalValue;
                        break;
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J2C1:
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J4CN1:
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_L03CN1:
                        // On these three modules the bipolar -10 to +10V label gives Voltage on
                        // every row.
                        if (signalType == xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC"))
                        {
                            signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalTypeForAnalogMultichannelModules.Voltage.DecimalValue;
                        }
                        else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"))
                        {
                            // For the unipolar voltage and the current labels, the row position
                            // decides the code. Rows with an index below the module's
                            // input-channel count get Current, and later rows get Voltage. With
                            // two input channels, rows 0 and 1 give Current and row 2 gives
                            // Voltage.
                            if (row < FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(selectedModuleType))
                            {
                                signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalTypeForAnalogMultichannelModules.Current.DecimalValue;
                            }
                            else
                            {
                                signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalTypeForAnalogMultichannelModules.Voltage.DecimalValue;
                            }
                        }
                        else
                        {
                            // Every other label on these modules, such as thermocouple or
                            // resistance types, gives Current.
                            signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalTypeForAnalogMultichannelModules.Current.DecimalValue;
                        }
                        break;
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J8CU1:
                        // On FC6A_J8CU1, only the PTC threshold label gives Voltage; any other
                        // label gives Current.
                        if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)"))
                        {
                            signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalTypeForAnalogMultichannelModules.Voltage.DecimalValue;
                        }
                        else
                        {
                            signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalTypeForAnalogMultichannelModules.Current.DecimalValue;
                        }
                        // A module not named in this switch leaves the result at 0.
                        break;
                }
            }
            else if (dataType == strbinarydata16BitType)
            {
                // The 16-bit binary type uses the SignalTypeForExtAnalogMultiChannelModules codes.
                // Only the bipolar voltage label gives Voltage, and anything else gives Current.
                if (signalType == xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC"))
                {
                    signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalTypeForExtAnalogMultiChannelModules.Voltage.DecimalValue;
                }
                else
                {
                    signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalTypeForExtAnalogMultiChannelModules.Current.DecimalValue;
                }
            }
            else if (dataType == strOptionalRangedata16BitType)
            {
                // The 16-bit optional-range type always gives the extended Voltage code, whatever
                // the signal label is.
                signalTypeForRowValue = FC6AAnalogIOModuleConfig.SignalTypeForExtAnalogMultiChannelModules.Voltage.DecimalValue;
            }
                return signalTypeForRowValue;
        }
        /// <summary>
        /// Reads the sampling text from the row's CoefStartTimeIndex cell and turns it into the
        /// module's sampling code. The result is 0 when the cell is empty or the module is not
        /// listed. Each comparison matches the exact text, such as "1ms" or "104ms", so text with a
        /// different format falls into the else branch.
        /// </summary>
        private int GetInputSamplingSelectionValue(string signalType, GridRow row)
        {
            // This null check guards every Value.ToString() call below, and a null cell returns 0
            // at the end.
            if (((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value != null)
            {
                int sampling = 0; ;
                switch (selectedModuleType)
                {
                    // FC6A_J2C1 ignores the cell text and always reports Speed1ms.
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J2C1:
                        sampling = (int)FC6AAnalogIOModuleConfig.InputSamplingValueIndex.Speed1ms;
                        break;
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J4A1:
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J8A1:
                        // "1ms" gives Speed1ms, and any other text, including "100ms", gives
                        // Speed100ms.
                        if (((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value.ToString() == "1ms")
                        {
                            sampling = (int)FC6AAnalogIOModuleConfig.InputSamplingValueIndex.Speed1ms;
                        }
                        else
                        {
                            sampling = (int)FC6AAnalogIOModuleConfig.InputSamplingValueIndex.Speed100ms;
                        }
                        break;
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J4CN1:
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_L03CN1:
                        // The expected text depends on the signal label. For the voltage and
                        // current labels, "100ms" gives 0; for the other labels, "104ms" gives 0.
                        // Any other text gives 1. These are raw 0/1 values, not
                        // InputSamplingValueIndex members.
                        if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") || //Type A
                            signalType == xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"))
                        {
                            if (((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value.ToString() == "100ms")
                            {
                                sampling = 0;
                            }
                            else
                            {
                                sampling = 1;
                            }
                        }
                        else
                        {
                            if (((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value.ToString() == "104ms")
                            {
                                sampling = 0;
                            }
                            else
                            {
                                sampling = 1;
                            }
                        }
                        break;
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J8CU1:
                        // FC6A_J8CU1 gives 0 only for "104ms" and 1 for anything else.
                        if (((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value.ToString() == "104ms")
                        {
                            sampling = 0;
                        }
                        else
                        {
                            sampling = 1;
                        }
                        break;
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_L06A1:
                        // FC6A_L06A1 treats both "104ms" and "1ms" as 0, and every other text as
                        // 1.
                        if (((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value.ToString() == "104ms" || ((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value.ToString() == "1ms")
                        {
                            sampling = 0;
                        }
                        else
                        {
                            sampling = 1;
                        }
                        break;
                    case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J4CH1Y:
                        // FC6A_J4CH1Y gives 0 for "120ms" and 1 otherwise.
                        // SetInputSamplingSelectionValue reverses this by choosing index 1 for 0.
                        if (((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value.ToString() == "120ms")
                        {
                            sampling = 0;
                        }
                        else
                        {
                            sampling = 1;
                        }
                        break;
                }
                return sampling;
            }
            else
            {
                // A cell with no value reports 0, the same code as the first sampling option on
                // most modules.
                return 0;
            }
        }
        /// <summary>
        /// Puts a stored sampling code back into the row. It sets SelectedIndex on the cell's
        /// CustomComboBox editor and then copies that editor's SelectedItem into the cell Value, so
        /// the shown value and the editor agree. The index has to be set first; copying before it
        /// would store the previous item. Modules not listed leave both the editor and the cell
        /// unchanged.
        /// </summary>
        private int SetInputSamplingSelectionValue(int samplingValue, GridRow row, string signalType)
        {
            int  columnSelection = 0;

            switch (selectedModuleType)
            {
                // FC6A_J2C1 ignores samplingValue and always selects the 1ms entry, which matches
                // the read side's fixed Speed1ms.
                case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J2C1:
                    ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedIndex = (int)FC6AAnalogIOModuleConfig.SamplingIndexInDropDown.Smpl1MsIndex;
                    ((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value = ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedItem;
                    break;
                case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J4A1:
                case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J8A1:
                    // Speed1ms selects the 1ms entry, and any other code selects the 100ms entry,
                    // mirroring the "1ms" test on the read side.
                    if (samplingValue == (int)FC6AAnalogIOModuleConfig.InputSamplingValueIndex.Speed1ms)
                    {
                        ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedIndex = (int)FC6AAnalogIOModuleConfig.SamplingIndexInDropDown.Smpl1MsIndex;
                    }
                    else
                    {
                        ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedIndex = (int)FC6AAnalogIOModuleConfig.SamplingIndexInDropDown.Smpl100MsIndex;
                    }
                    ((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value = ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedItem;
                    break;
                case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J4CN1:
                case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_L03CN1:
                    if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") || //Type A
                        signalType == xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"))
                    {
                        // For the voltage and current labels, 0 selects the 100ms entry and any
                        // other value selects the 50ms entry. The read side turns any text other
                        // than "100ms" into 1, so the 50ms entry reads back as 1.
                        if (samplingValue == 0)
                        {
                            ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedIndex = (int)FC6AAnalogIOModuleConfig.SamplingIndexInDropDown.Smpl100MsIndex;
                        }
                        else
                        {
                            ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedIndex = (int)FC6AAnalogIOModuleConfig.SamplingIndexInDropDown.Smpl50MsVIndex;
                        }
                        ((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value = ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedItem;
                    }
                    else
                    {
                        ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedIndex = 0;
                        ((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value = ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedItem;
                    }
                        break;
                // FC6A_J8CU1 always selects index 0, whatever code was stored.
                case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J8CU1:
                     ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedIndex = 0;
                    ((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value = ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedItem;
                    break;
                case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_L06A1:
                    // FC6A_L06A1 uses the code directly as the list index: 0 gives index 0, and
                    // any non-zero value gives index 1. For the code to read back unchanged, the
                    // entry at index 0 has to be "104ms" or "1ms".
                    if (samplingValue == 0)
                    {
                        ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedIndex = 0;
                    }
                    else
                    {
                        ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedIndex = 1;
                    }
                    ((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value = ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedItem;
                    break;
                case global::WindLDR.Globals.Constants.FC6AExpansionModulesName.FC6A_J4CH1Y:
                    // FC6A_J4CH1Y uses a reversed order: 0 selects index 1, and any non-zero value
                    // selects index 0. For a round trip through GetInputSamplingSelectionValue,
                    // the entry at index 1 has to read "120ms".
                    if (samplingValue == 0)
                    {
                        ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedIndex = 1;
                    }
                    else
                    {
                        ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedIndex = 0;
                    }
                    ((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).Value = ((CustomComboBox)(CustomComboBox)((GridCell)row.Cells[(int)ColumnNameIndexEnum.CoefStartTimeIndex]).EditControl).SelectedItem;
                    break;

            }
            return columnSelection;
        }
    }
}
