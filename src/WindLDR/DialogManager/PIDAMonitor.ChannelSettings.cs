/*
 * Decodes the analog channel settings that the PID monitor form shows for a channel's
 * process-variable input and manipulated-variable output. Packed settings bytes, or integer codes
 * from function-area settings, become localized data-type and signal-type strings plus signed
 * minimum and maximum range values. These results go into shared form fields such as
 * strPVDatatype, pvdataType, signalType, minAnalogCartridgeValue, maxAnalogCartridgeValue,
 * mvDataType, mvSignalType and the analogOutput min and max fields. Later checks compare against
 * strings from the same resource manager, so data types are told apart by their localized text.
 * SetInputSettingProcessVariable reuses whatever signalType and strPVDatatype earlier calls left
 * behind, unless it sets strPVDatatype itself.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor:Form,WindLDR.CommonInterfaces.DialogManager.IModelessDialog
    {
        /// <summary>
        /// Selects the analog output entry of a PID touch instruction in cmbAnalogOutput. The casts
        /// throw InvalidCastException if the configuration is not a PIDTouchSettings.
        /// </summary>
        protected void FillAnalogOutput(global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData)
        {
            WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs modeuleType;
            // Only a stored module type of 0 means the CPU or HMI module. Every other value is
            // treated as an expansion module.
            if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchOutputSettingss.ModuleTypeForOutput == 0)
                modeuleType = WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule;
            else
                modeuleType = WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule;

            // The stored CmbAnalogOutput value is handed on unchanged, together with the module
            // type, so SetAnalogOutputCombobox can interpret it for that module type.
            int analogOutput = ((PIDTouchSettings)rungElementConfigurationData).PIDTouchOutputSettingss.CmbAnalogOutput;
            SetAnalogOutputCombobox(this.cmbAnalogOutput, modeuleType, analogOutput);
        }

        /// <summary>
        /// Fills the process-variable fields for a channel from expansion-module function-area
        /// settings. For indexNumber 0 or 1 the data type and range come from the AI1 fields. For
        /// any other index the switch does nothing, and the Type B/C and temperature steps below
        /// act on the field values already there.
        /// </summary>
        private void SetInputSettingProcessVariable(int indexNumber, WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings functionAreaSettings)
        {
            if (tempPidInstructions[this.selectedInstruction].RungElementConfiguration is PIDTouchSettings)
            {
                ;
            }
            // Cases 0 and 1 share one body, so both read the same AI1 settings.
            switch (indexNumber)
            {
                case 0:
                case 1:

                    {
                        // A TypeForAI1 of 1 means binary data. Any other value, 0 included, is
                        // shown as optional range.
                        if (((WindLDR.DataClasses.PLCs.FunctionAreaSettings.IFASforExpansionModule)(functionAreaSettings)).TypeForAI1 == 1)
                        {
                            strPVDatatype = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data");
                        }
                        else
                            strPVDatatype = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range");
                        // This path always sets the integer PV data type. Only the Type B/C
                        // Fahrenheit check below can change it to Word.
                        pvdataType = "Interger";
                        // Only the first two bytes of MinForAI1 and MaxForAI1 are read, as a
                        // signed 16-bit value in the platform's byte order (little-endian on
                        // x86/x64). For example, bytes 0x18,0xFC give -1000.
                        minAnalogCartridgeValue = BitConverter.ToInt16(((WindLDR.DataClasses.PLCs.FunctionAreaSettings.IFASforExpansionModule)(functionAreaSettings)).MinForAI1, 0);
                        maxAnalogCartridgeValue = BitConverter.ToInt16(((WindLDR.DataClasses.PLCs.FunctionAreaSettings.IFASforExpansionModule)(functionAreaSettings)).MaxForAI1, 0);
                        break;
                    }
            }

            // Reads the signalType field as left by an earlier call. For Type B or Type C
            // thermocouples shown in Fahrenheit, the PV is treated as an unsigned word, because
            // those ranges can pass 32767 tenths of a degree.
            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))
            {
                if (strPVDatatype == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                {
                    pvdataType = "Word";
                }
            }

            // Temperature values are stored in tenths of a degree, so they are scaled to whole
            // degrees. Convert.ToInt32 rounds to the nearest integer, ties to even. For example,
            // -1000 becomes -100.
            if (strPVDatatype == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") ||
            strPVDatatype == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
            {
                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
            }
        }

        /// <summary>
        /// Decodes a process-variable channel from the raw cartridge settings bytes. The byte at
        /// index holds the data type in bits 4-5 and the signal type in bits 0-3. The ranges are
        /// read from fixed offsets that depend on whether index is 2. The results go to the ref
        /// parameters and to the shared PV fields. The array must reach at least offset 7 when
        /// index is 2 and offset 13 otherwise, or the reads throw IndexOutOfRangeException.
        /// </summary>
        protected void SetCHSettings(int index, ref string dataType, ref string signalType, byte[] arrAnalogCartridgeSettings)
        {
            // These localized strings are fetched once. Later equality checks then compare against
            // exactly the text stored in the fields.
            string strBinaryData = xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data");
            string strOptionalRange = xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range");
            string strFahrenheit = xmlResourceManager.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit");
            string strCelsius = xmlResourceManager.GetMLString("TEMP_MODULE_CELSIUS", "Celsius");
            // Masking with 0x30 isolates bits 4-5. 0x10 means optional range, 0x20 Celsius, 0x30
            // Fahrenheit, and 0x00 binary data.
            if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x10)
            {
                // The chained assignment writes the caller's dataType, strPVDatatype and
                // pvdataType together. pvdataType is replaced further down with Word or Interger.
                dataType = strPVDatatype = pvdataType = strOptionalRange;
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x30) == (0x20))
            {
                dataType = strPVDatatype = pvdataType = strCelsius;
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x30)
            {
                dataType = strPVDatatype = pvdataType = strFahrenheit;
            }
            else
            {
                dataType = strPVDatatype = pvdataType = strBinaryData;
            }
            //0000 -> 0 to 10V DC [Setting Cancel]
            //0001 -> 0 to 20mA DC
            //0010 -> 4 to 20mA DC
            //0011 -> thermocouple type K
            //0100 -> thermocouple type J
            //0101 -> thermocouple type R
            //0110 -> thermocouple type S
            //0111 -> thermocouple type B
            //1000 -> thermocouple type E
            //1001 -> thermocouple type T
            //1010 -> thermocouple type N
            //1011 -> thermocouple type C
            //1100 -> platinum temperature Pt100
            //1101 -> platinum temperature Pt1000
            //1110 -> nickel temperature Ni100
            //1111 -> nickel temperature Ni1000
            if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x01)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x02)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x03)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x04)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x05)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x06)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x07)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x08)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x09)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0A)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0B)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0C)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0D)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0E)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0F)
            {
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x80) == 0x80)
            {
                // This branch is reached only when the low nibble is 0, because nibbles 1 to 15
                // are all matched above. For example, 0x80 reads as Unused, while 0x00 or 0x10
                // falls through to 0 to 10V DC.
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            }
            else
            {
                // A zero nibble with bit 7 clear is the 0 to 10V DC signal type.
                this.signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
            }
            // Copies the decoded signal type back to the caller. The checks below use this ref
            // parameter, which now equals the field.
            signalType = this.signalType;
            // Index 2 takes its range from bytes 4-5 (minimum) and 6-7 (maximum). Every other
            // index uses bytes 10-11 and 12-13.
            byte[] convertarray = new byte[2];
            if (index == 2)
            {
                convertarray[0] = arrAnalogCartridgeSettings[4];
                convertarray[1] = arrAnalogCartridgeSettings[5];
            }
            else
            {
                convertarray[0] = arrAnalogCartridgeSettings[10];
                convertarray[1] = arrAnalogCartridgeSettings[11];
            }
            // The minimum is always read as a signed 16-bit value, whatever the data type.
            minAnalogCartridgeValue = BitConverter.ToInt16(convertarray, 0);
            // Local names for the Type B and Type C strings. Only these two thermocouples get a
            // wider maximum in Fahrenheit.
            string fourBytedata = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
            string tCData = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
            if (dataType == strFahrenheit)
            {
                // For Type B or C in Fahrenheit, the two maximum bytes are padded with two zero
                // bytes and read as a 32-bit value. The result is then unsigned, from 0 to 65535.
                // For example, 0xB8,0x88 gives 35000 instead of the signed -30536, and 3500
                // degrees after scaling.
                if (signalType == fourBytedata || signalType == tCData)
                {
                    convertarray = new byte[4];
                    if (index == 2)
                    {
                        convertarray[0] = arrAnalogCartridgeSettings[6];
                        convertarray[1] = arrAnalogCartridgeSettings[7];
                    }
                    else
                    {
                        convertarray[0] = arrAnalogCartridgeSettings[12];
                        convertarray[1] = arrAnalogCartridgeSettings[13];
                    }
                    convertarray[2] = 0;
                    convertarray[3] = 0;
                    maxAnalogCartridgeValue = BitConverter.ToInt32(convertarray, 0);
                }
                else
                {
                    // Fahrenheit with any other signal type keeps the signed 16-bit maximum.
                    convertarray = new byte[2];
                    if (index == 2)
                    {
                        convertarray[0] = arrAnalogCartridgeSettings[6];
                        convertarray[1] = arrAnalogCartridgeSettings[7];
                    }
                    else
                    {
                        convertarray[0] = arrAnalogCartridgeSettings[12];
                        convertarray[1] = arrAnalogCartridgeSettings[13];
                    }
                    maxAnalogCartridgeValue = BitConverter.ToInt16(convertarray, 0);

                }
            }
            else
            {
                // Binary, optional-range and Celsius channels read the maximum as signed 16-bit,
                // so their range runs from -32768 to 32767 before any scaling.
                convertarray = new byte[2];
                if (index == 2)
                {
                    convertarray[0] = arrAnalogCartridgeSettings[6];
                    convertarray[1] = arrAnalogCartridgeSettings[7];
                }
                else
                {
                    convertarray[0] = arrAnalogCartridgeSettings[12];
                    convertarray[1] = arrAnalogCartridgeSettings[13];
                }
                maxAnalogCartridgeValue = BitConverter.ToInt16(convertarray, 0);
            }

            // Sets the final PV data type. It is Word only for Type B or C in Fahrenheit, matching
            // the unsigned maximum read above, and Interger in every other case.
            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12"))
            {
                if (dataType == xmlResourceManager.GetMLString("TEMP_MODULE_FAHRENHEIT"))
                {
                    pvdataType = "Word";
                }
                else
                    pvdataType = "Interger";
            }
            else
                pvdataType = "Interger";


            // Only Celsius and Fahrenheit channels are divided by ten. Binary and optional-range
            // values stay as read.
            if (strPVDatatype == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") ||
             strPVDatatype == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
            {
                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
            }
        }

        /// <summary>
        /// Decodes a manipulated-variable output channel from the same settings byte layout and
        /// offsets as SetCHSettings. It writes the caller's dataType and mvsignalType and the
        /// mvDataType, mvSignalType and analogOutput min and max fields.
        /// </summary>
        protected void SetCHOutputSettings(int index, ref string dataType, ref string mvsignalType, byte[] arrAnalogCartridgeSettings)
        {
            string strBinaryData = xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data");
            string strOptionalRange = xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range");

            // For outputs only bit pattern 0x10 counts as optional range. Patterns 0x20 and 0x30
            // are shown as binary data here, not as temperature units.
            if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x10)
            {
                dataType = mvDataType = strOptionalRange;
            }
            else
            {
                dataType = mvDataType = strBinaryData;
            }
            //0000 -> 0 to 10V DC [Setting Cancel]
            //0001 -> 0 to 20mA DC
            //0010 -> 4 to 20mA DC
            //0011 -> thermocouple type K
            //0100 -> thermocouple type J
            //0101 -> thermocouple type R
            //0110 -> thermocouple type S
            //0111 -> thermocouple type B
            //1000 -> thermocouple type E
            //1001 -> thermocouple type T
            //1010 -> thermocouple type N
            //1011 -> thermocouple type C
            //1100 -> platinum temperature Pt100
            //1101 -> platinum temperature Pt1000
            //1110 -> nickel temperature Ni100
            //1111 -> nickel temperature Ni1000

            if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x01)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x02)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x03)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x04)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x05)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x06)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x07)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x08)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x09)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0A)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0B)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0C)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0D)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0E)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0f) == 0x0F)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x80) == 0x80)
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            }
            else
            {
                mvSignalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
            }
            // The caller receives the decoded signal type as text. mvSignalType keeps the same
            // string for the data-type choice below.
            mvsignalType = mvSignalType;
            // Both output limits are always signed 16-bit values and are never scaled, unlike the
            // input path.
            byte[] convertarray = new byte[2];
            if (index == 2)
            {
                convertarray[0] = arrAnalogCartridgeSettings[4];
                convertarray[1] = arrAnalogCartridgeSettings[5];
            }
            else
            {
                convertarray[0] = arrAnalogCartridgeSettings[10];
                convertarray[1] = arrAnalogCartridgeSettings[11];
            }
            analogOutputminValue = BitConverter.ToInt16(convertarray, 0);
            convertarray = new byte[2];
            if (index == 2)
            {
                convertarray[0] = arrAnalogCartridgeSettings[6];
                convertarray[1] = arrAnalogCartridgeSettings[7];
            }
            else
            {
                convertarray[0] = arrAnalogCartridgeSettings[12];
                convertarray[1] = arrAnalogCartridgeSettings[13];
            }
            analogOutputmaxValue = BitConverter.ToInt16(convertarray, 0);

            // mvDataType first holds the display text and is then replaced with a PV-style type.
            // Interger is used for binary data with a -10 to +10V DC signal and for any optional
            // range.
            if (mvDataType == strBinaryData && mvSignalType.Equals(xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC")))
            {
                mvDataType = "Interger";
            }
            else if (mvDataType == strOptionalRange)
            {
                mvDataType = "Interger";
            }
            else if (selectedModuleType == "FC6A-L03CN1")
            {
                // For this module type the result depends on the item selected in cmbAnalogOutput
                // when the call runs. Output AQ000 is signed Interger, and any other selected
                // output is Word.
                if (cmbAnalogOutput.SelectedItem.ToString().Equals("AQ000"))
                    mvDataType = "Interger";
                else
                    mvDataType = "Word";
            }
            else
                mvDataType = "Word";
        }

        /// <summary>
        /// Maps a numeric signal-type code from function-area data to its localized display text.
        /// Code 0 and any value outside 1 to 23 give Unused.
        /// </summary>
        protected string SetSignalTypeFromFASData(int value)
        {
            // The default string covers every code that no case matches.
            string txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            switch (value)
            {
                case 1:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
                    break;
                case 2:
                    txtvalue = xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC");
                    break;
                case 3:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
                    break;
                case 4:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
                    break;
                case 5:
                    // For the signal types that the settings nibble also encodes (0 to 20mA DC, 4
                    // to 20mA DC and the thermocouple and RTD types), the code here is the nibble
                    // plus 2. For example, Type K is nibble 3 and code 5. Code 2 is the -10 to
                    // +10V DC signal, which the nibble decoding does not produce.
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
                    break;
                case 6:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
                    break;
                case 7:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
                    break;
                case 8:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
                    break;
                case 9:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
                    break;
                case 10:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
                    break;
                case 11:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
                    break;
                case 12:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
                    break;
                case 13:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
                    break;
                case 14:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
                    break;
                case 15:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
                    break;
                case 16:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
                    break;
                case 17:
                    txtvalue = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
                    break;
                case 18:
                    // Codes 18 to 23 cover thermistor, resistance and expansion current inputs,
                    // which have no equivalent in the cartridge nibble decoding.
                    txtvalue = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor");
                    break;
                case 19:
                    txtvalue = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor");
                    break;
                case 20:
                    txtvalue = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)");
                    break;
                case 21:
                    txtvalue = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter");
                    break;
                case 22:
                    txtvalue = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC");
                    break;
                case 23:
                    txtvalue = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC");
                    break;
            }
            return txtvalue;
        }
        /// <summary>
        /// Maps a numeric data-type code to its display text. For code 2 the result also depends on
        /// the selected module and on the signal type, which is compared as the exact localized
        /// text that SetSignalTypeFromFASData returns.
        /// </summary>
        protected string SetDataTypeFromFASData(int value,string signalType)
        {
            // Binary data is both the code 0 result and the result for any unknown code.
            string txtvalue = xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data");
            switch (value)
            {
                case 0:
                    txtvalue = xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data");
                    break;
                case 1:
                    txtvalue = xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range");
                    break;
                case 2:
                    // Only module FC6A-J8CU1 can report resistance. On every other module, code 2
                    // is Celsius.
                    if (selectedModuleType == "FC6A-J8CU1")
                    {
                        if ((signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor"))
                            || (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter")))
                        {
                            // PTC Thermistor (code 19) and Ohm meter (code 21) measure resistance,
                            // so they are shown in ohms. PTC Thermistor (Threshold) is a different
                            // string and gets Celsius.
                            txtvalue = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)");
                        }
                        else
                            txtvalue = xmlResourceManager.GetMLString("TEMP_MODULE_CELSIUS", "Celsius");
                    }
                    else
                        txtvalue = xmlResourceManager.GetMLString("TEMP_MODULE_CELSIUS", "Celsius");
                    break;
                case 3:
                    // Code 3 is Fahrenheit. Its fallback text includes the degree sign, unlike the
                    // Fahrenheit fallback used in the comparisons above.
                    txtvalue = xmlResourceManager.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit (°F)");
                    break;
            }
            return txtvalue;
        }
    }
}
