/*
 * Keeps one PLC model's function-area settings as a flat byte array and syncs it with the class's
 * typed members, so the same settings can be edited as properties or handled as raw bytes.
 * InitializeFASSettings fills the array with defaults from the configuration and PLC-type helpers,
 * then calls FASToDataMembers so the members match those bytes. DataMembersToFAS writes the
 * members back to the array at fixed offsets, which must match the offsets FASToDataMembers reads.
 * The analog-input type byte packs a data type (mask 0x30) and a signal type (mask 0x0F), and the
 * get/set helpers near the end change one field while keeping the other. CheckFunctionAreaSettings
 * records a firmware code and runs the analog-cartridge filter check.
 */
using System;

using WindLDR.Globals.Functions;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using TCE.ICore;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Settings holder for the FT1J, built on the shared FTXJ base. The array and most members and
    /// offset fields it uses are inherited.
    /// </summary>
    public class FAS_FT1J : FAS_FTXJ_Base, IFASforExpansionModule
    {
        // Constructor
        public FAS_FT1J(int plcType)
            : base(plcType)
        {
        }

        //To be called only after initialialing the DataMembers in the ctor, with default values
        public override void InitializeFunctionAreaSetting()
        {
            // Rebuilds the whole array from defaults, discarding any earlier settings.
            InitializeFASSettings();
        }

        /// <summary>
        /// Builds a new settings array of functionAreaSize bytes and fills in default values. It
        /// ends by loading them into the members, so after it returns the array and the properties
        /// agree.
        /// </summary>
        public override void InitializeFASSettings()
        {
            // A new byte array is all zeros, so any byte not set below stays 0. Examples are bytes
            // 4 to 7 and the second timer-interrupt byte.
            arrFunctionAreaSettings = new byte[functionAreaSize];//Full functionAreaSize as of now; Size can be lesser while sending to PLC.

            arrFunctionAreaSettings[0] = 0xFF; // Stop Input

            arrFunctionAreaSettings[1] = 0xFF; // Reset Input

            arrFunctionAreaSettings[2] = 0x00; // PLC Operation at Fatal Error : 0-STOP

            arrFunctionAreaSettings[3] = 0; // PLC Operation at Power Off, set in DataMembersToFAS()

            // Internal Relay and Shift Register operand ranges: unused
            uint unusedOperand = uint.MaxValue;
            // Index takes the values 8, 12, 16 and 20, giving four 4-byte fields: internal relay
            // first and last, then shift register first and last. These are the same offsets
            // DataMembersToFAS writes, and uint.MaxValue is split into bytes with the low word's
            // low byte first.
            for (int index = 8; index < 24; index += 4)
            {
                arrFunctionAreaSettings[index] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(unusedOperand));
                arrFunctionAreaSettings[index + 1] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(unusedOperand));
                arrFunctionAreaSettings[index + 2] = GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD(unusedOperand));
                arrFunctionAreaSettings[index + 3] = GlobalFunctions.HIBYTE(GlobalFunctions.HIWORD(unusedOperand));
            }

            //Set data register to the default values
            Tuple<int, int> drDefaultAddresses = PLCTypeDependentFunctionality.Instance.GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType.Range1);
            // Item1 is the first data register and Item2 the last, taken from backup Range1. The
            // cast to ushort drops everything above 16 bits; for example, 70000 would be stored as
            // 4464.
            arrFunctionAreaSettings[24] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD((ushort)drDefaultAddresses.Item1));
            arrFunctionAreaSettings[25] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD((ushort)drDefaultAddresses.Item1));
            arrFunctionAreaSettings[26] = GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD((ushort)drDefaultAddresses.Item1));
            arrFunctionAreaSettings[27] = GlobalFunctions.HIBYTE(GlobalFunctions.HIWORD((ushort)drDefaultAddresses.Item1));

            arrFunctionAreaSettings[28] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD((ushort)drDefaultAddresses.Item2));
            arrFunctionAreaSettings[29] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD((ushort)drDefaultAddresses.Item2));
            arrFunctionAreaSettings[30] = GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD((ushort)drDefaultAddresses.Item2));
            arrFunctionAreaSettings[31] = GlobalFunctions.HIBYTE(GlobalFunctions.HIWORD((ushort)drDefaultAddresses.Item2));

            //Set Counter operand range
            PLCRange counterRange = ConfigurationManager.Instance.GetOperandTagRange(GlobalFunctions.PLCType, EnumOperandTypes.Counter, 0);
            // The counter range is looked up with the global PLC type, not the plcType given to
            // the constructor. Like the data registers, each bound is cut to 16 bits before it is
            // split into four bytes.
            arrFunctionAreaSettings[32] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD((ushort)counterRange.StartRange));
            arrFunctionAreaSettings[33] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD((ushort)counterRange.StartRange));
            arrFunctionAreaSettings[34] = GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD((ushort)counterRange.StartRange));
            arrFunctionAreaSettings[35] = GlobalFunctions.HIBYTE(GlobalFunctions.HIWORD((ushort)counterRange.StartRange));
            
            arrFunctionAreaSettings[36] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD((ushort)counterRange.EndRange));
            arrFunctionAreaSettings[37] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD((ushort)counterRange.EndRange));
            arrFunctionAreaSettings[38] = GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD((ushort)counterRange.EndRange));
            arrFunctionAreaSettings[39] = GlobalFunctions.HIBYTE(GlobalFunctions.HIWORD((ushort)counterRange.EndRange));

            // Set Input filters (8 inputs) for 8Input Filter Group
            for (int i = 0; i < 8; i++)
            {
                // Only the first 8 filter bytes get a default. DataMembersToFAS writes these same
                // 8 and zeroes the rest of InputFilters.
                arrFunctionAreaSettings[_addrInputFilters + i] = 3;
            }

            arrFunctionAreaSettings[_addrWatchDogTimer] = 4;
          
            arrFunctionAreaSettings[_addrEndian] = 0;
            // Only the first of the two timer-interrupt bytes is set here. The second is already 0
            // from the array allocation.
            arrFunctionAreaSettings[_addrTimerInterruptInterval] = 0;

            for (int i = 0; i < 5; i++)
            {
                // Five HSC channels, 0 to 4, matching the five 16-byte blocks that
                // DataMembersToFAS and FASToDataMembers copy.
                SetDefaultHSCSettings(i);
            }

            arrFunctionAreaSettings[_addrFilterForAI0] = 10; // By default these filters are ON
            arrFunctionAreaSettings[_addrTypeForAI0] = 2;

            int maxRange;
            int minRange;
            // The min/max for AI0 come from the PLC-type helper and are cast to UInt16. In an
            // unchecked context, -1 would become 65535.
            PLCTypeDependentFunctionality.Instance.GetConfigurableResolutionForAIBinaryData(0, out minRange, out maxRange);
            arrFunctionAreaSettings[_addrMinForAI0] = GlobalFunctions.LOWBYTE((UInt16)minRange);
            arrFunctionAreaSettings[_addrMinForAI0 + 1] = GlobalFunctions.HIBYTE((UInt16)minRange);
            arrFunctionAreaSettings[_addrMaxForAI0] = GlobalFunctions.LOWBYTE((UInt16)maxRange);
            arrFunctionAreaSettings[_addrMaxForAI0 + 1] = GlobalFunctions.HIBYTE((UInt16)maxRange);
            // The upper two bytes after the 16-bit max are cleared. DataMembersToFAS never writes
            // them, so they keep this value.
            arrFunctionAreaSettings[_addrMaxForAI0 + 2] = arrFunctionAreaSettings[_addrMaxForAI0 + 3] = 0;

            arrFunctionAreaSettings[_addrFilterForAI1] = 10; // By default these filters are ON
            arrFunctionAreaSettings[_addrTypeForAI1] = 2;

            PLCTypeDependentFunctionality.Instance.GetConfigurableResolutionForAIBinaryData(1, out minRange, out maxRange);
            arrFunctionAreaSettings[_addrMinForAI1] = GlobalFunctions.LOWBYTE((UInt16)minRange);
            arrFunctionAreaSettings[_addrMinForAI1 + 1] = GlobalFunctions.HIBYTE((UInt16)minRange);
            arrFunctionAreaSettings[_addrMaxForAI1] = GlobalFunctions.LOWBYTE((UInt16)maxRange);
            arrFunctionAreaSettings[_addrMaxForAI1 + 1] = GlobalFunctions.HIBYTE((UInt16)maxRange);
            arrFunctionAreaSettings[_addrMaxForAI1 + 2] = arrFunctionAreaSettings[_addrMaxForAI1 + 3] = 0;

            arrFunctionAreaSettings[_addrReserved1ForAQ0] = 0;
            arrFunctionAreaSettings[_addrTypeForAQ0] = 2;
            // The AQ range is fixed rather than looked up. 4095 is 0x0FFF, stored low byte first.
            UInt16 minAQRange = 0; UInt16 maxAQRange = 4095; //AQ port's range
            arrFunctionAreaSettings[_addrMinForAQ0] = GlobalFunctions.LOWBYTE(minAQRange);
            arrFunctionAreaSettings[_addrMinForAQ0 + 1] = GlobalFunctions.HIBYTE(minAQRange);
            arrFunctionAreaSettings[_addrMaxForAQ0] = GlobalFunctions.LOWBYTE(maxAQRange);
            arrFunctionAreaSettings[_addrMaxForAQ0 + 1] = GlobalFunctions.HIBYTE(maxAQRange);
            arrFunctionAreaSettings[_addrMaxForAQ0 + 2] = arrFunctionAreaSettings[_addrMaxForAQ0 + 3] = 0;

            arrFunctionAreaSettings[_addrReserved1ForAQ1] = 0;
            arrFunctionAreaSettings[_addrTypeForAQ1] = 2;
            arrFunctionAreaSettings[_addrMinForAQ1] = GlobalFunctions.LOWBYTE(minAQRange);
            arrFunctionAreaSettings[_addrMinForAQ1 + 1] = GlobalFunctions.HIBYTE(minAQRange);
            arrFunctionAreaSettings[_addrMaxForAQ1] = GlobalFunctions.LOWBYTE(maxAQRange);
            arrFunctionAreaSettings[_addrMaxForAQ1 + 1] = GlobalFunctions.HIBYTE(maxAQRange);
            arrFunctionAreaSettings[_addrMaxForAQ1 + 2] = arrFunctionAreaSettings[_addrMaxForAQ1 + 3] = 0;

            
            // The same value goes to all five special input groups. FASToDataMembers loads it into
            // SpecialInputGroup1 to SpecialInputGroup5.
            byte xChecked = 65;
            arrFunctionAreaSettings[_addrSpecialInputGroup1] = xChecked;
            arrFunctionAreaSettings[_addrSpecialInputGroup2] = xChecked;
            arrFunctionAreaSettings[_addrSpecialInputGroup3] = xChecked;
            arrFunctionAreaSettings[_addrSpecialInputGroup4] = xChecked;
            arrFunctionAreaSettings[_addrSpecialInputGroup5] = xChecked;

            //Init Cartridge Settings
            byte[] defaultcartridgesettings = InitialiseDefaultCartridgeValues(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")); //Unused

            // The same default block is copied to both cartridge slots. Array.Copy throws if
            // either slot plus the block's length runs past the end of the array.
            Array.Copy(defaultcartridgesettings, 0, arrFunctionAreaSettings, _addrCartridgeSettings1, defaultcartridgesettings.Length);
            Array.Copy(defaultcartridgesettings, 0, arrFunctionAreaSettings, _addrCartridgeSettings2, defaultcartridgesettings.Length);

            // Loads the defaults just written into the typed members, including the cartridge
            // arrays, so later reads of the properties see them.
            FASToDataMembers(); //Just as a routine procedure
        }

        /// <summary>
        /// Writes the typed members into the array at the offsets InitializeFASSettings uses. Bytes
        /// it doesn't touch, such as the cartridge blocks, the AQ reserved bytes and the upper max
        /// bytes, keep their current contents.
        /// </summary>
        public override void DataMembersToFAS()
        {
            #region Operation Mode Settings

            WriteToArray(arrFunctionAreaSettings, 0, StopInput, 1);//start(Input off is OK)
            WriteToArray(arrFunctionAreaSettings, 1, ResetInput, 1);//reset(Input off is OK)
            WriteToArray(arrFunctionAreaSettings, 2, RunStopSelectionAtError, 1);
            // Packs two settings into byte 3. The flag is shifted by BitShiftNum(4) and masked to
            // bit 0x04, and the power-up selection keeps only bits 0x03. Anything outside those
            // bits is lost.
            byte RunStopStartRunSettingByte = (byte)(((StartRunningImmediatelyWhenPoweredOn << BitShiftNum(4)) & 0x04) | ((RunStopSelectionAtPowerUp) & 0x03));
            WriteToArray(arrFunctionAreaSettings, 3, RunStopStartRunSettingByte, 1);

            #endregion Operation Mode Settings

            #region Operand Range
            // Each operand bound takes 4 bytes, in order: internal relay, shift register, data
            // register, counter, each as first then last, from offset 8 through 39.
            WriteToArray(arrFunctionAreaSettings, 8, InternalRelayFirstOperand, 4);
            WriteToArray(arrFunctionAreaSettings, 12, InternalRelayLastOperand, 4);
            WriteToArray(arrFunctionAreaSettings, 16, ShiftRegisterFirstOperand, 4);
            WriteToArray(arrFunctionAreaSettings, 20, ShiftRegisterLastOperand, 4);
            WriteToArray(arrFunctionAreaSettings, 24, DataRegisterFirstOperand, 4);
            WriteToArray(arrFunctionAreaSettings, 28, DataRegisterLastOperand, 4);
            WriteToArray(arrFunctionAreaSettings, 32, CounterFirstOperand, 4);
            WriteToArray(arrFunctionAreaSettings, 36, CounterLastOperand, 4);
            #endregion Operand Range

            #region Input Noise Filtering

            for (int index = 0; index < 8; index++)
            {
                WriteToArray(arrFunctionAreaSettings, _addrInputFilters + index, InputFilters[index], 1);
            }
            // Filter bytes past the first 8 are written as 0 up to the length of InputFilters.
            // FASToDataMembers reads back only the first 8.
            for (int index = 8; index < InputFilters.Length; index++)
            {
                WriteToArray(arrFunctionAreaSettings, _addrInputFilters + index, (byte)0, 1);//Make sure none of the unused bytes have garbge value.
            }

            #endregion Input Noise Filtering

            #region Watchdog Timer Settings

            WriteToArray(arrFunctionAreaSettings, _addrWatchDogTimer, WatchdogTimerSetting, 1);

            #endregion Watchdog Timer Settings

            #region Endian Settings

            WriteToArray(arrFunctionAreaSettings, _addrEndian, Endian, 1);

            #endregion Endian Settings

            #region Timer interrupt Interval

            WriteToArray(arrFunctionAreaSettings, _addrTimerInterruptInterval, TimerInterruptIntervals[0], 1);
            WriteToArray(arrFunctionAreaSettings, _addrTimerInterruptInterval + 1, TimerInterruptIntervals[1], 1);

            #endregion Timer interrupt Interval

            #region HSC Settings

            for (int HSCChannel = 0; HSCChannel < 5; HSCChannel++)
            {
                // The channels lie next to each other: channel n starts at
                // _addrHSCDetailedSettingGroup1 + n*16, so channel 3 is at +48.
                WriteToArray(arrFunctionAreaSettings, _addrHSCDetailedSettingGroup1 + HSCChannel * 16, _listHscParameters[HSCChannel], 16);
            }

            #endregion HSC Settings

            #region Filter settings

            WriteToArray(arrFunctionAreaSettings, _addrFilterForAI0, FilterForAI0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrTypeForAI0, TypeForAI0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAI0, MinForAI0[0], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAI0 + 1, MinForAI0[1], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAI0, MaxForAI0[0], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAI0 + 1, MaxForAI0[1], 1);

            WriteToArray(arrFunctionAreaSettings, _addrFilterForAI1, FilterForAI1, 1);
            WriteToArray(arrFunctionAreaSettings, _addrTypeForAI1, TypeForAI1, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAI1, MinForAI1[0], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAI1 + 1, MinForAI1[1], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAI1, MaxForAI1[0], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAI1 + 1, MaxForAI1[1], 1);

            // AI2 and AI3 are always written as zeros. The helpers below accept only inputs 0 and
            // 1.
            WriteToArray(arrFunctionAreaSettings, _addrFilterForAI2, (byte)0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrTypeForAI2, (byte)0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAI2, (byte)0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAI2 + 1, (byte)0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAI2, (byte)0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAI2 + 1, (byte)0, 1);

            WriteToArray(arrFunctionAreaSettings, _addrFilterForAI3, (byte)0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrTypeForAI3, (byte)0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAI3, (byte)0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAI3 + 1, (byte)0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAI3, (byte)0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAI3 + 1, (byte)0, 1);
            #endregion Filter settings

            #region AnalogCartridge_FilterSettings
            // The AQ reserved bytes set during initialization are not rewritten here.
            WriteToArray(arrFunctionAreaSettings, _addrTypeForAQ0, TypeForAQ0, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAQ0, MinForAQ0[0], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAQ0 + 1, MinForAQ0[1], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAQ0, MaxForAQ0[0], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAQ0 + 1, MaxForAQ0[1], 1);

            WriteToArray(arrFunctionAreaSettings, _addrTypeForAQ1, TypeForAQ1, 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAQ1, MinForAQ1[0], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMinForAQ1 + 1, MinForAQ1[1], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAQ1, MaxForAQ1[0], 1);
            WriteToArray(arrFunctionAreaSettings, _addrMaxForAQ1 + 1, MaxForAQ1[1], 1);

            #endregion AnalogCartridge_FilterSettings

            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup1, SpecialInputGroup1, 1);
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup2, SpecialInputGroup2, 1);
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup3, SpecialInputGroup3, 1);
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup4, SpecialInputGroup4, 1);
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup5, SpecialInputGroup5, 1);
        }

        /// <summary>
        /// Reverse of DataMembersToFAS: each member is reloaded from its offset. Every read passes
        /// the member's current value as its third argument.
        /// </summary>
        public override void FASToDataMembers()
        {
            #region Operation_Mode Settings

            StopInput = ReadByteFromArray(arrFunctionAreaSettings, 0, StopInput);//start
            ResetInput = ReadByteFromArray(arrFunctionAreaSettings, 1, ResetInput);//reset
            RunStopSelectionAtError = ReadByteFromArray(arrFunctionAreaSettings, 2, RunStopSelectionAtError);
            // Byte 3 is rebuilt from the current members only to serve as the third argument of
            // the read that follows.
            byte RunStopStartRunSettingByte = (byte)(((StartRunningImmediatelyWhenPoweredOn << BitShiftNum(4)) & 0x04) | ((RunStopSelectionAtPowerUp) & 0x03));
            RunStopStartRunSettingByte = ReadByteFromArray(arrFunctionAreaSettings, 3, RunStopStartRunSettingByte);
            // Unpacks byte 3. For example, 0x06 gives RunStopSelectionAtPowerUp = 2 from bits
            // 0x03, and the flag comes from bit 0x04 shifted by BitShiftNum(4).
            StartRunningImmediatelyWhenPoweredOn = (byte)((RunStopStartRunSettingByte & 0x04) >> BitShiftNum(4));
            RunStopSelectionAtPowerUp = (byte)(RunStopStartRunSettingByte & 0x03);

            #endregion Operation_Mode Settings

            #region _Operand Range
            InternalRelayFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 8, InternalRelayFirstOperand);
            InternalRelayLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 12, InternalRelayLastOperand);
            ShiftRegisterFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 16, ShiftRegisterFirstOperand);
            ShiftRegisterLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 20, ShiftRegisterLastOperand);
            DataRegisterFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 24, DataRegisterFirstOperand);
            DataRegisterLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 28, DataRegisterLastOperand);
            CounterFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 32, CounterFirstOperand);
            CounterLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 36, CounterLastOperand);
            #endregion Operand Range

            #region Input Noise Filtering

            // Only the 8 filters that DataMembersToFAS fills with real values are read back.
            for (int index = 0; index < 8; index++)
            {
                InputFilters[index] = ReadByteFromArray(arrFunctionAreaSettings, _addrInputFilters + index, InputFilters[index]);
            }

            #endregion Input Noise Filtering

            #region Watchdog Timer Settings

            WatchdogTimerSetting = ReadByteFromArray(arrFunctionAreaSettings, _addrWatchDogTimer, WatchdogTimerSetting);

            #endregion Watchdog Timer Settings

            #region Endian Settings

            Endian = ReadByteFromArray(arrFunctionAreaSettings, _addrEndian, Endian);

            #endregion Endian Settings

            #region Timer interrupt Interval

            TimerInterruptIntervals[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrTimerInterruptInterval, TimerInterruptIntervals[0]);
            TimerInterruptIntervals[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrTimerInterruptInterval + 1, TimerInterruptIntervals[1]);

            #endregion Timer interrupt Interval

            #region HSC Settings

            for (int HSCChannel = 0; HSCChannel < 5; HSCChannel++)
            {
                int destinationArrayIndex = _addrHSCDetailedSettingGroup1 + HSCChannel * 16;

                for (int index = 0; index < 16; index++)
                {
                    // Copies each channel's 16 bytes, one at a time, into that channel's parameter
                    // array.
                    _listHscParameters[HSCChannel][index] = ReadByteFromArray(arrFunctionAreaSettings, destinationArrayIndex + index, _listHscParameters[HSCChannel][index]);
                }
            }

            #endregion HSC Settings

            #region Filter settings

            FilterForAI0 = ReadByteFromArray(arrFunctionAreaSettings, _addrFilterForAI0, FilterForAI0);
            TypeForAI0 = ReadByteFromArray(arrFunctionAreaSettings, _addrTypeForAI0, TypeForAI0);
            MinForAI0[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAI0, MinForAI0[0]);
            MinForAI0[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAI0 + 1, MinForAI0[1]);
            MaxForAI0[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAI0, MaxForAI0[0]);
            MaxForAI0[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAI0 + 1, MaxForAI0[1]);

            FilterForAI1 = ReadByteFromArray(arrFunctionAreaSettings, _addrFilterForAI1, FilterForAI1);
            TypeForAI1 = ReadByteFromArray(arrFunctionAreaSettings, _addrTypeForAI1, TypeForAI1);
            MinForAI1[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAI1, MinForAI1[0]);
            MinForAI1[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAI1 + 1, MinForAI1[1]);
            MaxForAI1[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAI1, MaxForAI1[0]);
            MaxForAI1[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAI1 + 1, MaxForAI1[1]);

            #endregion Filter settings

            #region AnalogCartridge_FilterSettings
            TypeForAQ0 = ReadByteFromArray(arrFunctionAreaSettings, _addrTypeForAQ0, TypeForAQ0);
            MinForAQ0[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAQ0, MinForAQ0[0]);
            MinForAQ0[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAQ0 + 1, MinForAQ0[1]);
            MaxForAQ0[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAQ0, MaxForAQ0[0]);
            MaxForAQ0[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAQ0 + 1, MaxForAQ0[1]);

            TypeForAQ1 = ReadByteFromArray(arrFunctionAreaSettings, _addrTypeForAQ1, TypeForAQ1);
            MinForAQ1[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAQ1, MinForAQ1[0]);
            MinForAQ1[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMinForAQ1 + 1, MinForAQ1[1]);
            MaxForAQ1[0] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAQ1, MaxForAQ1[0]);
            MaxForAQ1[1] = ReadByteFromArray(arrFunctionAreaSettings, _addrMaxForAQ1 + 1, MaxForAQ1[1]);
            #endregion AnalogCartridge_FilterSettings

            SpecialInputGroup1 = ReadByteFromArray(arrFunctionAreaSettings, _addrSpecialInputGroup1, SpecialInputGroup1);
            SpecialInputGroup2 = ReadByteFromArray(arrFunctionAreaSettings, _addrSpecialInputGroup2, SpecialInputGroup2);
            SpecialInputGroup3 = ReadByteFromArray(arrFunctionAreaSettings, _addrSpecialInputGroup3, SpecialInputGroup3);
            SpecialInputGroup4 = ReadByteFromArray(arrFunctionAreaSettings, _addrSpecialInputGroup4, SpecialInputGroup4);
            SpecialInputGroup5 = ReadByteFromArray(arrFunctionAreaSettings, _addrSpecialInputGroup5, SpecialInputGroup5);

            // The cartridge blocks are read here even though DataMembersToFAS doesn't write them.
            // The values come from InitializeFASSettings or from whatever else has filled the
            // array.
            AnalogCartridgesSettings1 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrCartridgeSettings1, AnalogCartridgesSettings1);
            AnalogCartridgesSettings2 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrCartridgeSettings2, AnalogCartridgesSettings2);
        }

        override public byte CheckfirmwareVersion(ILadder ladder)
        {
            // Returns 13 no matter what the ladder holds.
            return 13; 
        }

        override public void CheckFunctionAreaSettings(global::CommonInterfaces.IProgramEditor program, ISymbolTable symbolTable)
        {

            // The cast through object compiles for any program type. It throws
            // InvalidCastException at runtime if program isn't an ILadder.
            ILadder ladder = (ILadder)(object)program;

            // FWVersionCode is set first, then the analog-cartridge filter check runs.
            FWVersionCode = CheckfirmwareVersion(ladder);

            CheckFiltersOnAnalogInputCartridge();
        }

        #region Only for Expansion_Adaptor
        override public void UpgradeVersionNo(ref byte updated_version, int version)
        {
            // Only raises updated_version, never lowers it. From 10, a version of 13 gives 13 and
            // a version of 8 leaves 10. The byte cast keeps the low 8 bits, so 300 would become
            // 44.
            if (updated_version < version)
            {
                // The version is stored as a byte, so only its low 8 bits are kept.
                updated_version = (byte)version;
            }
        }
        #endregion Only for Expansion_Adaptor

        public override string SetFilter(int inputNumber)
        {
            // Returns the stored filter value of AI0 or AI1 as text. Any other input number gives
            // an empty string.
            switch (inputNumber)
            {
                case 0:
                    return FilterForAI0.ToString();
                case 1:
                    return FilterForAI1.ToString();
                default:
                    return string.Empty;
            }
        }

        protected override int GetTypeForAIn(int inputNumber)
        {
            // Any input other than 1, including negative or out-of-range numbers, returns AI0's
            // type.
            return (inputNumber == 1) ? TypeForAI1 : TypeForAI0;
        }

        protected override void SetTypeForAIn(int inputNumber, byte value)
        {
            // Writes the backing fields directly. Input numbers other than 0 and 1 are ignored
            // without error.
            switch (inputNumber)
            {
                case 0:
                    typeForAI0 = value;
                    break;
                case 1:
                    typeForAI1 = value;
                    break;
            }
        }

        public override int GetDataTypeForAIn(int inputNumber)
        {
            // Only inputs 0 and 1 are valid here. The public getters check this, but the setters
            // below don't.
            if (inputNumber < 0 || inputNumber >= 2)
                throw new Exception("Out of range inputNumber set on GetDataTypeForAIn of FT1J.");

            int mask = 0x30;
            // Keeps bits 0x30 and shifts them down by BitShiftNum(0x30). With the default type
            // byte 2, this gives 0, because 2 & 0x30 is 0.
            return ((mask) & GetTypeForAIn(inputNumber)) >> BitShiftNum(mask);
        }

        public override void SetDataTypeForAIn(int inputNumber, byte value)
        {
            int mask = 0x30;
            // A read-modify-write of the type byte. The data-type bits are cleared and the new
            // value is shifted into them, so the signal-type bits (0x0F) stay the same. Value bits
            // that fall outside 0x30 after the shift are dropped.
            byte r = (byte)GetTypeForAIn(inputNumber);
            r &= (byte)~mask;
            r |= (byte)((value << BitShiftNum(mask)) & mask);
            SetTypeForAIn(inputNumber, r);
        }

        public override int GetSignalTypeForAIn(int inputNumber)
        {
            if (inputNumber < 0 || inputNumber >= 2)
                throw new Exception("Out of range inputNumber set on GetSignalTypeForAIn of FT1J.");

            int mask = 0x0F;
            // The low nibble of the type byte. For the default type 2, this gives 2.
            return (mask) & GetTypeForAIn(inputNumber);
        }

        public override void SetSignalTypeForAIn(int inputNumber, byte value)
        {
            int mask = 0x0F;
            // Clears the low nibble and merges in the new value, keeping the data-type bits 0x30.
            // With an input number other than 0 or 1, AI0's type is read and the write is ignored.
            byte r = (byte)GetTypeForAIn(inputNumber);
            r &= (byte)~mask;
            r |= (byte)((value << BitShiftNum(mask)) & mask);
            SetTypeForAIn(inputNumber, r);
        }

        //Property as defined in IFASforExpansionModule
        public override int FunctionAreaSettingsHeaderSize
        {
            // Always 48, whatever plcType the object was built with.
            get { return 48; }
        }
    }
}
