/*
 * Works out the alarm labels, the allowed alarm-value ranges and the process-variable (PV) and
 * manipulated-variable (MV) analog scaling for the PID instruction selected in the monitor. It
 * reads the selected instruction's PIDTouchSettings and the PLC's function area settings.
 * SetAnalogInputConfigurationSetting is the entry point: for the input side and the output side it
 * checks that the configured channel is usable, then either hands off to
 * SetInputSettingProcessVariable or SetOutputSettingProcessVariable or takes the manual min/max
 * typed into the instruction. These methods write shared form fields, such as the min/max values,
 * the data types and the signal-type strings, rather than returning results.
 * SetMinMaxRangeForAlarmSettings reads enumPVDatatype, so the configuration should be read before
 * alarm ranges are applied.
 */
using CommonClasses;
using CommonInterfaces;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using MonitorSimulationManager;
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.PLCCommunication;

namespace DialogManager
{
    public partial class PIDMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Turns an alarm-type combo index into its localized display text. Indexes 0 to 9 each map
        /// to their own resource key; for example, index 5 gives the process-high text.
        /// </summary>
        private string SetAlarmType(int selectedIndex)
        {
            switch (selectedIndex)
            {
                case 0:
                    return xmlResourceManager.GetMLString("PID_MON_NO_ALARM_0");
                case 1:
                    return xmlResourceManager.GetMLString("PID_MON_UPPER_LIMIT_0");  //Alarm out on upper limit on present value
                case 2:
                    return xmlResourceManager.GetMLString("PID_MON_LOWER_LIMIT_0");  //Alarm out on lower limit on present value
                case 3:
                    return xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_0"); //Alarm out on upper lower limit on present value
                case 4:
                    return xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_RANGE_0");  //Alarm out on in range of upper lower limit on present value.
                case 5:
                    return xmlResourceManager.GetMLString("PID_MON_PROCESS_HIGH_0"); // Process Alarm (HIGH)
                case 6:
                    return xmlResourceManager.GetMLString("PID_MON_PROCESS_LOW_0");  // Process Alarm (LOW)
                case 7:
                    return xmlResourceManager.GetMLString("PID_MON_UPPER_LIMIT_STANDBY_0"); // Alarm out on upper limit on present value  with standby
                case 8:
                    return xmlResourceManager.GetMLString("PID_MON_LOWER_LIMIT_STANDBY_0");  // Alarm out on lower limit on present value with standby
                case 9:
                    return xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_STANDBY_0");  // Alarm out on in range of upper lower limit on present value with standby
            }

            // Any index outside 0 to 9, negative ones included, falls through to the same text as
            // index 0, so an unknown alarm type is shown as no alarm.
            return xmlResourceManager.GetMLString("PID_MON_NO_ALARM_0");
        }


		/// <summary>
		/// Sets the allowed Minimum and Maximum on the grid's numeric editor for the chosen alarm
		/// type, using the same indexes as SetAlarmType. The limits depend on the alarm kind and on
		/// enumPVDatatype, so they follow whatever data type the last configuration read set.
		/// </summary>
		private void SetMinMaxRangeForAlarmSettings(GridNumericUpDownEditControl numericControl, int selectedIndex)
		{
			switch (selectedIndex)
			{
				case 1:		//"Upper Limit";
				case 2:		//"Lower Limit";
				case 7:		//"Upper Limit (with Standby)";
				case 8:		//"Lower Limit (with Standby)";
					// Temperature PVs are shown with one decimal place. The signed 16-bit range is
					// scaled by 0.1, so raw -32768 appears as -3276.8 and raw 32767 as 3276.7.
					if (enumPVDatatype == EnumAnalogCartridgeDataType.TEMPOERATURE_2WIRE || enumPVDatatype == EnumAnalogCartridgeDataType.TEMPERATURE_3WIRE)  //Need to display only Thousand seperator in display
					{
						numericControl.Minimum = Convert.ToDecimal(-3276.8);
						numericControl.Maximum = Convert.ToDecimal(3276.7);
					}
					else
					{
						// Other PV data types keep the full signed 16-bit range for single upper
						// or lower limit alarms.
						numericControl.Minimum = -32768;
						numericControl.Maximum = 32767;
					}

					break;
				// Band alarms (both limits, range, and both limits with standby) take a
				// non-negative width. It runs 0 to 65535 unsigned, or 0 to 6553.5 after the same
				// 0.1 scaling for temperature.
				case 3:// "Upper Lower Limits"
				case 4:		//"Upper Lower Limits (Range)";
				case 9:		//"Upper Lower Limits (with Standby)";
					if (enumPVDatatype == EnumAnalogCartridgeDataType.TEMPOERATURE_2WIRE || enumPVDatatype == EnumAnalogCartridgeDataType.TEMPERATURE_3WIRE)
					{
						numericControl.Minimum = Convert.ToDecimal(0);
						numericControl.Maximum = Convert.ToDecimal(6553.5);
					}
					else
					{
						numericControl.Minimum = 0;
						numericControl.Maximum = 65535;
					}
					break;
				// Process alarms do not use a fixed range: their bounds are whatever dminValue and
				// dmaxValue hold when this runs, so those fields must already carry the intended
				// limits.
				case 5:		//"Process Alarm (HIGH)";
				case 6:		//"Process Alarm (LOW);
					numericControl.Minimum = dminValue;
					numericControl.Maximum = dmaxValue;
					break;
				// No alarm, and any unknown index, fall back to the unsigned 16-bit range so the
				// editor still has valid limits.
				case 0:     //case "No Alarm":
					numericControl.Minimum = 0;
					numericControl.Maximum = 65535;
					break;
				default:
					numericControl.Minimum = 0;
					numericControl.Maximum = 65535;
					break;
			}
		}

        /// <summary>
        /// This method is for reading the Input and Outpu Configuration from the FT1A project.
        /// This is used to read upper and lower value based on the cartridge selection
        /// </summary> 
        private void SetAnalogInputConfigurationSetting(IFunctionAreaSettings functionAreaSettings)
        {
            // The selected instruction's configuration is cast to PIDTouchSettings throughout, and
            // functionAreaSettings to FAS_FT1A. Either cast throws InvalidCastException if the
            // object is of another type.
            IRungElementConfiguration rungElementConfiguration = this.tempPidInstructions[this.selectedInstruction].RungElementConfiguration;
            // Base address that the enum offsets are added to, to reach each cartridge channel's
            // signal type and scaling values.
            int readStartAddress = 288;
            // With null function area settings nothing is read or changed, and every field keeps
            // its previous value.
            if (functionAreaSettings != null)
            {
                // Analog input in use: PV scaling comes from the selected channel's hardware
                // settings. Otherwise it comes from the manual values in the instruction.
                if (((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.AnalogInput)          //Check if analog input use is slected.
                {
                    // Indexes 0 and 1 are checked against AnalogDigitalSetting entries 0 and 1.
                    // For example, CmbAnalogInput = 1 is accepted only if
                    // AnalogDigitalSetting[1].selection equals PULSE or CW_CCW_POSITIVE_LOGIC;
                    // otherwise no PV field is updated.
                    if ((((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput == 1) ||
                         (((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput == 0))        //And selction is process
                    {
                        // Both the index and the matching entry's mode must agree. A valid mode on
                        // entry 0 does not enable channel 1, and the reverse holds too.
                        if ((((FAS_FT1A)functionAreaSettings).AnalogDigitalSetting[0].selection == (int)EnumBaseAxisPulseMode.PULSE ||
                        ((FAS_FT1A)functionAreaSettings).AnalogDigitalSetting[0].selection == (int)EnumBaseAxisPulseMode.CW_CCW_POSITIVE_LOGIC) &&
                            ((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput == 0)                         //Check if the advanced settings page has analog setting at the cartridge selection.
                        {
                            SetInputSettingProcessVariable(((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput, functionAreaSettings);            //Method to set the input parameters.
                        }
                        else if ((((FAS_FT1A)functionAreaSettings).AnalogDigitalSetting[1].selection == (int)EnumBaseAxisPulseMode.CW_CCW_POSITIVE_LOGIC ||
                                   ((FAS_FT1A)functionAreaSettings).AnalogDigitalSetting[1].selection == (int)EnumBaseAxisPulseMode.PULSE) &&
                                   ((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput == 1)        //Check if the advanced settings page has analog setting at the cartridge selection.
                        {
                            SetInputSettingProcessVariable(((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput, functionAreaSettings);            //Method to set the input parameters.
                        }
                    }
                    else if ((((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput == 2) || (((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput == 3)
                             || (((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput == 4) || (((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput == 5))
                    {
                        // Indexes 2 and 3 belong to cartridge slot 1 and indexes 4 and 5 to slot
                        // 2. The slot's cartridge type is read first.
                        string cartridgeType = string.Empty;
                        if (((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput == 2 || ((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput == 3)
                        {
                            cartridgeType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeType((int)EnumAnalogCartridgeSlots1AndSlots2.Slot1);
                            // Slot 1 channels are used only when the cartridge type string equals
                            // one of the two listed types. Any other type leaves the PV fields
                            // unchanged.
                            if (cartridgeType == "FC6A-PJ2A" || cartridgeType == "FC6A-PJ2CP")
                            {
                                SetInputSettingProcessVariable(((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput, functionAreaSettings);            //Method to set the input parameters.
                            }
                        }
                        else
                        {
                            // Slot 2 channels are passed on without a type check, so indexes 4 and
                            // 5 always reach SetInputSettingProcessVariable.
                            cartridgeType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeType((int)EnumAnalogCartridgeSlots1AndSlots2.Slot2);
                            SetInputSettingProcessVariable(((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.CmbAnalogInput, functionAreaSettings);            //Method to set the input parameters.
                        }
                    }
                }
                else
                {
                    // Manual input: data type 0 selects VOLTAGE and any other value selects Word,
                    // and the range is copied from the instruction's MinValue and MaxValue. Both
                    // PV type fields get the same value here.
                    minAnalogCartridgeValue = 0;
                    if (((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.DataType == 0)
                    {
                        this.enumPVDatatype = this.pvdataType = EnumAnalogCartridgeDataType.VOLTAGE;
                    }
                    else
                    {
                        this.enumPVDatatype = this.pvdataType = EnumAnalogCartridgeDataType.Word;
                    }
                    maxAnalogCartridgeValue = ((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.MaxValue;
                    minAnalogCartridgeValue = ((PIDTouchSettings)rungElementConfiguration).PIDTouchInputSettings.MinValue;
                }

                // The output (MV) side mirrors the input logic but writes analogOutputminValue,
                // analogOutputmaxValue, mvDataType and mvSignalType.
                if (((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.AnalogOutput)
                {
                    if (((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 1 ||
                        ((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 0)
                    {
                        // Output indexes 0 and 1 are checked against
                        // IsAnalogOutputSettingTouchOnly entries 0 and 1, accepting the same two
                        // mode values as the input side.
                        if ((((FAS_FT1A)functionAreaSettings).IsAnalogOutputSettingTouchOnly[0] == (int)EnumBaseAxisPulseMode.CW_CCW_POSITIVE_LOGIC ||
                            ((FAS_FT1A)functionAreaSettings).IsAnalogOutputSettingTouchOnly[0] == (int)EnumBaseAxisPulseMode.PULSE) &&
                            ((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 0)
                        {
                            SetOutputSettingProcessVariable(((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput, functionAreaSettings);
                        }
                        else if ((((FAS_FT1A)functionAreaSettings).IsAnalogOutputSettingTouchOnly[1] == (int)EnumBaseAxisPulseMode.PULSE ||
                                 ((FAS_FT1A)functionAreaSettings).IsAnalogOutputSettingTouchOnly[1] == (int)EnumBaseAxisPulseMode.CW_CCW_POSITIVE_LOGIC) &&
                                 ((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 1)
                        {
                            SetOutputSettingProcessVariable(((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput, functionAreaSettings);
                        }
                    }
                    else if (((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 2 || ((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 3
                             || ((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 4 || ((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 5)
                    {
                        // Output indexes 2 and 3 use slot 1, and 4 and 5 use slot 2. Each is
                        // accepted only if its channel's signal type is not the resource text for
                        // SIGNAL_TYPE_ITEM_17 and the cartridge is one of the two listed output
                        // types.
                        string outputCartridgeType = string.Empty;
                        if (((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 2 || ((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 3)
                        {
                            outputCartridgeType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeType((int)EnumAnalogCartridgeSlots1AndSlots2.Slot1);
                            // For slot 1, index 2 checks the Input0 signal type and index 3 the
                            // Input1 signal type.
                            if ((((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 2 ? ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input0SignalType) : ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input1SignalType)) != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")
                                && (outputCartridgeType == "FC6A-PK2AV" || outputCartridgeType == "FC6A-PK2AW"))
                            {
                                SetOutputSettingProcessVariable(((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput, functionAreaSettings);
                            }
                        }
                        else
                        {
                            outputCartridgeType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeType((int)EnumAnalogCartridgeSlots1AndSlots2.Slot2);
                            // For slot 2, index 4 checks the Output0 signal type and index 5 the
                            // Output1 signal type.
                            if ((((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput == 4 ? ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output0SignalType) : ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output1SignalType)) != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")
                                && (outputCartridgeType == "FC6A-PK2AV" || outputCartridgeType == "FC6A-PK2AW"))
                            {
                                SetOutputSettingProcessVariable(((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.CmbAnalogOutput, functionAreaSettings);
                            }
                        }
                    }
                }
                else
                {
                    // Manual output: the MV range comes from the instruction's output min and max,
                    // and the data type is fixed to VOLTAGE.
                    analogOutputmaxValue = ((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.MaxValueOutput;
                    analogOutputminValue = ((PIDTouchSettings)rungElementConfiguration).PIDTouchOutputSettingss.MinValueOutput;
                    mvDataType = EnumAnalogCartridgeDataType.VOLTAGE;
                }
            }
        }


        /// <summary>
        /// Loads the MV range, data type and signal type for the given output channel index.
        /// Indexes 0 and 1 get a fixed scale, and 2 to 5 decode cartridge values at base address
        /// plus channel offset. Any other index changes nothing.
        /// </summary>
        private void SetOutputSettingProcessVariable(int indexNumber, IFunctionAreaSettings functionAreaSettings)
        {
            string cartridgeType = string.Empty;
            int readStartAddress = 288;
            switch (indexNumber)
            {
                case 0:
                case 1:
                    // Both channels share the same fixed 0 to 1000 voltage scale, so the function
                    // area settings are not read.
                    analogOutputminValue = 0;
                    analogOutputmaxValue = 1000;                             //For Touch Maximum scale value is 1000
                    mvDataType = EnumAnalogCartridgeDataType.VOLTAGE;
                    break;

                case 2:
                    // Order matters in each cartridge case: the signal type and data type are read
                    // first, because decoding the scaling high value below needs both.
                    mvSignalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input0SignalType);
                    this.mvDataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input0SignalType);
                    // The low value is always decoded as SIGNEDWORD with no signal type. The
                    // returned text must be an integer string, or Convert.ToInt32 throws a
                    // FormatException.
                    analogOutputminValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input0ScalingLow, EnumAnalogCartridgeDataType.SIGNEDWORD, string.Empty));
                    // The high value is decoded with the data type and signal type just read, so
                    // its result changes with the channel's configured signal type.
                    analogOutputmaxValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input0ScalingHigh, mvDataType, mvSignalType));
                    break;
                case 3:
                    mvSignalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input1SignalType);
                    this.mvDataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input1SignalType);
                    analogOutputminValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input1ScalingLow, EnumAnalogCartridgeDataType.SIGNEDWORD, string.Empty));
                    analogOutputmaxValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input1ScalingHigh, mvDataType, mvSignalType));
                    break;
                // Indexes 4 and 5 read the Output0 and Output1 offsets. Indexes 2 and 3 read the
                // Input0 and Input1 offsets.
                case 4:
                    mvSignalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output0SignalType);
                    this.mvDataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output0SignalType);
                    analogOutputminValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output0ScalingLow, EnumAnalogCartridgeDataType.SIGNEDWORD, string.Empty));
                    analogOutputmaxValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output0ScalingHigh, mvDataType, mvSignalType));
                    break;
                case 5:
                    mvSignalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output1SignalType);
                    this.mvDataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output1SignalType);
                    analogOutputminValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output1ScalingLow, EnumAnalogCartridgeDataType.SIGNEDWORD, string.Empty));
                    analogOutputmaxValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output1ScalingHigh, mvDataType, mvSignalType));
                    break;
            }
        }


        /// <summary>
        /// This method is used to set input settiings of the control(PV) for Cartridge siginal type - Voltage
        /// </summary>
        private void SetInputSettingProcessVariable(int indexNumber, IFunctionAreaSettings functionAreaSettings)
        {
            // Loads the PV range and data type for the given input channel index, and then adjusts
            // them for temperature signals. It writes minAnalogCartridgeValue,
            // maxAnalogCartridgeValue, signalType, and both enumPVDatatype and pvdataType.
            string cartridgeType = string.Empty;
            int readStartAddress = 288;
            switch (indexNumber)
            {
                case 0:
                case 1:
                    // Both PV type fields are set together, so they stay equal unless the Type B/C
                    // rule below splits them.
                    enumPVDatatype = pvdataType = EnumAnalogCartridgeDataType.VOLTAGE;
                    minAnalogCartridgeValue = 0;
                    maxAnalogCartridgeValue = 1000;                             //For Touch Maximum scale value is 1000
                    break;

                case 2:
                    signalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input0SignalType);
                    // The chained assignment gives both PV type fields the data type read from the
                    // channel's signal-type address.
                    this.enumPVDatatype = this.pvdataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input0SignalType);
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input0ScalingLow, EnumAnalogCartridgeDataType.SIGNEDWORD, string.Empty));
                    // Decoding the scaling high value uses pvdataType and signalType as set just
                    // above, so those two lines must come first.
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input0ScalingHigh, this.pvdataType, signalType));
                    break;
                case 3:
                    signalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input1SignalType);
                    this.enumPVDatatype = this.pvdataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input1SignalType);
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input1ScalingLow, EnumAnalogCartridgeDataType.SIGNEDWORD, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Input1ScalingHigh, this.pvdataType, signalType));
                    break;
                // Cases 4 and 5 read the Output0 and Output1 offsets, exactly as
                // SetOutputSettingProcessVariable does for the same indexes.
                case 4:
                    signalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output0SignalType);
                    this.enumPVDatatype = this.pvdataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output0SignalType);
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output0ScalingLow, EnumAnalogCartridgeDataType.SIGNEDWORD, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output0ScalingHigh, this.pvdataType, signalType));
                    break;
                case 5:
                    signalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output1SignalType);
                    this.enumPVDatatype = this.pvdataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output1SignalType);
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output1ScalingLow, EnumAnalogCartridgeDataType.SIGNEDWORD, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(readStartAddress + (int)EnumAnalogCartridgeOffSetConstants.Output1ScalingHigh, this.pvdataType, signalType));
                    break;
            }


            // signalType is a field that indexes 0 and 1 do not reassign, so for those indexes
            // this test sees the value left by an earlier call.
            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))
			{
				// Only pvdataType is changed to Word. enumPVDatatype stays TEMPERATURE_3WIRE, so
				// the 0.1 scaling below and the alarm ranges still treat the PV as temperature.
				if (this.pvdataType == EnumAnalogCartridgeDataType.TEMPERATURE_3WIRE)        //Type B and Type C does not have 3 wire option
					this.pvdataType = EnumAnalogCartridgeDataType.Word;

			}
			//Format pv Datatype for -3276.8 to 3276.7 value range.
			if (this.enumPVDatatype == EnumAnalogCartridgeDataType.TEMPOERATURE_2WIRE || this.enumPVDatatype == EnumAnalogCartridgeDataType.TEMPERATURE_3WIRE)
			{
				// Temperature limits are reduced to one tenth and rounded to an int by
				// Convert.ToInt32, which rounds to the nearest value with ties to even. For
				// example, 2000 becomes 200, -2000 becomes -200, and 1234 becomes 123.
				minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);

				maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
			}
		}
    }
}
