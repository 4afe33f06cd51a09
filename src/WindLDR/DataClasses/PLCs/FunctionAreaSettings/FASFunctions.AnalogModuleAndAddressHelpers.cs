/*
 * Turns per-channel analog module settings into bytes of a parameter image and converts address
 * values between 16-bit and 32-bit forms. GetParametersForChannel derives a channel's signal data
 * type, integer or word data type and min/max range, and its outputs match the inputs of
 * StoreBinaryCodesForAnalogModule, which packs them with a sampling flag and a signal code from
 * GetSignalTypeByte into fixed offsets of a caller-supplied byte array. Thermistor constants go to
 * a separate block of the same array. The address helpers keep an all-ones value as a sentinel
 * across widths and check other values against a PLC's range through the shared TagValidator
 * instance.
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using WindLDR.DataClasses.Instructions.MacroInstructions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FASFunctions 
    {
        /// <summary>
        /// Fills the four ref outputs from the module's data type for the channel, refined by
        /// module type, channel index or signal type. For the temperature data types, a signal type
        /// not listed in the inner switch leaves min and max as the caller passed them, though the
        /// two type outputs are still set.
        /// </summary>
        private void GetParametersForChannel(ValterenAnalogModule valterenAnalogModule, int channelIndex,
                                             ref FC6AExpansionModuleSignalDataType signalDataType,
                                             ref Int16 min, ref Int16 max,
                                             ref FC6AExpansionModuleDataType dataType)
        {
            // The outer switch chooses the family of settings; the inner tests then pick the exact
            // range, so every path sets the two type outputs.
            switch (valterenAnalogModule.GetDataType(channelIndex))
            {
                // For binary data, the module type decides the range, and the settings that pair
                // WORD with max -1 differ from the INTEGER 0..4095 default.
                case ValterenAnalogModule.Data_Type.BINARY_DATA: 
                    if (valterenAnalogModule.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1 ||
                        valterenAnalogModule.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1 ||
                        valterenAnalogModule.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1)
                    {
                        // On these three module types, only channel index 2 gets the integer
                        // range; every other index of these modules is reported as WORD.
                        if (2 == channelIndex)
                        {
                            signalDataType = FC6AExpansionModuleSignalDataType.BINARY_DATA; 
                            dataType = FC6AExpansionModuleDataType.INTEGER;
                            min = 0;
                            max = 4095;
                        }
                        else
                        {
                            signalDataType = FC6AExpansionModuleSignalDataType.BINARY_DATA;
                            // With WORD, max is -1, which StoreBinaryCodesForAnalogModule writes
                            // as the byte pair 0xFF, 0xFF.
                            dataType = FC6AExpansionModuleDataType.WORD;
                            min = 0;
                            max = -1;
                        }
                    }
                    else if (valterenAnalogModule.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1 ||
                             valterenAnalogModule.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1)
                    {
                        signalDataType = FC6AExpansionModuleSignalDataType.BINARY_DATA;
                        dataType = FC6AExpansionModuleDataType.INTEGER;
                        min = 0;
                        max = 4095;
                    }
                    else if (valterenAnalogModule.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1)
                    {
                        // This module's range depends on the channel's signal type: voltage input
                        // gets a signed range, any other signal gets 0..4095.
                        if (valterenAnalogModule.GetSignalType(channelIndex) == ValterenAnalogModule.Signal_Type.VOLTAGE_INPUT)
                        {
                            signalDataType = FC6AExpansionModuleSignalDataType.BINARY_DATA;
                            dataType = FC6AExpansionModuleDataType.INTEGER;
                            // Signed range example: -2048 is stored low byte 0x00 then high byte
                            // 0xF8, and 2047 as 0xFF then 0x07.
                            min = -2048;
                            max = 2047;
                        }
                        else
                        {
                            signalDataType = FC6AExpansionModuleSignalDataType.BINARY_DATA;
                            dataType = FC6AExpansionModuleDataType.INTEGER;
                            min = 0;
                            max = 4095;
                        }
                    }
                    else if (valterenAnalogModule.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1)
                    {
                        // This module type is reported as WORD for every channel, with no
                        // channel-index check.
                        signalDataType = FC6AExpansionModuleSignalDataType.BINARY_DATA;
                        dataType = FC6AExpansionModuleDataType.WORD;
                        min = 0;
                        max = -1;
                    }
                    else
                    {
                        // Any module type not matched above falls back to INTEGER 0..4095.
                        signalDataType = FC6AExpansionModuleSignalDataType.BINARY_DATA;
                        dataType = FC6AExpansionModuleDataType.INTEGER;
                        min = 0;
                        max = 4095;
                    }
                    break;

                case ValterenAnalogModule.Data_Type.OPTIONAL_RANGE:
                    signalDataType = FC6AExpansionModuleSignalDataType.OPTIONAL_RANGE;
                    dataType = FC6AExpansionModuleDataType.INTEGER;
                    // The user-set limits are taken from the module as they are; the Int16 cast
                    // keeps only their low 16 bits when unchecked, so a limit outside
                    // -32768..32767 would wrap.
                    min = (Int16)valterenAnalogModule.GetMinimumValue(channelIndex);
                    max = (Int16)valterenAnalogModule.GetMaximumValue(channelIndex);
                    break;

                case ValterenAnalogModule.Data_Type.CELSIUS:
                    // Celsius uses fixed limits per sensor signal type; both NI types share one
                    // range.
                    signalDataType = FC6AExpansionModuleSignalDataType.CELSIUS_OHM;
                    dataType = FC6AExpansionModuleDataType.INTEGER;
                    // Matched by signal type only; the module type plays no part here.
                    switch (valterenAnalogModule.GetSignalType(channelIndex))
                    {
                        case ValterenAnalogModule.Signal_Type.TYPE_K:
                            min = -2000;
                            max = 13000;
                            break;

                        case ValterenAnalogModule.Signal_Type.TYPE_J:
                            min = -2000;
                            max = 10000;
                            break;

                        case ValterenAnalogModule.Signal_Type.TYPE_T:
                            min = -2000;
                            max = 4000;
                            break;

                        case ValterenAnalogModule.Signal_Type.PT_100:
                            min = -2000;
                            max = 8500;
                            break;

                        case ValterenAnalogModule.Signal_Type.PT_1000:
                            min = -2000;
                            max = 6000;
                            break;

                        case ValterenAnalogModule.Signal_Type.NI_100:
                        case ValterenAnalogModule.Signal_Type.NI_1000:
                            min = -600;
                            max = 1800;
                            break;
                    }
                    break;

                case ValterenAnalogModule.Data_Type.FAHRENHEIT:
                    // Fahrenheit mirrors the Celsius table with its own fixed limits per signal
                    // type.
                    signalDataType = FC6AExpansionModuleSignalDataType.FAHRENHEIT;
                    dataType = FC6AExpansionModuleDataType.INTEGER;
                    switch (valterenAnalogModule.GetSignalType(channelIndex))
                    {
                        case ValterenAnalogModule.Signal_Type.TYPE_K:
                            min = -3280;
                            max = 23720;
                            break;

                        case ValterenAnalogModule.Signal_Type.TYPE_J:
                            min = -3280;
                            max = 18320;
                            break;

                        case ValterenAnalogModule.Signal_Type.TYPE_T:
                            min = -3280;
                            max = 7520;
                            break;

                        case ValterenAnalogModule.Signal_Type.PT_100:
                            min = -3280;
                            max = 15620;
                            break;

                        case ValterenAnalogModule.Signal_Type.PT_1000:
                            min = -3280;
                            max = 11120;
                            break;

                        case ValterenAnalogModule.Signal_Type.NI_100:
                        case ValterenAnalogModule.Signal_Type.NI_1000:
                            min = -760;
                            max = 3560;
                            break;
                    }
                    break;

                // A channel with no data type set, or any unknown value, ends up as binary INTEGER
                // with min and max both 0.
                case ValterenAnalogModule.Data_Type.NOT_SETTING:
                default:
                    signalDataType = FC6AExpansionModuleSignalDataType.BINARY_DATA;
                    dataType = FC6AExpansionModuleDataType.INTEGER;
                    min = 0;
                    max = 0;
                    break;
            }
        }

        /// <summary>
        /// Writes one channel's settings into two blocks of the array: a two-byte group in the
        /// parameter 04 block and a six-byte group in the parameter 07 block, each placed at its
        /// block offset plus channelIndex times that block's per-channel stride. The array is
        /// indexed directly, so it must be long enough for the highest channel.
        /// </summary>
        private void StoreBinaryCodesForAnalogModule(ref byte[] expansionModuleCodes, int channelIndex, 
                                                     FC6AExpansionModuleDataType dataType,
                                                     FC6AExpansionModuleSamplingTime samplingTime,
                                                     FC6AExpansionModuleSignalDataType signalDataType,
                                                     FC6AExpansionModuleSignalType signalType, Int16 min, Int16 max)
        {
            //first byte): big or little endian and sampling setting
            byte firstByte = 0;
            // The flag bits are ORed into one byte: WORD and NON_STANDARD sampling add their enum
            // values, and INTEGER with standard sampling leaves the byte 0.
            if (FC6AExpansionModuleDataType.WORD == dataType)
            {
                firstByte |= (byte)FC6AExpansionModuleDataType.WORD;
            }
            if (FC6AExpansionModuleSamplingTime.NON_STANDARD == samplingTime)
            {
                firstByte |= (byte)FC6AExpansionModuleSamplingTime.NON_STANDARD;
            }

            // The first byte of the channel's parameter 04 pair takes the flags; the next byte
            // holds the signal data type and signal type ORed into one byte, so their enum values
            // must use separate bits.
            expansionModuleCodes[ValterenAnalogModule.P_ANALOG_MODULE_PARAMETER_04_OFFSET + channelIndex * ValterenAnalogModule.ANALOG_MODULE_CHANNEL_PARAM_04_BYTES] = firstByte;

            //parameter 05
            expansionModuleCodes[ValterenAnalogModule.P_ANALOG_MODULE_PARAMETER_04_OFFSET + channelIndex * ValterenAnalogModule.ANALOG_MODULE_CHANNEL_PARAM_04_BYTES + 1] = (byte)((byte)signalDataType | (byte)signalType);

            //parameter 07              
            expansionModuleCodes[ValterenAnalogModule.P_ANALOG_MODULE_PARAMETER_07_OFFSET + channelIndex * ValterenAnalogModule.ANALOG_MODULE_CHANNEL_PARAM_07_BYTES] = (byte)(min & 0xff);
            // Min and max are stored low byte first. Shifting an Int16 promotes it to int with its
            // sign kept, so the mask gives the right high byte for negatives: -2000 yields 0x30,
            // 0xF8.
            expansionModuleCodes[ValterenAnalogModule.P_ANALOG_MODULE_PARAMETER_07_OFFSET + channelIndex * ValterenAnalogModule.ANALOG_MODULE_CHANNEL_PARAM_07_BYTES + 1] = (byte)((min >> 8) & 0xff);

            expansionModuleCodes[ValterenAnalogModule.P_ANALOG_MODULE_PARAMETER_07_OFFSET + channelIndex * ValterenAnalogModule.ANALOG_MODULE_CHANNEL_PARAM_07_BYTES + 2] = (byte)(max & 0xff);
            expansionModuleCodes[ValterenAnalogModule.P_ANALOG_MODULE_PARAMETER_07_OFFSET + channelIndex * ValterenAnalogModule.ANALOG_MODULE_CHANNEL_PARAM_07_BYTES + 3] = (byte)((max >> 8) & 0xff);
            // The last two bytes of the six-byte channel group are always cleared.
            expansionModuleCodes[ValterenAnalogModule.P_ANALOG_MODULE_PARAMETER_07_OFFSET + channelIndex * ValterenAnalogModule.ANALOG_MODULE_CHANNEL_PARAM_07_BYTES + 4] = 0;
            expansionModuleCodes[ValterenAnalogModule.P_ANALOG_MODULE_PARAMETER_07_OFFSET + channelIndex * ValterenAnalogModule.ANALOG_MODULE_CHANNEL_PARAM_07_BYTES + 5] = 0;
            
        }
        /// <summary>
        /// Stores three 16-bit thermistor constants, low byte first, in six-byte groups starting at
        /// fixed offset 70. For example, channel 1 uses bytes 76 to 81, with R0 at 76-77, B at
        /// 78-79 and T0 at 80-81.
        /// </summary>
        private void StoreBinaryCodesForThermistor(ref byte[] expansionModuleCodes, int channelIndex, UInt16 thermistorR0, Int16 thermistorB, Int16 thermistorT0)
        {
            expansionModuleCodes[70 + channelIndex * 6] = (byte)(thermistorR0 & 0xff);
            expansionModuleCodes[70 + channelIndex * 6 + 1] = (byte)((thermistorR0>>8) & 0xff);

            expansionModuleCodes[70 + channelIndex * 6 + 2] = (byte)(thermistorB & 0xff);
            expansionModuleCodes[70 + channelIndex * 6 + 3] = (byte)((thermistorB >> 8) & 0xff);

            expansionModuleCodes[70 + channelIndex * 6 + 4] = (byte)(thermistorT0 & 0xff);
            expansionModuleCodes[70 + channelIndex * 6 + 5] = (byte)((thermistorT0>>8) & 0xff);
        }
       
        /// <summary>
        /// Maps the analog module type to the expansion module type code; two pairs of input types
        /// share a target, and any unlisted type gets the same code as the first pair.
        /// </summary>
        private FC6AExpansionModuleType GetModuleTypeByte(ValterenAnalogModule.Analog_Module_Type valterenModuleType)
        {
            FC6AExpansionModuleType fc6AExpansionModuleType;
            switch (valterenModuleType)
            {                
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
                    fc6AExpansionModuleType = FC6AExpansionModuleType.ANALOG_FC6AL03CNx;
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
                    fc6AExpansionModuleType = FC6AExpansionModuleType.ANALOG_FC6AJ2Cx;
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                    fc6AExpansionModuleType = FC6AExpansionModuleType.ANALOG_FC6AJ4CNx;
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                    fc6AExpansionModuleType = FC6AExpansionModuleType.ANALOG_FC6AJ8Ax;
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
                    fc6AExpansionModuleType = FC6AExpansionModuleType.ANALOG_FC6AJ8CUx;
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
                    fc6AExpansionModuleType = FC6AExpansionModuleType.ANALOG_FC6AK2Ax;
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
                    fc6AExpansionModuleType = FC6AExpansionModuleType.ANALOG_FC6AK4Ax;
                    break;
                default:
                    fc6AExpansionModuleType = FC6AExpansionModuleType.ANALOG_FC6AL03CNx;
                    break;
            }

            return fc6AExpansionModuleType;
        }

        /// <summary>
        /// Maps a channel signal type to its signal code. Only voltage input depends on the module:
        /// the module type that GetParametersForChannel gives a signed -2048..2047 range gets
        /// VOLTAGE_10_10V, and all others get VOLTAGE_0_10V.
        /// </summary>
        private FC6AExpansionModuleSignalType GetSignalTypeByte(ValterenAnalogModule.Analog_Module_Type moduleType, ValterenAnalogModule.Signal_Type signalType)
        {
            FC6AExpansionModuleSignalType fc6AExpansionModuleSignalType;
            switch (signalType)
            {
                case ValterenAnalogModule.Signal_Type.NOT_USED:
                    fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.UNUSED;
                    break;
                case ValterenAnalogModule.Signal_Type.VOLTAGE_INPUT:
                    if (moduleType == ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1)
                    {
                        fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.VOLTAGE_10_10V;
                    }
                    else
                    {
                        fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.VOLTAGE_0_10V;
                    }
                    
                    break;
                case ValterenAnalogModule.Signal_Type.CURRENT_INPUT:
                    fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.CURRENT_4_20MA;                    
                    break;
                case ValterenAnalogModule.Signal_Type.TYPE_K:
                    fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.K_TYPE_TC;                    
                    break;
                case ValterenAnalogModule.Signal_Type.TYPE_J:
                    fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.J_TYPE_TC;
                    break;
                case ValterenAnalogModule.Signal_Type.TYPE_T:
                    fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.T_TYPE_TC;
                    break;
                case ValterenAnalogModule.Signal_Type.PT_100:
                    fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.PT100_RTD;
                    break;
                case ValterenAnalogModule.Signal_Type.PT_1000:
                    fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.PT1000_RTD;
                    break;
                case ValterenAnalogModule.Signal_Type.NI_100:
                    fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.NI100_RTD;
                    break;
                case ValterenAnalogModule.Signal_Type.NI_1000:
                    fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.NI1000_RTD;
                    break;
                // Unknown signal types are written as UNUSED, the same as NOT_USED.
                default:
                    fc6AExpansionModuleSignalType = FC6AExpansionModuleSignalType.UNUSED;
                    break;
            }

            return fc6AExpansionModuleSignalType;
        }
                     
        /// <summary>
        /// Returns the address unchanged when no PLC is named. Otherwise it returns the address
        /// only if the PLC range check accepts it, and 0 if not, so 0 also stands for a rejected
        /// address.
        /// </summary>
        private UInt16 ConvertAddress16to16(UInt16 value,string plc = "", EnumOperandTypes operandType = EnumOperandTypes.None)
        {
            // With no PLC to check against, no range check is run at all.
            if (plc == "") { return value; }

            // 65535 is passed through before validation, so this sentinel is never range-checked.
            if(value == 65535) { return 65535; }            

            // The device name is the operand type prefix followed by the decimal number, the form
            // the validator checks.
            string strDeviceName = GlobalFunctions.GetOperandTypePrefix(operandType) + value.ToString();

            // Only a result of exactly 1 counts as valid; any changes the validator makes to the
            // name through the ref argument are discarded.
            if (1 != TagValidator.Instance.ValidateAllocationNumberByPLCRange(plc, ref strDeviceName)) { return 0; }
                        
            return value;
        }
        /// <summary>
        /// Widens a 16-bit address to 32 bits, mapping the 65535 sentinel to 4294967295 whether or
        /// not a PLC is given; other values keep their number.
        /// </summary>
        private UInt32 ConvertAddress16to32(UInt16 value, string plc = "", EnumOperandTypes operandType = EnumOperandTypes.None)
        {
            if (plc == "")
            {
                return (value == 65535) ? 4294967295 : (UInt32)value;
            }

            if (value == 65535) { return 4294967295; }

            
            string strDeviceName = GlobalFunctions.GetOperandTypePrefix(operandType) + value.ToString();

            // A rejected address becomes 0, as in the 16-bit version.
            if (1 != TagValidator.Instance.ValidateAllocationNumberByPLCRange(plc, ref strDeviceName)) { return 0; }

            return value;
        }
        /// <summary>
        /// Narrows a 32-bit address, mapping 4294967295 to 65535. In the no-PLC path, other values
        /// above 65535 keep only their low 16 bits, e.g. 65537 becomes 1.
        /// </summary>
        private UInt16 ConvertAddress32to16(UInt32 value,string plc = "", EnumOperandTypes operandType = EnumOperandTypes.None)
        {
            if (plc == "")
            {
                return (UInt16)((value == 4294967295) ? 65535 : value);
            }

            if (value == 4294967295) { return 65535; }

            string strDeviceName = GlobalFunctions.GetOperandTypePrefix(operandType) + value.ToString();

            // The validator sees the full 32-bit number before the cast, so a value above 65535 is
            // checked as written and only then narrowed on return.
            if (1 != TagValidator.Instance.ValidateAllocationNumberByPLCRange(plc, ref strDeviceName)) { return 0; }
                        
            return (UInt16)value;
        }

        /// <summary>
        /// Same narrowing as the overload above, but a failed range check sets outOfPLCrange and
        /// still returns the narrowed value instead of 0, so the caller decides what to do.
        /// </summary>
        private UInt16 ConvertAddress32to16(UInt32 value, string plc, EnumOperandTypes operandType, out bool outOfPLCrange)
        {
            // The flag is cleared first, so the no-PLC and sentinel paths report in range.
            outOfPLCrange = false;

            if (plc == "")
            {
                return (UInt16)((value == 4294967295) ? 65535 : value);
            }
            if (value == 4294967295) { return 65535; }

            string strDeviceName = GlobalFunctions.GetOperandTypePrefix(operandType) + value.ToString();

            if (1 != TagValidator.Instance.ValidateAllocationNumberByPLCRange(plc, ref strDeviceName))
            {
                outOfPLCrange = true;
            }

            // Returned whether or not the check passed; for example 70000 comes back as 4464 with
            // the flag set by the validator result only.
            return (UInt16)value;
        }

        #region String Manipulation

        /// <summary>
        /// Builds a string by reading each byte as the char with the same code, stopping at the
        /// first zero byte or at the end of the array. An empty array, or one starting with 0,
        /// yields an empty string.
        /// </summary>
        private string GetStringFromByteArray(byte[] byteArray)
        {
            string outputString = string.Empty;
            for (int i = 0; i < byteArray.Length; i++)
            {
                if (byteArray[i] == 0) { break; }
                outputString += ((char)byteArray[i]);
            }
            return outputString;
        }

        #endregion

       
        /// <summary>
        /// Expands a special-input byte and a comparison-output byte into a 32-bit and a 64-bit
        /// value, each assembled from a byte array read by BitConverter in machine byte order.
        /// </summary>
        private void ProcessSpecialInputHSCOutput(byte byteSpecialInput, byte byteHSCComparisonOutput, ref UInt32 specialInput, ref UInt64 hscComparisonOutput)
        {
            byte[] byteSpecial = new byte[4];
            byte[] byteHSC = new byte[8];
             
            
            // The test holds whenever the two highest bits of the input byte are both set, since
            // the 0xd0 case implies the 0xc0 case.
            if (((byteSpecialInput & 0xd0) == 0xd0) || ((byteSpecialInput & 0xc0) == 0xc0))
            {
                // In that case bit 3 is also set in the stored input byte and byte 2 becomes 16.
                // For example, input 0xE0 gives bytes E8, FF, 10, 00, which on a little-endian
                // machine read as 0x0010FFE8.
                byteSpecialInput |= 8;
                byteSpecial[2] = 16;
            }
            else
            {
                byteSpecial[2] = Convert.ToByte(0);
            }
            byteSpecial[0] = byteSpecialInput;
            byteSpecial[1] = 255;
            byteSpecial[3] = 0;

            // This uses the input after bit 3 may have been set, but bit 3 is outside the 0xe0
            // mask, so the result depends only on the original top three bits.
            if ((byteSpecialInput & 0xe0) == 0xe0)
            {
                byteHSC[0] = byteHSCComparisonOutput;
                byteHSC[1] = 0;                
            }
            else
            {
                // Without all three top bits set, the low two bytes are 0xFF, making the whole
                // 64-bit value all ones.
                byteHSC[0] = 255;
                byteHSC[1] = 255;
            }
            // Bytes 2 to 7 are always 0xFF. With the top three bits set, the value on a
            // little-endian machine is 0xFFFFFFFFFFFF00xx, where xx is the comparison-output byte.
            byteHSC[2] = 255; byteHSC[3] = 255; byteHSC[4] = 255; byteHSC[5] = 255; byteHSC[6] = 255; byteHSC[7] = 255;

            specialInput = BitConverter.ToUInt32(byteSpecial, 0);
            hscComparisonOutput = BitConverter.ToUInt64(byteHSC, 0);
        }

    }
}
