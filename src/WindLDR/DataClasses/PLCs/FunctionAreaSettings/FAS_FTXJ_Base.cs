using System;

using WindLDR.Globals.Functions;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Function-area settings shared by the controllers built on the FC6A platform with built-in
    /// analog inputs AI0 to AI3 and analog outputs AQ0 and AQ1 (the FT2A touch model; FT1J narrows
    /// them to AI0 and AI1). Five 16-byte high-speed counter groups, two cartridge slots, the
    /// start-running flag and the analog type bytes (signal type in bits 0-3, data type in bits
    /// 4-5) are added to the FC6A settings; the configuration tabs, the listing and the PID
    /// instruction read them.
    /// </summary>
    public class FAS_FTXJ_Base : FAS_FC6A
    {
        #region Layout

        /// <summary>
        /// Each analog input or output takes 8 bytes: a filter (reserved for outputs) byte, the
        /// type byte, a 2-byte minimum and a 4-byte maximum. The five 16-byte counter groups and
        /// the blocks of AI2, AI3, AQ0 and AQ1 lie in the free area after the connection settings
        /// (0x1e8 to 0x258); the cartridge slots are the first two FC6A cartridge slots.
        /// </summary>
        protected const int AnalogBlockSize = 8;
        protected int _addrFilterForAI2;
        protected int _addrTypeForAI2;
        protected int _addrMinForAI2;
        protected int _addrMaxForAI2;
        protected int _addrFilterForAI3;
        protected int _addrTypeForAI3;
        protected int _addrMinForAI3;
        protected int _addrMaxForAI3;
        protected int _addrReserved1ForAQ0;
        protected int _addrTypeForAQ0;
        protected int _addrMinForAQ0;
        protected int _addrMaxForAQ0;
        protected int _addrReserved1ForAQ1;
        protected int _addrTypeForAQ1;
        protected int _addrMinForAQ1;
        protected int _addrMaxForAQ1;
        protected int _addrCartridgeSettings1;
        protected int _addrCartridgeSettings2;

        #endregion

        #region Data members

        protected byte filterForAI2 = 10;
        protected byte filterForAI3 = 10;
        protected byte typeForAI2;
        protected byte typeForAI3;
        protected byte typeForAQ0;
        protected byte typeForAQ1;
        private byte[] minForAQ0 = new byte[2];
        private byte[] minForAQ1 = new byte[2];
        private byte[] maxForAQ0 = new byte[2];
        private byte[] maxForAQ1 = new byte[2];
        private byte startRunningImmediatelyWhenPoweredOn;
        private uint[] operandRanges = new uint[8];

        #endregion

        public FAS_FTXJ_Base(int plcType)
            : base(plcType)
        {
            _addrHSCDetailedSettingGroup1 = 0x1e8;
            int addrAnalog = _addrHSCDetailedSettingGroup1 + (5 * 16);
            _addrFilterForAI2 = addrAnalog;
            _addrFilterForAI3 = addrAnalog + AnalogBlockSize;
            _addrReserved1ForAQ0 = addrAnalog + (2 * AnalogBlockSize);
            _addrReserved1ForAQ1 = addrAnalog + (3 * AnalogBlockSize);
            _addrTypeForAI2 = _addrFilterForAI2 + 1;
            _addrMinForAI2 = _addrFilterForAI2 + 2;
            _addrMaxForAI2 = _addrFilterForAI2 + 4;
            _addrTypeForAI3 = _addrFilterForAI3 + 1;
            _addrMinForAI3 = _addrFilterForAI3 + 2;
            _addrMaxForAI3 = _addrFilterForAI3 + 4;
            _addrTypeForAQ0 = _addrReserved1ForAQ0 + 1;
            _addrMinForAQ0 = _addrReserved1ForAQ0 + 2;
            _addrMaxForAQ0 = _addrReserved1ForAQ0 + 4;
            _addrTypeForAQ1 = _addrReserved1ForAQ1 + 1;
            _addrMinForAQ1 = _addrReserved1ForAQ1 + 2;
            _addrMaxForAQ1 = _addrReserved1ForAQ1 + 4;
            _addrCartridgeSettings1 = _addrCartridgeSettings;
            _addrCartridgeSettings2 = _addrCartridgeSettings + 16;
            // The two 16-byte cartridge slots read from there; the FC6A's third slot stays unused.
            AnalogCartridgesSettings1 = new byte[16];
            AnalogCartridgesSettings2 = new byte[16];
            AnalogCartridgesSettings3 = InitialiseDefaultCartridgeValues(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));

            // The counter groups are 16 bytes here, listed in group order as FAS_FC6A_Book does.
            _group1parameter = new byte[16];
            _group2parameter = new byte[16];
            _group3parameter = new byte[16];
            _group4parameter = new byte[16];
            _group5parameter = new byte[16];
            _group6parameter = new byte[16];
            _listHscParameters.Clear();
            _listHscParameters.AddRange(new byte[][] { _group1parameter, _group2parameter, _group3parameter, _group4parameter, _group5parameter, _group6parameter });
        }

        /// <summary>
        /// The keep/clear ranges are held here as 4-byte numbers.
        /// </summary>
        protected override void GetKeepClearRange(EnumOperandTypes operandType, out uint first, out uint last)
        {
            switch (operandType)
            {
                case EnumOperandTypes.InternalRelay: first = InternalRelayFirstOperand; last = InternalRelayLastOperand; break;
                case EnumOperandTypes.ShiftRegister: first = ShiftRegisterFirstOperand; last = ShiftRegisterLastOperand; break;
                case EnumOperandTypes.Counter: first = CounterFirstOperand; last = CounterLastOperand; break;
                default: first = DataRegisterFirstOperand; last = DataRegisterLastOperand; break;
            }
        }

        #region Properties

        public byte FilterForAI2 { get { return filterForAI2; } set { filterForAI2 = value; } }
        public byte FilterForAI3 { get { return filterForAI3; } set { filterForAI3 = value; } }
        public byte TypeForAQ0 { get { return typeForAQ0; } set { typeForAQ0 = value; } }
        public byte TypeForAQ1 { get { return typeForAQ1; } set { typeForAQ1 = value; } }
        public byte[] MinForAQ0 { get { return minForAQ0; } set { minForAQ0 = value; } }
        public byte[] MinForAQ1 { get { return minForAQ1; } set { minForAQ1 = value; } }
        public byte[] MaxForAQ0 { get { return maxForAQ0; } set { maxForAQ0 = value; } }
        public byte[] MaxForAQ1 { get { return maxForAQ1; } set { maxForAQ1 = value; } }

        /// <summary>
        /// 1: the controller starts running as soon as it is powered on.
        /// </summary>
        public byte StartRunningImmediatelyWhenPoweredOn { get { return startRunningImmediatelyWhenPoweredOn; } set { startRunningImmediatelyWhenPoweredOn = value; } }

        /// <summary>
        /// The keep/clear operand ranges are 4-byte numbers here (uint.MaxValue: unused), first and
        /// last of the internal relays, shift registers, data registers and counters.
        /// </summary>
        public new uint InternalRelayFirstOperand { get { return operandRanges[0]; } set { operandRanges[0] = value; } }
        public new uint InternalRelayLastOperand { get { return operandRanges[1]; } set { operandRanges[1] = value; } }
        public new uint ShiftRegisterFirstOperand { get { return operandRanges[2]; } set { operandRanges[2] = value; } }
        public new uint ShiftRegisterLastOperand { get { return operandRanges[3]; } set { operandRanges[3] = value; } }
        public new uint DataRegisterFirstOperand { get { return operandRanges[4]; } set { operandRanges[4] = value; } }
        public new uint DataRegisterLastOperand { get { return operandRanges[5]; } set { operandRanges[5] = value; } }
        public new uint CounterFirstOperand { get { return operandRanges[6]; } set { operandRanges[6] = value; } }
        public new uint CounterLastOperand { get { return operandRanges[7]; } set { operandRanges[7] = value; } }

        #endregion

        #region Initialize and conversion

        public override void InitializeFunctionAreaSetting()
        {
            InitializeFASSettings();
        }

        /// <summary>
        /// Defaults: inputs unused, operand ranges unused but the memory backup data registers and
        /// the counters, filters 3 for the inputs and 10 for the analog inputs, analog inputs as
        /// 4 to 20 mA binary data over their resolution, analog outputs 0 to 4095, special inputs
        /// 65, cartridge slots unused.
        /// </summary>
        public override void InitializeFASSettings()
        {
            arrFunctionAreaSettings = new byte[functionAreaSize];
            arrFunctionAreaSettings[0] = 0xFF;
            arrFunctionAreaSettings[1] = 0xFF;
            for (int index = 8; index < 24; index++)
            {
                arrFunctionAreaSettings[index] = 0xFF;
            }
            Tuple<int, int> drDefaultAddresses = PLCTypeDependentFunctionality.Instance.GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType.Range1);
            WriteToArray(arrFunctionAreaSettings, 24, (ulong)(ushort)drDefaultAddresses.Item1, 4);
            WriteToArray(arrFunctionAreaSettings, 28, (ulong)(ushort)drDefaultAddresses.Item2, 4);
            PLCRange counterRange = ConfigurationManager.Instance.GetOperandTagRange(GlobalFunctions.PLCType, EnumOperandTypes.Counter, 0);
            WriteToArray(arrFunctionAreaSettings, 32, (ulong)(ushort)counterRange.StartRange, 4);
            WriteToArray(arrFunctionAreaSettings, 36, (ulong)(ushort)counterRange.EndRange, 4);
            for (int i = 0; i < 8; i++)
            {
                arrFunctionAreaSettings[_addrInputFilters + i] = 3;
            }
            arrFunctionAreaSettings[_addrWatchDogTimer] = 4;
            for (int i = 0; i < 5; i++)
            {
                SetDefaultHSCSettings(i);
            }
            int[] filters = { _addrFilterForAI0, _addrFilterForAI1, _addrFilterForAI2, _addrFilterForAI3 };
            for (int i = 0; i < filters.Length; i++)
            {
                int minRange, maxRange;
                PLCTypeDependentFunctionality.Instance.GetConfigurableResolutionForAIBinaryData(i, out minRange, out maxRange);
                arrFunctionAreaSettings[filters[i]] = 10;
                arrFunctionAreaSettings[filters[i] + 1] = 2;
                WriteToArray(arrFunctionAreaSettings, filters[i] + 2, (ulong)(ushort)minRange, 2);
                WriteToArray(arrFunctionAreaSettings, filters[i] + 4, (ulong)(ushort)maxRange, 4);
            }
            foreach (int aq in new int[] { _addrReserved1ForAQ0, _addrReserved1ForAQ1 })
            {
                arrFunctionAreaSettings[aq + 1] = 2;
                WriteToArray(arrFunctionAreaSettings, aq + 4, 4095UL, 4);
            }
            for (int i = 0; i < 5; i++)
            {
                arrFunctionAreaSettings[_addrSpecialInputGroup1 + i] = 65;
            }
            byte[] defaultCartridge = InitialiseDefaultCartridgeValues(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));
            Array.Copy(defaultCartridge, 0, arrFunctionAreaSettings, _addrCartridgeSettings1, defaultCartridge.Length);
            Array.Copy(defaultCartridge, 0, arrFunctionAreaSettings, _addrCartridgeSettings2, defaultCartridge.Length);
            FASToDataMembers();
        }

        /// <summary>
        /// Clears the 16 bytes of counter group i.
        /// </summary>
        protected override void SetDefaultHSCSettings(int i)
        {
            Array.Clear(arrFunctionAreaSettings, _addrHSCDetailedSettingGroup1 + (i * 16), 16);
        }

        /// <summary>
        /// Writes the members to the settings image: operation mode (byte 3 packs the start-running
        /// flag in bit 2 and the power-up selection in bits 0-1), operand ranges, filters, watchdog,
        /// endian, timer interrupt, counter groups, analog inputs and outputs, special inputs and
        /// cartridges.
        /// </summary>
        public override void DataMembersToFAS()
        {
            WriteToArray(arrFunctionAreaSettings, 0, StopInput, 1);
            WriteToArray(arrFunctionAreaSettings, 1, ResetInput, 1);
            WriteToArray(arrFunctionAreaSettings, 2, RunStopSelectionAtError, 1);
            WriteToArray(arrFunctionAreaSettings, 3, (byte)(((StartRunningImmediatelyWhenPoweredOn << 2) & 0x04) | (RunStopSelectionAtPowerUp & 0x03)), 1);
            uint[] operands = { InternalRelayFirstOperand, InternalRelayLastOperand, ShiftRegisterFirstOperand, ShiftRegisterLastOperand,
                DataRegisterFirstOperand, DataRegisterLastOperand, CounterFirstOperand, CounterLastOperand };
            for (int i = 0; i < operands.Length; i++)
            {
                WriteToArray(arrFunctionAreaSettings, 8 + (i * 4), operands[i], 4);
            }
            for (int index = 0; index < InputFilters.Length; index++)
            {
                WriteToArray(arrFunctionAreaSettings, _addrInputFilters + index, (index < 8) ? InputFilters[index] : (byte)0, 1);
            }
            WriteToArray(arrFunctionAreaSettings, _addrWatchDogTimer, WatchdogTimerSetting, 1);
            WriteToArray(arrFunctionAreaSettings, _addrEndian, Endian, 1);
            WriteToArray(arrFunctionAreaSettings, _addrTimerInterruptInterval, TimerInterruptIntervals, 2);
            for (int i = 0; i < 5; i++)
            {
                WriteToArray(arrFunctionAreaSettings, _addrHSCDetailedSettingGroup1 + (i * 16), _listHscParameters[i], 16);
            }
            WriteAnalog(_addrFilterForAI0, FilterForAI0, TypeForAI0, MinForAI0, MaxForAI0);
            WriteAnalog(_addrFilterForAI1, FilterForAI1, TypeForAI1, MinForAI1, MaxForAI1);
            WriteAnalog(_addrFilterForAI2, FilterForAI2, typeForAI2, MinForAI2, MaxForAI2);
            WriteAnalog(_addrFilterForAI3, FilterForAI3, typeForAI3, MinForAI3, MaxForAI3);
            WriteAnalog(_addrReserved1ForAQ0, 0, TypeForAQ0, MinForAQ0, MaxForAQ0);
            WriteAnalog(_addrReserved1ForAQ1, 0, TypeForAQ1, MinForAQ1, MaxForAQ1);
            byte[] groups = { SpecialInputGroup1, SpecialInputGroup2, SpecialInputGroup3, SpecialInputGroup4, SpecialInputGroup5 };
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup1, groups, groups.Length);
            WriteToArray(arrFunctionAreaSettings, _addrCartridgeSettings1, AnalogCartridgesSettings1, 16);
            WriteToArray(arrFunctionAreaSettings, _addrCartridgeSettings2, AnalogCartridgesSettings2, 16);
        }

        /// <summary>
        /// Reads the members back from the settings image, in the layout DataMembersToFAS writes.
        /// </summary>
        public override void FASToDataMembers()
        {
            StopInput = ReadByteFromArray(arrFunctionAreaSettings, 0, StopInput);
            ResetInput = ReadByteFromArray(arrFunctionAreaSettings, 1, ResetInput);
            RunStopSelectionAtError = ReadByteFromArray(arrFunctionAreaSettings, 2, RunStopSelectionAtError);
            byte runStop = ReadByteFromArray(arrFunctionAreaSettings, 3, 0);
            StartRunningImmediatelyWhenPoweredOn = (byte)((runStop & 0x04) >> 2);
            RunStopSelectionAtPowerUp = (byte)(runStop & 0x03);
            InternalRelayFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 8, InternalRelayFirstOperand);
            InternalRelayLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 12, InternalRelayLastOperand);
            ShiftRegisterFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 16, ShiftRegisterFirstOperand);
            ShiftRegisterLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 20, ShiftRegisterLastOperand);
            DataRegisterFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 24, DataRegisterFirstOperand);
            DataRegisterLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 28, DataRegisterLastOperand);
            CounterFirstOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 32, CounterFirstOperand);
            CounterLastOperand = ReadUInt32FromArray(arrFunctionAreaSettings, 36, CounterLastOperand);
            for (int index = 0; index < 8; index++)
            {
                InputFilters[index] = ReadByteFromArray(arrFunctionAreaSettings, _addrInputFilters + index, InputFilters[index]);
            }
            WatchdogTimerSetting = ReadByteFromArray(arrFunctionAreaSettings, _addrWatchDogTimer, WatchdogTimerSetting);
            Endian = ReadByteFromArray(arrFunctionAreaSettings, _addrEndian, Endian);
            TimerInterruptIntervals = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrTimerInterruptInterval, TimerInterruptIntervals);
            for (int i = 0; i < 5; i++)
            {
                // Read in place, so the group arrays stay the ones the list and the fields share.
                ReadByteArrayFromArray(arrFunctionAreaSettings, _addrHSCDetailedSettingGroup1 + (i * 16), _listHscParameters[i]).CopyTo(_listHscParameters[i], 0);
            }
            FilterForAI0 = arrFunctionAreaSettings[_addrFilterForAI0];
            TypeForAI0 = arrFunctionAreaSettings[_addrTypeForAI0];
            MinForAI0 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMinForAI0, MinForAI0);
            MaxForAI0 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMaxForAI0, MaxForAI0);
            FilterForAI1 = arrFunctionAreaSettings[_addrFilterForAI1];
            TypeForAI1 = arrFunctionAreaSettings[_addrTypeForAI1];
            MinForAI1 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMinForAI1, MinForAI1);
            MaxForAI1 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMaxForAI1, MaxForAI1);
            filterForAI2 = arrFunctionAreaSettings[_addrFilterForAI2];
            typeForAI2 = arrFunctionAreaSettings[_addrTypeForAI2];
            MinForAI2 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMinForAI2, MinForAI2);
            MaxForAI2 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMaxForAI2, MaxForAI2);
            filterForAI3 = arrFunctionAreaSettings[_addrFilterForAI3];
            typeForAI3 = arrFunctionAreaSettings[_addrTypeForAI3];
            MinForAI3 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMinForAI3, MinForAI3);
            MaxForAI3 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMaxForAI3, MaxForAI3);
            typeForAQ0 = arrFunctionAreaSettings[_addrTypeForAQ0];
            minForAQ0 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMinForAQ0, minForAQ0);
            maxForAQ0 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMaxForAQ0, maxForAQ0);
            typeForAQ1 = arrFunctionAreaSettings[_addrTypeForAQ1];
            minForAQ1 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMinForAQ1, minForAQ1);
            maxForAQ1 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrMaxForAQ1, maxForAQ1);
            SpecialInputGroup1 = arrFunctionAreaSettings[_addrSpecialInputGroup1];
            SpecialInputGroup2 = arrFunctionAreaSettings[_addrSpecialInputGroup1 + 1];
            SpecialInputGroup3 = arrFunctionAreaSettings[_addrSpecialInputGroup1 + 2];
            SpecialInputGroup4 = arrFunctionAreaSettings[_addrSpecialInputGroup1 + 3];
            SpecialInputGroup5 = arrFunctionAreaSettings[_addrSpecialInputGroup1 + 4];
            AnalogCartridgesSettings1 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrCartridgeSettings1, AnalogCartridgesSettings1);
            AnalogCartridgesSettings2 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrCartridgeSettings2, AnalogCartridgesSettings2);
        }

        /// <summary>
        /// Writes one 8-byte analog block: filter, type, the first two bytes of min and max.
        /// </summary>
        private void WriteAnalog(int address, byte filter, byte type, byte[] min, byte[] max)
        {
            arrFunctionAreaSettings[address] = filter;
            arrFunctionAreaSettings[address + 1] = type;
            WriteToArray(arrFunctionAreaSettings, address + 2, min, 2);
            WriteToArray(arrFunctionAreaSettings, address + 4, max, 2);
        }

        #endregion

        #region Analog inputs and outputs

        /// <summary>
        /// The shift of the lowest set bit of mask (0x04 gives 2, 0x30 gives 4); 0 for 0.
        /// </summary>
        protected static int BitShiftNum(int mask)
        {
            int shift = 0;
            while (mask != 0 && (mask & 1) == 0)
            {
                mask >>= 1;
                shift++;
            }
            return shift;
        }

        /// <summary>
        /// The type byte of analog input inputNumber (0 to 3).
        /// </summary>
        protected virtual int GetTypeForAIn(int inputNumber)
        {
            switch (inputNumber)
            {
                case 1: return typeForAI1;
                case 2: return typeForAI2;
                case 3: return typeForAI3;
                default: return typeForAI0;
            }
        }

        protected virtual void SetTypeForAIn(int inputNumber, byte value)
        {
            switch (inputNumber)
            {
                case 0: typeForAI0 = value; break;
                case 1: typeForAI1 = value; break;
                case 2: typeForAI2 = value; break;
                case 3: typeForAI3 = value; break;
            }
        }

        /// <summary>
        /// Data type of analog input inputNumber: bits 4-5 of its type byte (0 binary, 1 optional range).
        /// </summary>
        public virtual int GetDataTypeForAIn(int inputNumber)
        {
            return (GetTypeForAIn(inputNumber) & 0x30) >> 4;
        }

        public virtual void SetDataTypeForAIn(int inputNumber, byte value)
        {
            SetTypeForAIn(inputNumber, (byte)((GetTypeForAIn(inputNumber) & ~0x30) | ((value << 4) & 0x30)));
        }

        /// <summary>
        /// Signal type of analog input inputNumber: bits 0-3 of its type byte (0 0-10 V, 1 4-20 mA,
        /// 2 digital).
        /// </summary>
        public virtual int GetSignalTypeForAIn(int inputNumber)
        {
            return GetTypeForAIn(inputNumber) & 0x0F;
        }

        public virtual void SetSignalTypeForAIn(int inputNumber, byte value)
        {
            SetTypeForAIn(inputNumber, (byte)((GetTypeForAIn(inputNumber) & ~0x0F) | (value & 0x0F)));
        }

        /// <summary>
        /// Clears filter, type and range of analog input inputNumber (0 to 3): an input the controller does not have.
        /// </summary>
        public void ClearAnalogInput(int inputNumber)
        {
            SetAnalogInput(inputNumber, 0, 0, 0, 0);
        }

        /// <summary>
        /// Gives analog input inputNumber (0 to 3) the settings of a new project: filter 10, type 2, the binary range of the controller.
        /// </summary>
        public void InitializeAnalogInputToDefault(int inputNumber)
        {
            int minRange, maxRange;
            PLCTypeDependentFunctionality.Instance.GetConfigurableResolutionForAIBinaryData(inputNumber, out minRange, out maxRange);
            SetAnalogInput(inputNumber, 10, 2, minRange, maxRange);
        }

        private void SetAnalogInput(int inputNumber, byte filter, byte type, int min, int max)
        {
            byte[] minBytes = BitConverter.GetBytes((ushort)min), maxBytes = BitConverter.GetBytes((ushort)max);
            SetTypeForAIn(inputNumber, type);
            switch (inputNumber)
            {
                case 0: FilterForAI0 = filter; MinForAI0 = minBytes; MaxForAI0 = maxBytes; break;
                case 1: FilterForAI1 = filter; MinForAI1 = minBytes; MaxForAI1 = maxBytes; break;
                case 2: FilterForAI2 = filter; MinForAI2 = minBytes; MaxForAI2 = maxBytes; break;
                case 3: FilterForAI3 = filter; MinForAI3 = minBytes; MaxForAI3 = maxBytes; break;
            }
        }

        private byte GetTypeForAQn(int outputNumber)
        {
            return (outputNumber == 1) ? typeForAQ1 : typeForAQ0;
        }

        private void SetTypeForAQn(int outputNumber, byte value)
        {
            if (outputNumber == 1)
            {
                typeForAQ1 = value;
            }
            else if (outputNumber == 0)
            {
                typeForAQ0 = value;
            }
        }

        /// <summary>
        /// Signal type of analog output outputNumber (0 or 1): bits 0-3 of its type byte (0 0-10 V,
        /// 1 4-20 mA, 2 unused).
        /// </summary>
        public int GetSignalTypeForAQn(int outputNumber)
        {
            return GetTypeForAQn(outputNumber) & 0x0F;
        }

        public void SetSignalTypeForAQn(int outputNumber, byte value)
        {
            SetTypeForAQn(outputNumber, (byte)((GetTypeForAQn(outputNumber) & ~0x0F) | (value & 0x0F)));
        }

        /// <summary>
        /// Data type of analog output outputNumber: bits 4-5 of its type byte (0 binary, 1 optional range).
        /// </summary>
        public int GetDataTypeForAQn(int outputNumber)
        {
            return (GetTypeForAQn(outputNumber) & 0x30) >> 4;
        }

        public void SetDataTypeForAQn(int outputNumber, byte value)
        {
            SetTypeForAQn(outputNumber, (byte)((GetTypeForAQn(outputNumber) & ~0x30) | ((value << 4) & 0x30)));
        }

        /// <summary>
        /// Data type of analog output outputNumber as the PID instruction reads it.
        /// </summary>
        public EnumAnalogCartridgeDataType SetDataTypeForAQn(int outputNumber)
        {
            return (GetDataTypeForAQn(outputNumber) == 1) ? EnumAnalogCartridgeDataType.OptionalRange : EnumAnalogCartridgeDataType.Binary;
        }

        public string GetSignalTypeStringForAQn(int outputNumber)
        {
            switch (GetSignalTypeForAQn(outputNumber))
            {
                case 0: return xmlResourceManager.GetMLString("ANALOG_INPUT_SIGNAL_TYPE_0_10VDC", "0 to 10V DC");
                case 1: return xmlResourceManager.GetMLString("SIGNALTYPE_1", "4 to 20mA DC");
                default: return xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            }
        }

        public string GetDataTypeStringForAQn(int outputNumber)
        {
            return GetStringFormAnalogCartridgeDataType(SetDataTypeForAQn(outputNumber));
        }

        /// <summary>
        /// Signal type of analog input portNumber as the listing shows it.
        /// </summary>
        public override string SetSignalType(int portNumber)
        {
            switch (GetSignalTypeForAIn(portNumber))
            {
                case 0: return xmlResourceManager.GetMLString("SIGNALTYPE_0", "0 to 10V DC");
                case 1: return xmlResourceManager.GetMLString("SIGNALTYPE_1", "4 to 20mA DC");
                default: return xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01", "Digital");
            }
        }

        public override EnumAnalogCartridgeDataType SetDataType(int portNumber)
        {
            return (GetDataTypeForAIn(portNumber) == 1) ? EnumAnalogCartridgeDataType.OptionalRange : EnumAnalogCartridgeDataType.Binary;
        }

        public override string GetStringFormAnalogCartridgeDataType(EnumAnalogCartridgeDataType dataType)
        {
            return (dataType == EnumAnalogCartridgeDataType.OptionalRange)
                ? xmlResourceManager.GetMLString("ANALOG_INPUT_DATA_TYPE_OPTIONAL_RANGE", "Optional range")
                : xmlResourceManager.GetMLString("ANALOG_INPUT_DATA_TYPE_BINARY", "Binary data");
        }

        public override string GetStartRunningImmediatelyWhenPowerOn()
        {
            return (StartRunningImmediatelyWhenPoweredOn == 1) ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
        }

        #endregion
    }
}
