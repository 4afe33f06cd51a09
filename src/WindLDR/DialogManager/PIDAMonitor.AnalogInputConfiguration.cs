/*
 * Loads the process-variable (input) and manipulated-variable (output) signal type, data type and
 * range for the selected PID instruction into the monitor form's shared fields. The input side has
 * three sources: an internal analog cartridge located through the selected channel, an
 * expansion-module settings block fetched by the input tab's module type, or the minimum, maximum
 * and data type stored in the instruction when analog input is off. The output side follows the
 * same pattern after FillAnalogOutput has refilled the output combo box. Each side refills its
 * combo box before reading SelectedItem, so the channel-dependent reads rely on that order.
 * Results land in fields such as signalType, strPVDatatype, pvdataType, dminValue, dmaxValue,
 * selectedModuleType, mvSignalType, mvDataType and the analog output limits. Other methods of the
 * form read these fields afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using CommonInterfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.DataClasses.ExpansionModules;

using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Enums;

using WindLDR.DialogManager;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : System.Windows.Forms.Form, WindLDR.CommonInterfaces.DialogManager.IModelessDialog
    {
        /// <summary>
        /// Check if the PID_Ex instruction read the global setting from Ladder file or
        /// Local setting from PID_Ex dialog and revise it in the TabPage Out settings
        /// </summary>
        #region SetAnalogInputConfigurationSetting(WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings functionAreaSettings)
        protected virtual void SetAnalogInputConfigurationSetting(WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings functionAreaSettings)
        {
            // Every PIDTouchSettings cast below is applied to this configuration, so the entry at
            // selectedInstruction in tempPidInstructions must hold a PIDTouchSettings; any other
            // configuration type makes the first cast throw InvalidCastException. The input and
            // output branches read separate sub-objects of it, PIDTouchInputSettings and
            // PIDTouchOutputSettingss, and neither branch writes back to it.
            global::CommonInterfaces.IRungElementConfiguration selectedRungElemConfiguration = tempPidInstructions[selectedInstruction].RungElementConfiguration;
            ///0 for internal Analog.
            int moduleType = 0;

            ///Member variables when use internal Analog.
            string actualAnalogCH2SignalType = string.Empty;
            // These signal-type strings only receive text through the ref parameters of
            // SetCHSettings and SetCHOutputSettings. They are cleared again before the output
            // channel is examined, so text produced for the input channel cannot carry over into
            // the output pass.
            string actualAnalogCH3SignalType = string.Empty;
            string actualAnalogCHBothSignalType = string.Empty;

            // Holds the label of the selected analog output channel, such as "AQ004", once the
            // output branch runs; the pairing of labels to cartridges below is decided by string
            // comparison against it.
            string selectedAnalogChannels = string.Empty;

            ///FAS8 - FAS13
            byte[] mAnalogModuleSettings1 = new byte[16];

            // Slot number of the channel inside an expansion-module settings block. Each switch
            // case assigns it before any byte is read, so it never needs an initial value; for
            // inputs it equals the digit of the channel label, while for outputs AQ000 and AQ001
            // are remapped per module type.
            int analogModuleSettingsIndex;
            // Offset of the per-channel two-byte records. Only the second byte of each pair is
            // read, at 6 + slot * 2 + 1, so slot 0 reads byte 7 and slot 3 reads byte 13.
            int Index1 = 6;
            // Offset 22 starts the six-byte range records, one per slot: bytes +0 and +1 hold the
            // minimum, +2 and +3 the maximum. Slot 3 reads bytes 40 to 43; slot 7 reads up to byte
            // 67, so the block from GetExpansionModuleDataFromFAS must be at least 68 bytes long
            // for that slot.
            int Index2 = 6 + 16;
            // With null settings nothing at all is updated: the input fields, output limits and
            // data types all keep whatever values they held before the call.
            if (functionAreaSettings != null)
            {
                ///Changing the General Tab value from the Config of PID must not change the PID settings back to default values

                ///PID_Ex/PID_HighSpeed instruction,for the config of Signal type - PIDEx_HighSpeed. and Analog channel  -- General tab

                if (((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchInputSettings.AnalogInput)
                {
                    ///AnalogInput is checked - read the TempPIDInstruction for analog tab in the selected instruction
                    ///If the Module is Internal Analog or Expansion Analog
                    EnumModuleTypesOfAnalogInputForPIDs modulesList;

                    // A module type of 0 selects the CPU/HMI channel list and the
                    // internal-cartridge branch below; any other value selects the
                    // expansion-module list and is later passed to GetExpansionModuleDataFromFAS
                    // to locate that module's settings block.
                    if (((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchInputSettings.ModuleTypeForInputTab == 0)
                        modulesList = EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule;
                    else
                        modulesList = EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule;
                    ///if is combobox of AnalogInput. add analogInput channels for the module.
                    int analogInputCHAnalogIndex = ((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchInputSettings.CmbAnalogInput;
                    // Refills cmbAnalogInput for the chosen list and selects the stored channel
                    // index. Every comparison against cmbAnalogInput.SelectedItem in this branch
                    // depends on this call having run first.
                    SetAnalogInputCombobox(cmbAnalogInput, modulesList, analogInputCHAnalogIndex);

                    ///Internal Analog
                    if (((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchInputSettings.ModuleTypeForInputTab == 0)
                    {
                        ///select the first AI001 channel
                        if (moduleType == 0 && Convert.ToString(cmbAnalogInput.SelectedItem) == "AI001")
                        {
                            // Channel 0 of SetInputSettingProcessVariable is requested for AI001
                            // before the voltage override. When TypeForAI1 is 1 the displayed
                            // range switches to volts using the cartridge min and max currently
                            // held in the fields: a range of 0 to 1000 becomes 0.00 to 10.00
                            // through the 0.01 factor.
                            SetInputSettingProcessVariable(0, functionAreaSettings);
                            if (((IFASforExpansionModule)functionAreaSettings).TypeForAI1 == 1)
                            {
                                // The "V" symbol accompanies the volt-scaled range set just below;
                                // the other AI001 settings come from
                                // SetInputSettingProcessVariable.
                                pvSPsymbol = "V";
                                double v10VConstant = 0.01;
                                dminValue = Convert.ToDecimal(v10VConstant * (Convert.ToInt32(minAnalogCartridgeValue)));
                                dmaxValue = Convert.ToDecimal(v10VConstant * (Convert.ToInt32(maxAnalogCartridgeValue)));
                            }
                        }

                        // Index 0 is the default cartridge slot. A channel outside AI002 to AI007,
                        // AI001 included, keeps slot 0 and leaves mAnalogModuleSettings1 as the
                        // zero-filled 16-byte array created at the top of the method.
                        int currentIndex = 0;
                        // FC6AAnalogCartridgeList is indexed with slots 0 to 2 in this method, so
                        // the list must have at least three entries or the indexer throws.
                        selectedModule = ladder.AsLadder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[currentIndex];

                        // Channels pair up per cartridge: AI002/AI003 use slot 0, AI004/AI005 slot
                        // 1 and AI006/AI007 slot 2. The even label is the cartridge's first
                        // channel and the odd label its second, which is why the switch below
                        // passes 2 or 3 to SetCHSettings.
                        if (Convert.ToString(cmbAnalogInput.SelectedItem) == "AI002" ||
                            Convert.ToString(cmbAnalogInput.SelectedItem) == "AI003")
                        {
                            currentIndex = 0;
                            // Each cartridge slot has its own settings array in the function area
                            // settings; the cast to IFASforExpansionModule throws
                            // InvalidCastException if the settings object does not implement it.
                            mAnalogModuleSettings1 = ((IFASforExpansionModule)functionAreaSettings).AnalogCartridgesSettings1;
                        }
                        else if (Convert.ToString(cmbAnalogInput.SelectedItem) == "AI004" || Convert.ToString(cmbAnalogInput.SelectedItem) == "AI005")
                        {
                            // Second cartridge pair, AI004 and AI005, reads
                            // AnalogCartridgesSettings2.
                            currentIndex = 1;
                            mAnalogModuleSettings1 = ((IFASforExpansionModule)functionAreaSettings).AnalogCartridgesSettings2;
                        }
                        else if (Convert.ToString(cmbAnalogInput.SelectedItem) == "AI006" || Convert.ToString(cmbAnalogInput.SelectedItem) == "AI007")
                        {
                            // Third cartridge pair, AI006 and AI007, reads
                            // AnalogCartridgesSettings3.
                            currentIndex = 2;
                            mAnalogModuleSettings1 = ((IFASforExpansionModule)functionAreaSettings).AnalogCartridgesSettings3;
                        }
                        // The entry is read again after the slot is known, so selectedModule
                        // reflects the cartridge that actually carries the selected channel rather
                        // than the default slot.
                        selectedModule = ladder.AsLadder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[currentIndex];

                        // A null entry means no cartridge is registered in that slot; the range
                        // fields then keep the values SetInputSettingProcessVariable or earlier
                        // calls left behind.
                        if (selectedModule != null)
                        {
                            string expModuleType = selectedModule.FC6AExpansionModuleType;
                            // Only four cartridge type strings are handled; any other type leaves
                            // dminValue and dmaxValue unchanged.
                            switch (expModuleType)
                            {
                                case "FC6A-PJ2A":
                                {
                                    if (Convert.ToString(cmbAnalogInput.SelectedItem) == "AI002" || Convert.ToString(cmbAnalogInput.SelectedItem) == "AI004" || Convert.ToString(cmbAnalogInput.SelectedItem) == "AI006")
                                    {
                                        // For the first cartridge type, the first channel only
                                        // updates what SetCHSettings itself sets; the displayed
                                        // range is copied from the cartridge fields only for the
                                        // second channel below.
                                        SetCHSettings(2, ref actualAnalogCH2SignalType, ref actualAnalogCH3SignalType, mAnalogModuleSettings1);
                                    }
                                    else if (Convert.ToString(cmbAnalogInput.SelectedItem) == "AI003" || Convert.ToString(cmbAnalogInput.SelectedItem) == "AI005" || Convert.ToString(cmbAnalogInput.SelectedItem) == "AI007")
                                    {
                                        // Here the first ref argument is
                                        // actualAnalogCHBothSignalType instead of
                                        // actualAnalogCH2SignalType, so the signal-type text for
                                        // the second channel lands in that variable.
                                        SetCHSettings(3, ref actualAnalogCHBothSignalType, ref actualAnalogCH3SignalType, mAnalogModuleSettings1);
                                        ///both ch can be used to input PV.
                                        dminValue = Convert.ToDecimal(minAnalogCartridgeValue);
                                        dmaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
                                    }
                                    // Leaving this case skips the remaining cartridge types; the
                                    // data-type decision after the switch runs for every internal
                                    // channel.
                                    break;
                                }
                                case "FC6A-PJ2CP":
                                {
                                    if (Convert.ToString(cmbAnalogInput.SelectedItem) == "AI002" || Convert.ToString(cmbAnalogInput.SelectedItem) == "AI004" || Convert.ToString(cmbAnalogInput.SelectedItem) == "AI006")
                                    {
                                        // For the second cartridge type both channels call
                                        // SetCHSettings with the same ref variables and then copy
                                        // the cartridge range into the displayed range.
                                        SetCHSettings(2, ref actualAnalogCH2SignalType, ref actualAnalogCH3SignalType, mAnalogModuleSettings1);
                                        dminValue = Convert.ToDecimal(minAnalogCartridgeValue);
                                        dmaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
                                    }
                                    else if (Convert.ToString(cmbAnalogInput.SelectedItem) == "AI003" || Convert.ToString(cmbAnalogInput.SelectedItem) == "AI005" || Convert.ToString(cmbAnalogInput.SelectedItem) == "AI007")
                                    {
                                        SetCHSettings(3, ref actualAnalogCH2SignalType, ref actualAnalogCH3SignalType, mAnalogModuleSettings1);
                                        dminValue = Convert.ToDecimal(minAnalogCartridgeValue);
                                        dmaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
                                    }
                                    break;
                                }
                                case "FC6A-PK2AV":
                                {
                                    // The remaining two cartridge types skip SetCHSettings and
                                    // copy the current cartridge range directly; the int values
                                    // widen implicitly to decimal.
                                    dminValue = minAnalogCartridgeValue;
                                    dmaxValue = maxAnalogCartridgeValue;
                                    break;
                                }
                                case "FC6A-PK2AW":
                                {
                                    dminValue = minAnalogCartridgeValue;
                                    dmaxValue = maxAnalogCartridgeValue;
                                    break;
                                }
                            }
                        }


                        ///now make the datatype of PV as either Integer or Word
                        if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))
                        {
                            ///B has the same range as C for the below 1000
                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                pvdataType = "Word";
                            else
                                ///In the set range dialog the threshold for Type B should still be integer as per the new specs.
                                pvdataType = "Interger";
                        }
                        else if (!signalType.Equals(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")))
                        {
                            ///if not unused the make the Datatype as Integer.
                            pvdataType = "Interger";
                        }
                        else if (signalType.Equals(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")))
                        {
                            // Last of the data-type choices for internal channels: Type B or Type
                            // C in Fahrenheit gives "Word", Type B or C otherwise gives
                            // "Interger", any other used signal gives "Interger", and "Unused"
                            // clears both the data type and the SP/PV symbol.
                            pvdataType = pvSPsymbol = string.Empty;
                        }
                    }
                    ///Analog module - FAS has the description of the the Selected Analog module. FPU just read the FA setting
                    else
                    {
                        // The non-zero module type doubles as the key for
                        // GetExpansionModuleDataFromFAS, which returns the settings block that the
                        // slot offsets below index into.
                        moduleType = ((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchInputSettings.ModuleTypeForInputTab;
                        if (moduleType != 0)
                        {
                            ///Analog CH0 - either CH0 or CH1 can be used.
                            string selectedItemInAnalogInput = cmbAnalogInput.SelectedItem.ToString();

                            ///Start location of the 16Bytes in main Analog setting. The location contains analog FAS for the currently selected module
                            analogModuleSettings = ((IFASforExpansionModule)functionAreaSettings).GetExpansionModuleDataFromFAS(moduleType);

                            ///PID_Ex/PID_HighSpeed instruction General Tab: convert the module type code to its module type string.
                            string expModType = FC6AExpansionModulesInfo.SetExpansionModuleTypeForAnalogPIDModule((WindLDR.Globals.Enums.FC6AExpansionModuleType)Convert.ToInt32(analogModuleSettings[0]), WindLDR.Globals.Enums.FC6AExpansionModuleTerminalType.RemovableScrew);
                            // selectedModuleType is a shared field; the binary-data switch further
                            // down and the output side both read or overwrite it, so the value set
                            // here is only reliable until the output pass runs.
                            selectedModuleType = expModType;
                            ///Check if the the selectedin channel number is valid based in the selected Expansion module
                            int channels = FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(expModType);
                            // The fifth character of the label is the channel digit, so "AI003"
                            // gives 3. The label must have at least five characters with a digit
                            // there, otherwise Substring or the conversion throws. If the digit is
                            // not below the module's input channel count, the switch is skipped
                            // and signalType, strPVDatatype and both ranges keep their previous
                            // values.
                            int selectedAIChannelNumber = Convert.ToInt16(selectedItemInAnalogInput.Substring(4, 1));
                            if (selectedAIChannelNumber < channels)
                            {
                                // The eight cases run the same steps and differ only in the slot
                                // number, which equals the channel digit: read the configuration
                                // byte, decode signal and data type, read the range record, and
                                // scale temperatures.
                                switch (selectedItemInAnalogInput)
                                {
                                    ///AI000 in Setting -- FA array is still 0 based. AD array may be 1 based.
                                    case "AI000":
                                        {
                                            // Slot 0 reads configuration byte 7 and range bytes 22
                                            // to 25.
                                            analogModuleSettingsIndex = 0;
                                            // The low five bits (mask 31) carry the signal-type
                                            // code and bits 5 and 6 (mask 96, shifted right by 5)
                                            // carry a data-type code from 0 to 3. A byte of 101
                                            // gives signal code 5 and data code 3; the data type
                                            // is decoded after the signal type because
                                            // SetDataTypeFromFASData also receives the signal-type
                                            // text.
                                            signalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                            strPVDatatype = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, signalType);

                                            byte[] byteArr = new byte[2];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                            // The minimum is read as a signed 16-bit value in the
                                            // machine's byte order, little-endian on usual .NET
                                            // hosts, so bytes 24 and 252 give -1000.
                                            minAnalogCartridgeValue = BitConverter.ToInt16(byteArr, 0);

                                            byteArr = new byte[4];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                            byteArr[2] = 0;
                                            byteArr[3] = 0;
                                            // The maximum is padded with two zero bytes before the
                                            // 32-bit read, so it is treated as unsigned and lies
                                            // between 0 and 65535: bytes 232 and 3 give 1000,
                                            // while bytes 24 and 252 would give 64536 here rather
                                            // than -1000.
                                            maxAnalogCartridgeValue = BitConverter.ToInt32(byteArr, 0);

                                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                            {
                                                // Temperature ranges are stored in tenths of a
                                                // degree: 1234 becomes 123.4 and rounds to 123, and
                                                // -1999 becomes -199.9 and rounds to -200.
                                                // Convert.ToInt32 rounds exact halves to the even
                                                // neighbour.
                                                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                                                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
                                            }
                                            // The displayed range mirrors the cartridge fields
                                            // after scaling, so dminValue and dmaxValue always
                                            // match them on this path.
                                            dminValue = minAnalogCartridgeValue;
                                            dmaxValue = maxAnalogCartridgeValue;
                                            break;
                                        }

                                    ///AI001 in Setting
                                    case "AI001":
                                        {
                                            ///Index1 = 6th byte. Each CH has 2Bytes.
                                            analogModuleSettingsIndex = 1;
                                            // Slot 1 reads configuration byte 9 and range bytes 28
                                            // to 31.
                                            signalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                            strPVDatatype = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, signalType);

                                            ///FASData scale is not sign converted data, signal convert to read the data.
                                            byte[] byteArr = new byte[2];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                            // Same signed reading as the other slots: the minimum
                                            // may be negative, unlike the maximum below.
                                            minAnalogCartridgeValue = BitConverter.ToInt16(byteArr, 0);

                                            byteArr = new byte[4];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                            byteArr[2] = 0;
                                            byteArr[3] = 0;
                                            maxAnalogCartridgeValue = BitConverter.ToInt32(byteArr, 0);


                                            ///Those data are degree*10, so they are divided by 10
                                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                            {
                                                // A stored range of -500 to 1500 tenths is shown as
                                                // -50 to 150 degrees.
                                                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                                                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
                                            }
                                            dminValue = minAnalogCartridgeValue;
                                            dmaxValue = maxAnalogCartridgeValue;
                                            break;
                                        }

                                    ///AI002 in Setting
                                    case "AI002":
                                        {
                                            // Slot 2 reads configuration byte 11 and range bytes
                                            // 34 to 37.
                                            analogModuleSettingsIndex = 2;
                                            ///Index1 = 6th byte. Each CH has 2Bytes.
                                            signalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                            strPVDatatype = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, signalType);

                                            ///FASData scale is not sign converted data, signal convert to read the data.
                                            byte[] byteArr = new byte[2];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                            minAnalogCartridgeValue = BitConverter.ToInt16(byteArr, 0);

                                            byteArr = new byte[4];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                            byteArr[2] = 0;
                                            byteArr[3] = 0;
                                            maxAnalogCartridgeValue = BitConverter.ToInt32(byteArr, 0);

                                            ///Those data are degree*10, so they are divided by 10
                                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                            {
                                                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                                                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
                                            }
                                            dminValue = minAnalogCartridgeValue;
                                            dmaxValue = maxAnalogCartridgeValue;
                                            break;
                                        }

                                    ///AI003 in Setting
                                    case "AI003":
                                        {
                                            // Slot 3 reads configuration byte 13 and range bytes
                                            // 40 to 43.
                                            analogModuleSettingsIndex = 3;
                                            ///Index1 = 6th byte. Each CH has 2Bytes.
                                            signalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                            strPVDatatype = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, signalType);

                                            ///FASData scale is not sign converted data, signal convert to read the data.
                                            byte[] byteArr = new byte[2];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                            minAnalogCartridgeValue = BitConverter.ToInt16(byteArr, 0);

                                            byteArr = new byte[4];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                            byteArr[2] = 0;
                                            byteArr[3] = 0;
                                            maxAnalogCartridgeValue = BitConverter.ToInt32(byteArr, 0);

                                            ///Those data are degree*10, so they are divided by 10
                                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                            {
                                                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                                                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
                                            }
                                            dminValue = minAnalogCartridgeValue;
                                            dmaxValue = maxAnalogCartridgeValue;
                                            break;
                                        }

                                    ///AI004 in Setting
                                    case "AI004":
                                        {
                                            // Slot 4 reads configuration byte 15 and range bytes
                                            // 46 to 49.
                                            analogModuleSettingsIndex = 4;
                                            ///Index1 = 6th byte. Each CH has 2Bytes.
                                            signalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                            strPVDatatype = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, signalType);

                                            ///FASData scale is not sign converted data, signal convert to read the data.
                                            byte[] byteArr = new byte[2];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                            minAnalogCartridgeValue = BitConverter.ToInt16(byteArr, 0);

                                            byteArr = new byte[4];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                            byteArr[2] = 0;
                                            byteArr[3] = 0;
                                            maxAnalogCartridgeValue = BitConverter.ToInt32(byteArr, 0);

                                            ///Those data are degree*10, so they are divided by 10
                                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                            {
                                                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                                                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
                                            }
                                            dminValue = minAnalogCartridgeValue;
                                            dmaxValue = maxAnalogCartridgeValue;
                                            break;
                                        }

                                    ///AI005 in Setting
                                    case "AI005":
                                        {
                                            // Slot 5 reads configuration byte 17 and range bytes
                                            // 52 to 55.
                                            analogModuleSettingsIndex = 5;
                                            ///Index1 = 6th byte. Each CH has 2Bytes.
                                            signalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                            strPVDatatype = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, signalType);

                                            ///FASData scale is not sign converted data, signal convert to read the data.
                                            byte[] byteArr = new byte[2];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                            minAnalogCartridgeValue = BitConverter.ToInt16(byteArr, 0);

                                            byteArr = new byte[4];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                            byteArr[2] = 0;
                                            byteArr[3] = 0;
                                            maxAnalogCartridgeValue = BitConverter.ToInt32(byteArr, 0);

                                            ///Those data are degree*10, so they are divided by 10
                                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                            {
                                                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                                                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
                                            }
                                            dminValue = minAnalogCartridgeValue;
                                            dmaxValue = maxAnalogCartridgeValue;
                                            break;
                                        }
                                    ///AI006 in Setting
                                    case "AI006":
                                        {
                                            // Slot 6 reads configuration byte 19 and range bytes
                                            // 58 to 61.
                                            analogModuleSettingsIndex = 6;
                                            ///Index1 = 6th byte. Each CH has 2Bytes.
                                            signalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                            strPVDatatype = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, signalType);

                                            ///FASData scale is not sign converted data, signal convert to read the data.
                                            byte[] byteArr = new byte[2];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                            minAnalogCartridgeValue = BitConverter.ToInt16(byteArr, 0);

                                            byteArr = new byte[4];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                            byteArr[2] = 0;
                                            byteArr[3] = 0;
                                            maxAnalogCartridgeValue = BitConverter.ToInt32(byteArr, 0);

                                            ///Those data are degree*10, so they are divided by 10
                                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                            {
                                                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                                                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
                                            }
                                            dminValue = minAnalogCartridgeValue;
                                            dmaxValue = maxAnalogCartridgeValue;
                                            break;
                                        }
                                    ///AI007 in Setting
                                    case "AI007":
                                        {
                                            // Slot 7 reads configuration byte 21 and range bytes
                                            // 64 to 67, the furthest offset touched in the block.
                                            analogModuleSettingsIndex = 7;
                                            ///Index1 = 6th byte. Each CH has 2Bytes.
                                            signalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                            strPVDatatype = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, signalType);

                                            ///FASData scale is not sign converted data, signal convert to read the data.
                                            byte[] byteArr = new byte[2];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                            minAnalogCartridgeValue = BitConverter.ToInt16(byteArr, 0);

                                            byteArr = new byte[4];
                                            byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                            byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                            byteArr[2] = 0;
                                            byteArr[3] = 0;
                                            maxAnalogCartridgeValue = BitConverter.ToInt32(byteArr, 0);

                                            ///Those data are degree*10, so they are divided by 10
                                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                            {
                                                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                                                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
                                            }
                                            dminValue = minAnalogCartridgeValue;
                                            dmaxValue = maxAnalogCartridgeValue;
                                            break;
                                        }
                                }
                            }

                            ///If signaltype is "Unused" then make the min and max value 0 and empty the Sp and PV symbol
                            if (string.IsNullOrEmpty(signalType))
                            {
                                // Only the cartridge fields are zeroed here; dminValue and
                                // dmaxValue are not touched by this step.
                                pvdataType = pvSPsymbol = string.Empty;
                                minAnalogCartridgeValue = 0;
                                maxAnalogCartridgeValue = 0;
                            }
                            else
                            {
                                ///if -10 to 10 volt and PTC Thermostatit should update the data type and the SP and PV symbol
                                if ((signalType.Equals(xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC")) || signalType.Equals(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)")))
                                    && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                                {
                                    // A signed voltage input or PTC threshold reported as binary
                                    // data can go below zero, so the PV data type becomes
                                    // "Interger".
                                    pvdataType = "Interger";
                                }
                                ///If its 12Bit, then it should be interger.
                                else if (strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data") && !signalType.Equals(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")))
                                {
                                    // Other binary-data inputs depend on the module: the four
                                    // listed module types give "Interger", and every other module
                                    // gives "Word".
                                    switch (selectedModuleType)
                                    {
                                        case "FC6A-L06A1":
                                        case "FC6A-J4A1":
                                        case "FC6A-J8A1":
                                        case "FC6A-K4A1":
                                        {
                                            pvdataType = "Interger";
                                            break;
                                        }
                                        default:
                                        {
                                            pvdataType = "Word";
                                            break;
                                        }
                                    }
                                }
                                ///if optional range, then its should be interger.
                                else if (strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range") && !signalType.Equals(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")))
                                {
                                    // An optional range can include negative limits, so the data
                                    // type is forced to "Interger" whatever the signal type.
                                    pvdataType = "Interger";
                                }
                                else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") ||
                                    signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") ||
                                    signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") ||
                                    signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") ||
                                    signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") ||
                                    signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") ||
                                    signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N")
                                    ///The Sp Slope settings must reflect the settings entered in I/O configuration dialog,
                                    ///so only the datatype is fixed - Temp module.
                                    || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")
                                    || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") ||
                                    signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") ||
                                    signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") ||
                                    signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000")
                                ) ///The Sp Slope settings must reflect the settings entered in I/O configuration dialog,
                                ///so only the datatype is fixed - RTD module.
                                {
                                    // Thermocouple and RTD types change the data type only when
                                    // the unit is Celsius or Fahrenheit: the result is "Interger",
                                    // except Type B or Type C in Fahrenheit, which gives "Word".
                                    // Any other unit leaves pvdataType unchanged.
                                    if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                    {
                                        pvdataType = "Interger";
                                        //This is needed so that PID range dialog threshold settings value will update correctly
                                        if (((signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") ||
                                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C")) &&
                                            strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit")))
                                        {
                                            pvdataType = "Word";
                                        }
                                    }
                                }
                                else if (strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data") && signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter"))
                                {
                                    //Handle for Resistance meter also for Analog Module temperature selection, Analog Input Multiplier (N/A) and Initial value (N/A) boxes should be greyed out. 
                                    pvdataType = "Word";
                                }
                                else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter") &&
                                    strPVDatatype == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)"))
                                {
                                    ///Handle for Resistance meter also for Analog Module temperature selection, Analog Input Multiplier (N/A) and Initial value (N/A) boxes should be greyed out. 
                                    pvdataType = "Interger";
                                }
                                ///If signaltype is "Unused" then make the min and max value 0 and empty the Sp and PV symbol
                                else if (signalType.Equals(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")))
                                {
                                    // "Unused" reported under a data type that none of the
                                    // branches above matched still clears the data type and the
                                    // SP/PV symbol.
                                    pvdataType = pvSPsymbol = string.Empty;
                                }
                            }
                        }
                    }
                }
                else ///analogInput is not checked - read the default settings from PIDEx. SetAnalogInputConfigurationInDialog
                {
                    // With analog input switched off, the range and data type come from the
                    // instruction itself. DataType 0 gives "Interger", any other value "Word", and
                    // both strPVDatatype and pvdataType receive the same text.
                    minAnalogCartridgeValue = 0;
                    if (((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchInputSettings.DataType == 0)
                        strPVDatatype = pvdataType = "Interger";
                    else
                        strPVDatatype = pvdataType = "Word";
                    // The stored maximum and minimum replace the cartridge fields, which
                    // overwrites the initial zero; dminValue and dmaxValue are not updated on this
                    // path.
                    maxAnalogCartridgeValue = Convert.ToInt32(((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchInputSettings.MaxValue);
                    minAnalogCartridgeValue = Convert.ToInt32(((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchInputSettings.MinValue);
                }

                ///The settings must match the analog settings from communication.
                selectedAnalogChannels = string.Empty;
                // The output side is decided independently of the input checkbox, so any
                // combination of analog input and analog output settings is handled.
                if (((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchOutputSettingss.AnalogOutput)
                {
                    // FillAnalogOutput refills cmbAnalogOutput for this configuration; every
                    // SelectedItem and SelectedIndex read below depends on it running first.
                    FillAnalogOutput(selectedRungElemConfiguration);
                    ///for internal analog
                    var moduleTypeOutput = ((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchOutputSettingss.ModuleTypeForOutput;
                    // Module type 0 means the internal cartridges, using the same pairing as the
                    // inputs: AQ002/AQ003 slot 0, AQ004/AQ005 slot 1, AQ006/AQ007 slot 2.
                    if (moduleTypeOutput == 0)
                    {
                        // A fresh zero array is needed because this variable still holds the input
                        // channel's cartridge bytes; without it, an output channel outside AQ002
                        // to AQ007 would pass those input bytes on.
                        mAnalogModuleSettings1 = new byte[16];
                        int currentIndex = 0;
                        // SelectedItem must be set here, since ToString on a null item throws
                        // NullReferenceException.
                        selectedAnalogChannels = cmbAnalogOutput.SelectedItem.ToString();
                        if (selectedAnalogChannels == "AQ002" || selectedAnalogChannels == "AQ003")
                        {
                            currentIndex = 0;
                            mAnalogModuleSettings1 = ((IFASforExpansionModule)functionAreaSettings).AnalogCartridgesSettings1;
                        }
                        else if (selectedAnalogChannels == "AQ004" || selectedAnalogChannels == "AQ005")
                        {
                            currentIndex = 1;
                            mAnalogModuleSettings1 = ((IFASforExpansionModule)functionAreaSettings).AnalogCartridgesSettings2;
                        }
                        else if (selectedAnalogChannels == "AQ006" || selectedAnalogChannels == "AQ007")
                        {
                            currentIndex = 2;
                            mAnalogModuleSettings1 = ((IFASforExpansionModule)functionAreaSettings).AnalogCartridgesSettings3;
                        }
                        // The cartridge entry for the output slot, slot 0 when the label matched
                        // none of the pairs.
                        WindLDR.CommonInterfaces.IFC6AExpansionModule selectedModule = ladder.AsLadder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[currentIndex];


                        // Clearing all three strings ensures the output settings calls never see
                        // signal-type text from the input pass.
                        actualAnalogCH2SignalType = string.Empty;
                        actualAnalogCH3SignalType = string.Empty;
                        actualAnalogCHBothSignalType = string.Empty;

                        if (selectedModule != null)
                        {
                            // Only two output cartridge types are handled. For both, the even
                            // label (AQ002, AQ004, AQ006) passes 2 to SetCHOutputSettings and the
                            // odd label passes 3, naming the cartridge's first or second channel.
                            if (selectedModule.FC6AExpansionModuleType == "FC6A-PK2AV")
                            {
                                if (selectedAnalogChannels == "AQ002" || selectedAnalogChannels == "AQ004" || selectedAnalogChannels == "AQ006")
                                {
                                    ///CH0
                                    SetCHOutputSettings(2, ref actualAnalogCH2SignalType, ref actualAnalogCH3SignalType, mAnalogModuleSettings1);
                                }
                                else if (selectedAnalogChannels == "AQ003" || selectedAnalogChannels == "AQ005" || selectedAnalogChannels == "AQ007")
                                {
                                    ///CH1
                                    SetCHOutputSettings(3, ref actualAnalogCH2SignalType, ref actualAnalogCH3SignalType, mAnalogModuleSettings1);
                                }
                            }
                            else if (selectedModule.FC6AExpansionModuleType == "FC6A-PK2AW")
                            {
                                // Same channel mapping as the previous cartridge type.
                                if (selectedAnalogChannels == "AQ002" || selectedAnalogChannels == "AQ004" || selectedAnalogChannels == "AQ006")
                                {
                                    ///CH0
                                    SetCHOutputSettings(2, ref actualAnalogCH2SignalType, ref actualAnalogCH3SignalType, mAnalogModuleSettings1);
                                }
                                else if (selectedAnalogChannels == "AQ003" || selectedAnalogChannels == "AQ005" || selectedAnalogChannels == "AQ007")
                                {
                                    ///CH1
                                    SetCHOutputSettings(3, ref actualAnalogCH2SignalType, ref actualAnalogCH3SignalType, mAnalogModuleSettings1);
                                }
                            }
                        }
                    }
                    else if (moduleTypeOutput != 0)
                    {
                        //Analog CH0 - either CH0 or CH1 can be used.
                        //Second expansion module
                        analogModuleSettings = ((IFASforExpansionModule)functionAreaSettings).GetExpansionModuleDataFromFAS(moduleTypeOutput);

                        // The first byte of the module block holds the module type code; it is
                        // cast to the enum and turned into the removable-screw type string used by
                        // the comparisons below.
                        string analogferedModule = FC6AExpansionModulesInfo.SetExpansionModuleTypeForAnalogPIDModule((WindLDR.Globals.Enums.FC6AExpansionModuleType)Convert.ToInt32(analogModuleSettings[0]), WindLDR.Globals.Enums.FC6AExpansionModuleTerminalType.RemovableScrew);
                        // selectedModuleType now describes the output module; the input-side
                        // switch that read it has already run.
                        selectedModuleType = analogferedModule;
                        ///Check if the the selectedin channel number is valid based in the selected Expansion module
                        int channels = FC6AAnalogIOModule.GetNoOfOutputChannelsForCurrentModule(analogferedModule);
                        // The position in the output combo box is compared with the module's
                        // output channel count, not the digit in the label.
                        if (cmbAnalogOutput.SelectedIndex < channels)
                        {
                            // Slot values are read only for these three module types; other
                            // modules skip straight to the data-type choice with whatever
                            // mvSignalType and mvDataType already hold.
                            if (analogferedModule == "FC6A-K4A1" || analogferedModule == "FC6A-L06A1" || analogferedModule == "FC6A-L03CN1")
                            {
                                if (moduleTypeOutput != 0)
                                {
                                    string selectedItemInAnalogOut = cmbAnalogOutput.SelectedItem.ToString();
                                    switch (selectedItemInAnalogOut)
                                    {
                                        // AQ000 maps to a different slot per module: slot 0 for
                                        // the first listed type, 4 for the second and 2 for the
                                        // third. For slot 4 that means configuration byte 15 and
                                        // range bytes 46 to 49.
                                        case "AQ000":
                                            {
                                                if (analogferedModule == "FC6A-K4A1")     // K4A1
                                                {
                                                    analogModuleSettingsIndex = 0;
                                                }
                                                else if (analogferedModule == "FC6A-L06A1") // L06A1
                                                {
                                                    analogModuleSettingsIndex = 4;
                                                }
                                                else // L03CN1
                                                {
                                                    analogModuleSettingsIndex = 2;
                                                }
                                                // Decoding matches the input side, but the results
                                                // go to the MV fields and the analog output limits,
                                                // and no tenth-of-a-degree scaling is applied.
                                                mvSignalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                                mvDataType = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, mvSignalType);

                                                ///FASData scale is not sign converted data, signal convert to read the data.
                                                byte[] byteArr = new byte[2];
                                                byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                                byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                                // The output minimum is signed; the maximum below is
                                                // zero-padded and therefore unsigned, as on the
                                                // input side.
                                                analogOutputminValue = BitConverter.ToInt16(byteArr, 0);

                                                byteArr = new byte[4];
                                                byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                                byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                                byteArr[2] = 0;
                                                byteArr[3] = 0;
                                                analogOutputmaxValue = BitConverter.ToInt32(byteArr, 0);

                                                break;
                                            }
                                        case "AQ001":
                                            {
                                                // AQ001 maps to slot 1 for the first and third
                                                // listed types and slot 5 for the second.
                                                if (analogferedModule == "FC6A-K4A1")
                                                {
                                                    ///K4A1(1+N)
                                                    analogModuleSettingsIndex = 1;
                                                }
                                                else if (analogferedModule == "FC6A-L06A1")
                                                {
                                                    ///L06A1  (2+N)
                                                    analogModuleSettingsIndex = 5;
                                                }
                                                else
                                                {
                                                    analogModuleSettingsIndex = 1;
                                                }
                                                mvSignalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                                mvDataType = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, mvSignalType);

                                                byte[] byteArr = new byte[2];
                                                byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                                byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                                analogOutputminValue = BitConverter.ToInt16(byteArr, 0);

                                                byteArr = new byte[4];
                                                byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                                byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                                byteArr[2] = 0;
                                                byteArr[3] = 0;
                                                analogOutputmaxValue = BitConverter.ToInt32(byteArr, 0);

                                                break;
                                            }
                                        // From AQ002 upward the slot equals the label digit for
                                        // all three module types; only AQ000 and AQ001 are
                                        // remapped.
                                        case "AQ002":
                                            {
                                                analogModuleSettingsIndex = 2;
                                                mvSignalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                                mvDataType = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, mvSignalType);

                                                ///FASData scale is not sign converted data, signal convert to read the data.
                                                byte[] byteArr = new byte[2];
                                                byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                                byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                                analogOutputminValue = BitConverter.ToInt16(byteArr, 0);

                                                byteArr = new byte[4];
                                                byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                                byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                                byteArr[2] = 0;
                                                byteArr[3] = 0;
                                                analogOutputmaxValue = BitConverter.ToInt32(byteArr, 0);

                                                break;
                                            }
                                        case "AQ003":
                                            {
                                                analogModuleSettingsIndex = 3;
                                                mvSignalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                                mvDataType = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, mvSignalType);

                                                ///FASData scale is not sign converted data, signal convert to read the data.
                                                byte[] byteArr = new byte[2];
                                                byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                                byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                                analogOutputminValue = BitConverter.ToInt16(byteArr, 0);

                                                byteArr = new byte[4];
                                                byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                                byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                                byteArr[2] = 0;
                                                byteArr[3] = 0;
                                                analogOutputmaxValue = BitConverter.ToInt32(byteArr, 0);

                                                break;
                                            }
                                        case "AQ004":
                                            {
                                                analogModuleSettingsIndex = 4;
                                                mvSignalType = SetSignalTypeFromFASData(analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 31);
                                                mvDataType = SetDataTypeFromFASData((analogModuleSettings[Index1 + analogModuleSettingsIndex * 2 + 1] & 96) >> 5, mvSignalType);

                                                ///FASData scale is not sign converted data, signal convert to read the data.
                                                byte[] byteArr = new byte[2];
                                                byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 0];
                                                byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 1];
                                                analogOutputminValue = BitConverter.ToInt16(byteArr, 0);

                                                byteArr = new byte[4];
                                                byteArr[0] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 2];
                                                byteArr[1] = analogModuleSettings[Index2 + analogModuleSettingsIndex * 6 + 3];
                                                byteArr[2] = 0;
                                                byteArr[3] = 0;
                                                analogOutputmaxValue = BitConverter.ToInt32(byteArr, 0);

                                                break;
                                            }
                                    }
                                }
                            }
                        }
                        // mvSignalType must hold a string when this chain runs, since the Equals
                        // calls below throw on null. Signed-voltage binary data and optional
                        // ranges give "Interger", and "Unused" clears the MV data type.
                        if (mvDataType == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data") && mvSignalType.Equals(xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC")))
                        {
                            ///15th CheckBox -- Display as integer.
                            mvDataType = "Interger";
                        }
                        else if (mvDataType == XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range"))
                        {
                            mvDataType = "Interger";
                        }
                        ///If signaltype is "Unused" then make the min and max value 0 and empty the Sp and PV symbol
                        else if (mvSignalType.Equals(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")))
                        {
                            mvDataType = string.Empty;
                        }
                        else if (selectedModuleType == "FC6A-L03CN1" && cmbAnalogOutput.SelectedItem.ToString().Equals("AQ000"))
                        {
                            // AQ000 on the third listed module type is always given the "Interger"
                            // MV data type, whatever its decoded data type.
                            mvDataType = "Interger";
                        }
                        else
                        {
                            // The final fallback writes pvdataType rather than mvDataType:
                            // "Interger" for the two listed module types, "Word" otherwise.
                            // mvDataType keeps the text decoded from the settings block.
                            switch (selectedModuleType)
                            {
                                case "FC6A-L06A1":
                                case "FC6A-K4A1":
                                {
                                    pvdataType = "Interger";
                                    break;
                                }
                                default:
                                {
                                    pvdataType = "Word";
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With analog output switched off, the output limits come from the
                    // instruction's stored values and the MV data type is fixed to "Interger";
                    // mvSignalType is left as it was.
                    analogOutputmaxValue = Convert.ToInt32(((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchOutputSettingss.MaxValueOutput);
                    analogOutputminValue = Convert.ToInt32(((PIDTouchSettings)selectedRungElemConfiguration).PIDTouchOutputSettingss.MinValueOutput);
                    mvDataType = "Interger";
                }
            }
        }
        #endregion
    }
}
