/*
 * Converts a PID instruction's analog process value and set point between raw PLC counts and volt
 * or milliamp values for a PID monitor grid. SetAnalogInputConfigurationSetting reads the selected
 * instruction's PIDTouchSettings and the function-area settings. It fills shared fields that the
 * CPU built-in overrides below read: signalType, strPVDatatype, pvdataType,
 * minAnalogCartridgeValue, maxAnalogCartridgeValue, dminValue and dmaxValue. In the limit, display
 * and set-point overrides, a 0–10 V or 4–20 mA signal with binary data is scaled when the raw
 * range is 0–4095 or 0–1000, and any other raw range throws. Other signal or data types pass
 * through unchanged, and the AT bias display never converts. The limit method turns raw limits
 * into unit limits, the display method turns a monitored count into units, and the set-point
 * method turns an entered unit value back into a count.
 */
using System;
using CommonInterfaces;
using WindLDR.DialogManager;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace DialogManager
{
    /// <summary>
    /// Specializes PIDAMonitor by overriding how analog input and output settings are read and how
    /// CPU built-in analog input values are scaled. The fields it reads and writes are inherited
    /// from PIDAMonitor.
    /// </summary>
    public class PIDAMonitorV2 : PIDAMonitor
    {
        /// <summary>
        /// Forwards all four arguments to the PIDAMonitor base constructor and adds no state of its
        /// own.
        /// </summary>
        public PIDAMonitorV2(
            IMonitorSimulationManager monitorSimulationMgr,
            Dictionary<string[], IRungElement> pidInstructions,
            ITagProvider tagManager,
            CommonInterfaces.IProgramEditor ladder)
            : base(monitorSimulationMgr, pidInstructions, tagManager, ladder)
        {
        }

        /// <summary>
        /// Fills the PV (input) and MV (output) fields for the selected PID instruction. The input
        /// part and the output part are independent. Each one either derives values from the analog
        /// device address chosen in a combo box, or copies the user-entered min, max and data type
        /// from PIDTouchSettings.
        /// </summary>
        protected override void SetAnalogInputConfigurationSetting(IFunctionAreaSettings functionAreaSettings)
        {
            // This lookup runs before the null check, so tempPidInstructions must hold
            // selectedInstruction even when functionAreaSettings is null. The PIDTouchSettings
            // casts below also assume this configuration type.
            IRungElementConfiguration rungElementConfigurationData = tempPidInstructions[selectedInstruction].RungElementConfiguration;

            // Parses a device address by dropping the first two characters and reading the rest as
            // an integer; a tail of "12" yields 12. Null or empty text gives -1, and so does text
            // the parse rejects. A one-character string makes Substring throw, and a two-character
            // string leaves an empty string that Parse rejects. The output combo box is parsed the
            // same way.
            Func<string, int> getAnalogInputAddress = strAddress =>
            {
                try
                {
                    int analogInputDeviceAddress = -1;
                    if (!string.IsNullOrEmpty(strAddress))
                    {
                        analogInputDeviceAddress = Int32.Parse(strAddress.Substring(2));
                    }
                    return analogInputDeviceAddress;
                }
                catch
                {
                    return -1;
                }
            };

            // With null settings nothing below runs, so every PV and MV field keeps its previous
            // value.
            if (functionAreaSettings != null)
            {
                // The chosen address decides whether values come from the CPU built-in input
                // registers or from an analog cartridge channel. An address in neither range
                // leaves the signal type, data types and limits unchanged.
                if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.AnalogInput)// analog Input
                {
                    int cmbInputConfiguration = ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput;
                    // The combo box is filled before its SelectedItem is read below, so the parsed
                    // address reflects this fill.
                    SetAnalogInputCombobox(cmbAnalogInput, EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn, cmbInputConfiguration);

                    // For a cartridge channel, the module type decides how the limits are taken.
                    // PJ2A and PJ2CP types run SetCHSettings on the channel's settings bytes and
                    // then copy the cartridge min and max fields into dminValue and dmaxValue.
                    // PK2AV and PK2AW types copy those fields directly. A null module or any other
                    // type leaves everything as it was.
                    Action<IFC6AExpansionModule, int, byte[]> setCHSettingsDependingOnVersion = (IFC6AExpansionModule module, int ch, byte[] fasArray) =>
                    {
                        if (module != null)
                        {
                            string analogExpansionType = module.FC6AExpansionModuleType;
                            switch (analogExpansionType)
                            {
                                case "FC6A-PJ2A":
                                case "FC6A-PJ2CP":
                                    string strSignalType = String.Empty;
                                    string valueType = String.Empty;
                                    SetCHSettings(ch, ref strSignalType, ref valueType, fasArray);
                                    dminValue = Convert.ToDecimal(minAnalogCartridgeValue);
                                    dmaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
                                    break;

                                case "FC6A-PK2AV":
                                case "FC6A-PK2AW":
                                    dminValue = minAnalogCartridgeValue;
                                    dmaxValue = maxAnalogCartridgeValue;
                                    break;

                            }
                        }
                    };

                    int analogInputDeviceAddress = getAnalogInputAddress(Convert.ToString(cmbAnalogInput.SelectedItem));

                    // Built-in path: the signal type and PV data-type text come from the
                    // function-area settings for this address. For inputs 0–3, the raw min and max
                    // are read from the matching MinForAI and MaxForAI arrays as an Int16 at
                    // offset 0, in the machine's byte order.
                    if (PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn).Contains(analogInputDeviceAddress))
                    {
                        signalType = functionAreaSettings.SetSignalType(analogInputDeviceAddress);
                        strPVDatatype = functionAreaSettings.GetStringFormAnalogCartridgeDataType(functionAreaSettings.SetDataType(analogInputDeviceAddress));
                        pvdataType = "Interger";

                        // An address in the built-in range other than 0–3 matches no case and
                        // keeps the previous raw limits, which are still copied below.
                        switch (analogInputDeviceAddress)
                        {
                            case 0:
                                {
                                    minAnalogCartridgeValue = (BitConverter.ToInt16(((IFASforExpansionModule)functionAreaSettings).MinForAI0, 0));
                                    maxAnalogCartridgeValue = (BitConverter.ToInt16(((IFASforExpansionModule)functionAreaSettings).MaxForAI0, 0));
                                }
                                break;
                            case 1:
                                {
                                    minAnalogCartridgeValue = (BitConverter.ToInt16(((IFASforExpansionModule)functionAreaSettings).MinForAI1, 0));
                                    maxAnalogCartridgeValue = (BitConverter.ToInt16(((IFASforExpansionModule)functionAreaSettings).MaxForAI1, 0));
                                }
                                break;
                            case 2:
                                {
                                    minAnalogCartridgeValue = (BitConverter.ToInt16(((IFASforExpansionModule)functionAreaSettings).MinForAI2, 0));
                                    maxAnalogCartridgeValue = (BitConverter.ToInt16(((IFASforExpansionModule)functionAreaSettings).MaxForAI2, 0));
                                }
                                break;
                            case 3:
                                {
                                    minAnalogCartridgeValue = (BitConverter.ToInt16(((IFASforExpansionModule)functionAreaSettings).MinForAI3, 0));
                                    maxAnalogCartridgeValue = (BitConverter.ToInt16(((IFASforExpansionModule)functionAreaSettings).MaxForAI3, 0));
                                }
                                break;
                        }

                        // The unit limits start equal to the raw limits.
                        // AssignPVMinMaxValueSubCPUBuiltInAnalogInput overwrites them with volt or
                        // mA values in its scaled cases.
                        dminValue = minAnalogCartridgeValue;
                        dmaxValue = maxAnalogCartridgeValue;
                    }
                    else if (PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.Cartridge).Contains(analogInputDeviceAddress))
                    {
                        // Cartridge path: the offset from the first cartridge input address picks
                        // the module and channel. Offsets 0 and 1 give channels 2 and 3 of the
                        // first cartridge, with AnalogCartridgesSettings1. Offsets 2 and 3 give
                        // the same channels of the second cartridge, with
                        // AnalogCartridgesSettings2. Those two offsets index
                        // FC6AAnalogCartridgeList[1], so the list needs at least two entries. Any
                        // other offset leaves selectedModule unchanged.
                        int analogInputAddressStart = PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.Cartridge)[0];
                        int address = analogInputDeviceAddress - analogInputAddressStart;

                        switch (address)
                        {
                            case 0:
                                selectedModule = ladder.AsLadder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[0];
                                setCHSettingsDependingOnVersion(selectedModule, 2, ((FAS)functionAreaSettings).AnalogCartridgesSettings1);
                                break;

                            case 1:
                                selectedModule = ladder.AsLadder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[0];
                                setCHSettingsDependingOnVersion(selectedModule, 3, ((FAS)functionAreaSettings).AnalogCartridgesSettings1);
                                break;

                            case 2:
                                selectedModule = ladder.AsLadder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[1];
                                setCHSettingsDependingOnVersion(selectedModule, 2, ((FAS)functionAreaSettings).AnalogCartridgesSettings2);
                                break;

                            case 3:
                                selectedModule = ladder.AsLadder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[1];
                                setCHSettingsDependingOnVersion(selectedModule, 3, ((FAS)functionAreaSettings).AnalogCartridgesSettings2);
                                break;
                        }

                        // Compares the current signalType and strPVDatatype fields, which this
                        // branch does not assign itself. A Type B or Type C signal shown in
                        // Fahrenheit makes the PV a Word; any other combination makes it an
                        // Interger.
                        if ((signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")
                        || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))
                        && strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                        {
                            pvdataType = "Word";
                        }
                        else
                        {
                            pvdataType = "Interger";
                        }
                    }
                }
                else
                {
                    // No analog input: data type 0 means Interger and any other value means Word.
                    // The raw limits are the user-entered MinValue and MaxValue, and dminValue and
                    // dmaxValue are not touched.
                    if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.DataType == 0)
                        strPVDatatype = pvdataType = "Interger";
                    else
                        strPVDatatype = pvdataType = "Word";

                    maxAnalogCartridgeValue = ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.MaxValue;
                    minAnalogCartridgeValue = ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.MinValue;
                }

                if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchOutputSettingss.AnalogOutput)// analog output
                {
                    // FillAnalogOutput runs before cmbAnalogOutput.SelectedItem is read, in the
                    // same order as for the input combo box.
                    FillAnalogOutput(rungElementConfigurationData);

                    int analogOutputDeviceAddress = getAnalogInputAddress(Convert.ToString(cmbAnalogOutput.SelectedItem));

                    // The output offset is measured from the start of the cartridge output range.
                    // It then picks cartridge 0 or 1 and channel 2 or 3, in the same way as the
                    // input; a built-in output falls before that range and matches no case.
                    int analogOutputAddressStart = PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.Cartridge)[0];
                    int outputaddress = analogOutputDeviceAddress - analogOutputAddressStart;

                    // Only PK2AV and PK2AW cartridges have output settings applied, through
                    // SetCHOutputSettings on the channel's settings bytes. A null module or any
                    // other type is skipped.
                    Action<IFC6AExpansionModule, int, byte[]> setCHSettingsDepOfVersion = (IFC6AExpansionModule module, int ch, byte[] fasArray) =>
                    {
                        if (module != null)
                        {
                            string analogExpansionType = module.FC6AExpansionModuleType;
                            switch (analogExpansionType)
                            {
                                case "FC6A-PK2AV":
                                case "FC6A-PK2AW":
                                    string analogProtocolSetting = String.Empty;
                                    string dataType = String.Empty;
                                    SetCHOutputSettings(ch, ref analogProtocolSetting, ref dataType, fasArray);
                                    break;
                            }
                        }
                    };

                    IFC6AExpansionModule outputModule;
                    // This cast runs for every analog output, built-in or not, so
                    // functionAreaSettings must implement IFASforExpansionModule whenever the
                    // analog output is set.
                    IFASforExpansionModule expansionModuleSettings = (IFASforExpansionModule)functionAreaSettings;

                    // Offsets 2 and 3 index FC6AAnalogCartridgeList[1], so the list needs two
                    // entries for those outputs.
                    switch (outputaddress)
                    {
                        case 0:
                            outputModule = ladder.AsLadder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[0];
                            setCHSettingsDepOfVersion(outputModule, 2, expansionModuleSettings.AnalogCartridgesSettings1);
                            break;
                        case 1:
                            outputModule = ladder.AsLadder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[0];
                            setCHSettingsDepOfVersion(outputModule, 3, expansionModuleSettings.AnalogCartridgesSettings1);
                            break;
                        case 2:
                            outputModule = ladder.AsLadder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[1];
                            setCHSettingsDepOfVersion(outputModule, 2, expansionModuleSettings.AnalogCartridgesSettings2);
                            break;
                        case 3:
                            outputModule = ladder.AsLadder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[1];
                            setCHSettingsDepOfVersion(outputModule, 3, expansionModuleSettings.AnalogCartridgesSettings2);
                            break;
                    }
                }
                else
                {
                    // No analog output: the MV limits are copied from the output settings.
                    // DataTypeForOutput 0 gives Interger and anything else gives Word, the same
                    // rule as for the input.
                    analogOutputmaxValue = ((PIDTouchSettings)rungElementConfigurationData).PIDTouchOutputSettingss.MaxValueOutput;
                    analogOutputminValue = ((PIDTouchSettings)rungElementConfigurationData).PIDTouchOutputSettingss.MinValueOutput;

                    if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchOutputSettingss.DataTypeForOutput == 0)
                        mvDataType = "Interger";
                    else
                        mvDataType = "Word";
                }
            }
        }

        /// <summary>
        /// Turns the raw PV limits into unit limits, choosing the case from the signalType and
        /// strPVDatatype fields that SetAnalogInputConfigurationSetting set. pvSPsymbol receives
        /// the unit text for the scaled cases.
        /// </summary>
        protected override void AssignPVMinMaxValueSubCPUBuiltInAnalogInput(string pvdataType, string signalType, IRungElementConfiguration rungElementConfigurationData)
        {
            if (this.signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC")
            && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
            {
                // Full 12-bit range: 10/4095 V per count, so 0 gives 0 V and 4095 gives 10 V.
                if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 4095)
                {
                    pvSPsymbol = "V";
                    double resolution = (double)10 / (double)4095;
                    decimal value = Convert.ToDecimal(resolution * Convert.ToInt32(minAnalogCartridgeValue));
                    dminValue = value;

                    value = Convert.ToDecimal(resolution * Convert.ToInt32(maxAnalogCartridgeValue));
                    dmaxValue = value;
                }
                else if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 1000)
                {
                    pvSPsymbol = "V";
                    double resolution = (double)10 / (double)1000;
                    decimal value = Convert.ToDecimal(resolution * Convert.ToInt32(minAnalogCartridgeValue));
                    dminValue = value;

                    value = Convert.ToDecimal(resolution * Convert.ToInt32(maxAnalogCartridgeValue));
                    dmaxValue = value;
                }
                else
                {
                    // Any other raw range with this signal and data type throws, rather than
                    // returning unscaled limits.
                    throw new Exception("Not Implement. When PLCType are added, conditions may be added.");
                }
            }
            else if (this.signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC")
            && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
            {
                // A 16 mA span spread over the counts, plus a 4 mA offset: 0 gives 4 mA and 4095
                // gives 16 + 4 = 20 mA.
                if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 4095)
                {
                    pvSPsymbol = "mA";
                    double resolution = (double)16 / (double)4095;
                    decimal value = Convert.ToDecimal(resolution * Convert.ToInt32(minAnalogCartridgeValue)) + 4;
                    dminValue = value;

                    value = Convert.ToDecimal(resolution * Convert.ToInt32(maxAnalogCartridgeValue)) + 4;
                    dmaxValue = value;
                }
                else if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 1000)
                {
                    // 0.016 mA per count: 0 gives 4 mA and 1000 gives 20 mA.
                    pvSPsymbol = "mA";
                    double resolution = (double)16 / (double)1000;
                    decimal value = Convert.ToDecimal(resolution * Convert.ToInt32(minAnalogCartridgeValue)) + 4;
                    dminValue = value;

                    value = Convert.ToDecimal(resolution * Convert.ToInt32(maxAnalogCartridgeValue)) + 4;
                    dmaxValue = value;
                }
                else
                {
                    throw new Exception("Not Implement. When PLCType are added, conditions may be added.");
                }
            }
            else
            {
                // Other signal types or data formats keep the raw counts as the limits.
                dminValue = Convert.ToDecimal(minAnalogCartridgeValue);
                dmaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
            }
        }

        /// <summary>
        /// Shows a monitored PV count in cell 2 of the given grid row. The cell's edit control is
        /// set to a 0.01 step and two decimal places before any branch is chosen. In the scaled
        /// branches monitorValue must be integer text, because Convert.ToInt32 throws
        /// FormatException on anything else.
        /// </summary>
        protected override void FormatProcessVariableValueSubCPUBuiltInAnalogInput(int rowIndex, string monitorValue, IRungElementConfiguration rungElementConfigurationData, ref string valueToBedisplayed)
        {
            ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Increment = (decimal)0.01;
            ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).DecimalPlaces = 2;

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC")
            && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
            {
                if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 4095)
                {
                    // Example: count 2048 gives 10/4095 × 2048 ≈ 5.0012, shown as "5.00 V". The
                    // volt branches pass valueToBedisplayed on as it came in.
                    decimal valueToDisplay = Convert.ToDecimal((double)10 / (double)4095 * Convert.ToInt32(monitorValue));
                    ((DevComponents.Editors.NumericInputBase)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.00 V";
                    SetRowCellValueInVolt(rowIndex, monitorValue, valueToBedisplayed, valueToDisplay);
                }
                else if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 1000)
                {
                    // Example: count 500 gives 0.01 × 500 = 5, shown as "5.00 V".
                    decimal valueToDisplay = Convert.ToDecimal((double)10 / (double)1000 * Convert.ToInt32(monitorValue));
                    ((DevComponents.Editors.NumericInputBase)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.00 V";
                    SetRowCellValueInVolt(rowIndex, monitorValue, valueToBedisplayed, valueToDisplay);
                }
                else
                {
                    throw new Exception("Not Implement. When PLCType are added, conditions may be added.");
                }
            }
            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC")
            && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
            {
                if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 4095)
                {
                    // Example: count 2048 gives 16/4095 × 2048 + 4 ≈ 12.002, shown as "12.00 mA".
                    // valueToBedisplayed gets the full-precision decimal text, not the two-place
                    // form.
                    decimal valueToDisplay = Convert.ToDecimal((double)16 / (double)4095 * Convert.ToInt32(monitorValue)) + 4;
                    valueToBedisplayed = valueToDisplay.ToString();
                    ((DevComponents.Editors.NumericInputBase)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                    SetIfRowValeIsMA(rowIndex, monitorValue, valueToBedisplayed, valueToDisplay);
                }
                else if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 1000)
                {
                    // Example: count 500 gives 0.016 × 500 + 4 = 12, shown as "12.00 mA".
                    decimal valueToDisplay = Convert.ToDecimal((double)16 / (double)1000 * Convert.ToInt32(monitorValue)) + 4;
                    valueToBedisplayed = valueToDisplay.ToString();
                    ((DevComponents.Editors.NumericInputBase)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                    SetIfRowValeIsMA(rowIndex, monitorValue, valueToBedisplayed, valueToDisplay);
                }
                else
                {
                    throw new Exception("Not Implement. When PLCType are added, conditions may be added.");
                }
            }
            else
            {
                // Any other signal or data type shows the monitored value without conversion.
                SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
            }
        }

        /// <summary>
        /// AT bias values are always shown without conversion, whatever the signal type.
        /// </summary>
        protected override void FormatProcessVariableValueForATBiasSubCPUBuiltInAnalogInput(int rowIndex, string monitorValue, IRungElementConfiguration rungElementConfigurationData)
        {
            SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
        }

        /// <summary>
        /// Inverse of the display scaling: turns an entered volt or mA value into the raw count,
        /// written as text into valueToBedisplayed. Convert.ToInt32 on a decimal rounds to the
        /// nearest integer, and halves go to the even neighbour.
        /// </summary>
        protected override void UpdateSPValueToPLCSubCPUBuiltInAnalogInput(IRungElementConfiguration rungElementConfigurationData, decimal selectedValue, int rowIndex, string device, int monitorType, ref string valueToBedisplayed)
        {
            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC")
            && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
            {
                if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 4095)
                {
                    // 409.5 is 4095/10 counts per volt. Example: 5.00 V gives 2047.5, which rounds
                    // to 2048.
                    decimal userInput = Convert.ToDecimal((double)409.5 * Convert.ToDouble(selectedValue));
                    valueToBedisplayed = Convert.ToInt32(userInput).ToString();
                }
                else if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 1000)
                {
                    // 100 counts per volt. Example: 5.00 V gives 500.
                    decimal userInput = Convert.ToDecimal(100 * Convert.ToDouble(selectedValue));
                    valueToBedisplayed = Convert.ToInt32(userInput).ToString();
                }
                else
                {
                    throw new Exception("Not Implement. When PLCType are added, conditions may be added.");
                }
            }
            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC")
            && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
            {
                if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 4095)
                {
                    // The 4 mA offset is removed first, then the value is scaled by 4095/16 =
                    // 255.9375 counts per mA. Example: 12 mA gives 8 × 255.9375 = 2047.5, which
                    // rounds to 2048.
                    double resolution = (double)4095 / (double)16;
                    decimal userInput = Convert.ToDecimal(selectedValue) - 4;
                    userInput = Convert.ToDecimal(resolution * Convert.ToDouble(userInput));
                    valueToBedisplayed = Convert.ToInt32(userInput).ToString();
                }
                else if (minAnalogCartridgeValue == 0 && maxAnalogCartridgeValue == 1000)
                {
                    // 62.5 counts per mA after removing the offset. Example: 12 mA gives 8 × 62.5
                    // = 500.
                    double resolution = (double)1000 / (double)16;
                    decimal userInput = Convert.ToDecimal(selectedValue) - 4;
                    userInput = Convert.ToDecimal(resolution * Convert.ToDouble(userInput));
                    valueToBedisplayed = Convert.ToInt32(userInput).ToString();
                }
                else
                {
                    throw new Exception("Not Implement. When PLCType are added, conditions may be added.");
                }
            }
            else
            {
                // Other combinations send back the entered decimal as its own text, without
                // scaling.
                valueToBedisplayed = selectedValue.ToString();
            }
        }
    }
}
